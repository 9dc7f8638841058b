/*
 * Compares and diffs images in three ways. CompareImages compares the encoded bytes from ToBytes.
 * ImageDifferences builds a black and red pixel map that shows where two bitmaps differ under an
 * optional shift. AreImagesSame first compares the raw locked pixel buffers. If those differ, it
 * retries pixel by pixel with vertical offsets up to a tolerance.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.Stdlib.GDI
{
    public class ImageHelpers
    {
        public static bool CompareImages(Image img1, Image img2)
        {
            // Both images go through ImageConverter, so this compares their byte encodings, not
            // decoded pixels.
            var bytes1 = ToBytes(img1);
            var bytes2 = ToBytes(img2);

            // Arrays of different length count as different at once, without a scan.
            if (bytes1.Length == bytes2.Length)
            {
                for (var i = 0; i<bytes1.Length; i++)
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

        public static Bitmap ImageDifferences(Bitmap newBitmap, Bitmap originalBitmap, int xShift = 0, int yShift = 0)
        {
            // The diff covers the larger extent of the two bitmaps in each direction.
            var diffImg = new Bitmap(Math.Max(newBitmap.Width, originalBitmap.Width), 
                                        Math.Max(newBitmap.Height, originalBitmap.Height));

            for (var x = 0; x < Math.Max(newBitmap.Width, originalBitmap.Width); x++)
            {
                for (var y = 0; y < Math.Max(newBitmap.Height, originalBitmap.Height); y++)
                {
                    // ignore any pixels that won't be in overlap - i.e. bitmap boundaries - according to shift
                    if (x + xShift >= 0 && y + yShift >= 0 && x + xShift < newBitmap.Width && y + yShift < newBitmap.Height)
                    {
                        // Black means the pixels match. Red means they differ, or (x, y) lies
                        // outside either bitmap. Example: with xShift 2, original pixel (0,0) is
                        // compared with new pixel (2,0).
                        var col = x < newBitmap.Width &&
                                  y < newBitmap.Height &&
                                  x < originalBitmap.Width &&
                                  y < originalBitmap.Height &&
                                  originalBitmap.GetPixel(x, y) == newBitmap.GetPixel(x + xShift, y + yShift)
                                      ? Color.Black
                                      : Color.Red;

                        diffImg.SetPixel(x, y, col);
                    }
                }
            }

            return diffImg;
        }

        /// <summary>
        /// Determines if two bitmaps are the same and capable of small y shifting in case of selection of control
        /// that covers other control (e.g. drop box)
        /// </summary>
        /// <param name="imgOriginal"></param>
        /// <param name="imgNew"></param>
        /// <param name="yTolerance"></param>
        /// <returns></returns>
        public static bool AreImagesSame(Bitmap imgOriginal, Bitmap imgNew, int yTolerance = 0)
        {
            if (imgOriginal.PixelFormat != imgNew.PixelFormat)
            {
                // The clone is taken in the original's pixel format, so the raw byte comparison
                // below lines up byte for byte.
                imgNew = imgNew.Clone(new Rectangle(Point.Empty, imgNew.Size), imgOriginal.PixelFormat);
            }

            // The clone can still differ in size, and a size mismatch is never treated as equal,
            // whatever the tolerance.
            if (imgOriginal.Size != imgNew.Size || imgOriginal.PixelFormat != imgNew.PixelFormat)
            {
                return false;
            }
            
            // NB n.b PixelFormats must match
            var bmpOriginal = imgOriginal.LockBits(new Rectangle(0, 0, imgOriginal.Width, imgOriginal.Height),
                                                  ImageLockMode.ReadOnly, imgOriginal.PixelFormat);
            var bmpNew = imgNew.LockBits(new Rectangle(0, 0, imgNew.Width, imgNew.Height), ImageLockMode.ReadOnly, imgNew.PixelFormat);

            // The buffer holds every locked row, stride bytes per row.
            var cbBytesOriginal = new byte[bmpOriginal.Stride * bmpOriginal.Height];
            var cbBytesNew = new byte[bmpNew.Stride * bmpNew.Height];
            // The whole stride-padded buffers are copied out before comparing, so any padding
            // bytes are part of the comparison.
            Marshal.Copy(bmpOriginal.Scan0, cbBytesOriginal, 0, cbBytesOriginal.Length);
            Marshal.Copy(bmpNew.Scan0, cbBytesNew, 0, cbBytesNew.Length);

            var equal = CollectionHelpers.ContainsSameInSameOrder(cbBytesOriginal, cbBytesNew);

            // Both bitmaps are unlocked before the GetPixel fallback, which needs them unlocked.
            imgOriginal.UnlockBits(bmpOriginal);
            imgNew.UnlockBits(bmpNew);

            // e.g. check -1,0 and 0,1 offsets(y direction only)
            if (!equal)
            {
                // Example: a yTolerance of 1 tries the offsets -1, 0 and 1 in turn. The method
                // returns true at the first offset where every overlapping pixel matches.
                for (var yOffset = -yTolerance; yOffset <= yTolerance; yOffset++)
                {
                    equal = true;
                    Verify.Assert(imgOriginal.Size == imgNew.Size);
                    
                    for (var x = 0; x < imgOriginal.Width; x++)
                    {
                        for (var y = 0; y < imgOriginal.Height; y++)
                        {
                            // Original row y is compared with new row y + yOffset. Rows that shift
                            // past the top or bottom are skipped, not counted as mismatches.
                            var yIndex = yOffset + y;

                            if (yIndex >= 0 && yIndex < imgOriginal.Height && 
                                imgNew.GetPixel(x, yIndex) != imgOriginal.GetPixel(x, y))
                            {
                                equal = false;

                                // This leaves only the y loop. equal stays false, so this offset
                                // fails.
                                break;
                            }
                        }
                    }

                    if (equal)
                    {
                        return true;
                    }
                }
            }

            // This is reached either with equal true from the byte comparison, or with false once
            // every offset has failed.
            return equal;
        }

        /// <summary>
        /// ImageConverter serialises the image to a byte array, which CompareImages then compares
        /// byte by byte.
        /// </summary>
        public static byte[] ToBytes(Image img)
        {
            var converter = new ImageConverter();
            return (byte[]) converter.ConvertTo(img, typeof(byte[]));
        }
    }
}
