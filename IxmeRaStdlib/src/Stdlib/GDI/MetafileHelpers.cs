/*
 * Renders a Metafile to a new Bitmap of the same pixel size. It hosts the metafile in a temporary
 * PictureBox and uses the control's DrawToBitmap. The PictureBox is disposed, and the caller owns
 * the returned bitmap.
 */
#region

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

#endregion

namespace IxmeRa.Stdlib.GDI
{
    public static class MetafileHelpers
    {
        #region public methods

        public static Bitmap RenderToBitmap(this Metafile metafile)
        {
            var bitmap = new Bitmap(metafile.Width, metafile.Height);
            using (var pb = new PictureBox())
            {
                pb.Image = metafile;
                pb.Width = metafile.Width;
                pb.Height = metafile.Height;

                // The target rectangle covers the whole bitmap, so the image is drawn from the
                // origin.
                pb.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height)); 
            }

            return bitmap;
        }
        #endregion
    }
}
