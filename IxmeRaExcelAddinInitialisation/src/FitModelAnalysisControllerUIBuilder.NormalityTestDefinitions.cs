/*
 * Builds the residual normality test options of the Fit panel's definition tree, and exposes a
 * block of the panel's fields under a second name. Each export_N property forwards its get and set
 * straight to the field _N, so a write through either name lands in the same storage. Part76
 * creates the Test normality check box and the first two test items, building each tooltip object
 * just before the object that points at it. Part77 adds the third item, gathers all three into the
 * Test dropdown and prepares one tooltip for later use, so the two methods must run in that order.
 */
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// FitModelAnalysisControllerUIBuilder.FitAndModelEffectDefinitions.cs (Part35 to Part45) names the Fit panel's fields export_N where every
            /// other part names them _N (declared in FitModelAnalysisControllerUIBuilder.Fields.cs). Each export_N is the field _N,
            /// so the objects those parts build are the ones the element parts read, and the reverse.
            /// </summary>
            internal CollapsiblePanelDefinition export_50152 { get { return _50152; } set { _50152 = value; } }
            /// <summary>
            /// Each accessor only passes through, with no check or copy of its own. Reading
            /// export_N reads _N at that moment, and writing it replaces _N for every part that
            /// reads the field afterwards. A part that read the field earlier keeps the object it
            /// saw then.
            /// </summary>
            internal VerticalLayoutDefinition export_50154 { get { return _50154; } set { _50154 = value; } }
            internal SeparatorDefinition export_50290 { get { return _50290; } set { _50290 = value; } }
            internal VerticalLayoutDefinition export_50292 { get { return _50292; } set { _50292 = value; } }
            /// <summary>
            /// The getter returns _N as the accessor's type and the setter stores a value of that
            /// type into _N, so the field and its accessor must have interchangeable types.
            /// Changing the type of one without the other breaks compilation.
            /// </summary>
            internal CheckBoxDefinition export_50294 { get { return _50294; } set { _50294 = value; } }
            internal CheckBoxDefinition export_50298 { get { return _50298; } set { _50298 = value; } }
            internal VerticalLayoutDefinition export_50302 { get { return _50302; } set { _50302 = value; } }
            internal DropdownDefinition export_50304 { get { return _50304; } set { _50304 = value; } }
            internal DropdownDefinition export_50320 { get { return _50320; } set { _50320 = value; } }
            internal CheckBoxDefinition export_50336 { get { return _50336; } set { _50336 = value; } }
            internal CheckBoxDefinition export_50340 { get { return _50340; } set { _50340 = value; } }
            internal VerticalLayoutDefinition export_50344 { get { return _50344; } set { _50344 = value; } }
            internal SeparatorDefinition export_50346 { get { return _50346; } set { _50346 = value; } }
            internal CheckBoxDefinition export_50348 { get { return _50348; } set { _50348 = value; } }
            internal VerticalLayoutDefinition export_50352 { get { return _50352; } set { _50352 = value; } }
            internal HorizontalLayoutDefinition export_50354 { get { return _50354; } set { _50354 = value; } }
            internal DropdownDefinition export_50364 { get { return _50364; } set { _50364 = value; } }
            /// <summary>
            /// Item accessors such as this one forward entries that a dropdown holds in its Items
            /// array, as Part77 does with _50774, _50778 and _50782. Replacing the field after the
            /// dropdown is built does not change the array the dropdown already holds.
            /// </summary>
            internal DropdownDefinition.Item export_50366 { get { return _50366; } set { _50366 = value; } }
            internal FormattedStringDefinition export_50368 { get { return _50368; } set { _50368 = value; } }
            internal DropdownDefinition.Item export_50370 { get { return _50370; } set { _50370 = value; } }
            internal FormattedStringDefinition export_50372 { get { return _50372; } set { _50372 = value; } }
            internal FormattedStringDefinition export_50374 { get { return _50374; } set { _50374 = value; } }
            internal SeparatorDefinition export_50376 { get { return _50376; } set { _50376 = value; } }
            internal EditNumericDefinition export_50378 { get { return _50378; } set { _50378 = value; } }
            internal FormattedStringDefinition export_50380 { get { return _50380; } set { _50380 = value; } }
            internal DropdownDefinition export_50382 { get { return _50382; } set { _50382 = value; } }
            internal DropdownDefinition.Item export_50384 { get { return _50384; } set { _50384 = value; } }
            internal DropdownDefinition.Item export_50386 { get { return _50386; } set { _50386 = value; } }
            internal FormattedStringDefinition export_50388 { get { return _50388; } set { _50388 = value; } }
            internal DropdownDefinition.Item export_50390 { get { return _50390; } set { _50390 = value; } }
            internal FormattedStringDefinition export_50392 { get { return _50392; } set { _50392 = value; } }
            internal DropdownDefinition.Item export_50394 { get { return _50394; } set { _50394 = value; } }
            internal FormattedStringDefinition export_50396 { get { return _50396; } set { _50396 = value; } }
            internal DropdownDefinition.Item export_50398 { get { return _50398; } set { _50398 = value; } }
            internal FormattedStringDefinition export_50400 { get { return _50400; } set { _50400 = value; } }
            internal FormattedStringDefinition export_50402 { get { return _50402; } set { _50402 = value; } }
            internal CollapsiblePanelDefinition export_50404 { get { return _50404; } set { _50404 = value; } }
            internal VerticalLayoutDefinition export_50406 { get { return _50406; } set { _50406 = value; } }
            internal DropdownDefinition export_50408 { get { return _50408; } set { _50408 = value; } }
            internal DropdownDefinition.Item export_50410 { get { return _50410; } set { _50410 = value; } }
            internal FormattedStringDefinition export_50412 { get { return _50412; } set { _50412 = value; } }
            internal FormattedStringDefinition export_50414 { get { return _50414; } set { _50414 = value; } }
            internal SeparatorDefinition export_50416 { get { return _50416; } set { _50416 = value; } }
            internal VerticalLayoutDefinition export_50418 { get { return _50418; } set { _50418 = value; } }
            internal CheckBoxDefinition export_50420 { get { return _50420; } set { _50420 = value; } }
            internal FormattedStringDefinition export_50422 { get { return _50422; } set { _50422 = value; } }
            internal SeparatorDefinition export_50424 { get { return _50424; } set { _50424 = value; } }
            internal CheckBoxDefinition export_50426 { get { return _50426; } set { _50426 = value; } }
            internal FormattedStringDefinition export_50428 { get { return _50428; } set { _50428 = value; } }
            internal VerticalLayoutDefinition export_50430 { get { return _50430; } set { _50430 = value; } }
            internal EditNumericDefinition export_50432 { get { return _50432; } set { _50432 = value; } }
            internal FormattedStringDefinition export_50434 { get { return _50434; } set { _50434 = value; } }
            internal SeparatorDefinition export_50436 { get { return _50436; } set { _50436 = value; } }
            internal CheckBoxDefinition export_50438 { get { return _50438; } set { _50438 = value; } }
            internal FormattedStringDefinition export_50440 { get { return _50440; } set { _50440 = value; } }
            internal VerticalLayoutDefinition export_50442 { get { return _50442; } set { _50442 = value; } }
            internal DropdownDefinition export_50444 { get { return _50444; } set { _50444 = value; } }
            internal DropdownDefinition.Item export_50446 { get { return _50446; } set { _50446 = value; } }
            internal FormattedStringDefinition export_50448 { get { return _50448; } set { _50448 = value; } }
            internal FormattedStringDefinition export_50450 { get { return _50450; } set { _50450 = value; } }
            internal DropdownDefinition export_50452 { get { return _50452; } set { _50452 = value; } }
            internal FormattedStringDefinition export_50454 { get { return _50454; } set { _50454 = value; } }
            internal VerticalLayoutDefinition export_50456 { get { return _50456; } set { _50456 = value; } }
            internal EditNumericDefinition export_50458 { get { return _50458; } set { _50458 = value; } }
            internal FormattedStringDefinition export_50460 { get { return _50460; } set { _50460 = value; } }
            internal DropdownDefinition.Item export_50468 { get { return _50468; } set { _50468 = value; } }
            internal DropdownDefinition.Item export_50470 { get { return _50470; } set { _50470 = value; } }

            #region Part76
            /// <summary>
            /// The residual normality test check box and the items of its Test dropdown. The tooltip
            /// _50768 comes from Part75. The check box is bound to ResidualsTask.NormalityHypothesisTest
            /// (its element in Part229); the test names and tips are those of the ribbon's normality
            /// test buttons.
            /// </summary>
            internal void Part76()
            {
                // The check box reads _50768 when it is constructed, so Part75 must already have
                // set that field. If Part76 ran earlier, the check box would store whatever _50768
                // held then, and rebuilding _50768 later would not reach it. VariableId repeats
                // the number in the field name (50766), the same pattern the Test dropdown follows
                // with 50772.
                this._50766 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Test normality",
                    SuperTip = this._50768,
                    ValueBinding = "NormalityHypothesisTest",
                    VariableId = 50766
                };
                // Each tooltip object is created before the item that points at it, because the
                // object initializer copies the reference at that moment. The text is split by a
                // blank line (\r\n\r\n) into a one-line summary and a detail paragraph. The 5000
                // bound appears only in this text, not in any setting here.
                this._50776 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000." };
                // Test items carry no VariableId or ValueBinding. Each one holds a TestIds value
                // in _enumValue, which is what tells it apart from the other items in the dropdown
                // Part77 builds.
                this._50774 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Shapiro-Wilk",
                    SuperTip = this._50776,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.NormalityHypothesisTestTask.TestIds.ShapiroWilk
                };
                // This tip opens the same way as the Shapiro-Wilk tip but has no sample-size
                // bound, so the two tips differ only in their second paragraph.
                this._50780 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality." };
                this._50778 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Anderson-Darling",
                    SuperTip = this._50780,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.NormalityHypothesisTestTask.TestIds.AndersonDarling
                };
            }
            #endregion
            #region Part77
            /// <summary>
            /// The last test item, the Test dropdown bound to TestId (its element in Part230), and the
            /// tooltip of the Hypotheses dropdown that Part78 builds.
            /// </summary>
            internal void Part77()
            {
                // The third item is built here rather than in Part76, but it follows the same
                // order: the tooltip first, then the item that reads it.
                this._50784 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test if the distribution is normal.\r\n\r\nMainly of historical interest and for educational use only." };
                this._50782 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Kolmogorov-Smirnov",
                    SuperTip = this._50784,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.NormalityHypothesisTestTask.TestIds.KolmogorovSmirnov
                };
                this._50786 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Hypothesis test." };
                // The Items array is filled from _50774 and _50778, which Part76 assigns, so
                // Part76 must run first; otherwise those slots hold whatever the fields held
                // before. The array order sets the list order: Shapiro-Wilk, Anderson-Darling,
                // Kolmogorov-Smirnov. The dropdown's own tooltip _50786 is assigned just above it
                // for the same reason the items' tooltips come first.
                this._50772 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50772,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                {
                    this._50774,
                    this._50778,
                    this._50782,
                },
                    Label = "Test",
                    SuperTip = this._50786,
                    ValueBinding = "TestId"
                };
                // Nothing in Part77 reads _50790. It is set here so that Part78 finds it already
                // built when it creates the Hypotheses dropdown.
                this._50790 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
            }
            #endregion
        }
    }
}
