#region Using Directives

using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls {
	/// <summary>
	/// EditBox ribbon control.
	/// </summary>
	public class RibbonEditBoxControl : RibbonControl {
        public RibbonDefinition.RibbonEditBox Definition;

		/// <summary>
		/// Creates a ribbon editbox with an expression
		/// </summary>
		/// <param name="definition"></param>
		/// <param name="visible">An expression that gets fed into the COM visibility callback</param>
		/// <param name="enabled">An expression that gets fed into the COM enabled callback</param>
		public RibbonEditBoxControl(RibbonDefinition.RibbonEditBox definition, Expression visible, Expression enabled) : base(definition, visible, enabled) {
            this.Definition = definition;

            // take references
			if (VisibleExpression != null) {
				VisibleExpression.Changed += new EventHandler(VisibleChanged);
			}

			if (EnabledExpression != null) {
				EnabledExpression.Changed += new EventHandler(EnabledChanged);
			}
		}

		/// <summary>
		/// Creates a ribbon editbox
		/// </summary>
		public RibbonEditBoxControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonEditBox definition)
            : base(rm, parent, definition) {
            this.Definition = definition;

            // take references to the expressions
            VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
            EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
        }

        #region RibbonControl implementation

        protected internal override void AppendXml(RibbonSet.Builder xml) {
			xml.OpenTag(@"editBox");
            xml.AppendAttribute(@"id", FormattedId);
            xml.AppendAttribute(@"label", Definition.Label);
			xml.AppendAttribute(@"maxLength", Definition.Length.ToString());
			// Width is turned into a sizing string of one 'w' per 10 units, for example width 85
			// gives "wwwwwwww"; widths below 10 give an empty string.
			xml.AppendAttribute(@"sizeString", new string('w', Definition.Width / 10));

			// register with ribbonui that visible is supported
			if (HasVisible) {
				xml.AppendAttribute(@"getVisible", @"IxmeRaRibbon_GetVisible");
			}

			// button is/should be correct as default behaviour is to show enabled
			// allows complex expressions to determine the enabled state of individual items
			if (HasEnabled) { 
				xml.AppendAttribute(@"getEnabled", @"IxmeRaRibbon_GetEnabled");
			}

			xml.CloseTag();
		}
		#endregion
	}
}
