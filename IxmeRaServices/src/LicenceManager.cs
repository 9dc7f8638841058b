using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using IxmeRa.Services.WebServices;
using IxmeRa.Stdlib;
using Microsoft.Win32;

namespace IxmeRa.Services
{
    /// <summary>
    /// The licence of this user on this computer (the site) and the seat it holds while in use.
    /// The licence server issues a licence record when a product key is activated or a free trial
    /// started; it is kept in the licence store: the Licence6 file in the user's local application
    /// data folder, with a copy in the Licence6 value under HKCU. The store is encrypted for the user
    /// and bound to the site's id (the SiteId file, backed up in the SiteId value under HKCU), so a
    /// store copied to another user or computer reads as Invalid. Only the licence server makes a
    /// licence: with no store, Active has State None.
    /// </summary>
    public static class LicenceManager
    {
        public const string CompanyName = "Ixmera Software, Ltd.";
        public const string ProductName = "Ixmera for Microsoft Excel";
        const string RegistryKeyPath = @"SOFTWARE\" + CompanyName + @"\" + ProductName;
        const string StoreName = "Licence6";
        const string SiteIdName = "SiteId";

        /// <summary>How often the monitor looks at the store and renews a floating licence's seat.</summary>
        static readonly TimeSpan MonitorInterval = TimeSpan.FromMinutes(1);

        /// <summary>A floating licence's seat goes back to the server after this long without a command.</summary>
        static readonly TimeSpan IdleRelinquishTime = TimeSpan.FromMinutes(30);

        /// <summary>
        /// The outcome of the last Acquire. Besides None (nothing acquired: no licence in force) and
        /// Acquired, the states the add-in tells the user about: Error (the licence server could not
        /// be reached or failed; LastErrorMessage says why), Unavailable (every seat of a floating
        /// licence is taken), ClockError (the clock is before the licence's activation), NotFound
        /// (the server does not know the site) and Error2 (the licence belongs to another site).
        /// </summary>
        public enum AcquireStates
        {
            None,
            Acquired,
            Error,
            Unavailable,
            ClockError,
            NotFound,
            Error2,
        }

        /// <summary>The editions, as the features each gives, and their names.</summary>
        internal static readonly Licence.Features[] Editions =
            {
                Licence.Features.Standard,
                Licence.Features.Standard | Licence.Features.Quality,
                Licence.Features.Standard | Licence.Features.Medical,
                Licence.Features.Standard | Licence.Features.MethodEvaluation,
                Licence.Features.Ultimate,
            };

        internal static readonly string[] EditionNames =
            {
                "Standard edition",
                "Quality edition",
                "Medical edition",
                "Method Evaluation edition",
                "Ultimate edition",
            };

        static readonly object _lock = new object();
        static Licence _active = new Licence();
        static bool _loaded;
        static Guid _siteId;
        static DateTime _lastCommandTime = DateTime.Now;
        static Thread _monitor;
        static readonly ManualResetEvent _stopMonitor = new ManualResetEvent(false);

        /// <summary>
        /// Raised (on any thread) when the loaded licence changes.
        /// </summary>
        public static event EventHandler ActiveChanged;

        /// <summary>
        /// Raised (on any thread) when Acquired changes, and by Acquire(true) whatever its outcome.
        /// </summary>
        public static event EventHandler AcquiredChanged;

        /// <summary>
        /// The licence loaded from the store; State None until one is loaded.
        /// </summary>
        public static Licence Active
        {
            get { return _active; }
        }

        public static bool Acquired { get; private set; }

        public static AcquireStates AcquiredState { get; private set; }

        /// <summary>
        /// Why the last Acquire failed with Error; null otherwise.
        /// </summary>
        public static string LastErrorMessage { get; private set; }

        #region Store

