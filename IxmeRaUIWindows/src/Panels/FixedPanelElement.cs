/*
 * A panel with an optional active expression. CreatePanel builds the container once and makes it
 * scroll; CreateControls binds the active expression so that a change to true collapses everything
 * in the root container. SetActive writes back through the same expression.
 */
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Panels {
    public class FixedPanelElement : PanelElement {

        /// <summary>
        /// Only Bottom (12) is used here, as the vertical auto-scroll margin.
        /// </summary>
        public static readonly Padding Padding = new Padding(3, 10, 3, 12);

        [Parameter(4)]
        private Expression _activeExpression; 

        public FixedPanelElement(UIContainer container, FixedPanelDefinition definition)
            : base(container, definition) {
        }

        public FixedPanelElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value, Expression activeExpression) 
            : base(definition, visible, enabled, value) {
            _activeExpression = activeExpression;
        }

        public FixedPanelDefinition Definition {
            get { return (FixedPanelDefinition) _definition; }
        }

        public bool HasActiveExpression {
            get { return _activeExpression != null; }
        }

        public bool IsActive {
            // Requires an active expression whose value is a bool; check HasActiveExpression
            // first, since with no expression this throws.
            get { return (bool) _activeExpression.Value; }
        }

        public Control CreatePanel() {
            // The container and its scroll settings are set up only on the first call; later calls
            // return the same control.
            if (ContainerControl == null) {
                CreateContainer();
                ContainerControl.AutoScroll = true;
                ContainerControl.AutoScrollMargin = new Size(0, Padding.Bottom);
                ContainerControl.VerticalScroll.SmallChange = 20;
            }
            return ContainerControl;
        }

        protected internal override void CreateControls() {
            base.CreateControls();
            // Bound only after the base creation has made the container and the child controls.
            if (_activeExpression != null) {
                Bind<bool>(_activeExpression, OnActiveChanged);
            }
        }

        protected internal override void ResolveBindings(Expression expression) {
            base.ResolveBindings(expression);
            // Parsed against the parent's expression after the base class has resolved its own
            // bindings, not against this panel's value expression.
            _activeExpression = expression.ParseOrNull(Definition.Active);
        }

        private void OnActiveChanged(bool value) {
            // Only a change to true acts; a change to false leaves the other panels as they are.
            if (value) {
                RootContainer.CollapseAll();
            }
        }

        internal void SetActive(bool active) {
            // Without an active expression the call has no effect.
            if (_activeExpression != null) {
                _activeExpression.Value = active;
            }
        }
    }
}
