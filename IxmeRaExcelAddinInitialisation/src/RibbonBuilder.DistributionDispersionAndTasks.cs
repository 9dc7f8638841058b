/*
 * Builds the ribbon controls for a distribution group: a parameter-estimate menu that ends in a
 * dispersion section, menus for location and dispersion tests, a Tasks menu, and two
 * frequency-plot galleries. Each PartNN method stores its controls and supertips in numbered
 * fields of the shared RibbonBuilder, and later parts read fields that earlier parts assigned. The
 * parts must therefore run in numeric order. If they do not, the control arrays pick up fields
 * that are still null. Part91 also reads fields such as _672 and _758, which none of these methods
 * assign, so those must be set before it runs.
 */
using System;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using static IxmeRa.ExcelAddin.Addin;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation {

	public partial class Initialisation : IInitialisation {

		#region RibbonDefinition

		private sealed partial class RibbonBuilder {

			/// <summary>
			/// Adds a labelled "Dispersion" separator and two buttons to the estimate menu. Both
			/// buttons share the Action CreateDispersionParameterEstimate and the Activate
			/// "Dispersion", and they differ only in Value ("Variance" or "SD") and Label.
			/// </summary>
			internal void Part84() {
				RibbonTrace.At(421);
				_854 = new RibbonSeparator() {Label = "Dispersion"};
				RibbonTrace.At(422);
				// Each supertip is stored in its field before the button that reads it is built,
				// so that SuperTip is never assigned a null field.
				_858 = new FormattedStringDefinition() {StringOnly = "Estimate the variance."};
				RibbonTrace.At(423);
				RibbonButton varianceButton = new RibbonButton() {Action = "CreateDispersionParameterEstimate", Value = "Variance", Activate = "Dispersion"};
				varianceButton.Label = "Variance";
				varianceButton.SuperTip = _858;
				// _856 and _860 are read by Part85 when it fills the estimate menu, so this method
				// must run before Part85.
				_856 = varianceButton;
				RibbonTrace.At(424);
				_862 = new FormattedStringDefinition() {StringOnly = "Estimate the standard deviation.\r\n\r\nThe sample standard deviation is a biased estimator of the population standard deviation."};
				RibbonTrace.At(425);
				RibbonButton sdButton = new RibbonButton() {Action = "CreateDispersionParameterEstimate", Value = "SD", Activate = "Dispersion"};
				sdButton.Label = "Standard Deviation";
				sdButton.SuperTip = _862;
				_860 = sdButton;
			}

			/// <summary>
			/// Finishes the estimate menu, then starts the location tests by building the Z button
			/// and preparing the Student's t supertip.
			/// </summary>
			internal void Part85() {
				RibbonTrace.At(426);
				_864 = new FormattedStringDefinition() {StringOnly = "Estimate a parameter of the population the sample represents."};
				RibbonTrace.At(427);
				RibbonMenu estimateMenu = new RibbonMenu();
				// The array order sets the menu order. _840 to _850 are not assigned by these
				// methods, while _854, _856 and _860 come from Part84. Any field not yet set would
				// place a null entry in the menu.
				estimateMenu.Items = new RibbonControl[] {_840, _842, _846, _850, _854, _856, _860};
				estimateMenu.Label = "Estimate Parameter";
				estimateMenu.SuperTip = _864;
				estimateMenu.Image = "Estimator";
				// _838 becomes the first of the three menus that Part88 stacks in a vertical box.
				_838 = estimateMenu;
				RibbonTrace.At(428);
				_870 = new FormattedStringDefinition() {StringOnly = "Test if the mean is equal to a hypothesized value when the population standard deviation is known."};
				RibbonTrace.At(429);
				RibbonButton zButton = new RibbonButton() {Action = "CreateLocationTest", Value = "Z", Activate = "Location"};
				zButton.Label = "Z";
				zButton.SuperTip = _870;
				_868 = zButton;
				RibbonTrace.At(430);
				// _874 is not used here. Part86 reads it as the Student's t supertip, which is one
				// more reason the parts must keep their order.
				_874 = new FormattedStringDefinition() {StringOnly = "Test if the mean is equal to a hypothesized value.\r\n\r\nAssumes the population is normally distributed. Due to central limit theorem, the test may still be useful when this assumption is not true if the sample size is moderate. However, the Wilcoxon test may be more powerful in this situation."};
			}

			internal void Part86() {
				RibbonTrace.At(431);
				// All four buttons in this method share the Action CreateLocationTest and the
				// Activate "Location". Value selects the test: "StudentT", "Wilcoxon" or "Sign",
				// with "Z" set in Part85.
				RibbonButton studentTButton = new RibbonButton() {Action = "CreateLocationTest", Value = "StudentT", Activate = "Location"};
				studentTButton.Label = "Student's t";
				studentTButton.SuperTip = _874;
				_872 = studentTButton;
				RibbonTrace.At(432);
				_878 = new FormattedStringDefinition() {StringOnly = "Test if the mean/median is equal to a hypothesized value.\r\n\r\nAssumes the population distribution is symmetric. The mean, median, and pseudo-median are equivalent when the distribution is symmetric, so the hypothesis can be formulated in terms of any of these parameters."};
				RibbonTrace.At(433);
				RibbonButton wilcoxonButton = new RibbonButton() {Action = "CreateLocationTest", Value = "Wilcoxon", Activate = "Location"};
				wilcoxonButton.Label = "Wilcoxon";
				wilcoxonButton.SuperTip = _878;
				_876 = wilcoxonButton;
				RibbonTrace.At(434);
				_882 = new FormattedStringDefinition() {StringOnly = "Test if the median is equal to a hypothesized value.\r\n\r\nHas few assumptions, but lacks power compared to the Wilcoxon and Student's t tests."};
				RibbonTrace.At(435);
				RibbonButton signButton = new RibbonButton() {Action = "CreateLocationTest", Value = "Sign", Activate = "Location"};
				signButton.Label = "Sign";
				signButton.SuperTip = _882;
				_880 = signButton;
			}

			/// <summary>
			/// Builds the TOST button, then assembles the "Test Location" menu from the buttons
			/// created in Parts 85 to 87. It also prepares the dispersion-test supertip that Part88
			/// uses.
			/// </summary>
			internal void Part87() {
				RibbonTrace.At(436);
				_886 = new FormattedStringDefinition() {StringOnly = "Test if the mean is equivalent to a hypothesized value within an interval considered to be practically zero. \u00A0\r\n\r\nAssumes the population is normally distributed. Due to central limit theorem, the test may still be useful when this assumption is not true if the sample size is moderate."};
				RibbonTrace.At(437);
				// Unlike the other location buttons, this one uses the Action
				// "Distribution.CreateLocationEquivalenceTest". Its Value "StudentT" is the same
				// as the Student's t button's, so Value alone does not identify a button; only the
				// Action and Value together tell them apart.
				RibbonButton tostButton = new RibbonButton() {Action = "Distribution.CreateLocationEquivalenceTest", Value = "StudentT", Activate = "Location"};
				tostButton.Label = "TOST (two-one-sided t-tests)";
				tostButton.SuperTip = _886;
				_884 = tostButton;
				RibbonTrace.At(438);
				_888 = new FormattedStringDefinition() {StringOnly = "Test if the central location of the population the sample represents is equal to a hypothesized value."};
				RibbonTrace.At(439);
				RibbonMenu locationMenu = new RibbonMenu();
				// The menu order is Z, Student's t, Wilcoxon, Sign, then TOST.
				locationMenu.Items = new RibbonControl[] {_868, _872, _876, _880, _884};
				locationMenu.Label = "Test Location";
				locationMenu.SuperTip = _888;
				locationMenu.Image = "TestLocation";
				_866 = locationMenu;
				RibbonTrace.At(440);
				_894 = new FormattedStringDefinition() {StringOnly = "Test if the variance/standard deviation is equal to a hypothesized value.\r\n\r\nAssumes the population is normally distributed. When this assumption is not true, you should be cautious of using the test, as it is extremely sensitive to deviations from normality."};
			}

			/// <summary>
			/// Builds the single chi-square dispersion test and its menu. It then stacks the
			/// estimate, location and dispersion menus in one box and creates the separator that
			/// follows that box in the group.
			/// </summary>
			internal void Part88() {
				RibbonTrace.At(441);
				RibbonButton chiSquareButton = new RibbonButton() {Action = "CreateDispersionTest", Value = "X2", Activate = "Dispersion"};
				chiSquareButton.Label = "X²";
				chiSquareButton.SuperTip = _894;
				_892 = chiSquareButton;
				RibbonTrace.At(442);
				_896 = new FormattedStringDefinition() {StringOnly = "Test if the dispersion of the population the sample represents is equal to a hypothesized value."};
				RibbonTrace.At(443);
				RibbonMenu dispersionMenu = new RibbonMenu();
				// The dispersion menu holds one entry, _892.
				dispersionMenu.Items = new RibbonControl[] {_892};
				dispersionMenu.Label = "Test Dispersion";
				dispersionMenu.SuperTip = _896;
				dispersionMenu.Image = "TestDispersion";
				_890 = dispersionMenu;
				RibbonTrace.At(444);
				RibbonBox box = new RibbonBox();
				box.Style = RibbonBox.BoxStyles.Vertical;
				box.Layout = RibbonBox.Layouts.Default;
				// A vertical box stacks _838, _866 and _890 in that order.
				box.Items = new RibbonControl[] {_838, _866, _890};
				_836 = box;
				RibbonTrace.At(445);
				// This unlabelled separator is read by Part91, which places it between the test
				// box _836 and the Tasks box _900 in the group.
				_898 = new RibbonSeparator();
			}

			/// <summary>
			/// Creates the first five press buttons of the Tasks menu. Each one is given only an
			/// Action and a Label, with no Value or supertip.
			/// </summary>
			internal void Part89() {
				RibbonTrace.At(446);
				RibbonPressButton descriptivesButton = new RibbonPressButton();
				descriptivesButton.Action = "RemoveDescriptivesTask";
				descriptivesButton.Label = "Descriptives";
				_904 = descriptivesButton;
				RibbonTrace.At(447);
				RibbonPressButton frequencyButton = new RibbonPressButton();
				frequencyButton.Action = "RemoveFrequencyDistributionTask";
				frequencyButton.Label = "Frequency Distribution";
				_906 = frequencyButton;
				RibbonTrace.At(448);
				RibbonPressButton cdfButton = new RibbonPressButton();
				cdfButton.Action = "RemoveEmpericalCDFTask";
				cdfButton.Label = "Emperical CDF";
				_908 = cdfButton;
				RibbonTrace.At(449);
				RibbonPressButton normalityButton = new RibbonPressButton();
				normalityButton.Action = "RemoveNormalityTask";
				normalityButton.Label = "Normality";
				_910 = normalityButton;
				RibbonTrace.At(450);
				RibbonPressButton locationButton = new RibbonPressButton();
				locationButton.Action = "RemoveLocationTask";
				locationButton.Label = "Location";
				_912 = locationButton;
			}

			/// <summary>
			/// Adds the last press button, then a separator and a Reset button. It also prepares
			/// the Tasks menu supertip, which Part91 reads.
			/// </summary>
			internal void Part90() {
				RibbonTrace.At(451);
				RibbonPressButton dispersionButton = new RibbonPressButton();
				dispersionButton.Action = "RemoveDispersionTask";
				dispersionButton.Label = "Dispersion";
				_914 = dispersionButton;
				RibbonTrace.At(452);
				_916 = new RibbonSeparator();
				RibbonTrace.At(453);
				_920 = new FormattedStringDefinition() {StringOnly = "Reset the analysis to the saved defaults."};
				RibbonTrace.At(454);
				// Reset has no Value or Activate, unlike the analysis buttons, so the Action
				// "ResetDefaultTasks" is all it carries.
				RibbonButton resetButton = new RibbonButton() {Action = "ResetDefaultTasks"};
				resetButton.Label = "Reset";
				resetButton.SuperTip = _920;
				_918 = resetButton;
				RibbonTrace.At(455);
				_922 = new FormattedStringDefinition() {StringOnly = "Remove plots, estimators and tests from the analysis."};
			}

			/// <summary>
			/// Assembles the Tasks menu and its box, then builds the whole group. It finishes by
			/// starting the first frequency gallery item.
			/// </summary>
			internal void Part91() {
				RibbonTrace.At(456);
				RibbonMenu tasksMenu = new RibbonMenu();
				// The menu holds eight items: the six press buttons from Parts 89 and 90, then the
				// separator _916 and the Reset button _918.
				tasksMenu.Items = new RibbonControl[] {_904, _906, _908, _910, _912, _914, _916, _918};
				tasksMenu.Label = "Tasks";
				tasksMenu.SuperTip = _922;
				tasksMenu.Image = "Tasks";
				_902 = tasksMenu;
				RibbonTrace.At(457);
				RibbonBox box = new RibbonBox();
				box.Style = RibbonBox.BoxStyles.Horizontal;
				box.Layout = RibbonBox.Layouts.Default;
				box.Items = new RibbonControl[] {_902};
				_900 = box;
				RibbonTrace.At(458);
				RibbonGroup group = new RibbonGroup();
				group.AutoScale = true;
				// The group lists eleven controls in display order. _836, _898 and _900 come from
				// Part88 and this method, while _672 to _834 must already be assigned, or the
				// group holds nulls.
				group.Items = new RibbonControl[] {_672, _758, _772, _774, _794, _796, _816, _834, _836, _898, _900};
				group.Image = "Distribution";
				_670 = group;
				RibbonTrace.At(459);
				_934 = new FormattedStringDefinition() {StringOnly = "Plot the observed frequencies as a bar plot."};
				RibbonTrace.At(460);
				RibbonGallery.RibbonGalleryItems.RibbonGalleryItem barItem = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				// A gallery item's Value is taken from FrequenciesTask.GalleryIds, not written as
				// a string literal, so it stays tied to the ids declared by that task type.
				barItem.Value = FrequenciesTask.GalleryIds.Bar;
				barItem.Label = "Frequency Bar";
				barItem.SuperTip = _934;
				barItem.Image = "FrequencyPlotGalleryBar";
				_932 = barItem;
			}

			/// <summary>
			/// Wraps the bar item in a gallery-item collection and adds a "More..." command, then
			/// builds the "Frequency" gallery from both.
			/// </summary>
			internal void Part92() {
				RibbonTrace.At(461);
				RibbonGallery.RibbonGalleryItems galleryItems = new RibbonGallery.RibbonGalleryItems();
				// The collection has four columns of 128 by 128 items; it holds only one item,
				// _932.
				galleryItems.Columns = 4;
				galleryItems.Rows = 0;
				galleryItems.ItemHeight = 128;
				galleryItems.ItemWidth = 128;
				galleryItems.GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Default;
				// This Activate value, "Frequencies.FrequencyPlot", is the same one the More
				// button and the second gallery's items use.
				galleryItems.Activate = "Frequencies.FrequencyPlot";
				galleryItems.GalleryItems = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] {_932};
				_930 = galleryItems;
				RibbonTrace.At(462);
				_938 = new FormattedStringDefinition() {StringOnly = "Plot the observed frequencies."};
				RibbonTrace.At(463);
				// This More button and the one in Part94 have the same Action, Value and Activate,
				// so they differ only in their supertip text.
				RibbonButton moreButton = new RibbonButton() {Action = "CreateFrequencyPlot", Value = "Default", Activate = "Frequencies.FrequencyPlot"};
				moreButton.Label = "More...";
				moreButton.SuperTip = _938;
				_936 = moreButton;
				RibbonTrace.At(464);
				_940 = new FormattedStringDefinition() {StringOnly = "Plot the observed frequencies to visualize the frequency distribution."};
				RibbonTrace.At(465);
				RibbonGallery gallery = new RibbonGallery();
				// Items holds the item collection _930, and Commands holds the More button _936
				// listed with it.
				gallery.Items = _930;
				gallery.Commands = new RibbonControl[] {_936};
				gallery.Label = "Frequency";
				gallery.SuperTip = _940;
				gallery.Image = "FrequencyPlot";
				_928 = gallery;
			}

			/// <summary>
			/// Builds the stacked-bar and pie items for the second gallery and puts both in a
			/// collection with the same layout as the first.
			/// </summary>
			internal void Part93() {
				RibbonTrace.At(466);
				_948 = new FormattedStringDefinition() {StringOnly = "Plot the observed relative frequencies as stacked bars."};
				RibbonTrace.At(467);
				RibbonGallery.RibbonGalleryItems.RibbonGalleryItem stackedItem = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				// The Value BarStacked100 matches the image name FrequencyPlotGalleryBarStacked100
				// used just below.
				stackedItem.Value = FrequenciesTask.GalleryIds.BarStacked100;
				stackedItem.Label = "Stacked Frequency Bar";
				stackedItem.SuperTip = _948;
				stackedItem.Image = "FrequencyPlotGalleryBarStacked100";
				_946 = stackedItem;
				RibbonTrace.At(468);
				_952 = new FormattedStringDefinition() {StringOnly = "Plot the observed relative frequencies as sectors of a circle."};
				RibbonTrace.At(469);
				RibbonGallery.RibbonGalleryItems.RibbonGalleryItem pieItem = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				pieItem.Value = FrequenciesTask.GalleryIds.Pie;
				pieItem.Label = "Pie";
				pieItem.SuperTip = _952;
				pieItem.Image = "FrequencyPlotGalleryPie";
				_950 = pieItem;
				RibbonTrace.At(470);
				RibbonGallery.RibbonGalleryItems galleryItems = new RibbonGallery.RibbonGalleryItems();
				galleryItems.Columns = 4;
				galleryItems.Rows = 0;
				galleryItems.ItemHeight = 128;
				galleryItems.ItemWidth = 128;
				galleryItems.GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Default;
				galleryItems.Activate = "Frequencies.FrequencyPlot";
				// The items appear in this order: stacked bar first, then pie.
				galleryItems.GalleryItems = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] {_946, _950};
				_944 = galleryItems;
			}

			/// <summary>
			/// Adds the second More command, builds the "Whole-to-Part" gallery, and places both
			/// galleries side by side in a horizontal box.
			/// </summary>
			internal void Part94() {
				RibbonTrace.At(471);
				_956 = new FormattedStringDefinition() {StringOnly = "Plot the relative frequency distribution."};
				RibbonTrace.At(472);
				RibbonButton moreButton = new RibbonButton() {Action = "CreateFrequencyPlot", Value = "Default", Activate = "Frequencies.FrequencyPlot"};
				moreButton.Label = "More...";
				moreButton.SuperTip = _956;
				_954 = moreButton;
				RibbonTrace.At(473);
				_958 = new FormattedStringDefinition() {StringOnly = "Plot the observed relative frequencies to visualize the frequency of a class relative to the whole."};
				RibbonTrace.At(474);
				RibbonGallery gallery = new RibbonGallery();
				gallery.Items = _944;
				gallery.Commands = new RibbonControl[] {_954};
				gallery.Label = "Whole-to-Part";
				gallery.SuperTip = _958;
				gallery.Image = "FrequencyPlotStacked1";
				_942 = gallery;
				RibbonTrace.At(475);
				RibbonBox box = new RibbonBox();
				box.Style = RibbonBox.BoxStyles.Horizontal;
				box.Layout = RibbonBox.Layouts.Default;
				// The box lists the "Frequency" gallery _928 before the "Whole-to-Part" gallery
				// _942. It is stored in _926, which none of these methods read.
				box.Items = new RibbonControl[] {_928, _942};
				_926 = box;
			}
		}
		#endregion

	}
}
