/*
 * Numeric text box that keeps a DoubleOrPercent value and its text in step. Typing goes through
 * EditControl.SetSelectedText, which asks IsValid to accept or reject each edit. OnTextChanged
 * then parses accepted text into the value and raises ValueChanged. Setting Value or
 * DoubleOrPercent works the other way: SetFormattedText writes the text with cIgnoreSetText
 * raised, so that write is not parsed back. While focused the text is the plain editable form;
 * otherwise it uses DisplayFormat, or '-' when there is no value.
 */
using System;
using System.Windows.Forms;
using Elegant.Ui;
using IxmeRa.Stdlib;
using System.Globalization;
using System.ComponentModel;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.UI.Windows.Controls
{
    [DesignerCategory("Code")]
    [DefaultBindingProperty ("Value")]
    [DefaultEvent ("ValueChanged")]
    public class EditNumericControl: EditControl
    {
        /// <summary>
        /// Text shown for an unspecified value. Parse treats exactly this text as no value, so a
        /// round trip stays unspecified.
        /// </summary>
        private const string  DisplayNanAs = "-";

        // need to ignore changes when doing formatting
        int cIgnoreSetText = 0;
        /// <summary>
        /// Composite format for non-percentage values while the control is unfocused. The g15
        /// specifier shows up to 15 significant digits.
        /// </summary>
        private string strDisplayFormat = "{0:g15}";
        /// <summary>
        /// Single store of the value. Value, DoubleOrPercent, OnTextChanged and the formatting
        /// methods all read or write it.
        /// </summary>
        private DoubleOrPercent v = IxmeRa.Stdlib.Maths.DoubleOrPercent.None;

        /// <summary>
        /// ctor
        /// </summary>
        public EditNumericControl()
        {
            TextAlign = HorizontalAlignment.Right;
            // NaN never compares equal, so the Value setter's change test passes here and the text
            // is written through SetFormattedText.
            Value = Double.NaN;
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Ixmera")]
        [DefaultValue("{0:g15}")]
        public string DisplayFormat
        {
            get
            {
                return strDisplayFormat;
            }
            set
            {
                if (strDisplayFormat != value)
                {
                    strDisplayFormat = value;
                    // Reformats at once, so a new format shows without waiting for a focus change.
                    SetFormattedText();
                    this.Invalidate();
                }
            }
        }



        /// <summary>
        /// Integers only
        /// </summary>
        [Category("Ixmera")]
        [DefaultValue("false")]
        public bool IntegerOnly
        {
            // Read only by IsValid. When set, edits must parse as Int32 and the percent settings
            // are ignored there.
            get; 
            set;
        }
        /// <summary>
        /// Allow percentages
        /// </summary>
        [Category("Ixmera")]
        [DefaultValue("false")]
        public bool AllowPercent
        {
            // Lets a trailing percent symbol mark the text as a percentage, both in IsValid and in
            // Parse.
            get;
            set;
        }

        /// <summary>
        /// Value is always a percentage
        /// </summary>
        [Category("Ixmera")]
        [DefaultValue("false")]
        public bool IsAlwaysPercent
        {
            // Makes StripPercent report a percentage even without the symbol, and makes the Value
            // setter build percentage values.
            get;
            set;
        }

        private bool _allowNegative = true;
        /// <summary>
        /// Negative numbers allowed
        /// </summary>
        [Category("Ixmera")]
        [DefaultValue("true")]
        public bool AllowNegative
        {
            get
            {
                return _allowNegative;
            }
            set
            {
                // When false, IsValid rejects a leading sign and a lone minus sign.
                _allowNegative = value;
            }
        }

 
        /// <summary>
        /// Intercept focus change
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Focus may have moved into the inner TextEditor, which still belongs to this control.
            // Reformatting then would replace the editable text mid-edit.
            if (this.Focused || TextEditor.Focused)  
            {
               return;
            }

            SetFormattedText();
        }

        /// <summary>
        /// Internal focus change
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Writes the editable form before the base handler runs, so caret placement in
            // EditControl.OnGotFocus applies to the new text.
            SetFormattedText();
            base.OnGotFocus(e);
        }


        /// <summary>
        /// Update shown text
        /// </summary>
        private void SetFormattedText()
        {
            try
            {
                // While the counter is above zero, OnTextChanged skips parsing the text written
                // here. The finally block restores it even if setting Text throws.
                cIgnoreSetText++;

                // ContainsFocus also covers the inner editor, so the editable form is shown
                // whenever either part has focus.
                string strText = ContainsFocus ? EditableText() : GetFormattedText(DoubleOrPercent, DisplayFormat);
                if (this.Text != strText)
                {
                    // try to minimise number of times set - otherwise rotations etc. may occur
                    this.Text = strText;  
                }
            }
            finally
            {
                cIgnoreSetText--;
            }
        }

        /// <summary>
        /// Text to display
        /// </summary>
        public static string GetFormattedText(DoubleOrPercent v, string strDisplayFormat)
        {
            // Example: 0.25 as a percentage becomes 25 followed by the culture's percent symbol
            // through '{0}{1}'. Non-percentage 1234.5 with '{0:g15}' gives 1234.5. Percentages
            // ignore strDisplayFormat, and a null format falls back to '{0}'.
            if (v.IsSpecified)
            {
                string strFormat;
                if (!v.IsPercentage)
                {
                    strFormat = strDisplayFormat != null ? strDisplayFormat : "{0}";
                }
                else
                {
                    strFormat = "{0}{1}";
                }
                return string.Format(strFormat, v.Value * (v.IsPercentage ? 100 : 1), NumberFormatInfo.CurrentInfo.PercentSymbol );
            }
            return DisplayNanAs;
        }

        /// <summary>
        /// Text to edit
        /// </summary>
        /// <returns></returns>
        protected string EditableText()
        {
            if (v.IsSpecified)
            {
                // The edit form is ToStringValue with trailing zeros stripped, plus a literal '%'
                // for percentages. An unspecified value edits as empty text.
                return (v.ToStringValue().StripTrailingZeros()) + (v.IsPercentage ? "%" : "");
            }
            return "";
        }

        public override void Focus()
        {
            base.Focus();
        }

        /// <summary>
        /// Value in natural units
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [DefaultValue(Double.NaN)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Value
        {
            get
            {
                return v.Value; 
            }
            set
            {
                // Compares only the numeric part, then wraps the new number with IsAlwaysPercent
                // as its flag. The text is refreshed before listeners are told.
                if (v.Value != value)
                {
                    v = new DoubleOrPercent(value, IsAlwaysPercent );
                    SetFormattedText();
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Called when the value changes
        /// </summary>
        public event EventHandler ValueChanged;

        [Browsable(true)]
        [Bindable(true)]
        [DefaultValue(Double.NaN)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DoubleOrPercent DoubleOrPercent
        {
            get
            {
                return v;
            }
            set
            {
                // Same order as the Value setter: store, reformat, then notify.
                if (v != value)
                {
                    v = value;
                    SetFormattedText();
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Called when the compound value changes
        /// </summary>
        public event EventHandler CompoundValueChanged;
        
        /// <summary>
        /// Notify value has changed
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            // ValueChanged and CompoundValueChanged always fire together, in that order.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }

            if (CompoundValueChanged != null)
            {
                CompoundValueChanged(this, e);
            }
        }


        /// <summary>
        /// set editable text (ignoring change event)
        /// Called from derivations
        /// </summary>
        /// <param name="value"></param>
        public void SetEditableText(string value)
        {
            try
            {
                // Lets derived controls write text that must not be parsed back into the value.
                cIgnoreSetText++;
                this.Text = value;
            }
            finally
            {
                cIgnoreSetText--;
            }
        }

        /// <summary>
        /// Intercept text changed to update value
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Parses only text that did not come from SetFormattedText or SetEditableText.
            // Example: typing '12.5' gives 12.5 and raises ValueChanged, while a lone '-' parses
            // to None.
            if (cIgnoreSetText == 0)
            {
                DoubleOrPercent newv = Parse(this.Text, AllowPercent, IsAlwaysPercent );
                if (newv != v)
                {
                    v = newv;
                    OnValueChanged(EventArgs.Empty);
                }
            }
            // The base call comes last, so TextEdited listeners in EditControl already see the
            // updated value.
            base.OnTextChanged(e);
        }

        protected override bool IsValid(string strNewText)
        {
            // EditControl.SetSelectedText calls this before accepting each edit, using this
            // control's settings.
            return IsValid(strNewText, IntegerOnly, AllowNegative, AllowPercent, IsAlwaysPercent);
        }


        /// <summary>
        /// Parse double from text
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="AllowPercent"></param>
        /// <returns></returns>
        public static DoubleOrPercent Parse(string Text, bool AllowPercent, bool AlwaysPercent)
        {
            // Starts from None, so empty text, the NaN marker or a lone percent sign, minus sign
            // or decimal separator all yield no value. IsValid lets these partial inputs through.
            DoubleOrPercent v = DoubleOrPercent.None;
            if (!string.IsNullOrEmpty(Text) &&
                Text != DisplayNanAs &&
                Text != NumberFormatInfo.CurrentInfo.PercentSymbol &&
                Text != NumberFormatInfo.CurrentInfo.NegativeSign &&
                Text != NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
            {
                string strNumber = Text;
                v.IsPercentage = StripPercent(ref strNumber, AllowPercent, AlwaysPercent);

                double outputValue;
                if (double.TryParse(strNumber, out outputValue))
                {
                    // Percentage text is divided by 100 and rounded to 15 significant figures.
                    // Example: '12.5%' becomes 0.125.
                    v.Value = Maths.RoundSF(outputValue / (v.IsPercentage ? 100 : 1), 15);
                
                }

            }

            return v;
        }

        /// <summary>
        /// check valid set of input
        /// </summary>
        /// <param name="strNewText"></param>
        /// <returns></returns>
        public static bool IsValid(string strNewText, bool IntegerOnly, bool AllowNegative, bool AllowPercent, bool AlwaysPercent)
        {

            // Blank or whitespace-only text is accepted so the field can be cleared.
            if (string.IsNullOrEmpty(strNewText.Trim())) {
                // always valid
                return true;
            }

            //
            // Is it an integer?
            //
            int val;
            // Example in integer mode: '-' passes as a partial entry when AllowNegative is set,
            // '12' passes, and '1.5' or '12%' fail.
            if (IntegerOnly)
            {
                // A lone minus sign is a partly typed negative number.
                if (AllowNegative && strNewText == NumberFormatInfo.CurrentInfo.NegativeSign)
                    return true;
                return Int32.TryParse(strNewText, NumberStyles.AllowLeadingWhite |
                                        NumberStyles.AllowTrailingWhite |
                                        (AllowNegative ? NumberStyles.AllowLeadingSign : 0), 
                                        NumberFormatInfo.CurrentInfo, out val);


            }

            //
            // Is it a double?
            //
            StripPercent(ref strNewText, AllowPercent, AlwaysPercent);


            // return true if partials
            if (strNewText == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator ||
                (AllowNegative && strNewText == NumberFormatInfo.CurrentInfo.NegativeSign) ||
                (AllowNegative && strNewText == NumberFormatInfo.CurrentInfo.NegativeSign + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)) {
                // Keystrokes are checked one at a time, so partial entries such as '.', '-' or
                // '-.' in the current culture must pass.
                return true;
            }

            // check for valid parse
            double outputValue;
            // These styles allow neither thousands separators nor exponents, and the text must
            // also pass CheckNumber. Example with '.' as the decimal separator: '3.14' passes and
            // '1,000' fails.
            return double.TryParse(strNewText, NumberStyles.AllowDecimalPoint |
                    NumberStyles.AllowLeadingWhite |
                    NumberStyles.AllowTrailingWhite |
                    (AllowNegative ? NumberStyles.AllowLeadingSign : 0), NumberFormatInfo.CurrentInfo, out outputValue) && 
                    strNewText.CheckNumber(15, 15);
        }

        /// <summary>
        /// Removes one trailing percent symbol and returns true when AllowPercent is set and the
        /// symbol is present. Otherwise the text is left as it is and AlwaysPercent is returned.
        /// Example: '50%' becomes '50' and the result is true.
        /// </summary>
        protected static bool StripPercent(ref string strNewText, bool AllowPercent, bool AlwaysPercent)
        {
            if (AllowPercent && strNewText.EndsWith(NumberFormatInfo.CurrentInfo.PercentSymbol))
            {
                strNewText = strNewText.Substring(0, strNewText.Length - 1);
                return true;
            }

            return AlwaysPercent;
        }

    }
}
