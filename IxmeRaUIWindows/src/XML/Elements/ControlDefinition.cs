using System.ComponentModel;
using System.Xml.Serialization;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements
{
	/// <summary>
	/// The ControlDefinition class holds the definition of a control as generated
	/// by the UI generator.
	/// </summary>
	public class ControlDefinition : ElementDefinition
	{
		#region Public Enums

		/// <summary>
		/// Defines the position of a label on a control.
		/// </summary>
		public enum LabelPlacements
		{
			/// <summary>
			/// The label is displayed to the left of the control.
			/// </summary>
			left,

			/// <summary>
			/// The label is displayed above the control.
			/// </summary>
			above
		}
		#endregion

		#region Public Classes

		/// <summary>
		/// The CustomBinding class represents a binding that should be used by
		/// the control/grid in the GUI.
		/// </summary>
		public class CustomBinding
		{
			#region Icon
			#endregion

			#region Fields
			#endregion

			#region Constructors and Destructors
			#endregion

			#region Methods
			#endregion

			#region Properties

			/// <summary>
			/// Gets or sets the name of the value.
			/// </summary>
			[XmlAttribute("value")]
			public string Value;
			
			/// <summary>
			/// Gets or sets the binding.
			/// </summary>
			[XmlAttribute("binding")]
			public string Binding;

			#endregion
		}
		#endregion

		#region Constructors and Destructors
		#endregion

		#region Methods
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the PROMPT or LABEL text for the control that should be rendered in the UI.
		/// </summary>
		[XmlAttribute("label")]
		[Include]
		public string Label;

		/// <summary>
		/// Gets or sets whether the control is a required control.
		/// </summary>
		[XmlAttribute("required")]
		[Include(DefaultValue=false)]
		public bool Required;
		
		/// <summary>
		/// Gets or sets additional tool tip information that should be displayed when hovering over the control.
		/// </summary>
		[XmlElement("supertip")]
		[Include]
		public FormattedStringDefinition SuperTip;
		
		/// <summary>
		/// Gets or sets the title of the tool tip.
		/// </summary>
		[XmlElement("supertipTitle")]
		[Include]
		public string SuperTipTitle;
		
		/// <summary>
		/// Gets or sets the width of the control, where 0 indicates an automatically width.
		/// </summary>
		[XmlAttribute("width")]
		[Include(DefaultValue=0)]
		public int Width;

		/// <summary>
		/// Gets or sets a reference to the variable to which this control is bound.
		/// </summary>
		[XmlAttribute("value")]
		[Include]
		public string ValueBinding;
		
		/// <summary>
		/// Gets or sets a list of customised bindings for use within this control.
		/// </summary>
		[XmlElement("custombinding", typeof(CustomBinding))]
		public CustomBinding[] CustomBindings;
		
		/// Gets or sets a variable that indicates whether the control is enabled or not.
		[XmlAttribute("enabled")]
		public string EnabledBinding;

		/// <summary>
		/// Gets a value indicating whether the ValueBinding field has been assigned a value.
		/// </summary>
		public bool HasValueBinding
		{
			// Returns true only when the string is neither null nor empty, so a "value" attribute
			// written as an empty string counts as no binding at all.
			get
			{
				// Whitespace-only text still counts as a binding, because IsNullOrEmpty does not
				// trim.
				return !string.IsNullOrEmpty(ValueBinding);
			}
		}
		#endregion
	}
} 
