using System;
using System.Resources;
using System.Drawing;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Analyses;
using IxmeRa.Analyses.CompareGroups.Tasks;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.ExcelAddin;
namespace IxmeRa.ExcelAddin.Initialisation {
#pragma warning disable 1591
    
    public partial class Initialisation : Addin.IInitialisation {
        
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder {
            
            internal void Part108() {
                // This uses _21090, which is assigned outside this part, so that assignment must
                // happen first. VariableId repeats the number in the field name, as on every
                // definition here.
                this._21088 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
                        VariableId = 21088, 
                        ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements", ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, 
                        Label = "Hypotheses", SuperTip = _21090, ValueBinding = "Hypotheses"
                    };
                // The split in "significanc" + "e" is a compile-time concatenation, so the text
                // reads as one word. Keep any new split free of added spaces.
                _21096 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significanc"+
                        "e levels are 5% for statistically significant, and 1% for highly statistically significant. "};
                this._21094 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {
                        VariableId = 21094, 
                        NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, 
                        Label = "Significance level", SuperTip = _21096, Width = 50, ValueBinding = "SignificanceLevel"
                    };
                // The significance field is wrapped in a layout of its own so it gets the 120 left
                // margin, unlike the outer layouts, which use -1.
                this._21092 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                        Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                                _21094}, VariableId = 21092, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false
                    };
                // Child order follows the array: _21068, then Hypotheses, then the indented
                // significance layout. The binding strings here are not checked by the compiler
                // either.
                this._21066 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                        Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                                _21068, 
                                _21088, 
                                _21092}, ValueBinding = "HypothesisTest", VariableId = 21066, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false
                    };
            }
            
            internal void Part109() {
                this._21098 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {
                        VariableId = 21098, Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Light, Rule = true
                    };
                _21106 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Plot the cell area as the observed frequency."};
                _21104 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                                Label = "Observed frequency", SuperTip = _21106, _enumValue = (object)IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask.Types.Observed
                            };
                _21110 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Plot the cell area as the expected frequency."};
                // Enabled only while HasAdditionalContingencyTableProperties is true, the same
                // binding as the Residual colour item.
                _21108 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                                Label = "Expected frequency", SuperTip = _21110, EnabledBinding = "HasAdditionalContingencyTableProperties", _enumValue = (object)IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask.Types.Expected
                            };
            }
            
            internal void Part110() {
                _21112 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Type of mosaic plot."};
                // Items come from Part109, so that part must run first. Observed is listed before
                // Expected.
                this._21102 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
                        VariableId = 21102, ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                                _21104, _21108}, Label = "Mosaic plot", SuperTip = _21112, ValueBinding = "Type"
                    };
                _21118 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                                Label = "X", _enumValue = (object)IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask.SplitDirections.X
                            };
                _21120 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                                Label = "Y", _enumValue = (object)IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask.SplitDirections.Y
                            };
                _21122 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Direction to split the mosaic plot."};
            }
            
            internal void Part111() {
                this._21116 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
                        VariableId = 21116, ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                                _21118, _21120}, Label = "Split", SuperTip = _21122, ValueBinding = "SplitDirection"
                    };
                _21128 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Color the cell by category."};
                _21126 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                                Label = "Category", SuperTip = _21128, _enumValue = (object)IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask.ColorBys.Category
                            };
                _21132 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Color the cell by the residual from the Pearson X² or Likelihood ratio G² test.\r\n\r\nOnly available when you have computed a Pearson X² or Likelihood ratio G² test.\u2003"};
                // Shares its EnabledBinding with the Expected frequency item. The \r\n\r\n puts
                // the availability note in a paragraph of its own.
                _21130 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                                Label = "Residual", SuperTip = _21132, EnabledBinding = "HasAdditionalContingencyTableProperties", _enumValue = (object)IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.MosaicPlotTask.ColorBys.Residuals
                            };
            }
            
            internal void Part112() {
                _21134 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Color the cells in the mosaic plot."};
                // The Category and Residual items come from Part111, which must run before this
                // part.
                this._21124 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {
                        VariableId = 21124, ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                                _21126, _21130}, Label = "Color By", SuperTip = _21134, ValueBinding = "ColorBy"
                    };
                _21138 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Label each tile with the frequency."};
                this._21136 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {
                        VariableId = 21136, Label = "Label tiles", SuperTip = _21138, ValueBinding = "LabelFrequencies"
                    };
                // Split, Color By and Label tiles are grouped under one layout with a left margin
                // of 80.
                this._21114 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                        Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                                _21116, 
                                _21124, 
                                _21136}, VariableId = 21114, LeftMargin = 80, ShowErrorsAfter = false, AnchorToBottom = false
                    };
            }
            
            internal void Part113() {
                // The mosaic group combines the type dropdown with its indented options, and is
                // bound to "MosaicPlot".
                this._21100 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {
                        Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                                _21102, 
                                _21114}, ValueBinding = "MosaicPlot", VariableId = 21100, LeftMargin = -1, ShowErrorsAfter = false, 
                        AnchorToBottom = false
                    };
                // This panel needs every element built in Part108 to Part113, plus _20998, _21062
                // and _21064, so those parts must run before this line. A field still null here
                // would go into the Controls array as null.
                this._20996 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition() {
                        Caption = "Proportions / Odds", Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                                _20998, 
                                _21062, 
                                _21064, 
                                _21066, 
                                _21098, 
                                _21100}, ValueBinding = "Proportions", VariableId = 20996, LeftMargin = -1, ShowErrorsAfter = false, 
                        AnchorToBottom = false
                    };
                // The Proportions panel is second in the array, after _20848.
                this._20846 = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks() {
                        CollapsiblePanels = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[] {
                                _20848, 
                                _20996}
                    };
                // Fixed (_20004) and both task sets (_20028, _20846) must already be assigned when
                // this line runs.
                this._20002 = new IxmeRa.UI.Windows.XML.UIDefinition() {
                        Fixed = _20004, Tasks = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks[] {
                                _20028, 
                                _20846}, LastModified = 0
                    };
                // This is the root of the expression chain. It has no parent and holds app.
                // Part114 builds on it.
                _21149 = new IxmeRa.Stdlib.ValueExpression(null, app);
            }
            
            internal void Part114() {
                // The controller expression hangs off the app root, and most property expressions
                // below are read from it.
                _21146 = new IxmeRa.Stdlib.ValueExpression(_21149, analysis.Controller);
                // The analysis expression has the controller expression as its parent. It is
                // passed to the layouts and the fixed panel.
                _21143 = new IxmeRa.Stdlib.ValueExpression(_21146, analysis);
                _21156 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21158);
                _21164 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Analyse Y by X."};
                _21162 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition() {
                                Label = "Y by X", SuperTip = _21164
                            };
            }
            
            internal void Part115() {
                // The three null arguments are left empty on purpose, so this item has only its
                // definition.
                _21160 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_21162, null, null, null);
                _21168 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.SeparatorMenuItemDefinition() {
                        
                    };
                _21166 = new IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem(_21168, null, null);
                _21174 = new IxmeRa.Stdlib.FormattedStringDefinition() {StringOnly = "Show frequency selector."};
                _21172 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.CheckMenuItemDefinition() {
                                Label = "Frequency", SuperTip = _21174
                            };
            }
            
            internal void Part116() {
                // _21182 is also the second argument of dropdown _21221 in Part119, so both take
                // their value from the same expression.
                _21177 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21179);
                _21182 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21184);
                _21170 = new IxmeRa.UI.Windows.Elements.ButtonElement.CheckMenuItem(_21172, _21177, null, _21182);
                // The menu array holds "Y by X", then a separator, then the Frequency check item.
                this._21153 = new IxmeRa.UI.Windows.Elements.ButtonElement(_20008, null, null, null, null, _21156) {MenuItems = new IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[] {
                                _21160, 
                                _21166, 
                                _21170}};
                this._21151 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_20006, null, null, _21143) {_ChildElements = new IxmeRa.UI.Windows.Element[] {
                                _21153}};
            }
            
            internal void Part117() {
                _21189 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21191);
                // The member is named by a string, so renaming "_Tasks" on
                // CompareGroupsAnalysisController.Analysis is not caught by the compiler.
                _21197 = new IxmeRa.Stdlib.DynamicMemberExpression(_21146, "_Tasks", typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController.Analysis));
                _21194 = new IxmeRa.Stdlib.PropertyExpression(_21197, _21199);
                _21202 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21204);
                _21186 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_20010, null, null, _21189, _21194, _21202, null, null, null);
            }
            
            internal void Part118() {
                _21209 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21211);
                // With a null parent this reads a field off the AllowedMeasurementScales type
                // itself rather than off an instance.
                _21217 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
                _21214 = new IxmeRa.Stdlib.FieldExpression(_21217, _21219);
                _21206 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_20014, null, null, _21209, _21214, _21202, null, null, null);
                _21224 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21226);
            }
            
            internal void Part119() {
                _21232 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
                _21229 = new IxmeRa.Stdlib.FieldExpression(_21232, _21234);
                // _21182 is the same instance built in Part116 for the Frequency menu item, so
                // Part116 must run before this part.
                _21221 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_20018, _21182, null, _21224, _21229, _21202, null, null, null);
                _21241 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21243);
                _21246 = new IxmeRa.Stdlib.PropertyExpression(_21146, _21248);
            }
            
            internal void Part120() {
                _21254 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
                // This reads the same field (_21219) as dropdown _21206, but through a new
                // ValueExpression rather than reusing _21217.
                _21251 = new IxmeRa.Stdlib.FieldExpression(_21254, _21219);
                _21238 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_20024, _21241, null, _21246, _21251, _21202, null, null, null);
                this._21236 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20022, null, null, _21143) {_ChildElements = new IxmeRa.UI.Windows.Element[] {
                                _21238}};
                // The fixed panel takes the children in this order. All five must be built before
                // this line, which ties Part116 through Part120 together.
                this._21140 = new IxmeRa.UI.Windows.Panels.FixedPanelElement(_20004, null, null, _21143, null) {_ChildElements = new IxmeRa.UI.Windows.Element[] {
                                _21151, 
                                _21186, 
                                _21206, 
                                _21221, 
                                _21236}};
            }
            
            internal void Part121() {
                // "AnalysisQuantitative" is a string looked up against QuantitativeAnalysis, so
                // the compiler does not check it against the type.
                _21262 = new IxmeRa.Stdlib.DynamicMemberExpression(_21146, "AnalysisQuantitative", typeof(IxmeRa.Analyses.CompareGroups.Tasks.QuantitativeAnalysis));
                _21259 = new IxmeRa.Stdlib.PropertyExpression(_21262, _21264);
                _21273 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21275);
                _21270 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20036, null, null, null, _21273);
                _21285 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21287);
            }
            
            internal void Part122() {
                // The button's enabling expression (third argument) is true when the values behind
                // _21273 and _21285 differ.
                _21282 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21259, IxmeRa.Stdlib.Expression.Operators.NotEqual, _21273, _21285);
                _21290 = new IxmeRa.Stdlib.MethodExpression(_21259, _21292);
                _21279 = new IxmeRa.UI.Windows.Elements.ButtonElement(_20042, null, _21282, _21290, null, null);
                this._21277 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_20040, null, null, _21259) {_ChildElements = new IxmeRa.UI.Windows.Element[] {
                                _21279}};
                this._21268 = new IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement(_20034, null, null, _21259) {_ChildElements = new IxmeRa.UI.Windows.Element[] {
                                _21270, 
                                _21277}};
            }
            
            internal void Part123() {
                _21300 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21302);
                // This compares _21300 with _21273, the value that also drives checkbox _21270.
                _21297 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21259, IxmeRa.Stdlib.Expression.Operators.LessThan, _21300, _21273);
                _21307 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21309);
                _21304 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20052, null, null, null, _21307);
                _21316 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21318);
            }
            
            internal void Part124() {
                _21313 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20056, null, null, null, _21316);
                _21323 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21325);
                // _21316 is both the value of checkbox _21313 and the third argument here, so one
                // expression feeds both controls.
                _21320 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20058, null, _21316, _21323, null);
                this._21311 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_20054, null, null, _21259) {_ChildElements = new IxmeRa.UI.Windows.Element[] {
                                _21313, 
                                _21320}};
                _21327 = new IxmeRa.UI.Windows.Elements.BreakElement(_20062);
            }
        }
    }
#pragma warning restore 1591
}
