using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// A single entry of a gallery; clicks are handled by the parent gallery, not by the item itself.
/// </summary>
public class RibbonGalleryItemControl: RibbonControl
{
	/// <summary>
	/// Constructor for the RibbonItem
	/// </summary>
	/// <param name="definition"> RibbonItem defintion </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	public RibbonGalleryItemControl(RibbonGallery.RibbonGalleryItems.RibbonGalleryItem definition, Expression visible, Expression enabled) :base(definition, visible, enabled)
	{
		this.Definition = definition;
	}

	/// <summary>
	/// Constructor for the RibbonItem
	/// </summary>
	/// <param name="set"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> RibbonItem defintion </param>
	public RibbonGalleryItemControl(RibbonSet set, RibbonControl parent, RibbonGallery.RibbonGalleryItems.RibbonGalleryItem definition) :base(set, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
		// The value is resolved when the ribbon is built, so a bad reference fails at load time
		// rather than on the first click. The parent must be a RibbonGalleryControl.
		if (((RibbonGalleryControl) parent).eSelected != null) {
			var value = Definition.ResolveValue(((RibbonGalleryControl) parent).SelectionHandlerType());
			Verify.Assert(value != null,string.Format("Cannot resolve enum reference {0}",Definition._Value));
		}
	}


	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("item");
		xml.AppendAttribute("id", FormattedId);
		xml.AppendAttribute("label", Definition.Label);
		xml.AppendAttribute("image", ImageName(Definition.Image));
		xml.AppendAttribute("keytip", Definition.KeyTip);
		xml.AppendAttribute("supertip", Definition.SuperTip);
		xml.AppendAttribute("screentip", Definition.ScreenTip);
		xml.CloseTag();
	}

	/// <summary>
	/// Public for RibbonGalley access
	/// </summary>
	public RibbonGallery.RibbonGalleryItems.RibbonGalleryItem Definition;
}
