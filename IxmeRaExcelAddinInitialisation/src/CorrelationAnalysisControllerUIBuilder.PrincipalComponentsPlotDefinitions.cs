/*
 * Builds part of a declarative form for principal components options: a reduced-model range row,
 * the collapsible panel that wraps the earlier rows, then biplot settings for plot type,
 * dimensions and axes, reflection, rotation, lambda scaling and display checkboxes. Each PartNN
 * method assigns numbered fields, and later parts read fields set by earlier ones, so the parts
 * must run in ascending order; for example, Part38's dropdown reads items created in Part36 and
 * Part37. Controls are tied to named values through ValueBinding and VisibleBinding strings, and
 * each VariableId repeats the number in its field's name.
 */
#pragma warning disable 0108,0162

namespace IxmeRa.ExcelAddin.Initialisation
{
	using System;
	using Stdlib;
	using Statistics;
	using Analyses;
	using Analyses.Correlation;
	using IxmeRa.UI.Windows;
	using IxmeRa.UI.Windows.XML;
	using IxmeRa.UI.Windows.XML.Elements;

	using ControlDefinition = IxmeRa.UI.Windows.XML.Elements.ControlDefinition;
	using LayoutDefinition = IxmeRa.UI.Windows.XML.Elements.LayoutDefinition;
	using DropdownDefinition = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition;

	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class CorrelationAnalysisControllerUIBuilder
		{
			#pragma warning disable 0169, 0414

			internal void Part35()
			{
				_40360 = new EditNumericSpinDefinition { VariableId= 40360, SuperTip = _40362, Width = 40, ValueBinding = "ReduceModelFrom" };
				_40366 = new FormattedStringDefinition { StringOnly = "Number of dimensions / end component in reduced model." };
				_40364 = new EditNumericSpinDefinition { VariableId= 40364, SuperTip = _40366, Width = 40, ValueBinding = "ReduceModelTo" };
				// _40350 comes from an earlier part and leads the row, followed by the from and to
				// spins. ShowErrorsAfter is true on the rows in this file and false on the
				// vertical layouts that hold them.
				_40348 = new HorizontalLayoutDefinition { VariableId= 40348, Controls = new ElementDefinition[]{ _40350, _40360, _40364 }, LeftMargin= 90, ShowErrorsAfter = true, AnchorToBottom = false };
				// The array order is the stacking order. All fifteen fields must already be set,
				// or their slots hold null; only _40348 is assigned in this method.
				_40236 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]{ _40238, _40268, _40278, _40280, _40284, _40288, _40298, _40314, _40316, _40320, _40322, _40338, _40342, _40344, _40348 }, VariableId= 40236, LeftMargin= 10, ShowErrorsAfter = false, AnchorToBottom = false };
			}

			internal void Part36()
			{
				// Wraps the finished stack in a panel bound to "PrincipalComponents". It must
				// follow Part35, which assigns _40236.
				_40234 = new CollapsiblePanelDefinition { Caption = "Principal Components", Controls = new ElementDefinition[]{ _40236 }, ValueBinding = "PrincipalComponents", VariableId= 40234, LeftMargin= -1, ShowErrorsAfter = false, AnchorToBottom = false };
				_40376 = new FormattedStringDefinition { StringOnly = "Optimally represent the distances between the observations and the inner products between the observations and variables." };
				// Shown only while the bound Dimensions value equals 2, and mapped to
				// PlotTypes.Distance.
				_40374 = new DropdownDefinition.Item { Label = $"PCA", SuperTip = _40376, VisibleBinding = "Dimensions==2", _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.PlotTypes.Distance };
				_40380 = new FormattedStringDefinition { StringOnly = "Optimally represent the relationship between the variables and the inner products between the observations and variables." };
				_40378 = new DropdownDefinition.Item { Label = $"Covariance", SuperTip = _40380, VisibleBinding = "!ScaleData", _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.PlotTypes.Covariance };
			}

			internal void Part37()
			{
				_40384 = new FormattedStringDefinition { StringOnly = "Optimally represent the relationship between the variables and the inner products between the observations and variables." };
				_40382 = new DropdownDefinition.Item { Label = $"Correlation", SuperTip = _40384, VisibleBinding = "ScaleData", _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.PlotTypes.Covariance };
				_40388 = new FormattedStringDefinition { StringOnly = "Optimally represent the relationship between the variables and the distances between the observations." };
				// Has no VisibleBinding, so it appears whatever ScaleData and Dimensions hold.
				_40386 = new DropdownDefinition.Item { Label = $"Joint", SuperTip = _40388, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.PlotTypes.Joint };
				_40390 = new FormattedStringDefinition { StringOnly = "Type of plot." };
			}

			internal void Part38()
			{
				_40372 = new DropdownDefinition { VariableId= 40372, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new[]{ _40374, _40378, _40382, _40386 }, Label = $"Plot", SuperTip = _40390, ValueBinding = "PlotType" };
				_40392 = new SeparatorDefinition { VariableId= 40392, Size = SeparatorDefinition.Sizes.Normal, Rule = false };
				_40400 = new FormattedStringDefinition { StringOnly = "Number of dimensions of the plot (fixed to 2)." };
				_40398 = new EditNumericSpinDefinition { VariableId= 40398, Label = $"Dimensions", SuperTip = _40400, Width = 50, ValueBinding = "Dimensions" };
				_40404 = new FormattedStringDefinition { StringOnly = "Principal component to plot on the horizontal axis." };
			}

			internal void Part39()
			{
				_40402 = new EditNumericSpinDefinition { VariableId= 40402, Label = $"X", SuperTip = _40404, Width = 50, ValueBinding = "X" };
				_40408 = new FormattedStringDefinition { StringOnly = "Principal component to plot on the vertical axis." };
				_40406 = new EditNumericSpinDefinition { VariableId= 40406, Label = $"Y", SuperTip = _40408, Width = 50, ValueBinding = "Y" };
				// Dimensions, X and Y sit side by side with a gap of 10, indented 80 like the
				// other biplot rows.
				_40396 = new HorizontalLayoutDefinition { VariableId= 40396, Controls = new ElementDefinition[]{ _40398, _40402, _40406 }, Gap = 10, LeftMargin= 80, ShowErrorsAfter = true, AnchorToBottom = false };
				_40394 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]{ _40396 }, VariableId= 40394, LeftMargin= 80, ShowErrorsAfter = false, AnchorToBottom = false };
			}

			internal void Part40()
			{
				_40410 = new SeparatorDefinition { VariableId= 40410, Size = SeparatorDefinition.Sizes.Normal, Rule = false };
				// An empty tooltip, because "None" needs no explanation.
				_40420 = new FormattedStringDefinition { StringOnly = "" };
				_40418 = new DropdownDefinition.Item { Label = $"None", SuperTip = _40420, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.Reflections.None };
				_40424 = new FormattedStringDefinition { StringOnly = "Reflect in the horizontal plane. Negates Y values." };
				_40422 = new DropdownDefinition.Item { Label = $"Horizontal", SuperTip = _40424, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.Reflections.Horizontal };
			}

			internal void Part41()
			{
				_40428 = new FormattedStringDefinition { StringOnly = "Reflect in the vertical plane. Negates X values." };
				_40426 = new DropdownDefinition.Item { Label = $"Vertical", SuperTip = _40428, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.Reflections.Vertical };
				_40432 = new FormattedStringDefinition { StringOnly = "Reflect in the vertical and horizontal plane. Negates X and Y values." };
				_40430 = new DropdownDefinition.Item { Label = $"Flip", SuperTip = _40432, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.Reflections.Flip };
				_40434 = new FormattedStringDefinition { StringOnly = "Plane to reflect the plot in." };
			}

			internal void Part42()
			{
				_40416 = new DropdownDefinition { VariableId= 40416, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new[]{ _40418, _40422, _40426, _40430 }, Label = $"Reflect", SuperTip = _40434, Width = 120, ValueBinding = "Reflection" };
				_40438 = new FormattedStringDefinition { StringOnly = "Rotate the plot clockwise by the given number of degrees. To rotate the plot so the axis with the highest productivity is horizontal leave empty." };
				// A real-number edit. Its tooltip gives an empty entry its own meaning, automatic
				// orientation, which is distinct from entering zero degrees.
				_40436 = new EditNumericDefinition { VariableId= 40436, NumberType = EditNumericDefinition.NumberTypes.Real, Label = $"Rotate", SuperTip = _40438, Width = 60, ValueBinding = "Rotation" };
				_40414 = new HorizontalLayoutDefinition { VariableId= 40414, Controls = new ElementDefinition[]{ _40416, _40436 }, Gap = 10, LeftMargin= 80, ShowErrorsAfter = true, AnchorToBottom = false };
				_40446 = new FormattedStringDefinition { StringOnly = "No scaling." };
			}

			internal void Part43()
			{
				// The label "1" stands for LambdaScalings.None, meaning no scaling.
				_40444 = new DropdownDefinition.Item { Label = $"1", SuperTip = _40446, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.LambdaScalings.None };
				_40450 = new FormattedStringDefinition { StringOnly = "Average squared distance of the points and endpoints vectors is the same." };
				_40448 = new DropdownDefinition.Item { Label = $"Average distance²", SuperTip = _40450, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.LambdaScalings.MeanSquaredDistance };
				_40454 = new FormattedStringDefinition { StringOnly = "Specify a value." };
				_40452 = new DropdownDefinition.Item { Label = $"=", SuperTip = _40454, _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.LambdaScalings.Manual };
			}

			internal void Part44()
			{
				_40456 = new FormattedStringDefinition { StringOnly = "Apply a scale to make the spread of the points and the endpoints of the variable vectors similar." };
				_40442 = new DropdownDefinition { VariableId= 40442, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new[]{ _40444, _40448, _40452 }, Label = $"Lambda scale ", SuperTip = _40456, Width = 120, ValueBinding = "LambdaScaling" };
				_40460 = new FormattedStringDefinition { StringOnly = "Lambda scaling value." };
				// Real-valued, with AllowNegative set to false, so the editor refuses negative
				// lambda values.
				_40458 = new EditNumericDefinition { VariableId= 40458, NumberType = EditNumericDefinition.NumberTypes.Real, AllowNegative = false, Label = $"ƛ", SuperTip = _40460, Width = 50, ValueBinding = "LambdaScale" };
				// The lambda dropdown and its value edit share one row, so the manual value sits
				// next to its selector.
				_40440 = new HorizontalLayoutDefinition { VariableId= 40440, Controls = new ElementDefinition[]{ _40442, _40458 }, Gap = 10, LeftMargin= 80, ShowErrorsAfter = true, AnchorToBottom = false };
			}

			internal void Part45()
			{
				_40462 = new SeparatorDefinition { VariableId= 40462, Size = SeparatorDefinition.Sizes.Normal, Rule = false };
				_40468 = new FormattedStringDefinition { StringOnly = "Show the X and Y axis used to construct the plot." };
				_40466 = new CheckBoxDefinition { Label = $"Scaffolding axes", SuperTip = _40468, ValueBinding = "ShowAxes", VariableId= 40466 };
				_40472 = new FormattedStringDefinition { StringOnly = "Plot a cross at the origin." };
				_40470 = new CheckBoxDefinition { Label = $"Origin", SuperTip = _40472, ValueBinding = "ShowOrigin", VariableId= 40470 };
			}

			internal void Part46()
			{
				_40476 = new FormattedStringDefinition { StringOnly = "Plot a one unit diameter circle." };
				_40474 = new CheckBoxDefinition { Label = $"Unit circle", SuperTip = _40476, ValueBinding = "ShowUnitCircle", VariableId= 40474 };
				// ShowAxes, ShowOrigin and ShowUnitCircle form one row with a gap of 10.
				_40464 = new HorizontalLayoutDefinition { VariableId= 40464, Controls = new ElementDefinition[]{ _40466, _40470, _40474 }, Gap = 10, LeftMargin= 80, ShowErrorsAfter = true, AnchorToBottom = false };
				_40480 = new FormattedStringDefinition { StringOnly = "Show the proportion of variance explained overall and by each variable." };
				_40478 = new CheckBoxDefinition { Label = $"Quality measures", SuperTip = _40480, ValueBinding = "ShowQualityMeasures", VariableId= 40478 };
			}

			internal void Part47()
			{
				// Order on screen: reflect and rotate row, lambda row, the separator from Part45,
				// the checkbox row, then the quality measures checkbox. It depends on fields from
				// Parts 42 to 46.
				_40412 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]{ _40414, _40440, _40462, _40464, _40478 }, VariableId= 40412, LeftMargin= 80, ShowErrorsAfter = false, AnchorToBottom = false };
				// Uses TinyTall where the other separators in this file use Normal.
				_40482 = new SeparatorDefinition { VariableId= 40482, Size = SeparatorDefinition.Sizes.TinyTall, Rule = false };
				_40488 = new FormattedStringDefinition { StringOnly = "Plot the observations as points." };
				_40486 = new CheckBoxDefinition { Label = $"Observations", SuperTip = _40488, ValueBinding = "ShowObservations", VariableId= 40486 };
				// Like every tooltip here, it is created before any element that refers to it,
				// because an initialiser reads a field's value at that moment; building the
				// element first would capture null.
				_40496 = new FormattedStringDefinition { StringOnly = "Label the points." };
			}
		}
	}
}
