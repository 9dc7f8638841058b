// Stand-in for Microsoft Excel's interop assembly: Excel can't run here and its interop assemblies
// are not served. Objects the add-in names but the stand-in never makes (it has no tables, pivot
// tables, XML maps or protected view).
namespace Microsoft.Office.Interop.Excel
{
	public interface ListObject
	{
		Range Range { get; }
		Range HeaderRowRange { get; }
		Range DataBodyRange { get; }
		Range TotalsRowRange { get; }
		bool ShowAutoFilter { get; set; }
		void Resize(Range Range);
	}

	public interface PivotTable
	{
	}

	public interface XmlMap
	{
	}

	public interface ProtectedViewWindow
	{
	}
}
