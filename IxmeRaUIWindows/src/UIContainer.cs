using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML;

namespace IxmeRa.UI.Windows
{
    /// <summary>
    /// The root of a generated task pane: the fixed panel at the top and the collapsible panels
    /// below it (one open at a time), bound to a context object through Expression. It makes the
    /// elements from a UIDefinition (or takes elements already made), creates their controls in a
    /// host control, lays them out whenever the host or an element changes size, and shows the
    /// exceptions raised by writes to the context under the element that made them.
    /// </summary>
    public class UIContainer : IDisposable
    {
        /// <summary>
        /// Font of the collapsible panels' titles; null keeps the host's font.
        /// </summary>
        public static Font GroupHeaderFont;

        public readonly UIDefinition Definition;
        public readonly FixedPanelElement Fixed;
        public readonly CollapsiblePanelElement[] Panels;

        private CollapsiblePanelContainer _panelContainer;
        private bool _creating;
        private bool _queuedLayout;
        private bool _disposed;
        private readonly Dictionary<Element, ErrorElement> _errors = new Dictionary<Element, ErrorElement>();
        private readonly Dictionary<string, VariableSelectionList> _selectionLists = new Dictionary<string, VariableSelectionList>();

        /// <summary>
        /// Makes the elements of the definition and binds them to context; with createControls
        /// the controls are made in container at once, otherwise by CreateInContainer.
        /// </summary>
        public UIContainer(Expression context, Control container, UIDefinition definition, bool createControls)
        {
            Expression = context;
            Definition = definition;
            if (definition.Fixed != null)
            {
                Fixed = new FixedPanelElement(this, definition.Fixed);
            }
            List<CollapsiblePanelElement> panels = new List<CollapsiblePanelElement>();
            if (definition.CollapsiblePanels != null)
            {
                foreach (var panel in definition.CollapsiblePanels)
                {
                    panels.Add(new CollapsiblePanelElement(this, panel));
                }
            }
            Panels = panels.ToArray();

            foreach (PanelElement panel in AllPanels)
            {
                panel.ResolveBindings(context);
            }
            ContainerControl = container;
            if (createControls)
            {
                CreateInContainer(container);
            }
        }

        /// <summary>
        /// Takes panels whose elements were made already, bound to expression.
        /// </summary>
        public UIContainer(UIDefinition definition, FixedPanelElement fixedPanel, CollapsiblePanelElement[] panels, Expression expression)
        {
            Definition = definition;
            Fixed = fixedPanel;
            Panels = panels ?? new CollapsiblePanelElement[0];
            Expression = expression;
            foreach (PanelElement panel in AllPanels)
            {
                panel.Container = this;
            }
        }

        /// <summary>
        /// The context the elements are bound to.
        /// </summary>
        public Expression Expression { get; private set; }

        /// <summary>
        /// The host control the panels are made in.
        /// </summary>
        public Control ContainerControl { get; private set; }

        private IEnumerable<PanelElement> AllPanels
        {
            get
            {
                if (Fixed != null)
                {
                    yield return Fixed;
                }
                foreach (CollapsiblePanelElement panel in Panels)
                {
                    yield return panel;
                }
            }
        }

        #region Creating

        /// <summary>
        /// Makes the controls of every panel in container: the fixed panel on top, the collapsible
        /// panels as the groups of a navigation bar filling the rest.
        /// </summary>
        public void CreateInContainer(Control container)
        {
            ContainerControl = container;
            _creating = true;
            try
            {
                using (container.SuspendLayouts())
                {
                    if (Fixed != null)
                    {
                        Control panel = Fixed.CreatePanel();
                        Fixed.CreateControls();
                        container.Controls.Add(panel);
                    }
                    if (Panels.Length != 0)
                    {
                        _panelContainer = new CollapsiblePanelContainer();
                        foreach (CollapsiblePanelElement panel in Panels)
                        {
                            CollapsiblePanel group = panel.CreatePanel();
                            panel.CreateControls();
                            _panelContainer.Groups.Add(group);
                            if (GroupHeaderFont != null)
                            {
                                _panelContainer.GetHeaderByGroup(group).Font = GroupHeaderFont;
                            }
                            panel.ContainerControl.Resize += OnPanelResize;
                        }
                        _panelContainer.SelectedGroupChanged += OnSelectedGroupChanged;
                        container.Controls.Add(_panelContainer);
                    }
                }
                container.Resize += OnContainerResize;
            }
            finally
            {
                _creating = false;
            }
            DoLayout();
        }

        private void OnContainerResize(object sender, EventArgs e)
        {
            DoLayout();
        }

        private void OnPanelResize(object sender, EventArgs e)
        {
            QueueLayout();
        }

