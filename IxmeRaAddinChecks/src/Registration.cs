/*
 * Constants naming where the add-in is registered, its COM identifiers, the files its folder must
 * hold and the Office version numbers to look under. Everything here is a fixed value, with no
 * code that reads the registry or the disk.
 */
using Microsoft.Win32;

namespace IxmeRa.AddinChecks
{
    /// <summary>
    /// The names and locations the add-in is registered under.
    /// </summary>
    public static class AddinRegistration
    {
        public const string ProductRegPath = @"SOFTWARE\Ixmera\Ixmera for Microsoft Excel";
        /// <summary>
        /// This key ends with the same string as ProgId, so a change to one must be made to the
        /// other.
        /// </summary>
        public const string AddinKey = @"SOFTWARE\Microsoft\Office\Excel\Addins\IxmeRa.ExcelAddin.Loader";

        public const string ProgId = "IxmeRa.ExcelAddin.Loader";
        public const string LoaderClsid = "{4E4A7E54-FD93-4f56-B770-299406DDEFA7}";
        public const string TaskPaneClsid = "{5E1A5957-ED7B-423b-9B02-F2084CE34F99}";
        public const string TaskPaneProgId = "IxmeRa.Excel.TaskPaneContent";

        /// <summary>The loader first, then everything it loads, so a missing file shows in order.</summary>
        public static readonly string[] RequiredFiles = new[]
        {
            "IxmeRa.ExcelAddin.Loader.dll",
            "IxmeRa.ExcelAddin.dll",
            "IxmeRa.ExcelAddin.Initialisation.dll",
            "IxmeRa.Services.dll",
            "IxmeRa.StdLib.dll",
            "IxmeRa.Core.dll",
            "IxmeRa.Core.Math.dll",
            "IxmeRa.UI.Windows.dll",
            "IxmeRa.Statistics.dll",
            "IxmeRa.Analyses.dll",
            "PostSharp.dll",
            "Elegant.Ui.Common.dll",
            "Elegant.Ui.NavigationBar.dll",
            "libiomp5md.dll",
        };

        public static readonly int[] OfficeVersions = new[] { 12, 14, 15, 16 };
    }
}
