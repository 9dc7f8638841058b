/*
 * Builds a run of ribbon controls and the expressions they bind to, storing each in a field of the
 * shared RibbonBuilder so that later steps can reference it. A Part method has to run after the
 * methods that fill the fields it reads. Child arrays copy field values when they are created, so
 * a parent built too early would hold nulls. Each assignment is preceded by a RibbonTrace.At call
 * whose number is one higher than the previous one. Controls up to the group _7740 bind to _7743,
 * and those built after it bind to _7952.
 */
using IxmeRa.Analyses.ComparePairs.Tasks;
using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region Ribbon

        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes one box and opens a gallery section: it creates the property _7809 and the
            /// method _7814, which Part676 reads, so this method must run first.
            /// </summary>
            internal void Part675()
            {
                RibbonTrace.At(3376);
                // _7795 must be assigned before _7786 below, because the box's child array
                // captures the field's value at that moment.
                _7795 = new RibbonButtonControl(_2348, null, null, _7798)
                {
                    Id = 671, Expression = _7743
                };
                RibbonTrace.At(3377);
                // Boxes take _7743 both as a constructor argument and as their Expression, while
                // the other control kinds here set it only through the initializer.
                _7786 = new RibbonBoxControl(_2342, _7743)
                {
                    Id = 645, ChildControls = new RibbonControl[] {_7788, _7795}, Expression = _7743
                };
                RibbonTrace.At(3378);
                _7802 = new RibbonSeparatorControl(_2352)
                {
                    Id = 646, Expression = _7743
                };
                RibbonTrace.At(3379);
                // _7809 is reused as the third argument of the gallery in Part676 and of the
                // buttons built in Part678 to Part680.
                _7809 = new PropertyExpression(_7743, _7811);
                RibbonTrace.At(3380);
                _7814 = new MethodExpression(_7743, _7816);
            }

            /// <summary>
            /// Builds the gallery's three children, then the gallery, then the box around it, in
            /// that order, because each parent copies its children from fields.
            /// </summary>
            internal void Part676()
            {
                RibbonTrace.At(3381);
                _7818 = new RibbonGalleryItemControl(_2360)
                {
                    Id = 673, Expression = _7743
                };
                RibbonTrace.At(3382);
                _7820 = new RibbonGalleryItemControl(_2364)
                {
                    Id = 674, Expression = _7743
                };
                RibbonTrace.At(3383);
                // This button sits inside the gallery below and carries the Default gallery id.
                // The two plain gallery items before it get no id and no action.
                _7822 = new RibbonButtonControl(_2368, null, null, _7814, DifferencesTask.GalleryIds.Default)
                {
                    Id = 675, Expression = _7743
                };
                RibbonTrace.At(3384);
                // The gallery is given the same method expression _7814 as its button _7822, plus
                // the property _7809 that the categorical gallery in Part686 leaves null.
                _7806 = new RibbonGalleryControl(_2356, null, _7809, _7814, null)
                {
                    Id = 672, ChildControls = new RibbonControl[] {_7818, _7820, _7822}, Expression = _7743
                };
                RibbonTrace.At(3385);
                // A box holding only the gallery, which makes it an item of its own in the group's
                // child list in Part685.
                _7804 = new RibbonBoxControl(_2354, _7743)
                {
                    Id = 647, ChildControls = new RibbonControl[] {_7806}, Expression = _7743
                };
            }

            /// <summary>
            /// Creates _7842, the action shared by most of the test buttons built in Part678 and
            /// Part679, so this method must run before those two.
            /// </summary>
            internal void Part677()
            {
                RibbonTrace.At(3386);
                _7829 = new MethodExpression(_7743, _7831);
                RibbonTrace.At(3387);
                // A lone button with its own method _7829, wrapped in box _7824 immediately below.
                _7826 = new RibbonButtonControl(_2376, null, null, _7829)
                {
                    Id = 676, Expression = _7743
                };
                RibbonTrace.At(3388);
                _7824 = new RibbonBoxControl(_2374, _7743)
                {
                    Id = 648, ChildControls = new RibbonControl[] {_7826}, Expression = _7743
                };
                RibbonTrace.At(3389);
                _7833 = new RibbonSeparatorControl(_2380)
                {
                    Id = 649, Expression = _7743
                };
                RibbonTrace.At(3390);
                _7842 = new MethodExpression(_7743, _7844);
            }

            /// <summary>
            /// Each test button here shares the action _7842 and differs only in the
            /// LocationTask.TestIds value passed last, so the handler can tell them apart by that
            /// value.
            /// </summary>
            internal void Part678()
            {
                RibbonTrace.At(3391);
                _7839 = new RibbonButtonControl(_2386, null, _7809, _7842, LocationTask.TestIds.Z)
                {
                    Id = 679, Expression = _7743
                };
                RibbonTrace.At(3392);
                _7846 = new RibbonButtonControl(_2390, null, _7809, _7842, LocationTask.TestIds.StudentT)
                {
                    Id = 680, Expression = _7743
                };
                RibbonTrace.At(3393);
                _7848 = new RibbonButtonControl(_2394, null, _7809, _7842, LocationTask.TestIds.Wilcoxon)
                {
                    Id = 681, Expression = _7743
                };
                RibbonTrace.At(3394);
                _7850 = new RibbonButtonControl(_2398, null, _7809, _7842, LocationTask.TestIds.Sign)
                {
                    Id = 682, Expression = _7743
                };
                RibbonTrace.At(3395);
                // _7855 is a second method expression, used only by _7852 in Part679.
                _7855 = new MethodExpression(_7743, _7857);
            }

            /// <summary>
            /// Completes the test menu: it needs the four buttons from Part678 and _7855, then
            /// builds the remaining entries and the menu itself.
            /// </summary>
            internal void Part679()
            {
                RibbonTrace.At(3396);
                // This button uses the same StudentT id as _7846, but its action is _7855 rather
                // than _7842, so the two StudentT entries invoke different methods.
                _7852 = new RibbonButtonControl(_2402, null, _7809, _7855, LocationTask.TestIds.StudentT)
                {
                    Id = 683, Expression = _7743
                };
                RibbonTrace.At(3397);
                _7859 = new RibbonSeparatorControl(_2406)
                {
                    Id = 684, Expression = _7743
                };
                RibbonTrace.At(3398);
                // The ANOVA and Friedman buttons pass null where the buttons above pass _7809, so
                // only the earlier five are tied to that property.
                _7861 = new RibbonButtonControl(_2408, null, null, _7842, LocationTask.TestIds.ANOVA)
                {
                    Id = 685, Expression = _7743
                };
                RibbonTrace.At(3399);
                _7863 = new RibbonButtonControl(_2412, null, null, _7842, LocationTask.TestIds.Friedman)
                {
                    Id = 686, Expression = _7743
                };
                RibbonTrace.At(3400);
                // The menu keeps the order of this array, with separator _7859 between the five
                // two-sample entries and the ANOVA and Friedman entries.
                _7837 = new RibbonMenuControl(_2384)
                {
                    Id = 677, ChildControls = new RibbonControl[] {_7839, _7846, _7848, _7850, _7852, _7859, _7861, _7863}, Expression = _7743
                };
            }

            /// <summary>
            /// The estimator buttons all share the action _7870 and are told apart by the
            /// LocationTask.Estimators value, in the same way as the test buttons in Part678.
            /// </summary>
            internal void Part680()
            {
                RibbonTrace.At(3401);
                _7870 = new MethodExpression(_7743, _7872);
                RibbonTrace.At(3402);
                _7867 = new RibbonButtonControl(_2420, null, _7809, _7870, LocationTask.Estimators.MeanDifference)
                {
                    Id = 687, Expression = _7743
                };
                RibbonTrace.At(3403);
                _7874 = new RibbonButtonControl(_2424, null, _7809, _7870, LocationTask.Estimators.StandardizedMeanDifference)
                {
                    Id = 688, Expression = _7743
                };
                RibbonTrace.At(3404);
                _7876 = new RibbonButtonControl(_2428, null, _7809, _7870, LocationTask.Estimators.MedianDifference)
                {
                    Id = 689, Expression = _7743
                };
                RibbonTrace.At(3405);
                _7878 = new RibbonButtonControl(_2432, null, _7809, _7870, LocationTask.Estimators.HodgesLehmannLocationShift)
                {
                    Id = 690, Expression = _7743
                };
            }

            /// <summary>
            /// Needs _7837 from Part679 and the four estimator buttons from Part680, so it must run
            /// after both.
            /// </summary>
            internal void Part681()
            {
                RibbonTrace.At(3406);
                _7865 = new RibbonMenuControl(_2418)
                {
                    Id = 678, ChildControls = new RibbonControl[] {_7867, _7874, _7876, _7878}, Expression = _7743
                };
                RibbonTrace.At(3407);
                // Box _7835 places the test menu and the estimator menu side by side as a single
                // child of the group.
                _7835 = new RibbonBoxControl(_2382, _7743)
                {
                    Id = 650, ChildControls = new RibbonControl[] {_7837, _7865}, Expression = _7743
                };
                RibbonTrace.At(3408);
                _7880 = new RibbonSeparatorControl(_2438)
                {
                    Id = 651, Expression = _7743
                };
                RibbonTrace.At(3409);
                // _7892 is the left operand of the NotEquals expression that Part682 builds.
                _7892 = new PropertyExpression(_7743, _7894);
                RibbonTrace.At(3410);
                // _7897 is the right-hand operand of the NotEquals made in Part682.
                _7897 = new ValueExpression(null);
            }

            /// <summary>
            /// Each press button is built in three steps across two methods: the property and a
            /// null value first, then a NotEquals comparison of them, then the control.
            /// </summary>
            internal void Part682()
            {
                RibbonTrace.At(3411);
                // The property _7892 compared (NotEquals) with a null ValueExpression.
                _7889 = new BinaryOperatorExpression(_7743, Expression.Operators.NotEquals, _7892, _7897);
                RibbonTrace.At(3412);
                _7900 = new MethodExpression(_7743, _7902);
                RibbonTrace.At(3413);
                // The same comparison _7889 fills two argument slots, so both follow whether _7892
                // differs from null; _7900 is the action.
                _7886 = new RibbonPressButtonControl(_2444, null, _7889, _7889, _7900, null)
                {
                    Id = 692, Expression = _7743
                };
                RibbonTrace.At(3414);
                // These operands belong to the next press button; each button gets its own
                // ValueExpression(null) instead of sharing _7897.
                _7910 = new PropertyExpression(_7743, _7912);
                RibbonTrace.At(3415);
                _7915 = new ValueExpression(null);
            }

            internal void Part683()
            {
                RibbonTrace.At(3416);
                // Second press button expression, same NotEquals shape as _7889 but over _7910.
                _7907 = new BinaryOperatorExpression(_7743, Expression.Operators.NotEquals, _7910, _7915);
                RibbonTrace.At(3417);
                _7918 = new MethodExpression(_7743, _7920);
                RibbonTrace.At(3418);
                // Built from _7907 and _7918 in exactly the same way as _7886.
                _7904 = new RibbonPressButtonControl(_2446, null, _7907, _7907, _7918, null)
                {
                    Id = 693, Expression = _7743
                };
                RibbonTrace.At(3419);
                _7928 = new PropertyExpression(_7743, _7930);
                RibbonTrace.At(3420);
                _7933 = new ValueExpression(null);
            }

            /// <summary>
            /// The third press button completes the pattern over _7928, and then the separator and
            /// the action for the menu's last entry are added.
            /// </summary>
            internal void Part684()
            {
                RibbonTrace.At(3421);
                _7925 = new BinaryOperatorExpression(_7743, Expression.Operators.NotEquals, _7928, _7933);
                RibbonTrace.At(3422);
                _7936 = new MethodExpression(_7743, _7938);
                RibbonTrace.At(3423);
                // Like the two before it, the enabled-style slots both take _7925, which compares
                // _7928 with null.
                _7922 = new RibbonPressButtonControl(_2448, null, _7925, _7925, _7936, null)
                {
                    Id = 694, Expression = _7743
                };
                RibbonTrace.At(3424);
                _7940 = new RibbonSeparatorControl(_2450)
                {
                    Id = 695, Expression = _7743
                };
                RibbonTrace.At(3425);
                _7945 = new MethodExpression(_7743, _7947);
            }

            /// <summary>
            /// Closes the section bound to _7743: the menu, its box and the group are created here,
            /// so every box and separator listed in the group must already be assigned.
            /// </summary>
            internal void Part685()
            {
                RibbonTrace.At(3426);
                _7942 = new RibbonButtonControl(_2452, null, null, _7945)
                {
                    Id = 696, Expression = _7743
                };
                RibbonTrace.At(3427);
                // The separator _7940 divides the three press buttons from the plain button _7942
                // in this menu.
                _7884 = new RibbonMenuControl(_2442)
                {
                    Id = 691, ChildControls = new RibbonControl[] {_7886, _7904, _7922, _7940, _7942}, Expression = _7743
                };
                RibbonTrace.At(3428);
                _7882 = new RibbonBoxControl(_2440, _7743)
                {
                    Id = 652, ChildControls = new RibbonControl[] {_7884}, Expression = _7743
                };
                RibbonTrace.At(3429);
                // The group's array lists the section's boxes and separators in display order; a
                // child added in an earlier Part has to appear here too, or the group will not
                // contain it.
                _7740 = new RibbonGroupControl(_2278, _7743)
                {
                    Id = 642, ChildControls = new RibbonControl[] {_7745, _7786, _7802, _7804, _7824, _7833, _7835, _7880, _7882}, Expression = _7743
                };
                RibbonTrace.At(3430);
                // The member AnalysisCategorical is read from _7735 and typed as
                // CategoricalAnalysis; controls built from here on bind to _7952 instead of _7743.
                _7952 = new DynamicMemberExpression(_7735, "AnalysisCategorical", typeof(CategoricalAnalysis));
            }

            /// <summary>
            /// Repeats the gallery pattern from Part676 for the categorical section: two plain
            /// items and a button carrying FrequenciesTask.GalleryIds.Default.
            /// </summary>
            internal void Part686()
            {
                RibbonTrace.At(3431);
                // The gallery and its button _7967 share the method _7959, just as _7806 and _7822
                // share _7814.
                _7959 = new MethodExpression(_7952, _7961);
                RibbonTrace.At(3432);
                _7963 = new RibbonGalleryItemControl(_2466)
                {
                    Id = 704, Expression = _7952
                };
                RibbonTrace.At(3433);
                _7965 = new RibbonGalleryItemControl(_2470)
                {
                    Id = 705, Expression = _7952
                };
                RibbonTrace.At(3434);
                _7967 = new RibbonButtonControl(_2474, null, null, _7959, FrequenciesTask.GalleryIds.Default)
                {
                    Id = 706, Expression = _7952
                };
                RibbonTrace.At(3435);
                // Unlike _7806, this gallery passes null instead of a property expression in its
                // third argument.
                _7956 = new RibbonGalleryControl(_2462, null, null, _7959, null)
                {
                    Id = 703, ChildControls = new RibbonControl[] {_7963, _7965, _7967}, Expression = _7952
                };
            }

            /// <summary>
            /// Wraps the categorical gallery in a box, then adds one more button with its own
            /// method _7974 inside box _7969.
            /// </summary>
            internal void Part687()
            {
                RibbonTrace.At(3436);
                // Needs _7956 from Part686, so Part686 must run first.
                _7954 = new RibbonBoxControl(_2460, _7952)
                {
                    Id = 697, ChildControls = new RibbonControl[] {_7956}, Expression = _7952
                };
                RibbonTrace.At(3437);
                _7974 = new MethodExpression(_7952, _7976);
                RibbonTrace.At(3438);
                _7971 = new RibbonButtonControl(_2482, null, null, _7974)
                {
                    Id = 707, Expression = _7952
                };
                RibbonTrace.At(3439);
                _7969 = new RibbonBoxControl(_2480, _7952)
                {
                    Id = 698, ChildControls = new RibbonControl[] {_7971}, Expression = _7952
                };
                RibbonTrace.At(3440);
                _7978 = new RibbonSeparatorControl(_2486)
                {
                    Id = 699, Expression = _7952
                };
            }
        }
        #endregion
    }
}
