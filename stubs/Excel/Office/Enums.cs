// Stand-in for Excel's Office core library (office.dll): Excel can't run here and its interop
// assemblies are not served, so this holds only the enums and values the add-in uses.
namespace Microsoft.Office.Core
{
	public enum MsoTriState
	{
		msoTrue = -1,
		msoFalse = 0,
		msoCTrue = 1,
	}

	// The add-in casts 1 for no arrowhead and 2 for an arrowhead.
	public enum MsoArrowheadStyle
	{
		msoArrowheadNone = 1,
		msoArrowheadTriangle = 2,
	}

	public enum MsoArrowheadLength
	{
		msoArrowheadLengthMedium = 2,
		msoArrowheadLong,
	}

	public enum MsoArrowheadWidth
	{
		msoArrowheadWidthMedium = 2,
	}

	public enum MsoLineDashStyle
	{
		msoLineSolid = 1,
		msoLineRoundDot,
		msoLineDash,
		msoLineDashDot,
		msoLineDashDotDot,
		msoLineLongDashDot,
		msoLineLongDashDotDot,
	}

	public enum MsoPresetTextEffect
	{
		msoTextEffect1,
	}

	public enum MsoTextOrientation
	{
		msoTextOrientationHorizontal = 1,
		msoTextOrientationUpward,
	}

	public enum MsoFileDialogType
	{
		msoFileDialogOpen = 1,
	}

	public enum MsoCTPDockPosition
	{
		msoCTPDockPositionRight = 2,
	}

	public enum MsoCTPDockPositionRestrict
	{
		msoCTPDockPositionRestrictNone,
		msoCTPDockPositionRestrictNoChange,
	}

	public enum MsoSyncEventType
	{
	}
}
