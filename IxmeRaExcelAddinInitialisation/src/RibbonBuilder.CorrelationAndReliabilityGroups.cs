/*
 * Builds part of the add-in's ribbon definition: the Correlation group, the Reliability group, and
 * the first three items of a biplot gallery. The Correlation group holds two scatter galleries, a
 * box of table buttons, a menu for estimating a coefficient and a button for a hypothesis test.
 * Each PartNNN method creates ribbon controls and tooltip strings and stores them in numbered
 * fields of the shared RibbonBuilder. Later methods put those fields into galleries, boxes, menus
 * and groups. Each container array copies the field references it holds at the moment it is built,
 * so the methods must run in ascending order, Part268 through Part277, and every field a container
 * reads must be assigned before that container is built.
 */
using System;

using IxmeRa.Analyses;
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.Stdlib;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using System.Drawing;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Initialise the addin.
    /// </summary>
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the item list of the scatter-matrix gallery and builds its "More..."
            /// button. It also prepares the gallery's tooltip, which Part269 uses. _2686, _2690 and
            /// _2696 must already be assigned, or the gallery array and the tooltip will hold null.
            /// </summary>
            internal void Part268()
            {
                // Each step is preceded by a RibbonTrace.At call, and the numbers run up by one
                // from 1341 to 1390 across these methods. Keep the numbers in sequence when you
                // add or reorder steps.
                RibbonTrace.At(1341);
                // The local is just another name for this, so assigning through it sets this
                // builder's own field, the same as writing this._2694 directly.
                RibbonBuilder matrixEllipseOwner = this;
                RibbonGallery.RibbonGalleryItems.RibbonGalleryItem matrixEllipseItem = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                // This uses the same gallery id as the single-plot ellipse item built in Part270.
                // The two galleries differ only in label, image and tooltip, so the id alone does
                // not tell the caller which gallery an item came from.
                matrixEllipseItem.Value = IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotHistogramsEllipse;
                matrixEllipseItem.Label = "Scatter Plot Matrix with Density Ellipse and Histograms";
                matrixEllipseItem.SuperTip = _2696;
                matrixEllipseItem.Image = "ScatterPlotMatrixGalleryHistogramsEllipse";
                matrixEllipseOwner._2694 = matrixEllipseItem;
                RibbonTrace.At(1342);
                RibbonBuilder matrixItemsOwner = this;
                RibbonGallery.RibbonGalleryItems matrixItems = new RibbonGallery.RibbonGalleryItems();
                // Three columns fit the three items in one row. The 128 by 128 size here matches
                // the other galleries built in these methods.
                matrixItems.Columns = 3;
                matrixItems.Rows = 0;
                matrixItems.ItemHeight = 128;
                matrixItems.ItemWidth = 128;
                matrixItems.GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Small;
                matrixItems.Activate = "Descriptives.ScatterPlot";
                // The array initializer copies the references the three fields hold right now. An
                // item assigned to one of these fields later will not show up in the gallery.
                matrixItems.GalleryItems = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[]{_2686, _2690, _2694};
                matrixItemsOwner._2684 = matrixItems;
                RibbonTrace.At(1343);
                _2700 = new FormattedStringDefinition();
                _2700.StringOnly = "Plot the observed values.";
                RibbonTrace.At(1344);
                RibbonBuilder matrixMoreOwner = this;
                RibbonButton matrixMore = new RibbonButton();
                // This button has the same Action, Value and Activate as the scatter gallery's
                // "More..." button built in Part270, so either button runs CreateScatterPlot with
                // "Default".
                matrixMore.Action = "CreateScatterPlot";
                matrixMore.Value = "Default";
                matrixMore.Activate = "Descriptives.ScatterPlot";
                matrixMore.Label = "More...";
                matrixMore.SuperTip = _2700;
                matrixMoreOwner._2698 = matrixMore;
                RibbonTrace.At(1345);
                // This string is identical to the one built in Part271 for the scatter gallery,
                // but it is a separate object stored in its own field.
                _2702 = new FormattedStringDefinition();
                _2702.StringOnly = "Plot the observed values to visualize the association between the variables. A bivariate normal density ellipse illustrates the strength of linear correlation. Histograms for each variable visualize the distributions.";
            }
            /// <summary>
            /// Assembles the scatter-matrix gallery from the items and button stored by Part268. It
            /// then starts the single-plot scatter gallery by building its first two items, which
            /// Part270 collects.
            /// </summary>
            internal void Part269()
            {
                RibbonTrace.At(1346);
                RibbonBuilder matrixGalleryOwner = this;
                RibbonGallery matrixGallery = new RibbonGallery();
                // _2684 and _2698 are read here, so Part268 must have run first. Otherwise the
                // gallery gets a null item list or a null entry in its command array.
                matrixGallery.Items = _2684;
                // Commands is a separate array from Items. It holds only the "More..." button, not
                // the gallery images.
                matrixGallery.Commands = new RibbonControl[]{_2698};
                matrixGallery.Label = "Scatter Matrix";
                matrixGallery.SuperTip = _2702;
                matrixGallery.Image = "ScatterPlotMatrix";
                matrixGalleryOwner._2682 = matrixGallery;
                RibbonTrace.At(1347);
                _2710 = new FormattedStringDefinition();
                _2710.StringOnly = "Plot the observed values as a scatter plot.";
                RibbonTrace.At(1348);
                RibbonBuilder plotItemOwner = this;
                RibbonGallery.RibbonGalleryItems.RibbonGalleryItem plotItem = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                // The three single-plot items use the gallery ids ScatterPlot,
                // ScatterPlotHistograms and ScatterPlotHistogramsEllipse, in that order. The last
                // one is built in Part270.
                plotItem.Value = IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlot;
                plotItem.Label = "Scatter Plot";
                plotItem.SuperTip = _2710;
                plotItem.Image = "ScatterPlotGallery";
                plotItemOwner._2708 = plotItem;
                RibbonTrace.At(1349);
                _2714 = new FormattedStringDefinition();
                _2714.StringOnly = "Plot the observed values as a scatter plot and histograms on the edges.";
                RibbonTrace.At(1350);
                RibbonBuilder histogramsItemOwner = this;
                RibbonGallery.RibbonGalleryItems.RibbonGalleryItem histogramsItem = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                histogramsItem.Value = IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotHistograms;
                histogramsItem.Label = "Scatter Plot and Histograms";
                histogramsItem.SuperTip = _2714;
                histogramsItem.Image = "ScatterPlotGalleryHistograms";
                histogramsItemOwner._2712 = histogramsItem;
            }
            /// <summary>
            /// Finishes the single-plot scatter gallery: it adds the ellipse item, puts the three
            /// items into a three-column list, and builds the gallery's "More..." button.
            /// </summary>
            internal void Part270()
            {
                RibbonTrace.At(1351);
                _2718 = new FormattedStringDefinition();
                // Unlike the other tooltip strings in these methods, this text ends with a
                // trailing space.
                _2718.StringOnly = "Plot the observed values as a scatter plot with a bivariate normal density ellipse and histograms on the edges. ";
                RibbonTrace.At(1352);
                RibbonBuilder ellipseItemOwner = this;
                RibbonGallery.RibbonGalleryItems.RibbonGalleryItem ellipseItem = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                ellipseItem.Value = IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotHistogramsEllipse;
                ellipseItem.Label = "Scatter Plot with Density Ellipse and Histograms";
                ellipseItem.SuperTip = _2718;
                ellipseItem.Image = "ScatterPlotGalleryHistogramsEllipse";
                ellipseItemOwner._2716 = ellipseItem;
                RibbonTrace.At(1353);
                RibbonBuilder scatterItemsOwner = this;
                RibbonGallery.RibbonGalleryItems scatterItems = new RibbonGallery.RibbonGalleryItems();
                scatterItems.Columns = 3;
                scatterItems.Rows = 0;
                scatterItems.ItemHeight = 128;
                scatterItems.ItemWidth = 128;
                scatterItems.GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Small;
                scatterItems.Activate = "Descriptives.ScatterPlot";
                // This reads _2708 and _2712 from Part269 and _2716 from the step above. The order
                // of the array sets the order of the items in the gallery.
                scatterItems.GalleryItems = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[]{_2708, _2712, _2716};
                scatterItemsOwner._2706 = scatterItems;
                RibbonTrace.At(1354);
                _2722 = new FormattedStringDefinition();
                _2722.StringOnly = "Plot the observed values.";
                RibbonTrace.At(1355);
                RibbonBuilder scatterMoreOwner = this;
                RibbonButton scatterMore = new RibbonButton();
                scatterMore.Action = "CreateScatterPlot";
                scatterMore.Value = "Default";
                scatterMore.Activate = "Descriptives.ScatterPlot";
                scatterMore.Label = "More...";
                scatterMore.SuperTip = _2722;
                scatterMoreOwner._2720 = scatterMore;
            }
            /// <summary>
            /// Builds the scatter gallery and stacks it under the scatter-matrix gallery in an
            /// unstyled vertical box. It then starts the table buttons with the Descriptives
            /// button.
            /// </summary>
            internal void Part271()
            {
                RibbonTrace.At(1356);
                _2724 = new FormattedStringDefinition();
                _2724.StringOnly = "Plot the observed values to visualize the association between the variables. A bivariate normal density ellipse illustrates the strength of linear correlation. Histograms for each variable visualize the distributions.";
                RibbonTrace.At(1357);
                RibbonBuilder scatterGalleryOwner = this;
                RibbonGallery scatterGallery = new RibbonGallery();
                scatterGallery.Items = _2706;
                scatterGallery.Commands = new RibbonControl[]{_2720};
                scatterGallery.Label = "Scatter";
                scatterGallery.SuperTip = _2724;
                scatterGallery.Image = "ScatterPlot";
                scatterGalleryOwner._2704 = scatterGallery;
                RibbonTrace.At(1358);
                RibbonBuilder plotsBoxOwner = this;
                RibbonBox plotsBox = new RibbonBox();
                plotsBox.Style = RibbonBox.BoxStyles.NoStyle;
                plotsBox.Layout = RibbonBox.Layouts.Vertical;
                // Puts the scatter-matrix gallery (_2682, from Part269) above the scatter gallery
                // (_2704) in the vertical box. This box is the only box in these methods that uses
                // NoStyle; the others are Grouped.
                plotsBox.Items = new RibbonControl[]{_2682, _2704};
                plotsBoxOwner._2680 = plotsBox;
                RibbonTrace.At(1359);
                _2730 = new FormattedStringDefinition();
                _2730.StringOnly = "Show descriptive statistics for each variable – mean, standard deviation, median, minimum, maximum.";
                RibbonTrace.At(1360);
                RibbonBuilder descriptivesOwner = this;
                RibbonButton descriptives = new RibbonButton();
                // This button sets no Value. The three table buttons differ by Action and are not
                // told apart by a Value.
                descriptives.Action = "CreateDescriptivesTable";
                descriptives.Activate = "Descriptives.ByVariable";
                descriptives.Label = "Descriptives";
                descriptives.SuperTip = _2730;
                descriptivesOwner._2728 = descriptives;
            }
            /// <summary>
            /// Builds the correlation-matrix and rank-correlation-matrix buttons and groups them,
            /// under Descriptives, in a vertical box.
            /// </summary>
            internal void Part272()
            {
                RibbonTrace.At(1361);
                _2734 = new FormattedStringDefinition();
                _2734.StringOnly = "Show a matrix of the linear product-moment correlation coefficients for each pair of variables.";
                RibbonTrace.At(1362);
                RibbonBuilder correlationMatrixOwner = this;
                RibbonButton correlationMatrix = new RibbonButton();
                correlationMatrix.Action = "CreateCorrelationMatrix";
                correlationMatrix.Activate = "Descriptives.CorrelationMatrix";
                correlationMatrix.Label = "Correlation Matrix";
                correlationMatrix.SuperTip = _2734;
                correlationMatrixOwner._2732 = correlationMatrix;
                RibbonTrace.At(1363);
                _2738 = new FormattedStringDefinition();
                _2738.StringOnly = "Show a matrix of the rank correlation coefficients for each pair of variables.";
                RibbonTrace.At(1364);
                RibbonBuilder rankMatrixOwner = this;
                RibbonButton rankMatrix = new RibbonButton();
                rankMatrix.Action = "CreateRankCorrelationMatrix";
                // Both matrix buttons share the Activate key "Descriptives.CorrelationMatrix" but
                // call different Actions, so the product-moment and rank matrices come from
                // separate handlers.
                rankMatrix.Activate = "Descriptives.CorrelationMatrix";
                rankMatrix.Label = "Rank Correlation Matrix";
                rankMatrix.SuperTip = _2738;
                rankMatrixOwner._2736 = rankMatrix;
                RibbonTrace.At(1365);
                RibbonBuilder tablesBoxOwner = this;
                RibbonBox tablesBox = new RibbonBox();
                tablesBox.Style = RibbonBox.BoxStyles.Grouped;
                tablesBox.Layout = RibbonBox.Layouts.Vertical;
                // _2728 comes from Part271, so that method must run before this one.
                tablesBox.Items = new RibbonControl[]{_2728, _2732, _2736};
                tablesBoxOwner._2726 = tablesBox;
            }
            /// <summary>
            /// Creates the separator that goes between the table box and the inference box, and
            /// builds the first two coefficient-estimate buttons.
            /// </summary>
            internal void Part273()
            {
                RibbonTrace.At(1366);
                _2740 = new RibbonSeparator();
                RibbonTrace.At(1367);
                _2748 = new FormattedStringDefinition();
                // The \r\n pairs put a blank line between the summary and the usage note in the
                // tooltip.
                _2748.StringOnly = "Estimate the Pearson correlation coefficient.\r\n\r\nUse when a linear function best describes the relationship between the variables. Susceptible to outliers.";
                RibbonTrace.At(1368);
                RibbonBuilder pearsonOwner = this;
                RibbonButton pearson = new RibbonButton();
                // All three estimate buttons share the Action CreateParameterEstimate and the
                // Activate key "Correlation". Only Value ("R", "Rs" or "Tau") picks the
                // coefficient, so a new coefficient needs a new Value that the handler accepts.
                pearson.Action = "CreateParameterEstimate";
                pearson.Value = "R";
                pearson.Activate = "Correlation";
                pearson.Label = "Pearson's r";
                pearson.SuperTip = _2748;
                pearsonOwner._2746 = pearson;
                RibbonTrace.At(1369);
                _2752 = new FormattedStringDefinition();
                _2752.StringOnly = "Estimate the Spearman correlation coefficient.\r\n\r\nUse when a monotonic function best describes the relationship between the variables.";
                RibbonTrace.At(1370);
                RibbonBuilder spearmanOwner = this;
                RibbonButton spearman = new RibbonButton();
                spearman.Action = "CreateParameterEstimate";
                spearman.Value = "Rs";
                spearman.Activate = "Correlation";
                spearman.Label = "Spearman's rs";
                spearman.SuperTip = _2752;
                spearmanOwner._2750 = spearman;
            }
            /// <summary>
            /// Builds the Kendall estimate button, groups the three estimate buttons into the
            /// Estimate Coefficient menu, and prepares the tooltip used by the test button in
            /// Part275.
            /// </summary>
            internal void Part274()
            {
                RibbonTrace.At(1371);
                _2756 = new FormattedStringDefinition();
                _2756.StringOnly = "Estimate the Kendall rank correlation coefficient.\r\n\r\nUse when a monotonic function best describes the relationship between the variables. Preferred instead of Spearman correlation because Kendall’s tau can be interpreted in terms of the difference between the probability that the two variables are in the same order, versus the probability that the two variables are in different orders.";
                RibbonTrace.At(1372);
                RibbonBuilder kendallOwner = this;
                RibbonButton kendall = new RibbonButton();
                kendall.Action = "CreateParameterEstimate";
                kendall.Value = "Tau";
                kendall.Activate = "Correlation";
                kendall.Label = "Kendall's tau";
                kendall.SuperTip = _2756;
                kendallOwner._2754 = kendall;
                RibbonTrace.At(1373);
                _2758 = new FormattedStringDefinition();
                _2758.StringOnly = "Estimate a parameter of the population the sample represents.";
                RibbonTrace.At(1374);
                RibbonBuilder estimateMenuOwner = this;
                RibbonMenu estimateMenu = new RibbonMenu();
                // The menu reads _2746 and _2750 from Part273 and _2754 from just above. The order
                // of the array is the order of the menu entries.
                estimateMenu.Items = new RibbonControl[]{_2746, _2750, _2754};
                estimateMenu.Label = "Estimate Coefficient";
                estimateMenu.SuperTip = _2758;
                estimateMenu.Image = "Estimator";
                estimateMenuOwner._2744 = estimateMenu;
                RibbonTrace.At(1375);
                _2762 = new FormattedStringDefinition();
                _2762.StringOnly = "Test if the correlation between the 2 variables of the bivariate population the sample represents is equal to a hypothesized value, or alternatively, test for independence.";
            }
            /// <summary>
            /// Builds the hypothesis-test button and the inference box. It then puts the whole
            /// Correlation group together from the four pieces built across Part271 to Part275, and
            /// creates the two Cronbach's alpha buttons that Part276 groups.
            /// </summary>
            internal void Part275()
            {
                RibbonTrace.At(1376);
                RibbonBuilder testOwner = this;
                RibbonButton test = new RibbonButton();
                // This button sets no Value, unlike the estimate buttons, and calls its own
                // Action.
                test.Action = "CreateDefaultCorrelationTest";
                test.Activate = "Correlation";
                test.Label = "Test Hypothesis";
                test.SuperTip = _2762;
                test.Image = "TestCorrelation";
                testOwner._2760 = test;
                RibbonTrace.At(1377);
                RibbonBuilder inferenceBoxOwner = this;
                RibbonBox inferenceBox = new RibbonBox();
                inferenceBox.Style = RibbonBox.BoxStyles.Grouped;
                inferenceBox.Layout = RibbonBox.Layouts.Vertical;
                inferenceBox.Items = new RibbonControl[]{_2744, _2760};
                inferenceBoxOwner._2742 = inferenceBox;
                RibbonTrace.At(1378);
                RibbonBuilder correlationGroupOwner = this;
                RibbonGroup correlationGroup = new RibbonGroup();
                correlationGroup.AutoScale = true;
                // The order of the group is: plot box (Part271), table box (Part272), separator
                // (Part273), then the inference box from the step above. Every one of these fields
                // must be set before this line, because the array copies their current references.
                correlationGroup.Items = new RibbonControl[]{_2680, _2726, _2740, _2742};
                correlationGroup.Label = "Correlation";
                correlationGroup.Image = "Correlation";
                correlationGroupOwner._2678 = correlationGroup;
                RibbonTrace.At(1379);
                RibbonBuilder alphaOwner = this;
                RibbonButton alpha = new RibbonButton();
                // The two alpha buttons set no SuperTip or Image, unlike the correlation buttons.
                // Both share the Activate key "ItemReliability".
                alpha.Action = "CreateCronbachAlpha";
                alpha.Activate = "ItemReliability";
                alpha.Label = "Cronbach's Alpha";
                alphaOwner._2770 = alpha;
                RibbonTrace.At(1380);
                RibbonBuilder standardizedAlphaOwner = this;
                RibbonButton standardizedAlpha = new RibbonButton();
                standardizedAlpha.Action = "CreateStandardizedCronbachAlpha";
                standardizedAlpha.Activate = "ItemReliability";
                standardizedAlpha.Label = "Standardized Cronbach's Alpha";
                standardizedAlphaOwner._2772 = standardizedAlpha;
            }
            /// <summary>
            /// Wraps the alpha buttons in an Item menu, a Grouped box and the Reliability group. It
            /// then starts the biplot gallery with its Classic item.
            /// </summary>
            internal void Part276()
            {
                RibbonTrace.At(1381);
                RibbonBuilder itemMenuOwner = this;
                RibbonMenu itemMenu = new RibbonMenu();
                // _2770 and _2772 are assigned in Part275, so that method must run first.
                itemMenu.Items = new RibbonControl[]{_2770, _2772};
                itemMenu.Label = "Item";
                itemMenuOwner._2768 = itemMenu;
                RibbonTrace.At(1382);
                RibbonBuilder reliabilityBoxOwner = this;
                RibbonBox reliabilityBox = new RibbonBox();
                reliabilityBox.Style = RibbonBox.BoxStyles.Grouped;
                reliabilityBox.Layout = RibbonBox.Layouts.Vertical;
                reliabilityBox.Items = new RibbonControl[]{_2768};
                reliabilityBoxOwner._2766 = reliabilityBox;
                RibbonTrace.At(1383);
                RibbonBuilder reliabilityGroupOwner = this;
                RibbonGroup reliabilityGroup = new RibbonGroup();
                reliabilityGroup.AutoScale = true;
                // The Reliability group holds one box, which holds one menu. Unlike the
                // Correlation group, it sets no Image.
                reliabilityGroup.Items = new RibbonControl[]{_2766};
                reliabilityGroup.Label = "Reliability";
                reliabilityGroupOwner._2764 = reliabilityGroup;
                RibbonTrace.At(1384);
                _2784 = new FormattedStringDefinition();
                _2784.StringOnly = "Plot the relationship between the variables and the inner products between the observations and variables.";
                RibbonTrace.At(1385);
                RibbonBuilder classicOwner = this;
                RibbonGallery.RibbonGalleryItems.RibbonGalleryItem classic = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                // The biplot ids come from a different task type
                // (PrincipalComponentsTask.BiPlotTask) than the scatter ids. The gallery's
                // Activate key is "PrincipalComponents.BiPlot", not a Descriptives key.
                classic.Value = IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.GalleryIds.Classic;
                classic.Label = "Classic Biplot";
                classic.SuperTip = _2784;
                classic.Image = "BiPlotGalleryCovariance";
                classicOwner._2782 = classic;
            }
            /// <summary>
            /// Builds the PCA and correlation-monoplot items and collects all three biplot items
            /// into a two-column item list stored in _2780.
            /// </summary>
            internal void Part277()
            {
                RibbonTrace.At(1386);
                _2788 = new FormattedStringDefinition();
                _2788.StringOnly = "Plot the distances between observations and the inner products between the observations and variables.";
                RibbonTrace.At(1387);
                RibbonBuilder pcaOwner = this;
                RibbonGallery.RibbonGalleryItems.RibbonGalleryItem pca = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                pca.Value = IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.GalleryIds.PCA;
                pca.Label = "PCA Biplot";
                pca.SuperTip = _2788;
                pca.Image = "BiPlotGalleryPrediction";
                pcaOwner._2786 = pca;
                RibbonTrace.At(1388);
                _2792 = new FormattedStringDefinition();
                _2792.StringOnly = "Plot the relationship between the correlations.";
                RibbonTrace.At(1389);
                RibbonBuilder monoplotOwner = this;
                RibbonGallery.RibbonGalleryItems.RibbonGalleryItem monoplot = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                monoplot.Value = IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.GalleryIds.Correlation;
                monoplot.Label = "Correlation Monoplot";
                monoplot.SuperTip = _2792;
                monoplot.Image = "BiPlotGalleryCorrelation";
                monoplotOwner._2790 = monoplot;
                RibbonTrace.At(1390);
                RibbonBuilder biplotItemsOwner = this;
                RibbonGallery.RibbonGalleryItems biplotItems = new RibbonGallery.RibbonGalleryItems();
                // This is the only item list in these methods with two columns instead of three,
                // while it still holds three items. Rows stays at zero, as in the scatter lists.
                biplotItems.Columns = 2;
                biplotItems.Rows = 0;
                biplotItems.ItemHeight = 128;
                biplotItems.ItemWidth = 128;
                biplotItems.GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Small;
                biplotItems.Activate = "PrincipalComponents.BiPlot";
                // _2782 comes from Part276. The PCA and monoplot items are built just above, so
                // this array sees all three.
                biplotItems.GalleryItems = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[]{_2782, _2786, _2790};
                biplotItemsOwner._2780 = biplotItems;
            }
        }
    }
}
