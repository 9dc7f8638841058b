using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.W32;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Base of a running IxmeRa application: the Excel add-in and the services utility derive
    /// from it, and one instance, Instance, is current. It identifies the product from the
    /// settings assembly (its product, version, persist version and URL attributes), loads that
    /// assembly's settings, keeps the session log, runs start-up work on a background thread,
    /// marshals calls onto the UI thread through the form-events window and shows progress in a
    /// status line. The virtual members are the host's hooks; the base gives the behaviour of an
    /// application without a host document.
    /// </summary>
    public abstract class ApplicationBase : INotifyPropertyChanged
    {
        #region Construction

        /// <summary>
        /// The settings assembly is the one the derived class is defined in.
        /// </summary>
        protected ApplicationBase(bool interactive)
            : this(null, interactive)
        {
        }

        /// <summary>
        /// settingsAssemblyFilename names the assembly whose product details and settings the
        /// application uses, as a path or a file name in this program's folder; null means the
        /// assembly the derived class is defined in. interactive is false for a program that
        /// runs without the host's user interface (see IsInteractive).
        /// </summary>
        protected ApplicationBase(string settingsAssemblyFilename, bool interactive)
        {
            _interactive = interactive;
            _settingsAssembly = GetType().Assembly;
            _threadCulture = Thread.CurrentThread.CurrentCulture;
            Instance = this;

            Exception settingsAssemblyException = null;
            try
            {
                if (settingsAssemblyFilename != null)
                    _settingsAssembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Application.ExecutablePath)), settingsAssemblyFilename));
            }
            catch (Exception e)
            {
                settingsAssemblyException = e;
            }

            StartLogSession();

            if (settingsAssemblyException != null)
            {
                // The application stays inert rather than failing its host.
                LogException(settingsAssemblyException);
                _startupSucceeded = false;
                return;
            }

            try
            {
                // The window is created here, so it belongs to the thread that creates the
                // application, which becomes the UI thread. Reading Handle creates it without
                // showing it.
                _formEvents = new Form { ShowInTaskbar = false, Text = ProductName };
                var handle = _formEvents.Handle;

                _settings = FindSettings(_settingsAssembly);
                EnsureSettingsAvailable();
                OnSettingsLoaded();

                _startupSucceeded = true;
            }
            catch (Exception e)
            {
                // The application stays inert rather than failing its host.
                LogException(e);
                _startupSucceeded = false;
            }
        }

        /// <summary>
        /// The application created last; null until one is created.
        /// </summary>
        public static ApplicationBase Instance { get; private set; }

        /// <summary>
        /// True while an application runs with the host's user interface; false with none, or for
        /// one created as not interactive. Deferred work and dialog owners depend on it.
        /// </summary>
        public static bool IsInteractive
        {
            get { return Instance != null && Instance._interactive; }
        }

        /// <summary>
        /// Set once the application has started; cleared when start-up, or any background
        /// initialisation, fails. A derived class clears it when its own start-up fails.
        /// </summary>
        protected static bool _startupSucceeded;

        /// <summary>
        /// The hidden window of the UI thread, through which calls are marshalled onto it.
        /// </summary>
        protected static Form _formEvents;

        readonly bool _interactive;
        readonly Assembly _settingsAssembly;
        readonly CultureInfo _threadCulture;

        #endregion

        #region Product

        /// <summary>
        /// The assembly that identifies the product: the settings assembly of the current
        /// application, otherwise the program's own.
        /// </summary>
        static Assembly SettingsAssembly
        {
            get
            {
                return Instance != null ? Instance._settingsAssembly
                                        : (Assembly.GetEntryAssembly() ?? typeof(ApplicationBase).Assembly);
            }
        }

        /// <summary>
        /// The product named by the settings assembly, else the assembly's name.
        /// </summary>
        public static string ProductName
        {
            get
            {
                var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(SettingsAssembly, typeof(AssemblyProductAttribute));
                return product != null && !string.IsNullOrEmpty(product.Product) ? product.Product : SettingsAssembly.GetName().Name;
            }
        }

        /// <summary>
        /// The settings assembly's version, such as "3.2.1.0".
        /// </summary>
        public static string VersionAsString
        {
            get { return SettingsAssembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// The version as one increasing number, (major * 100 + minor) * 10000 + build; 3.2.415
        /// gives 3020415.
        /// </summary>
        public static int Version
        {
            get
            {
                System.Version v = SettingsAssembly.GetName().Version;
                return (v.Major * 100 + v.Minor) * 10000 + v.Build;
            }
        }

        /// <summary>
        /// The persist version that storage is written with (AssemblyPersistVersionAttribute of
        /// the settings assembly); 0 without the attribute.
        /// </summary>
        public static int PersistVersion
        {
            get
            {
                var pv = PersistVersionAttribute;
                return pv == null ? 0 : pv.PersistVersion;
            }
        }

        /// <summary>
        /// The oldest persist version that can still be read; 0 without the attribute.
        /// </summary>
        public static int MinPersistVersion
        {
            get
            {
                var pv = PersistVersionAttribute;
                return pv == null ? 0 : pv.MinPersistVersion;
            }
        }

        static AssemblyPersistVersionAttribute PersistVersionAttribute
        {
            get { return (AssemblyPersistVersionAttribute)Attribute.GetCustomAttribute(SettingsAssembly, typeof(AssemblyPersistVersionAttribute)); }
        }

        /// <summary>
        /// The folder of the settings assembly, where the product's other files are installed.
        /// </summary>
        public static string Directory
        {
            get { return Path.GetDirectoryName(SettingsAssembly.Location); }
        }

        /// <summary>
        /// Loads an assembly installed in Directory.
        /// </summary>
        public static Assembly LoadAssembly(string filename)
        {
            return Assembly.LoadFrom(Path.Combine(Directory, filename));
        }

        /// <summary>
        /// Description of the host, such as "Excel 16.0.1234 64-bit"; null without an
        /// application.
        /// </summary>
        public static string HostVersion
        {
            get { return Instance == null ? null : Instance.GetHostVersion(); }
        }

        /// <summary>
        /// The base describes the process the application runs in.
        /// </summary>
        protected virtual string GetHostVersion()
        {
            var fvi = Process.GetCurrentProcess().MainModule.FileVersionInfo;
            return string.Format("{0} {1}", fvi.ProductName, fvi.ProductVersion);
        }

        /// <summary>
        /// The culture of the UI thread when the application started, which is the user's
        /// culture even while code runs under another one.
        /// </summary>
        public static CultureInfo ThreadCulture
        {
            get { return Instance != null ? Instance._threadCulture : CultureInfo.CurrentCulture; }
        }

        public virtual string UserName
        {
            get { return Environment.UserName; }
        }

        #endregion

        #region Settings

        static ApplicationSettingsBase _settings;
        static readonly object _settingsLock = new object();

        /// <summary>
        /// The settings class of the assembly (a generated Properties.Settings), through its
        /// static Default; null when it has none.
        /// </summary>
        static ApplicationSettingsBase FindSettings(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types whose dependencies are not present here are skipped.
                types = e.Types;
            }
            foreach (Type t in types)
            {
                if (t == null || t.IsAbstract || !typeof(ApplicationSettingsBase).IsAssignableFrom(t))
                    continue;
                var pi = t.GetProperty("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (pi != null)
                    return pi.GetValue(null, null) as ApplicationSettingsBase;
            }
            return null;
        }

        /// <summary>
        /// Makes sure the settings can be read. A settings file that cannot be read is deleted
        /// and the settings start again from their defaults.
        /// </summary>
        public static void EnsureSettingsAvailable()
        {
            var settings = _settings;
            if (settings == null)
                return;
            lock (_settingsLock)
            {
                try
                {
                    ReadSettings(settings);
                }
                catch (ConfigurationException e)
                {
                    var inner = e.InnerException as ConfigurationException;
                    string filename = e.Filename ?? (inner == null ? null : inner.Filename);
                    OutputToLog(string.Format("Settings could not be read ({0}); {1} is reset", e.Message, filename ?? "the settings file"));
                    if (filename != null && File.Exists(filename))
                        File.Delete(filename);
                    settings.Reload();
                    ReadSettings(settings);
                }
            }
        }

        static void ReadSettings(ApplicationSettingsBase settings)
        {
            // Reading values makes the settings provider load them.
            foreach (SettingsProperty property in settings.Properties)
            {
                var value = settings[property.Name];
            }
        }

        /// <summary>
        /// Called once the settings have been read at start-up.
        /// </summary>
        protected virtual void OnSettingsLoaded()
        {
        }

        #endregion

        #region Background initialisation

        /// <summary>
        /// Work queued to run on the background initialisation thread.
        /// </summary>
        public class BackgroundTask
        {
            public readonly string Name;
            readonly voidmethod _method;
            readonly ManualResetEvent _complete = new ManualResetEvent(false);

            internal BackgroundTask(string name, voidmethod method)
            {
                Name = name;
                _method = method;
            }

            /// <summary>
            /// The exception the work ended with, or null.
            /// </summary>
            public Exception Exception { get; private set; }

            public bool IsComplete
            {
                get { return _complete.WaitOne(0); }
            }

            /// <summary>
            /// Waits until the work has run, whether or not it succeeded.
            /// </summary>
            public void EnsureComplete()
            {
                _complete.WaitOne();
            }

            internal void Run()
            {
                var stopwatch = Stopwatch.StartNew();
                try
                {
                    _method();
                }
                catch (Exception e)
                {
                    Exception = e;
                    // Cleared before the task counts as complete, so a caller waiting on it sees
                    // the failed start-up.
                    _startupSucceeded = false;
                }
                finally
                {
                    _complete.Set();
                }
                Trace.WriteLine(string.Format("Background task {0} {1} after {2}ms", Name, Exception == null ? "complete" : "failed", stopwatch.ElapsedMilliseconds));
                if (Exception != null)
                {
                    LogException(Exception);
                    // Handled on the UI thread, which may itself be waiting for this task.
                    var application = Instance;
                    var exception = Exception;
                    if (application != null)
                        application.BeginInvokeUIThread(() => application.HandleBackgroundException(exception));
                }
            }
        }

        static readonly object _backgroundLock = new object();
        static readonly Queue<BackgroundTask> _backgroundQueue = new Queue<BackgroundTask>();
        static readonly List<BackgroundTask> _backgroundTasks = new List<BackgroundTask>();
        static Thread _backgroundThread;
        static bool _backgroundClose;

        /// <summary>
        /// Queues method to run on the background initialisation thread. Tasks run one at a time
        /// in the order queued.
        /// </summary>
        protected static BackgroundTask QueueBackgroundInitialise(string name, voidmethod method)
        {
            var task = new BackgroundTask(name, method);
            lock (_backgroundLock)
            {
                _backgroundQueue.Enqueue(task);
                _backgroundTasks.Add(task);
                if (_backgroundThread == null)
                {
                    _backgroundThread = new Thread(RunBackgroundTasks) { IsBackground = true, Name = "Background initialise" };
                    _backgroundThread.SetApartmentState(ApartmentState.STA);
                    _backgroundThread.Start();
                }
                Monitor.PulseAll(_backgroundLock);
            }
            return task;
        }

        /// <summary>
        /// No more work is expected: the background thread ends once the queue is empty. Work
        /// queued later starts a new thread.
        /// </summary>
        protected static void BackgroundInitialiseCloseWhenComplete()
        {
            lock (_backgroundLock)
            {
                _backgroundClose = true;
                Monitor.PulseAll(_backgroundLock);
            }
        }

        static void RunBackgroundTasks()
        {
            Thread.CurrentThread.CurrentCulture = ThreadCulture;
            for (;;)
            {
                BackgroundTask task;
                lock (_backgroundLock)
                {
                    while (_backgroundQueue.Count == 0)
                    {
                        if (_backgroundClose)
                        {
                            _backgroundClose = false;
                            _backgroundThread = null;
                            return;
                        }
                        Monitor.Wait(_backgroundLock);
                    }
                    task = _backgroundQueue.Dequeue();
                }
                task.Run();
            }
        }

        /// <summary>
        /// Waits until every task queued so far has run.
        /// </summary>
        public static void WaitForBackgroundInitialiseComplete()
        {
            BackgroundTask[] tasks;
            lock (_backgroundLock)
                tasks = _backgroundTasks.ToArray();
            foreach (var task in tasks)
                task.EnsureComplete();
        }

        /// <summary>
        /// Called on the UI thread when background initialisation fails.
        /// </summary>
        protected virtual void HandleBackgroundException(Exception exception)
        {
            HandleException(exception);
        }

        #endregion

        #region UI thread

        /// <summary>
        /// Runs method on the UI thread and waits for it; on the UI thread it runs at once.
        /// Exceptions reach the caller.
        /// </summary>
        public void InvokeUIThread(voidmethod method)
        {
            if (_formEvents == null || !_formEvents.IsHandleCreated || !_formEvents.InvokeRequired)
                method();
            else
                _formEvents.Invoke(method);
        }

        /// <summary>
        /// Runs method on the UI thread now and waits for it (InvokeUIThread), or, unless
        /// immediately, queues it to run later there (BeginInvokeUIThread).
        /// </summary>
        public void InvokeUIThread(voidmethod method, bool immediately)
        {
            if (immediately)
                InvokeUIThread(method);
            else
                BeginInvokeUIThread(method);
        }

        /// <summary>
        /// Queues method to run later on the UI thread, even when called there. An exception it
        /// throws goes to HandleException.
        /// </summary>
        public void BeginInvokeUIThread(voidmethod method)
        {
            voidmethod guarded = () => Exceptions.GuardUnexpectedExceptions(method, null, false);
            if (_formEvents == null || !_formEvents.IsHandleCreated)
                guarded();
            else
                _formEvents.BeginInvoke(guarded);
        }

        #endregion

        #region Windows and fonts

        /// <summary>
        /// The host's main window, which owns dialogs; null without an application.
        /// </summary>
        public static IWin32Window MainWindow
        {
            get { return Instance == null ? null : Instance.GetMainWindow(); }
        }

        /// <summary>
        /// The base takes the main window of the process.
        /// </summary>
        protected virtual IWin32Window GetMainWindow()
        {
            return new HWndWrapper(Process.GetCurrentProcess().MainWindowHandle);
        }

        /// <summary>
        /// The screen showing most of the main window; the primary screen without an
        /// application.
        /// </summary>
        public static Screen MainWindowScreen
        {
            get { return Instance == null ? Screen.PrimaryScreen : Screen.FromHandle(MainWindow.Handle); }
        }

        const int SW_MAXIMIZE = 3;
        const int WM_CANCELMODE = 0x001F;

        public static void MaximizeWindow(IntPtr hWnd)
        {
            User.ShowWindow(hWnd, SW_MAXIMIZE);
        }

        /// <summary>
        /// Closes menus open in the main window, so that a message box is not hidden behind them.
        /// </summary>
        public virtual void ForceClosePopupMenus()
        {
            var window = MainWindow;
            if (window != null && window.Handle != IntPtr.Zero)
                User.SendMessage(window.Handle, WM_CANCELMODE, IntPtr.Zero, IntPtr.Zero);
        }

        static Font _uiFont, _uiFontBold;

        /// <summary>
        /// The font of the application's panes and dialogs: the system's message box font.
        /// </summary>
        public static Font UIFont
        {
            get { return _uiFont ?? (_uiFont = SystemFonts.MessageBoxFont); }
        }

        public static Font UIFontBold
        {
            get { return _uiFontBold ?? (_uiFontBold = new Font(UIFont, FontStyle.Bold)); }
        }

        /// <summary>
        /// font when its family is installed, otherwise the same size and style in
        /// fallbackFamily.
        /// </summary>
        public static Font CheckFontAvailable(Font font, string fallbackFamily)
        {
            using (var installed = new InstalledFontCollection())
                foreach (var family in installed.Families)
                    if (string.Equals(family.Name, font.FontFamily.Name, StringComparison.OrdinalIgnoreCase))
                        return font;
            return new Font(fallbackFamily, font.Size, font.Style, font.Unit);
        }

        #endregion

        #region Status

        /// <summary>
        /// A message shown in the status line until disposed, when the previous one returns.
        /// </summary>
        public class Status : IDisposable
        {
            readonly string _previous;
            readonly bool _canAbort;
            bool _disposed;

            internal Status(string message, bool canAbort)
            {
                _previous = CurrentStatus;
                _canAbort = canAbort;
                ShowStatus(message);
            }

            /// <summary>
            /// Replaces the message. When the status was started as abortable, an abort the user
            /// has asked for ends the work here with an ApplicationUserException.
            /// </summary>
            public void UpdateStatus(string message)
            {
                ShowStatus(message);
                if (_canAbort && Instance != null && Instance.CheckAbort())
                    throw new ApplicationUserException("The operation was interrupted.");
            }

            public void Dispose()
            {
                if (!_disposed)
                {
                    _disposed = true;
                    ShowStatus(_previous);
                }
            }
        }

        /// <summary>
        /// A status that shows how far the work has got, as a percentage after the message.
        /// </summary>
        public class ProgressStatus : Status
        {
            readonly string _message;
            int _percent = -1;

            internal ProgressStatus(string message, bool canAbort)
                : base(message, canAbort)
            {
                _message = message;
            }

            /// <summary>
            /// Item i of n is being worked on. The line changes, and an abort is checked for, only
            /// when the whole percentage changes.
            /// </summary>
            public void Update(int i, int n)
            {
                int percent = n <= 0 ? 0 : (int)(i * 100L / n);
                if (percent != _percent)
                {
                    _percent = percent;
                    UpdateStatus(string.Format("{0} ({1}%)", _message, percent));
                }
            }
        }

        /// <summary>
        /// Shows message until the returned status is disposed. With canAbort, updates of the
        /// status check whether the user has asked to abort.
        /// </summary>
        public static Status SetStatus(string message, bool canAbort = false)
        {
            return new Status(message, canAbort);
        }

        public Status SetStatus(string message)
        {
            return ApplicationBase.SetStatus(message, false);
        }

        /// <summary>
        /// Shows text after the current message until disposed.
        /// </summary>
        public static Status AppendStatus(string text)
        {
            var current = CurrentStatus;
            return new Status(string.IsNullOrEmpty(current) ? text : current + " " + text, false);
        }

        /// <summary>
        /// A status for work whose progress is reported through ProgressStatus.Update.
        /// </summary>
        public static ProgressStatus StartProgress(string message, bool canAbort)
        {
            return new ProgressStatus(message, canAbort);
        }

        static string CurrentStatus
        {
            get { return Instance == null ? null : Instance.GetCurrentStatusInternal(); }
        }

        static void ShowStatus(string message)
        {
            if (Instance != null)
                Instance.SetStatusInternal(message);
        }

        string _status;

        /// <summary>
        /// Shows the status; the host overrides this with its own status line.
        /// </summary>
        protected virtual void SetStatusInternal(string message)
        {
            _status = message;
        }

        protected virtual string GetCurrentStatusInternal()
        {
            return _status;
        }

        /// <summary>
        /// True when the user has asked to abort the running work; the base cannot be asked.
        /// </summary>
        protected virtual bool CheckAbort()
        {
            return false;
        }

        /// <summary>
        /// Shows the wait cursor until disposed.
        /// </summary>
        public virtual IDisposable LongOperation()
        {
            return WaitCursor.Show();
        }

        #endregion

        #region Log

        /// <summary>
        /// The session log that support tools read: %TEMP%\Ixmera.log.
        /// </summary>
        public static string LogPath
        {
            get { return Path.Combine(Path.GetTempPath(), "Ixmera.log"); }
        }

        static readonly object _logLock = new object();
        static bool _traceToLog;

        /// <summary>
        /// Starts this run's block in the log: the time, the version and product, and the
        /// folder; trace output then goes to the log too.
        /// </summary>
        void StartLogSession()
        {
            WriteLog(new[]
                     {
                         "Start log " + DateTime.Now.ToString("d-MMM-yyyy HH:mm", CultureInfo.GetCultureInfo("en-GB")),
                         string.Format("{0} {1} ({2})", VersionAsString, ProductName, Process.GetCurrentProcess().ProcessName),
                         Directory,
                     });
            if (!_traceToLog)
            {
                _traceToLog = true;
                Trace.Listeners.Add(new LogTraceListener());
            }
        }

        /// <summary>
        /// Adds a line to the session log; nothing is logged before an application has started.
        /// </summary>
        public static void OutputToLog(string message)
        {
            if (Instance != null)
                WriteLog(new[] { message });
        }

        /// <summary>
        /// Logs the exception's type and message on one line, then its full description. Without
        /// an application it is traced instead.
        /// </summary>
        public static void LogException(Exception e)
        {
            if (Instance == null)
                Trace.WriteLine(e.GetExceptionMessage());
            OutputToLog(string.Format("{0}: {1}\n{2}", e.GetType().FullName, e.Message, ExceptionToString(e)));
        }

        protected static string ExceptionToString(Exception e)
        {
            return e.Describe();
        }

        static void WriteLog(IEnumerable<string> lines)
        {
            try
            {
                lock (_logLock)
                    using (var stream = new FileStream(LogPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (var writer = new StreamWriter(stream, Encoding.Unicode))
                        foreach (var line in lines)
                            writer.WriteLine((line ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n"));
            }
            catch
            {
                // The log is best-effort; it never stops the application.
            }
        }

        /// <summary>
        /// Passes trace output on to the session log, a line at a time.
        /// </summary>
        sealed class LogTraceListener : TraceListener
        {
            readonly StringBuilder _line = new StringBuilder();

            public override void Write(string message)
            {
                lock (_line)
                    _line.Append(message);
            }

            public override void WriteLine(string message)
            {
                string line;
                lock (_line)
                {
                    line = _line.Append(message).ToString();
                    _line.Length = 0;
                }
                WriteLog(new[] { line });
            }
        }

        #endregion

        #region Support

        /// <summary>
        /// The base state: product, host, start-up and background work.
        /// </summary>
        public virtual string GetApplicationState()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("{0} {1}, host {2}\n", ProductName, VersionAsString, HostVersion);
            sb.AppendFormat("Start-up succeeded = {0}, interactive = {1}\n", _startupSucceeded, IsInteractive);
            lock (_backgroundLock)
                foreach (var task in _backgroundTasks)
                    sb.AppendFormat("Background task {0}: {1}\n", task.Name,
                                    !task.IsComplete ? "running" : task.Exception == null ? "complete" : "failed, " + task.Exception.GetExceptionMessage());
            sb.Append("\n");
            return sb.ToString();
        }

        /// <summary>
        /// Details of the machine and the application for support: system, runtime, culture,
        /// memory and recent notes; with includeAssemblies the loaded assemblies, and with
        /// includeAdditionalInformation what the application adds.
        /// </summary>
        public static string SupportingDetails(bool includeAssemblies, bool includeAdditionalInformation)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("{0} {1}\n", ProductName, VersionAsString);
            sb.AppendFormat("Host: {0}\n", HostVersion);
            sb.AppendFormat("Folder: {0}\n", Directory);
            sb.AppendFormat("OS: {0}{1}\n", Environment.OSVersion, Environment.Is64BitOperatingSystem ? " 64-bit" : "");
            sb.AppendFormat("Process: {0}\n", Environment.Is64BitProcess ? "64-bit" : "32-bit");
            sb.AppendFormat("CLR: {0}\n", Environment.Version);
            sb.AppendFormat("Culture: {0}, UI culture {1}\n", ThreadCulture.Name, CultureInfo.CurrentUICulture.Name);
            sb.AppendFormat("Memory: {0:N0} KB managed, {1:N0} KB working set\n", GC.GetTotalMemory(false) / 1024, Environment.WorkingSet / 1024);
            if (Instance != null)
                sb.AppendFormat("User: {0}\n", Instance.UserName);
            sb.AppendFormat("\nRecent notes\n{0}\n", Exceptions.RecentNotes);
            if (includeAssemblies)
            {
                sb.Append("\nAssemblies\n");
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    string location = "";
                    Exceptions.Ignore(() => location = assembly.Location);
                    sb.AppendFormat("{0} {1}\n", assembly.FullName, location);
                }
            }
            if (includeAdditionalInformation && Instance != null)
                sb.AppendFormat("\n{0}\n", Instance.GetAdditionalSupportInformation());
            return sb.ToString();
        }

        public virtual string GetAdditionalSupportInformation()
        {
            return "";
        }

        /// <summary>
        /// Saves a copy of the open document for a support report and returns its path; null
        /// when there is none, as in the base.
        /// </summary>
        public virtual string SaveCopyOfActiveDocument()
        {
            return null;
        }

        public virtual bool HasDocumentOpen
        {
            get { return false; }
        }

        /// <summary>
        /// The base has no feedback channel and records the feedback in the log.
        /// </summary>
        public virtual void SendFeedback(string subject, string message)
        {
            OutputToLog(string.Format("Feedback: {0}\n{1}", subject, message));
        }

        #endregion

        #region Commands

        /// <summary>
        /// Called each time the user invokes a command.
        /// </summary>
        public virtual void EntrypointInvoked()
        {
        }

        /// <summary>
        /// Called before code that uses the host runs; the host checks its threading here.
        /// </summary>
        public virtual void EnsureCOMThreadState()
        {
        }

        /// <summary>
        /// Reports an exception that reached the top of a command: logged, then shown.
        /// </summary>
        [Exceptions.IgnoreStackFramesBelow]
        public virtual void HandleException(Exception e)
        {
            LogException(e);
            InvokeUIThread(() => Exceptions.Report(e));
        }

        /// <summary>
        /// True when a command may run: background initialisation has finished and start-up
        /// succeeded.
        /// </summary>
        public virtual bool PreExecuteCommand()
        {
            WaitForBackgroundInitialiseComplete();
            return _startupSucceeded;
        }

        /// <summary>
        /// Shows the given section of the application's user interface.
        /// </summary>
        public virtual void Activate(string section, bool uIonly)
        {
        }

        /// <summary>
        /// The objects a command may take as its argument, matched by type.
        /// </summary>
        public virtual object[] GetActionContext()
        {
            return new object[] { this };
        }

        /// <summary>
        /// Receives what a command returned.
        /// </summary>
        public virtual void ProcessActionResult(object result)
        {
        }

        /// <summary>
        /// Receives the commands of links in help pages.
        /// </summary>
        public virtual void ProcessHelpCommand(global::W32.HtmlHelpWindow htmlHelpWindow, string command, string page)
        {
        }

        /// <summary>
        /// A value that also counts as missing in data; NaN when there is none.
        /// </summary>
        public double AdditionalMissingValue { get; set; } = double.NaN;

        #endregion

        #region Licence notices and links

        [Flags]
        public enum LicenceIssueOptions
        {
            None = 0,
            Exit = 1,
            Assume = 2,
            ShowPurchaseSite = 4,
            UpgradeLicence = 8,
            ActivateLicence = 16,
            ShowLicenceServerSetup = 32,
        }

        /// <summary>
        /// Tells the user about a licence problem; the base shows the message.
        /// </summary>
        public virtual void NotifyLicenseIssue(string strProblem, LicenceIssueOptions options)
        {
            InvokeUIThread(() => IxmeRaMessageBox.Show(strProblem, MessageBoxButtons.OK, MessageBoxIcon.Warning));
        }

        public static string PurchaseURL { get { return GetURL("Purchase"); } }
        public static string UpgradeURL { get { return GetURL("Upgrade"); } }
        public static string RenewURL { get { return GetURL("Renew"); } }
        public static string MaintenanceURL { get { return GetURL("Maintenance"); } }
        public static string SupportURL { get { return GetURL("Support"); } }
        public static string GetProductInformationURL { get { return GetURL("ProductInformation"); } }
        public static string GetVersionHistoryURL { get { return GetURL("VersionHistory"); } }

        /// <summary>
        /// The settings assembly's URL for purpose (AssemblyURLAttribute), with the application's
        /// link parameters added; null when there is none.
        /// </summary>
        static string GetURL(string purpose)
        {
            foreach (AssemblyURLAttribute url in Attribute.GetCustomAttributes(SettingsAssembly, typeof(AssemblyURLAttribute)))
                if (string.Equals(url.Purpose, purpose, StringComparison.OrdinalIgnoreCase))
                    return Instance == null ? url.URL : Instance.AddLinkParametersToURL(url.URL);
            return null;
        }

        /// <summary>
        /// Adds what the web site needs to know to a link; the base adds nothing.
        /// </summary>
        protected virtual string AddLinkParametersToURL(string url)
        {
            return url;
        }

        /// <summary>
        /// url with name=value added to its query, escaped.
        /// </summary>
        protected static string AddQueryString(string url, string name, string value)
        {
            return string.Format("{0}{1}{2}={3}", url, url.IndexOf('?') < 0 ? "?" : "&", Uri.EscapeDataString(name), Uri.EscapeDataString(value ?? ""));
        }

        /// <summary>
        /// Opens url in the user's browser. Under Mono, which has no browser here, the command that
        /// would open it is printed and logged instead.
        /// </summary>
        public static void LaunchBrowser(string url)
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                string command = "xdg-open " + url;
                Console.WriteLine(command);
                OutputToLog(command);
                return;
            }
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for each of the named properties.
        /// </summary>
        protected void FirePropertyChanged(params string[] propertyNames)
        {
            this.NotifyPropertyChanged(PropertyChanged, propertyNames);
        }

        #endregion
    }
}
