using System;
using IxmeRa.Stdlib;

namespace IxmeRa.Services
{
    /// <summary>
    /// A button or link of a NotificationDialog: its label and what it does. The action returns
    /// true when the dialog is done and closes; an action without one just closes it.
    /// </summary>
    public class UIAction
    {
        public UIAction(string label)
            : this(label, (Func<bool>)null)
        {
        }

        public UIAction(string label, Func<bool> action)
        {
            Label = label;
            Action = action;
        }

        /// <summary>
        /// Opens url in the browser; the dialog stays open.
        /// </summary>
        public UIAction(string label, string url)
            : this(label, LaunchURL(url))
        {
        }

        public string Label { get; private set; }

        public Func<bool> Action { get; private set; }

        /// <summary>
        /// Does the action; true when the dialog is to close.
        /// </summary>
        public bool Invoke()
        {
            return Action == null || Action();
        }

        /// <summary>
        /// An action that opens url in the browser (under Mono, prints and logs the command that
        /// would open it; ApplicationBase.LaunchBrowser) and leaves the dialog open.
        /// </summary>
        public static Func<bool> LaunchURL(string url)
        {
            return () =>
            {
                ApplicationBase.LaunchBrowser(url);
                return false;
            };
        }
    }
}
