namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Pixel counts scaled between 96 DPI and the screen's DPI, as extensions (see UI.ScaleFrom96DPI).
    /// </summary>
    public static class DPIScaling
    {
        public static int ScaleFrom96DPI(this int pixels)
        {
            return UI.UI.ScaleFrom96DPI(pixels);
        }

        public static int ScaleTo96DPI(this int pixels)
        {
            return UI.UI.ScaleTo96DPI(pixels);
        }
    }
}
