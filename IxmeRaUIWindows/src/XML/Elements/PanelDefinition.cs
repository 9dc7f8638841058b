using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements
{
	/// <summary>
	/// The PanelDefinition class holds the definition of a panel control/element as generated
	/// by the UI generator.
	/// </summary>
	public class PanelDefinition : VerticalLayoutDefinition
	{

		#region Constructors and Destructors
		#endregion

		#region Methods
		#endregion

		#region Properties

		/// <summary>
		/// Gets the callee name that should be called when the panel help button is
		/// clicked.
		/// </summary>
		[XmlAttribute("help")]
		[Include]
		public string Help;
		#endregion
	}
}
