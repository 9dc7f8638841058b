using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements
{
	/// <summary>
	/// The ElementDefinition class holds the definition of an element as generated
	/// by the UI generator.
	/// </summary>
	public class ElementDefinition 
	{
		/// <summary>
		/// The VariableId is used to identify an element in lists and grids, where
		/// controls may change position within the grid.
		/// </summary>
		[Include]
		public int VariableId;
		
		#region Constructors and Destructors
		#endregion

		#region Methods
		#endregion

		#region Properties

		/// <summary>
		/// Gets the identifier that is used when generating event names.
		/// </summary>
		[XmlAttribute("id")]
		[Include]
		public string Id;

		/// <summary>
		/// Gets or sets a reference to a variable/property that indicates whether the control should be visible or not.
		/// </summary>
		[XmlAttribute("visible")]
		public string VisibleBinding;

		/// <summary>
		/// Gets or sets whether div rows wrapping this element should be included in layout, even if empty.
		/// </summary>
		[XmlAttribute("includeInLayout")]
		public IncludeInLayouts IncludeInLayout;
		#endregion
	}
}