        /// <summary>
        /// Opening a collapsible panel makes the fixed panel inactive.
        /// </summary>
        private void OnSelectedGroupChanged(object sender, EventArgs e)
        {
            if (Fixed != null && _panelContainer.SelectedGroup != null)
            {
                Fixed.SetActive(false);
            }
            QueueLayout();
        }

        #endregion

        #region Layout

        /// <summary>
        /// Lays the panels out later, once, however often it is asked for; at once while the host
        /// has no window.
        /// </summary>
        internal void QueueLayout()
        {
            if (_queuedLayout)
            {
                return;
            }
            _queuedLayout = true;
            if (_creating)
            {
                return;
            }
            if (ContainerControl != null && ContainerControl.IsHandleCreated)
            {
                ContainerControl.BeginInvoke((Action)ForceQueuedLayout);
            }
            else
            {
                ForceQueuedLayout();
            }
        }

        /// <summary>
        /// Runs a layout that has been asked for and not yet run.
        /// </summary>
        public void ForceQueuedLayout()
        {
            if (_queuedLayout)
            {
                DoLayout();
            }
        }

        /// <summary>
        /// Measures and arranges the fixed panel at the top of the host (all of it when there are
        /// no collapsible panels), then each collapsible panel inside its group's content area.
        /// </summary>
        public void DoLayout()
        {
            _queuedLayout = false;
            if (ContainerControl == null || ContainerControl.IsDisposed || _disposed)
            {
                return;
            }
            Size client = ContainerControl.ClientSize;
            int y = 0;
            if (Fixed != null && Fixed.ContainerControl != null)
            {
                Padding padding = FixedPanelElement.Padding;
                int height = Panels.Length == 0 ? client.Height : client.Height / 2;
                LayoutArgs args = PanelArgs(padding.Left, padding.Top, client.Width - padding.Horizontal, height - padding.Top);
                Size size = Fixed.Measure(args);
                if (Panels.Length != 0)
                {
                    args.Bounds.Height = Math.Min(args.Bounds.Height, size.Height + padding.Bottom);
                }
                Fixed.Arrange(args);
                y = Fixed.ContainerControl.Bottom;
            }
            if (_panelContainer != null)
            {
                _panelContainer.Bounds = new Rectangle(0, y, client.Width, Math.Max(0, client.Height - y));
                _panelContainer.PerformLayout();
                int contentHeight = _panelContainer.ExpandedPanelHeight();
                foreach (CollapsiblePanelElement panel in Panels)
                {
                    Control content = panel.ContainerControl;
                    Size size = content.Visible ? content.ClientSize : new Size(_panelContainer.ContentRectangle.Width, contentHeight);
                    LayoutArgs args = PanelArgs(LayoutElement._increaseGroupWidthBy, LayoutElement._increaseGroupHeightBy + panel.ContainerControl.AutoScrollPosition.Y,
                        size.Width - 2 * LayoutElement._increaseGroupWidthBy, size.Height - 2 * LayoutElement._increaseGroupHeightBy);
                    panel.Measure(args);
                    panel.Arrange(args);
                }
            }
            _queuedLayout = false;
        }

        private static LayoutArgs PanelArgs(int x, int y, int width, int height)
        {
            return new LayoutArgs
            {
                Bounds = new Rectangle(x, y, Math.Max(0, width), Math.Max(0, height)),
                LeftMargin = 0,
                RightMargin = 0,
                LabelPosition = LayoutArgs.LabelPositions.None,
            };
        }

        #endregion

        #region Panels and elements

