namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// A part of the add-in that owns a worksheet (a dataset, a study or an analysis); the add-in
    /// places new worksheets after the sheet of the one before.
    /// </summary>
    public interface IExcelWorksheet
    {
        Worksheet Worksheet { get; }
    }
}
