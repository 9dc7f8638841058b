/*
 * Looks up a set of property handles on the principal-components, biplot, scree-plot,
 * common-factors, variables and controller types, and stores each handle in a static field.
 * InitialiseStatics is the entry point. It calls five group methods, and each group calls up to
 * five leaf methods in ascending suffix order, so the leaves run from InitialiseStatics_0_0
 * through InitialiseStatics_0_22. Each lookup passes a type and a property name as a string.
 * Nothing guards the fields, so calling InitialiseStatics again repeats every lookup and
 * overwrites the same fields.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Analyses.Correlation;
using IxmeRa.Analyses.Correlation.Tasks;
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.Core;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		sealed partial class CorrelationAnalysisControllerUIBuilder
		{
			
/// <summary>
/// Covers normalization, quality display and the heatmap flag on PrincipalComponentsTask. The names
/// are string literals, so the compiler does not check them against the type. Renaming one of these
/// properties therefore needs a matching change here.
/// </summary>
private static void InitialiseStatics_0_11()
{
	_41290 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "Normalization");
	_41299 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "ShowQuality");
	_41312 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "QualityPlot");
	_41320 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "QualityBy");
	_41332 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "ShowHeatmap");
}
/// <summary>
/// ScreePlot is looked up on PrincipalComponentsTask, but Type is looked up on the nested
/// ScreePlotTask. The two handles in this leaf are resolved against different types.
/// </summary>
private static void InitialiseStatics_0_12()
{
	_41343 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "ScreePlot");
	_41356 = Reflection.GetProperty(typeof(PrincipalComponentsTask.ScreePlotTask), "Type");
	_41367 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "ReduceModel");
	_41376 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "ReduceModelBy");
	_41389 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "ReduceModelFrom");
}
/// <summary>
/// This leaf finishes the reduce-model settings with ReduceModelTo and takes the BiPlot property
/// from PrincipalComponentsTask. From there the lookups switch to the nested BiPlotTask type.
/// </summary>
private static void InitialiseStatics_0_13()
{
	_41402 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "ReduceModelTo");
	_41415 = Reflection.GetProperty(typeof(PrincipalComponentsTask), "BiPlot");
	_41424 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "PlotType");
	_41437 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "Dimensions");
	_41456 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "X");
}
/// <summary>
/// These lookups and those in the next five leaves target BiPlotTask, with the Variables lookup in
/// InitialiseStatics_0_17 as the one exception.
/// </summary>
private static void InitialiseStatics_0_14()
{
	_41469 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "Y");
	_41488 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "Reflection");
	_41495 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "Rotation");
	_41502 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "AllowLambdaScaling");
	_41509 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "LambdaScaling");
}
private static void InitialiseStatics_0_15()
{
	_41522 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "LambdaScale");
	_41533 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "ShowAxes");
	_41540 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "ShowOrigin");
	_41559 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "ShowVariables");
	_41570 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "ShowUnitCircle");
}
private static void InitialiseStatics_0_16()
{
	_41577 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "ShowQualityMeasures");
	_41588 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "ShowObservations");
	_41599 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "LabelPoints");
	_41606 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "PointVisibilityThreshold");
	_41613 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "VaryColorSymbol");
}
/// <summary>
/// The leaf mixes owners: four lookups target BiPlotTask and the last one targets Variables.
/// </summary>
private static void InitialiseStatics_0_17()
{
	_41620 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "AdjustPointTransparency");
	_41629 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "AddGroupMeans");
	_41636 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "AddNewObservations");
	_41643 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "NewObservations");
	// Unlike its neighbours, this lookup resolves Count on Variables rather than on BiPlotTask.
	_41655 = Reflection.GetProperty(typeof(Variables), "Count");
}
private static void InitialiseStatics_0_18()
{
	_41670 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "VariablePlotStyle");
	_41685 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "LabelVectors");
	_41692 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "VectorVaryColor");
	_41701 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "AdjustVectorVisibility");
	_41708 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "VectorVisibilityThreshold");
}
private static void InitialiseStatics_0_19()
{
	_41715 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "AddNewVariables");
	_41733 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "AdjustCalibratedAxes");
	_41738 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "ShowVectorEndpoints");
	_41757 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "IsMonoPlot");
	_41764 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "CalibratedAxesType");
}
/// <summary>
/// This leaf spans four owning types. It holds two CorrelationAnalysisController properties and the
/// last BiPlotTask property. It also holds the CommonFactors property of QuantitativeAnalysis,
/// followed by the first CommonFactorsTask setting.
/// </summary>
private static void InitialiseStatics_0_20()
{
	_41773 = Reflection.GetProperty(typeof(CorrelationAnalysisController), "ShowAdditionalYs");
	_41778 = Reflection.GetProperty(typeof(CorrelationAnalysisController), "AdditionalYs");
	_41823 = Reflection.GetProperty(typeof(PrincipalComponentsTask.BiPlotTask), "CalibratedAxes");
	_41846 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "CommonFactors");
	_41859 = Reflection.GetProperty(typeof(CommonFactorsTask), "NumberOfFactorsToExtract");
}
/// <summary>
/// All lookups from here to the end target CommonFactorsTask. They cover extraction, rotation and
/// normalization settings.
/// </summary>
private static void InitialiseStatics_0_21()
{
	_41875 = Reflection.GetProperty(typeof(CommonFactorsTask), "ExtractionMethod");
	_41886 = Reflection.GetProperty(typeof(CommonFactorsTask), "RotationType");
	_41901 = Reflection.GetProperty(typeof(CommonFactorsTask), "RotationMethod");
	_41914 = Reflection.GetProperty(typeof(CommonFactorsTask), "RotationParameter");
	_41945 = Reflection.GetProperty(typeof(CommonFactorsTask), "Normalized");
}
/// <summary>
/// This last leaf holds four lookups, where every other leaf in this file holds five.
/// </summary>
private static void InitialiseStatics_0_22()
{
	_41954 = Reflection.GetProperty(typeof(CommonFactorsTask), "ShowPattern");
	_41961 = Reflection.GetProperty(typeof(CommonFactorsTask), "ShowStructure");
	_41974 = Reflection.GetProperty(typeof(CommonFactorsTask), "ShowCorrelation");
	_41986 = Reflection.GetProperty(typeof(CommonFactorsTask), "ShowHeatmap");
}
/// <summary>
/// Each group runs its leaves in a fixed ascending order. No lookup in this file reads another
/// field, so here the order only decides which assignment happens first.
/// </summary>
private static void InitialiseStatics_1_0()
{
	InitialiseStatics_0_0();
	InitialiseStatics_0_1();
	InitialiseStatics_0_2();
	InitialiseStatics_0_3();
	InitialiseStatics_0_4();
}
private static void InitialiseStatics_1_1()
{
	InitialiseStatics_0_5();
	InitialiseStatics_0_6();
	InitialiseStatics_0_7();
	InitialiseStatics_0_8();
	InitialiseStatics_0_9();
}
private static void InitialiseStatics_1_2()
{
	InitialiseStatics_0_10();
	InitialiseStatics_0_11();
	InitialiseStatics_0_12();
	InitialiseStatics_0_13();
	InitialiseStatics_0_14();
}
private static void InitialiseStatics_1_3()
{
	InitialiseStatics_0_15();
	InitialiseStatics_0_16();
	InitialiseStatics_0_17();
	InitialiseStatics_0_18();
	InitialiseStatics_0_19();
}
/// <summary>
/// This group has three leaves rather than five, because the leaf sequence ends at
/// InitialiseStatics_0_22.
/// </summary>
private static void InitialiseStatics_1_4()
{
	InitialiseStatics_0_20();
	InitialiseStatics_0_21();
	InitialiseStatics_0_22();
}
/// <summary>
/// Runs the five groups in order. Each call to this method performs every leaf lookup once, from
/// InitialiseStatics_0_0 to InitialiseStatics_0_22.
/// </summary>
static void InitialiseStatics()
{
	InitialiseStatics_1_0();
	InitialiseStatics_1_1();
	InitialiseStatics_1_2();
	InitialiseStatics_1_3();
	InitialiseStatics_1_4();
}
		}
	}
}
