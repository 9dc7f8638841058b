/*
 * Builds the ribbon definitions for the compare-groups group: the location test and effect-size
 * menus, the multiple-comparison Compare menu, the Tasks menu with its Reset button, the group
 * that holds them, and the frequency-plot gallery items with a More button. Each PartNNN method
 * creates controls and their supertip texts and stores them in numbered fields of the shared
 * RibbonBuilder instance. Later methods read those fields to fill menus, boxes and the group, and
 * running Part189 through Part200 in ascending order puts every write before its read. Plain
 * buttons carry an Action, Value and Activate string, while press buttons carry only an Action.
 * Before each step, RibbonTrace.At is called with a step number, and the number rises by one from
 * step to step across all methods.
 */
using System;

using IxmeRa.Analyses.CompareGroups.Tasks;
using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
using IxmeRa.ExcelAddin;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Creates the ANOVA, Welch's ANOVA and Kruskal-Wallis buttons, which Part190 appends
			/// as the last three items of the test menu. Each supertip field is assigned just
			/// before the button that reads it.
			/// </summary>
			internal void Part189()
			{
				RibbonTrace.At(946);
				// anovaOwner is only another reference to this, so assigning through it at the end
				// is the same as assigning the field directly. The same alias pattern repeats for
				// every control below.
				Initialisation.RibbonBuilder anovaOwner = this;
				// The three location tests share Action CreateLocationDifferenceTest and Activate
				// Location and differ only in Value, so Value is what tells them apart. The
				// SuperTip set below reads _1904, which this method does not assign, so that field
				// must already hold its text when this runs.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton anovaButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateLocationDifferenceTest", Value = "ANOVA", Activate = "Location" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)anovaButton).Label = "ANOVA";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)anovaButton).SuperTip = _1904;
				// The field is written only after Label and SuperTip are set, so Part190 reads a
				// button that is already configured.
				anovaOwner._1902 = anovaButton;
				RibbonTrace.At(947);
				_1908 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test if the means of 2 or more groups are equal. \u00A0" + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Assumes the populations are normally distributed. When the assumption is violated the test may still be useful when the sample sizes are equal and moderate size, due to central limit theorem. The Kruskal-Wallis test may however be preferred as it is more powerful." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Does not assume the population variances are equal." };
				RibbonTrace.At(948);
				Initialisation.RibbonBuilder welchOwner = this;
				// Same Action and Activate as the ANOVA button; only Value WelchANOVA differs.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton welchButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateLocationDifferenceTest", Value = "WelchANOVA", Activate = "Location" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)welchButton).Label = "Welch\'s ANOVA";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)welchButton).SuperTip = _1908;
				welchOwner._1906 = welchButton;
				RibbonTrace.At(949);
				// A two-paragraph supertip with the same blank-line layout, assigned before the
				// Kruskal-Wallis button reads _1912.
				_1912 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test if the medians of 2 or more groups are equal. \u00A0" + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Assumes the population distributions are identically shaped, except for a possible shift in central locations." };
				RibbonTrace.At(950);
				Initialisation.RibbonBuilder kruskalWallisOwner = this;
				// Value KruskalWallis completes the trio. The fields _1902, _1906 and _1910 set in
				// this method are read by Part190 into the test menu.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton kruskalWallisButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateLocationDifferenceTest", Value = "KruskalWallis", Activate = "Location" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)kruskalWallisButton).Label = "Kruskal-Wallis";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)kruskalWallisButton).SuperTip = _1912;
				kruskalWallisOwner._1910 = kruskalWallisButton;
			}

			/// <summary>
			/// Builds the Test Means / Medians menu from nine buttons, then starts the effect-size
			/// controls: the Mean Difference button and the supertip text that Part191's
			/// standardized button reads from _1924.
			/// </summary>
			internal void Part190()
			{
				RibbonTrace.At(951);
				// Supertip for the whole test menu rather than for a single button.
				_1914 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test if the central locations of the populations the samples represent are equal." };
				RibbonTrace.At(952);
				Initialisation.RibbonBuilder testMenuOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu testMenu = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// The nine items come in array order: six fields this method does not assign,
				// followed by the ANOVA, Welch and Kruskal-Wallis buttons from Part189. Each field
				// is read at this moment, so one still unassigned would enter the menu as null.
				testMenu.Items = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1880, _1884, _1888, _1892, _1896, _1900, _1902, _1906, _1910 };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)testMenu).Label = "Test Means / Medians";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)testMenu).SuperTip = _1914;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)testMenu).Image = "TestLocation";
				// _1878 is placed first in the vertical location box by Part196.
				testMenuOwner._1878 = testMenu;
				RibbonTrace.At(953);
				// Assigned before the Mean Difference button reads _1920.
				_1920 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Estimate the difference between the means." };
				RibbonTrace.At(954);
				Initialisation.RibbonBuilder meanDifferenceOwner = this;
				// The estimate buttons share Action CreateLocationParameterEstimate and Activate
				// Location, so, as with the tests, only Value distinguishes Mean Difference from
				// the other two estimates.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton meanDifferenceButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateLocationParameterEstimate", Value = "MeanDifference", Activate = "Location" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)meanDifferenceButton).Label = "Mean Difference";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)meanDifferenceButton).SuperTip = _1920;
				// _1918 becomes the first item of the effect-size menu built in Part191.
				meanDifferenceOwner._1918 = meanDifferenceButton;
				RibbonTrace.At(955);
				// Assigned at the end of this method but read by the standardized button at the
				// start of Part191, so this method has to run before Part191 for that button to
				// get its supertip.
				_1924 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Estimate the standardized difference between the means (Cohen\'s d / Hedges\' g)." };
			}

			/// <summary>
			/// Finishes the effect-size controls: the standardized and Hodges-Lehmann buttons, then
			/// the Estimate Effect Size menu that gathers all three estimate buttons.
			/// </summary>
			internal void Part191()
			{
				RibbonTrace.At(956);
				Initialisation.RibbonBuilder standardizedOwner = this;
				// This Action string is written as "CreateLocationParameterEstimate", the same as
				// the other two estimate buttons. The
				// action is resolved from the exact text.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton standardizedButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateLocationParameterEstimate", Value = "StandardizedMeanDifference", Activate = "Location" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)standardizedButton).Label = "Standardized Mean Difference";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)standardizedButton).SuperTip = _1924;
				// _1922 sits between the mean-difference and Hodges-Lehmann buttons in the menu
				// built below.
				standardizedOwner._1922 = standardizedButton;
				RibbonTrace.At(957);
				// Two paragraphs separated by a blank line, assigned before the Hodges-Lehmann
				// button reads _1928.
				_1928 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Estimate the shift in location between the distributions." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "A shift in location is equivalent to a difference between means/medians when the distributions are identically distributed except for a shift in location." };
				RibbonTrace.At(958);
				Initialisation.RibbonBuilder hodgesLehmannOwner = this;
				// Third button with the shared estimate Action. Value HodgesLehmannLocationShift
				// is its only distinguishing string.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton hodgesLehmannButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateLocationParameterEstimate", Value = "HodgesLehmannLocationShift", Activate = "Location" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)hodgesLehmannButton).Label = "Hodges-Lehmann Location Shift";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)hodgesLehmannButton).SuperTip = _1928;
				hodgesLehmannOwner._1926 = hodgesLehmannButton;
				RibbonTrace.At(959);
				// Supertip for the effect-size menu as a whole.
				_1930 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Estimate the effect size between the parameters of the populations the samples represent." };
				RibbonTrace.At(960);
				Initialisation.RibbonBuilder effectSizeOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu effectSizeMenu = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// Items lists the three estimate buttons in order: _1918 from Part190, then _1922
				// and _1926 from this method.
				effectSizeMenu.Items = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1918, _1922, _1926 };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)effectSizeMenu).Label = "Estimate Effect Size";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)effectSizeMenu).SuperTip = _1930;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)effectSizeMenu).Image = "Estimator";
				// _1916 becomes the middle entry of the location box in Part196.
				effectSizeOwner._1916 = effectSizeMenu;
			}

			/// <summary>
			/// Starts the Compare menu contents with the Individual section: a labelled separator
			/// followed by the Student's t and Wilcoxon-Mann-Whitney buttons.
			/// </summary>
			internal void Part192()
			{
				RibbonTrace.At(961);
				// A labelled separator. In the Compare menu's item array, each labelled separator
				// comes directly before the buttons of its section.
				_1934 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator() { Label = "Individual" };
				RibbonTrace.At(962);
				// The text combines two paragraphs with a blank line, assigned before the
				// Student's t button reads _1938.
				_1938 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of each pair of groups using the Student\'s t method. Also known as unprotected Fisher\'s LSD, or when only performed following significant ANOVA F-test called protected Fisher\'s LSD." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "The Type I error rate is controlled for each individual comparison." };
				RibbonTrace.At(963);
				Initialisation.RibbonBuilder studentOwner = this;
				// Every multiple-comparison button uses Action CreateMultipleComparisons and
				// Activate MultipleComparisons, and Value StudentT names the method.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton studentButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "StudentT", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)studentButton).Label = "Student\'s t";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)studentButton).SuperTip = _1938;
				studentOwner._1936 = studentButton;
				RibbonTrace.At(964);
				// Assigned before the Wilcoxon button reads _1942 as its SuperTip.
				_1942 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the median / means each pairs of groups using the Wilcoxon nonparametric method." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "The Type I error rate is controlled for each individual comparison." };
				RibbonTrace.At(965);
				Initialisation.RibbonBuilder wilcoxonOwner = this;
				// Value Wilcoxon differs from its Label, Wilcoxon-Mann-Whitney. The Label is
				// display text only, while Value is the string that separates this button from its
				// siblings.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton wilcoxonButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "Wilcoxon", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)wilcoxonButton).Label = "Wilcoxon-Mann-Whitney";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)wilcoxonButton).SuperTip = _1942;
				wilcoxonOwner._1940 = wilcoxonButton;
			}

			/// <summary>
			/// Builds the All Pairs section: its labelled separator, then the Tukey-Kramer and
			/// Steel-Dwass-Critchlow-Fligner buttons.
			/// </summary>
			internal void Part193()
			{
				RibbonTrace.At(966);
				// Section heading separator, placed in the Compare menu right after the Wilcoxon
				// button.
				_1944 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator() { Label = "All Pairs" };
				RibbonTrace.At(967);
				// Assigned before the Tukey-Kramer button reads _1948.
				_1948 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of all pairs of groups using the Tukey-Kramer method." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Controls the error rate simultaneously for all the k(k+1)/2 comparisons." };
				RibbonTrace.At(968);
				Initialisation.RibbonBuilder tukeyOwner = this;
				// Shares the multiple-comparison Action and Activate; Value TukeyKramer picks it
				// out.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton tukeyButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "TukeyKramer", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)tukeyButton).Label = "Tukey-Kramer";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)tukeyButton).SuperTip = _1948;
				tukeyOwner._1946 = tukeyButton;
				RibbonTrace.At(969);
				// Assigned before the Steel-Dwass-Critchlow-Fligner button reads _1952.
				_1952 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the median / means of all pairs of groups using the Steel-Dwass-Critchlow-Fligner pairwise ranking nonparametric method." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Controls the error rate simultaneously for all the k(k+1)/2 comparisons." };
				RibbonTrace.At(970);
				Initialisation.RibbonBuilder steelDwassOwner = this;
				// Value SteelDwassCritchlowFligner is the label text without hyphens.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton steelDwassButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "SteelDwassCritchlowFligner", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)steelDwassButton).Label = "Steel-Dwass-Critchlow-Fligner";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)steelDwassButton).SuperTip = _1952;
				steelDwassOwner._1950 = steelDwassButton;
			}

			/// <summary>
			/// Builds the With Best section with the Hsu button, then the Against Control
			/// separator, and leaves the Dunnett supertip in _1964 for Part195.
			/// </summary>
			internal void Part194()
			{
				RibbonTrace.At(971);
				// Heading for the single-button With Best section.
				_1954 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator() { Label = "With Best" };
				RibbonTrace.At(972);
				_1958 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of all groups against the best of the other groups using the Hsu method." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Controls the error rate simultaneously for all the k comparisons." };
				RibbonTrace.At(973);
				Initialisation.RibbonBuilder hsuOwner = this;
				// Value Hsu, read with the shared multiple-comparison Action.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton hsuButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "Hsu", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)hsuButton).Label = "Hsu";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)hsuButton).SuperTip = _1958;
				hsuOwner._1956 = hsuButton;
				RibbonTrace.At(974);
				// Heading for the Against Control section, whose Dunnett and Steel buttons are
				// created in Part195.
				_1960 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator() { Label = "Against Control" };
				RibbonTrace.At(975);
				// Assigned here but read by the Dunnett button in Part195, so Part194 has to run
				// first.
				_1964 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of all groups against a control using the Dunnett method." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Controls the error rate simultaneously for all the k-1 comparisons." };
			}

			/// <summary>
			/// Builds the Dunnett and Steel buttons, the All Contrasts separator and the Scheffé
			/// supertip that Part196 reads from _1974.
			/// </summary>
			internal void Part195()
			{
				RibbonTrace.At(976);
				Initialisation.RibbonBuilder dunnettOwner = this;
				// Reads _1964, which was written at the end of Part194.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton dunnettButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "Dunnett", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)dunnettButton).Label = "Dunnett";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)dunnettButton).SuperTip = _1964;
				dunnettOwner._1962 = dunnettButton;
				RibbonTrace.At(977);
				// Assigned before the Steel button reads _1968.
				_1968 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the medians / means of all groups against a control using the Steel pairwise ranking nonparametric method." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Controls the error rate simultaneously for all the k-1 comparisons." };
				RibbonTrace.At(978);
				Initialisation.RibbonBuilder steelOwner = this;
				// Value Steel is distinct from SteelDwassCritchlowFligner, so the two Steel
				// methods stay separate.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton steelButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "Steel", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)steelButton).Label = "Steel";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)steelButton).SuperTip = _1968;
				steelOwner._1966 = steelButton;
				RibbonTrace.At(979);
				// Heading for the last Compare section, which holds only the Scheffé button.
				_1970 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator() { Label = "All Contrasts" };
				RibbonTrace.At(980);
				// Assigned here but read by the Scheffé button at the start of Part196.
				_1974 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of all groups against all other groups using the Scheffé F method." + global::System.Environment.NewLine + "" + global::System.Environment.NewLine + "Controls the error rate simultaneously for all possible comparisons." };
			}

			/// <summary>
			/// Builds the Scheffé button and the 13-item Compare menu. It then builds the vertical
			/// location box that holds the three analysis menus, plus an unlabelled separator for
			/// the group.
			/// </summary>
			internal void Part196()
			{
				RibbonTrace.At(981);
				Initialisation.RibbonBuilder scheffeOwner = this;
				// The Label "Scheffé" has an accented letter, while Value "Scheffe" is plain
				// ASCII. The two are separate strings, so only Value has to match what the Action
				// handler expects.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton scheffeButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateMultipleComparisons", Value = "Scheffe", Activate = "MultipleComparisons" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)scheffeButton).Label = "Scheffé";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)scheffeButton).SuperTip = _1974;
				scheffeOwner._1972 = scheffeButton;
				RibbonTrace.At(982);
				// Supertip for the Compare menu as a whole.
				_1976 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Make comparisons between groups estimate the effect sizes." };
				RibbonTrace.At(983);
				Initialisation.RibbonBuilder compareOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu compareMenu = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// The 13 items interleave five labelled separators with eight buttons: Individual
				// (Student's t, Wilcoxon), All Pairs (Tukey-Kramer,
				// Steel-Dwass-Critchlow-Fligner), With Best (Hsu), Against Control (Dunnett,
				// Steel), All Contrasts (Scheffé). A new method needs its field inserted after the
				// right separator in this array.
				compareMenu.Items = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1934, _1936, _1940, _1944, _1946, _1950, _1954, _1956, _1960, _1962, _1966, _1970, _1972 };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)compareMenu).Label = "Compare";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)compareMenu).SuperTip = _1976;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)compareMenu).Image = "Compare";
				compareOwner._1932 = compareMenu;
				RibbonTrace.At(984);
				Initialisation.RibbonBuilder locationBoxOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox locationBox = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				// With Vertical style, the box stacks its three menus in array order: Test Means /
				// Medians, Estimate Effect Size, then Compare.
				locationBox.Style = global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				locationBox.Layout = global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Normal;
				// _1878 comes from Part190, _1916 from Part191 and _1932 from this method, so all
				// three must already be assigned at this point.
				locationBox.Items = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1878, _1916, _1932 };
				// _1876 is read by Part199 as one of the group's items.
				locationBoxOwner._1876 = locationBox;
				RibbonTrace.At(985);
				// An unlabelled separator, unlike the section headings in the Compare menu.
				// Part199 places it between the location box and the tasks box.
				_1978 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}

			/// <summary>
			/// Creates five of the six press buttons for the Tasks menu. Each one sets only Action,
			/// through the RibbonStateButton cast, and Label, with no Value, Activate or SuperTip.
			/// </summary>
			internal void Part197()
			{
				RibbonTrace.At(986);
				Initialisation.RibbonBuilder descriptivesOwner = this;
				// Action RemoveDescriptivesTask; this is the first item of the Tasks menu.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton descriptivesButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)descriptivesButton).Action = "RemoveDescriptivesTask";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)descriptivesButton).Label = "Descriptives";
				descriptivesOwner._1984 = descriptivesButton;
				RibbonTrace.At(987);
				Initialisation.RibbonBuilder empericalCdfOwner = this;
				// Action and Label keep the Emperical spelling as it stands, and Action is matched
				// as written.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton empericalCdfButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)empericalCdfButton).Action = "RemoveEmpericalCDFTask";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)empericalCdfButton).Label = "Emperical CDF";
				empericalCdfOwner._1986 = empericalCdfButton;
				RibbonTrace.At(988);
				Initialisation.RibbonBuilder normalityOwner = this;
				// Action RemoveNormalityTask, the third Tasks menu item.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton normalityButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)normalityButton).Action = "RemoveNormalityTask";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)normalityButton).Label = "Normality";
				normalityOwner._1988 = normalityButton;
				RibbonTrace.At(989);
				Initialisation.RibbonBuilder locationOwner = this;
				// Its Label is Difference in Location while its Action is RemoveLocationTask, so
				// the label text can change without touching the Action.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton locationButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)locationButton).Action = "RemoveLocationTask";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)locationButton).Label = "Difference in Location";
				locationOwner._1990 = locationButton;
				RibbonTrace.At(990);
				Initialisation.RibbonBuilder dispersionOwner = this;
				// Its Label is Homogeneity of Variance while its Action is RemoveDispersionTask.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton dispersionButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)dispersionButton).Action = "RemoveDispersionTask";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)dispersionButton).Label = "Homogeneity of Variance";
				dispersionOwner._1992 = dispersionButton;
			}

			/// <summary>
			/// Creates the sixth press button, an unlabelled separator, the Reset button and the
			/// Tasks menu supertip that Part199 reads.
			/// </summary>
			internal void Part198()
			{
				RibbonTrace.At(991);
				Initialisation.RibbonBuilder multipleComparisonsOwner = this;
				// Completes the six press buttons with Action RemoveMultipleComparisonsTask.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton multipleComparisonsButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)multipleComparisonsButton).Action = "RemoveMultipleComparisonsTask";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)multipleComparisonsButton).Label = "Multiple Comparisons";
				multipleComparisonsOwner._1994 = multipleComparisonsButton;
				RibbonTrace.At(992);
				// Separator _1996 divides the six press buttons from the Reset button in the Tasks
				// menu.
				_1996 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(993);
				_2000 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Reset the analysis to the saved defaults." };
				RibbonTrace.At(994);
				Initialisation.RibbonBuilder resetOwner = this;
				// Reset sets only Action ResetDefaultTasks, without the Value and Activate that
				// the analysis buttons carry.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton resetButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "ResetDefaultTasks" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)resetButton).Label = "Reset";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)resetButton).SuperTip = _2000;
				resetOwner._1998 = resetButton;
				RibbonTrace.At(995);
				// Assigned here but read as the Tasks menu supertip in Part199.
				_2002 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Remove plots, estimators and tests from the analysis." };
			}

			/// <summary>
			/// Builds the Tasks menu and its horizontal box, then the compare-groups group itself,
			/// then the clustered-bar gallery item.
			/// </summary>
			internal void Part199()
			{
				RibbonTrace.At(996);
				Initialisation.RibbonBuilder tasksMenuOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu tasksMenu = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// Eight items: the five press buttons from Part197, the one from Part198,
				// separator _1996, then Reset _1998.
				tasksMenu.Items = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1984, _1986, _1988, _1990, _1992, _1994, _1996, _1998 };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)tasksMenu).Label = "Tasks";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)tasksMenu).SuperTip = _2002;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)tasksMenu).Image = "Tasks";
				tasksMenuOwner._1982 = tasksMenu;
				RibbonTrace.At(997);
				Initialisation.RibbonBuilder tasksBoxOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox tasksBox = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				// The tasks box holds only the Tasks menu and uses Horizontal style, whereas the
				// location box uses Vertical.
				tasksBox.Style = global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				tasksBox.Layout = global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Normal;
				tasksBox.Items = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1982 };
				tasksBoxOwner._1980 = tasksBox;
				RibbonTrace.At(998);
				Initialisation.RibbonBuilder groupOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup compareGroupsGroup = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup();
				compareGroupsGroup.AutoScale = true;
				// Eleven items in display order. The first eight are fields this method does not
				// assign and must already be set, followed by the location box _1876, the
				// separator _1978 and the tasks box _1980.
				compareGroupsGroup.Items = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1756, _1820, _1830, _1832, _1838, _1840, _1846, _1874, _1876, _1978, _1980 };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)compareGroupsGroup).Image = "CompareGroups";
				groupOwner._1754 = compareGroupsGroup;
				RibbonTrace.At(999);
				// Assigned before the clustered-bar gallery item reads _2014.
				_2014 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the conditional frequencies as a clustered bar plot." };
				RibbonTrace.At(1000);
				Initialisation.RibbonBuilder clusteredOwner = this;
				// Its Value is taken from FrequenciesTask.GalleryIds.ClusteredBar instead of a
				// string literal, so the item id is defined on FrequenciesTask rather than here.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem clusteredItem = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonItems.RibbonItem)clusteredItem).Value = global::IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.GalleryIds.ClusteredBar;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)clusteredItem).Label = "Conditional Distribution - Clustered Bar";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)clusteredItem).SuperTip = _2014;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)clusteredItem).Image = "FrequencyPlotClustered";
				// _2012 becomes the first entry of the gallery built in Part200.
				clusteredOwner._2012 = clusteredItem;
			}

			/// <summary>
			/// Builds the stacked-bar gallery item, the gallery container that holds both
			/// frequency-plot items, and the More... button.
			/// </summary>
			internal void Part200()
			{
				RibbonTrace.At(1001);
				// Assigned before the stacked-bar gallery item reads _2018.
				_2018 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the conditional frequencies as a stacked bar plot." };
				RibbonTrace.At(1002);
				Initialisation.RibbonBuilder stackedOwner = this;
				// Its Value comes from GalleryIds.StackedBar, paired with the ClusteredBar id used
				// by the first item.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem stackedItem = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonItems.RibbonItem)stackedItem).Value = global::IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.GalleryIds.StackedBar;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)stackedItem).Label = "Conditional Distribution - 100% Stacked Bar";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)stackedItem).SuperTip = _2018;
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)stackedItem).Image = "FrequencyPlotStacked100";
				stackedOwner._2016 = stackedItem;
				RibbonTrace.At(1003);
				Initialisation.RibbonBuilder galleryOwner = this;
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems galleryItems = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems();
				// Columns is 2, matching the two items in GalleryItems below. Each item is 128 by
				// 128 and shown with the Image style.
				galleryItems.Columns = 2;
				galleryItems.Rows = 0;
				galleryItems.ItemHeight = 128;
				galleryItems.ItemWidth = 128;
				galleryItems.GalleryItemStyle = global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Image;
				// Uses the same Activate key, Frequencies.FrequencyPlot, as the More... button
				// below.
				galleryItems.Activate = "Frequencies.FrequencyPlot";
				// Items are listed in order: clustered bar _2012 from Part199, then stacked bar
				// _2016 from this method.
				galleryItems.GalleryItems = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _2012, _2016 };
				galleryOwner._2010 = galleryItems;
				RibbonTrace.At(1004);
				// Assigned before the More... button reads _2022.
				_2022 = new global::IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the joint or conditional frequencies." };
				RibbonTrace.At(1005);
				Initialisation.RibbonBuilder moreOwner = this;
				// Action CreateFrequencyPlot with Value Default. It shares the
				// Frequencies.FrequencyPlot Activate key with the gallery above.
				global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton moreButton = new global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton() { Action = "CreateFrequencyPlot", Value = "Default", Activate = "Frequencies.FrequencyPlot" };
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)moreButton).Label = "More...";
				((global::IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)moreButton).SuperTip = _2022;
				moreOwner._2020 = moreButton;
			}
		}
	}
}
