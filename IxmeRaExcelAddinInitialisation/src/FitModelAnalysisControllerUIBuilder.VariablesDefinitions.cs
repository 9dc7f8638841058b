/*
 * Builds the definitions for a form's controls and nests them into layout trees: dropdowns that
 * pick the response, event, censor, predictor and optional weight; term lists with their
 * checkboxes and buttons; and horizontal and vertical layouts that group them. Each PartN method
 * creates definitions and stores them in this builder's instance fields, and those fields are the
 * only state the methods share. Later parts read fields that earlier parts assigned, both as
 * tooltips and as layout children, so Part0 through Part9 must run in ascending order. Each
 * control's value is tied to its view model through a ValueBinding path string.
 */
using IxmeRa.Services;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Starts the sequence. It builds a button and the row that holds it, then the response
            /// dropdown and a tooltip that Part1 reads. Each definition is filled in a local and
            /// stored in its field only once all its properties are set.
            /// </summary>
            internal void Part0()
            {
                // Only VariableId is set on this button. No label, tooltip or width is given here.
                ButtonDefinition _50008_local = new ButtonDefinition();
                _50008_local.VariableId = 50008; this._50008 = _50008_local;
                HorizontalLayoutDefinition _50006_local = new HorizontalLayoutDefinition();
                _50006_local.VariableId = 50006;
                _50006_local.Controls = new ElementDefinition[] {_50008};
                _50006_local.LeftMargin = -1;
                _50006_local.ShowErrorsAfter = true;
                _50006_local.AnchorToBottom = false; this._50006 = _50006_local;
                // Tooltip definitions take no VariableId. Each tooltip's field number is two above
                // the control that uses it, so _50014 serves _50012 and _50018 serves _50016.
                _50014 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Response variable to analyse."};
                var _50012_local = new VariableDropdownDefinition();
                _50012_local.VariableId = 50012;
                _50012_local.AllowChangeType = true;
                _50012_local.Label = "Y (response)";
                _50012_local.SuperTip = this._50014;
                // A plain name such as "Y" is used as the binding here, while the Event and Censor
                // dropdowns bind dotted paths like "AnalysisLogistic.YEvent".
                _50012_local.ValueBinding = "Y"; this._50012 = _50012_local;
                // This is assigned here but read only as the Event dropdown's SuperTip in Part1,
                // which is one reason Part1 must follow Part0.
                _50018 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Outcome event of interest."};
            }

            /// <summary>
            /// Builds the Event dropdown and the row pairing it with the response dropdown. It then
            /// starts the censor group, whose Event tooltip Part2 consumes.
            /// </summary>
            internal void Part1()
            {
                var _50016_local = new DropdownDefinition();
                _50016_local.VariableId = 50016;
                // default() of the enum is its zero-valued member, so the item size is left at the
                // enum's base value.
                _50016_local.ItemSize = default(DropdownDefinition.ItemSizes);
                _50016_local.Label = "Event";
                _50016_local.SuperTip = this._50018;
                _50016_local.Width = 80;
                _50016_local.ValueBinding = "AnalysisLogistic.YEvent"; this._50016 = _50016_local;
                HorizontalLayoutDefinition _50010_local = new HorizontalLayoutDefinition();
                _50010_local.VariableId = 50010;
                // _50012 comes from Part0. A container takes a lower id than its children: 50010
                // wraps 50012 and 50016, and 50006 wraps 50008.
                _50010_local.Controls = new ElementDefinition[] {_50012,_50016};
                // Gap is set on the two-control rows (50010, 50020) but not on the single-button
                // row 50006.
                _50010_local.Gap = 2;
                _50010_local.LeftMargin = -1;
                _50010_local.ShowErrorsAfter = true;
                _50010_local.AnchorToBottom = false; this._50010 = _50010_local;
                _50024 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Censor variable to indicates censored observations."};
                var _50022_local = new VariableDropdownDefinition();
                _50022_local.VariableId = 50022;
                _50022_local.AllowChangeType = true;
                _50022_local.Label = "Censor";
                _50022_local.SuperTip = this._50024;
                // The censor pair binds under AnalysisProportionalHazards, while the Y/Event pair
                // binds Y and AnalysisLogistic.YEvent, so each row writes to its own path.
                _50022_local.ValueBinding = "AnalysisProportionalHazards.Censor"; this._50022 = _50022_local;
                // This tooltip has the same text as _50018 but is a separate object, used by the
                // censor Event dropdown in Part2.
                _50028 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Outcome event of interest."};
            }

            /// <summary>
            /// Finishes the censor row from Part1's fields. It then builds the predictor dropdown
            /// inside a single-child vertical layout.
            /// </summary>
            internal void Part2()
            {
                var _50026_local = new DropdownDefinition();
                _50026_local.VariableId = 50026;
                _50026_local.ItemSize = default(DropdownDefinition.ItemSizes);
                _50026_local.Label = "Event";
                _50026_local.SuperTip = this._50028;
                _50026_local.Width = 80;
                _50026_local.ValueBinding = "AnalysisProportionalHazards.CensorEvent"; this._50026 = _50026_local;
                HorizontalLayoutDefinition _50020_local = new HorizontalLayoutDefinition();
                _50020_local.VariableId = 50020;
                // Both children must already be assigned: _50022 in Part1 and _50026 just above.
                _50020_local.Controls = new ElementDefinition[] {_50022,_50026};
                _50020_local.Gap = 2;
                _50020_local.LeftMargin = -1;
                _50020_local.ShowErrorsAfter = true;
                _50020_local.AnchorToBottom = false; this._50020 = _50020_local;
                _50034 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Predictor variable to analyse."};
                var _50032_local = new VariableDropdownDefinition();
                _50032_local.VariableId = 50032;
                _50032_local.AllowChangeType = true;
                _50032_local.Label = "X (predictor)";
                _50032_local.SuperTip = this._50034;
                _50032_local.ValueBinding = "X"; this._50032 = _50032_local;
                VerticalLayoutDefinition _50030_local = new VerticalLayoutDefinition();
                _50030_local.Controls = new ElementDefinition[] {_50032};
                _50030_local.VariableId = 50030;
                _50030_local.LeftMargin = -1;
                // Vertical wrappers set ShowErrorsAfter to false, while the horizontal rows in
                // Part0–Part2 set it to true.
                _50030_local.ShowErrorsAfter = false;
                _50030_local.AnchorToBottom = false; this._50030 = _50030_local;
            }

            /// <summary>
            /// Builds the optional weight dropdown and its wrapper. It then builds the covariate
            /// list, whose Id the factor list in Part4 refers to.
            /// </summary>
            internal void Part3()
            {
                _50040 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Weight for Y variable."};
                var _50038_local = new VariableDropdownDefinition();
                _50038_local.VariableId = 50038;
                // Among the dropdowns here, only the weight dropdown sets AllowNone. That matches
                // its "(optional)" label.
                _50038_local.AllowNone = true;
                _50038_local.AllowChangeType = true;
                _50038_local.Label = "Weight (optional)";
                _50038_local.SuperTip = this._50040;
                _50038_local.ValueBinding = "Weight"; this._50038 = _50038_local;
                VerticalLayoutDefinition _50036_local = new VerticalLayoutDefinition();
                _50036_local.Controls = new ElementDefinition[] {_50038};
                _50036_local.VariableId = 50036;
                _50036_local.LeftMargin = -1;
                _50036_local.ShowErrorsAfter = false;
                _50036_local.AnchorToBottom = false; this._50036 = _50036_local;
                _50048 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="One or more continuous terms in the model."};
                var _50046_local = new ListDefinition();
                _50046_local.VariableId = 50046;
                _50046_local.ShowCheckboxes = false;
                // ShowVariableProperties receives a string naming a property, not a bool. Every
                // list in this builder passes the same name.
                _50046_local.ShowVariableProperties = "ShowVariableProperties";
                _50046_local.Height = 20;
                _50046_local.HeightScale = HeightScale.Proportional;
                _50046_local.Label = "Covariates";
                _50046_local.SuperTip = this._50048;
                // The factor list in Part4 binds this same path, so both lists read and write
                // SelectedFactorCovariateTerms.
                _50046_local.ValueBinding = "SelectedFactorCovariateTerms";
                // The factor list's LinkedToListId quotes this exact string, spelling included, so
                // changing one requires changing the other.
                _50046_local.Id = "factorCovaraiteList1"; this._50046 = _50046_local;
            }

            /// <summary>
            /// Wraps the covariate list from Part3 and builds the factor list linked to it. It ends
            /// with the tooltip used by the predictors list in Part5.
            /// </summary>
            internal void Part4()
            {
                VerticalLayoutDefinition _50044_local = new VerticalLayoutDefinition();
                _50044_local.Controls = new ElementDefinition[] {_50046};
                _50044_local.VariableId = 50044;
                _50044_local.LeftMargin = -1;
                _50044_local.ShowErrorsAfter = false;
                _50044_local.AnchorToBottom = false; this._50044 = _50044_local;
                _50054 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="One or more fixed categorical terms in the model."};
                var _50052_local = new ListDefinition();
                _50052_local.VariableId = 50052;
                _50052_local.ShowCheckboxes = false;
                // This links the list to _50046 through the Id set in Part3, not through a field
                // reference.
                _50052_local.LinkedToListId = "factorCovaraiteList1";
                _50052_local.ShowVariableProperties = "ShowVariableProperties";
                _50052_local.Height = 20;
                _50052_local.HeightScale = HeightScale.Proportional;
                _50052_local.Label = "Factors";
                _50052_local.SuperTip = this._50054;
                _50052_local.ValueBinding = "SelectedFactorCovariateTerms"; this._50052 = _50052_local;
                VerticalLayoutDefinition _50050_local = new VerticalLayoutDefinition();
                _50050_local.Controls = new ElementDefinition[] {_50052};
                _50050_local.VariableId = 50050;
                _50050_local.LeftMargin = -1;
                _50050_local.ShowErrorsAfter = false;
                _50050_local.AnchorToBottom = false; this._50050 = _50050_local;
                _50060 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="One or more continuous terms in the model."};
            }

            /// <summary>
            /// Starts the predictor-terms block. It builds the terms list, the constant-term
            /// checkbox and the Edit Terms button, and Part6 places them into layouts.
            /// </summary>
            internal void Part5()
            {
                var _50058_local = new ListDefinition();
                _50058_local.VariableId = 50058;
                _50058_local.ShowCheckboxes = false;
                _50058_local.ShowVariableProperties = "ShowVariableProperties";
                // A height of 60 is three times the 20 given to the covariate and factor lists.
                _50058_local.Height = 60;
                _50058_local.HeightScale = HeightScale.Proportional;
                _50058_local.Label = "X\'s (predictors)";
                _50058_local.SuperTip = this._50060;
                // The Terms list in Part7 binds the same SelectedTerms path, and both checkboxes
                // bind IncludeConstantTerm.
                _50058_local.ValueBinding = "SelectedTerms"; this._50058 = _50058_local;
                _50066 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Include a constant term in the model to force the fit through the origin 0,0."};
                var _50064_local = new CheckBoxDefinition();
                _50064_local.Label = "Include constant term";
                _50064_local.SuperTip = this._50066;
                _50064_local.ValueBinding = "IncludeConstantTerm";
                _50064_local.VariableId = 50064; this._50064 = _50064_local;
                _50072 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Edit the terms in the model."};
                // An object initializer sets the same properties as the local-then-assign style
                // used elsewhere. Width 90 matches the Remove button in Part6.
                this._50070 = new ButtonDefinition() {Label="Edit Terms",SuperTip=this._50072,VariableId=50070,Width=90};
            }

            /// <summary>
            /// Assembles the predictor-terms block. The buttons Edit Terms and Remove sit in row
            /// 50068. That row is paired with checkbox 50064 in the left-right layout 50062, which
            /// sits under list 50058 in vertical layout 50056.
            /// </summary>
            internal void Part6()
            {
                _50076 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Remove the selected terms from the model."};
                this._50074 = new ButtonDefinition() {Label="Remove",SuperTip=this._50076,VariableId=50074,Width=90};
                HorizontalLayoutDefinition _50068_local = new HorizontalLayoutDefinition();
                _50068_local.VariableId = 50068;
                _50068_local.Controls = new ElementDefinition[] {_50070,_50074};
                _50068_local.LeftMargin = -1;
                _50068_local.ShowErrorsAfter = true;
                _50068_local.AnchorToBottom = false; this._50068 = _50068_local;
                HorizontalLeftRightAlignLayoutDefinition _50062_local = new HorizontalLeftRightAlignLayoutDefinition();
                _50062_local.VariableId = 50062;
                _50062_local.Controls = new ElementDefinition[] {_50064,_50068};
                _50062_local.LeftMargin = -1;
                _50062_local.ShowErrorsAfter = false;
                _50062_local.AnchorToBottom = false; this._50062 = _50062_local;
                VerticalLayoutDefinition _50056_local = new VerticalLayoutDefinition();
                // The outermost container is built last, because each array captures its children
                // at construction.
                _50056_local.Controls = new ElementDefinition[] {_50058,_50062};
                _50056_local.VariableId = 50056;
                _50056_local.LeftMargin = -1;
                _50056_local.ShowErrorsAfter = false;
                _50056_local.AnchorToBottom = false; this._50056 = _50056_local;
            }

            /// <summary>
            /// Starts a second terms block with the same shape as Part5. It has its own list and
            /// checkbox, both bound to the same paths as Part5's.
            /// </summary>
            internal void Part7()
            {
                _50082 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="One or more terms in the model."};
                var _50080_local = new ListDefinition();
                _50080_local.VariableId = 50080;
                _50080_local.ShowCheckboxes = false;
                _50080_local.ShowVariableProperties = "ShowVariableProperties";
                _50080_local.Height = 60;
                _50080_local.HeightScale = HeightScale.Proportional;
                _50080_local.Label = "Terms";
                _50080_local.SuperTip = this._50082;
                _50080_local.ValueBinding = "SelectedTerms"; this._50080 = _50080_local;
                _50088 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Include a constant term in the model."};
                var _50086_local = new CheckBoxDefinition();
                _50086_local.Label = "Include constant term";
                _50086_local.SuperTip = this._50088;
                _50086_local.ValueBinding = "IncludeConstantTerm";
                _50086_local.VariableId = 50086; this._50086 = _50086_local;
                // Read by the Edit Terms button in Part8.
                _50094 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Edit the terms in the model."};
            }

            /// <summary>
            /// Nests the Edit Terms button in a row and pairs that row with checkbox 50086 in
            /// left-right layout 50084. It ends with the Cross button used by Part9.
            /// </summary>
            internal void Part8()
            {
                var _50092_local = new ButtonDefinition();
                _50092_local.VariableId = 50092;
                _50092_local.Label = "Edit Terms";
                _50092_local.SuperTip = this._50094;
                _50092_local.Width = 90; this._50092 = _50092_local;
                HorizontalLayoutDefinition _50090_local = new HorizontalLayoutDefinition();
                _50090_local.VariableId = 50090;
                _50090_local.Controls = new ElementDefinition[] {_50092};
                _50090_local.LeftMargin = -1;
                _50090_local.ShowErrorsAfter = true;
                _50090_local.AnchorToBottom = false; this._50090 = _50090_local;
                HorizontalLeftRightAlignLayoutDefinition _50084_local = new HorizontalLeftRightAlignLayoutDefinition();
                _50084_local.VariableId = 50084;
                _50084_local.Controls = new ElementDefinition[] {_50086,_50090};
                _50084_local.LeftMargin = -1;
                _50084_local.ShowErrorsAfter = false;
                _50084_local.AnchorToBottom = false; this._50084 = _50084_local;
                _50100 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Add a crossed interaction term for the selected terms."};
                // No Width is set here, unlike the 90-wide buttons. The same is true of Sort and
                // Remove in Part9.
                this._50098 = new ButtonDefinition() {Label="Cross",SuperTip=this._50100,VariableId=50098};
            }

            /// <summary>
            /// Builds the Sort and Remove buttons and places them with Cross from Part8 into a
            /// distribute layout. That layout is the last definition built.
            /// </summary>
            internal void Part9()
            {
                _50104 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Sort the terms in the model by order of degree (that is, all two-way interactions, then all three-way interactions...)."};
                this._50102 = new ButtonDefinition() {Label="Sort",SuperTip=this._50104,VariableId=50102};
                _50108 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly="Remove the selected terms from the model."};
                this._50106 = new ButtonDefinition() {Label="Remove",SuperTip=this._50108,VariableId=50106};
                HorizontalDistributeLayoutDefinition _50096_local = new HorizontalDistributeLayoutDefinition();
                _50096_local.VariableId = 50096;
                // The buttons appear in this array's order: Cross, Sort, Remove. _50098 must
                // already hold Part8's button.
                _50096_local.Controls = new ElementDefinition[] {_50098,_50102,_50106};
                // default() leaves the distribution type at the enum's zero-valued member.
                _50096_local.DistributionType = default(HorizontalDistributeLayoutDefinition.DistributionTypes);
                _50096_local.ShowErrorsAfter = false;
                _50096_local.AnchorToBottom = false; this._50096 = _50096_local;
            }
        }
    }
}
