using System;
using System.Globalization;
using System.Threading;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Internet;

namespace IxmeRa.Services
{
    /// <summary>
    /// Finds out whether a newer Ixmera is out. The update server (the licence server's site)
    /// publishes Latest.txt: the latest version's number (as ApplicationBase.Version gives it) on
    /// the first line and its installer's file name, beside it on the server, on the second.
    /// UpdateDialog downloads and installs it.
    /// </summary>
    public static class Update
    {
        public const string LatestFileName = "Latest.txt";

        /// <summary>A newer version the update server offers.</summary>
        public sealed class Available
        {
            public int Version;
            public string FileName;
            public string URL;
        }

        static readonly object _lock = new object();
        static Thread _checker;
        static readonly ManualResetEvent _stopChecker = new ManualResetEvent(false);

        /// <summary>Latest.txt on the update server, beside the licence server's web service.</summary>
        public static Uri LatestURL
        {
            get { return new Uri(new Uri(Properties.Settings.Default.IxmeRa_Services_WebServices_LicenceServices), LatestFileName); }
        }

        /// <summary>
        /// The version Latest.txt names when it is newer than the one running; null when it is not.
        /// </summary>
        public static Available Parse(string latest)
        {
            string[] lines = latest.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length < 2)
                throw new FormatException(LatestFileName + " does not name a version and its installer.");
            int version = int.Parse(lines[0].Trim(), CultureInfo.InvariantCulture);
            string fileName = lines[1].Trim();
            return version > ApplicationBase.Version ? new Available { Version = version, FileName = fileName, URL = new Uri(LatestURL, fileName).ToString() } : null;
        }

        /// <summary>
        /// Asks the update server; throws when it cannot be reached or answers with no version.
        /// </summary>
        public static Available Check()
        {
            using (var client = new CustomWebClient())
                return Parse(client.DownloadString(LatestURL));
        }

        /// <summary>
        /// Starts the thread that checks for updates now and then every interval: a newer version
        /// is offered for download, and afterCheck then runs, both on the UI thread.
        /// </summary>
        public static void StartBackgroundCheckForUpdates(TimeSpan interval, voidmethod afterCheck)
        {
            lock (_lock)
            {
                if (_checker != null)
                    return;
                _stopChecker.Reset();
                _checker = new Thread(() => CheckForUpdates(interval, afterCheck)) { IsBackground = true, Name = "Update check" };
                _checker.Start();
            }
        }

        public static void StopBackgroundUpdateCheck()
        {
            Thread checker;
            lock (_lock)
            {
                checker = _checker;
                _checker = null;
            }
            if (checker == null)
                return;
            _stopChecker.Set();
            checker.Join();
        }

        static void CheckForUpdates(TimeSpan interval, voidmethod afterCheck)
        {
            do
            {
                Available update = null;
                try
                {
                    update = Check();
                }
                catch (Exception e)
                {
                    ApplicationBase.OutputToLog("Ixmera could not check for updates at " + LatestURL + ": " + e.Message);
                }
                voidmethod notify = () =>
                {
                    if (update != null)
                        OfferUpdate(update);
                    afterCheck();
                };
                if (ApplicationBase.Instance != null)
                    ApplicationBase.Instance.BeginInvokeUIThread(notify);
                else
                    notify();
            } while (!_stopChecker.WaitOne(interval));
        }

        static void OfferUpdate(Available update)
        {
            new NotificationDialog
            {
                PrimaryButton = new UIAction("Download", () =>
                {
                    UpdateDialog.PrepareDownload(update.URL, update.FileName, update.Version).Show();
                    return true;
                }),
                SecondaryButton = new UIAction("Later"),
            }.Show("Ixmera " + UpdateDialog.DescribeVersion(update.Version) + " is available.", "Download the update now? Once it is downloaded you can install it.");
        }
    }
}
