/*
 * Builds part of the add-in's ribbon definition: tooltip text, buttons, gallery item sets,
 * galleries, separators, a menu, a group and the tab itself. Each result is stored in a numbered
 * field of RibbonBuilder. Every step first calls RibbonTrace.At with its own number, and these
 * numbers rise in order through each method. Nodes point at each other only through these fields,
 * and an object initializer copies whatever the field holds at that moment. So a field must be
 * assigned before any node that reads it is built, or that node keeps a null child. This sets the
 * order in which the PartNN methods must run.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
		sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Builds the top of the hierarchy from the inside out: menu, then box, then group,
			/// then tab. Each step reads the field assigned just before it. Running these steps in
			/// any other order would leave null items in the parents.
			/// </summary>
			internal void Part39()
			{
				RibbonTrace.At(196);
				// The array copies the current value of each listed field. Every one of them, and
				// the tooltip _400, must already be assigned when Part39 runs. Assigning a field
				// again afterwards does not change this menu.
				this._236 = new RibbonDefinition.RibbonMenu
				{
					Items = new RibbonDefinition.RibbonControl[] {this._238,this._242,this._246,this._248,this._252,this._256,this._284,this._286,this._290,this._294,this._296,this._300,this._302,this._306,this._308,this._310,this._312,this._314,this._316,this._318,this._322,this._326,this._328,this._332,this._336,this._340,this._344,this._346,this._350,this._354,this._356,this._360,this._364,this._366,this._370,this._374,this._376,this._380,this._382,this._386,this._390,this._394,this._396},
					Label = " ",
					SuperTip = this._400,
					Image = "IxmeRaL"
				};
				RibbonTrace.At(197);
				// The box holds only the menu built above. Its style and layout are the enum
				// defaults.
				this._234 = new RibbonDefinition.RibbonBox
				{
					Style = RibbonBox.BoxStyles.Default,
					Layout = RibbonBox.Layouts.Default,
					Items = new RibbonDefinition.RibbonControl[] {this._236}
				};
				RibbonTrace.At(198);
				// This group is the last entry in the tab's Groups array below. It must exist
				// before the tab is built.
				this._232 = new RibbonDefinition.RibbonGroup
				{
					AutoScale = true,
					Items = new RibbonDefinition.RibbonControl[] {this._234},
					Label = " ",
					Image = "IxmeRa"
				};
				RibbonTrace.At(199);
				// The tab is placed after the tab with id TabData. Its Groups array copies the 19
				// listed fields as they stand now, so the 18 groups not built in this method must
				// already be assigned.
				this._4 = new RibbonDefinition.RibbonTab
				{
					Label = "Ixmera",
					KeyTip = "XA",
					InsertAfter = "TabData",
					Groups = new RibbonDefinition.RibbonControl[] {this._6,this._16,this._24,this._60,this._126,this._196,this._198,this._200,this._202,this._204,this._206,this._208,this._210,this._212,this._214,this._216,this._218,this._220,this._232},
					Id = "IxmeRa3"
				};
				RibbonTrace.At(200);
				// The tooltip is assigned at the end of Part39. Any node that reads _410 has to be
				// built after this method returns.
				this._410 = new FormattedStringDefinition
				{
					StringOnly = "Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis."
				};
			}
			/// <summary>
			/// Assembles the histogram gallery. The "More..." button and both tooltips are built in
			/// this method first. The gallery item set _418 must already be assigned.
			/// </summary>
			internal void Part42()
			{
				RibbonTrace.At(211);
				this._434 = new FormattedStringDefinition
				{
					StringOnly = "Plot the frequency distribution."
				};
				RibbonTrace.At(212);
				// Value "Default" is given here and on the other "More..." buttons. The
				// Frequencies button in Part53 is the one button in this file that sets no Value.
				this._432 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateHistogram",
					Value = "Default",
					Activate = "FrequencyDistribution.Histogram",
					Label = "More...",
					SuperTip = this._434
				};
				RibbonTrace.At(213);
				this._436 = new FormattedStringDefinition
				{
					StringOnly = "Plot the frequency distribution to visualize the location, dispersion, and shape of the distribution."
				};
				RibbonTrace.At(214);
				// A gallery joins two parts: a set of selectable items (Items) and a Commands
				// array. Here the Commands array holds just the "More..." button. The same shape
				// is repeated for the univariate, CDF, normal, frequency and whole-to-part
				// galleries.
				this._416 = new RibbonDefinition.RibbonGallery
				{
					Items = this._418,
					Commands = new RibbonDefinition.RibbonControl[] {this._432},
					Label = "Histogram",
					SuperTip = this._436,
					Image = "Histogram"
				};
				RibbonTrace.At(215);
				// The tooltip is prepared here, at the end of the method, for a node built after
				// Part42.
				this._444 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed values."
				};
			}
			/// <summary>
			/// Assembles the univariate plot gallery, with its item set, its "More..." button and
			/// both tooltips. Every child is assigned before the gallery that reads it.
			/// </summary>
			internal void Part48()
			{
				RibbonTrace.At(241);
				// Three columns of 128×32 items. The frequency galleries further down use 128×128.
				// All 15 listed items must already be assigned. The Activate string is the same
				// one the "More..." button below uses.
				this._440 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems
				{
					Columns = 3,
					Rows = 0,
					ItemHeight = 32,
					ItemWidth = 128,
					GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.None,
					Activate = "Descriptives.UnivariatePlot",
					GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] {this._442,this._446,this._450,this._454,this._456,this._460,this._464,this._466,this._470,this._474,this._476,this._480,this._484,this._486,this._490}
				};
				RibbonTrace.At(242);
				this._496 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum."
				};
				RibbonTrace.At(243);
				this._494 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateUnivariatePlot",
					Value = "Default",
					Activate = "Descriptives.UnivariatePlot",
					Label = "More...",
					SuperTip = this._496
				};
				RibbonTrace.At(244);
				// The text matches _496 exactly, but this is a separate object. The button reads
				// _496 and the gallery reads _498, so editing one tooltip leaves the other
				// unchanged.
				this._498 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum."
				};
				RibbonTrace.At(245);
				this._438 = new RibbonDefinition.RibbonGallery
				{
					Items = this._440,
					Commands = new RibbonDefinition.RibbonControl[] {this._494},
					Label = "Univariate",
					SuperTip = this._498,
					Image = "UnivariatePlot"
				};
			}
			/// <summary>
			/// Assembles the empirical CDF gallery. The item set _502 must be assigned before this
			/// method runs.
			/// </summary>
			internal void Part50()
			{
				RibbonTrace.At(251);
				this._514 = new FormattedStringDefinition
				{
					StringOnly = "Plot the empirical cumulative distribution function."
				};
				RibbonTrace.At(252);
				// Like the other "More..." buttons, this one shares its Activate string with
				// nothing else in this file except the matching gallery's context.
				this._512 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateECDFPlot",
					Value = "Default",
					Activate = "EmpericalCDF.CDFPlot",
					Label = "More...",
					SuperTip = this._514
				};
				RibbonTrace.At(253);
				this._516 = new FormattedStringDefinition
				{
					StringOnly = "Plot the empirical cumulative distribution function to visualize the shape of the distribution."
				};
				RibbonTrace.At(254);
				this._500 = new RibbonDefinition.RibbonGallery
				{
					Items = this._502,
					Commands = new RibbonDefinition.RibbonControl[] {this._512},
					Label = "CDF",
					SuperTip = this._516,
					Image = "CDFPlot"
				};
				RibbonTrace.At(255);
				// This tooltip is assigned at the end of Part50. A node built later reads it.
				this._524 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed values against the quantile of the theoretical normal distribution as a scatter plot and the fitted Normal distribution as a line."
				};
			}
			/// <summary>
			/// Builds the normal plot gallery and then starts the frequency section. The button
			/// reads _532 and the gallery reads _520. Both must already hold their values when this
			/// method is called.
			/// </summary>
			internal void Part52()
			{
				RibbonTrace.At(261);
				this._530 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateNormalPlot",
					Value = "Default",
					Activate = "Normality.NormalPlot",
					Label = "More...",
					SuperTip = this._532
				};
				RibbonTrace.At(262);
				this._534 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed values against the theoretical normal distribution to visualize the extent to which the variable is normally distributed. "
				};
				RibbonTrace.At(263);
				this._518 = new RibbonDefinition.RibbonGallery
				{
					Items = this._520,
					Commands = new RibbonDefinition.RibbonControl[] {this._530},
					Label = "Normal",
					SuperTip = this._534,
					Image = "NormalPlot"
				};
				RibbonTrace.At(264);
				// An unlabelled separator. The one built in Part56 carries the label "Hypothesis
				// Tests".
				this._536 = new RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(265);
				this._540 = new FormattedStringDefinition
				{
					StringOnly = "Show the frequency distribution - frequencies, relative frequencies, and cumulative frequencies of a discrete variable."
				};
			}
			internal void Part53()
			{
				RibbonTrace.At(266);
				// No Value is set on this button, so Value keeps whatever default RibbonButton
				// gives it.
				this._538 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateDefaultCategoricalTasks",
					Activate = "Frequencies.Frequencies",
					Label = "Frequencies",
					SuperTip = this._540
				};
				RibbonTrace.At(267);
				this._548 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed frequencies as a bar plot."
				};
				RibbonTrace.At(268);
				// Unlike the button values, the gallery item's Value comes from a constant on
				// FrequenciesTask.GalleryIds rather than a string literal. Keep the two in step by
				// changing the constant, not this line.
				this._546 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem
				{
					Value = IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.GalleryIds.Frequency,
					Label = "Frequency Bar",
					SuperTip = this._548,
					Image = "FrequencyPlotGalleryBar"
				};
				RibbonTrace.At(269);
				// Four columns of 128×128 items, holding only the bar item above. The
				// whole-to-part set in Part55 uses the same layout with two items.
				this._544 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems
				{
					Columns = 4,
					Rows = 0,
					ItemHeight = 128,
					ItemWidth = 128,
					GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.None,
					Activate = "Frequencies.FrequencyPlot",
					GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] {this._546}
				};
				RibbonTrace.At(270);
				this._552 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed frequencies."
				};
			}

			/// <summary>
			/// Finishes the frequency gallery and starts the whole-to-part items. The stacked-bar
			/// item built here is read by the item set in Part55, so Part54 must run first.
			/// </summary>
			internal void Part54()
			{
				RibbonTrace.At(271);
				// The Action, Value and Activate are the same as on _568 in Part55. The two
				// buttons differ only in their tooltip and in which gallery lists them.
				this._550 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateFrequencyPlot",
					Value = "Default",
					Activate = "Frequencies.FrequencyPlot",
					Label = "More...",
					SuperTip = this._552
				};
				RibbonTrace.At(272);
				this._554 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed frequencies to visualize the frequency distribution."
				};
				RibbonTrace.At(273);
				this._542 = new RibbonDefinition.RibbonGallery
				{
					Items = this._544,
					Commands = new RibbonDefinition.RibbonControl[] {this._550},
					Label = "Frequency",
					SuperTip = this._554,
					Image = "FrequencyPlot"
				};
				RibbonTrace.At(274);
				this._562 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed relative frequencies as stacked bars."
				};
				RibbonTrace.At(275);
				this._560 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem
				{
					Value = IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.GalleryIds.RelativeFrequenciesStacked,
					Label = "Stacked Frequency Bar",
					SuperTip = this._562,
					Image = "FrequencyPlotGalleryBarStacked100"
				};
			}
			internal void Part55()
			{
				RibbonTrace.At(276);
				this._566 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed relative frequencies as sectors of a circle."
				};
				RibbonTrace.At(277);
				this._564 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem
				{
					Value = IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.GalleryIds.RelativeFrequenciesPie,
					Label = "Pie",
					SuperTip = this._566,
					Image = "FrequencyPlotGalleryPie"
				};
				RibbonTrace.At(278);
				// Reads _560 from Part54 and _564 from just above. The array order gives the item
				// order: stacked bar first, then pie.
				this._558 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems
				{
					Columns = 4,
					Rows = 0,
					ItemHeight = 128,
					ItemWidth = 128,
					GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.None,
					Activate = "Frequencies.FrequencyPlot",
					GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] {this._560,this._564}
				};
				RibbonTrace.At(279);
				this._570 = new FormattedStringDefinition
				{
					StringOnly = "Plot the relative frequency distribution."
				};
				RibbonTrace.At(280);
				this._568 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateFrequencyPlot",
					Value = "Default",
					Activate = "Frequencies.FrequencyPlot",
					Label = "More...",
					SuperTip = this._570
				};
			}

			internal void Part56()
			{
				RibbonTrace.At(281);
				this._572 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed relative frequencies to visualize the frequency of a class relative to the whole."
				};
				RibbonTrace.At(282);
				// The whole-to-part gallery uses the item set from Part55 and the button _568.
				this._556 = new RibbonDefinition.RibbonGallery
				{
					Items = this._558,
					Commands = new RibbonDefinition.RibbonControl[] {this._568},
					Label = "Whole-to-Part",
					SuperTip = this._572,
					Image = "FrequencyPlotStacked1"
				};
				RibbonTrace.At(283);
				// This labelled separator begins the hypothesis test buttons that follow.
				this._574 = new RibbonDefinition.RibbonSeparator
				{
					Label = "Hypothesis Tests"
				};
				RibbonTrace.At(284);
				// The \r\n\r\n pairs split the tooltip into a one-line summary and a detail
				// paragraph. The other test tooltips use the same pattern.
				this._578 = new FormattedStringDefinition
				{
					StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000."
				};
				RibbonTrace.At(285);
				// The three normality buttons share the same Action and Activate. Only Value
				// differs ("ShapiroWilk", "AndersonDarling", "KolmogorovSmirnov"), so Value is the
				// field that tells them apart.
				this._576 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateNormalityTest",
					Value = "ShapiroWilk",
					Activate = "Normality.HypothesisTest",
					Label = "Shapiro-Wilk",
					SuperTip = this._578
				};
			}

			internal void Part57()
			{
				RibbonTrace.At(286);
				this._582 = new FormattedStringDefinition
				{
					StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality."
				};
				RibbonTrace.At(287);
				this._580 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateNormalityTest",
					Value = "AndersonDarling",
					Activate = "Normality.HypothesisTest",
					Label = "Anderson-Darling",
					SuperTip = this._582
				};
				RibbonTrace.At(288);
				this._586 = new FormattedStringDefinition
				{
					StringOnly = "Test if the distribution is normal.\r\n\r\nMainly of historical interest and for educational use only."
				};
				RibbonTrace.At(289);
				this._584 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateNormalityTest",
					Value = "KolmogorovSmirnov",
					Activate = "Normality.HypothesisTest",
					Label = "Kolmogorov-Smirnov",
					SuperTip = this._586
				};
				RibbonTrace.At(290);
				// An unlabelled separator that follows the normality tests. The location tests in
				// Part58 come after it.
				this._588 = new RibbonDefinition.RibbonSeparator();
			}

			internal void Part58()
			{
				RibbonTrace.At(291);
				this._592 = new FormattedStringDefinition
				{
					StringOnly = "Test if the mean is equal to a hypothesized value when the population standard deviation is known."
				};
				RibbonTrace.At(292);
				// The location tests use the plain Activate string "Location", with no dotted
				// part, while the other buttons here use names with a dot. Value ("Z", "StudentT")
				// picks the test passed with Distribution.CreateLocationTest.
				this._590 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateLocationTest",
					Value = "Z",
					Activate = "Location",
					Label = "Z",
					SuperTip = this._592
				};
				RibbonTrace.At(293);
				this._596 = new FormattedStringDefinition
				{
					StringOnly = "Test if the mean is equal to a hypothesized value.\r\n\r\nAssumes the population is normally distributed. Due to central limit theorem, the test may still be useful when this assumption is not true if the sample size is moderate. However, the Wilcoxon test may be more powerful in this situation."
				};
				RibbonTrace.At(294);
				this._594 = new RibbonDefinition.RibbonButton
				{
					Action = "Distribution.CreateLocationTest",
					Value = "StudentT",
					Activate = "Location",
					Label = "Student's t",
					SuperTip = this._596
				};
				RibbonTrace.At(295);
				// This tooltip is assigned at the end of Part58. A button built afterwards must
				// read _600 only after this method has run.
				this._600 = new FormattedStringDefinition
				{
					StringOnly = "Test if the mean/median is equal to a hypothesized value.\r\n\r\nAssumes the population distribution is symmetric. The mean, median, and pseudo-median are equivalent when the distribution is symmetric, so the hypothesis can be formulated in terms of any of these parameters."
				};
			}
		}
	}
}
