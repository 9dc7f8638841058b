using IxmeRa.Core;
using IxmeRa.Statistics;

namespace IxmeRa.Analyses.DiagnosticPerformance
{
    /// <summary>
    /// A contingency table as the report's crosstabs read it: its margins, its cells by [row,
    /// column], and the quantities of its rows and columns (also through Model).
    /// </summary>
    public class StateTable
    {
        public StateTable(ContingencyTable table, Quantity rowQuantity, Quantity columnQuantity)
        {
            Table = table;
            RowQuantity = rowQuantity;
            ColumnQuantity = columnQuantity;
        }

        public ContingencyTable Table { get; private set; }

        public Quantity RowQuantity { get; private set; }

        public Quantity ColumnQuantity { get; private set; }

        public StateTable Model
        {
            get { return this; }
        }

        public ContingencyTable.Margin RowTotals
        {
            get { return Table.RowTotals; }
        }

        public ContingencyTable.Margin ColumnTotals
        {
            get { return Table.ColumnTotals; }
        }

        public ContingencyTable.Cell this[int row, int column]
        {
            get { return Table[row, column]; }
        }
    }
}