        /// <summary>
        /// The open collapsible panel, or null.
        /// </summary>
        public CollapsiblePanelElement ActivePanel
        {
            get
            {
                foreach (CollapsiblePanelElement panel in Panels)
                {
                    if (panel.IsExpanded)
                    {
                        return panel;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Opens the collapsible panel with the id section, or brings the element with that id
        /// into view.
        /// </summary>
        public void Activate(string section)
        {
            if (string.IsNullOrEmpty(section))
            {
                return;
            }
            foreach (CollapsiblePanelElement panel in Panels)
            {
                if (panel.Id == section)
                {
                    panel.Expand();
                    return;
                }
            }
            Element element = FindById(section);
            if (element != null)
            {
                element.Activate();
            }
        }

        /// <summary>
        /// Closes every collapsible panel.
        /// </summary>
        public void CollapseAll()
        {
            if (_panelContainer != null)
            {
                _panelContainer.SelectedGroup = null;
            }
        }

        /// <summary>
        /// The element whose definition has the id, in any panel; null when none has.
        /// </summary>
        public Element FindById(string id)
        {
            foreach (PanelElement panel in AllPanels)
            {
                Element found = FindById(panel, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static Element FindById(Element element, string id)
        {
            if (element.Id == id)
            {
                return element;
            }
            LayoutElement layout = element as LayoutElement;
            if (layout != null)
            {
                foreach (Element child in layout)
                {
                    Element found = FindById(child, id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The list the variable selectors choose from. Selectors of one selection group share a
        /// list, so a variable chosen in one is marked as taken in the others.
        /// </summary>
        public VariableSelectionList GetVariablesListBinding(Expression listExpression, IEnumerable<Variable> variables, string group)
        {
            VariableSelectionList list;
            if (!string.IsNullOrEmpty(group) && _selectionLists.TryGetValue(group, out list))
            {
                Variables all = new Variables();
                all.Add(variables);
                list.Variables = all;
                return list;
            }
            list = new VariableSelectionList(variables);
            if (!string.IsNullOrEmpty(group))
            {
                _selectionLists.Add(group, list);
            }
            return list;
        }

        #endregion

        #region Exceptions

        /// <summary>
        /// Shows the exception under the element bound to the property it names (a
        /// PropertyException), else under the last element of the open panel.
        /// </summary>
        public void ShowException(Exception exception)
        {
            PropertyException propertyException = exception as PropertyException;
            Element element = null;
            if (propertyException != null)
            {
                foreach (PanelElement panel in AllPanels)
                {
                    element = FindBoundTo(panel, propertyException.Object, propertyException.PropertyName);
                    if (element != null)
                    {
                        break;
                    }
                }
            }
            if (element == null)
            {
                LayoutElement panel = (LayoutElement)ActivePanel ?? Fixed;
                if (panel == null && Panels.Length != 0)
                {
                    panel = Panels[0];
                }
                if (panel == null || panel.ChildElements.Count == 0)
                {
                    throw exception;
                }
                element = panel.ChildElements[panel.ChildElements.Count - 1];
            }
            ShowExceptionOn(element, exception);
            element.Activate();
        }

        private static Element FindBoundTo(Element element, object o, string property)
        {
            if (element.IsBoundTo(o, property))
            {
                return element;
            }
            LayoutElement layout = element as LayoutElement;
            if (layout != null)
            {
                foreach (Element child in layout)
                {
                    Element found = FindBoundTo(child, o, property);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the message of the exception in an error box below the element (below its
        /// layout, when that shows errors after itself), replacing one shown before.
        /// </summary>
        public void ShowExceptionOn(Element element, Exception exception)
        {
            ClearExceptionOn(element);

            Element target = element;
            while (target.Layout != null && target.Layout.ShowErrorsAfterContainer && target.Layout.Layout != null)
            {
                target = target.Layout;
            }
            LayoutElement layout = target.Layout;
            if (layout == null)
            {
                throw exception;
            }

            ErrorElement error = new ErrorElement(layout, MessageOf(exception));
            // The error joins the end of the layout; it belongs straight after the element.
            layout.ChildElements.Remove(error);
            layout.ChildElements.Insert(layout.ChildElements.IndexOf(target) + 1, error);
            _errors.Add(element, error);
            if (layout.ContainerControl != null)
            {
                error.CreateControls();
            }
            layout.InvalidateLayout();
        }

        /// <summary>
        /// The message a user sees: that of the exception a reflected call or a property wrapped.
        /// </summary>
        private static string MessageOf(Exception exception)
        {
            while ((exception is TargetInvocationException || exception is PropertyException) && exception.InnerException != null)
            {
                exception = exception.InnerException;
            }
            return exception.Message;
        }

        /// <summary>
        /// Removes the error box shown for the element, if any.
        /// </summary>
        public void ClearExceptionOn(Element element)
        {
            ErrorElement error;
            if (_errors.TryGetValue(element, out error))
            {
                _errors.Remove(element);
                LayoutElement layout = error.Layout;
                layout.RemoveChild(error);
                error.Dispose();
            }
        }

        public void ClearExceptions()
        {
            foreach (Element element in new List<Element>(_errors.Keys))
            {
                ClearExceptionOn(element);
            }
        }

        #endregion

        public void Dispose()
        {
            // Removing the panels' controls changes their fonts, which lays out the grids and asks
            // this container for a layout of elements already disposed: none is run from now on.
            _disposed = true;
            if (ContainerControl != null)
            {
                ContainerControl.Resize -= OnContainerResize;
            }
            ClearExceptions();
            foreach (PanelElement panel in AllPanels)
            {
                Control control = panel.ContainerControl;
                panel.Dispose();
                if (control != null)
                {
                    if (control.Parent != null)
                    {
                        control.Parent.Controls.Remove(control);
                    }
                    control.Dispose();
                }
            }
            if (_panelContainer != null)
            {
                if (_panelContainer.Parent != null)
                {
                    _panelContainer.Parent.Controls.Remove(_panelContainer);
                }
                _panelContainer.Dispose();
                _panelContainer = null;
            }
        }
    }
}
