/*
 * Produces bitmaps of screen content. CaptureDesktopArea copies the pixels of a given screen
 * rectangle, and CaptureDesktop does so for the bounds of the main window's screen. Capture
 * instead asks a window to paint itself into a new 32-bit bitmap through PrintWindow.
 * SupportsWindowCapture only compares the OS build number.
 */
using System;


using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace IxmeRa.Stdlib
{
    public static class Screenshot
    {
        public static Bitmap CaptureDesktop()
        {
            return CaptureDesktopArea(ApplicationBase.MainWindowScreen.Bounds);
        }

        /// <summary>
        /// Supported on Windows XP SP3 or later. (ver.MajorPart==5 && ver.MinorPart>=1 && ver.ServicePack=="SP3")
        /// </summary>
        public static bool SupportsWindowCapture()
        {
            // Supported on Windows XP SP3 or later. (ver.MajorPart==5 && ver.MinorPart>=1 && ver.ServicePack=="SP3")
            return Environment.OSVersion.Version.Build >= 2600;
        }

        public static Bitmap Capture(IWin32Window w)
        {
            W32.RECT rcControl = new W32.RECT();
            W32.User.GetWindowRect(w.Handle, ref rcControl);
            // GetWindowRect gives screen edges, which are turned here into a position plus width
            // and height.
            Rectangle rect = new Rectangle(rcControl.Left, rcControl.Top, rcControl.Right-rcControl.Left, rcControl.Bottom-rcControl.Top);

            Bitmap shot = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);

            using (Graphics graphics = Graphics.FromImage(shot))
            {
                IntPtr hDC = graphics.GetHdc();

                try
                {
                    // Can Fail: PrintWindow doesn't work under Citrix
                    if (W32.User.PrintWindow(w.Handle, hDC, 0))
                        return shot;
                }
                finally
                {
                    // Releases the DC before the Graphics is disposed, also on the success path
                    // that returns from inside the try.
                    graphics.ReleaseHdc(hDC);
                }
            }
            // A null result signals that PrintWindow reported failure.
            return null;
        }



        public static Bitmap CaptureDesktopArea(Rectangle rc)
        {
            Bitmap shot = new Bitmap(rc.Width, rc.Height, PixelFormat.Format32bppArgb);

            using (Graphics graphics = Graphics.FromImage(shot))
            {
                // Copies from screen point (rc.X, rc.Y) to the bitmap origin, so the bitmap holds
                // exactly the area rc.
                graphics.CopyFromScreen(rc.X, rc.Y, 0, 0, rc.Size, CopyPixelOperation.SourceCopy);
            }
            return shot;
        }
    }
}
