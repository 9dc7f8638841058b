#region Using Directives


using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls {
	/// <summary>
	/// 
	/// </summary>
	public class RibbonGalleryItemControl : RibbonControl {
        public RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem Definition;

		/// <summary>
		/// Construct an un-attached rbc in order to use the generator in design time.
		/// </summary>
		/// <param name="visible">An expression that gets fed into the COM visibility callback</param>
		/// <param name="enabled">An expression that gets fed into the COM enabled callback</param>
		public RibbonGalleryItemControl(RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem definition, Expression visible = null, Expression enabled = null) : base(definition, visible, enabled) {
            this.Definition = definition;
		}

		/// <summary>
		/// Construct a new rbc with the specified set and attach to the parent
		/// </summary>
		/// <param name="rm"></param>
		public RibbonGalleryItemControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem definition)
            : base(rm, parent, definition) {
            this.Definition = definition;

			// test enum reference resolves 
			if (((RibbonGalleryControl)parent).eSelected != null) {
				Verify.Assert(Definition.ResolveValue(((RibbonGalleryControl)parent).SelectionHandlerType()) != null, 
					string.Format(@"Cannot resolve enum reference {0}", Definition._Value));
			}
		}
        
        protected internal override void AppendXml(RibbonSet.Builder xml) {
			xml.OpenTag(@"item");
			xml.AppendAttribute(@"id", FormattedId);
			xml.AppendAttribute(@"label", Definition.Label);
			xml.AppendAttribute(@"image", ImageName(Definition.Image));
			xml.AppendAttribute(@"keytip", Definition.KeyTip);
			xml.AppendAttribute(@"supertip", Definition.SuperTip);
			xml.AppendAttribute(@"screentip", Definition.ScreenTip);		
			// Items emit no callbacks; clicks go through the gallery's onAction with the item's
			// index.
			xml.CloseTag();
		}
	}
}
