/*
 * Runs the Excel task pane that edits one worksheet-backed dataset: its name, header row count,
 * label column, selected variables, their measurement scales and the codings of a single
 * categorical variable. DatasetController is the binding object behind a UI built from an XML
 * definition, and it raises PropertyChanged so the generated controls can refresh. When exactly
 * one categorical variable is selected it creates a CodingsController, whose BindingList writes
 * list edits back into the variable's codings. Edits set the pane's Modified flag, which drives
 * the button states; ApplyChanges and the source's Stored event clear it. Worksheet selection
 * changes select the variables in the selected range, and selecting variables highlights their
 * data ranges with Excel events disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Core;
using Elegant.Ui;
using IxmeRa.XML.UI;
using IxmeRa.UI.Windows;
using IxmeRa.Stdlib.Controls;
using C = IxmeRa.Stdlib.Collections.CollectionHelpers;

namespace IxmeRa.Excel.UI
{
  /// <summary>
  /// Registers itself as an IDatasetEvents listener on the dataset in the constructor and
  /// unregisters in Dispose.
  /// </summary>
  public class DatasetTaskPane : TaskPaneContent, IDatasetEvents
    {
        /// <summary>
        /// Serves as the binding source handed to UIContainer; the strings passed to
        /// NotifyPropertyChanged must match these property names for bound controls to refresh.
        /// </summary>
        public class DatasetController : INotifyPropertyChanged
        {
            public readonly DatasetTaskPane DatasetPanel;
            public readonly ExcelDatasetSource DatasetSource;
            /// <summary>
            /// Read by SetApplyButtonText to decide whether the Remove button is shown; set through
            /// ShowRemoveButton.
            /// </summary>
            public bool AllowRemove = true;
            private Variables _selectedVariables = new Variables();
            /// <summary>
            /// Re-entrancy guard: while true, SetSelectedVariables ignores calls, such as selection
            /// changes caused by its own Select or bound controls writing back during the posted
            /// notification.
            /// </summary>
            private bool _settingSelectedVariables;
            /// <summary>
            /// Coalesces several selection changes into one posted notification until the posted
            /// callback has run.
            /// </summary>
            private bool _propertyNotificationPending;
            /// <summary>
            /// Rebuilt by DetermineCodings; null unless exactly one categorical variable is
            /// selected.
            /// </summary>
            private CodingsController codings;
            public DatasetController(DatasetTaskPane dp, ExcelDatasetSource ds)
            {
                DatasetSource = ds;
                DatasetPanel = dp;
            }

            /// <summary>
            /// Selects the combined data range of the selected variables, then opens Excel's number
            /// format dialog on it. Each source is cast straight to ExcelVariableSource, so every
            /// selected variable needs one.
            /// </summary>
            public void ApplyFormat()
            {
                using (Application.DisableEvents())
                {
                    // Stays null when nothing is selected, in which case Select is skipped and the
                    // dialog opens on the current selection.
                    Range rgVars = null;
                    foreach (var variable in SelectedVariables)
                        rgVars += ((ExcelVariableSource)variable.Source).DataRange;

                    if (rgVars != null)
                        rgVars.Select();
                    Application.Instance.ShowDialog(Microsoft.Office.Interop.Excel.XlBuiltInDialog.xlDialogFormatNumber);
                }
            }

            public Dataset Dataset
            {
                get { return DatasetSource.Dataset; }
            }

            public string DatasetName
            {
                get { return Dataset.Name; }
                set
                {
                    if (Dataset.Name != value)
                    {
                        Dataset.Name = value;
                        // Sets Modified before notifying, so button states are already updated
                        // when bound controls react.
                        DatasetPanel.Modified = true;
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged, "DatasetName");
                    }
                }
            }

            /// <summary>
            /// A new header row count changes which rows hold data, so Variables and Dataset are
            /// notified too; the header range is then selected with events off so the user sees it
            /// without changing the variable selection.
            /// </summary>
            public int DatasetHeaderRows
            {
                get { return DatasetSource.HeaderRowCount; }
                set
                {
                    if (DatasetSource.HeaderRowCount != value)
                    {
                        DatasetSource.HeaderRowCount = value;
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged, "DatasetHeaderRows", "Variables", "Dataset");

                        using (Application.DisableEvents())
                            DatasetSource.HeaderRange.Select();
                        DatasetPanel.Modified = true;
                    }
                }
            }

            public string DatasetRange
            {
                get
                {
                    return DatasetSource.Range.AddressA1;
                }
            }

            public bool FirstColumnIsLabel
            {
                get { return DatasetSource.FirstColumnIsLabel; }
                set
                {
                    if (DatasetSource.FirstColumnIsLabel != value)
                    {
                        DatasetSource.FirstColumnIsLabel = value;
                        DatasetPanel.Modified = true;
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged, "FirstColumnIsLabel");
                    }
                }
            }

            /// <summary>
            /// Built fresh on every read by a collection initializer that passes the Dataset to
            /// Variables.Add, so bindings receive a new instance each time.
            /// </summary>
            public Variables Variables
            {
                get
                {
                    return new Variables { Dataset };
                }
            }

            public Variables SelectedVariables
            {
                get
                {
                    return _selectedVariables;
                }

                // Only calls SetSelectedVariables, with highlighting, when the new list differs in
                // content or order from the current one.
                set
                {
                    if (_selectedVariables == null || !value.ContainsSameInSameOrder(_selectedVariables))
                        SetSelectedVariables(value, true);
                }
            }

            /// <summary>
            /// Stores the selection, optionally highlights the variables' data ranges, rebuilds the
            /// codings controller, then posts one batched change notification to the UI thread.
            /// Missing variables and those without an ExcelVariableSource are not highlighted. For
            /// example, three calls in quick succession store three selections but post only one
            /// notification, because the pending flag stays true until the posted callback runs.
            /// </summary>
            public void SetSelectedVariables(Variables value, bool highlightRanges)
            {
                if (!_settingSelectedVariables)
                {
                    try
                    {
                        _settingSelectedVariables = true;
                        _selectedVariables = value;

                        if (highlightRanges && value != null)
                        {
                            using (Application.DisableEvents())
                            {
                                Range rgVars = null;
                                foreach (var variable in value)
                                {
                                    if (!variable.IsMissing)
                                    {
                                        if (variable.Source is ExcelVariableSource)
                                        {
                                            var s = (ExcelVariableSource)variable.Source;
                                            rgVars += s.DataRange;
                                        }
                                    }
                                }

                                if (rgVars != null)
                                    rgVars.Select();
                            }
                        }

                        // Runs after the new selection is stored so the codings controller is
                        // built for it.
                        DetermineCodings();

                        if (!_propertyNotificationPending)
                        {
                            _propertyNotificationPending = true;
                            // The callback runs later, after this call has returned; it sets the
                            // guard again so any SelectedVariables writes from bound controls
                            // during the notification are ignored.
                            ApplicationBase.Instance.BeginInvokeUIThread(() =>
                                {
                                    try
                                    {
                                        _settingSelectedVariables = true;
                                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged,
                                            "SelectedVariables",
                                            "SelectedVariablesNames",
                                            "SelectedVariablesScale",
                                            "HasSelectedVariables",
                                            "HasSelectedVariable",
                                            "SelectedVariableContainsLabels"
                                            );
                                    }
                                    finally
                                    {
                                        _propertyNotificationPending = false;
                                        _settingSelectedVariables = false;
                                    }
                                });
                        }
                    }
                    finally
                    {
                        // Clears the guard even if selecting the range throws.
                        _settingSelectedVariables = false;
                    }
                }
            }

            public bool HasSelectedVariables
            {
                get
                {
                    return SelectedVariables.Count > 0;
                }
            }

            public bool HasSelectedVariable
            {
                get
                {
                    return (SelectedVariables.Count == 1);
                }
            }

            /// <summary>
            /// True when the dataset's label variable is among the selected. The setter requires
            /// exactly one selected variable and makes it the label variable when true, or clears
            /// the labels when false; Modified is set only if the labels actually change.
            /// </summary>
            public bool SelectedVariableContainsLabels
            {
                get
                {
                    return _selectedVariables.Contains(Dataset.Labels);
                }
                set
                {
                    Verify.Assert(HasSelectedVariable);
                    Variable v = value ? SelectedVariables[0] : null;
                    if (Dataset.Labels != v)
                        DatasetPanel.Modified = true;
                    Dataset.Labels = v;
                }
            }

            public string SelectedVariablesNames
            {
                get
                {
                    return StringHelpers.MakeList(SelectedVariables, (var) => var.Quantity.FullName);
                }
            }

            /// <summary>
            /// Lists the distinct scales of the selection in first-seen order, for example scales
            /// A, B, A give [A, B]. The setter requires a single scale, applies it to every
            /// selected variable and rebuilds codings, since the new scale may make codings
            /// applicable or not.
            /// </summary>
            public MeasurementScale[] SelectedVariablesScale
            {
                get
                {
                    var l = new List<MeasurementScale>();
                    for (int i = 0; i < SelectedVariables.Count; ++i)
                        l.AddOnce(SelectedVariables[i].Scale);
                    return l.ToArray();
                }
                set
                {
                    Verify.Assert(value.Length == 1);
                    for (int i = 0; i < SelectedVariables.Count; ++i)
                        SelectedVariables[i].SetScale(value[0], true);
                    DatasetPanel.Modified = true;
                    DetermineCodings();
                }
            }

            public CodingsController SelectedVariablesCodings
            {
                get
                {
                    return codings;
                }
            }

            /// <summary>
            /// Requires one selected variable whose scale and whose values' scale are both
            /// categorical. Every call creates a new CodingsController, so any coding selection
            /// held by the previous one is lost, and it notifies even when nothing changed.
            /// </summary>
            private void DetermineCodings()
            {
                if (HasSelectedVariable && SelectedVariables[0].Scale.IsCategorical() && SelectedVariables[0].Values.Scale.IsCategorical())
                    codings = new CodingsController(this, (ExcelVariableSource)SelectedVariables[0].Source);
                else
                    codings = null;

                NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged, "SelectedVariablesCodings");
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        public class CodingsController : INotifyPropertyChanged
        {
            public readonly DatasetController Dataset;
            public readonly ExcelVariableSource Source;
            /// <summary>
            /// UI-facing mirror of the variable's value codings; edits to it write through to the
            /// model.
            /// </summary>
            private CodingsBindingList _codings;
            /// <summary>
            /// Null until the UI assigns a selection.
            /// </summary>
            private List<Coding> _selectedCodings;

            public CodingsController(DatasetController ds, ExcelVariableSource source)
            {
                Dataset = ds;
                Source = source;
                _codings = new CodingsBindingList(this, Source.Variable.Values.Codings);
            }

            public CodingsBindingList Codings
            {
                get
                {
                    return _codings;
                }

                set
                {
                    _codings = value;
                }
            }

            /// <summary>
            /// BindingList.AddNew goes through InsertItem, so the new coding is inserted into the
            /// model and the pane is marked modified.
            /// </summary>
            public void Add()
            {
                Codings.AddNew();
            }

            /// <summary>
            /// Iterates the controller's own copied list, so removing items from Codings does not
            /// change the collection being enumerated; each removal reaches the model through
            /// RemoveItem.
            /// </summary>
            public void Remove()
            {
                if (HasSelectedCodings)
                {
                    foreach (var cod in _selectedCodings)
                        Codings.Remove(cod);
                }
            }

            /// <summary>
            /// Re-extracts the codings from the worksheet, rebuilds the mirror list only if the
            /// order or contents changed, and asks the UI to re-read SelectedCodings; the stored
            /// selection itself is kept.
            /// </summary>
            public void Rescan()
            {
                Source.Reextract();
                Codings.ResetList();
                NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged,
                    "SelectedCodings"
                    );
            }

            /// <summary>
            /// The setter stores a copy as List&lt;Coding&gt;. It compares by reference, so a list
            /// from the UI passes the check unless it is the exact object this getter returned.
            /// </summary>
            public System.Collections.IList SelectedCodings
            {
                get
                {
                    return _selectedCodings;
                }
                set
                {
                    if (_selectedCodings != value)
                    {
                        _selectedCodings = new List<Coding>(value.ChangeIteratorType<Coding>());
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged, "HasSelectedCodings", "SelectedCodings");
                    }
                }
            }

            private bool HasSelectedCodings
            {
                get
                {
                    return _selectedCodings != null && _selectedCodings.Count > 0;
                }
            }

            /// <summary>
            /// Removes a coding that has neither a value nor a name through the mirror list, then,
            /// when auto-sort is on, sorts Source.Codings and rebuilds the mirror from its model.
            /// </summary>
            private void Changed(Coding coding)
            {
                if (coding != null && !coding.HasValue && !coding.HasName)
                    Codings.Remove(coding);
                if (SortCodings)
                {
                    Source.Codings.Sort();
                    Codings.ResetList();
                }

                Dataset.DatasetPanel.Modified = true;
            }

            public bool AssignStyles
            {
                get
                {
                    return Source.Codings.HasCustomStyles;
                }
                set
                {
                    if (Source.Codings.HasCustomStyles != value)
                    {
                        Source.Codings.HasCustomStyles = value;
                        Dataset.DatasetPanel.Modified = true;
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged, "AssignStyles");
                    }
                }
            }

            /// <summary>
            /// After toggling, ResetList rebuilds the mirror only if its order no longer matches
            /// the model's.
            /// </summary>
            public bool SortCodings
            {
                get
                {
                    return Source.Codings.AutoSort;
                }
                set
                {
                    if (Source.Codings.AutoSort != value)
                    {
                        Source.Codings.AutoSort = value;
                        Dataset.DatasetPanel.Modified = true;
                        Codings.ResetList();
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, PropertyChanged, "SortCodings");
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Two-way mirror: user inserts and removes are written into the model Codings, while
            /// _buildingList turns that write-through off while ResetList copies from the model.
            /// </summary>
            public class CodingsBindingList : BindingList<Coding>
            {
                public readonly Codings Codings;
                public readonly CodingsController CodingsController;
                private bool _buildingList;

                public CodingsBindingList(CodingsController cc, Codings codings)
                {
                    CodingsController = cc;
                    Codings = codings;
                    ResetList();
                }

                /// <summary>
                /// Does nothing, and raises no event, when the list already matches the model in
                /// the same order. Otherwise it refills with per-item events off and raises one
                /// Reset; for example model [a, b] with list [b, a] clears, adds a then b, and
                /// raises a single Reset.
                /// </summary>
                public void ResetList()
                {
                    try
                    {
                        _buildingList = true;
                        if (!this.ContainsSameInSameOrder(Codings))
                        {
                            this.RaiseListChangedEvents = false;
                            this.Clear();
                            foreach (var d in Codings)
                                this.Add(d);
                            this.RaiseListChangedEvents = true;

                            this.OnListChanged(
                                new ListChangedEventArgs(ListChangedType.Reset, -1));
                        }
                    }
                    finally
                    {
                        // Resets the flag even if refilling fails, so later user edits still write
                        // through.
                        _buildingList = false;
                    }
                }

                /// <summary>
                /// Inserts into the model at the same index, which relies on the mirror and the
                /// model being in the same order, as ResetList keeps them.
                /// </summary>
                protected override void InsertItem(int index, Coding item)
                {
                    if (!_buildingList)
                    {
                        Codings.Insert(index, item);
                        CodingsController.Dataset.DatasetPanel.Modified = true;
                    }
                    base.InsertItem(index, item);
                }

                /// <summary>
                /// Removes the item from the model before base.RemoveItem, while this[index] still
                /// refers to it.
                /// </summary>
                protected override void RemoveItem(int index)
                {
                    if (!_buildingList)
                    {
                        Codings.Remove(this[index]);
                        CodingsController.Dataset.DatasetPanel.Modified = true;
                    }
                    base.RemoveItem(index);
                }
            }
        }

        /// <summary>
        /// Deserialised from the resource once and shared by every pane instance.
        /// </summary>
        private static UIDefinition ui;
        public UIContainer UI;
        public DatasetController Dataset;
        private bool _modified;
        private System.ComponentModel.IContainer components;
        private ButtonControl btnRemove;
        private ButtonControl btnClose;
        private ButtonControl btnApply;
        /// <summary>
        /// Panel that hosts the controls generated from the XML UI definition.
        /// </summary>
        public PanelControl _container;

        /// <summary>
        /// Leaves Dataset and UI unset; Dispose skips its unsubscribing because UI stays null.
        /// </summary>
        public DatasetTaskPane()
        {
            InitializeComponent();
            // Do not use - use alt constructor
        }

        /// <summary>
        /// Dataset must exist before the UIContainer and SetApplyButtonText, which both read it.
        /// The pane also subscribes to the dataset's events and to Stored, both undone in Dispose.
        /// </summary>
        public DatasetTaskPane(ExcelDatasetSource ds)
        {
            InitializeComponent();
            ScaleBaseControls();
            ds.Dataset.Events.Add(this);
            Dataset = new DatasetController(this, ds);
            Dataset.DatasetSource.Stored += DatasetSource_Stored;

            if (ui == null)
                ui = UIDefinition.XML.Deserialise(Properties.Resources.DatasetXML);
            UI = new UIContainer(new ValueExpression(Dataset), _container, ui, true);
            SetApplyButtonText();
        }

        /// <summary>
        /// Unsubscribes only while UI is non-null and then nulls it, so a second Dispose skips that
        /// block. Dataset is used for unsubscribing before it is set to null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (UI != null)
            {
                UI.Dispose();
                Dataset.DatasetSource.Dataset.Events.Remove(this);
                Dataset.DatasetSource.Stored -= DatasetSource_Stored;
                UI = null;
                Dataset = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the generated-UI panel above a bottom row of Remove, Apply and Close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new ButtonControl();
            this._container = new PanelControl();
            this.btnApply = new ButtonControl();
            this.btnRemove = new ButtonControl();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.CausesValidation = false;
            this.btnClose.Location = new System.Drawing.Point(222, 574);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2001;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // _container
            // 
            this._container.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._container.Location = new System.Drawing.Point(0, 0);
            this._container.Name = "_container";
            this._container.Size = new System.Drawing.Size(300, 568);
            this._container.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnApply.Location = new System.Drawing.Point(141, 574);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2000;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRemove.Location = new System.Drawing.Point(3, 574);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 2002;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // DatasetTaskPane
            // 
            this._controlContainer.Controls.Add(this.btnRemove);
            this._controlContainer.Controls.Add(this.btnApply);
            this._controlContainer.Controls.Add(this._container);
            this._controlContainer.Controls.Add(this.btnClose);
            this.Name = "AnalysisTaskPane";
            this.MinimumSize = new System.Drawing.Size(240, 200);
            this.Size = new System.Drawing.Size(300, 600);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every assignment refreshes the button states, even when the value is unchanged.
        /// </summary>
        public bool Modified
        {
            get 
            {
                return _modified;
            }
            set
            {
                _modified = value;
                SetApplyButtonText();
            }
        }

        /// <summary>
        /// Clears Modified whenever the dataset source is stored.
        /// </summary>
        private void DatasetSource_Stored(object sender, EventArgs e)
        {
            Modified = false;
        }

        public override bool IsModified
        {
            get { return Modified; }
        }

        public override Worksheet Worksheet
        {
            get
            {
                return Dataset.DatasetSource.Worksheet;
            }
        }
        
        /// <summary>
        /// Supplies the DiscardDataset resource string as the discard prompt.
        /// </summary>
        protected override string PromptBeforeDiscarding
        {
            get
            {
                return Properties.Resources.DiscardDataset;
            }
        }

        public override void OnSelectionChange(Range rgSelection)
        {
            SelectVariablesInRange(rgSelection);
        }

        /// <summary>
        /// Maps each variable source found in the range to its variable. An empty result leaves the
        /// selection unchanged, so selecting cells outside the dataset keeps the previous choice;
        /// no highlighting, since Excel already shows the user's selection.
        /// </summary>
        private void SelectVariablesInRange(Range rgSelection)
        {
            var vars = new Variables { C.Select(Dataset.DatasetSource.DetermineVariablesInRange(rgSelection), (varSource) => varSource.Variable) };

            if (vars.Count > 0)
                Dataset.SetSelectedVariables(vars, false);
        }

        public void ShowRemoveButton(bool show)
        {
            Dataset.AllowRemove = show;
            SetApplyButtonText();
        }

        /// <summary>
        /// A null variable is ignored.
        /// </summary>
        public void SetActiveVariable(Variable var, bool highlight = false)
        {
            if (var != null)
                Dataset.SetSelectedVariables(new Variables { var }, highlight);
        }

        /// <summary>
        /// When the pane becomes visible, it selects the variables under Excel's active range.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                SelectVariablesInRange(Range.Active);
        }

        /// <summary>
        /// Enter or Ctrl+R applies changes without closing the pane; the key is consumed whether or
        /// not validation succeeds.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return || keyData == (Keys.Control | Keys.R))
            {
                ApplyChanges();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Unsaved source: Cancel, Apply enabled. Saved and unmodified: Close, Apply disabled.
        /// Saved and modified: Cancel, Apply enabled. Remove shows only for a saved source when
        /// AllowRemove is true.
        /// </summary>
        public void SetApplyButtonText()
        {
            btnApply.Text = "Apply";
            btnRemove.Visible = Dataset.AllowRemove && Dataset.DatasetSource.IsSaved;
            btnClose.Text = !Dataset.DatasetSource.IsSaved || IsModified ? "Cancel" : "Close";
            btnApply.Enabled = !Dataset.DatasetSource.IsSaved || Modified;
        }

        /// <summary>
        /// Applies changes, then closes the pane.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
            Close();
        }

        /// <summary>
        /// The controller is captured first because Dispose sets the Dataset field to null.
        /// Modified is cleared so IsModified reads false while closing, and the source is removed
        /// after the pane closes.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            var ds = Dataset;
            Modified = false;
            Close();
            ds.DatasetSource.Remove();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the form's Validate on the focused control; on success it stores the dataset,
        /// clears Modified and refreshes the buttons and returns true, otherwise it stores nothing
        /// and returns false.
        /// </summary>
        public bool ApplyChanges()
        {
            if (Validate())
            {
                Dataset.DatasetSource.Store();
                Modified = false;
                SetApplyButtonText();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Invalidate(true) repaints the pane and all its child controls.
        /// </summary>
        void IDatasetEvents.DatasetSourceChanged()
        {
            this.Invalidate(true);
        }

        void IDatasetEvents.DatasetChanged()
        {
            this.Invalidate(true);
        }

        /// <summary>
        /// Adding or removing variables needs no handling here.
        /// </summary>
        void IDatasetEvents.DatasetVariableAdded(Variable var)
        {
        }

        void IDatasetEvents.DatasetVariableRemoved(Variable var)
        {
        }

        void IDatasetEvents.VariablePropertiesChanged(Variable variable)
        {
            this.Invalidate(true);
        }

        void IDatasetEvents.VariableDataChanged(Variable variable)
        {
        }
    }
}
