/*
 * Hosts a study editor in a task pane with Apply and Close buttons. The editor UI is built inside
 * `_container`, and the pane subscribes to `Study.Study.ModifiedChanged` so the button captions
 * follow the study's state. Return or Ctrl+R applies changes, and `Dispose` removes the
 * subscription. `TaskPaneContainer` is a COM-visible control that stretches its only child over
 * its client area.
 */
namespace IxmeRa.ExcelAddin.UI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using IxmeRa.Stdlib;
	using IxmeRa.Stdlib.Testing;
	using IxmeRa.UI.Windows;
	using IxmeRa.UI.Windows.Controls;
	using IxmeRa.ExcelAddin.Excel;
	using IxmeRa.ExcelAddin.Properties;

	public class StudyTaskPane: TaskPaneContent
	{
		public UIContainer UI;
		private Addin.State _state;
		public static bool _applyingChanges = false;

		private System.ComponentModel.IContainer components = null;
		private ButtonControl btnClose;
		private ButtonControl btnApply;
		public PanelControl _container;

		public StudyTaskPane()
		{
			InitializeComponent();
		}

		/// <summary>
		/// `ScaleBaseControls` runs before the UI is built into `_container`. `SetApplyButtonText`
		/// is called once here so the captions match the study before any change event fires.
		/// </summary>
		public StudyTaskPane(Addin.State state, UIContainer ui = null) : this()
		{
			ScaleBaseControls();

			_state = state;

			UI = ui;
			UI.CreateInContainer(_container);

			// bind model
			Study.Study.ModifiedChanged += OnStudyOnModifiedChanged;


			SetApplyButtonText();
		}	
			
		private void OnStudyOnModifiedChanged(object sender, EventArgs e)
		{
			SetApplyButtonText();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				components = null;
			}
			// Teardown runs only while `UI` is still set; since `UI` is then nulled, a second
			// `Dispose` skips the unsubscription and the UI disposal.
			if (UI != null)
			{
				// event handlers
				Study.Study.ModifiedChanged -= OnStudyOnModifiedChanged;	

				UI.Dispose();
				UI	= null;

				// ui state
				_state = null;

				// model
				Verify.Assert(!StudyTaskPane._applyingChanges);
			}
			base.Dispose(disposing);
		}

		/// property overrides

		public override bool IsModified
		{
			get
			{
				return Study.Study.Modified;
			}
		}

		public override Worksheet Worksheet
		{
			get
			{
				return Study == null ? Worksheet.Null : Study.Worksheet;
			}
		}

		protected override string PromptBeforeDiscarding
		{
			get
			{
				return Resources.DiscardStudy;
			}
		}
	
		public ExcelStudyWorksheet Study
		{
			get
			{
				return _state.Study;
			}
		}

		/// overrides

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Return:
				// Return and Ctrl+R both apply changes and are reported as handled, so base key
				// processing never sees them.
				case Keys.Control|Keys.R:
					ApplyChanges();
					return true;
				default:
					return base.ProcessDialogKey(keyData);	
			}
		}

		public void SetApplyButtonText()
		{
			if (Study.Study != null)
			{
				// A worksheet created for this study (`DeleteWorksheetOnCancel` true) shows
				// Create/Cancel. An existing one shows Apply with Close, which turns into Cancel
				// once the study is modified.
				btnApply.Text = Study.DeleteWorksheetOnCancel ? "Create" : "Apply";
				btnClose.Text = Study.DeleteWorksheetOnCancel || Study.Study.Modified ? "Cancel" : "Close";
			}
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// Both steps run through the add-in's `Execute` wrapper, and the pane closes whatever
			// `ApplyChanges` returns.
			Addin.AddinInstance.Execute(() =>
			{
				ApplyChanges();
				Close();
			});
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Addin.AddinInstance.Execute(() => Close());
		}

		public bool ApplyChanges()
		{
			// A failed `Validate` returns false at once. On success the captions are refreshed and
			// true is returned. A `PropertyException` is logged, shown in the UI and yields false,
			// and `_applyingChanges` is cleared either way.
			if (Validate())
			{
				try
				{
					SetApplyButtonText();
					return true;
				}
				catch (PropertyException exception)
				{
					ApplicationBase.LogException(exception);
					UI.ShowException(exception);
				}
				finally
				{
					StudyTaskPane._applyingChanges = false;
				}
			}
			return false;
		}

		private void InitializeComponent()
		{
			this.btnClose = new ButtonControl();
			this._container = new PanelControl();
			this.btnApply = new ButtonControl();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnClose.CausesValidation = false;
			this.btnClose.Location = new Point(222, 574);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.TabIndex = 2001;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// _container
			// 
			this._container.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this._container.Location = new Point(0, 0);
			this._container.Name = "_container";
			this._container.Size = new Size(300, 568);
			this._container.TabIndex = 1;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnApply.Location = new Point(141, 574);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new Size(75, 23);
			this.btnApply.TabIndex = 2000;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			// 
			// StudyTaskPane
			// 
			this._controlContainer.Controls.Add(this.btnApply);
			this._controlContainer.Controls.Add(this._container);
			this._controlContainer.Controls.Add(this.btnClose);
			this.Name = "StudyTaskPane";
			this.MinimumSize = new Size(240, 200);
			this.Size = new Size(300, 600);
			this.ResumeLayout(false);
		}
	}

	[System.ComponentModel.DesignerCategory("Code"),
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch),
	System.Runtime.InteropServices.ComVisible(true),
	System.Runtime.InteropServices.ProgId("IxmeRa.Excel.TaskPaneContent"),
	System.Runtime.InteropServices.Guid("5E1A5957-ED7B-423b-9B02-F2084CE34F99")]
	public class TaskPaneContainer : Control
	{
		public TaskPaneContainer()
		{
			// override inheritable control
			this.Font = ApplicationBase.UIFont;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Only a lone child is stretched to the client area. With no child, several children
			// or an empty client rectangle, the bounds are left as they are.
			if (this.Controls.Count == 1 && this.ClientRectangle != Rectangle.Empty)
				this.Controls[0].Bounds = this.ClientRectangle;
		}

	}
}
