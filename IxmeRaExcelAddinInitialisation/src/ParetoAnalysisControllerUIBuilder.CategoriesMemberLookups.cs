/*
 * Looks up members of CategoriesTask and YbyX2Model by name through Reflection and stores the
 * results in static fields. The numbered initialisers are grouped into two batches of five, and
 * InitialiseStatics runs them in a fixed order, so the lookups in InitialiseStatics_0_9 come last.
 */
using IxmeRa.Stdlib;
using IxmeRa.Analyses.Pareto.Tasks.Categorical;
using IxmeRa.Statistics;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ParetoAnalysisControllerUIBuilder
        {
            private static void InitialiseStatics_0_9()
            {
                _70728 = Reflection.GetProperty(typeof(CategoriesTask), "LockLastCategory");
                _70749 = Reflection.GetProperty(typeof(CategoriesTask), "LastCategory");
                // YDimension is fetched with GetField, not GetProperty, so it must stay a field on
                // YbyX2Model.
                _70754 = Reflection.GetField(typeof(YbyX2Model), "YDimension");
                _70764 = Reflection.GetProperty(typeof(CategoriesTask), "LastCombinedCategory");
            }

            private static void InitialiseStatics_1_0()
            {
                InitialiseStatics_0_0();
                InitialiseStatics_0_1();
                InitialiseStatics_0_2();
                InitialiseStatics_0_3();
                InitialiseStatics_0_4();
            }

            private static void InitialiseStatics_1_1()
            {
                InitialiseStatics_0_5();
                InitialiseStatics_0_6();
                InitialiseStatics_0_7();
                InitialiseStatics_0_8();
                InitialiseStatics_0_9();
            }

            /// <summary>
            /// Runs all ten numbered initialisers, 0_0 through 0_9, in ascending order.
            /// </summary>
            private static void InitialiseStatics()
            {
                InitialiseStatics_1_0();
                InitialiseStatics_1_1();
            }
        }
    }
}
