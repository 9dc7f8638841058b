/*
 * Builds, step by step, the ribbon controls for a categorical group-comparison analysis and the
 * first controls of a paired-comparison one. The controls include supertip texts, buttons,
 * galleries, menus, separators, boxes, a group, a task and a ribbon definition. Each PartNNN
 * method creates a few controls and stores them in numbered fields of the shared RibbonBuilder,
 * and later methods build containers from those fields. A method that reads a field must therefore
 * run after the method that fills it, or the container array picks up null. RibbonTrace.At is
 * called with a rising step number before each construction.
 */
using IxmeRa.Analyses.CompareGroups;
using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder {
			/// <summary>
			/// Reads _2010 and _2020, which none of these methods assigns, so they must already
			/// hold the frequency gallery's items and its command. The gallery is then wrapped
			/// alone in a horizontal box stored in _2006, which Part209 places first in the group.
			/// </summary>
			internal void Part201() {
				RibbonTrace.At(1006);
				// Each supertip text is built and stored before the control that points at it, so
				// the SuperTip assignment never reads a field that has not been set yet.
				_2024 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2024.StringOnly = "Plot the observed frequencies to visualize the frequency distributions and compare them.";
				RibbonTrace.At(1007);
				RibbonGallery frequencyGallery = new RibbonGallery();
				frequencyGallery.Items = _2010;
				frequencyGallery.Commands = new RibbonControl[] {_2020};
				frequencyGallery.Label = "Frequency";
				frequencyGallery.SuperTip = _2024;
				frequencyGallery.Image = "FrequencyPlotGrouped";
				// _2008 is read a few lines below to fill the box, so this assignment has to come
				// first.
				_2008 = frequencyGallery;
				RibbonTrace.At(1008);
				RibbonBox frequencyBox = new RibbonBox();
				frequencyBox.Style = RibbonBox.BoxStyles.Horizontal;
				frequencyBox.Layout = RibbonBox.Layouts.Default;
				frequencyBox.Items = new RibbonControl[] {_2008};
				_2006 = frequencyBox;
				RibbonTrace.At(1009);
				_2030 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2030.StringOnly = "Show the joint and conditional frequency distributions - frequencies, and relative frequencies.";
				RibbonTrace.At(1010);
				RibbonButton contingencyTableButton = new RibbonButton();
				// No Value is set, so Action alone identifies this button; the estimate and test
				// buttons below share an Action and use Value to tell variants apart.
				contingencyTableButton.Action = "CreateContingencyTable";
				contingencyTableButton.Activate = "Frequencies.ContingencyTable";
				contingencyTableButton.Label = "Contingency Table";
				contingencyTableButton.SuperTip = _2030;
				// Kept for Part202, which wraps it in a vertical box.
				_2028 = contingencyTableButton;
			}
			/// <summary>
			/// Continues from Part201: boxes the contingency-table button, adds an unlabelled
			/// separator, builds the proportion-difference button and prepares the supertip that
			/// Part203 gives to the proportion-ratio button.
			/// </summary>
			internal void Part202() {
				RibbonTrace.At(1011);
				RibbonBox contingencyTableBox = new RibbonBox();
				contingencyTableBox.Style = RibbonBox.BoxStyles.Vertical;
				contingencyTableBox.Layout = RibbonBox.Layouts.Default;
				contingencyTableBox.Items = new RibbonControl[] {_2028};
				_2026 = contingencyTableBox;
				RibbonTrace.At(1012);
				// Unlabelled separator, placed by Part209 between the contingency-table box and
				// the proportions box.
				_2032 = new RibbonSeparator();
				RibbonTrace.At(1013);
				_2040 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2040.StringOnly = "Estimate the difference of proportions (also known as risk difference).";
				RibbonTrace.At(1014);
				RibbonButton proportionDifferenceButton = new RibbonButton();
				// The three effect-size buttons share Action CreateParameterEstimate and Activate
				// Proportions; only Value (here ProportionDifference) says which estimate is
				// requested.
				proportionDifferenceButton.Action = "CreateParameterEstimate";
				proportionDifferenceButton.Value = "ProportionDifference";
				proportionDifferenceButton.Activate = "Proportions";
				proportionDifferenceButton.Label = "Proportion Difference";
				proportionDifferenceButton.SuperTip = _2040;
				_2038 = proportionDifferenceButton;
				RibbonTrace.At(1015);
				// Built here but consumed by Part203, so Part203 must not run before this method.
				_2044 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2044.StringOnly = "Estimate the ratio of proportions (also known as risk ratio).";
			}
			/// <summary>
			/// Finishes the ratio and odds-ratio buttons and collects all three estimate buttons
			/// into the Estimate Effect Size menu stored in _2036.
			/// </summary>
			internal void Part203() {
				RibbonTrace.At(1016);
				RibbonButton proportionRatioButton = new RibbonButton();
				proportionRatioButton.Action = "CreateParameterEstimate";
				proportionRatioButton.Value = "ProportionRatio";
				proportionRatioButton.Activate = "Proportions";
				proportionRatioButton.Label = "Proportion Ratio";
				proportionRatioButton.SuperTip = _2044;
				_2042 = proportionRatioButton;
				RibbonTrace.At(1017);
				_2048 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2048.StringOnly = "Estimate the odds ratio.";
				RibbonTrace.At(1018);
				RibbonButton oddsRatioButton = new RibbonButton();
				oddsRatioButton.Action = "CreateParameterEstimate";
				oddsRatioButton.Value = "OddsRatio";
				oddsRatioButton.Activate = "Proportions";
				oddsRatioButton.Label = "Odds Ratio";
				oddsRatioButton.SuperTip = _2048;
				_2046 = oddsRatioButton;
				RibbonTrace.At(1019);
				_2050 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2050.StringOnly = "Estimate the effect size between the parameters of the populations the samples represent.";
				RibbonTrace.At(1020);
				RibbonMenu estimateMenu = new RibbonMenu();
				// Menu order follows this array: difference, ratio, odds ratio. _2038 comes from
				// Part202 and the other two from this method.
				estimateMenu.Items = new RibbonControl[] {_2038, _2042, _2046};
				estimateMenu.Label = "Estimate Effect Size";
				estimateMenu.SuperTip = _2050;
				estimateMenu.Image = "Estimator";
				_2036 = estimateMenu;
			}
			/// <summary>
			/// Starts the first section of the test menu: a separator labelled 2 x 2, followed by
			/// the Fisher exact and Score Z buttons.
			/// </summary>
			internal void Part204() {
				RibbonTrace.At(1021);
				// A labelled separator serves as a section heading once Part206 puts it into the
				// test menu.
				_2054 = new RibbonSeparator();
				((RibbonSeparator)_2054).Label = "2 x 2";
				RibbonTrace.At(1022);
				_2058 = new IxmeRa.Stdlib.FormattedStringDefinition();
				// StringOnly takes plain text; each \r\n\r\n pair leaves a blank line between
				// paragraphs of the supertip.
				_2058.StringOnly = "Test if the two proportions are equal, or alternatively, for independence of the variables.\r\n\r\nUses hypergeometric distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level. Recommended for small sample sizes or sparse data.\r\n\r\nAssumes both marginal distributions are fixed. Although not naturally fixed in most studies, this test still applies by conditioning on the marginal totals.";
				RibbonTrace.At(1023);
				RibbonButton fisherButton = new RibbonButton();
				// All four test buttons share Action CreateProportionsDifferenceTest and Activate
				// Proportions. Value selects the test: Fisher here, then ScoreZ, PearsonX2 and
				// LikelihoodRatioX2.
				fisherButton.Action = "CreateProportionsDifferenceTest";
				fisherButton.Value = "Fisher";
				fisherButton.Activate = "Proportions";
				fisherButton.Label = "Fisher Exact";
				fisherButton.SuperTip = _2058;
				_2056 = fisherButton;
				RibbonTrace.At(1024);
				_2062 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2062.StringOnly = "Test if the two proportions are equal, or alternatively, for independence of the variables. \u00A0\r\n\r\nUses the unconditional score statistic and computes an asymptotic p-value. Equivalent to Pearson’s X² test.";
				RibbonTrace.At(1025);
				RibbonButton scoreZButton = new RibbonButton();
				scoreZButton.Action = "CreateProportionsDifferenceTest";
				scoreZButton.Value = "ScoreZ";
				scoreZButton.Activate = "Proportions";
				scoreZButton.Label = "Score Z";
				scoreZButton.SuperTip = _2062;
				_2060 = scoreZButton;
			}
			/// <summary>
			/// Builds the second section of the test menu, headed by a separator labelled R x C,
			/// with the Pearson X² and likelihood-ratio G² buttons.
			/// </summary>
			internal void Part205() {
				RibbonTrace.At(1026);
				_2064 = new RibbonSeparator();
				((RibbonSeparator)_2064).Label = "R x C";
				RibbonTrace.At(1027);
				_2068 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2068.StringOnly = "Test if the proportions are equal, or alternatively, for independence of the variables.\r\n\r\nUses the unconditional score statistic and computes an asymptotic p-value.";
				RibbonTrace.At(1028);
				RibbonButton pearsonButton = new RibbonButton();
				pearsonButton.Action = "CreateProportionsDifferenceTest";
				pearsonButton.Value = "PearsonX2";
				pearsonButton.Activate = "Proportions";
				pearsonButton.Label = "Pearson's X²";
				pearsonButton.SuperTip = _2068;
				_2066 = pearsonButton;
				RibbonTrace.At(1029);
				_2072 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2072.StringOnly = "Test if the proportions are equal, or alternatively, for independence of the variables. \u00A0\r\n\r\nUses the unconditional likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nPearson X² usually converges to the chi-squared distribution more quickly than G².";
				RibbonTrace.At(1030);
				RibbonButton likelihoodRatioButton = new RibbonButton();
				likelihoodRatioButton.Action = "CreateProportionsDifferenceTest";
				likelihoodRatioButton.Value = "LikelihoodRatioX2";
				likelihoodRatioButton.Activate = "Proportions";
				likelihoodRatioButton.Label = "Likelihood Ratio G²";
				likelihoodRatioButton.SuperTip = _2072;
				_2070 = likelihoodRatioButton;
			}
			/// <summary>
			/// Assembles the test menu from the six controls built in Part204 and Part205. It then
			/// stacks that menu under the estimate menu in a vertical box and builds the mosaic
			/// button.
			/// </summary>
			internal void Part206() {
				RibbonTrace.At(1031);
				_2074 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2074.StringOnly = "Test for equality of the proportions of the populations the samples represent, or alternatively, test for statistical independence of the variables.";
				RibbonTrace.At(1032);
				RibbonMenu testMenu = new RibbonMenu();
				// Array order sets what the menu shows: the 2 x 2 separator heads Fisher and Score
				// Z, and the R x C separator heads Pearson and G². Reordering entries would put
				// tests under the wrong heading.
				testMenu.Items = new RibbonControl[] {_2054, _2056, _2060, _2064, _2066, _2070};
				testMenu.Label = "Test Proportions";
				testMenu.SuperTip = _2074;
				testMenu.Image = "TestProportions";
				_2052 = testMenu;
				RibbonTrace.At(1033);
				RibbonBox proportionsBox = new RibbonBox();
				proportionsBox.Style = RibbonBox.BoxStyles.Vertical;
				proportionsBox.Layout = RibbonBox.Layouts.Default;
				// The vertical style stacks the two menus, estimate above test, in one column of
				// the group.
				proportionsBox.Items = new RibbonControl[] {_2036, _2052};
				_2034 = proportionsBox;
				RibbonTrace.At(1034);
				_2080 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2080.StringOnly = "Plot the observed frequencies and shade the cells by the magnitude of the residuals to visualize the association between the variables.";
				RibbonTrace.At(1035);
				RibbonButton mosaicButton = new RibbonButton();
				mosaicButton.Action = "CreateMosaicPlot";
				mosaicButton.Activate = "Proportions.MosaicPlot";
				mosaicButton.Label = "Mosaic";
				mosaicButton.SuperTip = _2080;
				mosaicButton.Image = "MosaicPlot";
				_2078 = mosaicButton;
			}
			/// <summary>
			/// Boxes the mosaic button and adds a separator. It then builds the two remove press
			/// buttons and the separator that open the Tasks menu in Part208.
			/// </summary>
			internal void Part207() {
				RibbonTrace.At(1036);
				RibbonBox mosaicBox = new RibbonBox();
				mosaicBox.Style = RibbonBox.BoxStyles.Horizontal;
				mosaicBox.Layout = RibbonBox.Layouts.Default;
				mosaicBox.Items = new RibbonControl[] {_2078};
				_2076 = mosaicBox;
				RibbonTrace.At(1037);
				_2082 = new RibbonSeparator();
				RibbonTrace.At(1038);
				// RibbonPressButton is a separate control type from RibbonButton; these two set
				// only Action and Label, with no supertip or Value.
				RibbonPressButton removeFrequenciesButton = new RibbonPressButton();
				removeFrequenciesButton.Action = "RemoveFrequenciesTask";
				removeFrequenciesButton.Label = "Frequencies";
				_2088 = removeFrequenciesButton;
				RibbonTrace.At(1039);
				RibbonPressButton removeProportionsButton = new RibbonPressButton();
				removeProportionsButton.Action = "RemoveProportionsTask";
				removeProportionsButton.Label = "Proportions";
				_2090 = removeProportionsButton;
				RibbonTrace.At(1040);
				_2092 = new RibbonSeparator();
			}
			/// <summary>
			/// Builds the Reset button and the Tasks menu, which lists the two remove buttons, a
			/// separator and then Reset. The menu is wrapped in the horizontal box _2084.
			/// </summary>
			internal void Part208() {
				RibbonTrace.At(1041);
				_2096 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2096.StringOnly = "Reset the analysis to the saved defaults.";
				RibbonTrace.At(1042);
				RibbonButton resetButton = new RibbonButton();
				resetButton.Action = "ResetDefaultTasks";
				resetButton.Label = "Reset";
				resetButton.SuperTip = _2096;
				_2094 = resetButton;
				RibbonTrace.At(1043);
				_2098 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2098.StringOnly = "Remove plots, estimators and tests from the analysis.";
				RibbonTrace.At(1044);
				RibbonMenu tasksMenu = new RibbonMenu();
				tasksMenu.Items = new RibbonControl[] {_2088, _2090, _2092, _2094};
				tasksMenu.Label = "Tasks";
				tasksMenu.SuperTip = _2098;
				tasksMenu.Image = "Tasks";
				_2086 = tasksMenu;
				RibbonTrace.At(1045);
				RibbonBox tasksBox = new RibbonBox();
				tasksBox.Style = RibbonBox.BoxStyles.Horizontal;
				tasksBox.Layout = RibbonBox.Layouts.Default;
				tasksBox.Items = new RibbonControl[] {_2086};
				_2084 = tasksBox;
			}
			/// <summary>
			/// Closes the Compare Groups ribbon by putting the group into a task and the task into
			/// a RibbonDefinition, then starts the paired-comparison controls. Reads _1754 and
			/// _1508, which these methods never assign, so they must be set before this runs.
			/// </summary>
			internal void Part209() {
				RibbonTrace.At(1046);
				RibbonGroup compareGroupsGroup = new RibbonGroup();
				compareGroupsGroup.AutoScale = true;
				// Seven entries in display order: frequency box, contingency-table box, separator,
				// proportions box, mosaic box, separator, tasks box. All are filled by Part201 to
				// Part208; any of those not yet run leaves a null here.
				compareGroupsGroup.Items = new RibbonControl[] {_2006, _2026, _2032, _2034, _2076, _2082, _2084};
				compareGroupsGroup.Image = "CompareGroups";
				_2004 = compareGroupsGroup;
				RibbonTrace.At(1047);
				RibbonTask compareGroupsTask = new RibbonTask();
				compareGroupsTask.Label = "Compare Groups";
				// The task holds two groups: _1754 first, then the group just built.
				compareGroupsTask.Groups = new RibbonControl[] {_1754, _2004};
				compareGroupsTask.Id = "Task";
				_1752 = compareGroupsTask;
				RibbonTrace.At(1048);
				RibbonDefinition compareGroupsRibbon = new RibbonDefinition();
				// typeof resolves CompareGroupsAnalysisController through the
				// IxmeRa.Analyses.CompareGroups import at the top of the file.
				compareGroupsRibbon.ContextType = typeof(CompareGroupsAnalysisController);
				compareGroupsRibbon.Id = "CompareGroups";
				compareGroupsRibbon.Controls = _1508;
				compareGroupsRibbon.Task = _1752;
				_1506 = compareGroupsRibbon;
				RibbonTrace.At(1049);
				// From here on, Action strings carry the ComparePairs. prefix. This keeps them
				// apart from same-named actions above, such as CreateContingencyTable.
				_2108 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2108.StringOnly = "Show descriptive statistics for each group – mean, variance, standard deviation, and standard error.";
				RibbonTrace.At(1050);
				RibbonButton momentsButton = new RibbonButton();
				momentsButton.Action = "ComparePairs.CreateMomentsTable";
				momentsButton.Activate = "Descriptives.Descriptives";
				momentsButton.Label = "Mean and Central Moments";
				momentsButton.SuperTip = _2108;
				_2106 = momentsButton;
			}
			/// <summary>
			/// Builds the univariate gallery, whose only command is the More... button made here,
			/// and the difference-plot button. _2172 and _2116 are read but not assigned by these
			/// methods.
			/// </summary>
			internal void Part216() {
				RibbonTrace.At(1081);
				RibbonButton moreButton = new RibbonButton();
				moreButton.Action = "ComparePairs.CreateUnivariatePlot";
				// More... sends Value Default with its action.
				moreButton.Value = "Default";
				moreButton.Activate = "Descriptives.UnivariatePlot";
				moreButton.Label = "More...";
				moreButton.SuperTip = _2172;
				_2170 = moreButton;
				RibbonTrace.At(1082);
				_2174 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2174.StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum.";
				RibbonTrace.At(1083);
				RibbonGallery univariateGallery = new RibbonGallery();
				univariateGallery.Items = _2116;
				// The command must exist before this array is filled, which is why moreButton is
				// built first in the method.
				univariateGallery.Commands = new RibbonControl[] {_2170};
				univariateGallery.Label = "Univariate";
				univariateGallery.SuperTip = _2174;
				univariateGallery.Image = "UnivariatePlotGrouped";
				_2114 = univariateGallery;
				RibbonTrace.At(1084);
				_2178 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2178.StringOnly = "Plot the difference between the observed values against the mean for each pair to visualize the differences and variability.";
				RibbonTrace.At(1085);
				RibbonButton differencesButton = new RibbonButton();
				differencesButton.Action = "ComparePairs.CreateDifferencePlot";
				differencesButton.Value = "Difference";
				differencesButton.Activate = "Differences.DifferencePlot";
				differencesButton.Label = "Differences";
				differencesButton.SuperTip = _2178;
				differencesButton.Image = "DifferencePlot";
				_2176 = differencesButton;
			}
			/// <summary>
			/// Adds a separator, the contingency-table button for pairs, and a gallery item named
			/// Clustered for frequency plots.
			/// </summary>
			internal void Part217() {
				RibbonTrace.At(1086);
				_2180 = new RibbonSeparator();
				RibbonTrace.At(1087);
				_2184 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2184.StringOnly = "Show the joint and marginal frequency distribution of the pairs - frequencies, and relative frequencies.";
				RibbonTrace.At(1088);
				RibbonButton contingencyTableButton = new RibbonButton();
				// Same Label and Activate as the group contingency-table button in Part201; the
				// ComparePairs. prefix on Action is what distinguishes the two.
				contingencyTableButton.Action = "ComparePairs.CreateContingencyTable";
				contingencyTableButton.Activate = "Frequencies.ContingencyTable";
				contingencyTableButton.Label = "Contingency Table";
				contingencyTableButton.SuperTip = _2184;
				_2182 = contingencyTableButton;
				RibbonTrace.At(1089);
				_2192 = new IxmeRa.Stdlib.FormattedStringDefinition();
				_2192.StringOnly = "Plot the marginal frequencies as a clustered bar plot.";
				RibbonTrace.At(1090);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem clusteredItem = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				// Value comes from FrequenciesTask.GalleryIds.Clustered, not a literal, so the
				// item's identifier follows that constant on the imported FrequenciesTask type.
				clusteredItem.Value = FrequenciesTask.GalleryIds.Clustered;
				clusteredItem.Label = "Clustered";
				clusteredItem.SuperTip = _2192;
				clusteredItem.Image = "FrequencyPlotClustered";
				// Kept for a gallery's item list. Gallery items carry a Value but no Action,
				// unlike the buttons.
				_2190 = clusteredItem;
			}
		}
    }
}
