/*
 * Builds a ribbon tab control: it writes a tab element with its label, keytip and insertAfterMso
 * position, creates its group controls from the definition on the first build and writes them
 * inside the tab. Visibility changes go to VisibleChangedInvalidateAll instead of VisibleChanged.
 */
using System.IO;
using IxmeRa.Excel.Ribbon.Controls;
using IxmeRa.Excel.Utilities;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib;
using IxmeRa.XML;
using Parameter=IxmeRa.Stdlib.CodeGenerator.ParameterAttribute;
using System.Windows.Forms;
using Microsoft.Office.Core;
using RibbonTab = IxmeRa.XML.RibbonDefinition.RibbonTab;

namespace IxmeRa.Excel.Ribbon.Controls
{
	public class RibbonTabControl : RibbonControl
	{
		public RibbonTab Definition;
		
		public RibbonTabControl(RibbonTab definition, Expression visible, Expression enabled)
			: base(definition, visible, enabled)
		{
			this.Definition = definition;


			if (this.VisibleExpression != null)
				this.VisibleExpression.Changed += this.VisibleChangedInvalidateAll;
		}

		public RibbonTabControl(RibbonSet set, RibbonControl parent, RibbonTab definition)
			: base(set, definition)
		{
			this.Parent = parent;
			this.Definition = definition;

			this.VisibleExpression = GetProperty(this.Definition.Visible, this.VisibleChangedInvalidateAll);
		}

		protected internal override void AppendXml(Ribbon.Builder xml)
		{
			xml.OpenTag("tab");
			xml.AppendAttribute("id", this.FormattedId);
			xml.AppendAttribute("label", Definition.Label);
			xml.AppendAttribute("keytip", Definition.KeyTip);
			xml.AppendAttribute("insertAfterMso", Definition.InsertAfter);

			if (HasVisible)
				xml.AppendAttribute("getVisible", "Ribbon_GetVisible");

			// Groups are created only while the tab has no children, so repeated AppendXml calls
			// don't duplicate them; a null Groups list leaves the tab empty.
			if (!HasChildren && Definition.Groups != null)
			{
				foreach (var rg in Definition.Groups)
					Set.Create(this, rg);
			}

			base.AppendXml(xml);

			xml.CloseTag();
		}
	}
}
