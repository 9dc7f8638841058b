using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Elements
{
    /// <summary>
    /// Base of the elements that edit their value in a text box: a label and the edit control
    /// beside or above it. Typing queues a commit: the edit is written back when the control is
    /// validated (focus leaves it) or, failing that, after a pause in typing.
    /// </summary>
    public abstract class EditElementBase : Element
    {
        /// <summary>
        /// Pause in typing, in milliseconds, after which a queued edit is committed.
        /// </summary>
        private const int _commitDelay = 1500;

        private Timer _commitTimer;
        private Control _queuedControl;
        private int _ignoreQueueCommit;
        private bool _modified;

        protected EditElementBase(ElementDefinition definition)
            : base(definition)
        {
        }

        protected EditElementBase(LayoutElement elements, ElementDefinition definition)
            : base(elements, definition)
        {
        }

        /// <summary>
        /// The text box the element edits in; set by the element when it makes it.
        /// </summary>
        protected Control EditControl { get; set; }

        /// <summary>
        /// Width at 96 DPI when the definition gives none; 0 fills the width of the layout.
        /// </summary>
        protected abstract int DefaultWidth { get; }

        private ControlDefinition ControlDefinition
        {
            get { return (ControlDefinition)_definition; }
        }

        protected internal override void CreateControls()
        {
            CreateLabel(ControlDefinition, null);
        }

        /// <summary>
        /// A change of the text: marks the element modified and commits it after a pause, unless
        /// the change comes from the binding.
        /// </summary>
        protected void QueueCommit(Control control)
        {
            if (_ignoreQueueCommit != 0)
            {
                return;
            }
            _modified = true;
            _queuedControl = control;
            if (_commitTimer == null)
            {
                _commitTimer = new Timer { Interval = _commitDelay };
                _commitTimer.Tick += OnCommitTimer;
            }
            _commitTimer.Stop();
            _commitTimer.Start();
        }

        /// <summary>
        /// Called by the commit itself: a pending timed commit is no longer needed.
        /// </summary>
        protected void ClearQueueCommit(Control control)
        {
            if (_commitTimer != null && _queuedControl == control)
            {
                _commitTimer.Stop();
                _queuedControl = null;
            }
        }

        /// <summary>
        /// Sets the control from the binding without queueing a commit.
        /// </summary>
        protected void IgnoreQueueCommit(Action update)
        {
            ++_ignoreQueueCommit;
            try
            {
                update();
            }
            finally
            {
                --_ignoreQueueCommit;
            }
        }

        /// <summary>
        /// True when the user changed the text since the last commit; clears that.
        /// </summary>
        protected bool ClearModified()
        {
            bool modified = _modified;
            _modified = false;
            return modified;
        }

        /// <summary>
        /// The pause is over: the control is validated as if focus had left it.
        /// </summary>
        private void OnCommitTimer(object sender, EventArgs e)
        {
            _commitTimer.Stop();
            Control control = _queuedControl;
            _queuedControl = null;
            if (control != null && !control.IsDisposed)
            {
                control.Validate();
            }
        }

        protected internal override Size Measure(LayoutArgs layout, bool resized)
        {
            if (_requiresMeasure | resized)
            {
                int width = ControlDefinition.Width > 0 ? ControlDefinition.Width : DefaultWidth;
                _measuredSize = layout.MeasureWithLabel(_labelControl, EditControl, width,
                    width > 0 ? LayoutArgs.SizeSpecification.Measure : LayoutArgs.SizeSpecification.Fill);
            }
            return base.Measure(layout, resized);
        }

        protected internal override bool Arrange(LayoutArgs layout)
        {
            if (base.Arrange(layout))
            {
                layout.ArrangeWithLabel(_labelControl, EditControl, 0, 0);
                return true;
            }
            return false;
        }

        public override void Dispose()
        {
            if (_commitTimer != null)
            {
                _commitTimer.Dispose();
                _commitTimer = null;
            }
            base.Dispose();
        }
    }
}
