/*
 * Keeps one add-in session: the dataset source, an optional study, the analysis controller, the
 * output worksheets of its analyses, and up to three task panes (dataset, analysis, study). The
 * output worksheets form a chain in which each is placed after the previous shown analysis, and
 * the first after the study or the dataset. Closing the analysis or study pane ends in
 * DiscardState. Closing the dataset pane discards the state only when no study or controller
 * depends on the dataset. A worksheet-to-analysis association set by
 * AssociateAnalysisWithWorksheet overrides the list lookup until it is cleared.
 */
using System;
using System.Collections.Generic;

using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.UI;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.ExcelAddin
{
	public partial class Addin : ApplicationBase, IExcelAddin
	{
		#region State
		public partial class State : IDisposable
		{
			/// <summary>
			/// DiscardState calls AllowChanges on this source before setting it to null.
			/// </summary>
			public ExcelDatasetSource DatasetSource;
			public ExcelStudyWorksheet Study;

			/// <summary>
			/// Associates the active analysis with a worksheet until SwitchSheet is called.
			/// </summary>
			public void AssociateAnalysisWithWorksheet(Worksheet worksheet, ExcelAnalysisWorksheet analysis, bool temporaryUntilSwitchSheet = true)
			{
				// Fields are rewritten only when the worksheet or the analysis differs, so
				// repeating the same pair keeps the earlier flag: a permanent association followed
				// by a temporary call with the same pair stays permanent.
				if ( _associatedAnalysisWorksheet != worksheet || _associatedAnalysis != analysis )
				{
					_associatedAnalysisWorksheet = worksheet;
					_associatedAnalysis = analysis;
					_temporaryAssociationUntilSwitchSheet = temporaryUntilSwitchSheet;
				}
			}

			/// <summary>
			/// Clears the temporary association of an analysis with a worksheet.
			/// </summary>
			public void ClearTemporaryActiveAnalysis( bool force=false )
			{
				// Without force, an association made with temporaryUntilSwitchSheet false
				// survives; force clears either kind.
				if ( force || _temporaryAssociationUntilSwitchSheet )
				{
					_associatedAnalysisWorksheet = Worksheet.Null;
					_associatedAnalysis = null;
					_temporaryAssociationUntilSwitchSheet = false;
				}
			}

			public AnalysisController AnalysisController
			{
				get; set;
			}

			/// <summary>
			/// Gets the analysis associated with the worksheet.
			/// </summary>
			public ExcelAnalysisWorksheet GetAnalysisForWorksheet( Worksheet sheet )
			{
				// The IsNull check keeps a cleared association from matching a null sheet and
				// returning null before the list is searched.
				if (!_associatedAnalysisWorksheet.IsNull && _associatedAnalysisWorksheet == sheet )
				{
					return _associatedAnalysis;
				}
				// List.Find returns null when no entry matches.
				return AnalysisWorksheets.Find(a => a.Worksheet == sheet);
			}

			/// <summary>
			/// Finds the worksheet associated with an analysis.
			/// </summary>
			public ExcelAnalysisWorksheet GetWorksheetForAnalysis(Analysis analysis)
			{
				return AnalysisWorksheets.Find(a => a.Analysis == analysis);
			}

			/// <summary>
			/// Finds or creates a worksheet for analysis.
			/// </summary>
			public ExcelAnalysisWorksheet GetOrCreateWorksheetForAnalysis(Analysis analysis)
			{
				var worksheet = GetWorksheetForAnalysis(analysis);
				if (worksheet == null)
				{
					// Predecessors are created first by recursion, in controller order. For
					// analyses [A, B, C] with none created, asking for C creates A after the
					// dataset source, then B after A, then C after B, and the list ends A, B, C.
					var index = AnalysisController._Analyses.IndexOf(analysis);
					AnalysisWorksheets.Add(worksheet=new ExcelAnalysisWorksheet(analysis, index!=0 ? GetOrCreateWorksheetForAnalysis(AnalysisController._Analyses[index-1]) : (IExcelWorksheet)DatasetSource ));
				}
				return worksheet;
			}

			/// <summary>
			/// Discards the analysis worksheets.
			/// </summary>
			public void ResetWorksheetsForAnalyses()
			{
				AnalysisWorksheets.Clear();
			}

			/// <summary>
			/// List of available worksheets.
			/// </summary>
			public IEnumerable<Worksheet> IterateWorksheets()
			{
				// The study's sheet is listed only once it is no longer marked for deletion on
				// cancel, and analysis sheets only while valid.
				if ( Study != null && !Study.DeleteWorksheetOnCancel )
					yield return Study.Worksheet;
				foreach ( var analysis in AnalysisWorksheets )
					if ( analysis.Worksheet.IsValid )
						yield return analysis.Worksheet;
			}

			/// <summary>
			/// True if valid.
			/// </summary>
			public bool IsValid
			{
				get
				{
					return _isValid;
				}
			}

			/// <summary>
			/// Dataset pane is checked first; the study pane is never returned; null when no pane
			/// is bound to the worksheet.
			/// </summary>
			internal TaskPane GetTaskPane( Worksheet worksheet )
			{
				if (TaskPaneDataset != null && TaskPaneDataset.Content.Worksheet == worksheet)
				{
					return TaskPaneDataset;
				}
				if ( TaskPaneAnalysis != null && TaskPaneAnalysis.Content.Worksheet == worksheet)
				{
					return TaskPaneAnalysis;
				}
				return null;
			}

			/// <summary>
			/// Discards the state.
			/// </summary>
			internal void DiscardState()
			{
				// A study sheet still marked for deletion on cancel is discarded before the
				// reference is dropped.
				if (Study != null && Study.DeleteWorksheetOnCancel)
				{
					Study.DiscardNewWorksheet();
				}
				// Nothing here sets _isValid back to true once it is cleared.
				_isValid = false;
				_associatedAnalysis = null;
				_associatedAnalysisWorksheet = Worksheet.Null;
				Study = null;
				if ( DatasetSource != null )
					DatasetSource.AllowChanges();
				DatasetSource = null;
				AnalysisController = null;
				AnalysisWorksheets.Clear();
			}

			/// <summary>
			/// Makes sure that only an appropriate task pane is visible at any one time.
			/// </summary>
			public void ShowActiveTaskPanes( Worksheet worksheet, Addin.WorksheetState active)
			{
				// Invalid panes are disposed first, so the checks below only touch live panes.
				DiscardInvalidTaskPanes();
				var window = Application.Instance.ActiveWindow;
				var visibleDataset = false;
				if (TaskPaneDataset != null)
				{
					TaskPaneDataset.Visible = visibleDataset = TaskPaneDataset.Content.Worksheet == worksheet && TaskPaneDataset.Window == window;
				}
				if (TaskPaneAnalysis != null)
				{
					// The assignment is the condition. The dataset pane takes precedence: when it
					// is shown for this sheet, the analysis pane is hidden. Otherwise the analysis
					// pane shows, and is switched to the active analysis, only if one is active
					// and the pane is in this window.
					if ( TaskPaneAnalysis.Visible = !visibleDataset && active.AnalysisWorksheet != null && TaskPaneAnalysis.Window == window )
					{
						TaskPaneAnalysis.Content.ChangeAnalysis(active.AnalysisWorksheet);
					}
				}
				if ( TaskPaneStudy != null)
				{
					// The study pane's visibility does not depend on the other two panes.
					TaskPaneStudy.Visible = TaskPaneStudy.Content.Worksheet == worksheet && TaskPaneStudy.Window == window;
				}
			}

			/// <summary>
			/// Shows the dataset task pane.
			/// </summary>
			public void ShowDatasetTaskPane()
			{
				Verify.Assert( DatasetSource != null );
				if (TaskPaneDataset == null)
				{
					// The pane is created once and reused. Its handlers are attached here and
					// removed in DiscardDatasetTaskPane.
					TaskPaneDataset = new TaskPane<DatasetTaskPane>("Dataset", new DatasetTaskPane(DatasetSource), TaskPane.DefaultWidth);
					TaskPaneDataset.Closing += TaskPaneDataset_Closing;
					TaskPaneDataset.VisibleChanged += TaskPaneDataset_VisibleChanged;
				}
				// The remove button is offered only when no study or analysis controller depends
				// on the dataset.
				TaskPaneDataset.Content.ShowRemoveButton(Study == null && AnalysisController == null);
				// The analysis pane is hidden so the two do not show together; IsValid guards
				// against a disposed pane.
				if (TaskPaneAnalysis != null && TaskPaneAnalysis.IsValid)
				{
					TaskPaneAnalysis.Visible = false;
				}
				TaskPaneDataset.Visible = true;
			}

			bool TaskPaneDataset_Closing()
			{
				return CloseDatasetTaskPane();
			}

			void TaskPaneDataset_VisibleChanged(object sender, EventArgs e)
			{
			}

			public bool CloseDatasetTaskPane(bool prompt = true)
			{
				if (TaskPaneDataset == null)
				{
					return true;
				}
				// prompt false skips CheckCanDispose. A refusal leaves everything in place and
				// returns false, which the Closing handler passes back.
				if (prompt == false || TaskPaneDataset.CheckCanDispose())
				{
					// With a study or controller depending on the dataset, unsaved edits are
					// reverted and the controller revalidated, ignoring its exceptions, and the
					// state is kept. Otherwise the whole state is discarded.
					if ( Study != null || AnalysisController != null )
					{
						DatasetSource.RevertToPersistentState();
						Exceptions.Ignore(() => AnalysisController.Validate());
                    }
					else
					{
						DiscardState();
					}
					DiscardDatasetTaskPane();
					return true;
				}
				return false;
			}


			void DiscardDatasetTaskPane()
			{
				if ( TaskPaneDataset != null )
				{
					// Handlers are removed and the field is nulled, so HasOpenTaskPane can turn
					// false and the next ShowDatasetTaskPane builds a fresh pane.
					TaskPaneDataset.Closing -= TaskPaneDataset_Closing;
					// Visibility is changed only on a pane that is still valid.
					if (TaskPaneDataset.IsValid)
					{
						TaskPaneDataset.Visible = false;
					}
					TaskPaneDataset.VisibleChanged -= TaskPaneDataset_VisibleChanged;
					TaskPaneDataset.Dispose();
					TaskPaneDataset = null;
				}
			}

			public void ShowAnalysisTaskPane(ExcelAnalysisWorksheet analysis, bool show=true)
			{
				Verify.Assert(analysis != null && analysis.Analysis != null);
				if (TaskPaneAnalysis == null)
				{
					// The title comes from the analysis's controller at creation. Later calls keep
					// the pane and only swap its analysis.
					TaskPaneAnalysis = new TaskPane<AnalysisTaskPane>(analysis.Analysis._Controller.Title, new AnalysisTaskPane(this, analysis, AddinInstance.GetUI(analysis.Analysis)), TaskPane.DefaultWidth);
					TaskPaneAnalysis.Closing += TaskPaneAnalysis_Closing;
					TaskPaneAnalysis.VisibleChanged += TaskPaneAnalysis_VisibleChanged;
				}
				else
				{
					TaskPaneAnalysis.Content.ChangeAnalysis(analysis);
				}
				// Exceptions shown for an earlier analysis are cleared on every call.
				TaskPaneAnalysis.Content.UI.ClearExceptions();
				// show false prepares the pane without displaying it.
				TaskPaneAnalysis.Visible = show;
			}

			bool TaskPaneAnalysis_Closing()
			{
				return CloseAnalysisTaskPane();
			}

			void TaskPaneAnalysis_VisibleChanged(object sender, EventArgs e)
			{
			}

			public bool CloseAnalysisTaskPane(bool prompt = true)
			{
				if (TaskPaneAnalysis == null)
				{
					return true;
				}
				// Closing this pane clears the whole state, while the other panes are left open.
				if (prompt == false || TaskPaneAnalysis.CheckCanDispose())
				{
					DiscardAnalysisTaskPane();
					DiscardState();
					return true;
				}
				return false;
			}


			void DiscardAnalysisTaskPane()
			{
				if (TaskPaneAnalysis != null)
				{
					TaskPaneAnalysis.Closing -= TaskPaneAnalysis_Closing;
					if (TaskPaneAnalysis.IsValid)
					{
						TaskPaneAnalysis.Visible = false;
					}
					TaskPaneAnalysis.VisibleChanged -= TaskPaneAnalysis_VisibleChanged;
					TaskPaneAnalysis.Dispose();
					TaskPaneAnalysis = null;
				}
			}

			public void ShowStudyTaskPane()
			{
				Verify.Assert(Study != null);
				if (TaskPaneStudy == null)
				{
					// A study has no options of its own to show (the initialisation builds no UI for
					// it): its pane holds an empty UI bound to it, with its Create and Cancel buttons.
					var ui = new IxmeRa.UI.Windows.UIContainer(new IxmeRa.UI.Windows.XML.UIDefinition(), null, null, new ValueExpression(null, Study.Study));
					// The study pane uses the wide default width.
					TaskPaneStudy = new TaskPane<StudyTaskPane>("Study", new StudyTaskPane(this, ui), TaskPane.DefaultWidthWide);
					TaskPaneStudy.Closing += TaskPaneStudy_Closing;
					TaskPaneStudy.VisibleChanged += TaskPaneStudy_VisibleChanged;
				}
				TaskPaneStudy.Visible = true;
			}

			bool TaskPaneStudy_Closing()
			{
				return CloseStudyTaskPane();
			}

			void TaskPaneStudy_VisibleChanged(object sender, EventArgs e)
			{
			}

			public bool CloseStudyTaskPane(bool prompt = true)
			{
				if (TaskPaneStudy == null)
				{
					return true;
				}
				// Like the analysis pane, closing the study pane also clears the whole state.
				if (prompt == false || TaskPaneStudy.CheckCanDispose())
				{
					DiscardStudyTaskPane();
					DiscardState();
					return true;
				}
				return false;
			}


			void DiscardStudyTaskPane()
			{
				if (TaskPaneStudy != null)
				{
					TaskPaneStudy.Closing -= TaskPaneStudy_Closing;
					if (TaskPaneStudy.IsValid)
					{
						TaskPaneStudy.Visible = false;
					}
					TaskPaneStudy.VisibleChanged -= TaskPaneStudy_VisibleChanged;
					TaskPaneStudy.Dispose();
					TaskPaneStudy = null;
				}
			}

			/// <summary>
			/// Is True when any task pane is open.
			/// </summary>
			public bool HasOpenTaskPane
			{
				get { return TaskPaneDataset != null || TaskPaneStudy != null || TaskPaneAnalysis != null; }
			}

			/// <summary>
			/// A new State starts valid; DiscardState clears it.
			/// </summary>
			bool _isValid = true;
			internal TaskPane<DatasetTaskPane> TaskPaneDataset = null;
			internal TaskPane<AnalysisTaskPane> TaskPaneAnalysis = null;
			internal TaskPane<StudyTaskPane> TaskPaneStudy = null;
			Worksheet _associatedAnalysisWorksheet;
			ExcelAnalysisWorksheet _associatedAnalysis;
			bool _temporaryAssociationUntilSwitchSheet;
			/// <summary>
			/// Ordered as entries are added; emptied by ResetWorksheetsForAnalyses and
			/// DiscardState.
			/// </summary>
			public readonly List<ExcelAnalysisWorksheet> AnalysisWorksheets = new List<ExcelAnalysisWorksheet>();

			public void Dispose()
			{
				// All three panes are discarded before the state, and each discard method
				// tolerates a pane that is already null.
				DiscardDatasetTaskPane();
				DiscardAnalysisTaskPane();
				DiscardStudyTaskPane();
				DiscardState();
			}

			/// <summary>
			/// Each pane is checked on its own, so any number of them may be discarded in one call.
			/// </summary>
			internal void DiscardInvalidTaskPanes()
			{
				if ( TaskPaneAnalysis != null && !TaskPaneAnalysis.IsValid)
					DiscardAnalysisTaskPane();
				if (TaskPaneDataset != null && !TaskPaneDataset.IsValid)
					DiscardDatasetTaskPane();
				if (TaskPaneStudy != null && !TaskPaneStudy.IsValid)
					DiscardStudyTaskPane();
			}

			/// <summary>
			/// Hide any analyses where the worksheet has been deleted.
			/// </summary>
			public void HideDeletedAnalyses()
			{
				// Setting Show may change Modified, so the flag is saved and restored; hiding
				// alone leaves it as it was.
				var wasModified = AnalysisController.Modified;
				foreach ( var worksheet in AnalysisWorksheets )
				{
					if (!worksheet.HasOutputWorksheet)
					{
						worksheet.Analysis.Show = false;
					}
				}
				AnalysisController.Modified = wasModified;
			}

			public void SetupAnalysisWorksheets()
			{
				// The chain starts at the study when there is one, else at the dataset source.
				IExcelWorksheet current = Study == null ? DatasetSource : (IExcelWorksheet)Study;
				if ( AnalysisController != null )
				{
					foreach ( var analysis in AnalysisController._Analyses )
					{
						// Hidden analyses are skipped and do not advance current. With A shown, B
						// hidden and C shown, C is placed after A.
						if ( analysis.Show )
						{
							var output = GetWorksheetForAnalysis(analysis);
							if (output == null)
							{
								AnalysisWorksheets.Add(output = new ExcelAnalysisWorksheet(analysis, current));
							}
							else
							{
								// Existing worksheets are re-linked to their new predecessor
								// rather than recreated.
								output.WorksheetAfter = current;
							}
							current = output;
						}
					}
				}
			}

		}
		#endregion

		#region Incompatible Addins

		/// <summary>
		/// Disable and Found are not set by the constructor and start false.
		/// </summary>
		public class IncompatibleAddIn
		{
			public string Addin;
			public string Prompt;
			public string[] AddInProgIds;
			public bool Disable;
			public bool Found;

			/// <summary>
			/// The add-in (named addin) with any of the prog ids; prompt asks whether to disable it.
			/// </summary>
			public IncompatibleAddIn(string[] addInProgIds, string addin, string prompt)
			{
				AddInProgIds = addInProgIds;
				Addin = addin;
				Prompt = prompt;
			}
		}

		#endregion

		/// <summary>
		/// Gets a list of objects on context.
		/// </summary>
		public IEnumerable<object> GetContextObjects()
		{
			// Yields lazily in a fixed order (dataset, controller, active analysis), skipping any
			// that are null. Active is read when enumerated, not when called.
			if ( Active.DatasetSource != null )
			{
				yield return Active.DatasetSource.Dataset;
			}
			if ( Active.AnalysisController != null )
			{
				yield return Active.AnalysisController;
			}
			var activeAnalysis = ActiveWorksheetState;
			if (activeAnalysis != null && activeAnalysis.AnalysisWorksheet != null)
			{
				yield return activeAnalysis.AnalysisWorksheet.Analysis;
			}
		}

	}

}
