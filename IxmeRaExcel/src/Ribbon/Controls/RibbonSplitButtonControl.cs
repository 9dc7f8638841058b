/*
 * Builds a ribbon split button: it writes a splitButton element whose inner button carries the
 * label, image, tips and onAction callback, followed by the drop-down menu built from
 * Definition.Menu. OnAction runs the bound method the same way menus do. ExecuteForChildActions
 * lets Ribbon.ExecuteActionIncludingParentActions run this control's action before a child's when
 * an item in its menu is clicked.
 */
using System;
using System.Windows.Forms;
using IxmeRa.Excel.Ribbon.Controls;
using IxmeRa.Excel.Utilities;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib;
using IxmeRa.XML;
using Parameter=IxmeRa.Stdlib.CodeGenerator.ParameterAttribute;
using Microsoft.Office.Core;
using IxmeRa.Stdlib.UI;
using System.IO;
using IxmeRa.Excel.Ribbon.Menus;
using IxmeRa.UI.Services;
using Type=System.Type;
using IxmeRa.UI.SdkServices.Connections;
using System.Drawing;
using System.Drawing.Design;
using RibbonSplitButton = IxmeRa.XML.RibbonDefinition.RibbonSplitButton;

namespace IxmeRa.Excel.Ribbon.Controls
{
	public class RibbonSplitButtonControl : RibbonControl
	{
		RibbonSplitButton Definition;

		/// <summary>
		/// Index 3 matches the position of the action argument in the four-argument constructor.
		/// </summary>
		[Parameter(3)]
		private readonly MethodExpression ActionMethod;

		public RibbonSplitButtonControl(RibbonSplitButton definition, Expression visible, Expression enabled, MethodExpression action)
			: base(definition, visible, enabled)
		{
			this.Definition = definition;
			this.ActionMethod = action;

			if (this.VisibleExpression != null)
				this.VisibleExpression.Changed += this.VisibleChanged;

			if (this.EnabledExpression != null)
				this.EnabledExpression.Changed += this.EnabledChanged;
		}

		public RibbonSplitButtonControl(RibbonSet rm, RibbonControl parent, RibbonSplitButton definition)
			: base(rm, definition)
		{
			this.Parent = parent;
			this.Definition = definition;

			VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
			EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);

			if (!String.IsNullOrEmpty(definition.Action))
			{
				ActionMethod = GetMethod(definition.Action);

				int l = ActionMethod.Method.GetParameters().Length;
				Verify.Assert(l <= 1, "{0} method should accept a single argument", definition.Action);
			}
		}

		/// <summary>
		/// When this is true and a menu item under this split button is clicked, this control's
		/// OnAction runs first; if it returns false, the &amp;&amp; in
		/// ExecuteActionIncludingParentActions skips the item's own action.
		/// </summary>
		internal override bool ExecuteForChildActions
		{
			get
			{
				return Definition.ExecuteForChildActions;
			}
		}

		protected internal override void AppendXml(Ribbon.Builder xml)
		{
			xml.OpenTag("splitButton");
			xml.AppendAttribute("id", FormattedId);

			xml.AppendAttribute("size", ImageSize);

			if (HasVisible)
				xml.AppendAttribute("getVisible", "Ribbon_GetVisible");

			if (HasEnabled)
				xml.AppendAttribute("getEnabled", "Ribbon_GetEnabled");

			// The inner button uses AdditionalFormattedId so that its id differs from the outer
			// splitButton's FormattedId, and only this button gets onAction, and only when an
			// action method exists.
			xml.OpenTag("button");
			xml.AppendAttribute("id", this.AdditionalFormattedId);
			xml.AppendAttribute("label", Definition.Label);
			xml.AppendAttribute("image", this.ImageName(Definition.Image));
			xml.AppendAttribute("keytip", Definition.KeyTip);
			xml.AppendAttribute("supertip", Definition.SuperTip);
			xml.AppendAttribute("screentip", Definition.ScreenTip);
			
			if (ActionMethod != null)
				xml.AppendAttribute("onAction", "Ribbon_OnAction");

			xml.CloseTag();
			
			// The menu control is created only once, and later calls reuse the existing children.
			if (!HasChildren)
				Set.Create(this, Definition.Menu);

			base.AppendXml(xml);
			
			xml.CloseTag();
		}

		protected internal override bool OnAction(RibbonControl controlChild)
		{
			if (base.OnAction(controlChild))
			{
				bool result = true;

				// A parameterless method is invoked with null arguments and any other method with
				// the split button definition; a non-bool return counts as true.
				if (ActionMethod != null)
				{
					using (Verify.PushContext("Action", Definition.Action))
					{
						LogUsage(Definition.Action, Definition.Value ?? "");
						using (ApplicationBase.Instance.LongOperation())
							result = ActionMethod.Invoke(ActionMethod.Method.GetParameters().Length == 0 ? null : new object[] {Definition}) as bool? ?? true;
					}
				}

				if (!String.IsNullOrEmpty(Definition.Activate))
					ApplicationBase.Instance.Activate(Definition.Activate, true);

				return result;
			}

			return false;
		}
	}
}
