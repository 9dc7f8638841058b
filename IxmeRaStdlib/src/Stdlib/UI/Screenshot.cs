using System;
using System.Drawing;
using IxmeRa.Stdlib.W32;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.UI
{
    public static class Screenshot
    {
        public static Bitmap CaptureDesktop()
        {
            return CaptureDesktopArea(ApplicationBase.MainWindowScreen.Bounds);
        }

        public static bool SupportsWindowCapture()
        {
            // Window capture requires build 2600 or later.
            return Environment.OSVersion.Version.Build >= 2600;
        }

        public static Bitmap Capture(IWin32Window w)
        {

            RECT rc = new RECT();
            User.GetWindowRect(w.Handle, ref rc);

            // Window rectangle includes the non-client frame, so the bitmap covers borders and
            // caption.
            Rectangle bounds = new Rectangle(rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top);

            Bitmap result = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
                  using (Graphics grp = Graphics.FromImage(result))
                  {
                      IntPtr hDC = grp.GetHdc();
                      try
                      {
                          //use windows API to get a snapshot of the window, including if not in focus.
                          if (User.PrintWindow(w.Handle, hDC, 0))
                          {
                              // Returning inside the using still runs the finally, releasing the
                              // HDC before the Graphics is disposed.
                              return result;
                          }
                      }
                      finally
                      {
                          grp.ReleaseHdc(hDC);
                      }
                  }
            // On PrintWindow failure the allocated bitmap is not returned to the caller.
            return null;
        }

        public static Bitmap CaptureDesktopArea(Rectangle rc)
        {
            //Create a new bitmap.
            Bitmap bmp = new Bitmap(rc.Width, rc.Height, PixelFormat.Format32bppArgb);

            // Create a graphics object from the bitmap.
            using (Graphics gfx = Graphics.FromImage(bmp))
            {
                // Take the screenshot from the upper left corner to the right bottom corner.
                gfx.CopyFromScreen(rc.X, rc.Y, 0, 0, rc.Size, CopyPixelOperation.SourceCopy);
            }
            return bmp;
        } 

    }
}
