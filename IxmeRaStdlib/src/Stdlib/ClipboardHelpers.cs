using System;
using IxmeRa.Stdlib.GDI;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// A collection of clipboard helpers
	/// </summary>
    public static class ClipboardHelpers
    {
	    /// <summary>
	    /// Retrieves a CSV from the clipboard.
	    /// </summary>
	    /// <returns>CSV string.</returns>
	    public static string GetCSV()
	    {
		    IDataObject dataObject = Clipboard.GetDataObject();

		    // An empty string is returned both when there is no CSV and when the data is not a
		    // stream.
		    if (dataObject != null && dataObject.GetDataPresent(DataFormats.CommaSeparatedValue))
		    {
			    var csvData = dataObject.GetData(DataFormats.CommaSeparatedValue);

			    if (csvData is Stream)
			    {
				    using (StreamReader sr = new StreamReader((Stream)csvData))
				    {
					    var csv = sr.ReadToEnd();
					    // Clipboard CSV data can end with a NUL terminator; only one is removed.
					    return csv.EndsWith("\0") ? csv.Substring(0, csv.Length - 1) : csv;
				    }
			    }
		    }
		    return "";
	    }

		/// <summary>
		/// Sets a CSV to the clipboard.
		/// </summary>
		/// <param name="str">String to add to clipboard</param>
	    public static void SetCSV(string str)
	    {
		    // The text is stored as UTF-8 bytes without a byte order mark or terminator.
		    MemoryStream csvStream = EncodeCSVForClipboard(str);

		    DataObject dataObject = new DataObject();
		    dataObject.SetData(DataFormats.CommaSeparatedValue, csvStream);
		    // true keeps the data on the clipboard after this application exits.
		    Clipboard.SetDataObject(dataObject, true);
	    }

		/// <summary>
		/// Converts basic String to a memory stream.
		/// </summary>
		/// <param name="str"></param>
		/// <returns>MemoryStream</returns>
	    public static MemoryStream EncodeCSVForClipboard(string str)
	    {
		    return new MemoryStream(Encoding.UTF8.GetBytes(str));
	    }
        
		/// <summary>
		/// Returns a bitmap from the clipboard. If the clipboard does not contain a bitmap it returns 'null'
		/// </summary>
		/// <returns>Bitmap or 'null'</returns>
        public static Bitmap GetClipboardBitmap()
        {
			const int CF_BITMAP=2;
        
            // OpenClipboard fails while another window holds the clipboard; null is then returned
            // with no retry.
            if (W32.User.OpenClipboard(IntPtr.Zero))
            {
                try
                {
                    int count = W32.User.CountClipboardFormats();

                    // The result of CountClipboardFormats is not used for this check.
                    if (W32.User.IsClipboardFormatAvailable(CF_BITMAP)==true)
                    {
                        IntPtr ip = W32.User.GetClipboardData(CF_BITMAP);
                        if (ip != IntPtr.Zero)
                            return System.Drawing.Image.FromHbitmap(ip);
                    }
                }
                finally
                {
                    // The clipboard is always closed, even when the conversion throws, so other
                    // programs are not locked out.
                    W32.User.CloseClipboard();
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the clipboard meta file.
        /// </summary>
        /// <returns>Metafile converted from clipboard.</returns>
        public static Metafile GetClipboardMetafile()
        {
			const int CF_ENHMETAFILE=14;

            if (W32.User.OpenClipboard(IntPtr.Zero))
            {
                try
                {
                    if (W32.User.IsClipboardFormatAvailable(CF_ENHMETAFILE) == true)
                    {
                        IntPtr ip = W32.User.GetClipboardData(CF_ENHMETAFILE);
                        // false tells Metafile not to delete the handle, because the clipboard
                        // still owns it.
                        if (ip != IntPtr.Zero)
                            return new Metafile(ip, false);
                    }
                }
                finally
                {
                    W32.User.CloseClipboard();
                }
            }
            return null;
        }
        
		/// <summary>
		/// Returns a metafile worth of bitmap.
		/// </summary>
        public static Bitmap GetClipboardMetafileAsBitmap()
        {
            var m=GetClipboardMetafile();
            // Null here means no enhanced metafile was on the clipboard, or the clipboard could
            // not be opened.
            if (m==null)
                return null;
                
            return MetafileHelpers.RenderToBitmap(m);
        }
	}
}
