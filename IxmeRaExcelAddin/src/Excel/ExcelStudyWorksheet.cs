using IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// A study and its worksheet. A new study gets a new worksheet of its own at once (after the
    /// active worksheet), which is deleted again when the study is cancelled before it is created
    /// (DeleteWorksheetOnCancel); until then the study has no output worksheet.
    /// </summary>
    public class ExcelStudyWorksheet : IExcelWorksheet
    {
        /// <summary>
        /// A new study, on a new worksheet added after the active worksheet; the add-in's sheet
        /// events do not run for it.
        /// </summary>
        public ExcelStudyWorksheet(Study study)
        {
            Study = study;
            Worksheet active = Application.Instance.ActiveWorksheet;
            using (Application.DisableEvents())
            {
                Worksheet = active.Workbook.AddWorksheetAfter(active);
            }
            DeleteWorksheetOnCancel = true;
        }

        public Study Study { get; private set; }

        public Worksheet Worksheet { get; private set; }

        /// <summary>
        /// The worksheet was added for a study not yet created, and goes when it is cancelled.
        /// </summary>
        public bool DeleteWorksheetOnCancel { get; set; }

        /// <summary>
        /// The study has been created on its worksheet, which still exists.
        /// </summary>
        public bool HasOutputWorksheet
        {
            get { return !DeleteWorksheetOnCancel && !Worksheet.IsNull && Worksheet.IsValid; }
        }

        /// <summary>
        /// Deletes the worksheet added for a study that was not created; the study has no
        /// worksheet afterwards.
        /// </summary>
        public void DiscardNewWorksheet()
        {
            if (DeleteWorksheetOnCancel && !Worksheet.IsNull && Worksheet.IsValid)
            {
                using (Application.DisableEvents())
                {
                    Worksheet.Delete();
                }
            }
            Worksheet = Worksheet.Null;
            DeleteWorksheetOnCancel = false;
        }
    }
}
