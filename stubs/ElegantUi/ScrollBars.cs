// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: the horizontal and vertical scroll bars, each a library control holding the
// WinForms scroll bar of its direction and reporting value changes with the old and new value.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>A change of a scroll bar's value.</summary>
    public class ScrollBarValueChangedEventArgs : EventArgs
    {
        public ScrollBarValueChangedEventArgs(int oldValue, int newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public int OldValue { get; private set; }
        public int NewValue { get; private set; }
    }

    /// <summary>
    /// A scroll bar. Minimum, Maximum, Value, SmallChange and LargeChange work as on the WinForms
    /// scroll bar it holds.
    /// </summary>
    [DesignerCategory("Code")]
    public abstract class ScrollBarBase : Control
    {
        private readonly System.Windows.Forms.ScrollBar _bar;
        private int _value;

        protected ScrollBarBase(System.Windows.Forms.ScrollBar bar)
        {
            _bar = bar;
            _bar.Dock = DockStyle.Fill;
            _bar.ValueChanged += (s, e) => OnValueChanged(new ScrollBarValueChangedEventArgs(_value, _value = _bar.Value));
            Controls.Add(_bar);
            TabStop = false;
        }

        protected override bool IsContainer
        {
            get { return true; }
        }

        public int Minimum
        {
            get { return _bar.Minimum; }
            set { _bar.Minimum = value; }
        }

        public int Maximum
        {
            get { return _bar.Maximum; }
            set { _bar.Maximum = value; }
        }

        public int Value
        {
            get { return _bar.Value; }
            set { _bar.Value = value; }
        }

        public int SmallChange
        {
            get { return _bar.SmallChange; }
            set { _bar.SmallChange = value; }
        }

        public int LargeChange
        {
            get { return _bar.LargeChange; }
            set { _bar.LargeChange = value; }
        }

        public event EventHandler<ScrollBarValueChangedEventArgs> ValueChanged;

        protected virtual void OnValueChanged(ScrollBarValueChangedEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }

    [DesignerCategory("Code")]
    public class HorizontalScrollBar : ScrollBarBase
    {
        public HorizontalScrollBar()
            : base(new HScrollBar())
        {
            Height = SystemInformation.HorizontalScrollBarHeight;
        }
    }

    [DesignerCategory("Code")]
    public class VerticalScrollBar : ScrollBarBase
    {
        public VerticalScrollBar()
            : base(new VScrollBar())
        {
            Width = SystemInformation.VerticalScrollBarWidth;
        }
    }
}
