/*
 * Handles the add-in's connection to Excel, its startup steps and the licence reminders that
 * follow. OnConnection runs first: it binds the Excel application wrapper, rejects major versions
 * outside 12 to 16, starts licence monitoring, hooks the workbook, sheet and window events, and
 * queues background UI setup. OnStartupComplete runs next and depends on the shared
 * _startupSucceeded flag that OnConnection may clear. It shows DPI and incompatible add-in
 * prompts, opens the chosen startup workbook, shows welcome or what's-new help, and starts a daily
 * update check that ends in the licence notifications. Notification timing is kept in DateTime
 * settings that each check compares with DateTime.Now, and PushOnNotificationTime moves them
 * forward.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.COM;
using System.Diagnostics;
using System.Runtime.InteropServices;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Collections;
using IxmeRa.UI.Windows;
using IxmeRa.Stdlib.UI;
using IxmeRa.ExcelAddin.Excel;
using System.IO;

namespace IxmeRa.ExcelAddin
{
    public partial class Addin : ApplicationBase, IExcelAddin, IIxmeRaApplication, IDTExtensibility2, Microsoft.Office.Core.IRibbonExtensibility, Microsoft.Office.Core.ICustomTaskPaneConsumer
    {
        /// <summary>
        /// Does all of its work only while _startupSucceeded is still true, and can set it to false
        /// when the Excel version is rejected. OnStartupComplete reads that flag later to decide
        /// whether to open workbooks and show help.
        /// </summary>
        public void OnConnection(object _application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            System.Diagnostics.Trace.WriteLine("IxmeRa.ExcelAddin.Addin OnConnection");
            if (_startupSucceeded)
            {
                Exceptions.GuardUnexpectedExceptions(new voidmethod(() =>
                    {
                        // The COM add-in object's Object property is set to this instance, so
                        // Office callers that go through the COMAddIn reach this class.
                        _instance = (Microsoft.Office.Core.COMAddIn)addInInst;
                        _instance.Object = this;

                        // Every later use of Application.Instance in this file depends on this
                        // call, so it has to come before the version checks and the diagnostics
                        // that follow.
                        IxmeRa.ExcelAddin.Excel.Application.SetApplication(_application as Microsoft.Office.Interop.Excel.Application);
                        System.Diagnostics.Trace.WriteLine("Excel version is " + Application.Instance.MajorVersion);
                        System.Diagnostics.Trace.WriteLine("Culture LCD ID: " + System.Globalization.CultureInfo.CurrentCulture.LCID);
                        System.Diagnostics.Trace.WriteLine("Culture decimal separator: " + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        System.Diagnostics.Trace.WriteLine("Excel decimal separator: " + Application.Instance.DecimalSeparator);

                        // This is needed to clear entries for old versions which were possibly corrupt.
                        this.ClearDisabledItems();
                        IxmeRa.Stdlib.UI.UI.DetermineDPIAwareness(MainWindow.Handle);

                        // Excel major version 11 or below takes this branch, and major version 17
                        // or above takes the next one. Both branches leave _startupSucceeded
                        // false, which means none of the licence, event or UI setup runs.
                        if (Application.Instance.MajorVersion < 12)
                        {
                            // The user interface is programmed for Excel 2007 or later, so do not
                            // attempt to run with Excel 2003 and earlier.
                            EnsureSettingsAvailable();

                            // The warning can be turned off for good: answering Yes saves
                            // ShowWarningForOldExcel as false, so later sessions skip the message
                            // box. Startup still fails either way.
                            if (Properties.Settings.Default.ShowWarningForOldExcel)
                            {
                                var val = IxmeRaMessageBox.Show(string.Format(Properties.Resources.ExcelVersionNotSupportedTooOld, Application.Instance.MajorVersion),
                                                                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error);
                                if (val == System.Windows.Forms.DialogResult.Yes)
                                {
                                    Properties.Settings.Default.ShowWarningForOldExcel = false;
                                    Properties.Settings.Default.Save();
                                }
                            }

                            _startupSucceeded = false;
                        }
                        else if (Application.Instance.MajorVersion > 16)
                        {
                            // Pessimistic behaviour: no one has tested this against future versions.
                            IxmeRaMessageBox.Show(string.Format(Properties.Resources.ExcelVersionNotSupported, Application.Instance.MajorVersion),
                                                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            _startupSucceeded = false;
                        }
                        else
                        {
                            // The flag is checked again here, so the full setup runs only when
                            // nothing earlier in this call has cleared it.
                            if (_startupSucceeded)
                            {
                                System.Diagnostics.Trace.WriteLine("Loading licence");
                                // The licence is loaded before the monitor thread starts and
                                // before the change handlers below are attached.
                                Services.LicenceManager.LoadLicenceOnce();

                                System.Diagnostics.Trace.WriteLine("Starting licence thread");
                                Services.LicenceManager.StartBackgroundLicenceMonitorThread();

                                Services.LicenceManager.ActiveChanged += (a, b) =>
                                    {
                                        // Both watermarks are reset to DateTime.MinValue. The
                                        // DateTime.Now >= watermark tests in CheckLicenceExpiry
                                        // and ShowPostUpdateCheckLicenseNotifications then pass at
                                        // once, so the first check after a licence change can
                                        // notify again.
                                        Properties.Settings.Default.LastExpiryNotification = Properties.Settings.Default.LastFreeTrialOfferNotification = DateTime.MinValue;
                                        Properties.Settings.Default.Save();
                                        OnLicenseStateChange(false); // full update
                                    };
                                Services.LicenceManager.AcquiredChanged += (a, b) =>
                                    {
                                        OnLicenseStateChange(true); // just update to enabled state
                                    };

                                System.Diagnostics.Trace.WriteLine("Attaching events");
                                // These handlers are attached only on a successful start. On an
                                // unsupported version no Excel event reaches them.
                                Application.SheetActivate += OnSheetActivate;
                                Application.SheetDeactivate += OnSheetDeactivate;

                                Application.WindowActivate += OnWindowActivate;
                                Application.WindowDeactivate += OnWindowDeactivate;

                                Application.WorkbookActivate += OnWorkbookActivate;
                                Application.WorkbookDeactivate += OnWorkbookDeactivate;
                                Application.WorkbookBeforeClose += OnWorkbookBeforeClose;
                                Application.WorkbookBeforeSave += OnWorkbookBeforeSave;
                                Application.WorkbookOpen += OnWorkbookOpen;
                                Application.WorkbookBeforePrint += OnWorkbookBeforePrint;

                                Application.WorkbookNew += OnWorkbookNew;

                                System.Diagnostics.Trace.WriteLine("Set application title");
                                // The title assignment is wrapped in Exceptions.Ignore, apart from
                                // the rest of the setup.
                                Exceptions.Ignore(() => Application.Instance.Title = "Microsoft Excel + Ixmera®");

                                System.Diagnostics.Trace.WriteLine("Determine initial workbook state");

                                // The stored value is reported later by
                                // GetAdditionalSupportInformation as the start-up total time.
                                startupTime = GetStartupTime();

                                // Both named tasks are queued before
                                // BackgroundInitialiseCloseWhenComplete is called, so they are
                                // already in the queue when that call is made.
                                QueueBackgroundInitialise("CustomiseUI", CustomiseElegantUI);
                                QueueBackgroundInitialise("LoadTheme", LoadTheme);
                                BackgroundInitialiseCloseWhenComplete();

                                Application.Instance.SetStatusBar("");

                                // Runs last, after licence state, events and background tasks are
                                // in place, so the UI state is worked out from a fully connected
                                // add-in.
                                UpdateUIState();
                            }
                        }
                    }), null, true);
            }

            System.Diagnostics.Trace.WriteLine("IxmeRa.ExcelAddin.Addin OnConnection complete");
        }

        /// <summary>
        /// Stores the currently active workbook as the one to open at startup. It relies on Excel
        /// having an active workbook.
        /// </summary>
        public void SetLoadOnStartupWorkbook()
        {
            var wkboot = Excel.Application.Instance.ActiveWorkbook;
            SetLoadOnStartupWorkbook(wkboot);
        }

        void SetLoadOnStartupWorkbook(Workbook wkbook)
        {
            // FullName is the full path, which is what OpenStartupWorkbook checks with
            // File.Exists.
            Properties.Settings.Default.OpenWorkbookOnStartup = wkbook.FullName;
            Properties.Settings.Default.Save();

            // Raising the change lets anything bound to HasLoadOnStartupWorkbook read the new
            // value.
            FirePropertyChanged("HasLoadOnStartupWorkbook");
        }

        public void ClearLoadOnStartupWorkbook()
        {
            // An empty string makes HasLoadOnStartupWorkbook false, and OpenStartupWorkbook then
            // skips the open.
            Properties.Settings.Default.OpenWorkbookOnStartup = "";
            Properties.Settings.Default.Save();

            FirePropertyChanged("HasLoadOnStartupWorkbook");
        }

        public bool HasLoadOnStartupWorkbook
        {
            get
            {
                return !string.IsNullOrEmpty(Properties.Settings.Default.OpenWorkbookOnStartup);
            }
        }

        public override void EntrypointInvoked()
        {
            // This is needed after periods of inactivity, where the menu is clicked after a prolonged time, and the original entry
            // was removed from the registry by Office.
            ClearDisabledItems();
        }

        /// <summary>
        /// Looks in the current user's Excel Resiliency\DisabledItems key for the version Excel
        /// reports, for example the 16.0 key when MajorVersion is 16. It deletes the first value
        /// whose UTF-16 text ends with this add-in's marker. Once a SecurityException has been
        /// seen, noAccessToDisabledItemsRegistry stays true and later calls, such as the one from
        /// EntrypointInvoked, skip the registry.
        /// </summary>
        void ClearDisabledItems()
        {
            if (!noAccessToDisabledItemsRegistry && Application.Instance != null)
            {
                try
                {
                    using (var regk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(@"SOFTWARE\Microsoft\Office\{0}.0\Excel\Resiliency\DisabledItems",
                                                                                                     Application.Instance.MajorVersion),
                                                                                       Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl))
                    {
                        // OpenSubKey gives null when the key does not exist, for example when
                        // Excel has never disabled anything, and then there is nothing to clear.
                        if (regk != null)
                        {
                            Exceptions.Ignore(() =>
                                              {
                                                  foreach (var name in regk.GetValueNames())
                                                  {
                                                      // Only binary values are examined; a value of any
                                                      // other type gives null from the as cast and is
                                                      // skipped.
                                                      var val = regk.GetValue(name, null) as byte[];
                                                      if (val != null)
                                                      {
                                                          var str = System.Text.Encoding.Unicode.GetString(val);
                                                          // The next line required because Excel pads out a null data-item key, to use in backtracking when the add-in is sensed to have crashed again.
                                                          if (str.EndsWith("ixmera for microsoft excel\0", StringComparison.InvariantCultureIgnoreCase))
                                                          {
                                                              regk.DeleteValue(name); // dropout needed as collection may be re-enumerated after delete
                                                              // At most one matching value is removed per call,
                                                              // even if several values match.
                                                              return;
                                                          }
                                                      }
                                                  }
                                              });
                        }
                    }
                }
                catch (System.Security.SecurityException)
                {
                    this.noAccessToDisabledItemsRegistry = true; // system administrator configuration has locked down the application/user
                }
            }
        }

        public override string UserName
        {
            get { return Application.Instance.UserName; }
        }

        /// <summary>
        /// Builds a plain-text support report in this order: startup time, the Excel add-in list,
        /// the COM add-in list, then the licence dump. The add-in sections are added only when an
        /// Excel application is bound.
        /// </summary>
        public override string GetAdditionalSupportInformation()
        {
            var r = string.Format("Start-up total time: {0}ms\n", startupTime);
            if (Application.Instance != null)
            {
                using (var u = LCID.Set())
                {
                    // Each section and each add-in entry has its own Exceptions.Ignore wrapper, so
                    // reading one item is handled apart from the rest of the report.
                    Exceptions.Ignore(() =>
                    {
                        var addIns = Application.Instance.COMObject.AddIns;
                        r += ("\nAdd-ins\n");
                        // Excel's add-in collections are indexed from 1, so the loop runs from 1
                        // to Count inclusive.
                        for (int i = 1; i <= addIns.Count; i++)
                        {
                            Exceptions.Ignore(() =>
                            {
                                var addin = addIns[i];
                                // IsOpen is read only when the major version is 14 or higher;
                                // below that the entry shows Unknown.
                                r += string.Format("{0}, {1}, Open={2}, Installed={3}, {4}\n", addin.Name, addin.Title, (Application.Instance.MajorVersion < 14 ? "Unknown" : addin.IsOpen.ToString()), addin.Installed, addin.FullName);
                            });
                        }
                    });
                    Exceptions.Ignore(() =>
                    {
                        var addIns = Application.Instance.COMObject.COMAddIns;
                        r += ("\nCOM Add-ins\n");
                        for (int i = 1; i <= addIns.Count; i++)
                        {
                            Exceptions.Ignore(() =>
                            {
                                // COMAddIns.Item takes its index as a ref object, so the loop
                                // counter is boxed into a local first.
                                object var = i;
                                var addin = addIns.Item(ref var);
                                r += string.Format("{0}, Connect={1}, ProgID={2}\n", addin.Description, addin.Connect, addin.ProgId);
                            });
                        }

                        r += "\n";
                    });
                }
            }

            r += "Licence\n" + Services.LicenceManager.DumpLicences() + "\n";
            // All NUL characters are removed from the finished report.
            return r.Replace("\0", "");
        }

        /// <summary>
        /// Runs after OnConnection. The DPI tip and the incompatible add-in check do not depend on
        /// _startupSucceeded, and neither does the daily update check at the end. Opening the
        /// startup workbook and showing help do.
        /// </summary>
        public void OnStartupComplete(ref Array custom)
        {
            System.Diagnostics.Trace.WriteLine("IxmeRa.ExcelAddin.Addin OnStartupComplete");

            // Check DPI awareness of Excel and show tip when needed.
            if (!Properties.Settings.Default.HideDPIAwarenessWarning &&
                IxmeRa.Stdlib.UI.UI.IsMonitorAwareDPI &&
                Application.Instance.BuildNumber < 10313) // less than 16.13 - current fix version
            {
                MessageBoxWithCheckbox mb = new MessageBoxWithCheckbox();
                // Only the OK result, from the Fix it for me button, tries the registry change.
                // Ignore and closing the box go straight to the DontShowAgain check.
                if (mb.Show("Recommendation from Ixmera",
                            "Recent improvements to Microsoft Excel 2016 and Microsoft Windows for multi-monitor DPI awareness are currently affecting Ixmera.\n\nFor more information and the steps to fix the problem, click the link below.",
                            "How to change DPI awareness for Ixmera",
                            "https://www.vendor.example/blog/2018/5/multiple-monitor-dpi-awareness", "Fix it for me", "Ignore", true) == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // Opens the Options key writable for the running major version. If the key
                        // is absent nothing is written, but the success message is still shown.
                        using (var regk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Office\{0}.0\Excel\Options", Application.Instance.MajorVersion), true))
                        {
                            if (regk != null)
                                regk.SetValue("RenderForMonitorDpi", 0);
                        }

                        mb.Show("Recommendation from Ixmera", "The settings have been changed.\n\nYou will need to exit and restart Microsoft Excel for the changes to take effect.", null, null, "OK", null, false);
                    }
                    catch
                    {
                        // Any exception while opening or writing the key ends up here, and the
                        // user is given the manual instructions instead.
                        mb.Show("Recommendation from Ixmera",
                                "The settings could not be changed.\n\nYou will need to make the changes yourself. For more information and the steps to fix the problem, click the link below.",
                                "How to change DPI awareness for Ixmera",
                                "https://www.vendor.example/blog/2018/5/multiple-monitor-dpi-awareness", "OK", null, false);
                    }
                }

                // Checked on every path through the tip, so the don't-show choice is saved whether
                // the fix ran, failed or was ignored.
                if (mb.DontShowAgain)
                {
                    Properties.Settings.Default.HideDPIAwarenessWarning = true;
                    Properties.Settings.Default.Save();
                }
            }

            // Check for incompatible addins, and ask to disable.
            CheckForIncompatibleAddins();

            System.Diagnostics.Trace.WriteLine("IxmeRa.ExcelAddin.Addin OnStartupComplete complete");

            // Settings are made available before the startup workbook, welcome count and version
            // settings below are read.
            EnsureSettingsAvailable();

            if (_startupSucceeded)
            {
                // The workbook set with Load this workbook on start-up, when its file is still there.
                OpenStartupWorkbook(Properties.Settings.Default.OpenWorkbookOnStartup);

                // Show the welcome help, now that the add-in is fully loaded and connected.
                if (Properties.Settings.Default.ShowWelcomeHelpCount < 3)
                {
                    ShowWelcomeHelpOnStartup();
                }
                else if (Properties.Settings.Default.ShowWhatsNewLastVersion < Version)
                {
                    ShowWhatsNew();
                }

                // The version is saved even when the welcome help was shown instead. What's new is
                // therefore shown at most once per version, and never for a version first met
                // during the welcome period.
                Properties.Settings.Default.ShowWhatsNewLastVersion = Version;
                Properties.Settings.Default.Save();
            }

            // Start the background update checker.
            Services.Update.StartBackgroundCheckForUpdates(TimeSpan.FromDays(1), ShowPostUpdateCheckLicenseNotifications);
        }

        /// <summary>
        /// With no active licence, this offers a free trial only when one is available and its
        /// watermark has passed. With an active licence that is not covered by maintenance, it
        /// raises a licence issue. Either way it ends with CheckLicenceExpiry.
        /// </summary>
        void ShowPostUpdateCheckLicenseNotifications()
        {
            if (!Services.LicenceManager.Active.HasActiveLicense)
            {
                // Should offer to activate the free trial if one is available, or remind them.
                if (Services.LicenceManager.Active.IsFreeTrialAvailable &&
                    DateTime.Now >= Properties.Settings.Default.LastFreeTrialOfferNotification)
                {
                    PromptToActivate();
                }
            }
            else if (!Services.LicenceManager.Active.IsIncludedInMaintenance)
            {
                NotifyLicenseIssue(Properties.Resources.LicenceNeedToVerifyUseOfVersion, LicenceIssueOptions.Exit | LicenceIssueOptions.Assume);
            }

            CheckLicenceExpiry();
        }

        /// <summary>
        /// Moves a notification watermark forward by a whole number of days, for example 7 days
        /// from now when called with 7.
        /// </summary>
        static void PushOnNotificationTime(int days, string propertyName)
        {
            PushOnNotificationTime(TimeSpan.FromDays(days), propertyName);
        }

        /// <summary>
        /// Stores DateTime.Now plus the interval in the named setting and saves it. The name must
        /// match the setting a check compares with DateTime.Now, such as LastExpiryNotification or
        /// LastFreeTrialOfferNotification, or the reminder is not delayed.
        /// </summary>
        static void PushOnNotificationTime(TimeSpan ts, string propertyName)
        {
            Settings[propertyName] = DateTime.Now.Add(ts);
            Settings.Save();
        }

        /// <summary>
        /// Builds the no-licence dialog. The start-trial and remind-later buttons are added only
        /// when a free trial is available, and the activate button and purchase links are always
        /// added.
        /// </summary>
        static void PromptToActivate()
        {
            var w = new Services.NotificationDialog()
            {
                PrimaryButton = Services.LicenceManager.Active.IsFreeTrialAvailable ? new Services.UIAction("Start free trial...", () =>
                {
                    AddinInstance.InternalActivateLicence(true, Services.LicenceActivationDialog.Steps.StartFreeTrial);
                    return Services.LicenceManager.Active.HasActiveLicense; // stop the cycle once the free trial is activated
                }) : null,
                OtherButton = GetActivateUIAction(),
                SecondaryButton = Services.LicenceManager.Active.IsFreeTrialAvailable ? GetReminderLaterUIAction(Services.LicenceManager.Active.IsFirstFreeTrial ? TimeSpan.FromHours(6) : TimeSpan.FromDays(30), "LastFreeTrialOfferNotification") : null,
                FirstLink = new Services.UIAction("Buy license", PurchaseURL),
                SecondLink = new Services.UIAction("Compare Ixmera editions", GetProductInformationURL),
            };

            // Picks one of three message resources: the first-trial offer, the another-trial
            // offer, or the plain no-licence text when no trial is available.
            w.Show((Services.LicenceManager.Active.IsFreeTrialAvailable ?
                    (Services.LicenceManager.Active.IsFirstFreeTrial ? Properties.Resources.NoLicenseOfferFirstFreeTrial : Properties.Resources.NoLicenseOfferAnotherFreeTrial) :
                    Properties.Resources.NoLicense));
        }

        static Services.UIAction GetActivateUIAction()
        {
            // The activation action reports whether a licence is active after activation, the same
            // way the start-trial action does.
            return new Services.UIAction("Activate...", () =>
            {
                AddinInstance.ActivateLicence();
                return Services.LicenceManager.Active.HasActiveLicense;
            });
        }

        static Services.UIAction GetReminderLaterUIAction(TimeSpan ts, string watermark)
        {
            // The remind-later action always reports true once it has moved the watermark.
            return new Services.UIAction("Remind me later", () =>
                {
                    PushOnNotificationTime(ts, watermark);
                    return true;
                });
        }

        /// <summary>
        /// Shows at most one expiry dialog per call, and only when a licence exists and
        /// LastExpiryNotification has passed. Every branch that shows a dialog first moves that
        /// watermark forward, so the next dialog waits whatever the user clicks. The branches are:
        /// free trial (ended or running), time-limited licence (expired or within 30 days), and
        /// other licences by maintenance expiry. A time-limited licence more than 30 days from
        /// expiry, or maintenance more than 30 days away, shows nothing and leaves the watermark
        /// unchanged.
        /// </summary>
        public static void CheckLicenceExpiry()
        {
            // Check license is valid.
            if (Services.LicenceManager.Active.HasLicence &&
                DateTime.Now >= Properties.Settings.Default.LastExpiryNotification)
            {
                var startW = Services.LicenceManager.DescribeProduct(Services.LicenceManager.Active.LicencedFeatures);

                if (Services.LicenceManager.Active.State == Services.Licence._States.FreeTrial)
                {
                    var d = new Services.NotificationDialog()
                    {
                        SecondaryButton = GetActivateUIAction(),
                        FirstLink = new Services.UIAction("Buy license", PurchaseURL),
                        SecondLink = new Services.UIAction("Compare Ixmera editions", GetProductInformationURL),
                    };

                    // For an ended trial the next reminder comes after 1 day while DaysToExpiry is
                    // -3 or more, and after 7 days after that. For example, -2 gives 1 day and -10
                    // gives 7. Its Remind me later button then sets 7 days.
                    if (Services.LicenceManager.Active.HasExpired())
                    {
                        d.PrimaryButton = new Services.UIAction("Continue");
                        d.OtherButton = GetReminderLaterUIAction(TimeSpan.FromDays(7), "LastExpiryNotification");
                        PushOnNotificationTime((Services.LicenceManager.Active.DaysToExpiry >= -3 ? 1 : 7), "LastExpiryNotification");
                        d.Show("Your free trial has ended.",
                               "You can no longer use the Ixmera " + startW + " until you purchase a license." +
                               "\n\nClick Buy license to check pricing or purchase a license. " +
                               "For a comparison and further information on the different editions of Analyse-click the Compare Ixmera Editions link below." +
                               "\n\nIf you want to uninstall the software you can do so through the Windows Control Panel.");
                    }
                    else
                    {
                        d.PrimaryButton = new Services.UIAction("Continue free trial");
                        // A running trial is reminded daily.
                        PushOnNotificationTime(1, "LastExpiryNotification");
                        d.Show("Your free trial will end " + Services.LicenceManager.Active.DescribeDaysToExpiry() + ".",
                               "You can use all the features of the Ixmera " + startW + " during your trial, without limitation." +
                               "\n\nClick Buy license to check pricing or purchase a license. " +
                               "For a comparison and further information on the different editions of Analyse-click the Compare Ixmera Editions link below.");
                    }
                }
                else
                {
                    var d = new Services.NotificationDialog()
                    {
                        PrimaryButton = new Services.UIAction("Continue"),
                        SecondLink = new Services.UIAction("Version history", GetVersionHistoryURL),
                    };

                    if (Services.LicenceManager.Active.IsTimeLimited)
                    {
                        d.SecondaryButton = new Services.UIAction("Renew license", RenewURL);

                        if (Services.LicenceManager.Active.HasExpired())
                        {
                            // Uses the same 1-day or 7-day rule as the ended trial.
                            PushOnNotificationTime((Services.LicenceManager.Active.DaysToExpiry >= -3 ? 1 : 7), "LastExpiryNotification");
                            d.Show(string.Format("Your license expired on {0:d-MMM-yyyy}.", Services.LicenceManager.Active.Expiry),
                                   "You cannot use the Ixmera " + startW + " until you renew your license or purchase a new perpetual license." +
                                   "\n\nClick Renew license to renew your license and start using Ixmera again. For a list of the recent changes to the software click the Version History link.");
                        }
                        else if (Services.LicenceManager.Active.DaysToExpiry <= 30)
                        {
                            // The reminders move toward the 15-day and 7-day marks, then run
                            // daily. With 20 days left the next one is in 5 days, at 15 left. With
                            // 10 left it is in 3 days, at 7 left. With 7 or fewer it is in 1 day.
                            PushOnNotificationTime((Services.LicenceManager.Active.DaysToExpiry > 15 ? Services.LicenceManager.Active.DaysToExpiry - 15 :
                                                    (Services.LicenceManager.Active.DaysToExpiry > 7 ? Services.LicenceManager.Active.DaysToExpiry - 7 : 1)), "LastExpiryNotification");
                            d.Show("Your license will expire " + Services.LicenceManager.Active.DescribeDaysToExpiry() + ".",
                                   "When it expires you will no longer be able to use the Ixmera " + startW + "." +
                                   "\n\nClick Renew license to renew your license and continue using Ixmera. For a list of the recent changes to the software click the Version History link.");
                        }
                    }
                    else
                    {
                        d.SecondaryButton = new Services.UIAction("Renew maintenance", MaintenanceURL);

                        // After maintenance has lapsed, the reminder gap grows with age: 1 day up
                        // to 3 days overdue, 7 days up to 30 overdue, then 30 days. For example,
                        // -2 gives 1, -10 gives 7 and -40 gives 30.
                        if (Services.LicenceManager.Active.DaysToMaintenanceExpiry < 0)
                        {
                            PushOnNotificationTime((Services.LicenceManager.Active.DaysToMaintenanceExpiry >= -3 ? 1 :
                                                    (Services.LicenceManager.Active.DaysToMaintenanceExpiry >= -30 ? 7 : 30)), "LastExpiryNotification");
                            d.Show(string.Format("Maintenance on your license expired on {0:d-MMM-yyyy}.", Services.LicenceManager.Active.MaintenanceExpiry),
                                   "You can continue to use the Ixmera " + startW + ", but you will not have access to software updates." +
                                   "\n\nClick Renew maintenance now to renew and start getting software updates again. For a list of the recent changes to the software click the Version History link.");
                        }
                        else if (Services.LicenceManager.Active.DaysToMaintenanceExpiry <= 30)
                        {
                            // Uses the same 15-day and 7-day steps as the licence expiry above,
                            // applied to DaysToMaintenanceExpiry.
                            PushOnNotificationTime((Services.LicenceManager.Active.DaysToMaintenanceExpiry > 15 ? Services.LicenceManager.Active.DaysToMaintenanceExpiry - 15 :
                                                    (Services.LicenceManager.Active.DaysToMaintenanceExpiry > 7 ? Services.LicenceManager.Active.DaysToMaintenanceExpiry - 7 : 1)), "LastExpiryNotification");
                            d.Show("Maintenance on your license will expire " + Services.LicenceManager.Active.DescribeDaysToMaintenanceExpiry() + ".",
                                   "Maintenance provides you with access to software updates. Renewal is not mandatory, and you can continue using the software after maintenance expires, but you will not have access to future software updates." +
                                   "We recommend you renew now, before expiry, as the price to renew increases after maintenance expires." +
                                   "\n\nClick Renew maintenance now to renew and continue getting software updates. For a list of the recent changes to the software click the Version History link.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Goes through the connected COM add-ins, indexed from 1, and matches each ProgId against
        /// the ProgId lists in _incompatibleAddIns. The first match for an entry asks the user once
        /// and stores the answer in Disable and Found. Later add-ins that match the same entry
        /// reuse that answer without asking again, and this also holds for later calls.
        /// </summary>
        static void CheckForIncompatibleAddins()
        {
            var addIns = Application.Instance.COMObject.COMAddIns;

            for (int i = 1; i <= addIns.Count; i++)
            {
                Exceptions.Ignore(() =>
                {
                    object iobj = i;
                    var addin = addIns.Item(ref iobj);

                    // Add-ins that are not connected are skipped, so they neither trigger the
                    // prompt nor mark the entry as found.
                    if (addin.Connect)
                    {
                        var progid = addin.ProgId;

                        var iaf = CollectionHelpers.Find(_incompatibleAddIns, _ => CollectionHelpers.Contains(_.AddInProgIds, progid));
                        if (iaf != null)
                        {
                            if (!iaf.Found)
                            {
                                iaf.Disable = IxmeRaMessageBox.Show(iaf.Prompt, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes;
                                iaf.Found = true;
                            }

                            if (iaf.Disable)
                            {
                                // Setting Connect to false disconnects the matched add-in from
                                // this Excel session.
                                addin.Connect = false;
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Opens the saved workbook only when a path is set and the file still exists. Otherwise,
        /// on major versions above 14 with no active workbook, it adds a new blank workbook.
        /// </summary>
        static void OpenStartupWorkbook(string filename)
        {
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                Exceptions.Ignore(() => Excel.Application.Instance.OpenWorkbook(filename));
            }
            else
            {
                // For Excel 2013 and 2016 open an empty welcome page workbook if nothing else.
                if (Excel.Application.Instance.MajorVersion > 14 &&
                    !Excel.Application.Instance.HasActiveWorkbook)
                {
                    Exceptions.Ignore(() => Excel.Application.Instance.AddWorkbook());
                }
            }
        }

        /// <summary>
        /// Only writes a trace line. Nothing set up in OnConnection is undone here.
        /// </summary>
        public void OnBeginShutdown(ref Array custom)
        {
            System.Diagnostics.Trace.WriteLine("IxmeRa.ExcelAddin.Addin BeginShutdown");
        }
    }
}
