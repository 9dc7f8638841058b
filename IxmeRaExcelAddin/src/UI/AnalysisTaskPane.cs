using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using IxmeRa.Core;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using IxmeRa.UI.Windows.Controls;

using Excel = IxmeRa.ExcelAddin.Excel;


namespace IxmeRa.ExcelAddin.UI
{
/// <summary>
/// Task pane that edits one analysis of the add-in's active state and writes it to its worksheet
/// report; it listens to the analysis for modified changes and to its dataset for variable changes.
/// </summary>
public class AnalysisTaskPane : TaskPaneContent, IDatasetEvents
{
    // the user interface of the task pane
    public UIContainer UI = null;

    // the analysis
    public Analysis _analysis;

    // the analysis with its worksheet, and the state it belongs to
    ExcelAnalysisWorksheet _analysisWorksheet;
    Addin.State _state;

    // is applying changes
    public static bool _applyingChanges = false;



#region Designer

    private System.ComponentModel.IContainer components = null;
    private ButtonControl btnClose;
    private ButtonControl btnApply;
    public PanelControl _container;

    public AnalysisTaskPane()
    {
        InitializeComponent();
    }

    /// <summary>
    /// When ui is null a new UI is built over the analysis; otherwise the given UI is reused and
    /// rebuilt inside this pane's container.
    /// </summary>
    public AnalysisTaskPane(Addin.State state, ExcelAnalysisWorksheet analysis, UIContainer ui)
    {
        InitializeComponent();

        // border calcs
        this.ScaleBaseControls();

        _state = state;
        _analysisWorksheet = analysis;
        _analysis = analysis.Analysis;
 
        // create UI (the add-in's initialisation builds it for the analysis)
        if (ui == null)
        {
            ui = Addin.AddinInstance.GetUI(_analysis);
        }
        this.UI = ui;
        UI.CreateInContainer(_container);

        // show worksheet
        if (_analysis.Report.Renderer is WorksheetReport)
            this.UI.Activate(((WorksheetReport)_analysis.Report.Renderer).ActiveView);

        // events
        _analysis.ModifiedChanged += OnAnalysisOnModifiedChanged;
        // Registering with the dataset requires the matching Remove in Dispose, or the dataset
        // keeps this pane alive after it closes.
        _analysis.Dataset.Events.Add(this);
        SetApplyButtonText();
    }


    /// <summary>
    /// The analysis the pane shows.
    /// </summary>
    public ExcelAnalysisWorksheet Analysis
    {
        get { return _analysisWorksheet; }
    }

    /// <summary>
    /// Shows another analysis of the state: the pane's UI is built anew for it (the analyses of a
    /// controller need not be of one type), and the pane listens to it instead.
    /// </summary>
    public void ChangeAnalysis(ExcelAnalysisWorksheet analysis)
    {
        if (analysis == _analysisWorksheet)
            return;

        _analysis.ModifiedChanged -= OnAnalysisOnModifiedChanged;
        if (_analysis.Dataset != null)
            _analysis.Dataset.Events.Remove(this);
        this.UI.Dispose();

        _analysisWorksheet = analysis;
        _analysis = analysis.Analysis;
        this.UI = Addin.AddinInstance.GetUI(_analysis);
        UI.CreateInContainer(_container);
        if (_analysis.Report.Renderer is WorksheetReport)
            this.UI.Activate(((WorksheetReport)_analysis.Report.Renderer).ActiveView);

        _analysis.ModifiedChanged += OnAnalysisOnModifiedChanged;
        _analysis.Dataset.Events.Add(this);
        SetApplyButtonText();
    }

    void OnReportOnIsCreateCloneChanged(object sender, EventArgs e)
    {
        SetApplyButtonText();
    }


    void OnAnalysisOnModifiedChanged(object sender, EventArgs e)
    {
        SetApplyButtonText();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();

        // Unhooking only runs while UI is set, and UI is cleared here, so a second Dispose skips
        // it; never from the finalizer (disposing false), whose thread must not touch the controls.
        if (disposing && this.UI != null)
        {
            _analysis.ModifiedChanged -= OnAnalysisOnModifiedChanged;
            if (_analysis.Dataset != null)
                _analysis.Dataset.Events.Remove(this);

            this.UI.Dispose();
            this.UI = null;
            _analysis = null;
            // Disposing in the middle of ApplyChanges would leave the flag set, which this assert
            // catches.
            Verify.Assert(!_applyingChanges);
        }

        base.Dispose(disposing);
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
        this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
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
        this._container.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this._container.Location = new Point(0, 0);
        this._container.Name = "_container";
        this._container.Size = new Size(300, 568);
        this._container.TabIndex = 1;
        // 
        // btnApply
        // 
        this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnApply.Location = new Point(141, 574);
        this.btnApply.Name = "btnApply";
        this.btnApply.Size = new Size(75, 23);
        this.btnApply.TabIndex = 2000;
        this.btnApply.Text = "Apply";
        this.btnApply.Click += new EventHandler(this.btnApply_Click);
        // 
        // AnalysisTaskPane
        // 
        this._controlContainer.Controls.Add(this.btnApply);
        this._controlContainer.Controls.Add(this._container);
        this._controlContainer.Controls.Add(this.btnClose);
        this.Name = "AnalysisTaskPane";
        this.MinimumSize = new Size(240, 200);
        this.Size = new Size(300, 600);
        this.ResumeLayout(false);
    }
#endregion



