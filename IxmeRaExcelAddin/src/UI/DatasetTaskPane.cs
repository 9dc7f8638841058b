/*
 * Hosts a task pane for editing one Excel-backed dataset. The pane owns a DatasetController that
 * wraps the ExcelDatasetSource. A UI container, built from a shared XML definition, is handed that
 * controller. Each edit made through the controller sets the pane's Modified flag, and that flag
 * drives the button captions and enabling. Selecting cells in the sheet picks the matching
 * variables, and picking variables in the pane selects their data ranges in the sheet. Apply
 * validates the scale suggestions and stores the source, and the source's Stored event clears
 * Modified. When exactly one categorical variable is selected, a CodingsController and its
 * CodingsBindingList mirror that variable's codings and push list edits back into them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.UI.Windows.XML;
using System.Drawing;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib.UI;
using IxmeRa.Core;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.Debugging;
using static IxmeRa.Stdlib.Exceptions;
using Application = IxmeRa.ExcelAddin.Excel.Application;

namespace IxmeRa.ExcelAddin.UI
{
	public class DatasetTaskPane : TaskPaneContent, IDatasetEvents
	{
        public DatasetTaskPane()
	    {
	        this.InitializeComponent();
	    }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
        }

        static IxmeRa.UI.Windows.XML.UIDefinition ui;
        public IxmeRa.UI.Windows.UIContainer UI;

        /// <summary>
        /// Registers the pane for dataset events and the Stored event before building the UI, and
        /// Dispose undoes both registrations.
        /// </summary>
        public DatasetTaskPane(ExcelDatasetSource ds)
        {
            this.InitializeComponent();
            this.ScaleBaseControls();

            ds.Dataset.Events.Add(this);

            this.Dataset = new DatasetController(this, ds);
            this.Dataset.DatasetSource.Stored += this.DatasetSource_Stored;

            // The field is static, so the XML definition is parsed by the first pane constructed
            // and reused by every later one.
            if (ui == null)
            {
                ui = IxmeRa.UI.Windows.XML.UIDefinition.XML.Deserialise(IxmeRa.ExcelAddin.Properties.Resources.DatasetXML);
            }
            this.UI = new IxmeRa.UI.Windows.UIContainer(new IxmeRa.Stdlib.ValueExpression(this.Dataset), this._container, ui, false);

            // This must run after Dataset is assigned, because the button state reads the
            // controller's AllowRemove and the source's IsSaved.
            this.SetApplyButtonText();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The generated controls are placed into _container only when this control is created,
            // not in the constructor.
            this.UI.CreateInContainer(this._container);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // UI is non-null only after the dataset constructor has run, so the parameterless
            // constructor skips this block. Nulling UI and Dataset makes a repeated Dispose skip
            // it as well.
            if (this.UI != null)
            {
                this.UI.Dispose();
                this.Dataset.DatasetSource.Dataset.Events.Remove(this);
                this.Dataset.DatasetSource.Stored -= this.DatasetSource_Stored;
                this.UI = null;
                this.Dataset = null;
            }
            base.Dispose(disposing);
        }

        public DatasetController Dataset;

        private bool _modified;
        public bool Modified
        {
            get { return this._modified; }
            set
            {
                // The buttons are refreshed only on a real change, so assigning the same value
                // twice does nothing.
                if (this._modified != value)
                {
                    this._modified = value;
                    this.SetApplyButtonText();
                }
            }
        }
        /// <summary>
        /// Raised after the source has been stored, so whatever performed the store, the pane goes
        /// back to its unmodified state.
        /// </summary>
        void DatasetSource_Stored(object sender, EventArgs e)
        {
            this.Modified = false;
        }

        public override bool IsModified
        {
            get
            {
                return this.Modified;
            }
        }

        public override Worksheet Worksheet
        {
            get
            {
                return this.Dataset.DatasetSource.Worksheet;
            }
        }

        protected override string PromptBeforeDiscarding
        {
            get
            {
                return Properties.Resources.DiscardDataset;
            }
        }

        /// <summary>
        /// Remembers the active cell, activates the dataset's own sheet, and returns a Disposable.
        /// Disposing it reactivates the remembered sheet and reselects that cell, so callers can
        /// wrap dataset work in a using block.
        /// </summary>
        protected override Disposable RestoreContext()
        {
            Range saved = Application.Instance.ActiveWindow.ActiveCell;

            this.Dataset.DatasetSource.Activate();
            return new Disposable(delegate()
                {
                    saved.Worksheet.Activate();
                    saved.Select();
                });
        }

        public override void OnSelectionChange(Range rgSelection)
        {
            this.SelectVariablesInRange(rgSelection);
        }
        /// <summary>
        /// Maps the selected cells to the dataset's variable sources and then to their variables.
        /// An empty result leaves the current selection untouched. Passing false means the pane
        /// does not select ranges back in the sheet.
        /// </summary>
        private void SelectVariablesInRange(Range rgSelection)
        {
            Variables vars = new Variables();
            vars.Add(CollectionHelpers.Select<ExcelVariableSource, Variable>(this.Dataset.DatasetSource.DetermineVariablesInRange(rgSelection), 
                delegate(ExcelVariableSource varSource)
                {
                    return varSource.Variable;
                }));
            if (vars.Count > 0)
            {
                this.Dataset.SetSelectedVariables(vars, false);
            }
		}

		public void ShowRemoveButton(bool show)
		{
			this.Dataset.AllowRemove = show;
			this.SetApplyButtonText();
		}

		public void SetActiveVariable(Variables vars, bool highlight = false)
        {
			this.Dataset.SetSelectedVariables(vars, highlight);
		}

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if(this.Visible)
            {
                // Showing the pane picks up the cells active at that moment, with Excel events
                // turned off while it does so.
                using (Application.DisableEvents())
                {
                    this.SelectVariablesInRange(Range.Active);
                }
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                // Enter and Ctrl+R apply the changes but, unlike the Apply button, leave the pane
                // open even on success.
                case Keys.Enter:
                case Keys.R | Keys.Control:
                    this.ApplyChanges();
                    return true;
                case Keys.Escape:
                    return base.ProcessDialogKey(keyData);
                default:
                    return base.ProcessDialogKey(keyData);
            }
        }

		/// <summary>
		/// Remove is shown only when removal is allowed and the source has been saved before. Close
		/// reads "Close" for a saved, unmodified source and "Cancel" otherwise. Apply is enabled
		/// for an unsaved source or pending edits. For example, a new unsaved source gives an
		/// enabled Apply, a hidden Remove and "Cancel".
		/// </summary>
		public void SetApplyButtonText()
		{
			this.btnApply.Text   = "Apply";
			this.btnRemove.Visible   = this.Dataset.AllowRemove && this.Dataset.DatasetSource.IsSaved;
			this.btnClose.Text  = (this.Dataset.DatasetSource.IsSaved && !this.IsModified) ? "Close" : "Cancel";
			this.btnApply.Enabled = !this.Dataset.DatasetSource.IsSaved || this.Modified;
		}

        private void btnApply_Click(object sender, EventArgs e)
        {
            AddinInstance.Execute(delegate()
                {
                    // The pane closes only when ApplyChanges returns true, so a validation error
                    // leaves it open with the message shown.
                    if(this.ApplyChanges())
                    {
                        this.Close();
                    }
                });
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            AddinInstance.Execute(delegate()
                {
                    // The controller is kept in a local so that Remove still reaches the source
                    // even if closing clears this.Dataset. Modified is cleared first so that
                    // IsModified reports false while the pane closes.
                    DatasetController dsCtrl = this.Dataset;
					this.Modified = false;

                    this.Close();
                    dsCtrl.DatasetSource.Remove();
                });
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            AddinInstance.Execute(this.Close);
        }


		/// <summary>
		/// Checks each continuous variable that has scale suggestions. Its suggestions must be
		/// valid, and when both minimum and maximum are set, the range divided by the units must be
		/// a whole number. For example, min 0, max 10 and units 2.5 gives 4 and passes, while units
		/// 3 gives 3.33 and fails.
		/// </summary>
		private bool Validate()
		{
			bool ok = base.Validate();

			foreach(Variable varSource in this.Dataset.Variables)
			{
				if(varSource.Scale.IsContinuous())
				{
					if(!varSource.Quantity.HasNoScaleSuggestions)		// if everything is NaN it's the same as no suggestions
					{
						if(!varSource.Quantity.HasValidScaleSuggestions)
						{
							// Before throwing, the offending variable is selected, highlighted and
							// notified immediately, so the error appears next to its values. The
							// exception names SelectedVariablesSuggestedMin so that the UI can
							// attach it to that field.
							this.Dataset.SetSelectedVariables(varSource, true, true);
							throw new PropertyException(this.Dataset, "SelectedVariablesSuggestedMin", new Exception("Minimum, Maximum, or Minimum Maximum & Units must be specified."));
						}

						if((!double.IsNaN(varSource.Quantity.SuggestedMax) && !double.IsNaN(varSource.Quantity.SuggestedMin)) && !Maths.IsInteger((varSource.Quantity.SuggestedMax - varSource.Quantity.SuggestedMin) / varSource.Quantity.SuggestedUnits))
						{
							this.Dataset.SetSelectedVariables(varSource, true, true);
							throw new PropertyException(this.Dataset, "SelectedVariablesSuggestedMin", new Exception("Units must be a factor of the range between the Minimum and Maximum."));
						}
					}
				}
			}
			return ok;
		}

        /// <summary>
        /// Returns true only after a successful Store. A PropertyException is shown through the UI
        /// and yields false, while any other exception propagates to the caller.
        /// </summary>
        public bool ApplyChanges()
        {
			try
			{
				if(this.Validate())
				{
					this.Dataset.DatasetSource.Store();
					this.Modified = false;

					// Called explicitly because the Modified setter refreshes only on a change. A
					// first store changes IsSaved even when Modified was already false.
					this.SetApplyButtonText();

					return true;
				}
			}
			catch(PropertyException exception)
			{
				this.UI.ShowException(exception);
			}
			return false;
        }

        #region IDatasetEvents members

        void IDatasetEvents.DatasetSourceChanged()
        {
            // Invalidate(true) repaints the pane together with all its child controls. Variable
            // additions, removals and data changes trigger no repaint here.
            this.Invalidate(true);
        }

        void IDatasetEvents.DatasetChanged()
        {
            this.Invalidate(true);
        }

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

        #endregion



        #region IDesignOnly code

        private void InitializeComponent()
        {
            this.btnClose = new IxmeRa.UI.Windows.Controls.ButtonControl();
            this._container = new IxmeRa.UI.Windows.Controls.PanelControl();
            this.btnApply = new IxmeRa.UI.Windows.Controls.ButtonControl();
            this.btnRemove = new IxmeRa.UI.Windows.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.CausesValidation = false;
            this.btnClose.Location = new System.Drawing.Point(222, 574);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2001;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // _container
            // 
            this._container.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._container.Location = new System.Drawing.Point(0, 0);
            this._container.Name = "_container";
            this._container.Size = new System.Drawing.Size(300, 568);
            this._container.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.Location = new System.Drawing.Point(141, 574);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2000;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnRemove.Location = new System.Drawing.Point(3, 574);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 2002;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);

            this._controlContainer.Controls.Add(btnRemove);
            this._controlContainer.Controls.Add(this.btnApply);
            this._controlContainer.Controls.Add(this._container);
            this._controlContainer.Controls.Add(this.btnClose);

            this.Name = "AnalysisTaskPane";
            this.MinimumSize = new System.Drawing.Size(240, 200);
            this.Size = new System.Drawing.Size(300, 600);

            this.ResumeLayout(false);
        }

	    #endregion

        /// <summary>
        /// Exposes the dataset and the current variable selection as named properties. Most setters
        /// mark the owning pane Modified and raise PropertyChanged with the affected names.
        /// </summary>
        public class DatasetController : INotifyPropertyChanged
        {
            public DatasetController(DatasetTaskPane dp, ExcelDatasetSource ds)
            {
                this.DatasetSource = ds;
                this.DatasetPanel = dp;
            }

			/// <summary>
			/// _settingSelectedVariables blocks re-entry into SetSelectedVariables.
			/// _propertyNotificationPending allows only one queued selection notification at a
			/// time.
			/// </summary>
			private bool _settingSelectedVariables;
			private bool _propertyNotificationPending;

			public bool AllowRemove = true;

            public readonly DatasetTaskPane DatasetPanel;
            public readonly ExcelDatasetSource DatasetSource;

			/// <summary>
			/// Combines the data ranges of the selected variables with += and selects the result,
			/// using the underlying variable's range for a transformed variable. It then opens
			/// Excel's built-in number format dialog.
			/// </summary>
			public void ApplyFormat()
			{
				using(Application.DisableEvents())
				{
					Range addr = null;
					foreach(Variable var in this.SelectedVariables)
					{
						if(var is TransformedVariable)
						{
							addr += ((ExcelVariableSource)((TransformedVariable)var).UnderlyingVariable.Source).DataRange;	  
						}
						else
						{
							addr += ((ExcelVariableSource)var.Source).DataRange;
						}
					}
					if(addr != null)
					{
						addr.Select();
					}
					Application.Instance.ShowDialog(Microsoft.Office.Interop.Excel.XlBuiltInDialog.xlDialogFormatNumber);
				}
			}

            public Dataset Dataset
            {
                get
                {
                    return this.DatasetSource.Dataset;
                }
            }
            public string DatasetName
            {
                get
                {
                    return this.Dataset.Name;
                }
                set
                {
                    if (this.Dataset.Name != value)
                    {
                        this.Dataset.Name = value;
                        this.DatasetPanel.Modified = true;
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "DatasetName" });
                    }
                }
            }
            public int DatasetHeaderRows
            {
                get
                {
                    return this.DatasetSource.HeaderRowCount;
                }
                // Besides its own name, the notification names Variables and Dataset, so views
                // bound to those read them again. The header range is then selected with events
                // off so the user can see the new header rows.
                set
                {
                    if (this.DatasetSource.HeaderRowCount != value)
                    {
                        this.DatasetSource.HeaderRowCount = value;
                        NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "DatasetHeaderRows", "Variables", "Dataset" });

                        using (Application.DisableEvents())
						{
							this.DatasetSource.HeaderRange.Select();
						}

                        this.DatasetPanel.Modified = true;
                    }
                }
            }
            public string DatasetRange
            {
                get
                {
                    return this.DatasetSource.Range.AddressA1;
                }
            }

			public bool FirstColumnIsLabel
			{
				get
				{
					return this.DatasetSource.FirstColumnIsLabel;
				}
				set
				{
					if(this.DatasetSource.FirstColumnIsLabel != value)
					{
						this.DatasetSource.FirstColumnIsLabel = value;
						this.DatasetPanel.Modified = true;

						NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "FirstColumnIsLabel" });
					}
				}
			}

            /// <summary>
            /// Builds a new collection from the dataset on every read, so callers never hold the
            /// controller's own list.
            /// </summary>
            public Variables Variables
            {
                get
                {
                    Variables vars = new Variables();
                    vars.Add(this.Dataset);
                    return vars;
                }
            }

            private Variables _selectedVariables = new Variables();
            public Variables SelectedVariables
            {
                get
                {
                    return this._selectedVariables;
                }
                set
                {
                    // A value equal in contents and order is ignored. Otherwise the new selection
                    // is always highlighted in the sheet.
                    if((this._selectedVariables == null) || !CollectionHelpers.ContainsSameInSameOrder(value, this._selectedVariables))
					{
						this.SetSelectedVariables(value, true);
                    }
                }
            }

			/// <summary>
			/// Does nothing when called from within itself, for example when a notification makes
			/// the UI write SelectedVariables back. It stores the selection, optionally highlights
			/// the ranges, rebuilds the codings, and queues one change notification on the UI
			/// thread.
			/// </summary>
			public void SetSelectedVariables(Variables value, bool highlightRanges, bool fireEventImmediately = false)
			{
                if (!this._settingSelectedVariables)
                {
                    try
                    {
						this._settingSelectedVariables = true;

                        this._selectedVariables = value;

						if(highlightRanges && (value != null))
						{
							using(Application.DisableEvents())
							{
								Range addr = null;
								foreach(Variable var in value)
								{
									// Missing variables and variables without an Excel source
									// contribute no range to the highlight.
									if(!var.IsMissing && (var.Source is ExcelVariableSource))
									{
										ExcelVariableSource varSource = (ExcelVariableSource)var.Source;
										addr += varSource.DataRange;
									}
								}

								if(addr != null)
								{
									addr.Select();
								}
							}
						}

						this.DetermineCodings();

                        // While a notification is still queued, later calls add none. The queued
                        // notification reads the properties when it runs, so it reports the latest
                        // selection. fireEventImmediately is passed through to InvokeUIThread.
                        if(!this._propertyNotificationPending)
                        {
							this._propertyNotificationPending = true;
							ApplicationBase.Instance.InvokeUIThread(delegate()
								{
									try
									{
										// The guard is set again inside the delegate, so
										// selections the UI writes back while handling the
										// notification are ignored.
										this._settingSelectedVariables = true;

										NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "SelectedVariables", "SelectedVariablesNames", "SelectedVariablesScale", "HasSelectedVariables", 
										"HasSelectedVariable", "SelectedVariableContainsLabels", "IsSelectedVariablesScaleContinuous", 
										"SelectedVariablesSuggestedMin", "SelectedVariablesSuggestedMax", "SelectedVariablesSuggestedUnits" });
									}
									finally
									{
										this._propertyNotificationPending = false;
										this._settingSelectedVariables = false;
									}
								}, fireEventImmediately);
						}
					}
					finally
					{
						// Clears the guard for this call. The queued delegate clears it again
						// after its own notification.
						this._settingSelectedVariables = false;
					}
                }
			}

            public bool HasSelectedVariables
            {
				get
                {
					return this.SelectedVariables.Count > 0;
                }
            }
            public bool HasSelectedVariable
            {
                get
                {
                    return this.SelectedVariables.Count == 1;
                }
            }

            public bool SelectedVariableContainsLabels
            {
                get
                {
                    // True when the selection includes the dataset's labels variable.
                    return this._selectedVariables.Contains(this.Dataset.Labels);
                }
                set
                {
					// Requires exactly one selected variable. True makes that variable the labels
					// variable, and false clears the labels. Modified is set only when the labels
					// variable actually changes.
					Verify.Assert(this.HasSelectedVariable);
					Variable labelsVar = value ? this.SelectedVariables[0] : null;
					if (this.Dataset.Labels != labelsVar)
					{
						this.DatasetPanel.Modified = true;
					}
					this.Dataset.Labels = labelsVar;
                }
            }

			public string SelectedVariablesNames
			{
				get
				{
					return StringHelpers.MakeList(this.SelectedVariables, delegate(Variable var)
						{
							return var.Quantity.FullName;
						});
				}
			}

            /// <summary>
            /// Returns the distinct scales in order of first appearance, so a one-element array
            /// means every selected variable shares that scale.
            /// </summary>
            public MeasurementScale[] SelectedVariablesScale
            {
                get
                {
                                    List<MeasurementScale> scales = new List<MeasurementScale>();
                    for (int idx = 0; idx < this.SelectedVariables.Count; idx++)
                    {
                        scales.AddOnce(this.SelectedVariables[idx].Scale);
                    }
                    return scales.ToArray();
                }
                set
                {
					// Requires exactly one scale, applies it to every selected variable, and then
					// rebuilds the codings, since categorical status may have changed.
					Verify.Assert(value.Length == 1);
					for(int idx = 0; idx < this.SelectedVariables.Count; idx++)
					{
						this.SelectedVariables[idx].SetScale(value[0], true);
					}
					this.DatasetPanel.Modified = true;
					this.DetermineCodings();

					NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "IsSelectedVariablesScaleContinuous" });
                }
            }
            bool IsSelectedVariablesScaleContinuous
            {
                get
                {
					return CollectionHelpers.AllMatch(this.SelectedVariables, delegate(Variable v)
						{
							return v.Scale.IsContinuous();
						});
                }
            }

			/// <summary>
			/// Reduces the selected variables' values through CollectionHelpers.SingleOrDefault
			/// with NaN as the fallback. The setter writes the value to every selected variable and
			/// raises no PropertyChanged. The maximum and units properties below follow the same
			/// pattern.
			/// </summary>
			public double SelectedVariablesSuggestedMin
			{
				get
				{
					return CollectionHelpers.SingleOrDefault(CollectionHelpers.Select(this.SelectedVariables, delegate(Variable v)
						{
							return v.Quantity.SuggestedMin;
						}), double.NaN);
				}
				set
				{
					CollectionHelpers.ForEach(this.SelectedVariables, delegate(Variable v)
						{
							v.Quantity.SuggestedMin = value;
						});
					this.DatasetPanel.Modified = true;
				}
			}
			public double SelectedVariablesSuggestedMax
			{
				get
				{
					return CollectionHelpers.SingleOrDefault(CollectionHelpers.Select(this.SelectedVariables, delegate(Variable v)
						{
							return v.Quantity.SuggestedMax;
						}), double.NaN);
				}
				set
				{
					CollectionHelpers.ForEach(this.SelectedVariables, delegate(Variable v)
						{
							v.Quantity.SuggestedMax = value;
						});
					this.DatasetPanel.Modified = true;
				}
			}
			public double SelectedVariablesSuggestedUnits
			{
				get
				{
					return CollectionHelpers.SingleOrDefault(CollectionHelpers.Select(this.SelectedVariables, delegate(Variable v)
						{
							return v.Quantity.SuggestedUnits;
						}), double.NaN);
				}
				set
				{
					CollectionHelpers.ForEach(this.SelectedVariables, delegate(Variable v)
						{
							v.Quantity.SuggestedUnits = value;
						});
					this.DatasetPanel.Modified = true;
				}
			}


			public CodingsController SelectedVariablesCodings
			{
				get
				{
					return this.codings;
				}
			}
			private CodingsController codings = null;
			/// <summary>
			/// Creates a new CodingsController on every call when the condition holds, sets it to
			/// null otherwise, and always raises SelectedVariablesCodings.
			/// </summary>
			private void DetermineCodings()
			{
				// use the Values here since the detection of Categorical Values occurs only after the base scale is Categorical
				if(this.HasSelectedVariable && this.SelectedVariables[0].Scale.IsCategorical() && this.SelectedVariables[0].Values.Scale.IsCategorical())
				{
					this.codings = new CodingsController(this, (ExcelVariableSource)this.SelectedVariables[0].Source);
				}
				else
				{
					this.codings = null;
				}
				NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "SelectedVariablesCodings" });
			}

            public event PropertyChangedEventHandler PropertyChanged;
		}


		/// <summary>
		/// Edits the codings of one Excel variable source through CodingsBindingList and reports
		/// each change to the owning pane's Modified flag.
		/// </summary>
		public class CodingsController : INotifyPropertyChanged
		{
			CodingsBindingList _codings;

			public CodingsController(DatasetController ds, ExcelVariableSource source)
			{
				this.Dataset = ds;
				this.Source = source;

				this._codings = new CodingsBindingList(this, this.Source.Variable.Values.Codings);
			}

			public CodingsBindingList Codings
			{
				get
				{
					return this._codings;
				}
                set
                {
                    this._codings = value;
                }
			}
            private List<Coding> _selectedCodings;

            public void Add()
			{
				this.Codings.AddNew();
			}
			/// <summary>
			/// Each removal goes through CodingsBindingList.RemoveItem, which also deletes the
			/// coding from the underlying Codings.
			/// </summary>
			public void Remove()
			{
				if(this.HasSelectedCodings)
				{
					foreach(Coding c in this._selectedCodings)
					{
						this.Codings.Remove(c);
					}
				}
			}

			/// <summary>
			/// Re-extracts the source's values, then brings the list back in line with the codings
			/// that result.
			/// </summary>
			public void Rescan()
			{
				this.Source.Reextract();
				this.Codings.ResetList();
				NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "SelectedCodings" });
			}

			public System.Collections.IList SelectedCodings
			{
				get
				{
					return this._selectedCodings;
				}
				set
				{
					// The setter stores a copy, so assigning back the list returned by the getter
					// is a no-op. Any other list, even one with the same items, is copied again
					// and triggers notifications.
					if(!object.ReferenceEquals(this._selectedCodings, value))
					{
						this._selectedCodings = new List<Coding>(value.ChangeIteratorType<Coding>());

						NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "HasSelectedCodings", "SelectedCodings" });
					}
				}
			}
			bool HasSelectedCodings
			{
				get
				{
					return (this._selectedCodings != null) && (this._selectedCodings.Count > 0);
				}
			}

			/// <summary>
			/// A coding with neither a value nor a name is dropped. With auto-sort on, the source
			/// codings are sorted and the list is rebuilt to the new order. The pane is marked
			/// Modified in every case.
			/// </summary>
			void Changed(Coding coding)
			{
				if(coding != null)
				{
					if(!coding.HasValue && !coding.HasName)
					{
						this.Codings.Remove(coding);
					}
				}
				if(this.SortCodings)
				{
					this.Source.Codings.Sort();
					this.Codings.ResetList();
				}
				this.Dataset.DatasetPanel.Modified = true;
			}

			public bool AssignStyles
			{
				get
				{
					return this.Source.Codings.HasCustomStyles;
				}
				set
				{
					if(this.Source.Codings.HasCustomStyles != value)
					{
						this.Source.Codings.HasCustomStyles = value;
						this.Dataset.DatasetPanel.Modified = true;

						NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "AssignStyles" });
					}
				}
			}
			public bool SortCodings
			{
				get
				{
					return this.Source.Codings.AutoSort;
				}
				set
				{
					if(this.Source.Codings.AutoSort != value)
					{
						this.Source.Codings.AutoSort = value;
						this.Dataset.DatasetPanel.Modified = true;

						// The list is rebuilt so that it follows the new sort setting.
						this.Codings.ResetList();

						NotifyPropertyChangedHelpers.NotifyPropertyChanged(this, this.PropertyChanged, new string[] { "SortCodings" });
					}
				}
			}

            public readonly DatasetController Dataset;
			public readonly ExcelVariableSource Source;

            public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A BindingList that mirrors a Codings collection. The _buildingList flag separates
        /// rebuilds from user edits, so only user edits are written back and mark the pane
        /// Modified.
        /// </summary>
        public class CodingsBindingList : BindingList<Coding>
        {
            public CodingsBindingList(CodingsController cc, Codings codings)
            {
                this.CodingsController = cc;
                this.Codings = codings;
                this.ResetList();
            }

            bool _buildingList;

            public readonly Codings Codings;
            public readonly CodingsController CodingsController;

            /// <summary>
            /// Rebuilds only when the order or contents differ from Codings. List events are off
            /// during the rebuild, and a single Reset event is raised afterwards.
            /// </summary>
            public void ResetList()
            {
                try
                {
                    this._buildingList = true;

					if(!this.ContainsSameInSameOrder(this.Codings))
					{
						this.RaiseListChangedEvents = false;
						this.Clear();
						foreach(Coding coding in this.Codings)
						{
							this.Add(coding);
						}
						this.RaiseListChangedEvents = true;
						this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
					}
				}
                finally
                {
                    this._buildingList = false;
                }
            }

			/// <summary>
			/// A user insertion, including AddNew, is written into Codings at the same index before
			/// the list itself changes.
			/// </summary>
			protected override void InsertItem(int index, Coding item)
			{
                if (!this._buildingList)
                {
                    this.Codings.Insert(index, item);
                    this.CodingsController.Dataset.DatasetPanel.Modified = true;
                }
                base.InsertItem(index, item);
			}
            protected override void RemoveItem(int index)
			{
                if (!this._buildingList)
                {
                    // this[index] must be read before base.RemoveItem drops the item, or the wrong
                    // coding would be removed from Codings.
                    this.Codings.Remove(this[index]);
                    this.CodingsController.Dataset.DatasetPanel.Modified = true;
                }
                base.RemoveItem(index);
			}
        }
    }
        private System.ComponentModel.IContainer components;
        private IxmeRa.UI.Windows.Controls.ButtonControl btnRemove;
        private IxmeRa.UI.Windows.Controls.ButtonControl btnClose;
        private IxmeRa.UI.Windows.Controls.ButtonControl btnApply;
        /// <summary>
        /// Holds the controls generated from the XML definition. The buttons below it sit in
        /// _controlContainer.
        /// </summary>
        public IxmeRa.UI.Windows.Controls.PanelControl _container;

    }
}
