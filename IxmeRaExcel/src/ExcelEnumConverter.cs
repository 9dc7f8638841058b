/*
 * Maps report column alignments onto Excel horizontal alignment values. Center, Left and Right
 * translate directly, and any other value is resolved through the alignment the caller passes as a
 * fallback.
 */
using System;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.XML;
using EXCEL = Microsoft.Office.Interop.Excel;

namespace IxmeRa.Excel
{
  /// <summary>
  /// Utility class for converting to and from Excel enumeration types.
  /// </summary>
  public static class ExcelEnumConverter
  {
    /// <summary>Convert to Excel's Horizontal Alignment Type</summary>
    public static EXCEL.XlHAlign ToHAlign(this ReportDefinition.Table.Column.Alignments a, ReportDefinition.Table.Column.Alignments aDefault)
    {
      Verify.Argument(aDefault != ReportDefinition.Table.Column.Alignments.Default);
      switch (a)
      {
        case ReportDefinition.Table.Column.Alignments.Center:
          return EXCEL.XlHAlign.xlHAlignCenterAcrossSelection;
        case ReportDefinition.Table.Column.Alignments.Left:
          return EXCEL.XlHAlign.xlHAlignLeft;
        case ReportDefinition.Table.Column.Alignments.Right:
          return EXCEL.XlHAlign.xlHAlignRight;
        default:
          // Any other value, such as Default, is resolved by converting aDefault instead; the
          // check above keeps Default from being passed as its own fallback.
          return ToHAlign(aDefault, aDefault);
      }
    }
  }
}
