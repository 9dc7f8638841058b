/*
 * Builds part of a ribbon definition for comparing two measurement methods, in fixed steps. It
 * covers difference plots, average-bias fits, fit diagnostics, prediction and tests, agreement
 * limits, measuring-interval controls and two task press buttons. Each PartN method creates
 * tooltip strings, buttons, menus, separators and boxes and stores them in numbered fields of
 * RibbonBuilder, and the methods hand objects to each other only through those fields. An object
 * initializer copies whatever a field holds at that moment, so tooltips must exist before their
 * buttons and buttons before their containers, and Part348 through Part359 must run in ascending
 * order.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
   public partial class Initialisation : IInitialisation
   {
      private sealed partial class RibbonBuilder
      {
         /// <summary>
         /// Builds the single large Differences button and its box, then the Mountain button, and
         /// ends by creating the tooltip that Part349's Histogram button reads from _3502.
         /// </summary>
         internal void Part348()
         {
            // The RibbonTrace.At arguments rise by one per step, from 1741 here to 1800 at the end
            // of Part359.
            RibbonTrace.At(1741);
            // SuperTip takes the current value of _3492, so that field has to be assigned before
            // this method runs or the button gets whatever _3492 held then.
            this._3490 = new RibbonDefinition.RibbonButton()
            {
               Label = "Differences",
               Action = "CreateDifferencePlot",
               Value = "Difference",
               SuperTip = this._3492,
               Image = "DifferencePlotIdentity",
               Activate = "Descriptives.DifferencePlot"
            };
            RibbonTrace.At(1742);
            // A Normal-style box holding one control; the Small-style boxes further down stack two
            // or three controls vertically instead.
            this._3488 = new RibbonDefinition.RibbonBox()
            {
               Style = RibbonDefinition.RibbonBox.BoxStyles.Normal,
               Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
               Items = new RibbonControl[]
                  {
                     this._3490,
                  }
            };
            RibbonTrace.At(1743);
            // Created before _3496 because the Mountain button's initializer reads _3498 at
            // construction time; swapping the two steps would leave SuperTip null or stale.
            this._3498 = new FormattedStringDefinition()
            {
               StringOnly = "Plot the folded empirical CDF of the differences between the measured values of the two methods."
            };
            RibbonTrace.At(1744);
            // Shares its Activate string with the other three difference-plot buttons but has no
            // Value, unlike the Differences button.
            this._3496 = new RibbonDefinition.RibbonButton()
            {
               Label = "Mountain",
               Action = "CreateMountainPlot",
               SuperTip = this._3498,
               Image = "MountainPlot",
               Activate = "Descriptives.DifferencePlot"
            };
            RibbonTrace.At(1745);
            this._3502 = new FormattedStringDefinition()
            {
               StringOnly = "Plot the distribution of the differences between the measured values of the two methods."
            };
         }

         /// <summary>
         /// Finishes the difference-plot group: Histogram and Precision buttons, the Small box that
         /// stacks them under Mountain, and an unlabelled separator.
         /// </summary>
         internal void Part349()
         {
            RibbonTrace.At(1746);
            // Depends on _3502 from the last step of Part348; running this method first would
            // build the button without its tooltip.
            this._3500 = new RibbonDefinition.RibbonButton()
            {
               Label = "Histogram",
               Action = "CreateHistogramDifferences",
               SuperTip = this._3502,
               Image = "Histogram",
               Activate = "Descriptives.DifferencePlot"
            };
            RibbonTrace.At(1747);
            this._3506 = new FormattedStringDefinition()
            {
               StringOnly = "Plot the imprecision of each method across the measuring interval."
            };
            RibbonTrace.At(1748);
            this._3504 = new RibbonDefinition.RibbonButton()
            {
               Label = "Precision",
               Action = "CreateRepeatability",
               SuperTip = this._3506,
               Image = "PrecisionProfile",
               Activate = "Descriptives.DifferencePlot"
            };
            RibbonTrace.At(1749);
            // Lists _3496, _3500 and _3504 in display order, so all three buttons must already be
            // built when this array is filled.
            this._3494 = new RibbonDefinition.RibbonBox()
            {
               Style = RibbonDefinition.RibbonBox.BoxStyles.Small,
               Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
               Items = new RibbonControl[]
                  {
                     this._3496,
                     this._3500,
                     this._3504,
                  }
            };
            RibbonTrace.At(1750);
            // Unlabelled, unlike the separators in Part350 and Part351 that serve as headings
            // inside the bias menu.
            this._3508 = new RibbonDefinition.RibbonSeparator();
         }

         /// <summary>
         /// Starts the contents of the Estimate Average Bias menu with the "Differences" heading
         /// and two buttons that differ only in Value and tooltip.
         /// </summary>
         internal void Part350()
         {
            RibbonTrace.At(1751);
            // A labelled separator used as a section heading inside the _3512 menu rather than
            // between boxes.
            this._3514 = new RibbonDefinition.RibbonSeparator()
            {
               Label = "Differences"
            };
            RibbonTrace.At(1752);
            this._3518 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the mean difference between the two methods."
            };
            RibbonTrace.At(1753);
            // Mean and Median Difference share Action "CreateDZFit" and Activate "DonZFit"; only
            // Value distinguishes which estimate the action receives.
            this._3516 = new RibbonDefinition.RibbonButton()
            {
               Label = "Mean Difference",
               Action = "CreateDZFit",
               Value = "Mean",
               SuperTip = this._3518,
               Activate = "DonZFit"
            };
            RibbonTrace.At(1754);
            this._3522 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the median difference between the two methods."
            };
            RibbonTrace.At(1755);
            this._3520 = new RibbonDefinition.RibbonButton()
            {
               Label = "Median Difference",
               Action = "CreateDZFit",
               Value = "Median",
               SuperTip = this._3522,
               Activate = "DonZFit"
            };
         }

         /// <summary>
         /// Adds the "Y on X" heading and the first two regression buttons of the bias menu.
         /// </summary>
         internal void Part351()
         {
            RibbonTrace.At(1756);
            this._3524 = new RibbonDefinition.RibbonSeparator()
            {
               Label = "Y on X"
            };
            RibbonTrace.At(1757);
            this._3528 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the relationship between the methods using linear regression.\r\n\r\nAssumes the X method is measured without error, or with very little error relative to the Y method."
            };
            RibbonTrace.At(1758);
            // The five regression buttons built here and in Part352–353 all use Action
            // "CreateXYFit" and Activate "YonXFit"; Value ("OrdinaryLS", "WeightedLS",
            // "OrdinaryDeming", "WeightedDeming", "PassingBablok") is the only thing that selects
            // the method.
            this._3526 = new RibbonDefinition.RibbonButton()
            {
               Label = "Ordinary Least Squares",
               Action = "CreateXYFit",
               Value = "OrdinaryLS",
               SuperTip = this._3528,
               Activate = "YonXFit"
            };
            RibbonTrace.At(1759);
            this._3532 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the relationship between the methods using weighted linear regression.\r\n\r\nAssumes the X method is measured without error, or with very little error relative to the Y method."
            };
            RibbonTrace.At(1760);
            this._3530 = new RibbonDefinition.RibbonButton()
            {
               Label = "Weighted Least Squares",
               Action = "CreateXYFit",
               Value = "WeightedLS",
               SuperTip = this._3532,
               Activate = "YonXFit"
            };
         }

         /// <summary>
         /// Builds the two Deming buttons and leaves the Passing-Bablok tooltip in _3544 for the
         /// button created at the start of Part353.
         /// </summary>
         internal void Part352()
         {
            RibbonTrace.At(1761);
            this._3536 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the relationship between the methods using ordinary Deming regression.\r\n\r\nAssumes the methods exhibit constant SD across the measuring interval."
            };
            RibbonTrace.At(1762);
            this._3534 = new RibbonDefinition.RibbonButton()
            {
               Label = "Ordinary Deming",
               Action = "CreateXYFit",
               Value = "OrdinaryDeming",
               SuperTip = this._3536,
               Activate = "YonXFit"
            };
            RibbonTrace.At(1763);
            this._3540 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the relationship between the methods using weighted Deming regression.\r\n\r\nAssumes the methods exhibit constant CV across the measuring interval."
            };
            RibbonTrace.At(1764);
            this._3538 = new RibbonDefinition.RibbonButton()
            {
               Label = "Weighted Deming",
               Action = "CreateXYFit",
               Value = "WeightedDeming",
               SuperTip = this._3540,
               Activate = "YonXFit"
            };
            RibbonTrace.At(1765);
            // Created here but read by _3542 in Part353, which is another cross-method ordering
            // dependency.
            this._3544 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the relationship between the methods using Passing & Bablok regression.\r\n\r\nAssumes the ratio of the errors is equal to slope²."
            };
         }

         /// <summary>
         /// Completes the bias menu and wraps it in its own box, then prepares the Residuals
         /// tooltip used by Part354.
         /// </summary>
         internal void Part353()
         {
            RibbonTrace.At(1766);
            // Menu items carry no Image; only the menu itself shows the "AverageBias" image.
            this._3542 = new RibbonDefinition.RibbonButton()
            {
               Label = "Passing-Bablok",
               Action = "CreateXYFit",
               Value = "PassingBablok",
               SuperTip = this._3544,
               Activate = "YonXFit"
            };
            RibbonTrace.At(1767);
            this._3546 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the average difference between two methods across the measuring interval.\r\n\r\nThe term bias is applicable when one of the methods is a reference method."
            };
            RibbonTrace.At(1768);
            // The nine items appear in array order: the Differences heading, Mean, Median, the Y
            // on X heading, then the five regression buttons. Every referenced field must be set
            // by this point, so all earlier parts must have run.
            this._3512 = new RibbonDefinition.RibbonMenu()
            {
               Items = new RibbonControl[]
                  {
                     this._3514,
                     this._3516,
                     this._3520,
                     this._3524,
                     this._3526,
                     this._3530,
                     this._3534,
                     this._3538,
                     this._3542
                  },
               Label = "Estimate Average Bias",
               SuperTip = this._3546,
               Image = "AverageBias"
            };
            RibbonTrace.At(1769);
            // The menu sits alone in a Normal box, like the single Differences button in Part348.
            this._3510 = new RibbonDefinition.RibbonBox()
            {
               Style = RibbonDefinition.RibbonBox.BoxStyles.Normal,
               Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
               Items = new RibbonControl[]
                  {
                     this._3512,
                  }
            };
            RibbonTrace.At(1770);
            // Stored now and read in Part354 by the Residuals button.
            this._3552 = new FormattedStringDefinition()
            {
               StringOnly = "Plot the residuals to check if the fitted model and assumptions are consistent with the data."
            };
         }

         /// <summary>
         /// Builds the fit-diagnostic pair, Residuals and Linearity, stacks them in a Small box,
         /// and prepares the Predict At tooltip for Part355.
         /// </summary>
         internal void Part354()
         {
            RibbonTrace.At(1771);
            // Its Activate string, "YonXFit.ResidualPlot", extends the regression buttons'
            // "YonXFit"; Linearity below does the same with ".Linearity".
            this._3550 = new RibbonDefinition.RibbonButton()
            {
               Label = "Residuals",
               Action = "CreateResidualPlot",
               SuperTip = this._3552,
               Image = "ResidualPlot",
               Activate = "YonXFit.ResidualPlot"
            };
            RibbonTrace.At(1772);
            this._3556 = new FormattedStringDefinition()
            {
               StringOnly = "Test if the relationship between the methods is linear across the measuring interval."
            };
            RibbonTrace.At(1773);
            this._3554 = new RibbonDefinition.RibbonButton()
            {
               Label = "Linearity",
               Action = "CreateLinearityPlot",
               SuperTip = this._3556,
               Image = "RunSequencePlot",
               Activate = "YonXFit.Linearity"
            };
            RibbonTrace.At(1774);
            // Holds only two controls, while the other Small boxes in this class hold three.
            this._3548 = new RibbonDefinition.RibbonBox()
            {
               Style = RibbonDefinition.RibbonBox.BoxStyles.Small,
               Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
               Items = new RibbonControl[]
                  {
                     this._3550,
                     this._3554
                  }
            };
            RibbonTrace.At(1775);
            this._3562 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the mean difference at given X value.\r\n\r\nThe term bias is applicable when one of the methods is a reference method."
            };
         }

         /// <summary>
         /// Builds Predict At and the two hypothesis-test buttons, each preceded by its tooltip,
         /// and none of them with an Image.
         /// </summary>
         internal void Part355()
         {
            RibbonTrace.At(1776);
            // Reads _3562, which is assigned at the end of Part354.
            this._3560 = new RibbonDefinition.RibbonButton()
            {
               Label = "Predict At",
               Action = "CreatePredictY",
               SuperTip = this._3562,
               Activate = "PredictY"
            };
            RibbonTrace.At(1777);
            this._3566 = new FormattedStringDefinition()
            {
               StringOnly = "Test if the two methods differ."
            };
            RibbonTrace.At(1778);
            // Test Equality and Test Equivalence share Activate "PredictY.HypothesisTest" but use
            // different Actions, so each button triggers its own handler name.
            this._3564 = new RibbonDefinition.RibbonButton()
            {
               Label = "Test Equality",
               Action = "TestEquality",
               SuperTip = this._3566,
               Activate = "PredictY.HypothesisTest"
            };
            RibbonTrace.At(1779);
            this._3570 = new FormattedStringDefinition()
            {
               StringOnly = "Test if the two methods are equivalent."
            };
            RibbonTrace.At(1780);
            this._3568 = new RibbonDefinition.RibbonButton()
            {
               Label = "Test Equivalence",
               Action = "TestEquivalence",
               SuperTip = this._3570,
               Activate = "PredictY.HypothesisTest"
            };
         }

         /// <summary>
         /// Boxes the prediction and test buttons, adds a separator, and begins the
         /// agreement-limits items with the Bland-Altman button.
         /// </summary>
         internal void Part356()
         {
            RibbonTrace.At(1781);
            // Needs all three buttons from Part355, in the order Predict At, Test Equality, Test
            // Equivalence.
            this._3558 = new RibbonDefinition.RibbonBox()
            {
               Style = RibbonDefinition.RibbonBox.BoxStyles.Small,
               Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
               Items = new RibbonControl[]
                  {
                     this._3560,
                     this._3564,
                     this._3568
                  }
            };
            RibbonTrace.At(1782);
            // Separates the prediction group from the agreement-limits box built in Part357.
            this._3572 = new RibbonDefinition.RibbonSeparator();
            RibbonTrace.At(1783);
            this._3580 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the agreement using Bland-Altman limits of agreement."
            };
            RibbonTrace.At(1784);
            // Both agreement buttons use Action "EstimateLoA2" and choose the method through
            // Value: "BlandAltman" here, "Percentile" for Quantiles.
            this._3578 = new RibbonDefinition.RibbonButton()
            {
               Label = "Bland-Altman",
               Action = "EstimateLoA2",
               Value = "BlandAltman",
               SuperTip = this._3580,
               Activate = "DonZFit"
            };
            RibbonTrace.At(1785);
            // Assigned here for the Quantiles button constructed at the start of Part357.
            this._3584 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the agreement using non-parametric limits of agreement."
            };
         }

         /// <summary>
         /// Completes the agreement group: the Quantiles button, a menu with its own action, the
         /// box holding that menu, and a trailing separator.
         /// </summary>
         internal void Part357()
         {
            RibbonTrace.At(1786);
            this._3582 = new RibbonDefinition.RibbonButton()
            {
               Label = "Quantiles",
               Action = "EstimateLoA2",
               Value = "Percentile",
               SuperTip = this._3584,
               Activate = "DonZFit"
            };
            RibbonTrace.At(1787);
            this._3586 = new FormattedStringDefinition()
            {
               StringOnly = "Estimate the agreement between two methods across the measuring interval."
            };
            RibbonTrace.At(1788);
            // Unlike the bias menu, this menu sets its own Action "EstimateLoA" and Activate
            // "DonZFit" besides its items. The menu action name differs from the "EstimateLoA2"
            // used by its two buttons.
            this._3576 = new RibbonDefinition.RibbonMenu()
            {
               Action = "EstimateLoA",
               Items = new RibbonControl[]
                  {
                     this._3578,
                     this._3582
                  },
               Activate = "DonZFit",
               Label = "Estimate Agreement Limits",
               SuperTip = this._3586,
               Image = "LoA"
            };
            RibbonTrace.At(1789);
            // Places the menu alone in a Normal box, so _3576 must already be built.
            this._3574 = new RibbonDefinition.RibbonBox()
            {
               Style = RibbonDefinition.RibbonBox.BoxStyles.Normal,
               Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
               Items = new RibbonControl[]
                  {
                     this._3576,
                  }
            };
            RibbonTrace.At(1790);
            this._3588 = new RibbonDefinition.RibbonSeparator();
         }

         /// <summary>
         /// Builds the measuring-interval buttons, which have images but no Activate string, and
         /// prepares the tooltip for Restrict to Group.
         /// </summary>
         internal void Part358()
         {
            RibbonTrace.At(1791);
            this._3594 = new FormattedStringDefinition()
            {
               StringOnly = "Adjust the measuring interval across which the relationship between the methods is linear."
            };
            RibbonTrace.At(1792);
            // No Value is set here; Adjust Interval, Add Partition and Restrict to Group each use
            // a distinct Action.
            this._3592 = new RibbonDefinition.RibbonButton()
            {
               Label = "Adjust Interval",
               Action = "AdjustMeasuringInterval",
               SuperTip = this._3594,
               Image = "MeasuringInterval"
            };
            RibbonTrace.At(1793);
            this._3598 = new FormattedStringDefinition()
            {
               StringOnly = "Partition the measuring interval into subsets where there is a fixed relationship between the methods."
            };
            RibbonTrace.At(1794);
            this._3596 = new RibbonDefinition.RibbonButton()
            {
               Label = "Add Partition",
               Action = "AddPartition",
               SuperTip = this._3598,
               Image = "Partition"
            };
            RibbonTrace.At(1795);
            // Assigned here and read by _3600 in Part359.
            this._3602 = new FormattedStringDefinition()
            {
               StringOnly = "Restrict the fit to a group of observations."
            };
         }

         /// <summary>
         /// Ends this sequence by boxing the interval buttons, adding a separator, and creating two
         /// press buttons labelled Descriptives and Fit.
         /// </summary>
         internal void Part359()
         {
            RibbonTrace.At(1796);
            this._3600 = new RibbonDefinition.RibbonButton()
            {
               Label = "Restrict to Group",
               Action = "RestrictFit",
               SuperTip = this._3602,
               Image = "RestrictFit"
            };
            RibbonTrace.At(1797);
            // Needs _3592 and _3596 from Part358 as well as _3600 from this method.
            this._3590 = new RibbonDefinition.RibbonBox()
            {
               Style = RibbonDefinition.RibbonBox.BoxStyles.Small,
               Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
               Items = new RibbonControl[]
                  {
                     this._3592,
                     this._3596,
                     this._3600
                  }
            };
            RibbonTrace.At(1798);
            this._3604 = new RibbonDefinition.RibbonSeparator();
            RibbonTrace.At(1799);
            // These press buttons set only Action and Label, with no tooltip, image or Activate;
            // their Actions are "RemoveDescriptivesTask" and "RemoveFitTask".
            this._3610 = new RibbonDefinition.RibbonPressButton()
            {
               Action = "RemoveDescriptivesTask",
               Label = "Descriptives"
            };
            RibbonTrace.At(1800);
            this._3612 = new RibbonDefinition.RibbonPressButton()
            {
               Action = "RemoveFitTask",
               Label = "Fit"
            };
         }
      }
   }
}
