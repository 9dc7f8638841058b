/*
 * Builds part of the ribbon tree in small steps that must run in order. It closes menu 216 in
 * placeholder 147 and box 60, then builds menu 264 of FitModelAnalysisController buttons and
 * separators inside placeholder 263 and box 61, and starts the correlation controls with two
 * buttons, two galleries and a separator. Each button is wired in three steps: a ValueExpression
 * for a controller type, a MethodExpression over it, then the button constructor that takes that
 * MethodExpression. Containers are built after their children, and several expressions made at the
 * end of one PartNNN method are used at the start of the next.
 */
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.Analyses.FitModel;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Completes menu 216. Its twenty-seven child fields are read into the array here, so
            /// each must already hold its control when this runs; a field still unassigned would
            /// put a null entry in ChildControls. It then wraps the menu in placeholder 147 and box
            /// 60, and prepares the expression that Part527 needs for button 265.
            /// </summary>
            internal void Part526()
            {
                // Each step below is preceded by RibbonTrace.At with a number one higher than the
                // last, from 2631 here to 2720 at the end, so the numbers follow construction
                // order exactly.
                RibbonTrace.At(2631);
                // Both menus in this file receive this._4660 as their second constructor argument,
                // while boxes receive this._4306 there. The Expression property is set to
                // this._4306 on every control in the file.
                this._5447 = new RibbonMenuControl(this._2104, (Expression)this._4660, null, null)
                {
                    Id = 216,
                    ChildControls = new RibbonControl[]
                    {
                        this._5449,
                        this._5459,
                        this._5469,
                        this._5517,
                        this._5527,
                        this._5529,
                        this._5539,
                        this._5561,
                        this._5563,
                        this._5573,
                        this._5581,
                        this._5589,
                        this._5597,
                        this._5607,
                        this._5609,
                        this._5617,
                        this._5625,
                        this._5627,
                        this._5637,
                        this._5645,
                        this._5647,
                        this._5657,
                        this._5665,
                        this._5673,
                        this._5681,
                        this._5683,
                        this._5693
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2632);
                // The placeholder's only child is menu 216, so _5447 must be assigned first;
                // swapping these two statements would store null in the array.
                this._5445 = new RibbonPlaceHolderControl(this._136, null, null)
                {
                    Id = 147,
                    ChildControls = new RibbonControl[]
                    {
                        this._5447
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2633);
                // Box 60 holds _5059 and the placeholder above, in that order; _5059 is read as it
                // stands when this line runs.
                this._5057 = new RibbonBoxControl(this._132, (Expression)this._4306, null)
                {
                    Id = 60,
                    ChildControls = new RibbonControl[]
                    {
                        this._5059,
                        this._5445
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2634);
                // This ValueExpression has a null first argument and a controller type, and it
                // becomes the receiver of the MethodExpression on the next line. Each button gets
                // its own ValueExpression instance rather than sharing one per controller type.
                this._5713 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2635);
                // This is the action for button 265. It is kept in _5710 because the button is
                // only created at the start of Part527, which therefore must run after this
                // method.
                this._5710 = new MethodExpression((Expression)this._5713, _5715);
            }

            internal void Part527()
            {
                RibbonTrace.At(2636);
                // Buttons take the MethodExpression as their fourth constructor argument. The
                // fifth is null for every FitModel button, unlike buttons 301 and 305 further
                // down.
                this._5707 = new RibbonButtonControl(this._2902, null, null, this._5710, null)
                {
                    Id = 265,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2637);
                // Separator 266 comes directly after button 265 in menu 264's child list, which
                // sets that first button apart from the rest.
                this._5717 = new RibbonSeparatorControl(this._2906, null, null)
                {
                    Id = 266,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2638);
                // Button 267 uses the same three-step wiring as button 265, with _5727 as the
                // method field. Here all three steps stay in one method, so nothing crosses a
                // method boundary.
                this._5725 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2639);
                this._5722 = new MethodExpression((Expression)this._5725, _5727);
                RibbonTrace.At(2640);
                this._5719 = new RibbonButtonControl(this._2908, null, null, this._5722, null)
                {
                    Id = 267,
                    Expression = (Expression)this._4306
                };
            }

            /// <summary>
            /// Builds button 268 in full, then only the two expressions for button 269; _5742 is
            /// left for Part529 to pass into the button.
            /// </summary>
            internal void Part528()
            {
                RibbonTrace.At(2641);
                this._5735 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2642);
                this._5732 = new MethodExpression((Expression)this._5735, _5737);
                RibbonTrace.At(2643);
                this._5729 = new RibbonButtonControl(this._2912, null, null, this._5732, null)
                {
                    Id = 268,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2644);
                this._5745 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2645);
                this._5742 = new MethodExpression((Expression)this._5745, _5747);
            }

            /// <summary>
            /// Finishes button 269 from _5742 and builds button 270 in full. It creates only the
            /// ValueExpression for button 271, which Part530 turns into a MethodExpression.
            /// </summary>
            internal void Part529()
            {
                RibbonTrace.At(2646);
                this._5739 = new RibbonButtonControl(this._2916, null, null, this._5742, null)
                {
                    Id = 269,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2647);
                this._5755 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2648);
                this._5752 = new MethodExpression((Expression)this._5755, _5757);
                RibbonTrace.At(2649);
                this._5749 = new RibbonButtonControl(this._2920, null, null, this._5752, null)
                {
                    Id = 270,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2650);
                this._5765 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
            }

            internal void Part530()
            {
                RibbonTrace.At(2651);
                // _5765 must already be set by Part529; if this ran first, the MethodExpression
                // would receive null as its receiver.
                this._5762 = new MethodExpression((Expression)this._5765, _5767);
                RibbonTrace.At(2652);
                this._5759 = new RibbonButtonControl(this._2924, null, null, this._5762, null)
                {
                    Id = 271,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2653);
                this._5775 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2654);
                this._5772 = new MethodExpression((Expression)this._5775, _5777);
                RibbonTrace.At(2655);
                this._5769 = new RibbonButtonControl(this._2928, null, null, this._5772, null)
                {
                    Id = 272,
                    Expression = (Expression)this._4306
                };
            }

            /// <summary>
            /// Builds button 273 in full. Button 274 gets only its expressions here and is created
            /// in Part532 from _5792.
            /// </summary>
            internal void Part531()
            {
                RibbonTrace.At(2656);
                this._5785 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2657);
                this._5782 = new MethodExpression((Expression)this._5785, _5787);
                RibbonTrace.At(2658);
                this._5779 = new RibbonButtonControl(this._2932, null, null, this._5782, null)
                {
                    Id = 273,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2659);
                this._5795 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2660);
                this._5792 = new MethodExpression((Expression)this._5795, _5797);
            }

            internal void Part532()
            {
                // Closes button 274 and builds 275, then leaves _5815 for Part533, repeating the
                // split seen in Part529.
                RibbonTrace.At(2661);
                this._5789 = new RibbonButtonControl(this._2936, null, null, this._5792, null)
                {
                    Id = 274,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2662);
                this._5805 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2663);
                this._5802 = new MethodExpression((Expression)this._5805, _5807);
                RibbonTrace.At(2664);
                this._5799 = new RibbonButtonControl(this._2940, null, null, this._5802, null)
                {
                    Id = 275,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2665);
                this._5815 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
            }

            /// <summary>
            /// Finishes button 276 from _5815 and builds button 277. Each button's MethodExpression
            /// is built from its own method field, _5817 and _5827 here.
            /// </summary>
            internal void Part533()
            {
                RibbonTrace.At(2666);
                this._5812 = new MethodExpression((Expression)this._5815, _5817);
                RibbonTrace.At(2667);
                this._5809 = new RibbonButtonControl(this._2944, null, null, this._5812, null)
                {
                    Id = 276,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2668);
                this._5825 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2669);
                this._5822 = new MethodExpression((Expression)this._5825, _5827);
                RibbonTrace.At(2670);
                this._5819 = new RibbonButtonControl(this._2948, null, null, this._5822, null)
                {
                    Id = 277,
                    Expression = (Expression)this._4306
                };
            }

            /// <summary>
            /// Builds button 278 and separator 279, then the ValueExpression for button 280, which
            /// Part535 completes.
            /// </summary>
            internal void Part534()
            {
                RibbonTrace.At(2671);
                this._5835 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2672);
                this._5832 = new MethodExpression((Expression)this._5835, _5837);
                RibbonTrace.At(2673);
                this._5829 = new RibbonButtonControl(this._2952, null, null, this._5832, null)
                {
                    Id = 278,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2674);
                // In menu 264, separator 279 sits between button 278 and button 280, closing the
                // run of buttons 267 to 278.
                this._5839 = new RibbonSeparatorControl(this._2956, null, null)
                {
                    Id = 279,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2675);
                this._5847 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
            }

            /// <summary>
            /// Finishes button 280 from _5847 and builds button 281 in full.
            /// </summary>
            internal void Part535()
            {
                RibbonTrace.At(2676);
                this._5844 = new MethodExpression((Expression)this._5847, _5849);
                RibbonTrace.At(2677);
                this._5841 = new RibbonButtonControl(this._2958, null, null, this._5844, null)
                {
                    Id = 280,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2678);
                this._5857 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2679);
                this._5854 = new MethodExpression((Expression)this._5857, _5859);
                RibbonTrace.At(2680);
                this._5851 = new RibbonButtonControl(this._2962, null, null, this._5854, null)
                {
                    Id = 281,
                    Expression = (Expression)this._4306
                };
            }

            /// <summary>
            /// Two separators frame button 283, 282 before it and 284 after it, matching their
            /// places in menu 264's child list, so button 283 stands alone in its group.
            /// </summary>
            internal void Part536()
            {
                RibbonTrace.At(2681);
                this._5861 = new RibbonSeparatorControl(this._2966, null, null)
                {
                    Id = 282,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2682);
                this._5869 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2683);
                this._5866 = new MethodExpression((Expression)this._5869, _5871);
                RibbonTrace.At(2684);
                this._5863 = new RibbonButtonControl(this._2968, null, null, this._5866, null)
                {
                    Id = 283,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2685);
                this._5873 = new RibbonSeparatorControl(this._2972, null, null)
                {
                    Id = 284,
                    Expression = (Expression)this._4306
                };
            }

            /// <summary>
            /// Builds button 285 and the expressions for button 286. Part538 creates button 286
            /// before it assembles the menu.
            /// </summary>
            internal void Part537()
            {
                RibbonTrace.At(2686);
                this._5881 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2687);
                this._5878 = new MethodExpression((Expression)this._5881, _5883);
                RibbonTrace.At(2688);
                this._5875 = new RibbonButtonControl(this._2974, null, null, this._5878, null)
                {
                    Id = 285,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2689);
                this._5891 = new ValueExpression((Expression)null, typeof(FitModelAnalysisController));
                RibbonTrace.At(2690);
                this._5888 = new MethodExpression((Expression)this._5891, _5893);
            }

            /// <summary>
            /// Assembles the FitModel menu and its containers, then starts the correlation section.
            /// </summary>
            internal void Part538()
            {
                RibbonTrace.At(2691);
                // Button 286 must exist before the menu below reads _5885 into its array.
                this._5885 = new RibbonButtonControl(this._2978, null, null, this._5888, null)
                {
                    Id = 286,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2692);
                // Menu 264 lists its twenty-two children in the same order as their Ids, 265
                // through 286: eighteen buttons and four separators. Its own Id is lower than its
                // children's even though it is built after them.
                this._5705 = new RibbonMenuControl(this._2900, (Expression)this._4660, null, null)
                {
                    Id = 264,
                    ChildControls = new RibbonControl[]
                    {
                        this._5707,
                        this._5717,
                        this._5719,
                        this._5729,
                        this._5739,
                        this._5749,
                        this._5759,
                        this._5769,
                        this._5779,
                        this._5789,
                        this._5799,
                        this._5809,
                        this._5819,
                        this._5829,
                        this._5839,
                        this._5841,
                        this._5851,
                        this._5861,
                        this._5863,
                        this._5873,
                        this._5875,
                        this._5885
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2693);
                // Placeholder 263 and box 61 each wrap a single child, which gives the chain box
                // 61, placeholder 263, menu 264. This matches the box 60, placeholder 147, menu
                // 216 nesting above, except that box 61 has no control beside the placeholder.
                this._5703 = new RibbonPlaceHolderControl(this._140, null, null)
                {
                    Id = 263,
                    ChildControls = new RibbonControl[]
                    {
                        this._5705
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2694);
                this._5701 = new RibbonBoxControl(this._138, (Expression)this._4306, null)
                {
                    Id = 61,
                    ChildControls = new RibbonControl[]
                    {
                        this._5703
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2695);
                // From here on the receiver type is CorrelationAnalysisController, written with
                // its full namespace. This first ValueExpression is completed in Part539.
                this._5907 = new ValueExpression((Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
            }

            /// <summary>
            /// Builds buttons 290 and 291 against CorrelationAnalysisController, with method fields
            /// _5909 and _5919.
            /// </summary>
            internal void Part539()
            {
                RibbonTrace.At(2696);
                this._5904 = new MethodExpression((Expression)this._5907, _5909);
                RibbonTrace.At(2697);
                this._5901 = new RibbonButtonControl(this._2540, null, null, this._5904, null)
                {
                    Id = 290,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2698);
                this._5917 = new ValueExpression((Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
                RibbonTrace.At(2699);
                this._5914 = new MethodExpression((Expression)this._5917, _5919);
                RibbonTrace.At(2700);
                this._5911 = new RibbonButtonControl(this._2544, null, null, this._5914, null)
                {
                    Id = 291,
                    Expression = (Expression)this._4306
                };
            }

            /// <summary>
            /// Prepares gallery 292: its MethodExpression over _5929 and its first three items, 298
            /// to 300.
            /// </summary>
            internal void Part540()
            {
                RibbonTrace.At(2701);
                this._5927 = new ValueExpression((Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
                RibbonTrace.At(2702);
                // _5924 does not go to a button. In Part541 it becomes the gallery's own
                // expression, passed as the fourth argument of the gallery constructor.
                this._5924 = new MethodExpression((Expression)this._5927, _5929);
                RibbonTrace.At(2703);
                // Gallery items are built from one field plus two nulls and carry no
                // MethodExpression of their own. Their order inside the gallery is set by the
                // ChildControls array in Part541.
                this._5931 = new RibbonGalleryItemControl(this._2552, null, null)
                {
                    Id = 298,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2704);
                this._5933 = new RibbonGalleryItemControl(this._2556, null, null)
                {
                    Id = 299,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2705);
                this._5935 = new RibbonGalleryItemControl(this._2560, null, null)
                {
                    Id = 300,
                    Expression = (Expression)this._4306
                };
            }

            /// <summary>
            /// Adds the closing button of gallery 292 and assembles the gallery.
            /// </summary>
            internal void Part541()
            {
                RibbonTrace.At(2706);
                this._5943 = new ValueExpression((Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
                RibbonTrace.At(2707);
                // _5929 is the same method field used for gallery 292 itself and for button 305 in
                // Part543, but each use gets a new ValueExpression and MethodExpression.
                this._5940 = new MethodExpression((Expression)this._5943, _5929);
                RibbonTrace.At(2708);
                // The last constructor argument, DescriptivesTask.GalleryIds.Default,
                // is extra data passed with the button. Button 305 passes the same value, so both
                // galleries end with an equivalent button.
                this._5937 = new RibbonButtonControl(this._2564, null, null, this._5940, (object)DescriptivesTask.GalleryIds.Default)
                {
                    Id = 301,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2709);
                // Gallery 292 holds items 298, 299 and 300 followed by button 301; all four fields
                // must already be assigned when this array is built.
                this._5921 = new RibbonGalleryControl(this._2548, null, null, (Expression)this._5924, null, null)
                {
                    Id = 292,
                    ChildControls = new RibbonControl[]
                    {
                        this._5931,
                        this._5933,
                        this._5935,
                        this._5937
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2710);
                this._5951 = new ValueExpression((Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
            }

            /// <summary>
            /// Mirrors Part540 for the second gallery, whose own expression uses _5953 instead of
            /// _5929.
            /// </summary>
            internal void Part542()
            {
                RibbonTrace.At(2711);
                this._5948 = new MethodExpression((Expression)this._5951, _5953);
                RibbonTrace.At(2712);
                this._5955 = new RibbonGalleryItemControl(this._2574, null, null)
                {
                    Id = 302,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2713);
                this._5957 = new RibbonGalleryItemControl(this._2578, null, null)
                {
                    Id = 303,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2714);
                this._5959 = new RibbonGalleryItemControl(this._2582, null, null)
                {
                    Id = 304,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2715);
                this._5967 = new ValueExpression((Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
            }

            /// <summary>
            /// Closes gallery 293, adds separator 294, then starts the next correlation expression.
            /// </summary>
            internal void Part543()
            {
                RibbonTrace.At(2716);
                this._5964 = new MethodExpression((Expression)this._5967, _5929);
                RibbonTrace.At(2717);
                this._5961 = new RibbonButtonControl(this._2586, null, null, this._5964, (object)DescriptivesTask.GalleryIds.Default)
                {
                    Id = 305,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2718);
                // Gallery 293 has the same shape as 292: items 302 to 304, then a button carrying
                // DescriptivesTask.GalleryIds.Default.
                this._5945 = new RibbonGalleryControl(this._2570, null, null, (Expression)this._5948, null, null)
                {
                    Id = 293,
                    ChildControls = new RibbonControl[]
                    {
                        this._5955,
                        this._5957,
                        this._5959,
                        this._5961
                    },
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2719);
                // Separator 294 is numbered right after galleries 292 and 293, although it is
                // created after button 305.
                this._5969 = new RibbonSeparatorControl(this._2592, null, null)
                {
                    Id = 294,
                    Expression = (Expression)this._4306
                };
                RibbonTrace.At(2720);
                // As with the splits above, _5977 holds only the receiver. Any MethodExpression
                // built on it must come after Part543.
                this._5977 = new ValueExpression((Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
            }
        }
    }
}
