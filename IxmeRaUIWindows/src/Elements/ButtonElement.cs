/*
 * Shows a definition-driven button that either runs a bound action or, when the definition lists
 * menu items, opens a drop-down menu built from them. One constructor takes the definition alone
 * and ResolveBindings then parses its action, label, visibility and enabled bindings; the other
 * takes already-parsed expressions. CreateControls must run after the bindings are resolved,
 * because it only wires the bindings that are non-null at that point. Measure and Arrange size and
 * place the single button, and Dispose releases the menu and unhooks the click handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Testing;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.UI.Windows.Properties;
using Resources = IxmeRa.UI.Windows.Properties.Resources;

namespace IxmeRa.UI.Windows.Elements
{
	public class ButtonElement : Element
	{
		/// <summary>
		/// The Parameter numbers match the argument order of the first constructor, with the
		/// definition at position 0.
		/// </summary>
		[Stdlib.CodeGenerator.Parameter(1)]
		protected Expression _visibleExpression;
		[Stdlib.CodeGenerator.Parameter(2)]
		protected Expression _enabledExpression;
		[Stdlib.CodeGenerator.Parameter(3)]
		internal MethodExpression _onClick;
		[Stdlib.CodeGenerator.Parameter(5)]
		internal Expression _labelExpression;
		internal ButtonControl _button;
		internal PopupMenu _popupmenu;

		public ButtonElement(ButtonDefinition definition, Expression visible, Expression enabled, MethodExpression click, object argument, Expression label)
			: base(definition)
		{
			_visibleExpression = visible;
			_enabledExpression = enabled;
			_labelExpression = label;
			_onClick = click;
			_argument = argument;
		}

		/// <summary>
		/// Each menu item definition becomes a ButtonMenuItem or a CheckMenuItem; any other kind is
		/// cast as a separator definition.
		/// </summary>
		public ButtonElement(LayoutElement elements, ButtonDefinition definition)
			: base(elements, definition)
		{
			if (Definition.MenuItems != null)
			{
				MenuItems = new List<MenuItem>(Definition.MenuItems.Select<MenuItem>(i =>
					{
						if (i is ButtonDefinition.ButtonMenuItemDefinition)
							return new ButtonMenuItem((ButtonDefinition.ButtonMenuItemDefinition)i);
						else if (i is ButtonDefinition.CheckMenuItemDefinition)
							return new CheckMenuItem((ButtonDefinition.CheckMenuItemDefinition)i);
						else
							return new SeparatorMenuItem((ButtonDefinition.SeparatorMenuItemDefinition)i);
					})).ToArray();
			}
		}

		public ButtonDefinition Definition { get { return (ButtonDefinition)_definition; } }

		[Stdlib.CodeGenerator.Include]
		public MenuItem[] MenuItems;

		[Stdlib.CodeGenerator.Parameter(4)]
		object _argument;

		protected internal override void ResolveBindings(Expression expression)
		{
			base.ResolveBindings(expression);
			// A parsed action replaces any click handler given to the constructor, and a missing
			// action clears it.
			_onClick = expression.ParseMethodOrNull(Definition.OnAction);

			if (_onClick != null)
			{
				var parameters = _onClick.Method.GetParameters();
				// An argument is prepared only for one-parameter actions: the ValueBinding text is
				// converted with Reflection.GetEnumValue to that parameter's type and later passed
				// by OnClick.
				if (parameters.Length == 1)
					_argument = Reflection.GetEnumValue<object>(Definition.ValueBinding, parameters[0].ParameterType, true);
			}

			if (MenuItems != null)
			{
				MenuItems.ForEach(i => i.ResolveBindings(expression));
			}


			_labelExpression = expression.ParseOrNull(Definition.LabelBinding);
			_visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
			_enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
		}

		protected internal override void CreateControls()
		{
			var b = _button = new ButtonControl()
			{
				Size = new Size(Definition.Width, Stdlib.UI.UI.ScaleFrom96DPI(22)),
				Name = Definition.Id,
				Margin = new Padding(1, 0, 1, 0),
				Text = Definition.Label,
				TextAlign = ContentAlignment.MiddleCenter,
				TabIndex = iTabIndex++,
				TabStop = true,
			};

			Add(b, true);

			if (_labelExpression != null)
			{
				Bind<string>(_labelExpression, value =>
				{
					_button.Text = StringHelpers.EscapeAmpersand(value);
					InvalidateLayout();
				});
			}
			

			if (MenuItems != null)
			{
				// A button with menu items may not also have its own action, because OnClick opens
				// the menu and returns before any action runs.
				Verify.Assert(Definition.OnAction == null);

				_popupmenu = new PopupMenu
				{
					PlacementMode = Elegant.Ui.PopupPlacementMode.BottomLeft,
					Owner = _button,
				};

				_popupmenu.Showing += OnShowingPopupMenu;
					
				foreach (MenuItem item in MenuItems)
				{
					_popupmenu.Items.Add(item.CreateControl(this));
				}

				// The down-arrow glyph is placed to the right of the text to show that the button
				// opens a menu.
				_button.ImageAlign = ContentAlignment.MiddleRight;
				_button.TextImageRelation = TextImageRelation.TextBeforeImage;
				_button.ImageToTextSpace = Stdlib.UI.UI.ScaleFrom96DPI(10);
				_button.DefaultSmallImage = Resources.ArrowDownGlyph;
			}

			_button.Click += OnClick;

			SetScreenTip(Definition, _button);


			if (_visibleExpression != null)
			{
				Bind<bool>(_visibleExpression, value => this.Visible = value);
			}

			if (_enabledExpression != null)
			{
				Bind<bool>(_enabledExpression, value => this._button.Enabled = value);
			}
		}

		/// <summary>
		/// Positions the menu before it appears. If the button sits in the right half of the
		/// container, the menu is moved left so its right edge lines up with the button's: a
		/// 200-wide menu under an 80-wide button gets an offset of -120. It starts one button
		/// height down, moves above the button if its bottom would pass the screen bottom, and
		/// moves left by the overflow if its right edge would pass the screen edge.
		/// </summary>
		void OnShowingPopupMenu(object sender, EventArgs e)
		{
			Point buttonPosition = this.RootContainer.ContainerControl.PointToClient(_button.PointToScreen(new Point(0, 0)));
			Screen buttonScreen = Screen.FromControl(_button);

			int horizontalOffset = buttonPosition.X > this.RootContainer.ContainerControl.Width / 2 ? -_popupmenu.PreferredSize.Width + _button.Width : 0;

			int verticalOffset;
			_popupmenu.PlacementOffset = new Size(horizontalOffset, verticalOffset = _button.Height);

			if(_popupmenu.ActualBounds.Bottom > buttonScreen.Bounds.Bottom)
			{
				_popupmenu.PlacementOffset = new Size(horizontalOffset, verticalOffset = -_popupmenu.ActualBounds.Height);
			}

			// The vertical offset already chosen is kept while only the horizontal one changes.
			if (_popupmenu.ActualBounds.Right > buttonScreen.Bounds.Right)
				_popupmenu.PlacementOffset = new Size(horizontalOffset = -(_popupmenu.ActualBounds.Right - buttonScreen.Bounds.Right), verticalOffset);
		}

		void OnClick(object sender, EventArgs e)
		{
			if (_popupmenu != null)
			{
				_popupmenu.Show();
				return;
			}

			// A non-null argument means the action takes one parameter; otherwise it is called
			// with none.
			if (_onClick != null && _argument != null)
				_onClick.Invoke(_argument);
			else if (_onClick != null)
				_onClick.Invoke();

			// Activation runs after the action, and also when there is no action at all.
			if (Definition.Activate != null)
			{
				ApplicationBase.Instance.Activate(Definition.Activate, true);
			}
		}

		protected internal override System.Drawing.Size Measure(LayoutArgs layout, bool resized)
		{
			// The button is measured again only when a measure is pending or the element was
			// resized; otherwise the cached size is returned.
			if (_requiresMeasure | resized)
			{
				_measuredSize = layout.Measure(_button, Definition.Width, LayoutArgs.SizeSpecification.Measure, 0, 8);
			}

			return base.Measure(layout, resized);
		}

		protected internal override bool Arrange(LayoutArgs layout)
		{
			if (base.Arrange(layout))
			{
				layout.Arrange(_button, 0, 0);

				return true;
			}

			return false;
		}

		public override void Dispose()
		{
			base.Dispose();

			
			// The menu is disposed and cleared so a repeated Dispose does not dispose it twice.
			if (_popupmenu != null)
			{
				_popupmenu.Dispose();
				_popupmenu = null;
			}

			if (_button != null)
			{
				_button.Click -= OnClick;
			}
		}





		/// <summary>
		/// A menu item keeps its definition plus parsed enabled and visible expressions, and
		/// CreateControl builds the menu control and binds those expressions through the owning
		/// element.
		/// </summary>
		public abstract class MenuItem
		{
			[Stdlib.CodeGenerator.Parameter(0)]
			protected readonly ButtonDefinition.MenuItemDefinition fi;
			[Stdlib.CodeGenerator.Parameter(1)]
			protected Expression _enabled;
			[Stdlib.CodeGenerator.Parameter(2)]
			protected Expression _visible;

			public abstract Elegant.Ui.Control CreateControl(Element e);

			public MenuItem(ButtonDefinition.MenuItemDefinition definition, Expression enabled = null, Expression visible = null)
			{
				fi = definition;
				_enabled = enabled;
				_visible = visible;
			}

			public virtual void ResolveBindings(Expression expression)
			{
				// These parsed values overwrite whatever the constructor received.
				_enabled = expression.ParseOrNull(fi.Enabled);
				_visible = expression.ParseOrNull(fi.Visible);
			}
		}

		public class ButtonMenuItem : MenuItem
		{
			[Stdlib.CodeGenerator.Parameter(3)]
			MethodExpression _onClick;

			public ButtonMenuItem(ButtonDefinition.ButtonMenuItemDefinition definition)
				: base(definition, null, null)
			{

			}

			public ButtonMenuItem(ButtonDefinition.ButtonMenuItemDefinition definition, Expression enabled, Expression visible, MethodExpression click)
				: base(definition, enabled, visible)
			{
				_onClick = click;
			}

			ButtonDefinition.ButtonMenuItemDefinition Definition { get { return (ButtonDefinition.ButtonMenuItemDefinition)fi; } }
			
			public override void ResolveBindings(Expression expression)
			{
				base.ResolveBindings(expression);
				_onClick = expression.ParseMethodOrNull(Definition.OnAction);
			}

			public override Elegant.Ui.Control CreateControl(Element e)
			{
				var item = new Elegant.Ui.Button()
				{
					Text = Definition.Label.Replace("&", "&&"),
				};

				if (Definition.SuperTip != null)
				{
					item.ScreenTip.Text = Definition.SuperTip.ToString();
				}

				// Without an action no click handler is attached, so OnMenuItemClick never runs
				// with a null action.
				if (_onClick != null)
				{
					item.Click += OnMenuItemClick;
				}

				if (_enabled != null)
				{
					e.Bind<bool>(_enabled, value => item.Enabled = value);
				}

				if (_visible != null)
				{
					e.Bind<bool>(_visible, value => item.Visible = value);
				}

				return item;
			}

			void OnMenuItemClick(object sender, EventArgs e)
			{
				_onClick.Invoke();
			}
		}

		public class CheckMenuItem : MenuItem
		{
			[Stdlib.CodeGenerator.Parameter(3)]
			Expression _checked;

			public CheckMenuItem(ButtonDefinition.CheckMenuItemDefinition definition)
				: base(definition, null, null)
			{

			}


			public CheckMenuItem(ButtonDefinition.CheckMenuItemDefinition definition, Expression enabled, Expression visible, Expression @checked)
				: base(definition, enabled, visible)
			{
				_checked = @checked;
			}

			ButtonDefinition.CheckMenuItemDefinition Definition { get { return (ButtonDefinition.CheckMenuItemDefinition)fi; } }

			public override void ResolveBindings(Expression expression)
			{
				base.ResolveBindings(expression);
				_checked = expression.ParseOrNull(Definition.IsChecked);
			}

			public override Elegant.Ui.Control CreateControl(Element e)
			{
				// The toggle does not change its own pressed state; Pressed follows only the
				// checked binding.
				var item = new ToggleButton()
				{
					Text = Definition.Label,
					UserInteractionEnabled = false,
				};

				if (Definition.SuperTip != null)
				{
					item.ScreenTip.Text = Definition.SuperTip.ToString();
				}

				if (_checked != null)
				{
					e.Bind<bool>(_checked, value => item.Pressed = value);
					// The click handler is attached only when a checked expression exists, so
					// OnMenuItemClick never reads a null expression.
					item.Click += OnMenuItemClick;
				}

				if (_enabled != null)
				{
					e.Bind<bool>(_enabled, value => item.Enabled = value);
				}

				if (_visible != null)
				{
					e.Bind<bool>(_visible, value => item.Visible = value);
				}

				return item;
			}

			void OnMenuItemClick(object sender, EventArgs e)
			{
				// Clicking flips the bound value, and the binding above then updates Pressed.
				_checked.Value = !_checked.ValueIsTrue();
			}
		}

		public class SeparatorMenuItem : MenuItem
		{
			public SeparatorMenuItem(ButtonDefinition.SeparatorMenuItemDefinition item)
				: base(item, null, null)
			{

			}

			public SeparatorMenuItem(ButtonDefinition.SeparatorMenuItemDefinition definition, Expression enabled, Expression visible)
				: base(definition, enabled, visible)
			{

			}

			ButtonDefinition.SeparatorMenuItemDefinition Definition { get { return (ButtonDefinition.SeparatorMenuItemDefinition)fi; } }

			public override Elegant.Ui.Control CreateControl(Element e)
			{
				var item = new Separator()
				{
					Text =  "test",
				};

				if (_visible != null)
				{
					e.Bind<bool>(_visible, value => item.Visible = value);
				}

				return item;
			}
		}

	}
}
