using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements
{
	/// <summary>
	/// The CollapsiblePanelDefinition class holds the definition of a panel control/element as generated
	/// by the UI generator.
	/// </summary>
	public class CollapsiblePanelDefinition : PanelDefinition
	{
		#region Constructors and Destructors
		#endregion

		#region Methods
		#endregion

		#region Properties

		/// <summary>
		/// Gets the expression to use as the caption of the panel.
		/// </summary>
		[XmlAttribute("caption")]
		[Include]
		public string Caption;
		#endregion
	}
}
