using IxmeRa.Stdlib.CodeGenerator;
using System.Xml.Serialization;
using System.ComponentModel;

namespace IxmeRa.UI.Windows.XML.Elements
{
	/// <summary>
	/// This type hides LayoutDefinition.LeftMargin with its own field, which defaults to 0 instead
	/// of -1. Code that reads the margin through a LayoutDefinition reference sees the base value.
	/// </summary>
	public class HorizontalDistributeLayoutDefinition:LayoutDefinition
	{
		/// <summary>
		/// Starts at 0. It is kept separate from the -1 backing field in the base class.
		/// </summary>
		int _leftMargin;
		/// <summary>
		/// Starts at Even, because Even is the first enum member.
		/// </summary>
		private DistributionTypes _distributionType;
		/// <summary>
		/// Get the Left Margin for the layout
		/// </summary>
		[XmlAttribute("leftMargin")]
		[Include(DefaultValue = 0)]
		public int LeftMargin
		{
			get { return _leftMargin; }
			set { _leftMargin = value; }
		}

		/// <summary>
		/// The names here are the literal attribute text, with matching case, such as "Even" and
		/// "Proportional".
		/// </summary>
		public enum DistributionTypes
		{
			/// <summary>
			/// The distribution gap and width is evenly distributed across all items
			/// </summary>
			Even,
			/// <summary>
			/// The distribution gap and width is proportional to the fill weight 
			/// ie, they are spread in proportion to the value specified.
			/// </summary>
			Proportional,
			/// <summary>
			/// Second name used by the generated UI builders.
			/// </summary>
			Uniform = Even
		} 


		/// <summary>
		/// Identifies the way that the items are to be distributed.  Default is even.
		/// </summary>
		[XmlAttribute("distributionType")]
		[Include]
		public DistributionTypes DistributionType
		{
			// Returns Even unless a "distributionType" attribute is present.
			get
			{
				return _distributionType;
			}
			// Out-of-range enum values assigned from code are stored without any check.
			set
			{
				_distributionType = value;
			}
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public HorizontalDistributeLayoutDefinition()
		{ }

	}
}
