/*
 * Drives the Services assembly's windows and helpers against a licence server running on this
 * machine. The static constructor runs once, before any test, and points the setting that holds
 * the server URL at DefaultPort on 127.0.0.1. Each test that needs the server starts its own
 * instance in a using block. xUnit builds a new instance for each test, so every test gets its own
 * _root folder, and Dispose deletes it. Dialogs are found by their button captions through Find.
 * The tests click them from Shown handlers, so each modal call returns once the handler has closed
 * the window.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using Microsoft.Win32;
using Xunit;

namespace IxmeRa.Services.Tests
{
    /// <summary>
    /// The add-in's services outside the licence checks: feedback and updates against the
    /// licence-server stand-in, the encryption the licence layer shares, the free-trial rule, the
    /// notification's cycle and the registry monitor. The windows are worked from their Shown
    /// event, as a user would.
    /// </summary>
    public sealed class ServicesTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps tests' folders apart; the folder is created only by
        /// tests that write there.
        /// </summary>
        readonly string _root = Path.Combine(Path.GetTempPath(), "ixmera-svc-" + Guid.NewGuid().ToString("N"));

        static ServicesTests()
        {
            // The licence server's URL, as a host's configuration names it (Mono reads settings
            // from the runner's configuration, not this assembly's): the stand-in on this machine.
            var settings = (ApplicationSettingsBase)typeof(Licence).Assembly.GetType("IxmeRa.Services.Properties.Settings").GetProperty("Default").GetValue(null);
            // The key must match the setting's name exactly, or the program keeps the server URL
            // from its own configuration.
            settings["IxmeRa_Services_WebServices_LicenceServices"] = "http://127.0.0.1:" + LicenceServer.LicenceServer.DefaultPort + "/services.asmx";
        }

        public void Dispose()
        {
            if (Directory.Exists(_root))
                Directory.Delete(_root, true);
        }

        /// <summary>
        /// A null reports or files folder is passed straight to the server.
        /// </summary>
        static LicenceServer.LicenceServer StartServer(string reports = null, string files = null)
        {
            var server = new LicenceServer.LicenceServer(LicenceServer.LicenceServer.DefaultPort, reports, files);
            server.Start();
            return server;
        }

        static Control Find(Control parent, string text)
        {
            // Searches depth-first: each child counts if its Text matches; otherwise its subtree
            // is searched. The first hit wins, and null means no match anywhere.
            return parent.Controls.Cast<Control>().Select(c => c.Text == text ? c : Find(c, text)).FirstOrDefault(c => c != null);
        }

        static void Click(Form form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
        }

        /// <summary>Closes a window the click left open, so that a failure ends the test.</summary>
        static void ClickToClose(Form form, string button)
        {
            Click(form, button);
            // A click that sets DialogResult has already closed the modal window. Otherwise the
            // window is closed here, so the modal call returns instead of waiting.
            if (form.DialogResult == DialogResult.None)
                form.Close();
        }

        [Fact]
        public void FeedbackReachesTheStandInsReports()
        {
            string reports = Path.Combine(_root, "reports");
            using (StartServer(reports))
            {
                var dialog = new FeedbackDialog();
                dialog.Shown += (sender, e) => ClickToClose(dialog, "Send");
                dialog.Submit("Chart colours", "The legend is hard to read.", true);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // Single requires exactly one report file in the folder.
            string report = File.ReadAllText(Directory.GetFiles(reports).Single());
            // The report starts with a subject line, a blank line, the body and another blank
            // line, and then lists the assemblies.
            Assert.StartsWith("Subject: Chart colours\n\nThe legend is hard to read.\n\n", report);
            Assert.Contains("\nAssemblies\n", report);
        }

        [Fact]
        public void CheckForUpdatesDownloadsANewerVersionFromTheStandIn()
        {
            // The GUID in the installer name keeps the file downloaded into the temp folder unique
            // for this run.
            string files = Path.Combine(_root, "files"), installer = "IxmeRaSetup-" + Guid.NewGuid().ToString("N") + ".msi";
            Directory.CreateDirectory(files);
            // The latest-version file holds a version one above the running one, then the
            // installer's name, one per line.
            File.WriteAllText(Path.Combine(files, Services.Update.LatestFileName), (ApplicationBase.Version + 1) + "\n" + installer + "\n");
            File.WriteAllBytes(Path.Combine(files, installer), new byte[5000]);
            string message;
            using (StartServer(files: files))
            using (var dialog = new UpdateDialog())
            {
                dialog.Show();
                var label = dialog.Controls.OfType<Label>().Single();
                // Polls for up to 10 seconds (200 × 50 ms), pumping messages so the dialog's label
                // can update.
                for (int i = 0; i < 200 && !label.Text.Contains("ready to install"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                message = label.Text;
                Assert.True(Find(dialog, "Install").Enabled);
            }
            string downloaded = Path.Combine(Path.GetTempPath(), installer);
            Assert.Equal(5000, new FileInfo(downloaded).Length);
            File.Delete(downloaded);
            int v = ApplicationBase.Version + 1;
            // Versions pack major, minor and build into one integer: 7010415 gives 7010415/1000000
            // = 7, 7010415/10000 % 100 = 1 and 7010415 % 10000 = 415, so 7.1.415.
            Assert.Equal(string.Format("Ixmera {0}.{1}.{2} is ready to install. Click Install to close this window and start the installer.", v / 1000000, v / 10000 % 100, v % 10000), message);
            // A version equal to the running one is not an update, so Parse returns null.
            Assert.Null(Services.Update.Parse(ApplicationBase.Version + "\n" + installer));
        }

        [Fact]
        public void EncryptionIsTheLicenceConfigurationsAndNeedsItsKey()
        {
            var configuration = new LicenceConfigurationXML { ProductKey = "ABCD-1234" };
            // The file name serves as the key: a product key set on the object decrypts with it.
            Assert.Equal("ABCD-1234", Encryption.Decrypt(configuration.EncryptedProductKey, LicenceConfigurationXML.FileName));
            configuration.EncryptedProductKey = Encryption.Encrypt("EFGH-5678", LicenceConfigurationXML.FileName);
            Assert.Equal("EFGH-5678", configuration.ProductKey);
            // ThrowsAny also accepts subclasses of CryptographicException from a wrong key.
            Assert.ThrowsAny<CryptographicException>(() => Encryption.Decrypt(Encryption.Encrypt("secret", "PROTECTION_KEY"), "another key"));
        }

        [Fact]
        public void AFreeTrialIsOfferedOnlyWhereNoneIsInForceAndNoLicenceWasPurchased()
        {
            var none = new Licence();
            // A new Licence has had no trial, so a first trial is on offer and there is no
            // edition.
            Assert.True(none.IsFreeTrialAvailable && none.IsFirstFreeTrial);
            Assert.Equal(Licence.Editions.None, none.Edition);

            // A trial that expired yesterday. Its features give the Quality edition, and a further
            // trial may be offered, but not as the first.
            var ended = new Licence { State = Licence._States.FreeTrial, LicencedFeatures = Licence.Features.Standard | Licence.Features.Quality, Expiry = DateTime.Today.AddDays(-1) };
            Assert.True(ended.IsFreeTrialAvailable);
            Assert.False(ended.IsFirstFreeTrial);
            Assert.Equal(Licence.Editions.Quality, ended.Edition);

            // A trial expiring today is still in force, so no trial is offered.
            ended.Expiry = DateTime.Today;
            Assert.False(ended.IsFreeTrialAvailable);
            Assert.False(new Licence { State = Licence._States.Commercial, Expiry = DateTime.Today.AddDays(-1) }.IsFreeTrialAvailable);
            Assert.False(new Licence { State = Licence._States.Invalid }.IsFreeTrialAvailable);
        }

        [Fact]
        public void ANotificationStaysOpenUntilAnActionIsDone()
        {
            int tries = 0;
            bool openAfterTry = false;
            var dialog = new NotificationDialog
            {
                PrimaryButton = new UIAction("Try", () => ++tries == 0),
                SecondaryButton = new UIAction("Close"),
            };
            dialog.Shown += (sender, e) =>
            {
                Click(dialog, "Try");
                openAfterTry = dialog.DialogResult == DialogResult.None;
                ClickToClose(dialog, "Close");
            };
            // The asserts after Show show that it returns only once the dialog has closed.
            dialog.Show("Title", "Message");
            Assert.Equal(1, tries);
            Assert.True(openAfterTry);
            // Closing through the secondary button leaves the result OK.
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }

        [Fact]
        public void TheRegistryMonitorReportsAChangedValue()
        {
            // A GUID subkey under a fixed parent. The finally block deletes the whole parent, and
            // passing false stops the delete from throwing if the parent is absent.
            string path = @"Software\IxmeRa.Services.Tests\" + Guid.NewGuid().ToString("N");
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(path))
                {
                    key.SetValue("UI Theme", 0);
                    var monitor = new RegistryMonitor(key);
                    var changed = new ManualResetEvent(false);
                    monitor.RegChanged += (sender, e) => changed.Set();
                    monitor.Start();
                    // With no change made, 1.5 seconds pass to check that starting the monitor
                    // raises no event by itself.
                    Thread.Sleep(1500);
                    Assert.False(changed.WaitOne(0));
                    key.SetValue("UI Theme", 4);
                    // The change must be reported within 5 seconds.
                    Assert.True(changed.WaitOne(5000));
                    monitor.Stop();
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\IxmeRa.Services.Tests", false);
            }
        }
    }
}
