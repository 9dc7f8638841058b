/*
 * Builds, one field at a time, the definitions for a group of principal components options: a PCA
 * type dropdown, window size and lag spinners, a moving cross-correlation plot choice, center and
 * scale transforms, variance, coefficient, quality and color map outputs, scree and quality plots,
 * and model reduction settings. Each PartNN method only assigns fields. Later methods wire earlier
 * fields into dropdowns and layouts, and several tooltips are created one method before the
 * control that uses them. The methods therefore have to run in ascending order, or the composed
 * arrays pick up null entries.
 */
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;

using IxmeRa.Services;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation {
  public partial class Initialisation : Addin.IInitialisation {



    private sealed partial class CorrelationAnalysisControllerUIBuilder {

      /// <summary>
      /// Creates the Type dropdown and a row holding the window size and lag spinners. The
      /// dropdown's item array reads _40242 at this moment, so that item has to be assigned before
      /// this method runs. A null there would be copied into the array and not picked up later.
      /// </summary>
      internal void Part23() {

        _40244 = new FormattedStringDefinition() {
          StringOnly = "Type of PCA."
        };

        // The single-item array makes the tooltip string above the dropdown's SuperTip, and binds
        // the selection to the "Type" property.
        _40240 = new DropdownDefinition() {
          VariableId = 40240,
          ItemSize = DropdownDefinition.ItemSizes.medium,
          Items = new DropdownDefinition.Item[] { _40242 },
          Label = "Type",
          SuperTip = _40244,
          ValueBinding = "Type"
        };

        _40248 = new EditNumericSpinDefinition() {
          VariableId = 40248,
          Label = "Window size",
          Width = 50,
          ValueBinding = "WindowSize"
        };

        _40250 = new EditNumericSpinDefinition() {
          Label = "Lag",
          Width = 50,
          ValueBinding = "Lag",
          VariableId = 40250
        };

        // Groups the two spinners side by side with the same left margin as the rows Part25 stacks
        // with it. Part25 reads this field, so this method must run first.
        _40246 = new HorizontalLayoutDefinition() {
          VariableId = 40246,
          Controls = new ElementDefinition[] { _40248, _40250 },
          LeftMargin = 90,
          ShowErrorsAfter = true,
          AnchorToBottom = false
        };
      }

      /// <summary>
      /// Builds the checkbox and first item for the moving cross-correlation plot row. It also
      /// prepares the PC item's tooltip, _40266, which Part25 consumes.
      /// </summary>
      internal void Part24() {

        _40256 = new FormattedStringDefinition() {
          StringOnly = ""
        };

        // Binds to "MovingLagCrossCorrelationPlot", the same name that prefixes the dropdown
        // binding in Part25, so the checkbox and the dropdown edit paired settings.
        _40254 = new CheckBoxDefinition() {
          Label = "Moving cross-correlation plots",
          SuperTip = _40256,
          ValueBinding = "MovingLagCrossCorrelationPlot",
          VariableId = 40254
        };

        _40262 = new FormattedStringDefinition() {
          StringOnly = "Plot the lag cross-correlation of the Y variables."
        };

        // The item carries its enum value directly through _enumValue, so choosing "Y" stores
        // MovingLagCrossCorrelationPlotTask.Types.Y in the bound property.
        _40260 = new DropdownDefinition.Item {
          Label = "Y",
          SuperTip = _40262,
          _enumValue = PrincipalComponentsTask.MovingLagCrossCorrelationPlotTask.Types.Y
        };

        _40266 = new FormattedStringDefinition() {
          StringOnly = "Plot the lag cross-correlation of the PC variables."
        };

      }

      /// <summary>
      /// Finishes the cross-correlation row and stacks the three rows into one vertical layout.
      /// This depends on Part23 (_40240, _40246) and Part24 (_40254, _40260, _40266) having run.
      /// </summary>
      internal void Part25() {

        _40264 = new DropdownDefinition.Item {
          Label = "PC",
          SuperTip = _40266,
          _enumValue = PrincipalComponentsTask.MovingLagCrossCorrelationPlotTask.Types.PC
        };

        // Has no Label, unlike the Type dropdown. Its text comes from the checkbox beside it in
        // the row below. The dotted binding path points beneath the checkbox's bound name.
        _40258 = new DropdownDefinition() {
          VariableId = 40258,
          ItemSize = DropdownDefinition.ItemSizes.medium,
          Items = new DropdownDefinition.Item[] { _40260, _40264 },
          Width = 50,
          ValueBinding = "MovingLagCrossCorrelationPlot.Type"
        };

        _40252 = new HorizontalLayoutDefinition() {
          VariableId = 40252,
          Controls = new ElementDefinition[] { _40254, _40258 },
          LeftMargin = 90,
          ShowErrorsAfter = true,
          AnchorToBottom = false
        };

        // The order in this array is the visual order: type dropdown, then the spinner row, then
        // the cross-correlation row.
        _40238 = new VerticalLayoutDefinition() {
          Controls = new ElementDefinition[] { _40240, _40246, _40252 },
          VariableId = 40238,
          LeftMargin = 90,
          ShowErrorsAfter = false,
          AnchorToBottom = false
        };

        // Created here but used as the Center checkbox tooltip in Part26.
        _40272 = new FormattedStringDefinition() {
          StringOnly = "Center the variables by subtracting the mean."
        };

      }

      /// <summary>
      /// Builds the Center and Scale checkboxes, puts them in a labelled "Transform" row, and adds
      /// a spacer separator.
      /// </summary>
      internal void Part26() {

        _40270 = new CheckBoxDefinition() {
          Label = "Center",
          SuperTip = _40272,
          ValueBinding = "CenterData",
          VariableId = 40270
        };

        _40276 = new FormattedStringDefinition() {
          StringOnly = "Scale the variables by dividing by the standard deviation."
        };

        _40274 = new CheckBoxDefinition() {
          Label = "Scale",
          SuperTip = _40276,
          ValueBinding = "ScaleData",
          VariableId = 40274
        };

        _40268 = new HorizontalLayoutDefinition() {
          VariableId = 40268,
          Controls = new ElementDefinition[] { _40270, _40274 },
          Label = "Transform",
          LeftMargin = 90,
          ShowErrorsAfter = true,
          AnchorToBottom = false
        };

        // Rule is false, so this is blank spacing of medium size rather than a drawn line.
        _40278 = new SeparatorDefinition() {
          VariableId = 40278,
          Size = SeparatorDefinition.Sizes.medium,
          Rule = false
        };
      }

      /// <summary>
      /// Creates the Variances and Coefficients checkboxes and the first normalization item, which
      /// Part28 puts into its dropdown.
      /// </summary>
      internal void Part27() {

        _40282 = new FormattedStringDefinition() {
          StringOnly = "Show the variance explained by each principal component."
        };

        _40280 = new CheckBoxDefinition() {
          Label = "Variances",
          SuperTip = _40282,
          ValueBinding = "ShowVariances",
          VariableId = 40280
        };

        _40286 = new FormattedStringDefinition() {
          StringOnly = "Show the linear coefficients used to form the principal component."
        };

        _40284 = new CheckBoxDefinition() {
          Label = "Coefficients",
          SuperTip = _40286,
          ValueBinding = "ShowCoefficients",
          VariableId = 40284
        };

        // Has no SuperTip. The dropdown as a whole carries the explanation of the sum-of-squares
        // choices.
        _40292 = new DropdownDefinition.Item {
          Label = "SS = 1",
          _enumValue = PrincipalComponentsTask.Normalizations.Unit
        };
      }

      /// <summary>
      /// Completes the normalization dropdown and wraps it alone in a vertical layout with a larger
      /// left margin (121) than the surrounding rows. It also prepares the Quality measures tooltip
      /// for Part29.
      /// </summary>
      internal void Part28() {

        _40294 = new DropdownDefinition.Item {
          Label = "SS = Variance",
          _enumValue = PrincipalComponentsTask.Normalizations.Variance
        };

        _40296 = new FormattedStringDefinition() {
          StringOnly = "Normalize the coefficients so the sum of squares of the coefficients is equal to the value specified."
        };

        // Selecting "SS = 1" or "SS = Variance" writes Normalizations.Unit or
        // Normalizations.Variance to the "Normalization" property. Width 165 is wider than the
        // other dropdowns in this group.
        _40290 = new DropdownDefinition() {
          VariableId = 40290,
          ItemSize = DropdownDefinition.ItemSizes.medium,
          Items = new DropdownDefinition.Item[] { _40292, _40294 },
          Label = "Normalization",
          SuperTip = _40296,
          Width = 165,
          ValueBinding = "Normalization"
        };

        _40288 = new VerticalLayoutDefinition() {
          Controls = new ElementDefinition[] { _40290 },
          VariableId = 40288,
          LeftMargin = 121,
          ShowErrorsAfter = false,
          AnchorToBottom = false
        };

        _40302 = new FormattedStringDefinition() {
          StringOnly = "Show the proportion of variance in each variable explained by the component(s)."
        };

      }

      /// <summary>
      /// Creates the Quality measures checkbox and the two items for the quality grouping dropdown
      /// that Part30 assembles.
      /// </summary>
      internal void Part29() {

        _40300 = new CheckBoxDefinition() {
          Label = "Quality measures",
          SuperTip = _40302,
          ValueBinding = "ShowQuality",
          VariableId = 40300
        };

        _40308 = new FormattedStringDefinition() {
          StringOnly = "Show quality for each component."
        };

        // These Component and Dimension items are separate instances from the ones Part34 builds
        // for the reduction dropdown, even though both pairs carry the same Bys values.
        _40306 = new DropdownDefinition.Item {
          Label = "Component",
          SuperTip = _40308,
          _enumValue = PrincipalComponentsTask.Bys.Component
        };

        _40312 = new FormattedStringDefinition() {
          StringOnly = "Show quality for a dimension (cumulative of the components in the dimension)."
        };

        _40310 = new DropdownDefinition.Item {
          Label = "Dimension",
          SuperTip = _40312,
          _enumValue = PrincipalComponentsTask.Bys.Dimension
        };
      }

      /// <summary>
      /// Assembles the quality row, adds a small spacer, and creates the Color maps checkbox
      /// together with its tooltip.
      /// </summary>
      internal void Part30() {

        // Binds "QualityBy" to a Bys value taken from the two items built in Part29. It has no
        // label of its own.
        _40304 = new DropdownDefinition() {
          VariableId = 40304,
          ItemSize = DropdownDefinition.ItemSizes.medium,
          Items = new DropdownDefinition.Item[] { _40306, _40310 },
          Width = 90,
          ValueBinding = "QualityBy"
        };

        // Uses LeftMargin 10 instead of the 90 used by the PCA option rows above.
        _40298 = new HorizontalLayoutDefinition() {
          VariableId = 40298,
          Controls = new ElementDefinition[] { _40300, _40304 },
          LeftMargin = 10,
          ShowErrorsAfter = true,
          AnchorToBottom = false
        };

        _40314 = new SeparatorDefinition() {
          VariableId = 40314,
          Size = SeparatorDefinition.Sizes.small,
          Rule = false
        };

        _40318 = new FormattedStringDefinition() {
          StringOnly = "Color values by magnitude to highlight the structure of the components."
        };

        // The label says "Color maps" but the value is bound to the "ShowHeatmap" property.
        _40316 = new CheckBoxDefinition() {
          Label = "Color maps",
          SuperTip = _40318,
          ValueBinding = "ShowHeatmap",
          VariableId = 40316
        };
      }

      /// <summary>
      /// Starts the scree plot row with a spacer, the Scree plot checkbox, and its Variance item.
      /// Part32 supplies the second item and the layout.
      /// </summary>
      internal void Part31() {

        _40320 = new SeparatorDefinition() {
          VariableId = 40320,
          Size = SeparatorDefinition.Sizes.medium,
          Rule = false
        };

        _40326 = new FormattedStringDefinition() {
          StringOnly = "Plot the variance explained by each component against the dimension."
        };

        _40324 = new CheckBoxDefinition() {
          Label = "Scree plot",
          SuperTip = _40326,
          ValueBinding = "ScreePlot",
          VariableId = 40324
        };

        _40332 = new FormattedStringDefinition() {
          StringOnly = "Show the variance."
        };

        _40330 = new DropdownDefinition.Item {
          Label = "Variance",
          SuperTip = _40332,
          _enumValue = PrincipalComponentsTask.ScreePlotTask.Types.Variance
        };
      }

      /// <summary>
      /// Completes the scree plot dropdown and row. It also prepares the tooltip that Part33's
      /// Quality plot checkbox uses.
      /// </summary>
      internal void Part32() {

        _40336 = new FormattedStringDefinition() {
          StringOnly = "Show the contribution proportion."
        };

        _40334 = new DropdownDefinition.Item {
          Label = "Proportion",
          SuperTip = _40336,
          _enumValue = PrincipalComponentsTask.ScreePlotTask.Types.Proportion
        };

        // As with the cross-correlation pair, the dotted "ScreePlot.Type" binding sits under the
        // "ScreePlot" name that the checkbox in the same row binds to.
        _40328 = new DropdownDefinition() {
          VariableId = 40328,
          ItemSize = DropdownDefinition.ItemSizes.medium,
          Items = new DropdownDefinition.Item[] { _40330, _40334 },
          Width = 90,
          ValueBinding = "ScreePlot.Type"
        };

        _40322 = new HorizontalLayoutDefinition() {
          VariableId = 40322,
          Controls = new ElementDefinition[] { _40324, _40328 },
          LeftMargin = 10,
          ShowErrorsAfter = true,
          AnchorToBottom = false
        };

        _40340 = new FormattedStringDefinition() {
          StringOnly = "Plot the proportion of variance explained in each variable against the component or dimension."
        };

      }

      /// <summary>
      /// Creates the Quality plot checkbox, a spacer, the Reduce model checkbox, and the tooltip
      /// for Part34's Component item.
      /// </summary>
      internal void Part33() {

        _40338 = new CheckBoxDefinition() {
          Label = "Quality plot",
          SuperTip = _40340,
          ValueBinding = "QualityPlot",
          VariableId = 40338
        };

        _40342 = new SeparatorDefinition() {
          VariableId = 40342,
          Size = SeparatorDefinition.Sizes.medium,
          Rule = false
        };

        _40346 = new FormattedStringDefinition() {
          StringOnly = "Reduce the model to a dimension or specific components. Affects the number of components output on the Quality / Score / Reconstructed plots."
        };

        // According to its tooltip, turning this on limits how many components the Quality, Score
        // and Reconstructed plots output.
        _40344 = new CheckBoxDefinition() {
          Label = "Reduce model",
          SuperTip = _40346,
          ValueBinding = "ReduceModel",
          VariableId = 40344
        };

        _40354 = new FormattedStringDefinition() {
          StringOnly = "Reduce to a component(s)."
        };
      }

      /// <summary>
      /// Builds the reduce-by dropdown from fresh Component and Dimension items. It then prepares a
      /// tooltip, _40362, that none of the methods here use.
      /// </summary>
      internal void Part34() {

        _40352 = new DropdownDefinition.Item {
          Label = "Component",
          SuperTip = _40354,
          _enumValue = PrincipalComponentsTask.Bys.Component
        };

        _40358 = new FormattedStringDefinition() {
          StringOnly = "Reduce to a dimension."
        };

        _40356 = new DropdownDefinition.Item {
          Label = "Dimension",
          SuperTip = _40358,
          _enumValue = PrincipalComponentsTask.Bys.Dimension
        };

        // Unlike QualityBy, this dropdown has its own "Reduce by" label. It writes the chosen Bys
        // value to "ReduceModelBy".
        _40350 = new DropdownDefinition() {
          VariableId = 40350,
          ItemSize = DropdownDefinition.ItemSizes.medium,
          Items = new DropdownDefinition.Item[] { _40352, _40356 },
          Label = "Reduce by",
          Width = 90,
          ValueBinding = "ReduceModelBy"
        };

        _40362 = new FormattedStringDefinition() {
          StringOnly = "Start component in reduced model."
        };
      }


    }



  }
}
