using IxmeRa.Analyses.MethodComparison;
using IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Rendering.Html;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
	}
}
