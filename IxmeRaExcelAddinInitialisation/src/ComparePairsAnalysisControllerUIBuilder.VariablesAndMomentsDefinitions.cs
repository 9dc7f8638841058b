/*
 * Builds, in fixed steps, a tree of UI element definitions for a pairwise comparison dialog. The
 * top part holds a fixed panel with one button row and three variable pickers: a Y/X/Block set, a
 * group "2" set (response list plus frequency), a group "3" set (Y0, Y1, frequency) and a style-by
 * dropdown. Below it sit statistics checkboxes in a three-column grid. Each definition is stored
 * in a field so that later Part methods can place it in a parent's Controls array. The Part
 * methods must therefore run in numeric order, or parents will pick up fields that are still null.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ComparePairsAnalysisControllerUIBuilder
        {
        /// <summary>
        /// Begins the tree with the leaf definitions that later parents gather. It also sets
        /// _30018, the tooltip text that Part1 needs for the factor dropdown.
        /// </summary>
        internal void Part0()
        {
{ButtonDefinition _30008 = new ButtonDefinition () {VariableId=30008 }; 
// The braces scope this local to the block. After the block, the name _30008 refers to the field
// again, which is why it must be assigned here before the layout below reads it.
this._30008 = _30008;
}
// This array reads the field _30008, not the local, so it holds the button only because the
// previous block stored it.
HorizontalLayoutDefinition _30006 = new HorizontalLayoutDefinition () {VariableId=30006, Controls=new ElementDefinition [] {_30008}, LeftMargin=-1, ShowErrorsAfter=true, AnchorToBottom=false }; 
this._30006 = _30006;
// Tooltip strings are created before the controls that use them, because each control copies the
// reference into SuperTip when it is built.
_30014 = new FormattedStringDefinition () {StringOnly="Response variable to analyse." }; 
{VariableDropdownDefinition _30012 = new VariableDropdownDefinition () {VariableId=30012, AllowChangeType=true, Label="Y (response)", SuperTip=_30014, ValueBinding="Y" }; 
this._30012 = _30012;
}
_30018 = new FormattedStringDefinition () {StringOnly="Explanatory categorical variable that splits the Y variable into groups whose distributions are to compare." }; 
        }
        
        /// <summary>
        /// Finishes the Y, X and Block pickers and wraps all three in one vertical layout. It
        /// depends on _30018 from Part0 and on _30012 stored there.
        /// </summary>
        internal void Part1()
        {
{VariableDropdownDefinition _30016 = new VariableDropdownDefinition () {VariableId=30016, AllowChangeType=true, Label="X (factor)", SuperTip=_30018, ValueBinding="Factor" }; 
this._30016 = _30016;
}
_30022 = new FormattedStringDefinition () {StringOnly="Variable that blocks the response into matched pairs. "}; 
{VariableDropdownDefinition _30020 = new VariableDropdownDefinition () {VariableId=30020, AllowChangeType=true, Label="Block", SuperTip=_30022, ValueBinding="Block" }; 
this._30020 = _30020;
}
// The order of the array sets the order of the controls in the layout: response, then factor, then
// block.
VerticalLayoutDefinition _30010 = new VerticalLayoutDefinition () {Controls=new ElementDefinition [] {_30012,_30016,_30020}, VariableId=30010, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30010 = _30010;
_30030 = new FormattedStringDefinition () {StringOnly="Response variables to analyse." }; 
        }
        
        internal void Part2()
        {
{VariablesListDefinition _30028 = new VariablesListDefinition () {VariableId=30028, Group="2", Height=0, HeightScale=IxmeRa.UI.Windows.XML.Elements.HeightScale.Fixed, ShowCheckboxes=true, AllowChangeType=true, ShadeUnselectable=true, Label="Y (responses)", SuperTip=_30030, ValueBinding="Ys" }; 
this._30028 = _30028;
}
// This tooltip text is repeated for _30048 in Part3. The two frequency dropdowns are separate
// controls that both bind to "Frequency", one in group "2" and one in group "3".
_30034 = new FormattedStringDefinition () {StringOnly="Optional. Frequency of occurrences of each pair of responses.\r\n\r\nUse if you have frequency form data." }; 
{VariableDropdownDefinition _30032 = new VariableDropdownDefinition () {VariableId=30032, Group="2", AllowNone=true, AllowChangeType=true, Label="Frequency (optional)", SuperTip=_30034, ValueBinding="Frequency" }; 
this._30032 = _30032;
}
VerticalLayoutDefinition _30026 = new VerticalLayoutDefinition () {Controls=new ElementDefinition [] {_30028,_30032}, VariableId=30026, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30026 = _30026;
_30040 = new FormattedStringDefinition () {StringOnly="Response variable to analyse." }; 
        }
        
        internal void Part3()
        {
{VariableDropdownDefinition _30038 = new VariableDropdownDefinition () {VariableId=30038, Group="3", AllowChangeType=true, Label="Y (responses)", SuperTip=_30040, ValueBinding="Y0" }; 
this._30038 = _30038;
}
_30044 = new FormattedStringDefinition () {StringOnly="Response variable to analyse." }; 
{VariableDropdownDefinition _30042 = new VariableDropdownDefinition () {VariableId=30042, Group="3", AllowChangeType=true, SuperTip=_30044, ValueBinding="Y1" }; 
this._30042 = _30042;
}
_30048 = new FormattedStringDefinition () {StringOnly="Optional. Frequency of occurrences of each pair of responses.\r\n\r\nUse if you have frequency form data." }; 
{VariableDropdownDefinition _30046 = new VariableDropdownDefinition () {VariableId=30046, Group="3", AllowNone=true, AllowChangeType=true, Label="Frequency (optional)", SuperTip=_30048, ValueBinding="Frequency" }; 
this._30046 = _30046;
}
        }
        
        internal void Part4()
        {
// Gathers the group "3" controls from Part3, so Part3 must already have filled _30038, _30042 and
// _30046.
VerticalLayoutDefinition _30036 = new VerticalLayoutDefinition () {Controls=new ElementDefinition [] {_30038,_30042,_30046}, VariableId=30036, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30036 = _30036;
// Nests both response layouts, the group "2" set from Part2 and the group "3" set just built,
// inside one vertical layout.
VerticalLayoutDefinition _30024 = new VerticalLayoutDefinition () {Controls=new ElementDefinition [] {_30026,_30036}, VariableId=30024, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30024 = _30024;
_30054 = new FormattedStringDefinition () {StringOnly="Color and symbol for each point on the plots." }; 
{VariableDropdownDefinition _30052 = new VariableDropdownDefinition () {VariableId=30052, Group="101", AllowChangeType=true, Label="Color / Symbol", SuperTip=_30054, ValueBinding="StyleBy" }; 
this._30052 = _30052;
}
VerticalLayoutDefinition _30050 = new VerticalLayoutDefinition () {Controls=new ElementDefinition [] {_30052}, VariableId=30050, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30050 = _30050;
        }
        
        internal void Part5()
        {
// The root panel of the variable section. It needs the fields from Part0, Part1, Part4 and this
// method's predecessors, in the order button row, Y/X/Block, responses, style.
FixedPanelDefinition _30004 = new FixedPanelDefinition () {Controls=new ElementDefinition [] {_30006,_30010,_30024,_30050}, VariableId=30004, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30004 = _30004;
_30066 = new FormattedStringDefinition () {StringOnly="Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis." }; 
{CheckBoxDefinition _30064 = new CheckBoxDefinition () {Label="Mean and central moments", SuperTip=_30066, ValueBinding="ShowMoments", VariableId=30064 }; 
this._30064 = _30064;
}
{ButtonDefinition _30070 = new ButtonDefinition () {VariableId=30070, Label="Customize..." }; 
this._30070 = _30070;
}
// The "Customize..." button is wrapped in its own horizontal layout, which is then placed beside
// the moments checkbox in Part6.
HorizontalLayoutDefinition _30068 = new HorizontalLayoutDefinition () {VariableId=30068, Controls=new ElementDefinition [] {_30070}, LeftMargin=-1, ShowErrorsAfter=true, AnchorToBottom=false }; 
this._30068 = _30068;
        }
        
        internal void Part6()
        {
// Pairs the "Mean and central moments" checkbox with the customize row, so the two fields from
// Part5 must be set before this runs.
HorizontalLeftRightAlignLayoutDefinition _30062 = new HorizontalLeftRightAlignLayoutDefinition () {VariableId=30062, Controls=new ElementDefinition [] {_30064,_30068}, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30062 = _30062;
// Sets the column positions 30, 150 and 260 that the ColumnLayoutDefinition in Part10 uses for its
// grid of checkboxes.
_30074 = new ColumnLayoutDefinition.ColumnDefinition () {At=30 }; 
_30076 = new ColumnLayoutDefinition.ColumnDefinition () {At=150 }; 
_30078 = new ColumnLayoutDefinition.ColumnDefinition () {At=260 }; 
{CheckBoxDefinition _30080 = new CheckBoxDefinition () {Label="Mean", ValueBinding="ShowMean", VariableId=30080 }; 
this._30080 = _30080;
}
        }
        
        internal void Part7()
        {
_30084 = new FormattedStringDefinition () {StringOnly="Standard error of the mean." }; 
{CheckBoxDefinition _30082 = new CheckBoxDefinition () {Label="Mean SE", SuperTip=_30084, ValueBinding="ShowMeanSE", VariableId=30082 }; 
this._30082 = _30082;
}
{CheckBoxDefinition _30088 = new CheckBoxDefinition () {Label="Mean CI:", ValueBinding="ShowMeanCI", VariableId=30088 }; 
this._30088 = _30088;
}
_30092 = new FormattedStringDefinition () {StringOnly="Optional. Confidence interval for the mean." }; 
{EditNumericDefinition _30090 = new EditNumericDefinition () {VariableId=30090, NumberType=IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, SuperTip=_30092, Width=50, ValueBinding="MeanConfidenceLevel" }; 
this._30090 = _30090;
}
        }
        
        internal void Part8()
        {
// Places the CI checkbox and its level editor side by side as one cell, with AlignTop set.
HorizontalLayoutDefinition _30086 = new HorizontalLayoutDefinition () {VariableId=30086, Controls=new ElementDefinition [] {_30088,_30090}, AlignTop=true, LeftMargin=-1, ShowErrorsAfter=true, AnchorToBottom=false }; 
this._30086 = _30086;
{BreakDefinition _30094 = new BreakDefinition () {VariableId=30094 }; 
this._30094 = _30094;
}
{CheckBoxDefinition _30096 = new CheckBoxDefinition () {Label="Variance", ValueBinding="ShowVariance", VariableId=30096 }; 
this._30096 = _30096;
}
_30100 = new FormattedStringDefinition () {StringOnly="Standard deviation." }; 
{CheckBoxDefinition _30098 = new CheckBoxDefinition () {Label="SD", SuperTip=_30100, ValueBinding="ShowSD", VariableId=30098 }; 
this._30098 = _30098;
}
        }
        
        internal void Part9()
        {
_30104 = new FormattedStringDefinition () {StringOnly="Coefficient of variation. Measure of relative variation (standard deviation / mean)." }; 
{CheckBoxDefinition _30102 = new CheckBoxDefinition () {Label="CV%", SuperTip=_30104, ValueBinding="ShowCV", VariableId=30102 }; 
this._30102 = _30102;
}
{BreakDefinition _30106 = new BreakDefinition () {VariableId=30106 }; 
this._30106 = _30106;
}
_30110 = new FormattedStringDefinition () {StringOnly="Measure of asymmetry of the distribution about its mean.\r\n\r\nFisher-Pearson standardized moment coefficient of skewness." }; 
{CheckBoxDefinition _30108 = new CheckBoxDefinition () {Label="Skewness", SuperTip=_30110, ValueBinding="ShowSkewness", VariableId=30108 }; 
this._30108 = _30108;
}
        }
        
        internal void Part10()
        {
_30114 = new FormattedStringDefinition () {StringOnly="Measure of the peakedness / flatness of the distribution.\r\n\r\nExcess kurtosis." }; 
{CheckBoxDefinition _30112 = new CheckBoxDefinition () {Label="Kurtosis", SuperTip=_30114, ValueBinding="ShowKurtosis", VariableId=30112 }; 
this._30112 = _30112;
}
// Collects ten controls from Parts 6 to 10 in display order, with the two breaks in between. Each
// referenced field must already be set, or the array holds a null entry.
ColumnLayoutDefinition _30072 = new ColumnLayoutDefinition () {VariableId=30072, Columns=new ColumnLayoutDefinition.ColumnDefinition [] {_30074,_30076,_30078}, Controls=new ElementDefinition [] {_30080,_30082,_30086,_30094,_30096,_30098,_30102,_30106,_30108,_30112}, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false }; 
this._30072 = _30072;
// A half-size separator with Rule set to false.
SeparatorDefinition _30116 = new SeparatorDefinition () {VariableId=30116, Size=IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Half, Rule=false }; 
this._30116 = _30116;
_30120 = new FormattedStringDefinition () {StringOnly="Show descriptive statistics – minimum, maximum, median, and quartiles." }; 
        }
        
        internal void Part11()
        {
{CheckBoxDefinition _30118 = new CheckBoxDefinition () {Label="Median and quartiles", SuperTip=_30120, ValueBinding="ShowMedianQuartiles", VariableId=30118 }; 
this._30118 = _30118;
}
// These are new ColumnDefinition objects with the same positions as _30074 to _30078. They are not
// shared with the earlier grid.
_30124 = new ColumnLayoutDefinition.ColumnDefinition () {At=30 }; 
_30126 = new ColumnLayoutDefinition.ColumnDefinition () {At=150 }; 
_30128 = new ColumnLayoutDefinition.ColumnDefinition () {At=260 }; 
{CheckBoxDefinition _30130 = new CheckBoxDefinition () {Label="Median", ValueBinding="ShowMedian", VariableId=30130 }; 
this._30130 = _30130;
}
        }
        }
    }
}
