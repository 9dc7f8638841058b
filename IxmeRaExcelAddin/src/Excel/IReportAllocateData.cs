/*
 * Implementers return a Range for the row count passed as cRows.
 */
namespace IxmeRa.ExcelAddin.Excel
{
    public interface IReportAllocateData
    {
        Range AllocateData(int cRows);
    }
}
