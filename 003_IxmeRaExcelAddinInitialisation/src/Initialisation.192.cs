using IxmeRa.Analyses.MethodComparison;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
	}
}
