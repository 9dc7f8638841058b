/*
 * Windows Forms control, exposed to COM and using ApplicationBase.UIFont, that holds one child and
 * stretches it over its whole client area whenever layout runs.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxmeRa.Stdlib;

namespace IxmeRa.Excel
{
    /// <summary>
    /// Hosts a single add-in control, sized to fill the taskpane.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    [ProgId("IxmeRa.Excel.TaskPaneContent")]
    [Guid("5E1A5957-ED7B-423b-9B02-F2084CE34F99")]
    [System.ComponentModel.DesignerCategory("Code")]
    public class TaskPaneContainer : Control
    {
        public TaskPaneContainer()
        {
            Font = ApplicationBase.UIFont;
        }

        /// <summary>
        /// The base layout is not called, and resizing happens only with exactly one child and a
        /// non-empty client rectangle.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (Controls.Count == 1 && ClientRectangle != Rectangle.Empty)
            {
                Controls[0].Bounds = ClientRectangle;
            }
        }
    }
}
