/*
 * Builds one stretch of the distribution analysis window in numbered steps. The early steps finish
 * the declarative definition objects: the "Proportions / Odds" collapsible panel and the root
 * designer object that holds the fixed panel and both task groups. The later steps build the live
 * element tree that pairs each stored definition with expression objects. These expressions read
 * the app, the controller, the analysis and the controller's AnalysisQuantitative member. The Part
 * methods must run in ascending order, and after the steps that set the fields they read, because
 * each one reads fields that earlier steps assigned.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Stdlib;
    using IxmeRa.Core;
    using IxmeRa.Analyses;
    using IxmeRa.Analyses.Distribution;
    using IxmeRa.Analyses.Distribution.Tasks;

    using UIDesigner = IxmeRa.UI.Windows.XML.UIDefinition;
    using UIElements = IxmeRa.UI.Windows.XML.Elements;
    using UIWindows = IxmeRa.UI.Windows;
    using UIElement = IxmeRa.UI.Windows.Elements;
    using UILayouts = IxmeRa.UI.Windows.Layouts;
    using UIPanels = IxmeRa.UI.Windows.Panels;



	public partial class Initialisation
	{
		private sealed partial class DistributionAnalysisControllerUIBuilder
		{
            /// <summary>
            /// Array initializers and constructor arguments copy whatever reference a field holds
            /// at that moment, so _121068, _121016, _121036, _121038, _120964, _121010 and _121012
            /// must already be assigned; a null at this point stays null inside the arrays.
            /// </summary>
            internal void Part106()
            {
				this._121074 = new FormattedStringDefinition ()
		{
			StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. ",
		};

				// Float edit box, 50 wide, bound by name to SignificanceLevel, with the
				// hypothesis-test explanation above as its super tip.
				this._121072 = new UIElements.EditNumericDefinition ()
		{
			VariableId = 121072,
			NumberType = UIElements.EditNumericDefinition.NumberTypes.Float,
			Label = "Significance level",
			SuperTip = this._121074,
			Width = 50,
			ValueBinding = "SignificanceLevel",
		};

				// Groups _121068 with the significance edit in a layout indented by a left margin
				// of 120, unlike the -1 margins of its enclosing containers.
				this._121066 = new UIElements.VerticalLayoutDefinition ()
		{
			Controls = new UIElements.ElementDefinition[]
			{
				this._121068,
				this._121072,
			},
			VariableId = 121066,
			
			LeftMargin = 120,
			ShowErrorsAfter = false,
			AnchorToBottom = false,
		};

				// The bindings nest from the outside in: the panel binds "Proportions", this
				// layout binds "HypothesisTest", and the edit box binds "SignificanceLevel".
				this._121014 = new UIElements.VerticalLayoutDefinition ()
		{
			Controls = new UIElements.ElementDefinition[]
			{
				this._121016,
				this._121036,
				this._121038,
				this._121066,
			},
			ValueBinding = "HypothesisTest",
			VariableId = 121014,
			
			LeftMargin = -1,
			ShowErrorsAfter = false,
			AnchorToBottom = false,
		};

				// The finished panel is placed into the second task group in Part107, so it must
				// exist before that step runs.
				this._120962 = new UIElements.CollapsiblePanelDefinition ()
		{
			Caption = "Proportions / Odds",
			Controls = new UIElements.ElementDefinition[]
			{
				this._120964,
				this._121010,
				this._121012,
				this._121014,
			},
			ValueBinding = "Proportions",
			VariableId = 120962,
			
			LeftMargin = -1,
			ShowErrorsAfter = false,
			AnchorToBottom = false,
		};
	
			}
		
            internal void Part107()
            {
			// Second task group, holding _120804 and the proportions panel just built.
			this._120802 = new UIDesigner._Tasks ()
		{
			CollapsiblePanels = new UIElements.CollapsiblePanelDefinition[]
			{
				this._120804,
				this._120962,
			},
		};

			// Root definition: _120004 is the fixed part, and _120026 and this step's _120802 are
			// the two task groups, in that order.
			this._120002 = new UIDesigner ()
		{
			Fixed = this._120004,
			Tasks = new UIDesigner._Tasks[]
			{
				this._120026,
				this._120802,
			},
			
			LastModified = 0,
		};
	
			// Expression chain: _121085 holds the app, _121082 holds the analysis's controller on
			// top of it, and _121079 holds the analysis on top of that. Most of the following
			// expressions start from _121082.
			this._121085 = new ValueExpression (null, this.app);

			this._121082 = new ValueExpression (
				this._121085, ((Analysis<DistributionAnalysisController>) this.analysis).Controller);

			this._121079 = new ValueExpression (
				this._121082, this.analysis);

		}		
        internal void Part108()
        {this._121092 = new PropertyExpression (this._121082, _121094);

			this._121100 = new FormattedStringDefinition ()
		{
			StringOnly = "Analyse Y.",
		};

			// Menu item "Y" with the super tip "Analyse Y.", wrapped in _121096 with no
			// expressions attached.
			this._121098 = new UIElements.ButtonDefinition.ButtonMenuItemDefinition ()
		{
			Label = "Y",
			SuperTip = this._121100,
		};

			this._121096 = new UIElement.ButtonElement.ButtonMenuItem (this._121098, null, null, null);
			this._121104 = new UIElements.ButtonDefinition.SeparatorMenuItemDefinition ()
		{
		};
		}
		
        internal void Part109()
        {
			this._121102 = new UIElement.ButtonElement.SeparatorMenuItem (this._121104, null, null);

			this._121110 = new FormattedStringDefinition ()
		{
			StringOnly = "Show frequency selector.",
		};

			this._121108 = new UIElements.ButtonDefinition.CheckMenuItemDefinition ()
		{
			Label = "Frequency",
			SuperTip = this._121110,
		};

			// _121113 and _121118 both read controller properties. _121118 is also passed to the
			// second variable dropdown in Part113, so the frequency item and that dropdown share
			// one expression object.
			this._121113 = new PropertyExpression (this._121082, _121115);

			this._121118 = new PropertyExpression (this._121082, _121120);
		}
		
        internal void Part110()
        {this._121106 = new UIElement.ButtonElement.CheckMenuItem (this._121108, this._121113, null, this._121118);
			// The button uses definition _120008, takes _121092 as its last argument, and lists
			// its menu items in order: Y, separator, Frequency.
			this._121089 = new UIElement.ButtonElement (this._120008, null, null, null, null, this._121092)
		{
			MenuItems = new UIElement.ButtonElement.MenuItem[]
			{
				this._121096,
				this._121102,
				this._121106,
			},
		};
	
			// Top-level row for the button, given the analysis expression _121079, as the other
			// fixed-panel layouts are.
			this._121087 = new UILayouts.HorizontalLayoutElement (this._120006, null, null, this._121079)
		{
			_ChildElements = new UIWindows.Element[]
			{
				this._121089,
			},
		};

			this._121128 = new PropertyExpression (this._121082, _121130);

			// Constant used for comparison in Part111.
			this._121133 = new ValueExpression (null, DistributionAnalysisController.ModelTypes.Parametric);
		}
		
        internal void Part111()
        {
			// True when the controller property read by _121128 differs from
			// ModelTypes.Parametric. The same result object is passed to both the first dropdown
			// and its enclosing layout.
			this._121125 = new BinaryOperatorExpression (this._121079, Expression.Operators.NotEqualTo, this._121128, this._121133);

			this._121138 = new PropertyExpression (this._121082, _121140);

			// Reaches the controller's "_Tasks" member as DistributionAnalysisController.Analysis,
			// and _121143 reads a property of it for the first dropdown.
			this._121146 = new DynamicMemberExpression (this._121082, "_Tasks", typeof (DistributionAnalysisController.Analysis));

			this._121143 = new PropertyExpression (this._121146, _121148);

			this._121151 = new PropertyExpression (this._121082, _121153);
		}
		
        internal void Part112()
        {
			this._121156 = new ValueExpression (null, true);

			// _121151 is passed to all three variable dropdowns. Only this one passes the constant
			// true (_121156) as its final argument; the others pass null.
			this._121135 = new UIElement.VariableDropdownElement (this._120012, this._121125, null, this._121138, this._121143, this._121151, null, null, this._121156);

			this._121122 = new UILayouts.VerticalLayoutElement (this._120010, this._121125, null, this._121079)
										{
							_ChildElements = new UIWindows.Element[]
			{
				this._121135,
			},
		};

			this._121161 = new PropertyExpression (this._121082, _121163);

			this._121169 = new ValueExpression (null, typeof (AllowedMeasurementScales));
		}
		
        internal void Part113()
        {
			// The ValueExpression holds the type AllowedMeasurementScales itself rather than an
			// instance, and FieldExpression reads a field from it. Each dropdown gets its own type
			// expression (_121169, _121191).
			this._121166 = new FieldExpression (this._121169, _121171);

			this._121158 = new UIElement.VariableDropdownElement (this._120016, this._121118, null, this._121161, this._121166, this._121151, null, null, null);

			this._121178 = new PropertyExpression (this._121082, _121180);

			this._121183 = new PropertyExpression (this._121082, _121185);

			this._121191 = new ValueExpression (null, typeof (AllowedMeasurementScales));
		}
		
        internal void Part114()
        {
			this._121188 = new FieldExpression (this._121191, _121193);

			this._121175 = new UIElement.VariableDropdownElement (this._120022, this._121178, null, this._121183, this._121188, this._121151, null, null, null);
			this._121173 = new UILayouts.VerticalLayoutElement (this._120020, null, null, this._121079)
		{
			_ChildElements = new UIWindows.Element[]
			{
				this._121175,
			},
		};
	
			// The fixed panel collects four children in display order: the button row, the
			// dropdown that depends on the model type, the frequency dropdown, and the third
			// dropdown's layout.
			this._121076 = new UIPanels.FixedPanelElement (this._120004, null, null, this._121079, null)
		{
			_ChildElements = new UIWindows.Element[]
			{
				this._121087,
				this._121122,
				this._121158,
				this._121173,
			},
		};

			// Everything from here down hangs off _121198, a property of the controller's
			// AnalysisQuantitative member typed as QuantitativeAnalysis. Each checkbox binds a
			// property of that object.
			this._121201 = new DynamicMemberExpression (this._121082, "AnalysisQuantitative", typeof (QuantitativeAnalysis));
		}
		
        internal void Part115()
        {
			this._121198 = new PropertyExpression (this._121201, _121203);

			this._121210 = new PropertyExpression (this._121198, _121212);

			this._121207 = new UIElement.CheckBoxElement (this._120032, null, null, null, this._121210);

			this._121223 = new PropertyExpression (this._121198, _121225);

			// _121210 also drives checkbox _121207, and _121223 drives checkbox _121352 in
			// Part124. Those two values, together with _121228, form the three-way Or that is
			// passed to the button alongside the method call _121233.
			this._121220 = new BinaryOperatorExpression (this._121198, Expression.Operators.Or, this._121210, this._121223);
		}
		
        internal void Part116()
        {
			this._121228 = new PropertyExpression (this._121198, _121230);

			this._121217 = new BinaryOperatorExpression (this._121198, Expression.Operators.Or, this._121220, this._121228);

			this._121233 = new MethodExpression (this._121198, _121235);

			this._121214 = new UIElement.ButtonElement (this._120036, null, this._121217, this._121233, null, null);
			this._121205 = new UILayouts.HorizontalLeftRightAlignLayoutElement (this._120030, null, null, this._121198)
		{
			_ChildElements = new UIWindows.Element[]
			{
				this._121207,
				this._121214,
			},
		};
		}
		
        internal void Part117()
        {
			this._121243 = new PropertyExpression (this._121198, _121245);

			// And of _121243 with the first checkbox's property. The result is given to the column
			// layout built in Part123.
			this._121240 = new BinaryOperatorExpression (this._121198, Expression.Operators.And, this._121243, this._121210);

			this._121250 = new PropertyExpression (this._121198, _121252);

			this._121247 = new UIElement.CheckBoxElement (this._120046, null, null, null, this._121250);
			this._121254 = new UIElement.BreakElement (this._120048)
		{
		};
		}
		
        internal void Part118()
        {
			this._121259 = new PropertyExpression (this._121198, _121261);

			this._121256 = new UIElement.CheckBoxElement (this._120050, null, null, null, this._121259);
		
			this._121266 = new PropertyExpression (this._121198, _121268);

			this._121263 = new UIElement.CheckBoxElement (this._120052, null, null, null, this._121266);

			this._121275 = new PropertyExpression (this._121198, _121277);
		}
		
        internal void Part119()
        {this._121272 = new UIElement.CheckBoxElement (this._120058, null, null, null, this._121275);

			this._121282 = new PropertyExpression (this._121198, _121284);

			// The numeric edit receives the same expression _121275 as the checkbox beside it in
			// the same horizontal layout. Part125 repeats this pairing with _121371.
			this._121279 = new UIElement.EditNumericElement (this._120060, null, this._121275, this._121282, null);
			this._121270 = new UILayouts.HorizontalLayoutElement (this._120056, null, null, this._121198)
		{
			_ChildElements = new UIWindows.Element[]
			{
				this._121272,
				this._121279,
			},
		};
	
			this._121286 = new UIElement.BreakElement (this._120064)
		{
		};
		}
		
        internal void Part120()
        {
			this._121291 = new PropertyExpression (this._121198, _121293);

			this._121288 = new UIElement.CheckBoxElement (this._120066, null, null, null, this._121291);
		
			this._121298 = new PropertyExpression (this._121198, _121300);

			this._121295 = new UIElement.CheckBoxElement (this._120068, null, null, null, this._121298);
		
			this._121302 = new UIElement.BreakElement (this._120070)
		{
		};
		}
		
        internal void Part121()
        {
			this._121307 = new PropertyExpression (this._121198, _121309);

			this._121304 = new UIElement.CheckBoxElement (this._120072, null, null, null, this._121307);
		
			this._121314 = new PropertyExpression (this._121198, _121316);

			this._121311 = new UIElement.CheckBoxElement (this._120074, null, null, null, this._121314);

			this._121321 = new PropertyExpression (this._121198, _121323);
		}
		
        internal void Part122()
        {
			this._121318 = new UIElement.CheckBoxElement (this._120078, null, null, null, this._121321);
		
			this._121325 = new UIElement.BreakElement (this._120082)
		{
		};

			this._121330 = new PropertyExpression (this._121198, _121332);

			this._121327 = new UIElement.CheckBoxElement (this._120084, null, null, null, this._121330);
		
			this._121337 = new PropertyExpression (this._121198, _121339);
		}
		
        internal void Part123()
        {
			this._121334 = new UIElement.CheckBoxElement (this._120088, null, null, null, this._121337);
		
			this._121341 = new UIElement.BreakElement (this._120092)
		{
		};

			this._121346 = new PropertyExpression (this._121198, _121348);

			this._121343 = new UIElement.CheckBoxElement (this._120094, null, null, null, this._121346);
			// Column of checkboxes and one checkbox-plus-number row, split into groups by
			// BreakElements. The child order here is the order they are listed, so new items must
			// be added both here and in a Part step that runs earlier.
			this._121237 = new UILayouts.ColumnLayoutElement (this._120038, this._121240, null, this._121198)
		{
			_ChildElements = new UIWindows.Element[]
			{
				this._121247,
				this._121254,
				this._121256,
				this._121263,
				this._121270,
				this._121286,
				this._121288,
				this._121295,
				this._121302,
				this._121304,
				this._121311,
				this._121318,
				this._121325,
				this._121327,
				this._121334,
				this._121341,
				this._121343,
			},
		};
		}
		
        internal void Part124()
        {
			this._121350 = new UIElement.SeparatorElement (this._120098, null);
		
			this._121352 = new UIElement.CheckBoxElement (this._120100, null, null, null, this._121223);

			this._121357 = new BinaryOperatorExpression (this._121198, Expression.Operators.And, this._121243, this._121223);

			this._121362 = new PropertyExpression (this._121198, _121364);

			this._121359 = new UIElement.CheckBoxElement (this._120112, null, null, null, this._121362);
		}
		
        internal void Part125()
        {
			this._121371 = new PropertyExpression (this._121198, _121373);

			this._121368 = new UIElement.CheckBoxElement (this._120116, null, null, null, this._121371);

			this._121378 = new PropertyExpression (this._121198, _121380);

			// Numeric field paired with the checkbox on _121371, laid out side by side in _121366.
			this._121375 = new UIElement.EditNumericElement (this._120118, null, this._121371, this._121378, null);
			this._121366 = new UILayouts.HorizontalLayoutElement (this._120114, null, null, this._121198)
		{
			_ChildElements = new UIWindows.Element[]
			{
				this._121368,
				this._121375,
			},
		};
		}
		
        internal void Part126()
        {
			this._121382 = new UIElement.BreakElement (this._120122)
		{
		};

			this._121387 = new PropertyExpression (this._121198, _121389);

			this._121384 = new UIElement.CheckBoxElement (this._120124, null, null, null, this._121387);
		
			this._121394 = new PropertyExpression (this._121198, _121396);

			this._121391 = new UIElement.CheckBoxElement (this._120126, null, null, null, this._121394);
		}
		
        internal void Part127()
        {
			this._121401 = new PropertyExpression (this._121198, _121403);

			this._121398 = new UIElement.CheckBoxElement (this._120128, null, null, null, this._121401);
		
			this._121405 = new UIElement.BreakElement (this._120130)
		{
		};

			this._121410 = new PropertyExpression (this._121198, _121412);

			// Last checkbox built in this stretch; _121407, like _121352 through _121398, is not
			// yet placed in any layout by the code above.
			this._121407 = new UIElement.CheckBoxElement (this._120132, null, null, null, this._121410);
		}
	}
}
}
