#region Using Directives

using System;
using System.Reflection;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls {
	/// <summary>
	/// 
	/// </summary>
	public class RibbonGalleryControl : RibbonControl {
        public RibbonDefinition.RibbonGallery Definition;

		// The code expression which will resolve to the galleryitem where multiple galleryitems are present
		[Parameter(3)]
		public readonly Expression eSelected;

		// expression instantiated from Definition.Action that is an IL compilable expression and can be used elsewhere as sort-of cached property
		[Parameter(4)]
		private readonly MethodExpression ActionMethod;

		// The argument to pass into an action that cannot resolve it
		[Parameter(5)]
		private readonly object Value;

		/// <summary>
		/// Construct an un-attached rbc in order to use the generator in design time.
		/// </summary>
		/// <param name="visible">An expression that gets fed into the COM visibility callback</param>
		/// <param name="enabled">An expression that gets fed into the COM enabled callback</param>
		/// <param name="selected">An expression that gets fed into the COM selected callback</param>
		/// <param name="action">An optional expression</param>
		public RibbonGalleryControl(RibbonDefinition.RibbonGallery definition, Expression visible, Expression enabled, Expression selected, MethodExpression action, object value = null) : base(definition, visible, enabled) {
            this.Definition = definition;
			this.eSelected = selected;
			this.ActionMethod = action;
			this.Value = value;

			if (VisibleExpression != null) {
				VisibleExpression.Changed += new EventHandler(VisibleChanged);
			}

			if (EnabledExpression != null) {
				EnabledExpression.Changed += new EventHandler(EnabledChanged);
			}
		}

		/// <summary>
		/// Construct a new rbc with the specified set and attach to the parent
		/// </summary>
		/// <param name="rm"></param>
		/// <param name="parent"></param>
		/// <param name="definition"></param>
		public RibbonGalleryControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonGallery definition)
            : base(rm, parent, definition) { 
            this.Definition = definition;

            if (!string.IsNullOrEmpty(definition.Value)) {
                // A gallery with a Value gets its own expression context; parsing happens after
                // base construction, so base PreAction/PostAction still use the inherited context.
                this.Expression = Expression.Parse(definition.Value);
            }
            
            // configure action routing
			if (!string.IsNullOrEmpty(Definition.Action)) {
                ActionMethod = GetMethod(Definition.Action);

                // set the Value for the action if there is an Arg param that is a string or enum of for a RibbonControl and matches the argument of the method
                ParameterInfo[] parameters = ActionMethod.Method.GetParameters();
                // A gallery action takes at most one argument, unlike a button action.
                Verify.Assert((parameters.Length <= 1), string.Format(@"{0} method must accept one or no arguments", Definition.Action));

                if (parameters.Length == 1) {
                    if (parameters[0].ParameterType == typeof(string)) {
					    Value = Definition.Value;
				    }
				    else if (parameters[0].ParameterType == typeof(RibbonDefinition.RibbonControl)) {
					    Value = Definition;
				    }
                    else {
					    // Any other single parameter type is treated as an enum and parsed from
					    // Definition.Value.
					    Value = Reflection.GetEnumValue<object>(Definition.Value, parameters[0].ParameterType);
				    }

                    Verify.Assert(Value != null);
                }
            }

            // take reference to the expressions
            VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
			EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
			// Subscribed with no change handler; a gallery without Items has no selection target.
			if (Definition.Items != null) {
				eSelected = GetProperty(Definition.Items.SelectedItem, null);
			}
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="xml"></param>
        protected internal override void AppendXml(RibbonSet.Builder xml) {
			xml.OpenTag(@"gallery");
			xml.AppendAttribute(@"id", FormattedId);
			xml.AppendAttribute(@"label", Definition.Label);
			xml.AppendAttribute(@"image", ImageName(Definition.Image));
			xml.AppendAttribute(@"keytip", Definition.KeyTip);
			xml.AppendAttribute(@"supertip", Definition.SuperTip);
			xml.AppendAttribute(@"screentip", Definition.ScreenTip);
			xml.AppendAttribute(@"size", ImageSize);

            // configure photogallery style options
            if (Definition.Items != null) {
                if (Definition.Items.Rows != 0) {
                    xml.AppendAttribute(@"rows", Definition.Items.Rows.ToString());
                }

                if (Definition.Items.Columns != 0) {
                    xml.AppendAttribute(@"columns", Definition.Items.Columns.ToString());
                }

                if (Definition.Items.ItemHeight != 0) {
                    xml.AppendAttribute(@"itemHeight", Definition.Items.ItemHeight.ToString());
                }

                if (Definition.Items.ItemWidth != 0) {
                    xml.AppendAttribute(@"itemWidth", Definition.Items.ItemWidth.ToString());
                }

                if (Definition.Items.GalleryItemStyle == RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.noText) {
                    xml.AppendAttribute(@"showItemLabel", "false");
                }
            }

            // register with ribbonui that visible is supported
			if (HasVisible) {
				xml.AppendAttribute(@"getVisible", @"IxmeRaRibbon_GetVisible");
			}

            // button is/should be correct as default behaviour is to show enabled
            // allows complex expressions to determine the enabled state of individual items
            if (HasEnabled) {
				xml.AppendAttribute(@"getEnabled", @"IxmeRaRibbon_GetEnabled");
			}

            if (eSelected != null) {
                // onAction is emitted only when there is a selection target; without it, clicks on
                // items are not routed.
                xml.AppendAttribute(@"onAction", @"IxmeRaRibbon_OnActionWithIndex");
            }

            // if there are definitions associated
            if (!HasChildren) { 
				// its ok for items to be null
				if (Definition.Items != null) {
					foreach(RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem galleryItem in Definition.Items.GalleryItems) {
						Set.Create(this, galleryItem);
					}
				}

				if (Definition.Commands != null) {
					foreach(RibbonDefinition.RibbonControl ctrl in Definition.Commands) {
						Set.Create(this, ctrl);
					}
				}
			}

			// analyse and finish child controls
			base.AppendXml(xml);

			xml.CloseTag();
		}

		#region Action Handling
	
		/// <summary>
		/// An action request has been resolved. Action the command
		/// </summary>
		/// <param name="controlChild"></param>
		protected override bool ExecuteAction(RibbonControl controlChild, ref object returnValue) {
            bool result = true;
			
			// this can be null if gallery has most-recently-used list, defined by custom/other ribbonsets
			if (controlChild != null) {
				// Any child reaching here is assumed to be a gallery item; another control type
				// would fail the cast.
				RibbonGalleryItemControl item = (RibbonGalleryItemControl)controlChild;

                object value = item.Definition.ResolveValue(SelectionHandlerType());

                // A method selection target is invoked with the resolved item value; otherwise the
                // value is assigned to the property.
                if (eSelected is MethodExpression) {
                    result = InvokeAction((MethodExpression)eSelected, value, ref returnValue, _definition);
                }
                else {
                    eSelected.Value = value;
                }
			}
			
			if (Definition.Items != null && !string.IsNullOrEmpty(Definition.Items.Activate)) {
				// activate the first window that matches filter
                ApplicationBase.Instance.Activate(Definition.Items.Activate, true);
			}

            // return false to prevent chained PostAction firing. 
            return result;
        }

        internal Type SelectionHandlerType() {
            if (eSelected is MethodExpression) {
                // assume target is an enum
                ParameterInfo parameter = CollectionHelpers.Find(((MethodExpression)eSelected).Method.GetParameters(), p => p.ParameterType.IsEnum);

                return parameter.ParameterType;
            }
            else {
                return eSelected.Type;
            }
        }
		#endregion
	}
}
