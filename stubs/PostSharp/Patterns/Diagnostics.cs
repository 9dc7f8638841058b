// Stand-in for PostSharp's diagnostics pattern library (not served by any registry): 002's
// Excel/Chart.cs imports the namespace. Nothing weaves the aspect, so it logs nothing.
using PostSharp.Aspects;

namespace PostSharp.Patterns.Diagnostics
{
    /// <summary>Marks methods whose calls are traced.</summary>
    public class LogAttribute : OnMethodBoundaryAspect
    {
    }
}
