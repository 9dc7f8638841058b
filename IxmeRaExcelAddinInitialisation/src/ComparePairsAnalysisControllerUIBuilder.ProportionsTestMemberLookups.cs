/*
 * Fills the builder's cached static reflection lookups through a fixed call tree that ends in
 * numbered leaf steps, each assigning static fields. InitialiseStatics calls two second-level
 * groups, which call first-level groups of up to five leaves, so the leaves run in ascending order
 * from 0_0 to 0_25. The leaf shown here looks up four properties of the proportions
 * hypothesis-test task type.
 */
using System.Linq.Expressions;
using System.Reflection;

using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ComparePairsAnalysisControllerUIBuilder
		{
			public ComparePairsAnalysisControllerUIBuilder()
			{	
			}

			/// <summary>
			/// Last leaf step, reached through 1_5; property names are passed as strings, so the
			/// compiler does not check them against the task type.
			/// </summary>
			static void InitialiseStatics_0_25()
			{
				_32054 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "TestId");
				_32061 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "Hypotheses");
				_32066 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "HypothesesList");
				_32075 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.HypothesisTestTask), "SignificanceLevel");
			}

			/// <summary>
			/// Each first-level group runs five consecutive leaf steps in order.
			/// </summary>
			static void InitialiseStatics_1_0()
			{
				InitialiseStatics_0_0();
				InitialiseStatics_0_1();
				InitialiseStatics_0_2();
				InitialiseStatics_0_3();
				InitialiseStatics_0_4();
			}

			static void InitialiseStatics_1_1()
			{
				InitialiseStatics_0_5();
				InitialiseStatics_0_6();
				InitialiseStatics_0_7();
				InitialiseStatics_0_8();
				InitialiseStatics_0_9();
			}

			static void InitialiseStatics_1_2()
			{
				InitialiseStatics_0_10();
				InitialiseStatics_0_11();
				InitialiseStatics_0_12();
				InitialiseStatics_0_13();
				InitialiseStatics_0_14();
			}

			static void InitialiseStatics_1_3()
			{
				InitialiseStatics_0_15();
				InitialiseStatics_0_16();
				InitialiseStatics_0_17();
				InitialiseStatics_0_18();
				InitialiseStatics_0_19();
			}

			static void InitialiseStatics_1_4()
			{
				InitialiseStatics_0_20();
				InitialiseStatics_0_21();
				InitialiseStatics_0_22();
				InitialiseStatics_0_23();
				InitialiseStatics_0_24();
			}

			/// <summary>
			/// Holds only the single leaf left after the five full groups of five.
			/// </summary>
			static void InitialiseStatics_1_5()
			{
				InitialiseStatics_0_25();
			}

			/// <summary>
			/// Covers leaves 0_0 to 0_24; 2_1 then adds 0_25.
			/// </summary>
			static void InitialiseStatics_2_0()
			{
				InitialiseStatics_1_0();
				InitialiseStatics_1_1();
				InitialiseStatics_1_2();
				InitialiseStatics_1_3();
				InitialiseStatics_1_4();
			}

			static void InitialiseStatics_2_1()
			{
				InitialiseStatics_1_5();
			}

			/// <summary>
			/// Entry point for the whole tree.
			/// </summary>
			static void InitialiseStatics()
			{
				InitialiseStatics_2_0();
				InitialiseStatics_2_1();
			}
		}
	}
}