        static string StoreFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), CompanyName, ProductName); }
        }

        /// <summary>
        /// The id of this user on this computer, which licences are activated for. Made the first
        /// time it is needed; the file and the registry copy are each put back from the other.
        /// </summary>
        public static Guid SiteId
        {
            get
            {
                lock (_lock)
                {
                    if (_siteId == Guid.Empty)
                    {
                        byte[] file = ReadFile(SiteIdName), backup = ReadRegistry(SiteIdName);
                        byte[] id = file != null && file.Length == 16 ? file
                                    : backup != null && backup.Length == 16 ? backup
                                    : Guid.NewGuid().ToByteArray();
                        if (file == null || file.Length != 16)
                            WriteFile(SiteIdName, id);
                        if (backup == null || backup.Length != 16)
                            WriteRegistry(SiteIdName, id);
                        _siteId = new Guid(id);
                    }
                    return _siteId;
                }
            }
        }

        /// <summary>
        /// Loads the licence from the store on this computer, without asking the licence server.
        /// </summary>
        public static void LoadLocalLicence()
        {
            SetActive(ReadStore());
        }

        /// <summary>
        /// Loads the licence unless one has been loaded already.
        /// </summary>
        public static void LoadLicenceOnce()
        {
            if (!_loaded)
                LoadLocalLicence();
        }

        static Licence ReadStore()
        {
            byte[] data = ReadFile(StoreName) ?? ReadRegistry(StoreName);
            if (data == null)
                return new Licence();
            try
            {
                Guid siteId = SiteId;
                Licence licence = Parse(Encoding.UTF8.GetString(ProtectedData.Unprotect(data, siteId.ToByteArray(), DataProtectionScope.CurrentUser)));
                if (licence.SiteId != siteId)
                    throw new InvalidDataException("The licence was activated for another site.");
                return licence;
            }
            catch (Exception e)
            {
                ApplicationBase.OutputToLog("The licence store could not be read: " + e.Message);
                return new Licence { State = Licence._States.Invalid };
            }
        }

        static Licence Parse(string record)
        {
            using (var reader = new StringReader(record))
                return (Licence)XMLHelpers.CreateSerializer(typeof(Licence)).Deserialize(reader);
        }

        /// <summary>
        /// Keeps a licence record the licence server issued for this site.
        /// </summary>
        static void StoreRecord(string record)
        {
            Guid siteId = SiteId;
            if (Parse(record).SiteId != siteId)
                throw new InvalidDataException("The licence server issued a licence for another site.");
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(record), siteId.ToByteArray(), DataProtectionScope.CurrentUser);
            WriteFile(StoreName, data);
            WriteRegistry(StoreName, data);
        }

        static void DeleteStore()
        {
            File.Delete(Path.Combine(StoreFolder, StoreName));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyPath, true))
                if (key != null)
                    key.DeleteValue(StoreName, false);
        }

        static byte[] ReadFile(string name)
        {
            string path = Path.Combine(StoreFolder, name);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        static void WriteFile(string name, byte[] data)
        {
            Directory.CreateDirectory(StoreFolder);
            File.WriteAllBytes(Path.Combine(StoreFolder, name), data);
        }

        static byte[] ReadRegistry(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyPath))
                return key == null ? null : key.GetValue(name) as byte[];
        }

        static void WriteRegistry(string name, byte[] data)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
                key.SetValue(name, data, RegistryValueKind.Binary);
        }

        static void SetActive(Licence licence)
        {
            bool changed;
            lock (_lock)
            {
                changed = licence.ToString() != _active.ToString() || licence.ProductKey != _active.ProductKey;
                _active = licence;
                _loaded = true;
            }
            if (changed)
            {
                ApplicationBase.OutputToLog("Licence: " + licence);
                var handler = ActiveChanged;
                if (handler != null)
                    handler(null, EventArgs.Empty);
            }
        }

        #endregion

        #region Licence server

        /// <summary>
        /// Activates the product key for this site with the licence server and keeps the licence it
        /// issues. Throws when the server refuses or cannot be reached; the licence is then as it was.
        /// </summary>
        public static void Activate(string productKey)
        {
            using (var service = new LicenceServices())
                StoreRecord(service.ActivateLicence(productKey, SiteId.ToString(), ApplicationBase.ProductName, ApplicationBase.VersionAsString));
            LoadLocalLicence();
        }

        /// <summary>
        /// Asks the licence server for a free trial of the edition and keeps the licence it issues.
        /// </summary>
        public static void StartFreeTrial(Licence.Features edition)
        {
            using (var service = new LicenceServices())
                StoreRecord(service.StartFreeTrial(edition.ToString(), SiteId.ToString(), ApplicationBase.ProductName, ApplicationBase.VersionAsString));
            LoadLocalLicence();
        }

        /// <summary>
        /// Gives the activation of the active licence back to the licence server, then removes the
        /// licence from this computer. Throws when the server refuses or cannot be reached; the
        /// licence then stays.
        /// </summary>
        public static void Deactivate()
        {
            Licence licence = Active;
            Relinquish();
            using (var service = new LicenceServices())
                service.DeactivateLicence(licence.ProductKey, SiteId.ToString());
            DeleteStore();
            LoadLocalLicence();
        }

        /// <summary>
        /// Acquires the licence for use: a licence in force is acquired at once, a floating one when
        /// the licence server gives it a seat. With reportStatus AcquiredChanged is raised whatever
        /// the outcome, so the add-in can tell the user; otherwise only when Acquired changes.
        /// </summary>
        public static bool Acquire(bool reportStatus)
        {
            Licence licence = Active;
            AcquireStates state;
            string error = null;
            if (!licence.HasActiveLicense)
                state = AcquireStates.None;
            else if (DateTime.Now < licence.Activated)
                state = AcquireStates.ClockError;
            else if (!licence.IsNetworkLicence)
                state = AcquireStates.Acquired;
            else
            {
                try
                {
                    using (var service = new LicenceServices())
                        if (!Enum.TryParse(service.AcquireLicence(licence.ProductKey, SiteId.ToString()), out state))
                        {
                            state = AcquireStates.Error;
                            error = "The licence server gave an answer this version does not know.";
                        }
                }
                catch (Exception e)
                {
                    state = AcquireStates.Error;
                    error = e.Message;
                }
            }

            bool changed;
            lock (_lock)
            {
                changed = Acquired != (state == AcquireStates.Acquired);
                Acquired = state == AcquireStates.Acquired;
                AcquiredState = state;
                LastErrorMessage = error;
            }
            if (changed || reportStatus)
                RaiseAcquiredChanged();
            return Acquired;
        }

        /// <summary>
        /// Gives an acquired licence up; a floating licence's seat goes back to the licence server.
        /// </summary>
        public static void Relinquish()
        {
            Licence licence = Active;
            bool wasAcquired;
            lock (_lock)
            {
                wasAcquired = Acquired;
                Acquired = false;
                AcquiredState = AcquireStates.None;
            }
            if (!wasAcquired)
                return;
            if (licence.IsNetworkLicence)
            {
                try
                {
                    using (var service = new LicenceServices())
                        service.RelinquishLicence(licence.ProductKey, SiteId.ToString());
                }
                catch (Exception e)
                {
                    // The server frees a seat that is not renewed.
                    ApplicationBase.OutputToLog("The floating licence's seat could not be given back: " + e.Message);
                }
            }
            RaiseAcquiredChanged();
        }

        static void RaiseAcquiredChanged()
        {
            var handler = AcquiredChanged;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }

        /// <summary>
        /// A command ran: the seat of a floating licence is kept while commands run.
        /// </summary>
        public static void UpdateLastCommandTime()
        {
            _lastCommandTime = DateTime.Now;
        }

        #endregion

        #region Monitor

        /// <summary>
        /// Starts the thread that, every minute, reloads the store (another program, such as the
        /// services utility, may have activated or deactivated the licence), rechecks an acquired
        /// licence and renews a floating licence's seat, or gives the seat back once no command has
        /// run for half an hour.
        /// </summary>
        public static void StartBackgroundLicenceMonitorThread()
        {
            lock (_lock)
            {
                if (_monitor != null)
                    return;
                _stopMonitor.Reset();
                _monitor = new Thread(MonitorLicence) { IsBackground = true, Name = "Licence monitor" };
                _monitor.Start();
            }
        }

        /// <summary>
        /// Stops the monitor and gives up the acquired licence.
        /// </summary>
        public static void StopBackgroundLicenceMonitorThread()
        {
            Thread monitor;
            lock (_lock)
            {
                monitor = _monitor;
                _monitor = null;
            }
            if (monitor == null)
                return;
            _stopMonitor.Set();
            monitor.Join();
            Relinquish();
        }

        static void MonitorLicence()
        {
            while (!_stopMonitor.WaitOne(MonitorInterval))
            {
                try
                {
                    LoadLocalLicence();
                    if (Acquired)
                    {
                        if (Active.IsNetworkLicence && DateTime.Now - _lastCommandTime > IdleRelinquishTime)
                            Relinquish();
                        else
                            Acquire(false);
                    }
                }
                catch (Exception e)
                {
                    ApplicationBase.LogException(e);
                }
            }
        }

        #endregion

        #region Descriptions

        /// <summary>
        /// The licence state for a support report: the loaded licence (without its product key),
        /// the site and the outcome of the last Acquire.
        /// </summary>
        public static string DumpLicences()
        {
            return string.Format("{0}\nSite {1}\nAcquired: {2}{3}\n", Active, SiteId, AcquiredState, LastErrorMessage == null ? "" : ", " + LastErrorMessage);
        }

        /// <summary>
        /// The name of the edition that gives exactly these features.
        /// </summary>
        public static string DescribeProduct(Licence.Features features)
        {
            int i = Array.IndexOf(Editions, features);
            return i >= 0 ? EditionNames[i] : "edition with " + features;
        }

        /// <summary>
        /// The editions that give every required feature, as "A, B or C".
        /// </summary>
        public static string DescribeSupportingProducts(Licence.Features required)
        {
            var names = new List<string>();
            for (int i = 0; i < Editions.Length; i++)
                if ((Editions[i] & required) == required)
                    names.Add(EditionNames[i]);
            return names.Count <= 1 ? string.Join("", names) : string.Join(", ", names.GetRange(0, names.Count - 1)) + " or " + names[names.Count - 1];
        }

        #endregion
    }
}
