using System.Diagnostics;
using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib;

namespace IxmeRa.UI.Windows.XML.Elements
{
	/// <summary>
	/// The ColumnLayoutDefinition class holds the definition of a layout that defines
	/// a number of columns.
	/// </summary>
	[DebuggerDisplay("ColumnLayout {ValueBinding}")]
	public class ColumnLayoutDefinition : LayoutDefinition
	{
		#region Props

		/// <summary>
		/// The ColumnDefinition class holds the definition of a single column within
		/// the column layout.
		/// </summary>

		public class ColumnDefinition
		{
			#region Constructors and Destructors
			#endregion

			#region Methods
			#endregion

			#region Properties

			/// <summary>
			/// Gets the position along the horizontal axis at which to place columns.
			/// </summary>
			[XmlAttribute("at")] 
			[Include]
			public int At 
			{ 
				// An "at" value gives the horizontal position of a column. Columns come in
				// document order, and no sorting or range check is applied.
				get; 
				set; 
			}
			#endregion
		}

		#endregion

		#region Fields

		/// <summary>
		/// Gets or sets a collection of column definitions
		/// </summary>
		[XmlElement("column", typeof(ColumnDefinition))]
		[Include]
		public ColumnDefinition[] Columns;
		#endregion

		#region Constructors and Destructors
		#endregion

		#region Methods
		#endregion

		#region Properties
		#endregion
	}
}
