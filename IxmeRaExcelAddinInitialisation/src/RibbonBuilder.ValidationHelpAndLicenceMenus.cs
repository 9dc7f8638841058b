/*
 * Builds the ribbon objects for the validation and debug commands, the window-size buttons, the
 * help and feedback entries and the licence and purchase commands, storing each in a numbered
 * field of RibbonBuilder. Each Part method creates a few buttons, separators and
 * FormattedStringDefinition tooltips, and often ends by creating the tooltip that the next Part's
 * first control takes as its SuperTip. Object initializers copy a field's current value, so Part25
 * through Part38 must run in ascending order. Each step follows a RibbonTrace.At call whose number
 * is one higher than the last, from 126 to 195.
 */
using IxmeRa.Stdlib;
using RibbonButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton;
using RibbonSeparator = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator;
using RibbonMenu = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Builds the two folder-based test buttons, a separator, and the tooltip for the
            /// single-workbook test button that Part26 creates. _262 takes _264 as its SuperTip,
            /// and no step in this file assigns _264, so the button gets whatever _264 holds when
            /// Part25 runs.
            /// </summary>
            internal void Part25()
            {
                RibbonTrace.At(126);
                _262 = new RibbonButton()
                {
                    Label = "Tests in a folder...",
                    SuperTip = _264,
                    Action = "Addin.RunValidationTestsInFolder",
                };
                RibbonTrace.At(127); _268 = new FormattedStringDefinition() { StringOnly = "Runs the folder chosen last time again, without asking (debug only)." };
                RibbonTrace.At(128);
                // This uses _268 from the line above. If these two statements were swapped, the
                // button would get the tooltip field's earlier value instead.
                _266 = new RibbonButton()
                {
                    Label = "Tests in the last folder",
                    SuperTip = _268,
                    Action = "Addin.RunValidationTestsInLastFolder",
                };
                RibbonTrace.At(129);
                // _270 is not placed anywhere yet. Part27 puts it into the Run validation menu,
                // between the folder buttons and the single-workbook button.
                _270 = new RibbonSeparator();
                RibbonTrace.At(130);
                // This tooltip is created here but read by _272 in Part26, which is one reason
                // Part25 has to run first.
                _274 = new FormattedStringDefinition() { StringOnly = "Run validation tests on this workbook." };
            }

            /// <summary>
            /// Builds the single-workbook test button, a second separator and the
            /// clean-and-recalculate button. It ends with the tooltip for the menu that Part27
            /// assembles.
            /// </summary>
            internal void Part26()
            {
                RibbonTrace.At(131);
                _272 = new RibbonButton()
                {
                    Label = "This workbook only",
                    SuperTip = _274,
                    Action = "Addin.RunValidation",
                };
                RibbonTrace.At(132);
                _276 = new RibbonSeparator();
                RibbonTrace.At(133);
                _280 = new FormattedStringDefinition() { StringOnly = "Choose a folder under Validation and put every workbook in it back to how it should be checked in: comparison worksheets removed, the names a validation run leaves behind stripped, and every analysis recalculated so no highlighting is left over. Each workbook is saved over (debug only)." };
                RibbonTrace.At(134);
                _278 = new RibbonButton()
                {
                    Label = "Clean and recalculate...",
                    SuperTip = _280,
                    Action = "Addin.CleanAndRecalculate",
                };
                // _282 belongs to the Run validation menu built in Part27, not to any button in
                // this method.
                RibbonTrace.At(135); _282 = new FormattedStringDefinition() { StringOnly = "Run the validation tests (debug only)." };
            }

            /// <summary>
            /// Assembles the Run validation menu from seven controls, then starts the next group
            /// with a separator, the fetch button and the tooltip that Part28 needs.
            /// </summary>
            internal void Part27()
            {
                RibbonTrace.At(136);
                // The Items array copies each field's value when this line runs. So _258 and every
                // control from Part25 and Part26 must already be set, and reassigning one of those
                // fields afterwards does not change the menu. The entries run: _258, the two
                // folder buttons, a separator, the single-workbook button, a separator, then the
                // clean button.
                _256 = new RibbonMenu()
                {
                    Label = "Run validation",
                    SuperTip = _282,
                    Items = new RibbonControl[] {
                        _258,
                        _262,
                        _266,
                        _270,
                        _272,
                        _276,
                        _278,
                    },
                };
                RibbonTrace.At(137);
                // Unlike _270 and _276, this separator and every later one are not put into any
                // collection by this file. Their position depends on whatever code lists them.
                _284 = new RibbonSeparator();
                RibbonTrace.At(138); _288 = new FormattedStringDefinition() { StringOnly = "Fetches workbook and sets analysis state from the ticket." };
                RibbonTrace.At(139);
                _286 = new RibbonButton()
                {
                    Label = "Fetch Ticket#",
                    SuperTip = _288,
                    Action = "Addin.GetTicketWorkbookAndState",
                };
                // This is the tooltip for _290, which Part28 builds first.
                RibbonTrace.At(140); _292 = new FormattedStringDefinition() { StringOnly = "Fetches tickets for issue and re-runs analysis." };
            }

            /// <summary>
            /// Builds the rerun and XML editor buttons, each followed by a separator.
            /// </summary>
            internal void Part28()
            {
                RibbonTrace.At(141);
                _290 = new RibbonButton()
                {
                    Label = "Rerun Issues#",
                    SuperTip = _292,
                    Action = "Addin.RerunIssues",
                };
                RibbonTrace.At(142);
                _294 = new RibbonSeparator();
                RibbonTrace.At(143); _298 = new FormattedStringDefinition() { StringOnly = "Edits XML for the analysis." };
                RibbonTrace.At(144);
                _296 = new RibbonButton()
                {
                    Label = "Edit Analysis XML",
                    SuperTip = _298,
                    Action = "Addin.EditAnalysisXML",
                };
                RibbonTrace.At(145);
                _300 = new RibbonSeparator();
            }

            /// <summary>
            /// Builds the disable-debug button, a separator and the first two window-size buttons.
            /// </summary>
            internal void Part29()
            {
                RibbonTrace.At(146); _304 = new FormattedStringDefinition() { StringOnly = "Disables debugging commands." };
                RibbonTrace.At(147);
                _302 = new RibbonButton()
                {
                    Label = "Disable Debug features",
                    SuperTip = _304,
                    Action = "Addin.DisableDebug",
                };
                RibbonTrace.At(148);
                _306 = new RibbonSeparator();
                RibbonTrace.At(149);
                // The window-size buttons set no SuperTip, so they keep RibbonButton's default for
                // that property. Like every button before them, they also leave AcquireLicence at
                // its default.
                _308 = new RibbonButton()
                {
                    Label = "Set window size to 1024 x 768",
                    Action = "Addin.SetExcelWindowSize1024x768",
                };
                RibbonTrace.At(150);
                _310 = new RibbonButton()
                {
                    Label = "Set window size to 1280 x 800",
                    Action = "Addin.SetExcelWindowSize1280x800",
                };
            }

            /// <summary>
            /// Finishes the window-size buttons, adds a separator and starts the help group with
            /// the What's new button and its tooltip.
            /// </summary>
            internal void Part30()
            {
                RibbonTrace.At(151);
                _312 = new RibbonButton()
                {
                    Label = "Set window size to 1440 x 900",
                    Action = "Addin.SetExcelWindowSize1440x900",
                };
                RibbonTrace.At(152);
                _314 = new RibbonButton()
                {
                    Label = "Set window size for landing-page screenshot",
                    Action = "Addin.SetExcelWindowSizeForScreenshot",
                };
                RibbonTrace.At(153);
                _316 = new RibbonSeparator();
                RibbonTrace.At(154); _320 = new FormattedStringDefinition() { StringOnly = "See what's new in this version of Ixmera." };
                RibbonTrace.At(155);
                // From this button onward, every button in the file sets AcquireLicence to false
                // explicitly, whereas every earlier button leaves it at RibbonButton's default.
                _318 = new RibbonButton()
                {
                    Label = "What's new?",
                    SuperTip = _320,
                    Image = "Help",
                    Action = "Addin.ShowWhatsNew",
                    AcquireLicence = false,
                };
            }

            /// <summary>
            /// Builds the update button, a separator and the Quick Start button. Each button's
            /// tooltip is created just before it in the same method.
            /// </summary>
            internal void Part31()
            {
                RibbonTrace.At(156); _324 = new FormattedStringDefinition() { StringOnly = "Get the latest updates to Ixmera using your internet connection." };
                RibbonTrace.At(157);
                _322 = new RibbonButton()
                {
                    Label = "Check for Updates",
                    SuperTip = _324,
                    Action = "Addin.CheckForUpdates",
                    AcquireLicence = false,
                };
                RibbonTrace.At(158);
                _326 = new RibbonSeparator();
                RibbonTrace.At(159); _330 = new FormattedStringDefinition() { StringOnly = "Quickly get to know Ixmera and how to use it." };
                RibbonTrace.At(160);
                _328 = new RibbonButton()
                {
                    Label = "Quick Start",
                    SuperTip = _330,
                    Image = "Help",
                    Action = "Addin.ShowWelcomeHelp",
                    AcquireLicence = false,
                };
            }

            /// <summary>
            /// Builds Tutorials and Examples, then the tooltip for the Help button that Part33
            /// creates.
            /// </summary>
            internal void Part32()
            {
                RibbonTrace.At(161);
                _334 = new FormattedStringDefinition() { StringOnly = "Learn how to use Ixmera to perform common statistical analyses." };
                RibbonTrace.At(162);
                _332 = new RibbonButton()
                {
                    Label = "Tutorials",
                    SuperTip = _334,
                    Image = "Help",
                    Action = "Addin.ShowTutorials",
                    AcquireLicence = false,
                };
                RibbonTrace.At(163); _338 = new FormattedStringDefinition() { StringOnly = "Examples of datasets and analyses created using Ixmera." };
                RibbonTrace.At(164);
                // Examples sets no Image, unlike Tutorials just above it, so it keeps the
                // property's default.
                _336 = new RibbonButton()
                {
                    Label = "Examples",
                    SuperTip = _338,
                    Action = "Addin.ShowExamples",
                    AcquireLicence = false,
                };
                RibbonTrace.At(165); _342 = new FormattedStringDefinition() { StringOnly = "Get help on using Ixmera." };
            }

            /// <summary>
            /// Builds the Help and website buttons with a separator between them, then the feedback
            /// tooltip that Part34 uses.
            /// </summary>
            internal void Part33()
            {
                RibbonTrace.At(166);
                _340 = new RibbonButton()
                {
                    Label = "Help",
                    SuperTip = _342,
                    Image = "Help",
                    Action = "Addin.ShowHelp",
                    AcquireLicence = false,
                };
                RibbonTrace.At(167);
                _344 = new RibbonSeparator();
                RibbonTrace.At(168); _348 = new FormattedStringDefinition() { StringOnly = "Go to the Ixmera website." };
                RibbonTrace.At(169);
                _346 = new RibbonButton()
                {
                    Label = "Go to ixmera.com",
                    SuperTip = _348,
                    Action = "Addin.GotoIxmeRa",
                    AcquireLicence = false,
                };
                RibbonTrace.At(170); _352 = new FormattedStringDefinition() { StringOnly = "Send feedback to the Ixmera team about bug reports, improvements, and feature requests." };
            }

            /// <summary>
            /// Builds the feedback button, then opens the licence commands with a separator, the
            /// Acquire button and the tooltip for Release in Part35.
            /// </summary>
            internal void Part34()
            {
                RibbonTrace.At(171);
                _350 = new RibbonButton()
                {
                    Label = "Send Feedback",
                    SuperTip = _352,
                    Image = "Feedback",
                    Action = "Addin.SendFeedback",
                    AcquireLicence = false,
                };
                RibbonTrace.At(172);
                _354 = new RibbonSeparator();
                RibbonTrace.At(173); _358 = new FormattedStringDefinition() { StringOnly = "Acquires a floating-user licence to use the software on this computer." };
                RibbonTrace.At(174);
                // Action is a plain string, so a misspelt command name here or in any other button
                // still compiles without error.
                _356 = new RibbonButton()
                {
                    Label = "Acquire",
                    SuperTip = _358,
                    Action = "Addin.ForceAcquireLicence",
                    AcquireLicence = false,
                };
                RibbonTrace.At(175); _362 = new FormattedStringDefinition() { StringOnly = "Releases the active floating-user licence." };
            }

            /// <summary>
            /// Builds Release, a separator and Activate, then the tooltip for Deactivate. This puts
            /// Acquire and Release on one side of the separator and Activate and Deactivate on the
            /// other.
            /// </summary>
            internal void Part35()
            {
                RibbonTrace.At(176);
                _360 = new RibbonButton()
                {
                    Label = "Release",
                    SuperTip = _362,
                    Action = "Addin.ForceReleaseLicence",
                    AcquireLicence = false,
                };
                RibbonTrace.At(177);
                _364 = new RibbonSeparator();
                RibbonTrace.At(178); _368 = new FormattedStringDefinition() { StringOnly = "Activate the software for use on this computer." };
                RibbonTrace.At(179);
                _366 = new RibbonButton()
                {
                    Label = "Activate",
                    SuperTip = _368,
                    Action = "Addin.ActivateLicence",
                    AcquireLicence = false,
                };
                RibbonTrace.At(180); _372 = new FormattedStringDefinition() { StringOnly = "Deactivate the software from use on this computer." };
            }

            /// <summary>
            /// Builds Deactivate and the trial-edition button, each followed by a separator.
            /// </summary>
            internal void Part36()
            {
                RibbonTrace.At(181);
                _370 = new RibbonButton()
                {
                    Label = "Deactivate",
                    SuperTip = _372,
                    Action = "Addin.DeactivateLicence",
                    AcquireLicence = false,
                };
                RibbonTrace.At(182);
                _374 = new RibbonSeparator();
                RibbonTrace.At(183); _378 = new FormattedStringDefinition() { StringOnly = "Change the Ixmera edition you are evaluating." };
                RibbonTrace.At(184);
                _376 = new RibbonButton()
                {
                    Label = "Change free trial edition",
                    SuperTip = _378,
                    Action = "Addin.ChangeFreeTrialEdition",
                    AcquireLicence = false,
                };
                RibbonTrace.At(185);
                _380 = new RibbonSeparator();
            }

            /// <summary>
            /// Builds the Buy and Upgrade buttons, then the tooltip for the maintenance button in
            /// Part38.
            /// </summary>
            internal void Part37()
            {
                RibbonTrace.At(186); _384 = new FormattedStringDefinition() { StringOnly = "Buy a licence to use Ixmera." };
                RibbonTrace.At(187);
                _382 = new RibbonButton()
                {
                    Label = "Buy",
                    SuperTip = _384,
                    Action = "Addin.Buy",
                    AcquireLicence = false,
                };
                RibbonTrace.At(188); _388 = new FormattedStringDefinition() { StringOnly = "Upgrade the number of licences or cross-grade to a different product." };
                RibbonTrace.At(189);
                _386 = new RibbonButton()
                {
                    Label = "Upgrade",
                    SuperTip = _388,
                    Action = "Addin.Upgrade",
                    AcquireLicence = false,
                };
                RibbonTrace.At(190); _392 = new FormattedStringDefinition() { StringOnly = "Extend your product maintenance so you can download the latest updates to Ixmera." };
            }

            /// <summary>
            /// Builds the maintenance button, a separator, the About button and one final tooltip.
            /// </summary>
            internal void Part38()
            {
                RibbonTrace.At(191);
                _390 = new RibbonButton()
                {
                    Label = "Extend Maintenance",
                    SuperTip = _392,
                    Action = "Addin.ExtendMaintenance",
                    AcquireLicence = false,
                };
                RibbonTrace.At(192);
                _394 = new RibbonSeparator();
                RibbonTrace.At(193); _398 = new FormattedStringDefinition() { StringOnly = "Get information on the version of Ixmera installed on your computer, and information about your licence." };
                RibbonTrace.At(194);
                // This is the only button here that uses the "IxmeRa" image.
                _396 = new RibbonButton()
                {
                    Label = "About Ixmera",
                    SuperTip = _398,
                    Image = "IxmeRa",
                    Action = "Addin.About",
                    AcquireLicence = false,
                };
                // No method in this file reads _400. Any code that uses it as a SuperTip gets this
                // text only if it runs after Part38.
                RibbonTrace.At(195); _400 = new FormattedStringDefinition() { StringOnly = "Activate / deactivate the software, get help using the software, check for updates to the software, and contact technical support." };
            }
        }
    }
}
