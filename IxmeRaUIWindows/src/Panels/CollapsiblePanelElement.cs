using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Panels
{
    /// <summary>
    /// A titled section of the task pane below the fixed panel. Its container is the content of a
    /// group of the container's CollapsiblePanelContainer, which opens one group at a time and
    /// places the content; the panel lays its children out inside it and scrolls them.
    /// </summary>
    public class CollapsiblePanelElement : PanelElement
    {
        public CollapsiblePanelElement(UIContainer container, CollapsiblePanelDefinition definition)
            : base(container, definition)
        {
        }

        public CollapsiblePanelElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value)
            : base(definition, visible, enabled, value)
        {
        }

        public CollapsiblePanelDefinition Definition
        {
            get { return (CollapsiblePanelDefinition)_definition; }
        }

        /// <summary>
        /// The group that shows the panel; set when the container makes it.
        /// </summary>
        public CollapsiblePanel Group { get; internal set; }

        /// <summary>
        /// The navigation bar places the container, so the layout only sizes it.
        /// </summary>
        protected override bool CanSetContainerBounds
        {
            get { return false; }
        }

        /// <summary>
        /// Creates the scrolling container and the group showing it, titled by the caption (with
        /// "{member}" filled in from the panel's value and kept up to date).
        /// </summary>
        internal CollapsiblePanel CreatePanel()
        {
            if (ContainerControl == null)
            {
                CreateContainer();
                ContainerControl.AutoScroll = true;
                ContainerControl.AutoScrollMargin = new Size(0, FixedPanelElement.Padding.Bottom);
            }
            if (Group == null)
            {
                Group = new CollapsiblePanel { ContentControl = ContainerControl };
                string caption = (_definition as CollapsiblePanelDefinition) != null ? Definition.Caption : _definition.Id;
                if (ValueExpression != null && caption != null)
                {
                    Group.Text = ValueExpression.Substitute(caption, delegate { Group.Text = ValueExpression.Substitute(caption); });
                }
                else
                {
                    Group.Text = caption ?? "";
                }
                Group.Visible = Visible;
            }
            return Group;
        }

        /// <summary>
        /// The group follows the panel's visibility; the navigation bar shows and hides the
        /// container itself.
        /// </summary>
        public override bool SetControlVisibility()
        {
            if (Group != null && Group.Visible != Visible)
            {
                Group.Visible = Visible;
                return true;
            }
            return false;
        }

        public bool IsExpanded
        {
            get { return Group != null && Group.IsSelected; }
        }

        /// <summary>
        /// Opens the panel's group (closing the one open before).
        /// </summary>
        public void Expand()
        {
            if (Group != null && Group.Owner != null)
            {
                Group.Owner.SelectedGroup = Group;
            }
        }

        /// <summary>
        /// Opens the panel and scrolls its content back to the top.
        /// </summary>
        public void ScrollContentIntoView()
        {
            Expand();
            if (ContainerControl != null)
            {
                ContainerControl.AutoScrollPosition = Point.Empty;
            }
        }
    }
}
