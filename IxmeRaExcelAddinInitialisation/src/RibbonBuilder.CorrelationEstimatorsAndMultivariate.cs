/*
 * Builds, step by step, the ribbon definitions for the Correlation and Multivariate menus: tooltip
 * texts, estimator buttons, scatter plot matrix and biplot galleries, section separators, and the
 * box that holds both menus. Each PartNNN method assigns controls to the builder's shared fields,
 * and later parts read those fields to assemble containers, so the parts must run in ascending
 * order: Part259 uses the tooltip _2600 created in Part258, and Part266 puts the menus from
 * Part259 and Part266 into one box. Object and array initializers copy the field values current at
 * that moment, so a container built before its children would hold the fields' earlier values, not
 * the new controls. Each step is preceded by RibbonTrace.At with a number one higher than the step
 * before, from 1291 to 1340.
 */
#region

using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;

#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the Correlation menu's scatterplot gallery and opens the Parameter
            /// Estimators section with the Pearson button and the Spearman tooltip; the Spearman
            /// button that reads that tooltip is created in Part259, so this method has to run
            /// first.
            /// </summary>
            internal void Part258()
            {
                RibbonTrace.At(1291);
                // The gallery takes whatever _2572, _2586 and _2590 hold when this line runs, and
                // is itself listed in the Correlation menu _2538 assembled in Part259.
                _2570 = new RibbonGallery
                            {
                                Items = _2572,
                                Commands = new RibbonControl[] { _2586 },
                                Label = "Scatterplot Matrix",
                                SuperTip = _2590,
                                Image = "ScatterPlotMatrix"
                            };

                RibbonTrace.At(1292);
                // In the _2538 Items array this separator sits directly before _2594, _2598 and
                // _2602, so it heads the three estimator buttons.
                _2592 = new RibbonSeparator() { Label = "Parameter Estimators" };

                RibbonTrace.At(1293);
                // Created before _2594 so that the button's SuperTip initializer reads an assigned
                // field; the \r\n\r\n puts a blank line between the summary sentence and the
                // guidance.
                _2596 = new Stdlib.FormattedStringDefinition()
                            {
                                StringOnly =
                                    "Estimate the Pearson correlation coefficient.\r\n\r\nUse when a linear function best describes the relationship between the variables. Susceptible to outliers."
                            };

                RibbonTrace.At(1294);
                // The Pearson, Spearman and Kendall buttons share the same Action and Activate
                // strings and differ only in Value (R, Rs, Tau), label and tooltip, so Value is
                // the only field a shared action could use to tell them apart.
                _2594 = new RibbonButton()
                            {
                                Action = "Correlation.CreateParameterEstimate",
                                Value = "R",
                                Activate = "Correlation",
                                Label = "Pearson's r",
                                SuperTip = _2596
                            };

                RibbonTrace.At(1295);
                // Tooltip for the Spearman button; it is built here but consumed by _2598 in
                // Part259.
                _2600 = new Stdlib.FormattedStringDefinition()
                            {
                                StringOnly =
                                    "Estimate the Spearman rank correlation coefficient.\r\n\r\nUse when a monotonic function best describes the relationship between the variables."
                            };
            }

            /// <summary>
            /// Adds the Spearman and Kendall buttons, then assembles the Correlation menu _2538
            /// from eight controls, among them the gallery, separator and estimator buttons set in
            /// Part258 and here.
            /// </summary>
            internal void Part259()
            {
                RibbonTrace.At(1296);
                // Reads _2600, assigned at the end of Part258.
                _2598 = new RibbonButton()
                            {
                                Action = "Correlation.CreateParameterEstimate",
                                Value = "Rs",
                                Activate = "Correlation",
                                Label = "Spearman's rs",
                                SuperTip = _2600
                            };

                RibbonTrace.At(1297);
                // Same layout as the Pearson and Spearman texts: one summary sentence, a blank
                // line, then guidance.
                _2604 = new Stdlib.FormattedStringDefinition()
                            {
                                StringOnly =
                                    "Estimate the Kendall rank correlation coefficient.\r\n\r\nUse when a monotonic function best describes the relationship between the variables. Preferred instead of Spearman correlation because Kendall’s tau can be interpreted in terms of the difference between the probability that the two variables are in the same order, versus the probability that the two variables are in different orders."
                            };

                RibbonTrace.At(1298);
                _2602 = new RibbonButton()
                            {
                                Action = "Correlation.CreateParameterEstimate",
                                Value = "Tau",
                                Activate = "Correlation",
                                Label = "Kendall's tau",
                                SuperTip = _2604
                            };

                RibbonTrace.At(1299);
                // Menu tooltip; Part266 builds a separate object, _2674, with the same text for
                // the Multivariate menu.
                _2606 = new Stdlib.FormattedStringDefinition()
                            {
                                StringOnly =
                                    "Explore the association between two or more variables and make inferences about the strength of the relationship."
                            };

                RibbonTrace.At(1300);
                // Entries follow array order: _2540, _2544 and _2548, then the scatterplot gallery
                // _2570, then the separator followed by its three estimator buttons. Id is Menu,
                // while the sibling menu built in Part266 uses MultivariateMenu.
                _2538 = new RibbonMenu
                            {
                                Items =
                                    new RibbonControl[]
                                        {
                                            _2540,
                                            _2544,
                                            _2548,
                                            _2570,
                                            _2592,
                                            _2594,
                                            _2598,
                                            _2602
                                        },
                                Label = "Correlation",
                                SuperTip = _2606,
                                Image = "Correlation",
                                Id = "Menu"
                            };
            }

            /// <summary>
            /// Starts the Multivariate menu content: the correlation and covariance matrix buttons,
            /// plus the tooltip for the first scatter plot gallery item built in Part261.
            /// </summary>
            internal void Part260()
            {
                RibbonTrace.At(1301);
                _2612 = new Stdlib.FormattedStringDefinition()
                            {
                                StringOnly =
                                    "Show a matrix of the linear product-moment correlation coefficients for each pair of variables."
                            };

                RibbonTrace.At(1302);
                // Action sits under Correlation while Activate sits under Descriptives, unlike the
                // estimator buttons whose Activate is just Correlation; no Value is set.
                _2610 =
                    new RibbonButton()
                        {
                            Action = "Correlation.CreateProductMomentCorrelationMatrix",
                            Activate = "Descriptives.CorrelationMatrix",
                            Label = "Correlation Matrix",
                            SuperTip = _2612
                        };

                RibbonTrace.At(1303);
                _2616 = new Stdlib.FormattedStringDefinition()
                            {
                                StringOnly =
                                    "Show a matrix of the covariance for each pair of variables."
                            };

                RibbonTrace.At(1304);
                // Same pattern as _2610: Action under Correlation, Activate under Descriptives, no
                // Value.
                _2614 =
                    new RibbonButton()
                        {
                            Action = "Correlation.CreateCovarianceMatrix",
                            Activate = "Descriptives.CovarianceMatrix",
                            Label = "Covariance Matrix",
                            SuperTip = _2616
                        };

                RibbonTrace.At(1305);
                // Tooltip consumed by _2622 in Part261.
                _2624 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the observed values as a scatter plot matrix."
                        };
            }

            /// <summary>
            /// Creates the three scatter plot gallery items for the Multivariate menu, each pairing
            /// a DescriptivesTask.GalleryIds value with a label, tooltip and image; the collection
            /// _2620 that lists them is built in Part262.
            /// </summary>
            internal void Part261()
            {
                RibbonTrace.At(1306);
                // Value is taken from DescriptivesTask.GalleryIds, so the item is tied to a
                // constant of that task rather than to a literal string.
                _2622 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                        {
                            Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotOnly,
                            Label =
                                "Scatter Plot Matrix",
                            SuperTip = _2624,
                            Image = "ScatterPlotMatrixGallery"
                        };

                RibbonTrace.At(1307);
                // Tooltip for _2626 below.
                _2628 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the observed values as a scatter plot matrix and histograms on the diagonal."
                        };

                RibbonTrace.At(1308);
                // Uses the HistogramsOnly id; the image name extends the ScatterPlotMatrixGallery
                // base used by _2622 with a Histograms suffix.
                _2626 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                        {
                            Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.HistogramsOnly,
                            Label =
                                "Scatter Plot Matrix and Histograms",
                            SuperTip = _2628,
                            Image = "ScatterPlotMatrixGalleryHistograms"
                        };

                RibbonTrace.At(1309);
                // Text ends with a trailing space; the same text, space included, is built again
                // as _2696 in Part267.
                _2632 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the observed values as a scatter plot matrix with a bivariate normal density ellipse and histograms on the diagonal. "
                        };

                RibbonTrace.At(1310);
                // This item uses GalleryIds.Default. The "More..." command below passes the string
                // "Default" as its Value, which names this same id.
                _2630 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                        {
                            Value =
                                Analyses.Correlation.Tasks.Quantitative.DescriptivesTask
                                .GalleryIds.Default,
                            Label =
                                "Scatter Plot Matrix with Density Ellipse and Histograms",
                            SuperTip = _2632,
                            Image = "ScatterPlotMatrixGalleryHistogramsEllipse"
                        };
            }

            /// <summary>
            /// Collects the three items into a gallery item set, adds the More... command, and
            /// builds the Multivariate scatterplot gallery _2618 around them.
            /// </summary>
            internal void Part262()
            {
                RibbonTrace.At(1311);
                // Three columns for three items gives one row of 128 by 128 items; the Activate
                // string matches that of the More... button _2634, so the item set and the command
                // share one Activate value.
                _2620 =
                    new RibbonGallery.RibbonGalleryItems
                        {
                            Columns = 3,
                            Rows = 0,
                            ItemHeight = 128,
                            ItemWidth = 128,
                            GalleryItemStyle =
                                RibbonGallery.RibbonGalleryItems
                                .GalleryItemStyles.Vertical,
                            Activate = "Descriptives.ScatterPlot",
                            GalleryItems =
                                new[]
                                    {
                                        _2622,
                                        _2626,
                                        _2630
                                    }
                        };

                RibbonTrace.At(1312);
                // Short tooltip for the More... command; the gallery itself gets the longer text
                // _2638.
                _2636 = new Stdlib.FormattedStringDefinition() { StringOnly = "Plot the observed values." };

                RibbonTrace.At(1313);
                // A separate command object from _2586, which serves as the command of the
                // Correlation menu's gallery.
                _2634 = new RibbonButton()
                            {
                                Action = "Correlation.CreateScatterPlot",
                                Value = "Default",
                                Activate = "Descriptives.ScatterPlot",
                                Label = "More...",
                                SuperTip = _2636
                            };

                RibbonTrace.At(1314);
                _2638 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the observed values to visualize the association between the variables. A bivariate normal density ellipse illustrates the strength of linear correlation. Histograms for each variable visualize the distributions."
                        };

                RibbonTrace.At(1315);
                // Same label and image as _2570 in the Correlation menu, but a separate object
                // with its own items, command and tooltip, listed in the Multivariate menu _2608.
                _2618 =
                    new RibbonGallery
                        {
                            Items = _2620,
                            Commands = new RibbonControl[] { _2634 },
                            Label = "Scatterplot Matrix",
                            SuperTip = _2638,
                            Image = "ScatterPlotMatrix"
                        };
            }

            /// <summary>
            /// Opens the Dimensionality Reduction section with the principal components button and
            /// builds the first of three biplot gallery items.
            /// </summary>
            internal void Part263()
            {
                RibbonTrace.At(1316);
                // In _2608 this separator precedes _2642, _2646 and _2666.
                _2640 =
                    new RibbonSeparator() { Label = "Dimensionality Reduction" };

                RibbonTrace.At(1317);
                _2644 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Reduce the dimensionality of a dataset with a large number of interrelated variables, while retaining as much of the variation in the dataset as possible."
                        };

                RibbonTrace.At(1318);
                // Unlike the estimator buttons, no Value accompanies this Action.
                _2642 =
                    new RibbonButton()
                        {
                            Action = "Correlation.CreatePCA",
                            Activate = "PrincipalComponents",
                            Label = "Principal Components",
                            SuperTip = _2644
                        };

                RibbonTrace.At(1319);
                // Tooltip for _2650 built next.
                _2652 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the relationship between the variables and the inner products between the observations and variables."
                        };

                RibbonTrace.At(1320);
                // Value is taken from PrincipalComponentsTask.BiPlotTask.GalleryIds; the three
                // biplot items use ClassicBiPlot, ObservationsDistance and CorrelationMonoPlot in
                // that order.
                _2650 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                        {
                            Value =
                                Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask
                                .BiPlotTask.GalleryIds
                                .ClassicBiPlot,
                            Label =
                                "Classic Biplot",
                            SuperTip = _2652,
                            Image = "BiPlotGalleryCovariance"
                        };
            }

            /// <summary>
            /// Builds the remaining two biplot gallery items and the item set _2648 that lists all
            /// three.
            /// </summary>
            internal void Part264()
            {
                RibbonTrace.At(1321);
                _2656 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the distances between observations and the inner products between the observations and variables."
                        };

                RibbonTrace.At(1322);
                // Label, id and image name differ here (PCA Biplot, ObservationsDistance,
                // BiPlotGalleryPrediction), so each has to be found by its own name when one of
                // them is changed.
                _2654 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                        {
                            Value =
                                Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask
                                .BiPlotTask.GalleryIds
                                .ObservationsDistance,
                            Label =
                                "PCA Biplot",
                            SuperTip = _2656,
                            Image = "BiPlotGalleryPrediction"
                        };

                RibbonTrace.At(1323);
                _2660 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the relationship between the correlations."
                        };

                RibbonTrace.At(1324);
                _2658 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                        {
                            Value =
                                Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask
                                .BiPlotTask.GalleryIds
                                .CorrelationMonoPlot,
                            Label =
                                "Correlation Monoplot",
                            SuperTip = _2660,
                            Image = "BiPlotGalleryCorrelation"
                        };

                RibbonTrace.At(1325);
                // Two columns for three items needs two rows, the second holding one item;
                // Activate matches the biplot More... command _2662 built in Part265.
                _2648 =
                    new RibbonGallery.RibbonGalleryItems
                        {
                            Columns = 2,
                            Rows = 0,
                            ItemHeight = 128,
                            ItemWidth = 128,
                            GalleryItemStyle =
                                RibbonGallery.RibbonGalleryItems
                                .GalleryItemStyles.Vertical,
                            Activate = "PrincipalComponents.BiPlot",
                            GalleryItems =
                                new[]
                                    {
                                        _2650,
                                        _2654,
                                        _2658
                                    }
                        };
            }

            /// <summary>
            /// Completes the biplot gallery _2646 with its More... command, then adds the Common
            /// Factors button.
            /// </summary>
            internal void Part265()
            {
                RibbonTrace.At(1326);
                // Passes Value Default like the scatter plot More... command _2634, but the items
                // of this gallery take their ids from BiPlotTask.GalleryIds rather than
                // DescriptivesTask.GalleryIds.
                _2662 =
                    new RibbonButton()
                        {
                            Action = "Correlation.CreatePCABiplot",
                            Value = "Default",
                            Activate = "PrincipalComponents.BiPlot",
                            Label = "More...",
                        };

                RibbonTrace.At(1327);
                _2664 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot information on the observations and variables in a dataset."
                        };

                RibbonTrace.At(1328);
                // Reads _2648 from Part264 and _2662 just above, so both have to be assigned
                // before this line.
                _2646 =
                    new RibbonGallery
                        {
                            Items = _2648,
                            Commands = new RibbonControl[] { _2662 },
                            Label = "Biplot / Monoplot",
                            SuperTip = _2664,
                            Image = "BiPlot"
                        };

                RibbonTrace.At(1329);
                _2668 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Extract the underlying factors (latent variables) among a large number of interrelated variables."
                        };

                RibbonTrace.At(1330);
                _2666 =
                    new RibbonButton()
                        {
                            Action = "Correlation.CreateEFA",
                            Activate = "CommonFactors",
                            Label = "Common Factors",
                            SuperTip = _2668
                        };
            }

            /// <summary>
            /// Adds the Item Reliability section, assembles the Multivariate menu _2608, and puts
            /// both menus into the box _2536.
            /// </summary>
            internal void Part266()
            {
                RibbonTrace.At(1331);
                // Separator placed directly before _2672 in _2608.
                _2670 =
                    new RibbonSeparator() { Label = "Item Reliability" };

                RibbonTrace.At(1332);
                // Listed last in _2608, after the Item Reliability separator.
                _2672 =
                    new RibbonButton()
                        {
                            Action = "Correlation.CreateCronbachAlpha",
                            Activate = "ItemReliability",
                            Label = "Cronbach's Alpha",
                        };

                RibbonTrace.At(1333);
                _2674 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Explore the association between two or more variables and make inferences about the strength of the relationship."
                        };

                RibbonTrace.At(1334);
                // Nine entries in order: the two matrix buttons, the scatterplot gallery, the
                // Dimensionality Reduction separator with PCA, biplot gallery and Common Factors,
                // then the Item Reliability separator with Cronbach's Alpha.
                _2608 =
                    new RibbonMenu
                        {
                            Items =
                                new RibbonControl[]
                                    {
                                        _2610,
                                        _2614,
                                        _2618,
                                        _2640,
                                        _2642,
                                        _2646,
                                        _2666,
                                        _2670,
                                        _2672
                                    },
                            Label = "Multivariate",
                            SuperTip = _2674,
                            Image = "Multivariate",
                            Id = "MultivariateMenu"
                        };

                RibbonTrace.At(1335);
                // Reads _2538 from Part259 and _2608 just above, so every earlier part has to have
                // run; the Items order puts Correlation before Multivariate.
                _2536 =
                    new RibbonBox
                        {
                            Style = RibbonBox.BoxStyles.Menu,
                            Layout = RibbonBox.Layouts.Even,
                            Items = new RibbonControl[] { _2538, _2608 }
                        };
            }

            /// <summary>
            /// Builds a second pair of scatter plot matrix gallery items with the same ids, labels
            /// and images as _2622 and _2626, as new objects with their own tooltip objects, plus a
            /// density-ellipse tooltip _2696 whose text matches _2632's.
            /// </summary>
            internal void Part267()
            {
                RibbonTrace.At(1336);
                _2688 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the observed values as a scatter plot matrix."
                        };

                RibbonTrace.At(1337);
                // A new instance rather than a reference to _2622, so a change to one item's
                // properties does not reach the other.
                _2686 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                        {
                            Value =
                                Analyses.Correlation.Tasks.Quantitative.DescriptivesTask
                                .GalleryIds.ScatterPlotOnly,
                            Label =
                                "Scatter Plot Matrix",
                            SuperTip = _2688,
                            Image = "ScatterPlotMatrixGallery"
                        };

                RibbonTrace.At(1338);
                _2692 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the observed values as a scatter plot matrix and histograms on the diagonal."
                        };

                RibbonTrace.At(1339);
                // Written without parentheses, which C# treats the same as new RibbonGalleryItem()
                // followed by an initializer.
                _2690 =
                    new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem
                        {
                            Value =
                                Analyses.Correlation.Tasks.Quantitative.DescriptivesTask
                                .GalleryIds.HistogramsOnly,
                            Label =
                                "Scatter Plot Matrix and Histograms",
                            SuperTip = _2692,
                            Image = "ScatterPlotMatrixGalleryHistograms"
                        };

                RibbonTrace.At(1340);
                _2696 =
                    new Stdlib.FormattedStringDefinition()
                        {
                            StringOnly =
                                "Plot the observed values as a scatter plot matrix with a bivariate normal density ellipse and histograms on the diagonal. "
                        };
            }
        }
    }
}
