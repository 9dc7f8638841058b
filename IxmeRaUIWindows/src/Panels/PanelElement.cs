/*
 * A top-level vertical layout that has no parent layout and belongs to a UIContainer.
 * CreateControls runs the created-controls pass on the children right after creating them. Measure
 * compares each new bounds size with the last one, so a change in size forces a full remeasure.
 */
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Panels {

    public abstract class PanelElement : VerticalLayoutElement {

        /// <summary>
        /// Starts at an empty size, so the first Measure with any non-empty bounds counts as a
        /// resize.
        /// </summary>
        private Size _sizeLastLayout;

        protected PanelElement(UIContainer container, PanelDefinition definition)
            : base(null, definition) {
            Container = container;
        }

        protected PanelElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value) 
            : base(definition, visible, enabled, value) {
        }

        public UIContainer Container { get; internal set; }

        protected internal override void CreateControls() {
            base.CreateControls();
            // Calls the inherited pass directly, so any override of OnCreatedControls in a
            // subclass is skipped here.
            base.OnCreatedControls();
        }

        protected internal Size Measure(LayoutArgs layout) {
            // Passing false is enough, because the override below detects size changes by itself.
            return Measure(layout, false);
        }

        protected internal override Size Measure(LayoutArgs layout, bool resized) {
            // Example: a first call with 800×600 differs from the stored empty size and forces
            // resized; a second call with 800×600 keeps the resized value the caller passed.
            if (layout.Bounds.Size != _sizeLastLayout) {
                _sizeLastLayout = layout.Bounds.Size;
                resized = true;
            }
            return base.Measure(layout, resized);
        }
    }
}
