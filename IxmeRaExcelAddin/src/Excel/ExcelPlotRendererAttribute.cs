/*
 * Finds and builds the renderer for a plot object by naming convention. It searches
 * ExcelPlotRenderer's assembly and namespace for a type named after the plot's type plus
 * "Renderer", and walks up the base types until one is found.
 */
using System;
using System.Reflection;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// Maps plot types to renderers by naming convention: a type named X is rendered by the add-in's
    /// type named "XRenderer" (in the namespace of ExcelPlotRenderer).
    /// </summary>
    public class ExcelPlotRendererAttribute : TypeAssociationAttribute
    {
        public ExcelPlotRendererAttribute(Type _forType) : base(_forType)
        {
        }

        public static ExcelPlotRenderer CreateRenderer(Chart ch, object o)
        {
            Type tType = o.GetType();
            Type tRenderer;
            // For a plot of type BarPlot the lookup tries BarPlotRenderer in ExcelPlotRenderer's
            // namespace, then repeats the search for BarPlot's base type; the assertion stops the
            // search before it reaches object.
            do
            {
                tRenderer = typeof(ExcelPlotRenderer).Assembly.GetType(typeof(ExcelPlotRenderer).Namespace + "." + tType.Name + "Renderer");
                if (tRenderer == null)
                {
                    tType = tType.BaseType;
                    Verify.Assert(tType != null && tType != typeof(object));
                }
            } while (tRenderer == null);

            // The constructor is looked up with the type that matched, so a renderer found through
            // a base class must accept that base type as its second argument.
            ConstructorInfo constructor = tRenderer.GetConstructor(new[] {typeof(Chart), tType});
            Verify.Assert(constructor != null,
                          string.Format(
                              "Class {0} must have a constructor accepting arguments (Excel.Chart, Plot).",
                              tRenderer.Name));
            return (ExcelPlotRenderer) constructor.Invoke(new object[] {ch, o});
        }
    }
}
