/*
 * Builds, step by step, the ribbon task that the RibbonDefinition with context type
 * CorrelationAnalysisController receives. The task holds a PCA group with a biplot gallery and PCA
 * and Scree buttons, an EFA group, a Save Variable menu of write-back actions, and a Tasks menu of
 * press buttons that remove analyses. Each PartNNN method builds the leaf controls first, then the
 * menus, boxes and groups that hold them, and stores every result in a shared field so a later
 * method can place it in its container. The methods must therefore run in ascending order, Part278
 * through Part289. Fields they only read, such as _2780, _2678, _2764 and _2536, must already be
 * assigned before Part278 starts.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.Statistics;
using IxmeRa.Analyses;

using IxmeRa.Analyses.Correlation;

namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : Addin.IInitialisation
  {
      private sealed partial class RibbonBuilder
      {
          /// <summary>
          /// Starts the PCA group. The More... button becomes the gallery's only command, and the
          /// gallery becomes the only item of a horizontally scaled box in _2776, which Part279
          /// puts first in the PCA group. _2802 is prepared here because Part279 uses it as the PCA
          /// button's tooltip.
          /// </summary>
          internal void Part278() {
          RibbonTrace.At(1391);
          // This is the only button in this file that sets Value. With Default, it activates the
          // PrincipalComponents.BiPlot view.
          RibbonButton _2795 = new RibbonButton() {Action = "CreatePCABiplot", Value = "Default", Activate = "PrincipalComponents.BiPlot", Label = "More..."};
          _2794 = _2795;
          RibbonTrace.At(1392);
          _2796 = new FormattedStringDefinition {StringOnly = "Plot information on the observations and variables in a dataset."};
          RibbonTrace.At(1393);
          // The gallery's Items come from _2780, which has to be assigned before this line runs.
          RibbonGallery _2779 = new RibbonGallery() {Items = _2780, Commands = new RibbonControl[] {_2794}, Label = "Biplot / Monoplot", SuperTip = _2796, Image = "BiPlot"};
          _2778 = _2779;
          RibbonTrace.At(1394);
          RibbonBox _2777 = new RibbonBox() {Style = RibbonBox.BoxStyles.HorizontalScale, Layout = RibbonBox.Layouts.Flow, Items = new RibbonControl[] {_2778}};
          _2776 = _2777;
          RibbonTrace.At(1395);
          _2802 = new FormattedStringDefinition {StringOnly = "Reduce the dimensionality of a dataset with a large number of interrelated variables, while retaining as much of the variation in the dataset as possible."};
          }
          
          /// <summary>
          /// Completes the PCA group. The PCA and Scree buttons, which both activate
          /// PrincipalComponents, share one box.
          /// </summary>
          internal void Part279() {
          RibbonTrace.At(1396);
          RibbonButton _2801 = new RibbonButton() {Action = "CreatePCA", Activate = "PrincipalComponents", Label = "Principal Components", SuperTip = _2802};
          _2800 = _2801;
          RibbonTrace.At(1397);
          _2806 = new FormattedStringDefinition {StringOnly = "Plot the variance explained by each principal component to visualize the dimensionality of the data. "};
          RibbonTrace.At(1398);
          RibbonButton _2805 = new RibbonButton() {Action = "CreatePCAScreePlot", Activate = "PrincipalComponents", Label = "Scree", SuperTip = _2806, Image = "ScreePlot"};
          _2804 = _2805;
          RibbonTrace.At(1399);
          // This is the only VerticalScale box in this file, and the only box with two items;
          // every other box wraps a single control.
          RibbonBox _2799 = new RibbonBox() {Style = RibbonBox.BoxStyles.VerticalScale, Layout = RibbonBox.Layouts.Flow, Items = new RibbonControl[] {_2800, _2804}};
          _2798 = _2799;
          RibbonTrace.At(1400);
          // The biplot box comes before the button box in Items, so the gallery is listed first.
          // _2774 is one of the six groups handed to the RibbonTask in Part288.
          RibbonGroup _2775 = new RibbonGroup() {AutoScale = true, Items = new RibbonControl[] {_2776, _2798}, Label = "PCA", Image = "BiPlot"};
          _2774 = _2775;
          }
          
          /// <summary>
          /// Builds the EFA group around its single button, then starts the Save Variable menu by
          /// creating its heading separator.
          /// </summary>
          internal void Part280() {
          RibbonTrace.At(1401);
          _2814 = new FormattedStringDefinition {StringOnly = "Extract the underlying factors (latent variables) among a large number of interrelated variables."};
          RibbonTrace.At(1402);
          RibbonButton _2813 = new RibbonButton() {Action = "CreateEFA", Activate = "CommonFactors", Label = "Extract Common Factors", SuperTip = _2814, Image = "CommonFactor"};
          _2812 = _2813;
          RibbonTrace.At(1403);
          RibbonBox _2811 = new RibbonBox() {Style = RibbonBox.BoxStyles.HorizontalScale, Layout = RibbonBox.Layouts.Flow, Items = new RibbonControl[] {_2812}};
          _2810 = _2811;
          RibbonTrace.At(1404);
          RibbonGroup _2809 = new RibbonGroup() {AutoScale = true, Items = new RibbonControl[] {_2810}, Label = "EFA", Image = "CommonFactor"};
          _2808 = _2809;
          RibbonTrace.At(1405);
          // This labelled separator serves as a heading. Part285 lists it first in the Save
          // Variable menu.
          _2822 = new RibbonSeparator() {Label = "Principal Components"};
          }
          
          /// <summary>
          /// Builds the controls for the Scores submenu. Dimensions 1 to 3 each write back one
          /// component through their own action, and All uses WriteBackPCs.
          /// </summary>
          internal void Part281() {
          RibbonTrace.At(1406);
          _2826 = new RibbonSeparator() {Label = "Dimensions"};
          RibbonTrace.At(1407);
          RibbonButton _2829 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPC1", Label = "1"};
          _2828 = _2829;
          RibbonTrace.At(1408);
          RibbonButton _2831 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPC2", Label = "2"};
          _2830 = _2831;
          RibbonTrace.At(1409);
          RibbonButton _2833 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPC3", Label = "3"};
          _2832 = _2833;
          RibbonTrace.At(1410);
          RibbonButton _2835 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPCs", Label = "All"};
          _2834 = _2835;
          }
          
          /// <summary>
          /// Closes the Scores submenu and starts the Quality submenu. The unlabelled separator
          /// _2836 ends the Scores menu, after the All button.
          /// </summary>
          internal void Part282() {
          RibbonTrace.At(1411);
          _2836 = new RibbonSeparator() {};
          RibbonTrace.At(1412);
          _2838 = new FormattedStringDefinition {StringOnly = "Save the principal component scores to the dataset."};
          RibbonTrace.At(1413);
          // The Items order fixes the menu order: Dimensions heading, 1, 2, 3, All, separator.
          RibbonMenu _2825 = new RibbonMenu() {Items = new RibbonControl[] {_2826, _2828, _2830, _2832, _2834, _2836}, Label = "Scores", SuperTip = _2838};
          _2824 = _2825;
          RibbonTrace.At(1414);
          // The Quality submenu repeats the Scores layout with WriteBackPredictivity actions. Its
          // heading and first button are built here, and the rest in Part283.
          _2842 = new RibbonSeparator() {Label = "Dimensions"};
          RibbonTrace.At(1415);
          RibbonButton _2845 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPredictivity1", Label = "1"};
          _2844 = _2845;
          }
          
          /// <summary>
          /// Builds the remaining Quality buttons, its trailing separator and its tooltip, all of
          /// which Part284 reads.
          /// </summary>
          internal void Part283() {
          RibbonTrace.At(1416);
          RibbonButton _2847 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPredictivity2", Label = "2"};
          _2846 = _2847;
          RibbonTrace.At(1417);
          RibbonButton _2849 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPredictivity3", Label = "3"};
          _2848 = _2849;
          RibbonTrace.At(1418);
          // Unlike the numbered buttons, the All action has no numeric suffix.
          RibbonButton _2851 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPredictivity", Label = "All"};
          _2850 = _2851;
          RibbonTrace.At(1419);
          _2852 = new RibbonSeparator() {};
          RibbonTrace.At(1420);
          _2854 = new FormattedStringDefinition {StringOnly = "Save the quality of the representation of each row to the dataset."};
          }
          
          /// <summary>
          /// Assembles the Quality submenu from the fields set over the previous two methods, then
          /// builds the Points and Vectors buttons of the Biplot submenu.
          /// </summary>
          internal void Part284() {
          RibbonTrace.At(1421);
          RibbonMenu _2841 = new RibbonMenu() {Items = new RibbonControl[] {_2842, _2844, _2846, _2848, _2850, _2852}, Label = "Quality", SuperTip = _2854};
          _2840 = _2841;
          RibbonTrace.At(1422);
          _2860 = new FormattedStringDefinition {StringOnly = "Save the points plotted on biplot."};
          RibbonTrace.At(1423);
          RibbonButton _2859 = new RibbonButton() {Action = "PrincipalComponents.WriteBackZBiplot", Label = "Points", SuperTip = _2860};
          _2858 = _2859;
          RibbonTrace.At(1424);
          _2864 = new FormattedStringDefinition {StringOnly = "Save the vector endpoints plotted on biplot."};
          RibbonTrace.At(1425);
          RibbonButton _2863 = new RibbonButton() {Action = "PrincipalComponents.WriteBackVBiplot", Label = "Vectors", SuperTip = _2864};
          _2862 = _2863;
          }
          
          /// <summary>
          /// Completes the Biplot submenu, then assembles Save Variable from four items: the
          /// Principal Components heading from Part280, followed by Scores, Quality and Biplot.
          /// </summary>
          internal void Part285() {
          RibbonTrace.At(1426);
          _2868 = new FormattedStringDefinition {StringOnly = "Save the quality of the representation of each row represented in the biplot to the dataset."};
          RibbonTrace.At(1427);
          RibbonButton _2867 = new RibbonButton() {Action = "PrincipalComponents.WriteBackPredictivityBiplot", Label = "Predictivity", SuperTip = _2868};
          _2866 = _2867;
          RibbonTrace.At(1428);
          // The Biplot submenu has no SuperTip, unlike Scores and Quality.
          RibbonMenu _2857 = new RibbonMenu() {Items = new RibbonControl[] {_2858, _2862, _2866}, Label = "Biplot"};
          _2856 = _2857;
          RibbonTrace.At(1429);
          _2870 = new FormattedStringDefinition {StringOnly = "Save calculated values back to the dataset.\r\n\r\n(only available when the analysis has been (re-)calculated)"};
          RibbonTrace.At(1430);
          // Only this menu sets NoCache = true and ActivateUI = false in this file. Its tooltip
          // says the entries work only after the analysis has been recalculated.
          RibbonMenu _2821 = new RibbonMenu() {Items = new RibbonControl[] {_2822, _2824, _2840, _2856}, Label = "Save Variable", SuperTip = _2870, Image = "SaveVariable", NoCache = true, ActivateUI = false};
          _2820 = _2821;
          }
          
          /// <summary>
          /// Wraps Save Variable in its own box and group (_2816), then starts the Tasks menu with
          /// press buttons whose actions remove individual analyses.
          /// </summary>
          internal void Part286() {
          RibbonTrace.At(1431);
          RibbonBox _2819 = new RibbonBox() {Style = RibbonBox.BoxStyles.HorizontalScale, Layout = RibbonBox.Layouts.Flow, Items = new RibbonControl[] {_2820}};
          _2818 = _2819;
          RibbonTrace.At(1432);
          // This group has no Label, unlike the PCA and EFA groups.
          RibbonGroup _2817 = new RibbonGroup() {AutoScale = true, Items = new RibbonControl[] {_2818}};
          _2816 = _2817;
          RibbonTrace.At(1433);
          // In this file, RibbonPressButton is used only for the remove actions; Reset later is a
          // plain RibbonButton.
          RibbonPressButton _2879 = new RibbonPressButton() {Action = "RemoveDescriptivesTask", Label = "Descriptives"};
          _2878 = _2879;
          RibbonTrace.At(1434);
          RibbonPressButton _2881 = new RibbonPressButton() {Action = "RemoveCorrelationTask", Label = "Correlation"};
          _2880 = _2881;
          RibbonTrace.At(1435);
          RibbonPressButton _2883 = new RibbonPressButton() {Action = "RemovePCATask", Label = "Principal Components"};
          _2882 = _2883;
          }
          
          /// <summary>
          /// Builds the last two remove buttons, a separator, and the Reset button that runs
          /// ResetDefaultTasks.
          /// </summary>
          internal void Part287() {
          RibbonTrace.At(1436);
          RibbonPressButton _2885 = new RibbonPressButton() {Action = "RemoveItemReliabilityTask", Label = "Item Reliability"};
          _2884 = _2885;
          RibbonTrace.At(1437);
          RibbonPressButton _2887 = new RibbonPressButton() {Action = "RemoveEFATask", Label = "Common Factors"};
          _2886 = _2887;
          RibbonTrace.At(1438);
          // Separates the five remove buttons from Reset in the menu that Part288 builds.
          _2888 = new RibbonSeparator() {};
          RibbonTrace.At(1439);
          _2892 = new FormattedStringDefinition {StringOnly = "Reset the analysis to the saved defaults."};
          RibbonTrace.At(1440);
          RibbonButton _2891 = new RibbonButton() {Action = "ResetDefaultTasks", Label = "Reset", SuperTip = _2892};
          _2890 = _2891;
          }
          
          /// <summary>
          /// Assembles the Tasks menu, its box and its group, then the RibbonTask that takes all
          /// six groups.
          /// </summary>
          internal void Part288() {
          RibbonTrace.At(1441);
          _2894 = new FormattedStringDefinition {StringOnly = "Remove plots, estimators and tests from the analysis."};
          RibbonTrace.At(1442);
          RibbonMenu _2877 = new RibbonMenu() {Items = new RibbonControl[] {_2878, _2880, _2882, _2884, _2886, _2888, _2890}, Label = "Tasks", SuperTip = _2894, Image = "Tasks"};
          _2876 = _2877;
          RibbonTrace.At(1443);
          RibbonBox _2875 = new RibbonBox() {Style = RibbonBox.BoxStyles.HorizontalScale, Layout = RibbonBox.Layouts.Flow, Items = new RibbonControl[] {_2876}};
          _2874 = _2875;
          RibbonTrace.At(1444);
          RibbonGroup _2873 = new RibbonGroup() {AutoScale = true, Items = new RibbonControl[] {_2874}, Image = "Tasks"};
          _2872 = _2873;
          RibbonTrace.At(1445);
          // The groups appear in this order. _2678 and _2764 must already be assigned; PCA
          // (_2774), EFA (_2808), the Save Variable group (_2816) and Tasks (_2872) come from the
          // methods above.
          RibbonTask _2677 = new RibbonTask() {Groups = new RibbonControl[] {_2678, _2764, _2774, _2808, _2816, _2872}, Id = "Task"};
          _2676 = _2677;
          }
          
          /// <summary>
          /// Attaches the finished task to a RibbonDefinition, then begins the next set of
          /// controls: a scatterplot button, a Linear Models separator and a tooltip for a
          /// least-squares fit.
          /// </summary>
          internal void Part289() {
          RibbonTrace.At(1446);
          // _2536 must already hold its value. _2676 is the task built in Part288, so this method
          // must run after it.
          RibbonDefinition _2535 = new RibbonDefinition() {ContextType = typeof(Analyses.Correlation.CorrelationAnalysisController), Id = "Correlation", Controls = _2536, Task = _2676};
          _2534 = _2535;
          RibbonTrace.At(1447);
          _2904 = new FormattedStringDefinition {StringOnly = "Plot the observed values to visualize the relationship between the response and predictor."};
          RibbonTrace.At(1448);
          // This action uses the FitModel prefix and activates Fit.ScatterPlot instead of a
          // PrincipalComponents target.
          RibbonButton _2903 = new RibbonButton() {Action = "FitModel.CreateScatterPlot", Activate = "Fit.ScatterPlot", Label = "Scatterplot", SuperTip = _2904, Image = "ScatterPlot"};
          _2902 = _2903;
          RibbonTrace.At(1449);
          _2906 = new RibbonSeparator() {Label = "Linear Models"};
          RibbonTrace.At(1450);
          _2910 = new FormattedStringDefinition {StringOnly = "Fit an simple linear using least squares regression."};
          }
      }
  }
}
