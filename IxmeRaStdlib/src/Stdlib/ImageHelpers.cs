/*
 * Compares images three ways: by their encoded bytes, by locked pixel memory with a per-pixel
 * fallback, and as a black-and-red difference map. When the pixel formats differ, AreImagesSame
 * works on a converted copy of the second bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Stdlib
{
    public class ImageHelpers
    {
        /// <summary>
        /// Encodes both images with ToBytes and compares the results byte by byte, so it compares
        /// encoded data, not pixels; a difference in length returns false at once.
        /// </summary>
        public static bool CompareImages(Image img1, Image img2)
        {
            byte[] bytes1 = ToBytes(img1);
            byte[] bytes2 = ToBytes(img2);
            if (bytes1.Length == bytes2.Length)
            {
                for (int i = 0; i < bytes1.Length; i++)
                {
                    if (bytes1[i] != bytes2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a map as large as the bigger bitmap. A point is black where the original pixel at
        /// (x, y) equals the new pixel at (x+xShift, y+yShift), and red where they differ or where
        /// (x, y) lies outside the original. Points whose shifted position falls outside the new
        /// bitmap are never set and keep the map's initial colour.
        /// </summary>
        public static Bitmap ImageDifferences(Bitmap newBitmap, Bitmap originalBitmap, int xShift = 0, int yShift = 0)
        {
            var result = new Bitmap(System.Math.Max(newBitmap.Width, originalBitmap.Width), System.Math.Max(newBitmap.Height, originalBitmap.Height));
            for (int x = 0; x < System.Math.Max(newBitmap.Width, originalBitmap.Width); x++)
            {
                for (int y = 0; y < System.Math.Max(newBitmap.Height, originalBitmap.Height); y++)
                {
                    if (x + xShift >= 0 && y + yShift >= 0 && x + xShift < newBitmap.Width && y + yShift < newBitmap.Height)
                        result.SetPixel(x, y, x < newBitmap.Width &&
                            y < newBitmap.Height && x < originalBitmap.Width &&
                            y < originalBitmap.Height && originalBitmap.GetPixel(x, y) == newBitmap.GetPixel(x + xShift, y + yShift)
                            ? Color.Black : Color.Red);
                }
            }

            return result;
        }

        public static bool AreImagesSame(Bitmap img1, Bitmap img2)
        {
            if (img1.PixelFormat != img2.PixelFormat)
            {
                img2 = img2.Clone(new Rectangle(Point.Empty, img2.Size), img1.PixelFormat);   // convert to the pixel format of the first image so that the sizes will match properly
            }
            if (img1.Size != img2.Size || img1.PixelFormat != img2.PixelFormat)
            {
                return false;  // still different!  they're not the same.
            }

            // The locked rectangle covers the whole image, so every row and column is in the
            // byte comparison.
            BitmapData bmpData1 = img1.LockBits(new Rectangle(0, 0, img1.Width, img1.Height), ImageLockMode.ReadOnly, img1.PixelFormat);
            BitmapData bmpData2 = img2.LockBits(new Rectangle(0, 0, img2.Width, img2.Height), ImageLockMode.ReadOnly, img2.PixelFormat);
            // Copies the whole locked buffer (stride times height); the pixel-by-pixel pass below
            // decides when this comparison fails.
            var img1bytes = new byte[System.Math.Abs(bmpData1.Stride) * bmpData1.Height];
            var img2bytes = new byte[System.Math.Abs(bmpData2.Stride) * bmpData2.Height];
            Marshal.Copy(bmpData1.Scan0, img1bytes, 0, img1bytes.Length);
            Marshal.Copy(bmpData2.Scan0, img2bytes, 0, img2bytes.Length);
            // ContainsSameInSameOrder decides the fast path; both bitmaps must be unlocked before
            // the GetPixel pass below.
            bool fResult = img1bytes.ContainsSameInSameOrder(img2bytes);
            img1.UnlockBits(bmpData1);
            img2.UnlockBits(bmpData2);

            // might be the same, but differ by last bit
            if (!fResult)
            {
                // The sizes match by this point, so every bounds test in the loop holds, and any
                // pixel whose Color differs sets the result to false.
                fResult = true;
                Bitmap bmpTb1 = img1, bmpTb2 = img2;
                for (int x = 0; x < System.Math.Max(bmpTb1.Width, bmpTb2.Width); x++)
                {
                    for (int y = 0; y < System.Math.Max(bmpTb1.Height, bmpTb2.Height); y++)
                    {
                        if (x < bmpTb1.Width && y < bmpTb1.Height && x < bmpTb2.Width &&
                         y < bmpTb2.Height && bmpTb2.GetPixel(x, y) == bmpTb1.GetPixel(x, y))
                            continue;
                        fResult = false;
                        break;
                    }
                }
            }
            return fResult;
        }

        /// <summary>
        /// Converts the image to a byte array in its own encoded format through ImageConverter.
        /// </summary>
        public static byte[] ToBytes(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
    }
}
