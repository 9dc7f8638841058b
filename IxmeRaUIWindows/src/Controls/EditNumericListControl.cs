/*
 * Text box for a list of numbers separated by the current culture's list separator. ParseValues
 * splits the text, parses each piece and sorts the result, stopping at the first bad piece.
 * Values, ValuesNoErrors and IsValidValues are views over that parse. Setting Values writes the
 * sorted numbers back with DisplayFormat, and losing focus with valid text passes the parsed list
 * back through Values. ValuesChanged follows each text edit that still parses cleanly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui;
using IxmeRa.Stdlib;
using System.ComponentModel;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.UI.Windows.Controls
{
    [DesignerCategory("Code")]
    [DefaultBindingProperty("Values")]
    public class EditNumericListControl : EditControl
    {
        /// <summary>
        /// error enum
        /// </summary>
        public enum Errors {
            Ok,
            NotANumber,
        }

        /// <summary>
        /// Used only when the Values setter writes text. Changing it repaints but does not rewrite
        /// the existing text.
        /// </summary>
        private string strDisplayFormat = "{0:g}";

        /// <summary>
        /// ctor
        /// </summary>
        public EditNumericListControl()
        {
            TextAlign = HorizontalAlignment.Left;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsValidValues
        {
            get
            {
                List<double> ad;
                // Empty text counts as valid, because no pieces means an empty list.
                return ParseValues(out ad, false) == Errors.Ok;
            }

        }
     
        [Browsable(true)]
        [Bindable(true)]
        [Category("Ixmera")]
        [DefaultValue("{0:g}")]
        public string DisplayFormat
        {
            get
            {
                return strDisplayFormat ;
            }
            set
            {
                if (strDisplayFormat  != value)
                {
                    strDisplayFormat  = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// split text into components
        /// </summary>
        /// <param name="ad"></param>
        /// <param name="fThrowException"></param>
        /// <returns></returns>
        public Errors ParseValues(out List<double> ad, bool fThrowException) {
  
            return ParseValues(Text, out ad, fThrowException);
 
        }

        public static Errors ParseValues(string Text, out List<double> ad, bool fThrowException)
        {
            // RemoveEmptyEntries skips doubled or trailing separators. Example with ',' as the
            // separator: '3,1,,2' gives [1, 2, 3].
            string[] strarr = Text.Split(new string[] { System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator }, StringSplitOptions.RemoveEmptyEntries);
            ad = new List<double>() ;

            double d;
            foreach (string str in strarr)
            {
                if (double.TryParse(str, out d))
                {
                    ad.Add(d);
                }
                else
                {
                    if (fThrowException)
                    {
                        // With fThrowException set, the first bad piece raises a user-facing
                        // exception. Otherwise NotANumber is returned and ad holds only the
                        // earlier pieces, unsorted.
                        throw new ApplicationUserException(String.Format("'{0}' is not a valid number", str));
                    }
                    return Errors.NotANumber;
                }
            }

            // sort it ;-)
            ad.Sort();
            return Errors.Ok;
        }
 
 
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<double> Values {
            get {
                List<double> d;
                // Throws on unparseable text rather than returning a partial list.
                ParseValues(out d, true);
                return d;
            }
            set {
                // Skips the rewrite when the current text already yields the same sequence.
                // Otherwise value is sorted in place, so the caller's list is reordered, and a
                // null or empty list clears the text.
                if (!ValuesNoErrors.ContainsSameInSameOrder(value))
                {
                    this.Text = "";
                    if (value != null && value.Count > 0)
                    {
                        // sort values
                        value.Sort();

                        foreach (double d in value)
                        {
                            // Text is built by repeated assignment, so OnTextChanged runs once per
                            // number. Example: [2, 1] with '{0:g}' and ',' ends as '1,2'.
                            this.Text += (
                                string.IsNullOrEmpty(this.Text) ?
                                "" :
                                System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator) +
                                string.Format(DisplayFormat, d);
                        }
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<double> ValuesNoErrors
        {
            get
            {
                List<double> d;
                if (ParseValues(out d, false) == Errors.Ok)
                {
                    return d;
                }
                // Null, rather than a partial list, signals text that does not parse.
                return null;
            }
        }

        /// <summary>
        /// Intercept  lost focus to update list
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            List<double> d;
            if (ParseValues(out d, false) == Errors.Ok) {
                Values = d;
            }
        }

        [Category("Action")]
        public event EventHandler ValuesChanged;


        /// <summary>
        /// Intermediate invalid text raises TextEdited alone. ValuesChanged comes only once the
        /// whole text parses.
        /// </summary>
        protected override void OnTextEdited(EventArgs e)
        {
            base.OnTextEdited(e);

            // notify updated
            if (IsValidValues) {
                if (ValuesChanged != null)
                {
                    ValuesChanged(this, e);
                }
            }
        }


    }
}
