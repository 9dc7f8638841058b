using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib.COM;
using Microsoft.Office.Core;
using XL = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// Excel's part, and no more: the add-in is created as the loader creates it and gets Excel's
    /// calls in Excel's order; its ribbon is read from the XML it gives and its controls are worked
    /// through the callbacks that XML names.
    /// </summary>
    public class Host
    {
        public readonly XL.ApplicationClass Excel = new XL.ApplicationClass();
        readonly RibbonUIClass RibbonUI = new RibbonUIClass();
        Addin Addin;
        XElement CustomUI;
        Array _custom = new object[0];

        /// <summary>
        /// Creates the add-in through ManagedCreator (internal: the loader reaches it through COM),
        /// connects it and loads its ribbon as Excel does.
        /// </summary>
        public void Start()
        {
            var creator = (IManagedCreator)Activator.CreateInstance(typeof(Addin).Assembly.GetType("IxmeRa.ExcelAddin.ManagedCreator"), true);
            var unknown = IntPtr.Zero;
            creator.CreateInstance(typeof(Addin).FullName + ", " + typeof(Addin).Assembly.GetName().Name, IntPtr.Zero, ref unknown);
            if (unknown == IntPtr.Zero)
                throw new InvalidOperationException("The add-in was not created (see the event log).");
            Addin = (Addin)Marshal.GetObjectForIUnknown(unknown);
            Marshal.Release(unknown);

            var comAddIn = new COMAddInClass(typeof(Addin).FullName, "Ixmera");
            ((COMAddInsClass)Excel.COMAddIns).AddIns.Add(comAddIn);
            Addin.OnConnection(Excel, ext_ConnectMode.ext_cm_Startup, comAddIn, ref _custom);
            Addin.CTPFactoryAvailable(new CTPFactory());
            var xml = Addin.GetCustomUI("Microsoft.Excel.Workbook");
            if (xml.Length == 0)
                throw new InvalidOperationException("The add-in gave no ribbon: its start failed.");
            CustomUI = XElement.Parse(xml);
            Call((string)CustomUI.Attribute("onLoad"), RibbonUI);
            Refresh();
            Addin.OnStartupComplete(ref _custom);
        }

        /// <summary>
        /// What Excel asks of the ribbon it shows, once at load and again when the add-in has
        /// invalidated it: images and states of the visible controls (a hidden one's content is not
        /// asked for).
        /// </summary>
        public void Refresh()
        {
            if (!RibbonUI.InvalidatedAll && RibbonUI.InvalidatedControls.Count == 0)
                return;
            RibbonUI.InvalidatedAll = false;
            RibbonUI.InvalidatedControls.Clear();
            Refresh(CustomUI);
        }

        void Refresh(XElement parent)
        {
            foreach (var e in parent.Elements())
            {
                var control = new RibbonControlClass((string)e.Attribute("id"));
                if (e.Attribute("getVisible") != null && !(bool)Call((string)e.Attribute("getVisible"), control))
                    continue;
                if (e.Attribute("image") != null)
                    Call((string)CustomUI.Attribute("loadImage"), (string)e.Attribute("image"));
                foreach (var callback in new[] { "getEnabled", "getPressed" })
                    if (e.Attribute(callback) != null)
                        Call((string)e.Attribute(callback), control);
                Refresh(e);
            }
        }

        object Call(string callback, params object[] args)
        {
            return typeof(Addin).GetMethod(callback).Invoke(Addin, args);
        }

        /// <summary>The ribbon's tabs, groups and controls: id and label, indented by depth.</summary>
        public IEnumerable<string> DescribeRibbon()
        {
            var tabs = CustomUI.Descendants().First(e => e.Name.LocalName == "tabs");
            return tabs.Descendants().Where(e => e.Attribute("id") != null).Select(e =>
                new string(' ', 2 * e.Ancestors().TakeWhile(a => a != tabs).Count()) +
                e.Name.LocalName + " " + (string)e.Attribute("id") + " \"" + (string)e.Attribute("label") + "\"");
        }

        /// <summary>
        /// Clicks a control as Excel lets a user: only a visible, enabled one. Its onAction gets what
        /// Excel passes for its kind: a toggle its new state (arg 1 or 0; the opposite of now when
        /// left out), a gallery the id and index of item arg; a menu has its arg-th control (from 0,
        /// separators left out) pressed.
        /// </summary>
        public void Press(string id, string arg = null)
        {
            var e = CustomUI.Descendants().FirstOrDefault(x => (string)x.Attribute("id") == id);
            if (e == null)
                throw new ArgumentException("No control " + id);
            if (e.AncestorsAndSelf().Any(x => x.Attribute("getVisible") != null && !Ask(x, "getVisible")) ||
                e.Attribute("getEnabled") != null && !Ask(e, "getEnabled"))
                throw new ArgumentException(id + " is hidden or disabled");
            if (e.Name.LocalName == "menu")
            {
                Press((string)e.Elements().Where(x => !x.Name.LocalName.EndsWith("eparator")).ElementAt(int.Parse(arg)).Attribute("id"));
                return;
            }
            var onAction = (string)e.Attribute("onAction");
            if (onAction == null)
                throw new ArgumentException(id + " has no onAction");
            var control = new RibbonControlClass(id);
            if (e.Name.LocalName == "toggleButton" || e.Name.LocalName == "checkBox")
                Call(onAction, control, arg != null ? arg == "1" : !(e.Attribute("getPressed") != null && Ask(e, "getPressed")));
            else if (e.Name.LocalName == "gallery")
            {
                int index = int.Parse(arg ?? "0");
                Call(onAction, control, (string)e.Elements().Where(x => x.Name.LocalName == "item").ElementAt(index).Attribute("id"), index);
            }
            else
                Call(onAction, control);
        }

        bool Ask(XElement e, string callback)
        {
            return (bool)Call((string)e.Attribute(callback), new RibbonControlClass((string)e.Attribute("id")));
        }

        /// <summary>Each worksheet's used range: its name, then the cells' values row by row.</summary>
        public IEnumerable<string> DescribeSheets()
        {
            foreach (XL.Workbook book in Excel.Workbooks)
                foreach (XL.Worksheet sheet in book.Worksheets)
                {
                    yield return sheet.Name;
                    var values = sheet.UsedRange.Value2;
                    var grid = values as object[,] ?? new object[,] { { values } };
                    for (int r = grid.GetLowerBound(0); r <= grid.GetUpperBound(0); r++)
                        yield return string.Join("\t", Enumerable.Range(grid.GetLowerBound(1), grid.GetLength(1)).Select(c => grid[r, c]));
                }
        }

        /// <summary>Selects [Sheet!]A1:C20, the sheet active first.</summary>
        public void Select(string reference)
        {
            var at = reference.LastIndexOf('!');
            var book = Excel.ActiveWorkbook;
            var sheet = at < 0 ? (XL.Worksheet)book.ActiveSheet : (XL.Worksheet)book.Worksheets[reference.Substring(0, at)];
            sheet.Activate();
            sheet.Range[reference.Substring(at + 1)].Select();
        }

        public void Quit()
        {
            Addin.OnBeginShutdown(ref _custom);
            Addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref _custom);
        }
    }

    /// <summary>
    /// ExcelHost.exe workbook.csv: opens the workbook, starts the add-in, prints its ribbon, then runs
    /// one command a line from standard input on the UI thread while the message loop runs. A window
    /// that comes up is printed (title, texts, [buttons]); while a modal one is open it takes the
    /// commands, as it would take a user's: click, type, close. The end of the input quits, the
    /// user closing what is open first.
    /// </summary>
    public static class Program
    {
        const string Usage = "commands: select [Sheet!]A1:C20, press <id> [index|state], sheets, click <button>, type <text>, close, quit";
        static readonly Host _host = new Host();
        static readonly Dictionary<Form, string> _shown = new Dictionary<Form, string>();
        static Control _ui;

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ExcelHost.exe <workbook.csv>");
                return 2;
            }
            _host.Excel.Workbooks.Open(Path.GetFullPath(args[0]));
            _ui = new Control();
            _ui.CreateControl();
            var watch = new System.Windows.Forms.Timer { Interval = 200 };
            watch.Tick += (s, e) => WatchWindows();
            watch.Start();
            new Thread(() =>
            {
                RunAndWait(() =>
                {
                    _host.Start();
                    foreach (var line in _host.DescribeRibbon())
                        Console.WriteLine(line);
                });
                // What the add-in starts in the background (the update check) may still bring up a window.
                for (int i = 0; i < 30 && !AskUI(() => ModalWindow() != null); i++)
                    Thread.Sleep(100);
                string command;
                while ((command = Console.ReadLine()) != null && command.Trim() != "quit")
                {
                    var c = command.Trim();
                    RunAndWait(() => Do(c));
                }
                for (int i = 0; i < 10 && AskUI(() => ModalWindow() != null); i++)
                    RunAndWait(() => Do("close"));
                RunAndWait(() => Do("quit"));
            }) { IsBackground = true }.Start();
            Application.Run();
            return 0;
        }

        /// <summary>Runs the action on the UI thread and returns once that thread waits for the user again.</summary>
        static void RunAndWait(Action action)
        {
            _ui.BeginInvoke((MethodInvoker)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                }
            }));
            while (!AskUI(WaitsForUser))
                Thread.Sleep(100);
        }

        /// <summary>
        /// The UI thread, asked from its message loop, waits for the user when it runs no loop but
        /// the main one and one for each window open for an answer (a window just closed may still
        /// have its loop, and the code that showed it more to do).
        /// </summary>
        static bool WaitsForUser()
        {
            var loops = new StackTrace().GetFrames().Count(f => f.GetMethod().Name == "RunLoop" && f.GetMethod().DeclaringType == typeof(Application));
            return loops == 1 + Application.OpenForms.Cast<Form>().Count(IsOpenModal);
        }

        /// <summary>Asks on the UI thread, the windows that came up printed first.</summary>
        static bool AskUI(Func<bool> question)
        {
            return (bool)_ui.Invoke((Func<bool>)(() =>
            {
                WatchWindows();
                return question();
            }));
        }

        static void Do(string command)
        {
            Console.WriteLine("> " + command);
            var words = command.Split(new[] { ' ' }, 2);
            var rest = words.Length > 1 ? words[1] : null;
            var modal = ModalWindow();
            if (modal != null && words[0] != "click" && words[0] != "type" && words[0] != "close")
            {
                Console.WriteLine("window \"" + modal.Text + "\" is open: click, type or close");
                return;
            }
            switch (words[0])
            {
                case "select": _host.Select(rest); break;
                case "press": var p = rest.Split(' '); _host.Press(p[0], p.Length > 1 ? p[1] : null); break;
                case "sheets": foreach (var line in _host.DescribeSheets()) Console.WriteLine(line); break;
                case "click": Click(TopWindow(), rest); break;
                case "type": All(TopWindow()).OfType<TextBox>().First().Text = rest; break;
                case "close": TopWindow().Close(); break;
                case "quit": _host.Quit(); Application.ExitThread(); return; // the last command
                case "": break;
                default: Console.WriteLine(Usage); break;
            }
            _host.Refresh();
        }

        static Form ModalWindow()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(IsOpenModal);
        }

        static bool IsOpenModal(Form f)
        {
            return f.Visible && f.Modal && f.DialogResult == DialogResult.None;
        }

        static Form TopWindow()
        {
            var window = ModalWindow() ?? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (window == null)
                throw new InvalidOperationException("No window is open");
            return window;
        }

        static void Click(Control window, string text)
        {
            // The add-in's own buttons (the UI library's) are clicked as a user would: PerformClick;
            // a link label as a user clicks its link, which raises LinkClicked.
            var target = All(window).FirstOrDefault(c => c.Text == text && c.Visible && IsButton(c));
            if (target == null)
                throw new ArgumentException("No button " + text);
            if (target is LinkLabel)
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { new LinkLabelLinkClickedEventArgs(((LinkLabel)target).Links[0]) });
            else
                target.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(target, null);
        }

        static bool IsButton(Control c)
        {
            return c is ButtonBase || c is LinkLabel || c.GetType().GetMethod("PerformClick", Type.EmptyTypes) != null;
        }

        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>Prints a window when it comes up or what it says changes: title, texts, [buttons].</summary>
        static void WatchWindows()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                var text = "window \"" + f.Text + "\"" + string.Concat(All(f).Where(c => c.Visible && c.Text.Length > 0).Select(c =>
                    "\n  " + (IsButton(c) ? "[" + c.Text + "]" : c.Text.Replace("\n", "\n  "))));
                string before;
                if (_shown.TryGetValue(f, out before) && before == text)
                    continue;
                if (before == null)
                    f.FormClosed += (s, e) => _shown.Remove(f);
                _shown[f] = text;
                Console.WriteLine(text);
            }
        }
    }
}
