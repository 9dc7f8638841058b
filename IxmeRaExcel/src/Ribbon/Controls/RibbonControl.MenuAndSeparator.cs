/*
 * Builds ribbon menu and separator controls from their definitions, writes them out as ribbon XML
 * and, for menus, runs a bound action when the menu is dispatched. Each class has two
 * constructors: one takes ready-made visible, enabled and action expressions, and one takes
 * (RibbonSet, parent, definition), the signature that RibbonSet.Create finds by reflection. A menu
 * creates its child controls through Set.Create the first time its XML is written, and
 * base.AppendXml then writes them inside the menu element. A separator's output depends on whether
 * its parent's definition is a menu.
 */
using System;
using System.Windows.Forms;
using IxmeRa.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.XML;
using Microsoft.Office.Core;
using RibbonMenu = IxmeRa.XML.RibbonDefinition.RibbonMenu;
using RibbonSeparator = IxmeRa.XML.RibbonDefinition.RibbonSeparator;

namespace IxmeRa.Excel.Ribbon.Controls
{
	public class RibbonMenuControl : RibbonControl
	{
		public RibbonMenu Definition;

		/// <summary>
		/// Index 3 matches the position of the action argument in the four-argument constructor.
		/// </summary>
		[Parameter(3)]
		private readonly MethodExpression ActionMethod;
		
		public RibbonMenuControl(RibbonMenu definition, Expression visible, Expression enabled, MethodExpression action)
			: base(definition, visible, enabled)
		{
			this.Definition = definition;
			this.ActionMethod = action;

			// Passed-in expressions are hooked up here so that their Changed events reach
			// VisibleChanged and EnabledChanged; a null expression is simply skipped.
			if (this.VisibleExpression != null)
				this.VisibleExpression.Changed += this.VisibleChanged;

			if (this.EnabledExpression != null)
				this.EnabledExpression.Changed += this.EnabledChanged;
		}

		public RibbonMenuControl(RibbonSet set, RibbonControl parent, RibbonMenu definition)
			: base(set, definition)
		{
			this.Parent = parent;
			this.Definition = definition;
			if (!String.IsNullOrEmpty(definition.Value))
				this.Expression = Expression.Parse(definition.Value);

			this.VisibleExpression = GetProperty(this.Definition.Visible, this.VisibleChanged);
			this.EnabledExpression = GetProperty(this.Definition.Enabled, this.EnabledChanged);

			if (!String.IsNullOrEmpty(definition.Action))
			{
				ActionMethod = GetMethod(definition.Action);

				// OnAction passes no arguments to a parameterless method and the menu definition
				// to a one-parameter method, so a method with more than one parameter is rejected
				// here.
				int l = ActionMethod.Method.GetParameters().Length;
				Verify.Assert(l <= 1, "{0} method should accept a single argument", definition.Action);
 
			}
		}

		protected internal override void AppendXml(Ribbon.Builder xml)
		{
			xml.OpenTag("menu");
			xml.AppendAttribute("id", this.FormattedId);
			xml.AppendAttribute("label", Definition.Label);
			xml.AppendAttribute("image", this.ImageName(Definition.Image));
			xml.AppendAttribute("keytip", Definition.KeyTip);
			xml.AppendAttribute("supertip", Definition.SuperTip);
			xml.AppendAttribute("screentip", Definition.ScreenTip);
			xml.AppendAttribute("size", this.ImageSize);

			if (HasVisible)
				xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
			
			if (HasEnabled)
				xml.AppendAttribute("getEnabled", "Ribbon_GetEnabled");

			// Children are created only when none exist yet, so a second AppendXml call does not
			// add the items again; a null Items list gives a menu with no children.
			if (!HasChildren && Definition.Items != null)
			{
				foreach (var rb in Definition.Items)
					Set.Create(this, rb);
			}
			
			base.AppendXml(xml);
			xml.CloseTag();
		}


		/// <summary>
		/// Runs only if base.OnAction returns true. A bool returned by the action becomes the
		/// result, while null or any other type, as from a void method, counts as true.
		/// Definition.Activate is applied afterwards, whatever the action returned.
		/// </summary>
		protected internal override bool OnAction(RibbonControl controlChild)
		{
			if (base.OnAction(controlChild))
			{
				bool result = true;

				if (ActionMethod != null)
				{
					using (Verify.PushContext("Action", Definition.Action))
					{
						LogUsage(Definition.Action, Definition.Value ?? "");
						using (ApplicationBase.Instance.LongOperation())
							result = ActionMethod.Invoke(ActionMethod.Method.GetParameters().Length == 0 ? null : new object[] { Definition }) as bool? ?? true;
					}
				}

				if (!String.IsNullOrEmpty(Definition.Activate))
					ApplicationBase.Instance.Activate(Definition.Activate, true);

				return result;
			}
			
			return false;
		}
	}

	public class RibbonSeparatorControl: RibbonControl
	{
		public RibbonSeparator Definition;

		public RibbonSeparatorControl(RibbonSeparator definition, Expression visible, Expression enabled)
			: base(definition, visible, enabled)
		{
			this.Definition = definition;


			if (this.VisibleExpression != null)
				this.VisibleExpression.Changed += this.VisibleChanged;
		}

		public RibbonSeparatorControl(RibbonSet set, RibbonControl parent, RibbonSeparator definition)
			: base(set, definition)
		{
			this.Parent = parent;
			this.Definition = definition;
			
			this.VisibleExpression = GetProperty(this.Definition.Visible, this.VisibleChanged);
		}

		protected internal override void AppendXml(Ribbon.Builder xml)
		{
			// Parent must be set. A separator inside a menu gets a title but no visibility
			// callback, and any other separator gets getVisible but no label.
			if (this.Parent._definition is RibbonMenu)
			{
				xml.OpenTag("menuSeparator");
				xml.AppendAttribute("id", this.FormattedId);
				xml.AppendAttribute("title", Definition.Label);
			}
			else
			{
				xml.OpenTag("separator");
				xml.AppendAttribute("id", this.FormattedId);

				if (HasVisible)
					xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
			}
			xml.CloseTag();
		}
	}
}
