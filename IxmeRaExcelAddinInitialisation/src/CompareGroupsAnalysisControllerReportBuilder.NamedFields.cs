/*
 * Declares the named slots of a report-building helper. There is one field per report element:
 * sections numbered 1 to 53, tables 1 to 50, charts 1 to 7, crosstabs 1 and 2, and a final report
 * field. Each field is typed by a class nested under ReportDefinition. No field has an initializer
 * and no method appears here, so each holds its type's default value until some code assigns it,
 * and any reader must run after that assignment. Fields whose names share a prefix such as table2
 * are declared together, with the prefixed parts listed before the field that takes the bare
 * prefix.
 */
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin;
using IxmeRa.Services;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerReportBuilder
        {
            /// <summary>
            /// The type path shows containment: Axis is nested in ChartCellPlot, which is nested in
            /// ChartCell, which is nested in Chart. The chart1 group is six fields: three axes,
            /// then a plot, a cell and the chart. Every chart group from chart1 to chart7 repeats
            /// this exact shape and order, so a new chart group would be expected to follow it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart1Axis1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart1Axis2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart1Axis3;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot chart1Plot;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chart1Cell;
            internal IxmeRa.Analyses.ReportDefinition.Chart chart1;
            /// <summary>
            /// Table part fields are named tableN plus Row, Column, Note, Value or Databar and a
            /// number. That number counts only fields of the same kind within the same table, so by
            /// name table2Column5 is the fifth column field of table2, whatever notes or rows come
            /// before it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table1Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table1;
            /// <summary>
            /// Row fields appear only in the table2, table4, table5, table6, table22, table26,
            /// table29 and table31 groups. In each of them, the rows are declared ahead of every
            /// column field of that table.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table2Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table2Row2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column4;
            /// <summary>
            /// Note fields sit between column fields rather than in a block of their own. Here
            /// table2Note1 follows the fourth column and table2Note2 follows the sixth. The number
            /// of notes per table ranges from none, as in table1 and table3, to six, as in table30
            /// and table49.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table2Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column5;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column6;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table2Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column7;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column8;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column9;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column10;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column11;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table2Column12;
            /// <summary>
            /// table2 closes a group of two rows, twelve columns and two notes. Twelve is the most
            /// column fields of any table group here; the next largest is table3 with nine.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column5;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column6;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column7;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column8;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table3Column9;
            internal IxmeRa.Analyses.ReportDefinition.Table table3;
            /// <summary>
            /// crosstab1 is made of one CrosstabCell and two Dimension fields, with both types
            /// nested in Crosstab. The only other crosstab group, crosstab2, keeps the two
            /// dimensions but adds two values and has seven cells.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab1Cell1;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension crosstab1Dimension1;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension crosstab1Dimension2;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab crosstab1;
            /// <summary>
            /// Field declaration order only matters in C# when fields have initializers, and none
            /// of these do. The position of each section field after the content fields before it
            /// is therefore a layout convention and does not change how the fields are set up.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section section1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart2Axis1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart2Axis2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart2Axis3;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot chart2Plot;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chart2Cell;
            /// <summary>
            /// chart2 has no table or crosstab fields around it: it sits alone between section1 and
            /// section2, unlike the first block, which mixes a chart, three tables and a crosstab.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart chart2;
            internal IxmeRa.Analyses.ReportDefinition.Section section2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart3Axis1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart3Axis2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart3Axis3;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot chart3Plot;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chart3Cell;
            internal IxmeRa.Analyses.ReportDefinition.Chart chart3;
            /// <summary>
            /// AdditionalValue is nested directly under ReportDefinition rather than under Table,
            /// which is why the same type also serves crosstab2Value1 and crosstab2Value2. Each
            /// table group that has a value field declares it first, before its rows.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue table4Value;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table4Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table4Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table4Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table4Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table4Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table4Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table4Column3;
            /// <summary>
            /// table4 closes one value, one row, three columns and three notes, with the notes
            /// placed just before the third column. table5 and table6 repeat this layout field for
            /// field.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table4;
            internal IxmeRa.Analyses.ReportDefinition.Section section3;
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue table5Value;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table5Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table5Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table5Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table5Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table5Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table5Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table5Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table table5;
            internal IxmeRa.Analyses.ReportDefinition.Section section4;
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue table6Value;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table6Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table6Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table6Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table6Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table6Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table6Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table6Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table table6;
            /// <summary>
            /// section5, section6 and section7 are declared back to back with no other fields
            /// between them. The same happens for sections 8 and 9, 13 to 15, 18 and 19, 27 and 28,
            /// 38 and 39, 40 and 41, 44 and 45, 49 and 50, and 51 to 53.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section section5;
            internal IxmeRa.Analyses.ReportDefinition.Section section6;
            internal IxmeRa.Analyses.ReportDefinition.Section section7;
            /// <summary>
            /// table7 opens with a note before any column. Tables 14, 15, 16, 23, 42 to 46 and 49
            /// share this placement, while every other table with notes starts with a column.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table7Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table7Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table7Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table7;
            internal IxmeRa.Analyses.ReportDefinition.Section section8;
            internal IxmeRa.Analyses.ReportDefinition.Section section9;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table8Column1;
            /// <summary>
            /// table8 has a single column and no other parts. Tables 1, 8, 17, 19, 21, 24, 28 and
            /// 41 are the eight single-column groups.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table8;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table9Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table9Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table9Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table9Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table9Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table9Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table9Column4;
            /// <summary>
            /// table9 has three columns, three notes and then a fourth column. Tables 11, 12, 27
            /// and 32 repeat this layout exactly.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table9;
            internal IxmeRa.Analyses.ReportDefinition.Section section10;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table10Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table10Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table10Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table10Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table10Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table10Column3;
            /// <summary>
            /// table10 has two columns, three notes and then a third column, which is table4's
            /// layout without the value and row. Tables 20, 25, 47 and 48 share it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table10;
            internal IxmeRa.Analyses.ReportDefinition.Section section11;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table11Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table11Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table11Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table11Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table11Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table11Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table11Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table11;
            internal IxmeRa.Analyses.ReportDefinition.Section section12;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table12Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table12Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table12Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table12Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table12Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table12Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table12Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table12;
            internal IxmeRa.Analyses.ReportDefinition.Section section13;
            internal IxmeRa.Analyses.ReportDefinition.Section section14;
            internal IxmeRa.Analyses.ReportDefinition.Section section15;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table13Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table13Column2;
            /// <summary>
            /// table13 has just two column fields, with no notes, rows or values.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table13;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table14Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table14Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table14Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table14Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table table14;
            internal IxmeRa.Analyses.ReportDefinition.Section section16;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table15Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table15Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table15Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table15Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table15Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table15Column4;
            /// <summary>
            /// table15 differs from other note-first tables in having a second note between its
            /// first and second columns, and two further columns after that.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table15;
            internal IxmeRa.Analyses.ReportDefinition.Section section17;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table16Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table16Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table16Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table16;
            internal IxmeRa.Analyses.ReportDefinition.Section section18;
            internal IxmeRa.Analyses.ReportDefinition.Section section19;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table17Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table17;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table18Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table18Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table18Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table18Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table18Column2;
            /// <summary>
            /// table18 has one column, three notes and then a second column. table50 repeats this
            /// layout.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table18;
            internal IxmeRa.Analyses.ReportDefinition.Section section20;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table19Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table19;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table20Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table20Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table20Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table20Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table20Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table20Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table table20;
            internal IxmeRa.Analyses.ReportDefinition.Section section21;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table21Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table21;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table22Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table22Row2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table22Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table22Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table22Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table22Column4;
            /// <summary>
            /// table22 has two rows and four columns with no notes or value. Together with table2,
            /// it is one of the two groups with rows but no value field.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table22;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table23Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table23Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table23Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table23Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table23;
            internal IxmeRa.Analyses.ReportDefinition.Section section22;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table24Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table24;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table25Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table25Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table25Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table25Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table25Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table25Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table table25;
            internal IxmeRa.Analyses.ReportDefinition.Section section23;
            /// <summary>
            /// table26 has one value, three rows, six columns and three notes. It is the only group
            /// with three row fields; no other group has more than two.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue table26Value;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table26Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table26Row2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table26Row3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table26Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table26Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table26Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table26Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table26Column5;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table26Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table26Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table26Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table26Column6;
            internal IxmeRa.Analyses.ReportDefinition.Table table26;
            internal IxmeRa.Analyses.ReportDefinition.Section section24;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table27Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table27Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table27Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table27Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table27Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table27Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table27Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table27;
            internal IxmeRa.Analyses.ReportDefinition.Section section25;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table28Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table28;
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue table29Value;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table29Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table29Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table29Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table29Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table29Column4;
            /// <summary>
            /// table29 has one value, one row and four columns, with no notes. table31 repeats this
            /// layout.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table table29;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table30Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table30Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table30Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table30Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table30Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table30Column3;
            /// <summary>
            /// table30 has six notes in two runs of three, each run placed before a column, for
            /// four columns in all. table49 also has six notes in two runs of three, but with only
            /// two columns.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table30Note4;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table30Note5;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table30Note6;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table30Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table30;
            internal IxmeRa.Analyses.ReportDefinition.Section section26;
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue table31Value;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row table31Row1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table31Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table31Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table31Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table31Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table31;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table32Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table32Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table32Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table32Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table32Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table32Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table32Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table32;
            internal IxmeRa.Analyses.ReportDefinition.Section section27;
            internal IxmeRa.Analyses.ReportDefinition.Section section28;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart4Axis1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart4Axis2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart4Axis3;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot chart4Plot;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chart4Cell;
            internal IxmeRa.Analyses.ReportDefinition.Chart chart4;
            internal IxmeRa.Analyses.ReportDefinition.Section section29;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table33Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table33Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table33Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table33Column4;
            /// <summary>
            /// ColumnDatabar is nested in Table and appears once in each group from table33 to
            /// table40 and in no other group. In each of those groups it is declared right after
            /// the leading columns and before the three notes and the final column.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table33Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table33Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table33Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table33Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table33Column5;
            internal IxmeRa.Analyses.ReportDefinition.Table table33;
            internal IxmeRa.Analyses.ReportDefinition.Section section30;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table34Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table34Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table34Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table34Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table34Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table34Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table34Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table34Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table34;
            internal IxmeRa.Analyses.ReportDefinition.Section section31;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table35Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table35Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table35Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table35Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table35Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table35Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table35Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table35Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table35Column5;
            internal IxmeRa.Analyses.ReportDefinition.Table table35;
            internal IxmeRa.Analyses.ReportDefinition.Section section32;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table36Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table36Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table36Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table36Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table36Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table36Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table36Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table36Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table36;
            internal IxmeRa.Analyses.ReportDefinition.Section section33;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table37Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table37Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table37Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table37Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table37Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table37Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table37Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table37Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table37Column5;
            internal IxmeRa.Analyses.ReportDefinition.Table table37;
            internal IxmeRa.Analyses.ReportDefinition.Section section34;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table38Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table38Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table38Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table38Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table38Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table38Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table38Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table38Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table table38;
            internal IxmeRa.Analyses.ReportDefinition.Section section35;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table39Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table39Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table39Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table39Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table39Column5;
            /// <summary>
            /// table39 has five leading columns before its databar, the most of the databar groups.
            /// The others have three or four.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table39Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table39Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table39Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table39Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table39Column6;
            internal IxmeRa.Analyses.ReportDefinition.Table table39;
            internal IxmeRa.Analyses.ReportDefinition.Section section36;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table40Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table40Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table40Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table40Column4;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar table40Databar;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table40Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table40Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table40Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table40Column5;
            internal IxmeRa.Analyses.ReportDefinition.Table table40;
            internal IxmeRa.Analyses.ReportDefinition.Section section37;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart5Axis1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart5Axis2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart5Axis3;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot chart5Plot;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chart5Cell;
            internal IxmeRa.Analyses.ReportDefinition.Chart chart5;
            internal IxmeRa.Analyses.ReportDefinition.Section section38;
            internal IxmeRa.Analyses.ReportDefinition.Section section39;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart6Axis1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart6Axis2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart6Axis3;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot chart6Plot;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chart6Cell;
            internal IxmeRa.Analyses.ReportDefinition.Chart chart6;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table41Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table table41;
            /// <summary>
            /// crosstab2 declares its two value fields first, then seven cells, then two
            /// dimensions, then the crosstab. This keeps crosstab1's order of cells before
            /// dimensions before the crosstab.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue crosstab2Value1;
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue crosstab2Value2;
            /// <summary>
            /// The seven cell fields are numbered 1 to 7 within crosstab2 and share the
            /// CrosstabCell type with crosstab1Cell1.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab2Cell1;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab2Cell2;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab2Cell3;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab2Cell4;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab2Cell5;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab2Cell6;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell crosstab2Cell7;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension crosstab2Dimension1;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension crosstab2Dimension2;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab crosstab2;
            internal IxmeRa.Analyses.ReportDefinition.Section section40;
            internal IxmeRa.Analyses.ReportDefinition.Section section41;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table42Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table42Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table42Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table42;
            /// <summary>
            /// Tables 42 to 46 share one layout: a single note followed by two columns.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table43Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table43Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table43Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table43;
            internal IxmeRa.Analyses.ReportDefinition.Section section42;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table44Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table44Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table44Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table44;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table45Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table45Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table45Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table45;
            internal IxmeRa.Analyses.ReportDefinition.Section section43;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table46Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table46Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table46Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table46;
            internal IxmeRa.Analyses.ReportDefinition.Section section44;
            internal IxmeRa.Analyses.ReportDefinition.Section section45;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table47Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table47Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table47Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table47Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table47Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table47Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table table47;
            internal IxmeRa.Analyses.ReportDefinition.Section section46;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table48Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table48Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table48Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table48Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table48Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table48Column3;
            internal IxmeRa.Analyses.ReportDefinition.Table table48;
            internal IxmeRa.Analyses.ReportDefinition.Section section47;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table49Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table49Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table49Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table49Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table49Note4;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table49Note5;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table49Note6;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table49Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table49;
            internal IxmeRa.Analyses.ReportDefinition.Section section48;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table50Column1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table50Note1;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table50Note2;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note table50Note3;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column table50Column2;
            internal IxmeRa.Analyses.ReportDefinition.Table table50;
            internal IxmeRa.Analyses.ReportDefinition.Section section49;
            internal IxmeRa.Analyses.ReportDefinition.Section section50;
            /// <summary>
            /// chart7 is the last chart group and keeps the same six-field shape of three axes, a
            /// plot, a cell and a chart.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart7Axis1;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart7Axis2;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis chart7Axis3;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot chart7Plot;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chart7Cell;
            internal IxmeRa.Analyses.ReportDefinition.Chart chart7;
            internal IxmeRa.Analyses.ReportDefinition.Section section51;
            internal IxmeRa.Analyses.ReportDefinition.Section section52;
            /// <summary>
            /// section51 to section53 end the run of section fields with no content fields between
            /// them.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section section53;
            /// <summary>
            /// report is the only field typed as ReportDefinition itself; every other field here
            /// uses a type nested inside it. It is declared last, after section53.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition report;
        }
    }
}
