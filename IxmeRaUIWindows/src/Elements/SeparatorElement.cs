/*
 * Layout element holding a Separator, with vertical spacing set by the definition's size class and
 * an optional one-pixel rule. An optional binding controls whether the element is visible.
 */
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.UI.Windows.Controls;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.UI.Windows.XML.Elements;
namespace IxmeRa.UI.Windows.Elements
{
	
	public class SeparatorElement : Element
	{
		[Parameter(1)]
		protected Expression _visibleExpression;
		public Separator _separator;
		/// <summary>
		/// Total vertical spacing in pixels for each size class; it is split equally above and
		/// below the separator.
		/// </summary>
		const int xsmall = 2;
		const int small = 6;
		const int medium = 12;
		const int large = 24;
		const int xlarge = 36;
		public SeparatorElement(SeparatorDefinition definition, Expression visible)
			: base(definition)
		{
			_visibleExpression = visible;
		}
		public SeparatorElement(Layouts.LayoutElement elements, SeparatorDefinition definition)
			: base(elements, definition)
		{
		}
		public SeparatorDefinition Definition { get { return (SeparatorDefinition)_definition; } }
		protected internal override void ResolveBindings(Expression expression)
		{
			base.ResolveBindings(expression);
			_visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
		}
		protected internal override void CreateControls()
		{
			// Any size that is not XS, S, M or L falls through to xlarge; M gives 12, that is 6
			// pixels above and 6 below.
			var size = Definition.Size == SeparatorDefinition.Sizes.XS ? xsmall : 
				Definition.Size == SeparatorDefinition.Sizes.S ? small :
				Definition.Size == SeparatorDefinition.Sizes.M ? medium :
				Definition.Size == SeparatorDefinition.Sizes.L ? large : xlarge;
			_separator = new Separator
			{
				 Size = new System.Drawing.Size(0, Definition.Rule ? 1 : 0),
				 Margin = new Padding(4, size / 2, 4, size / 2),
				 HorizontalRule = Definition.Rule
			};
			Add(_separator, true);
			if (_visibleExpression != null)
			{
				// The binding sets the element's Visible, not the separator's directly.
				this.Bind<bool>(_visibleExpression, GetVisibleBinding);
			}
		}
		void GetVisibleBinding(bool value)
		{
			Visible = value;
		}
		protected internal override System.Drawing.Size Measure(LayoutArgs layout, bool resized)
		{
			if (_requiresMeasure | resized)
			{
				// Measured with Fill, so the separator takes the available width.
				_measuredSize = layout.Measure(_separator, -1, LayoutArgs.SizeSpecification.Fill, 0, 0);
			}
			return base.Measure(layout, resized);
		}
		protected internal override bool Arrange(LayoutArgs layout)
		{
			if (base.Arrange(layout))
			{
				// Placed with no label position, since a separator has no label.
				layout.Arrange(_separator, LayoutArgs.LabelPositions.None, 0, 0);
				return true;
			}
			return false;
		}

	}
}
