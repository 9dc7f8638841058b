/*
 * Numeric text box that holds its value in a DoubleOrPercent and keeps text and value in step both
 * ways. Setting Value or DoubleOrPercent formats the text through SetFormattedText: the editable
 * form while the control has focus, and the DisplayFormat form otherwise. Typing goes the other
 * way: OnTextChanged parses the text into the value without rewriting it, and the cIgnoreSetText
 * counter stops text set by the control itself from being parsed back. IsValid, called by the base
 * class for each edit, rejects text that could not become a number but still allows partial input
 * such as a lone sign.
 */
namespace IxmeRa.Stdlib.Controls;

using IxmeRa.Stdlib.Numerical;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

[DefaultBindingProperty("Value"), DefaultEvent("ValueChanged"), DesignerCategory("Code")]
public class EditNumericControl : EditControl
{
    public EditNumericControl()
    {
        TextAlign = HorizontalAlignment.Right;
        // NaN never equals any double, so the setter always runs here, building the initial value
        // and text.
        Value = Double.NaN; //Start with a blanked control
    }

    const string DisplayNanAs = "-";
    const int SignificantFiguresInput = 15;
    /// <summary>
    /// Above zero while the control itself sets Text, and OnTextChanged then skips parsing; a
    /// counter rather than a flag keeps nested suppression correct.
    /// </summary>
    int cIgnoreSetText;

    // For displaying
    string strDisplayFormat = "{0:g15}";

    [DefaultValue("{0:g15}"), Category("Ixmera"), Browsable(true), Bindable(true)]
    public string DisplayFormat
    {
        get => strDisplayFormat;

        set
        {
            if (strDisplayFormat != value)
            {
                strDisplayFormat = value;
                SetFormattedText();
                Invalidate();
            }
        }
    }

    [DefaultValue("false"), Category("Ixmera")]
    public bool IntegerOnly { get; set; } = false;

    [Category("Ixmera"), DefaultValue("false")]
    public bool AllowPercent { get; set; } = false;

    [DefaultValue("false"), Category("Ixmera")]
    public bool IsAlwaysPercent { get; set; } = false;

    bool _allowNegative = true;

    [Category("Ixmera"), DefaultValue("true")]
    public bool AllowNegative
    {
        get => _allowNegative;

        set => _allowNegative = value;
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);

        // Focus has only moved between this control and its editor.
        if (Focused || TextEditor.Focused)
            return;

