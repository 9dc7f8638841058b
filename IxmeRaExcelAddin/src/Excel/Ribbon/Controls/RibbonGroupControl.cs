#region Using Directives

using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls {

	/// <summary>
	/// 
	/// </summary>
	public class RibbonGroupControl : RibbonControl {
        public RibbonDefinition.RibbonGroup Definition;

		/// <summary>
		/// Construct an un-attached rbc in order to use the generator in design time.
		/// </summary>
		/// <param name="visible">An expression that gets fed into the COM visibility callback</param>
		/// <param name="enabled">An expression that gets fed into the COM enabled callback</param>
		public RibbonGroupControl(RibbonDefinition.RibbonGroup definition, Expression visible, Expression enabled = null) : base(definition, visible, enabled) {
            this.Definition = definition;

            if (VisibleExpression != null) {
				VisibleExpression.Changed += new EventHandler(VisibleChanged);
			}

			if (EnabledExpression != null) {
				EnabledExpression.Changed += new EventHandler(EnabledChanged);
			}
		}

        /// <summary>
        /// Construct a new rbc with the specified set and attach to the parent
        /// </summary>
        /// <param name="rm"></param>
        /// <param name="parent"></param>
        /// <param name="definition"></param>
        public RibbonGroupControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonGroup definition) : base(rm, parent, definition) { 
            this.Definition = definition;

            if (!string.IsNullOrEmpty(definition.Value)) {
                Expression = Expression.Parse(definition.Value);
            }
            
            // With no Visible property, the group's own Value expression acts as its visibility,
            // and that path has no change handler.
            VisibleExpression = GetProperty(Definition.Visible, VisibleChanged) ?? Expression;

            // take reference to the expressions
			EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="xml"></param>
        protected internal override void AppendXml(RibbonSet.Builder xml) {
			xml.OpenTag(@"group");
			xml.AppendAttribute(@"id", FormattedId);

			if (Definition.AutoScale) {
				xml.AppendAttribute(@"autoScale", "true");
			}

			// the text the user sees, or if not provided its the parent tab label
			xml.AppendAttribute(@"label", Definition.Label ?? ((RibbonTaskControl)Parent).Definition.Label);

			xml.AppendAttribute(@"image", ImageName(Definition.Image));

			// register with ribbonui that visibility support is required
			if (HasVisible) {
				xml.AppendAttribute(@"getVisible", @"IxmeRaRibbon_GetVisible");
			}

			// appends all children
			if (!HasChildren && Definition.Items != null) {
				foreach(RibbonDefinition.RibbonControl ctrl in Definition.Items) {
					Set.Create(this, ctrl);
				}
			}

			// analyse and finish child controls
			base.AppendXml(xml);

			xml.CloseTag();
		}
	}
}
