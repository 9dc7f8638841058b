// Stand-in for Microsoft Excel's interop assembly: Excel can't run here and its interop assemblies
// are not served, so this holds only the enums and values the add-in and the stand-in use. Values
// the add-in depends on are kept as it uses them (XlPattern.xlPatternSolid is 1; an autofilter
// operator of 0 means none).
namespace Microsoft.Office.Interop.Excel
{
	public enum Constants
	{
	}

	public enum XlApplicationInternational
	{
		xlDecimalSeparator = 3,
	}

	public enum XlAutoFilterOperator
	{
		xlAnd = 1,
		xlBottom10Items,
		xlBottom10Percent,
		xlOr,
		xlTop10Items,
		xlTop10Percent,
		xlFilterValues,
		xlFilterCellColor,
		xlFilterFontColor,
		xlFilterIcon,
		xlFilterDynamic,
		xlFilterNoFill,
		xlFilterAutomaticFontColor,
		xlFilterNoIcon,
	}

	public enum XlAxisCrosses
	{
		xlAxisCrossesAutomatic = 1,
		xlAxisCrossesMaximum,
		xlAxisCrossesMinimum,
	}

	public enum XlAxisGroup
	{
		xlPrimary = 1,
		xlSecondary = 2,
	}

	public enum XlAxisType
	{
		xlCategory = 1,
		xlValue = 2,
	}

	public enum XlBorderWeight
	{
		/// <summary>
		/// xlMedium is 3 here, unlike Excel, where it is -4138.
		/// </summary>
		xlThin = 2,
		xlMedium,
		xlThick,
	}

	public enum XlBordersIndex
	{
		xlEdgeLeft = 7,
		xlEdgeTop,
		xlEdgeBottom,
		xlEdgeRight,
	}

	public enum XlBuiltInDialog
	{
		xlDialogFormatNumber = 1,
	}

	public enum XlCalculation
	{
		xlCalculationAutomatic = 1,
	}

	public enum XlCellType
	{
		xlCellTypeConstants = 2,
		xlCellTypeVisible = 12,
	}

	public enum XlChartType
	{
		xlXYScatter = 1,
		xlPie,
		xlAreaStacked,
		xlBarClustered,
		xlBarStacked,
		xlColumnClustered,
		xlColumnStacked,
		xlLineMarkers,
	}

	public enum XlColorIndex
	{
		/// <summary>
		/// Here none is -1 and automatic -2, unlike Excel, where they are -4142 and -4105.
		/// </summary>
		xlColorIndexNone = -1,
		xlColorIndexAutomatic = -2,
	}

	public enum XlConditionValueTypes
	{
		xlConditionValueNumber = 0,
		xlConditionValueLowestValue,
		xlConditionValueHighestValue,
	}

	public enum XlCopyPictureFormat
	{
		xlPicture = 1,
		xlBitmap,
	}

	public enum XlDataBarAxisPosition
	{
		xlDataBarAxisAutomatic = 0,
	}

	public enum XlDataBarFillType
	{
		xlDataBarFillSolid = 0,
	}

	public enum XlDataLabelPosition
	{
		xlLabelPositionCenter = 1,
		xlLabelPositionAbove,
		xlLabelPositionBelow,
		xlLabelPositionLeft,
		xlLabelPositionRight,
		xlLabelPositionOutsideEnd,
	}

	public enum XlDataLabelsType
	{
		xlDataLabelsShowValue = 2,
		xlDataLabelsShowLabel,
	}

	public enum XlDisplayDrawingObjects
	{
		xlDisplayShapes = 1,
	}

	public enum XlEnableCancelKey
	{
		xlDisabled = 0,
		xlInterrupt = 1,
	}

	public enum XlErrorChecks
	{
		xlNumberAsText = 3,
	}

	public enum XlFileFormat
	{
		xlCSV = 6,
		xlWorkbookDefault = 51,
	}

	public enum XlHAlign
	{
		xlHAlignGeneral = 1,
		xlHAlignLeft,
		xlHAlignCenter,
		xlHAlignRight,
		xlHAlignCenterAcrossSelection,
	}

	public enum XlLegendPosition
	{
		xlLegendPositionRight = 1,
		xlLegendPositionTop,
	}

	public enum XlLineStyle
	{
		xlContinuous = 1,
		xlDash,
		xlDot,
		xlLineStyleNone,
	}

	public enum XlMarkerStyle
	{
		xlMarkerStyleNone = 0,
		xlMarkerStyleSquare,
		xlMarkerStyleDiamond,
		xlMarkerStyleTriangle,
		xlMarkerStyleX,
		xlMarkerStyleStar,
		xlMarkerStyleDot,
		xlMarkerStyleDash,
		xlMarkerStyleCircle,
		xlMarkerStylePlus,
	}

	public enum XlOrientation
	{
		xlHorizontal = 1,
		xlUpward,
		xlDownward,
	}

	public enum XlPaperSize
	{
		xlPaperA4 = 9,
	}

	public enum XlPattern
	{
		/// <summary>
		/// xlPatternNone is 0 in this stub, unlike Excel, where it is -4142; from xlPatternGray50
		/// on, the names count up from 2 here instead of taking Excel's values.
		/// </summary>
		xlPatternNone = 0,
		xlPatternSolid = 1,
		xlPatternGray50,
		xlPatternGray75,
		xlPatternGray25,
		xlPatternHorizontal,
		xlPatternVertical,
		xlPatternDown,
		xlPatternUp,
		xlPatternChecker,
		xlPatternCrissCross,
		xlPatternLightHorizontal,
		xlPatternLightVertical,
		xlPatternLightDown,
		xlPatternLightUp,
		xlPatternGray16,
		xlPatternGray8,
	}

	public enum XlPictureAppearance
	{
		xlScreen = 1,
	}

	public enum XlPlacement
	{
		xlMoveAndSize = 1,
		xlMove,
		xlFreeFloating,
	}

	public enum XlProtectedViewCloseReason
	{
	}

	public enum XlReferenceStyle
	{
		xlA1 = 1,
	}

	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1,
	}

	public enum XlScaleType
	{
		xlScaleLinear = 1,
		xlScaleLogarithmic,
	}

	public enum XlSheetVisibility
	{
		xlSheetVisible = -1,
	}

	// Named orientations lie outside -90..90 so that angles in degrees, which the add-in also
	// casts to this type, keep their meaning.
	public enum XlTickLabelOrientation
	{
		xlTickLabelOrientationHorizontal = -1000,
		xlTickLabelOrientationUpward,
	}

	public enum XlTickLabelPosition
	{
		xlTickLabelPositionNextToAxis = 1,
		xlTickLabelPositionNone,
	}

	public enum XlTickMark
	{
		xlTickMarkNone = 1,
		xlTickMarkOutside,
	}

	public enum XlVAlign
	{
		xlVAlignBottom = 1,
		xlVAlignCenter,
	}

	public enum XlWBATemplate
	{
		xlWBATWorksheet = 1,
	}

	public enum XlWindowState
	{
		/// <summary>
		/// xlMaximized is 3 here, unlike Excel, where it is -4137; the other two match.
		/// </summary>
		xlMaximized = 3,
		xlMinimized = -4140,
		xlNormal = -4143,
	}

	public enum XlXmlExportResult
	{
	}

	public enum XlXmlImportResult
	{
	}
}
