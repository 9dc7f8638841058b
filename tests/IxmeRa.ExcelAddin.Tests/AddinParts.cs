using System;
using System.Linq;
using System.Runtime.Serialization;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// What the add-in takes from 003 (report definitions, task panes, the ribbon), bound as the add-in
    /// binds it. 003's Initialisation is made without its constructor, which registers the add-in's
    /// types once per process; its builders don't need it.
    /// </summary>
    static class AddinParts
    {
        public static Initialisation.Initialisation Initialisation()
        {
            return (Initialisation.Initialisation)FormatterServices.GetUninitializedObject(typeof(Initialisation.Initialisation));
        }

        /// <summary>Reports are written with this definition of 003's (as Addin.GetReportDefinition gives it) until disposed.</summary>
        public static IDisposable ReportDefinition(Func<Initialisation.Initialisation, ReportDefinition> definition)
        {
            var initialisation = Initialisation();
            Func<Type, ReportDefinition> previous = Report.GetReportDefinition;
            Report.GetReportDefinition = t => definition(initialisation);
            return new Disposable(() => Report.GetReportDefinition = previous);
        }

        /// <summary>The analysis' pane as 003 builds it and Addin.GetUI binds it, created in pane (its bindings read the tasks).</summary>
        public static UIContainer OpenPane(Analysis analysis, System.Windows.Forms.Control pane)
        {
            var ui = (UIContainer)typeof(Initialisation.Initialisation).GetMethod("GetUI", new[] { analysis.GetType(), typeof(Addin) }).Invoke(Initialisation(), new object[] { analysis, null });
            ((ValueExpression)ui.Expression.Parent).GetDyanmicMemberValue = analysis.GetDyanmicMemberValue;
            ui.CreateInContainer(pane);
            return ui;
        }

        /// <summary>An element of a pane and, through its layouts, every element under it.</summary>
        public static System.Collections.Generic.IEnumerable<Element> Elements(Element element)
        {
            return new[] { element }.Concat((element as IxmeRa.UI.Windows.Layouts.LayoutElement ?? System.Linq.Enumerable.Empty<Element>()).SelectMany(Elements));
        }

        /// <summary>
        /// The TypeLookup keys ("OneSample.X2VarianceTest", ...) 003 registers at start for the types of these
        /// IxmeRa.Statistics namespaces, which the reports' "as" casts name.
        /// </summary>
        public static void RegisterStatisticsTypes(params string[] namespaces)
        {
            foreach (var t in typeof(IxmeRa.Statistics.YbyXModel).Assembly.GetTypes())
                if (Array.IndexOf(namespaces, t.Namespace) >= 0 && TypeLookup.Find(t.Namespace.Substring(18) + "." + t.Name) == null)
                    TypeLookup.Types[t.Namespace.Substring(18) + "." + t.Name] = t;
        }

        /// <summary>003's ribbon bound to the state of the analysis' report, as the add-in binds it (Addin.GetRibbon, SetRibbonBinding).</summary>
        public static RibbonSet Ribbon(Analysis analysis, Worksheet sheet)
        {
            var ribbon = Initialisation().GetRibbon(null);
            var state = FormatterServices.GetUninitializedObject(typeof(Addin.WorksheetState));
            typeof(Addin.WorksheetState).GetField("AnalysisWorksheet").SetValue(state, new ExcelAnalysisWorksheet(analysis, sheet));
            ((ValueExpression)ribbon.Expression).GetDyanmicMemberValue = (value, expression) => analysis.GetDyanmicMemberValue(value, expression);
            ribbon.Expression.Value = state;
            return ribbon;
        }
    }
}
