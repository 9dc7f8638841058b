namespace IxmeRa.ExcelAddin.UI
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using IxmeRa.Stdlib;
  using IxmeRa.Stdlib.Testing;
  using IxmeRa.Stdlib.UI;
  using IxmeRa.ExcelAddin.Excel;
  using Application = IxmeRa.ExcelAddin.Excel.Application;

  /// <summary>
  /// The <see cref="TaskPane"/> base container.
  /// </summary>
  public abstract class TaskPaneContent : ContainerControl
  {
    /// <summary>
    /// The <see cref="TaskPane"/>.
    /// </summary>
    public TaskPane TaskPane;

    /// <summary>
    /// Gets whether the task pane content has been modified in some way.
    /// </summary>
    public abstract bool IsModified { get; }

    /// <summary>
    /// Gets the worksheet for the content.
    /// </summary>
    public abstract Worksheet Worksheet { get; }

    /// <summary>
    /// Gets the prompt before discarding changes.
    /// </summary>
    protected abstract string PromptBeforeDiscarding { get; }

    /// <summary>
    /// The container control.
    /// </summary>
    protected TaskPaneContent _controlContainer;

    /// <summary>
    /// Initialises the <see cref="TaskPaneContent"/>
    /// </summary>
    protected TaskPaneContent()
    {
      // Font is read from the application, so construction blocks until background initialisation
      // is done.
      ApplicationBase.WaitForBackgroundInitialiseComplete();
      Font = ApplicationBase.UIFont;
      Size = new Size(300, 600);

      // Points at this instance by default; subclasses may reassign it.
      _controlContainer = this;
    }

    /// <summary>
    /// Called when the task pane is detached from the taskpane.
    /// </summary>
    internal virtual void Detach()
    {
      TaskPane = null;
      base.Dispose();
    }

    //------------------------------------------------

    /// <summary>
    /// Scales all base controls to the current DPI settings.
    /// </summary>
    protected void ScaleBaseControls()
    {
      // Scale the TaskPaneContent container
      AutoScaleDimensions = new SizeF(96, 96);
      AutoScaleMode = AutoScaleMode.Dpi;
    }

    /// <summary>
    /// Checks if we can dispose the content.
    /// </summary>
    public bool CheckCanDispose()
    {
      // Unmodified content, or content whose worksheet is no longer valid, can always be disposed
      // without asking.
      if (IsModified)
      {
        var worksheet = Worksheet;
        if (worksheet.IsValid)
        {
          // The active sheet is remembered so it can be restored after the user agrees to discard.
          var oldWorksheet = Application.Instance.ActiveWorksheet;

          Verify.Assert(!Worksheet.IsNull, "Worksheet is null");
          // The owning sheet and pane are shown so the user sees which changes the prompt refers
          // to.
          Worksheet.Activate();

          Verify.Assert(TaskPane != null, "Taskpane is null");
          TaskPane.Visible = true;

          if (IxmeRaMessageBox.Show(PromptBeforeDiscarding,
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            TaskPane.Visible = false;

            if (oldWorksheet.IsValid)
              oldWorksheet.Activate();

            return true;
          }
          // On No the pane stays visible on the content's sheet and the previous sheet is not
          // restored.
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Makes the content's context current (e.g. activates its worksheet); disposing the result
    /// puts back what was current before. The base has no context and changes nothing.
    /// </summary>
    protected virtual Disposable RestoreContext()
    {
      return new Disposable(delegate() { });
    }

    /// <summary>
    /// Called when the selection in Microsoft Excel changes.
    /// </summary>
    public virtual void OnSelectionChange(Range rgSelection)
    {
    }

    /// <summary>
    /// Called before the task pane is closed.
    /// </summary>
    public virtual void OnClosingTaskPane()
    {
    }

    /// <summary>
    /// Closes the task pane
    /// </summary>
    public void Close()
    {
      // Throws if the content has already been detached, since Detach clears TaskPane.
      TaskPane.Close();
    }
  }
}
