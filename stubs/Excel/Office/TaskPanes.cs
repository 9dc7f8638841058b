// Stand-in for Excel's Office core library (office.dll): Excel can't run here and its interop
// assemblies are not served. A custom task pane is a plain WinForms form holding the add-in's
// content control.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
	/// <summary>Implemented by an add-in that wants task panes; the host hands it a factory.</summary>
	public interface ICustomTaskPaneConsumer
	{
		void CTPFactoryAvailable(ICTPFactory CTPFactoryInst);
	}

	public interface ICTPFactory
	{
		CustomTaskPane CreateCTP(string CTPAxID, string CTPTitle, object CTPParentWindow = null);
	}

	public delegate void _CustomTaskPaneEvents_VisibleStateChangeEventHandler(CustomTaskPane CustomTaskPaneInst);

	public interface CustomTaskPane
	{
		object Window { get; }
		bool Visible { get; set; }
		object ContentControl { get; }
		int Width { get; set; }
		MsoCTPDockPosition DockPosition { get; set; }
		MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }
		void Delete();
		event _CustomTaskPaneEvents_VisibleStateChangeEventHandler VisibleStateChange;
	}

	/// <summary>
	/// Creates task panes. The content is found by its COM ProgID (a type with that [ProgId], or
	/// that full name, in a loaded assembly) and made with its default constructor, as the host
	/// would instantiate the registered control.
	/// </summary>
	public class CTPFactory : ICTPFactory
	{
		public CustomTaskPane CreateCTP(string CTPAxID, string CTPTitle, object CTPParentWindow = null)
		{
			var type = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
				.FirstOrDefault(t => typeof(Control).IsAssignableFrom(t) &&
					(t.FullName == CTPAxID || t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == CTPAxID)));
			if (type == null)
				throw new COMException("Class not registered: " + CTPAxID, unchecked((int)0x80040154));
			return new CustomTaskPaneForm(CTPTitle, CTPParentWindow, (Control)Activator.CreateInstance(type));
		}
	}

	/// <summary>The pane: a form, never docked, that holds the content control filling it.</summary>
	class CustomTaskPaneForm : CustomTaskPane
	{
		readonly Form _form;
		bool _deleted;

		public CustomTaskPaneForm(string title, object window, Control content)
		{
			Window = window;
			ContentControl = content;
			_form = new Form { Text = title, ShowInTaskbar = false, Width = 300 };
			content.Dock = DockStyle.Fill;
			_form.Controls.Add(content);
			_form.VisibleChanged += (s, e) => VisibleStateChange?.Invoke(this);
		}

		void CheckNotDeleted()
		{
			if (_deleted)
				throw new COMException("The task pane has been deleted.");
		}

		public object Window { get; }
		public object ContentControl { get; }

		public bool Visible
		{
			get { CheckNotDeleted(); return _form.Visible; }
			set { CheckNotDeleted(); _form.Visible = value; }
		}

		public int Width
		{
			get { CheckNotDeleted(); return _form.Width; }
			set { CheckNotDeleted(); _form.Width = value; }
		}

		public MsoCTPDockPosition DockPosition { get; set; } = MsoCTPDockPosition.msoCTPDockPositionRight;
		public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

		public void Delete()
		{
			CheckNotDeleted();
			_deleted = true;
			_form.Controls.Clear();
			_form.Dispose();
		}

		public event _CustomTaskPaneEvents_VisibleStateChangeEventHandler VisibleStateChange;
	}
}
