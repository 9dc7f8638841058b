/*
 * Layout definition adding nothing to LayoutDefinition beyond an empty public parameterless
 * constructor.
 */
namespace IxmeRa.UI.Windows.XML.Elements
{
	public class HorizontalLeftRightAlignLayoutDefinition : LayoutDefinition
	{
		/// <summary>
		/// Constructor 
		/// </summary>
		public HorizontalLeftRightAlignLayoutDefinition()
		{
		}
	}
}