    public override bool IsModified
    {
        get
        {
            return _analysis.Modified;
        }
    }


    public override Worksheet Worksheet
    {
        get
        {
            // The cast throws if the renderer is some other report type; a report with no
            // worksheet falls back to the dataset source's worksheet.
            WorksheetReport rr = (WorksheetReport)_analysis.Report.Renderer;   // can only be not renderer created
            if (rr != null)
            {
                Worksheet worksheet = rr.Worksheet;
                if (!worksheet.IsNull)
                    return worksheet;
            }
            return ((ExcelDatasetSource)_analysis.Dataset.Source).Worksheet;
        }
    }
        
   
    protected override string PromptBeforeDiscarding
    {
        get
        {
            return Properties.Resources.DiscardAnalysis;
        }
    }



    /// <summary>
    /// Enter and Ctrl+R both apply the changes and are consumed, so Enter never reaches the default
    /// dialog button.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
        switch (keyData)
        {
            case Keys.Return:
            case Keys.R | Keys.Control:
                Addin.AddinInstance.Execute(() => ApplyChanges());
                return true;
        }
        return base.ProcessDialogKey(keyData);
    }


    /// <summary>
    /// Can be called after Dispose has cleared the analysis, so a null analysis is ignored.
    /// </summary>
    public void SetApplyButtonText()
    {
        // chectk just in case destroy occurs during calc/transition shenerigans.
        if (_analysis != null)
        {
            Verify.Assert(_analysis.Report != null);
            Verify.Assert(_analysis.Report.Renderer != null);
            Verify.Assert(btnApply != null);
            Verify.Assert(btnClose != null);
            btnApply.Text = _analysis.Report.Renderer.Created ? "Recalculate" : "Calculate";
            // Shows "Close" only when a report exists and nothing is unsaved; otherwise closing
            // would discard work, so it reads "Cancel".
            btnClose.Text = _analysis.Report.Renderer.Created && !_analysis.Modified ? "Close" : "Cancel";
        }
    }





    private void btnApply_Click(object sender, EventArgs e)
    {
        Addin.AddinInstance.Execute(() => ApplyChanges());
    }


    private void btnClose_Click(object sender, EventArgs e)
    {
        this.TaskPane.Close();
    }


    /// <summary>
    /// Returns true only when the pre-command check passes, validation passes and the compute
    /// finishes without a PropertyException; other exceptions propagate after the flag is reset.
    /// The report is written on the analysis's worksheet (added at the first compute) and the
    /// state is stored in the workbook.
    /// </summary>
    public bool ApplyChanges()
    {
        if (ApplicationBase.Instance.PreExecuteCommand() && Validate())
        {
            using (WaitCursor wo = WaitCursor.Show())
            {
            using(ApplicationBase.Status status = ApplicationBase.Instance.SetStatus(Properties.Resources.StatusCalculating))
            {
                // stop screen updating while doing analysis creation work
                using (Excel.Application._DisableEvent disable = Excel.Application.DisableScreenUpdate(true))
                {
                    
                // drop cache
                if (Excel.Application.Instance.ActiveWorksheet == ((ExcelDatasetSource)_analysis.Dataset.Source).Worksheet)
                    _analysis.DropCache();


                // The static flag marks that a compute is in progress for the whole add-in, so it
                // must be cleared in finally.
                try
                {
                    // get new property values from controls by 
                    _applyingChanges = true;
                    // Read before Compute, because Compute can create the report and flip this
                    // value.
                    bool created = _analysis.Report.Renderer.Created;
                    _analysisWorksheet.Compute();
                    Addin.Store(_state);

                    // Only a recalculation of an existing, visible report scrolls the active panel
                    // back into view and refreshes the button text; a first calculation skips
                    // this.
                    if (created && this.Visible)
                    {
                        CollapsiblePanelElement p = this.UI.ActivePanel;
                        if (p != null)
                            p.ScrollContentIntoView();

                        SetApplyButtonText();
                    }
                    return true;
                }
                catch (PropertyException ex)
                {
                    // A property error is logged and shown in the UI instead of propagating, and
                    // the method then returns false.
                    LogService.Instance.LogException(((Analysis)UI.Expression.Value).TypeName, "", "Validate", ex);
                    UI.ShowException(ex);
                }
                finally
                {
                    _applyingChanges = false;
                }

                }
            }
            }
        }
        return false;
    }



#region IDatasetEvents

void IDatasetEvents.DatasetSourceChanged()
{
}


void IDatasetEvents.DatasetChanged()
{
}


/// <summary>
/// Added, removed or changed variables redraw the whole pane and its children so lists of variables
/// stay current.
/// </summary>
void IDatasetEvents.DatasetVariableAdded(Variable var)
{
    this.Invalidate(true);
}


void IDatasetEvents.DatasetVariableRemoved(Variable var)
{
    this.Invalidate(true);
}


void IDatasetEvents.VariablePropertiesChanged(Variable variable)
{
    this.Invalidate(true);
}

void IDatasetEvents.VariableDataChanged(Variable variable)
{
}
#endregion

}
}
