/*
 * Builds one stretch of the add-in's ribbon tree: buttons for the distribution analyses, a menu
 * that gathers them, the containers that hold that menu, and then the first controls for the
 * group-comparison analyses. Every step writes a field of the partial RibbonBuilder, and later
 * steps read those fields, so the Part methods must run in ascending order. Each button pairs a
 * ValueExpression naming a controller type with a MethodExpression on it, and passes an enum value
 * as its last argument so that buttons bound to the same method can still be told apart. All
 * controls here share _4306 as their Expression.
 */
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using IxmeRa.Analyses.CompareGroups;
using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
using ProportionsTask = IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask;
using FrequenciesTask = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask;

namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : Addin.IInitialisation
  {
    #region Nested types

    private sealed partial class RibbonBuilder
    {
      /// <summary>
      /// Uses _4927, which this method does not set, and _4911, which both MethodExpressions here
      /// share. The Wilcoxon and Sign buttons therefore bind the same method and differ only in
      /// their TestIds argument.
      /// </summary>
      internal void Part469()
      {
        // Each construction step is preceded by a RibbonTrace.At call with its own step number, so
        // progress through the build can be traced step by step.
        RibbonTrace.At(2346);
        _4924 = new MethodExpression((Expression)_4927, _4911);
        RibbonTrace.At(2347);
        // The two null arguments leave those constructor slots empty. The trailing object is the
        // value handed along with the bound method, here LocationTask.TestIds.Wilcoxon.
        _4921 = new RibbonButtonControl(_598, (Expression)null, (Expression)null, _4924, (object)LocationTask.TestIds.Wilcoxon)
        {
          Id = 95,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2348);
        // A fresh ValueExpression is built here rather than reusing _4927. Each MethodExpression
        // in this file gets its own target instance.
        _4935 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2349);
        _4932 = new MethodExpression((Expression)_4935, _4911);
        RibbonTrace.At(2350);
        // Binds the same method field as the Wilcoxon button above (_4911) and selects the Sign
        // test by its enum argument.
        _4929 = new RibbonButtonControl(_602, (Expression)null, (Expression)null, _4932, (object)LocationTask.TestIds.Sign)
        {
          Id = 96,
          Expression = (Expression)_4306
        };
      }

      /// <summary>
      /// Finishes the location tests with a StudentT button bound to its own method field _4945. It
      /// then adds a separator and prepares the controller target that Part471 reads from _4955.
      /// </summary>
      internal void Part470()
      {
        RibbonTrace.At(2351);
        _4943 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2352);
        _4940 = new MethodExpression((Expression)_4943, _4945);
        RibbonTrace.At(2353);
        _4937 = new RibbonButtonControl(_606, (Expression)null, (Expression)null, _4940, (object)LocationTask.TestIds.StudentT)
        {
          Id = 97,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2354);
        // Separators take no method expression. Here one ends the location-test buttons before the
        // dispersion test button.
        _4947 = new RibbonSeparatorControl(_610, (Expression)null, (Expression)null)
        {
          Id = 98,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2355);
        // Part471 reads this field, so Part470 must run first, or _4952 would be built on a null
        // target.
        _4955 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
      }

      internal void Part471()
      {
        RibbonTrace.At(2356);
        _4952 = new MethodExpression((Expression)_4955, _4957);
        RibbonTrace.At(2357);
        // The cast selects the DispersionTask.TestIds member whose underlying value is 0. Changing
        // the number changes which dispersion test this button passes to its method.
        _4949 = new RibbonButtonControl(_612, (Expression)null, (Expression)null, _4952, (object)(DispersionTask.TestIds)0)
        {
          Id = 99,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2358);
        _4959 = new RibbonSeparatorControl(_616, (Expression)null, (Expression)null)
        {
          Id = 100,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2359);
        _4967 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2360);
        // _4964 is consumed by the Binomial button in Part472. _4969 is the method field that all
        // four proportion-test buttons share.
        _4964 = new MethodExpression((Expression)_4967, _4969);
      }

      internal void Part472()
      {
        RibbonTrace.At(2361);
        // Binomial, ScoreZ, ScoreX2 and LikelihoodRatioX2 all bind method _4969. Only the
        // ProportionsTask.TestIds argument decides which test is requested.
        _4961 = new RibbonButtonControl(_618, (Expression)null, (Expression)null, _4964, (object)ProportionsTask.TestIds.Binomial)
        {
          Id = 101,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2362);
        _4977 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2363);
        _4974 = new MethodExpression((Expression)_4977, _4969);
        RibbonTrace.At(2364);
        _4971 = new RibbonButtonControl(_622, (Expression)null, (Expression)null, _4974, (object)ProportionsTask.TestIds.ScoreZ)
        {
          Id = 102,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2365);
        // Separates the Binomial and ScoreZ pair from the two chi-square variants created in
        // Part473 and Part474.
        _4979 = new RibbonSeparatorControl(_626, (Expression)null, (Expression)null)
        {
          Id = 103,
          Expression = (Expression)_4306
        };
      }

      internal void Part473()
      {
        RibbonTrace.At(2366);
        _4987 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2367);
        _4984 = new MethodExpression((Expression)_4987, _4969);
        RibbonTrace.At(2368);
        _4981 = new RibbonButtonControl(_628, (Expression)null, (Expression)null, _4984, (object)ProportionsTask.TestIds.ScoreX2)
        {
          Id = 104,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2369);
        _4995 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2370);
        // The button that uses _4992 is created at the start of Part474, so these two parts must
        // run in this order.
        _4992 = new MethodExpression((Expression)_4995, _4969);
      }

      internal void Part474()
      {
        RibbonTrace.At(2371);
        _4989 = new RibbonButtonControl(_632, (Expression)null, (Expression)null, _4992, (object)ProportionsTask.TestIds.LikelihoodRatioX2)
        {
          Id = 105,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2372);
        _4997 = new RibbonSeparatorControl(_636, (Expression)null, (Expression)null)
        {
          Id = 106,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2373);
        _5005 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2374);
        _5002 = new MethodExpression((Expression)_5005, _5007);
        RibbonTrace.At(2375);
        // Begins the estimator buttons. LocationTask.Estimators values 0, 1 and 2 (this part and
        // the next two) all bind method _5007 and differ only by the cast number.
        _4999 = new RibbonButtonControl(_638, (Expression)null, (Expression)null, _5002, (object)(LocationTask.Estimators)0)
        {
          Id = 107,
          Expression = (Expression)_4306
        };
      }

      internal void Part475()
      {
        RibbonTrace.At(2376);
        _5015 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2377);
        _5012 = new MethodExpression((Expression)_5015, _5007);
        RibbonTrace.At(2378);
        _5009 = new RibbonButtonControl(_642, (Expression)null, (Expression)null, _5012, (object)(LocationTask.Estimators)1)
        {
          Id = 108,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2379);
        _5023 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2380);
        // _5020 is handed to the Estimators value-2 button at the start of Part476.
        _5020 = new MethodExpression((Expression)_5023, _5007);
      }

      internal void Part476()
      {
        RibbonTrace.At(2381);
        _5017 = new RibbonButtonControl(_646, (Expression)null, (Expression)null, _5020, (object)(LocationTask.Estimators)2)
        {
          Id = 109,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2382);
        _5025 = new RibbonSeparatorControl(_650, (Expression)null, (Expression)null)
        {
          Id = 110,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2383);
        _5033 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2384);
        _5030 = new MethodExpression((Expression)_5033, _5035);
        RibbonTrace.At(2385);
        // The only dispersion estimator here, Variance, is bound to its own method field _5035.
        _5027 = new RibbonButtonControl(_652, (Expression)null, (Expression)null, _5030, (object)DispersionTask.Estimators.Variance)
        {
          Id = 111,
          Expression = (Expression)_4306
        };
      }

      internal void Part477()
      {
        RibbonTrace.At(2386);
        _5037 = new RibbonSeparatorControl(_656, (Expression)null, (Expression)null)
        {
          Id = 112,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2387);
        _5045 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
        RibbonTrace.At(2388);
        _5042 = new MethodExpression((Expression)_5045, _5047);
        RibbonTrace.At(2389);
        // ProportionsTask.Estimators values 0 and 1 both bind _5047. The value-1 button is created
        // in Part478 from the target stored in _5055.
        _5039 = new RibbonButtonControl(_658, (Expression)null, (Expression)null, _5042, (object)(ProportionsTask.Estimators)0)
        {
          Id = 113,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2390);
        _5055 = new ValueExpression((Expression)null, typeof(DistributionAnalysisController));
      }

      /// <summary>
      /// Creates the last distribution button, then assembles the containers bottom-up: the menu
      /// (Id 77), a placeholder (Id 76) holding the menu, and a box (Id 59) holding the
      /// placeholder. Each container reads its children's fields when it is built, so the order
      /// inside this method matters.
      /// </summary>
      internal void Part478()
      {
        RibbonTrace.At(2391);
        _5052 = new MethodExpression((Expression)_5055, _5047);
        RibbonTrace.At(2392);
        _5049 = new RibbonButtonControl(_662, (Expression)null, (Expression)null, _5052, (object)(ProportionsTask.Estimators)1)
        {
          Id = 114,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2393);
        // Assigning through a local that points to this has the same effect as writing the field
        // directly.
        var part0 = this;
        // The menu's children are the buttons and separators from the preceding parts, in the
        // order they were created. A child field that has not been set yet goes into the array as
        // null. The array also captures the current references, so reassigning a child field later
        // does not change what the menu holds. The menu takes _4660 as its second argument and has
        // no method expression.
        var part1 = new RibbonMenuControl(_406, (Expression)_4660, (Expression)null, (MethodExpression)null)
        {
          Id = 77,
          ChildControls = new RibbonControl[]
          {
	  _4685,
	  _4695,
	  _4705,
	  _4729,
	  _4777,
	  _4799,
	  _4821,
	  _4823,
	  _4833,
	  _4853,
	  _4873,
	  _4875,
	  _4885,
	  _4893,
	  _4901,
	  _4903,
	  _4913,
	  _4921,
	  _4929,
	  _4937,
	  _4947,
	  _4949,
	  _4959,
	  _4961,
	  _4971,
	  _4979,
	  _4981,
	  _4989,
	  _4997,
	  _4999,
	  _5009,
	  _5017,
	  _5025,
	  _5027,
	  _5037,
	  _5039,
	  _5049
          },
          Expression = (Expression)_4306
        };
        part0._4683 = part1;
        RibbonTrace.At(2394);
        var part2 = this;
        // Wraps the menu just stored in _4683. Built after it, so the array does not capture a
        // null.
        var part3 = new RibbonPlaceHolderControl(_130, (Expression)null, (Expression)null)
        {
          Id = 76,
          ChildControls = new RibbonControl[]
          {
	  _4683
          },
          Expression = (Expression)_4306
        };
        part2._4681 = part3;
        RibbonTrace.At(2395);
        var part4 = this;
        // Unlike the other controls here, the box also passes _4306 as its second constructor
        // argument, besides setting it as Expression. It contains only the placeholder from _4681.
        var part5 = new RibbonBoxControl(_128, (Expression)_4306, (Expression)null)
        {
          Id = 59,
          ChildControls = new RibbonControl[]
          {
	  _4681
          },
          Expression = (Expression)_4306
        };
        part4._4679 = part5;
      }

      /// <summary>
      /// Starts the group-comparison controls, which bind methods on
      /// CompareGroupsAnalysisController instead of the distribution controller.
      /// </summary>
      internal void Part479()
      {
        RibbonTrace.At(2396);
        _5069 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
        RibbonTrace.At(2397);
        _5066 = new MethodExpression((Expression)_5069, _5071);
        RibbonTrace.At(2398);
        // Passes null as its last argument. The button carries no selector value and relies on its
        // own method field _5071.
        _5063 = new RibbonButtonControl(_1512, (Expression)null, (Expression)null, _5066, (object)null)
        {
          Id = 149,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2399);
        _5079 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
        RibbonTrace.At(2400);
        // _5076 is consumed by the button at the start of Part480.
        _5076 = new MethodExpression((Expression)_5079, _5081);
      }

      internal void Part480()
      {
        RibbonTrace.At(2401);
        _5073 = new RibbonButtonControl(_1516, (Expression)null, (Expression)null, _5076, (object)null)
        {
          Id = 150,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2402);
        _5089 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
        RibbonTrace.At(2403);
        // _5086 is stored for later use. This part passes it to no control.
        _5086 = new MethodExpression((Expression)_5089, _5091);
        RibbonTrace.At(2404);
        // Gallery items take only an Id and the shared expression, with no method of their own.
        // Ids 197 to 211 here are numbered apart from the button Ids.
        _5093 = new RibbonGalleryItemControl(_1524, (Expression)null, (Expression)null)
        {
          Id = 197,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2405);
        _5095 = new RibbonGalleryItemControl(_1528, (Expression)null, (Expression)null)
        {
          Id = 198,
          Expression = (Expression)_4306
        };
      }

      /// <summary>
      /// Continues the run of gallery items into consecutive fields and Ids, one per label field.
      /// </summary>
      internal void Part481()
      {
        RibbonTrace.At(2406);
        _5097 = new RibbonGalleryItemControl(_1532, (Expression)null, (Expression)null)
        {
          Id = 199,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2407);
        _5099 = new RibbonGalleryItemControl(_1536, (Expression)null, (Expression)null)
        {
          Id = 200,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2408);
        _5101 = new RibbonGalleryItemControl(_1538, (Expression)null, (Expression)null)
        {
          Id = 201,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2409);
        _5103 = new RibbonGalleryItemControl(_1542, (Expression)null, (Expression)null)
        {
          Id = 202,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2410);
        _5105 = new RibbonGalleryItemControl(_1546, (Expression)null, (Expression)null)
        {
          Id = 203,
          Expression = (Expression)_4306
        };
      }

      /// <summary>
      /// More gallery items. These are created here, but none of the containers in this file takes
      /// them as children.
      /// </summary>
      internal void Part482()
      {
        RibbonTrace.At(2411);
        _5107 = new RibbonGalleryItemControl(_1548, (Expression)null, (Expression)null)
        {
          Id = 204,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2412);
        _5109 = new RibbonGalleryItemControl(_1552, (Expression)null, (Expression)null)
        {
          Id = 205,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2413);
        _5111 = new RibbonGalleryItemControl(_1556, (Expression)null, (Expression)null)
        {
          Id = 206,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2414);
        _5113 = new RibbonGalleryItemControl(_1558, (Expression)null, (Expression)null)
        {
          Id = 207,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2415);
        _5115 = new RibbonGalleryItemControl(_1562, (Expression)null, (Expression)null)
        {
          Id = 208,
          Expression = (Expression)_4306
        };
      }

      internal void Part483()
      {
        RibbonTrace.At(2416);
        _5117 = new RibbonGalleryItemControl(_1566, (Expression)null, (Expression)null)
        {
          Id = 209,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2417);
        _5119 = new RibbonGalleryItemControl(_1568, (Expression)null, (Expression)null)
        {
          Id = 210,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2418);
        _5121 = new RibbonGalleryItemControl(_1572, (Expression)null, (Expression)null)
        {
          Id = 211,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2419);
        _5129 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
        RibbonTrace.At(2420);
        // _5126 reuses method field _5091, the same one bound by _5086 in Part480.
        _5126 = new MethodExpression((Expression)_5129, _5091);
      }

      /// <summary>
      /// The button's method expression is read from _5136, which no method in this file sets. The
      /// gallery items for the next gallery and its method expression _5146 are created here.
      /// </summary>
      internal void Part485()
      {
        RibbonTrace.At(2426);
        // Passes null as its selector, like the other plain command buttons in this group.
        _5133 = new RibbonButtonControl(_1584, (Expression)null, (Expression)null, _5136, (object)null)
        {
          Id = 153,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2427);
        _5149 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
        RibbonTrace.At(2428);
        // _5146 becomes the gallery's own expression argument in Part486.
        _5146 = new MethodExpression((Expression)_5149, _5151);
        RibbonTrace.At(2429);
        _5153 = new RibbonGalleryItemControl(_1592, (Expression)null, (Expression)null)
        {
          Id = 213,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2430);
        _5155 = new RibbonGalleryItemControl(_1596, (Expression)null, (Expression)null)
        {
          Id = 214,
          Expression = (Expression)_4306
        };
      }

      /// <summary>
      /// Builds the button that closes the gallery, then the gallery itself, which must come after
      /// all three children exist.
      /// </summary>
      internal void Part486()
      {
        RibbonTrace.At(2431);
        _5163 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
        RibbonTrace.At(2432);
        _5160 = new MethodExpression((Expression)_5163, _5151);
        RibbonTrace.At(2433);
        // This button shares method field _5151 with the gallery's expression _5146. It passes the
        // FrequenciesTask.GalleryIds member with underlying value 0 (the alias resolves to the
        // compare-groups FrequenciesTask).
        _5157 = new RibbonButtonControl(_1600, (Expression)null, (Expression)null, _5160, (object)(FrequenciesTask.GalleryIds)0)
        {
          Id = 215,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2434);
        var part0 = this;
        // The gallery's children are the two items from Part485 plus the button above, in that
        // order. _5146 is passed as the gallery's expression, while its method-expression slot and
        // final object are null.
        var part1 = new RibbonGalleryControl(_1588, (Expression)null, (Expression)null, (Expression)_5146, (MethodExpression)null, (object)null)
        {
          Id = 154,
          ChildControls = new RibbonControl[]
          {
	  _5153,
	  _5155,
	  _5157
          },
          Expression = (Expression)_4306
        };
        part0._5143 = part1;
        RibbonTrace.At(2435);
        // The target stored here is read by _5168 at the start of Part487, so Part486 must run
        // first.
        _5171 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
      }

      /// <summary>
      /// Adds a further plain command button bound to _5173 and a separator, then prepares _5180 on
      /// method field _5185 for a control built after this part.
      /// </summary>
      internal void Part487()
      {
        RibbonTrace.At(2436);
        _5168 = new MethodExpression((Expression)_5171, _5173);
        RibbonTrace.At(2437);
        _5165 = new RibbonButtonControl(_1606, (Expression)null, (Expression)null, _5168, (object)null)
        {
          Id = 155,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2438);
        // Separator Id 156 follows button Id 155. The Ids in this group rise in step with creation
        // except for the gallery items.
        _5175 = new RibbonSeparatorControl(_1610, (Expression)null, (Expression)null)
        {
          Id = 156,
          Expression = (Expression)_4306
        };
        RibbonTrace.At(2439);
        _5183 = new ValueExpression((Expression)null, typeof(CompareGroupsAnalysisController));
        RibbonTrace.At(2440);
        _5180 = new MethodExpression((Expression)_5183, _5185);
      }
    }

    #endregion
  }
}
