using System.Windows.Forms;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Elements
{
	/// <summary>
	/// Like a single row spacer, but can't be tweaked and doesn't create extra control space
	/// </summary>
	public class BreakElement : Element
	{
		public BreakElement(BreakDefinition definition)
			: base(definition)
		{
		}

		public BreakElement(LayoutElement elements, BreakDefinition definition)
			: base(elements, definition)
		{
		}

		public BreakDefinition Definition
		{
			get { return (BreakDefinition)_definition; }
		}

		/// <summary>
		/// There are no controls; the break only affects layout.
		/// </summary>
		protected internal override void CreateControls()
		{
		}
	}
}
