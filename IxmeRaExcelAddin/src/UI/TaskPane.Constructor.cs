namespace IxmeRa.ExcelAddin.UI
{
	using Microsoft.Office.Core;

	using IxmeRa.ExcelAddin.Excel;
	using IxmeRa.Stdlib.W32;

	public partial class TaskPane<T>
	{
		/// <summary>
		/// Creates an Office task pane (hidden until shown) for the active Excel window, through the
		/// factory Excel handed the add-in: the pane hosts a TaskPaneContainer, which takes the
		/// content. The content follows Excel's selection and the pane's visibility, and the pane's
		/// window is watched for its frame's toolbar (NetUIHWNDSubclass).
		/// </summary>
		public TaskPane(string strTitle, int width, MsoCTPDockPosition dockPosition, MsoCTPDockPositionRestrict dockPositionRestrict, T tpc)
		{
			TaskPaneInstance = Application.CustomTaskPaneFactory.CreateCTP("IxmeRa.Excel.TaskPaneContent", strTitle, Application.Instance.ActiveWindow._window);
			TaskPaneInstance.DockPosition = dockPosition;
			TaskPaneInstance.DockPositionRestrict = dockPositionRestrict;
			TaskPaneInstance.Width = width;

			tpc.TaskPane = this;
			Content = tpc;

			TaskPaneInstance.VisibleStateChange += TaskPaneInstanceVisibleStateChange;
			Application.SheetSelectionChange += Application_SheetSelectionChange;
			netuihwndSubclass = new NetUIHWNDSubclass(this, User.GetParent(TaskPaneContainer.Handle));
		}
	}
}
