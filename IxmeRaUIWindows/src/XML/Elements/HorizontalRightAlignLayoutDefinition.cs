/*
 * Adds no members to LayoutDefinition; its empty constructor only calls the base constructor.
 */
namespace IxmeRa.UI.Windows.XML.Elements
{
	public class HorizontalRightAlignLayoutDefinition:LayoutDefinition
	{
		/// <summary>
		/// Constructor 
		/// </summary>
		public HorizontalRightAlignLayoutDefinition() : base()
		{
			
		}
	}
}