        // Switches back to the DisplayFormat text once focus has left both the control and its
        // editor.
        SetFormattedText();
    }

    protected override void OnGotFocus(EventArgs e)
    {
        // Puts the editable form in place before base handling, which may then move the caret to
        // the end of that text.
        SetFormattedText();
        base.OnGotFocus(e);
    }

    private void SetFormattedText()
    {
        try
        {
            // The finally block lowers the counter again even if formatting throws, so later
            // typing is still parsed.
            cIgnoreSetText++;

            if (ContainsFocus)
                Text = EditableText();
            else
                Text = GetFormattedText(DoubleOrPercent, DisplayFormat);
        } finally
        {
            cIgnoreSetText--;
        }
    }

    /// <summary>
    /// A percentage shows the value times 100 followed by the culture's percent symbol, e.g. 0.25
    /// becomes 25%; other values use strDisplayFormat, or plain {0} if it is null; an unspecified
    /// value shows the dash.
    /// </summary>
    public static string GetFormattedText(DoubleOrPercent v, string strDisplayFormat)
    {
        // Update the display 
        if (v.IsSpecified)
            return String.Format(v.IsPercentage ? "{0}{1}" : strDisplayFormat ?? "{0}",
                v.Value * (v.IsPercentage ? 100 : 1),
                CultureInfo.CurrentCulture.NumberFormat.PercentSymbol);
        else 
            return DisplayNanAs;
    }

    protected string EditableText()
    {
        // Gives the raw value with trailing zeros stripped and a literal % for percentages, and an
        // empty string when nothing is specified.
        if (v.IsSpecified)
            return StringHelpers.StripTrailingZeros(v.ToStringValue()) + (v.IsPercentage ? "%" : "");
        else
            return "";
    }

    public override void Focus()
    {
        base.Focus();
    }

    DoubleOrPercent v = DoubleOrPercent.None;

    // This is the current numeric value - the main purpose of the control
    // when binding the data.
    [DefaultValue(Double.NaN), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true), Bindable(true)]
    public double Value
    {
        get => v.Value;

        set
        {
            if (v.Value != value)
            {
                // The new value takes its percentage flag from IsAlwaysPercent, not from the
                // previous value.
                v = new DoubleOrPercent(value, IsAlwaysPercent);
                SetFormattedText();
                OnValueChanged(System.EventArgs.Empty);
            }
        }
    }

    public event EventHandler? ValueChanged;

    // This is the value that can be null, or percentages
    [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(double.NaN), Bindable(true)]
    public DoubleOrPercent DoubleOrPercent
    {
        get => v;
        set
        {
            if (v != value)
            {
                v = value;
                SetFormattedText();
                OnValueChanged(System.EventArgs.Empty);
            }
        }
    }

    public event EventHandler? CompoundValueChanged;

    /// <summary>
    /// Raised for every change made through Value, DoubleOrPercent or parsed text; ValueChanged
    /// listeners run before CompoundValueChanged ones.
    /// </summary>
    protected virtual void OnValueChanged(EventArgs e)
    {
        if (ValueChanged != null)
            ValueChanged(this, e);
        if (CompoundValueChanged != null)
            CompoundValueChanged(this, e); 
    }

    // Set the editable text as something explicit
    // This method sets the text but does not reparse it.
    public void SetEditableText(string value)
    {
        try
        {
            cIgnoreSetText++;
            // Text set here is not parsed, so the stored value stays as it was until the next user
            // edit.
            Text = value;
        }
        finally
        {
            cIgnoreSetText--;
        }
    }

    // Parse the text into the value without reformatting the text.
    protected override void OnTextChanged(EventArgs e)
    {
        if (cIgnoreSetText == 0)
        {
            // Update the current value, inc NaN
            var newValue = Parse(Text, AllowPercent, IsAlwaysPercent);
            // Only a different parse result raises ValueChanged; the text itself is left as typed.
            if (newValue != v)
            {
                v = newValue;
                OnValueChanged(EventArgs.Empty);
            }
        }
        // The base handler runs after the value update and raises TextEdited and
        // TrimmedTextChanged.
        base.OnTextChanged(e);
    }

    protected override bool IsValid(string strNewText)
    {
        return IsValid(strNewText, IntegerOnly, AllowNegative, AllowPercent, IsAlwaysPercent);
    }

    public static DoubleOrPercent Parse(string Text, bool AllowPercent, bool AlwaysPercent)
    {
        DoubleOrPercent newValue = DoubleOrPercent.None;

        if (!String.IsNullOrEmpty(Text))
        {
            // A lone dash, percent symbol, sign or decimal separator is partial input and stays
            // unspecified.
            if (Text != DisplayNanAs &&
                Text != CultureInfo.CurrentCulture.NumberFormat.PercentSymbol &&
                Text != CultureInfo.CurrentCulture.NumberFormat.NegativeSign &&
                Text != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                var textWithoutPercent = Text;

                // The percentage flag is set before parsing, so it is kept even if the number
                // fails to parse.
                newValue.IsPercentage = StripPercent(ref textWithoutPercent, AllowPercent, AlwaysPercent);

                // E.g. 12.5% gives 12.5 / 100 = 0.125, then rounded to 15 significant figures.
                if (Double.TryParse(textWithoutPercent, out var v))
                    newValue.Value =
                        Maths.RoundSF(v / (newValue.IsPercentage ? 100 : 1), SignificantFiguresInput);
            }
        }
        return newValue;
    }

    public static bool IsValid(string strNewText, bool IntegerOnly, bool AllowNegative, bool AllowPercent, bool AlwaysPercent)
    {
        // Allow blank to not specify the field
        if (String.IsNullOrEmpty(strNewText.Trim())) return true;

        // Without AllowNegative no sign is accepted, so -5 fails both parses below; integer mode
        // also rejects any decimal point and anything outside the Int32 range.
        NumberStyles signStyle = AllowNegative ? NumberStyles.AllowLeadingSign : NumberStyles.None;

        // Additional checking to ensure it is a valid number
        if (IntegerOnly)
        {
            // Allow a partially typed negative number
            if (AllowNegative && strNewText == CultureInfo.CurrentCulture.NumberFormat.NegativeSign)
                return true;

            // Check if the string is a valid integer number, but don't bother translating it
            return Int32.TryParse(strNewText, signStyle | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, NumberFormatInfo.CurrentInfo, out var iUnused);
        }
        else
        {
            // Only this local copy loses the percent symbol; the caller's string is unchanged
            // because it was passed by value.
            StripPercent(ref strNewText, AllowPercent, AlwaysPercent);

            // Allow partially typed numbers
            if (strNewText == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                (AllowNegative && strNewText == CultureInfo.CurrentCulture.NumberFormat.NegativeSign) ||
                (AllowNegative && strNewText == CultureInfo.CurrentCulture.NumberFormat.NegativeSign + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                return true;

            // Check if the string is a valid numerical string
            if (double.TryParse(strNewText, signStyle | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, NumberFormatInfo.CurrentInfo, out var doubleUnused))
            {
                // Check for overflow
                return StringHelpers.CheckNumber(strNewText, SignificantFiguresInput, SignificantFiguresInput);
            }
            // Reached for text such as letters, exponents or thousands separators, which the
            // number styles above do not allow.
            return false;
        }
    }

    protected static bool StripPercent(ref string strNewText, bool AllowPercent, bool AlwaysPercent)
    {
        // Removes one trailing character when it matches the percent symbol and returns true;
        // otherwise the result is AlwaysPercent, so 50 counts as 50% when percentages are forced.
        if (AllowPercent && strNewText.EndsWith(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol))
        {
            strNewText = strNewText.Substring(0, strNewText.Length - 1);
            return true;
        }
        return AlwaysPercent;
    }
}
