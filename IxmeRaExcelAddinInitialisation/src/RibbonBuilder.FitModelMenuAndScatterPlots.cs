/*
 * Builds, in a fixed sequence, the ribbon controls for a model-fitting menu, a model-specification
 * button, a scatter-plot gallery and standalone Scatter, Scatter Matrix and Fit buttons. Each step
 * creates a tooltip text or a control in a local, configures it, and stores it in a numbered field
 * of RibbonBuilder through a local alias of this. Later steps and later PartNNN methods read those
 * fields, so the parts must run in ascending order. Otherwise a tooltip, menu or box would read a
 * field before it is assigned. Part297 and Part300 gather earlier fields into the Fit Model menu
 * and the Scatter gallery.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using Analyses.FitModel.Tasks.Linear;
    using static Excel.Ribbon.RibbonDefinition;
    using Stdlib;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Creates the "Simple Regression" entry and the Line and Quadratic sub-entries. _2910
            /// is read here but is not assigned in this method, so whatever sets it must have run
            /// before Part290.
            /// </summary>
            internal void Part290()
            {
                // Every step in these parts is preceded by RibbonTrace.At with a number one higher
                // than the step before. The numbers run from 1451 to 1510 across Part290 to
                // Part301.
                RibbonTrace.At(1451);
                var this_2908 = this;
                var tmp_2909 = new RibbonButton
                {
                    Action = "FitModel.CreateFitSimple"
                };

                tmp_2909.Label = "Simple Regression";
                tmp_2909.SuperTip = this_2908._2910;
                // The button is stored only after its tooltip is attached. Part297 later puts this
                // field into the Fit Model menu.
                this_2908._2908 = tmp_2909;
                RibbonTrace.At(1452);
                // The tooltip field is assigned before the button that reads it as SuperTip.
                // Swapping the two steps would attach whatever _2914 held before.
                this._2914 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a straight line using linear least squares regression."
                };

                RibbonTrace.At(1453);
                var this_2912 = this;
                var tmp_2913 = new RibbonButton
                {
                    Action = "FitModel.CreateFitLine",
                    Activate = "Fit"
                };

                // The leading spaces indent the label, so the fit-type buttons appear nested under
                // the "Simple Regression" heading. These indented buttons all carry Activate
                // "Fit". The heading, Multiple Regression and the entries after it carry no
                // Activate.
                tmp_2913.Label = "     Line";
                tmp_2913.SuperTip = this_2912._2914;
                tmp_2913.Image = "FitLine";
                this_2912._2912 = tmp_2913;
                RibbonTrace.At(1454);
                this._2918 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a 2nd degree polynomial using least squares regression."
                };

                RibbonTrace.At(1455);
                var this_2916 = this;
                var tmp_2917 = new RibbonButton
                {
                    Action = "FitModel.CreateFitPolynomial2",
                    Activate = "Fit"
                };

                // Same five-space indent as the other simple-regression sub-entries.
                tmp_2917.Label = "     Polynomial 2 - Quadratic";
                tmp_2917.SuperTip = this_2916._2918;
                tmp_2917.Image = "FitPolynomial";
                this_2916._2916 = tmp_2917;
            }

            /// <summary>
            /// Adds the cubic and quartic entries. The final step assigns _2930, the quintic
            /// tooltip, which Part292 reads first. Running Part292 before this method would attach
            /// the wrong tooltip.
            /// </summary>
            internal void Part291()
            {
                RibbonTrace.At(1456);
                this._2922 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a 3rd degree polynomial using least squares regression."
                };

                RibbonTrace.At(1457);
                var this_2920 = this;
                var tmp_2921 = new RibbonButton
                {
                    Action = "FitModel.CreateFitPolynomial3",
                    Activate = "Fit"
                };

                // No Image is set here or on the quartic, quintic, sextic and Special buttons.
                // Only the line, quadratic, logarithmic, exponential, power and logit buttons get
                // one.
                tmp_2921.Label = "     Polynomial 3 - Cubic";
                // _2922 was assigned a few lines above in this same method.
                tmp_2921.SuperTip = this_2920._2922;
                this_2920._2920 = tmp_2921;
                RibbonTrace.At(1458);
                this._2926 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a 4th degree polynomial using least squares regression."
                };

                RibbonTrace.At(1459);
                var this_2924 = this;
                var tmp_2925 = new RibbonButton
                {
                    Action = "FitModel.CreateFitPolynomial4",
                    Activate = "Fit"
                };

                tmp_2925.Label = "     Polynomial 4 - Quartic";
                tmp_2925.SuperTip = this_2924._2926;
                this_2924._2924 = tmp_2925;
                RibbonTrace.At(1460);
                // Prepared here but consumed by the Polynomial 5 button at the start of Part292.
                this._2930 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a 5th degree polynomial using least squares regression."
                };
            }

            /// <summary>
            /// Adds Polynomial 5, Polynomial 6 and Logarithmic. The Polynomial 5 button depends on
            /// the _2930 tooltip that Part291 leaves behind.
            /// </summary>
            internal void Part292()
            {
                RibbonTrace.At(1461);
                var this_2928 = this;
                var tmp_2929 = new RibbonButton
                {
                    Action = "FitModel.CreateFitPolynomial5",
                    Activate = "Fit"
                };

                tmp_2929.Label = "     Polynomial 5";
                tmp_2929.SuperTip = this_2928._2930;
                this_2928._2928 = tmp_2929;
                RibbonTrace.At(1462);
                this._2934 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a 6th degree polynomial using least squares regression."
                };

                RibbonTrace.At(1463);
                var this_2932 = this;
                var tmp_2933 = new RibbonButton
                {
                    Action = "FitModel.CreateFitPolynomial6",
                    Activate = "Fit"
                };

                tmp_2933.Label = "     Polynomial 6";
                tmp_2933.SuperTip = this_2932._2934;
                this_2932._2932 = tmp_2933;
                // The logarithmic tooltip and button are built within this method, so they have no
                // cross-method order dependency.
                RibbonTrace.At(1464);
                this._2938 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a logarithmic function curve using least squares regression."
                };

                RibbonTrace.At(1465);
                var this_2936 = this;
                var tmp_2937 = new RibbonButton
                {
                    Action = "FitModel.CreateFitLogarithmic",
                    Activate = "Fit"
                };

                tmp_2937.Label = "     Logarithmic";
                tmp_2937.SuperTip = this_2936._2938;
                tmp_2937.Image = "FitLogarithmic";
                this_2936._2936 = tmp_2937;
            }

            /// <summary>
            /// Adds the Exponential and Power entries and prepares _2950, the tooltip for the
            /// Special button built in Part294.
            /// </summary>
            internal void Part293()
            {
                RibbonTrace.At(1466);
                this._2942 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an exponential function curve using least squares regression."
                };

                RibbonTrace.At(1467);
                var this_2940 = this;
                var tmp_2941 = new RibbonButton
                {
                    Action = "FitModel.CreateFitExponential",
                    Activate = "Fit"
                };

                tmp_2941.Label = "     Exponential";
                tmp_2941.SuperTip = this_2940._2942;
                tmp_2941.Image = "FitExponential";
                this_2940._2940 = tmp_2941;
                RibbonTrace.At(1468);
                this._2946 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a power function curve using least squares regression."
                };

                RibbonTrace.At(1469);
                var this_2944 = this;
                var tmp_2945 = new RibbonButton
                {
                    Action = "FitModel.CreateFitPower",
                    Activate = "Fit"
                };

                tmp_2945.Label = "     Power";
                tmp_2945.SuperTip = this_2944._2946;
                tmp_2945.Image = "FitPower";
                this_2944._2944 = tmp_2945;
                RibbonTrace.At(1470);
                // Consumed by the Special button in Part294.
                this._2950 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a function using a transformed least squares regression."
                };
            }

            /// <summary>
            /// Adds Special, the unindented Multiple Regression button and the first separator,
            /// then prepares the ANOVA tooltip for Part295.
            /// </summary>
            internal void Part294()
            {
                RibbonTrace.At(1471);
                var this_2948 = this;
                var tmp_2949 = new RibbonButton
                {
                    Action = "FitModel.CreateFitSpecial",
                    Activate = "Fit"
                };

                tmp_2949.Label = "     Special";
                tmp_2949.SuperTip = this_2948._2950;
                this_2948._2948 = tmp_2949;
                RibbonTrace.At(1472);
                this._2954 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an multiple linear function using least squares regression."
                };

                RibbonTrace.At(1473);
                // Like Simple Regression, this button sets no Activate and has no leading spaces,
                // so it reads as a top-level entry rather than a sub-entry.
                var this_2952 = this;
                var tmp_2953 = new RibbonButton
                {
                    Action = "FitModel.CreateFitAdvanced"
                };

                tmp_2953.Label = "Multiple Regression";
                tmp_2953.SuperTip = this_2952._2954;
                this_2952._2952 = tmp_2953;
                RibbonTrace.At(1474);
                // The separator is stored in its own field so the menu array in Part297 can place
                // it between Multiple Regression and ANOVA.
                this._2956 = new RibbonSeparator();
                RibbonTrace.At(1475);
                this._2960 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an ANOVA model."
                };
            }

            /// <summary>
            /// Adds ANOVA and ANCOVA, a second separator before the general linear model entry, and
            /// the tooltip used by Part296.
            /// </summary>
            internal void Part295()
            {
                RibbonTrace.At(1476);
                var this_2958 = this;
                var tmp_2959 = new RibbonButton
                {
                    Action = "FitModel.CreateANOVAModel"
                };

                tmp_2959.Label = "ANOVA";
                tmp_2959.SuperTip = this_2958._2960;
                this_2958._2958 = tmp_2959;
                RibbonTrace.At(1477);
                this._2964 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an ANCOVA model."
                };

                RibbonTrace.At(1478);
                var this_2962 = this;
                var tmp_2963 = new RibbonButton
                {
                    Action = "FitModel.CreateANCOVAModel"
                };

                tmp_2963.Label = "ANCOVA";
                tmp_2963.SuperTip = this_2962._2964;
                this_2962._2962 = tmp_2963;
                RibbonTrace.At(1479);
                // This separator sits between ANCOVA and the "Advanced" button in the menu order
                // set in Part297.
                this._2966 = new RibbonSeparator();
                RibbonTrace.At(1480);
                this._2970 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an general linear model."
                };
            }

            /// <summary>
            /// Adds the "Advanced" button, a labelled separator heading the logit and probit group,
            /// and the Logit button. It also prepares the Probit tooltip for Part297.
            /// </summary>
            internal void Part296()
            {
                RibbonTrace.At(1481);
                var this_2968 = this;
                var tmp_2969 = new RibbonButton
                {
                    Action = "FitModel.CreateGLMModel"
                };

                tmp_2969.Label = "Advanced";
                tmp_2969.SuperTip = this_2968._2970;
                this_2968._2968 = tmp_2969;
                RibbonTrace.At(1482);
                // Unlike the other separators, this one carries a label. It heads the Logit and
                // Probit entries that follow it in the menu array.
                this._2972 = new RibbonSeparator
                {
                    Label = "Generalized Linear Models"
                };

                RibbonTrace.At(1483);
                this._2976 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an binary logit (logistic) function."
                };

                RibbonTrace.At(1484);
                var this_2974 = this;
                var tmp_2975 = new RibbonButton
                {
                    Action = "FitModel.CreateFitLogit"
                };

                tmp_2975.Label = "Logit / Logistic";
                tmp_2975.SuperTip = this_2974._2976;
                tmp_2975.Image = "FitLogistic";
                this_2974._2974 = tmp_2975;
                RibbonTrace.At(1485);
                this._2980 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an binary probit function."
                };
            }

            /// <summary>
            /// Adds Probit, then assembles the Fit Model menu from all the entry fields and wraps
            /// the menu in a horizontal box. The menu can only be built here because every field it
            /// lists must already hold its control.
            /// </summary>
            internal void Part297()
            {
                RibbonTrace.At(1486);
                var this_2978 = this;
                var tmp_2979 = new RibbonButton
                {
                    Action = "FitModel.CreateFitProbit"
                };

                tmp_2979.Label = "Probit";
                tmp_2979.SuperTip = this_2978._2980;
                this_2978._2978 = tmp_2979;
                RibbonTrace.At(1487);
                this._2982 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a model to describe the relationship between a response and 1 or more predictor variables."
                };

                RibbonTrace.At(1488);
                var this_2898 = this;
                // The array takes the field values at this moment. Assigning one of these fields
                // again later would not change the menu. The array order is the order the entries
                // appear in, with separators _2956, _2966 and _2972 splitting the groups. The
                // array starts with _2902 and _2906, which none of these parts assign, so whatever
                // sets them must have run first.
                var tmp_2999 = new RibbonMenu
                {
                    Items = new RibbonControl[]
                    {
                        this._2902,
                        this._2906,
                        this._2908,
                        this._2912,
                        this._2916,
                        this._2920,
                        this._2924,
                        this._2928,
                        this._2932,
                        this._2936,
                        this._2940,
                        this._2944,
                        this._2948,
                        this._2952,
                        this._2956,
                        this._2958,
                        this._2962,
                        this._2966,
                        this._2968,
                        this._2972,
                        this._2974,
                        this._2978
                    }
                };

                tmp_2999.Label = "Fit Model";
                tmp_2999.SuperTip = this_2898._2982;
                tmp_2999.Image = "FitModel";
                // The menu is given the Id "Menu", unlike the buttons in these parts, which are
                // given no Id.
                tmp_2999.Id = "Menu";
                this_2898._2900 = tmp_2999;
                RibbonTrace.At(1489);
                var this_2988 = this;
                // The box only becomes usable after the menu is stored in _2900 two steps above.
                // Its item array reads that field when it is created.
                var tmp_2989 = new RibbonBox();

                tmp_2989.Style = RibbonBox.BoxStyles.Horizontal;
                tmp_2989.Layout = RibbonBox.Layouts.OverflowCenter;
                // The implicitly typed array takes its element type from the declared type of
                // _2900. Part298 spells its element type out as RibbonControl instead.
                tmp_2989.Items = new[]
                {
                    this._2900
                };

                this_2988._2898 = tmp_2989;
                RibbonTrace.At(1490);
                // The tooltip is prepared at the end of this method for the Model Specification
                // button in Part298.
                this._2992 = new FormattedStringDefinition
                {
                    StringOnly = "Edit the terms in the model."
                };
            }

            /// <summary>
            /// Builds the Model Specification button and its own horizontal box, then a separator.
            /// It also builds the first scatter-gallery item, whose Value comes from
            /// FitTask.GalleryIds.
            /// </summary>
            internal void Part298()
            {
                RibbonTrace.At(1491);
                var this_2990 = this;
                var tmp_2991 = new RibbonButton
                {
                    Action = "StartEditTerms"
                };

                tmp_2991.Label = "Model Specification";
                tmp_2991.SuperTip = this_2990._2992;
                tmp_2991.Image = "ModelSpecification";
                this_2990._2990 = tmp_2991;
                RibbonTrace.At(1492);
                // The local names this_2988 and tmp_2989 repeat those in Part297. They are scoped
                // to each method, but here the box is stored in _2988 rather than _2898.
                var this_2988 = this;
                var tmp_2989 = new RibbonBox();

                tmp_2989.Style = RibbonBox.BoxStyles.Horizontal;
                tmp_2989.Layout = RibbonBox.Layouts.OverflowCenter;
                tmp_2989.Items = new RibbonControl[]
                {
                    this._2990
                };
                this_2988._2988 = tmp_2989;
                RibbonTrace.At(1493);
                this._2994 = new RibbonSeparator();
                RibbonTrace.At(1494);
                this._3004 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the observed values as a scatter plot and the fit as a line."
                };

                RibbonTrace.At(1495);
                var this_3002 = this;
                // Gallery items are not added to any collection here. Part299 later gathers _3002
                // with the two band items.
                var tmp_3003 = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();

                // The Value is taken from FitTask.GalleryIds rather than a literal string, unlike
                // the Action strings on the buttons.
                tmp_3003.Value = FitTask.GalleryIds.Line;
                tmp_3003.Label = "Scatter Plot and Fit";
                tmp_3003.SuperTip = this_3002._3004;
                tmp_3003.Image = "FitModelGalleryLine";
                this_3002._3002 = tmp_3003;
            }

            /// <summary>
            /// Builds the confidence-band and prediction-band gallery items, then the item
            /// collection that holds all three gallery items. This method relies on _3002 from
            /// Part298 being set.
            /// </summary>
            internal void Part299()
            {
                RibbonTrace.At(1496);
                this._3008 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the observed values as a scatter plot and the fit as a line with 95% mean confidence band."
                };

                RibbonTrace.At(1497);
                var this_3006 = this;
                var tmp_3007 = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();

                tmp_3007.Value = FitTask.GalleryIds.LineWithConfidenceBand;
                tmp_3007.Label = "Scatter Plot and Fit with Confidence Band";
                tmp_3007.SuperTip = this_3006._3008;
                tmp_3007.Image = "FitModelGalleryBand";
                this_3006._3006 = tmp_3007;
                RibbonTrace.At(1498);
                this._3012 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the observed values as a scatter plot and the fit as a line with 95% individual prediction band."
                };

                RibbonTrace.At(1499);
                var this_3010 = this;
                var tmp_3011 = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();

                tmp_3011.Value = FitTask.GalleryIds.LineWithPredictionBand;
                tmp_3011.Label = "Scatter Plot and Fit with Prediction Band";
                tmp_3011.SuperTip = this_3010._3012;
                tmp_3011.Image = "FitModelGalleryBands";
                this_3010._3010 = tmp_3011;
                RibbonTrace.At(1500);
                var this_3000 = this;
                var tmp_3001 = new RibbonGallery.RibbonGalleryItems();

                // The collection lays its items out in 4 columns of 128 by 128 large-style items.
                // It holds the three items listed below.
                tmp_3001.Columns = 4;
                tmp_3001.Rows = 0;
                tmp_3001.ItemHeight = 128;
                tmp_3001.ItemWidth = 128;
                tmp_3001.GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Large;
                // The same Activate string is set on the "More..." command and on the Scatter and
                // Scatter Matrix buttons in the later parts.
                tmp_3001.Activate = "Fit.ScatterPlot";
                // As with the menu, the array reads the fields now, in the order they appear in
                // the gallery: plain fit, confidence band, then prediction band.
                tmp_3001.GalleryItems = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[]
                {
                    this._3002,
                    this._3006,
                    this._3010
                };

                this_3000._3000 = tmp_3001;
            }

            /// <summary>
            /// Builds the "More..." command and the Scatter gallery that shows the item collection
            /// from Part299 with that command attached. It then prepares the tooltip for the
            /// Scatter button in Part301.
            /// </summary>
            internal void Part300()
            {
                RibbonTrace.At(1501);
                this._3016 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the observed values."
                };

                RibbonTrace.At(1502);
                var this_3014 = this;
                // Action, Value and Activate here are identical to those on the Scatter and
                // Scatter Matrix buttons in Part301.
                var tmp_3015 = new RibbonButton
                {
                    Action = "CreateScatterPlot",
                    Value = "Default",
                    Activate = "Fit.ScatterPlot"
                };

                tmp_3015.Label = "More...";
                tmp_3015.SuperTip = this_3014._3016;
                this_3014._3014 = tmp_3015;
                RibbonTrace.At(1503);
                this._3018 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the observed values to visualize the relationship between the response and predictor."
                };

                RibbonTrace.At(1504);
                var this_2998 = this;
                // tmp_3020 is a local holding the gallery, which is stored in _2998. It is
                // unrelated to the field _3020, which Part301 fills with the Scatter button.
                var tmp_3020 = new RibbonGallery();

                // Items takes the single collection object from _3000 rather than an array, so
                // Part299 must have run before this line.
                tmp_3020.Items = this._3000;
                tmp_3020.Commands = new RibbonControl[]
                {
                    this._3014
                };

                tmp_3020.Label = "Scatter";
                tmp_3020.SuperTip = this_2998._3018;
                tmp_3020.Image = "ScatterPlot";
                this_2998._2998 = tmp_3020;
                RibbonTrace.At(1505);
                this._3022 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the observed values to visualize the relationship between the response and predictor variables."
                };
            }

            /// <summary>
            /// Builds the standalone Scatter and Scatter Matrix buttons and the Fit button. The
            /// Scatter button relies on the _3022 tooltip set at the end of Part300.
            /// </summary>
            internal void Part301()
            {
                RibbonTrace.At(1506);
                // The local this_3020 is an alias of this. The button below is what ends up in the
                // field _3020.
                var this_3020 = this;
                var tmp_3021 = new RibbonButton
                {
                    Action = "CreateScatterPlot",
                    Value = "Default",
                    Activate = "Fit.ScatterPlot"
                };

                tmp_3021.Label = "Scatter";
                tmp_3021.SuperTip = this_3020._3022;
                tmp_3021.Image = "ScatterPlot";
                this_3020._3020 = tmp_3021;
                RibbonTrace.At(1507);
                this._3026 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the observed values for each pair of predictors, and the predictors and response, to visualize the relationships and spot if additional terms or transformations are needed in the model."
                };

                RibbonTrace.At(1508);
                var this_3024 = this;
                // Only Label, SuperTip and Image differ from the Scatter button above. Action,
                // Value and Activate carry the same strings.
                var tmp_3025 = new RibbonButton
                {
                    Action = "CreateScatterPlot",
                    Value = "Default",
                    Activate = "Fit.ScatterPlot"
                };

                tmp_3025.Label = "Scatter Matrix";
                tmp_3025.SuperTip = this_3024._3026;
                tmp_3025.Image = "ScatterPlotMatrix";
                this_3024._3024 = tmp_3025;
                RibbonTrace.At(1509);
                this._3030 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a linear model using least squares and show an overview of the fitted model."
                };

                RibbonTrace.At(1510);
                var this_3028 = this;
                // The Fit button uses Action "CreateFit", without the "FitModel." prefix carried
                // by the menu entries.
                var tmp_3029 = new RibbonButton
                {
                    Action = "CreateFit",
                    Activate = "fit"
                };

                tmp_3029.Label = "Fit";
                tmp_3029.SuperTip = this_3028._3030;
                tmp_3029.Image = "Beta";
                this_3028._3028 = tmp_3029;
            }
        }
    }
}
