/*
 * Builds part of the add-in's ribbon as a tree of control objects, one numbered step at a time.
 * Each step records a trace number with RibbonTrace.At, then builds one expression or control and
 * stores it in a builder field. The Part methods share these fields, so a later part reads fields
 * an earlier one filled: Part629 sets _7180, which the buttons in Part630 and Part631 use, and
 * Part636 sets _7274, the context expression of every control from Part637 on. Buttons, separators
 * and gallery items are created first and then gathered into menus, boxes, a group, a task and a
 * placeholder. Each field has to be set before a later part reads it, and running the parts in
 * ascending order does that.
 */
using System;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.UI;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;

namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Analyses.CompareGroups;
    using IxmeRa.Analyses.CompareGroups.Tasks;
    using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
    using IxmeRa.Stdlib;

    /// <summary>
    /// Initialisation class.
    /// </summary>
    public partial class Initialisation : Addin.IInitialisation
    {
        // classes
        private sealed partial class RibbonBuilder
        {
            internal void Part629()
            {
                // Each step is preceded by a RibbonTrace.At call whose number is one higher than
                // the step before (3146, 3147, 3148 and so on), so the last traced value shows
                // which construction step was reached.
                RibbonTrace.At(3146);
                // _7167 binds method _7169 to the _7139 context, and it is built first because the
                // button below takes it as its action argument.
                _7167 = new MethodExpression(_7139, _7169);
                RibbonTrace.At(3147);
                _7164 = new RibbonButtonControl(_962, null, null, _7167, null)
                {
                    Id = 517,
                    Expression = _7139
                };
                RibbonTrace.At(3148);
                // boxBuilder is just this, so the box is assembled in a local and written to _7162
                // only after its Id, children and Expression are all set.
                var boxBuilder = this;
                var box = new RibbonBoxControl(_960, _7139, null);
                box.Id = 505;
                box.ChildControls = new RibbonControl[]
                {_7164
                }
                ;
                box.Expression = _7139;
                boxBuilder._7162 = box;
                RibbonTrace.At(3149);
                _7171 = new RibbonSeparatorControl(_966, null, null)
                {
                    Id = 506,
                    Expression = _7139
                };
                RibbonTrace.At(3150);
                // _7180 is read by the estimator and test buttons in Part630 and Part631, so it
                // must exist before either of those runs.
                _7180 = new PropertyExpression(_7139, _7182);
            }

            internal void Part630()
            {
                RibbonTrace.At(3151);
                _7185 = new MethodExpression(_7139, _7187);
                RibbonTrace.At(3152);
                // _7177 and _7189 share _7180 and action _7185 and differ only in their last
                // argument, ProportionsTask.Estimators.Proportion versus Odds, so one method
                // expression serves both menu entries.
                _7177 = new RibbonButtonControl(_972, null, _7180, _7185, ProportionsTask.Estimators.Proportion)
                {
                    Id = 520,
                    Expression = _7139
                };
                RibbonTrace.At(3153);
                _7189 = new RibbonButtonControl(_976, null, _7180, _7185, ProportionsTask.Estimators.Odds)
                {
                    Id = 521,
                    Expression = _7139
                };
                RibbonTrace.At(3154);
                var menuBuilder = this;
                // Menu _7175 holds the two estimator buttons, and Part632 later places it in box
                // _7173.
                var menu = new RibbonMenuControl(_970, null, null, null);
                menu.Id = 518;
                menu.ChildControls = new RibbonControl[]
                {_7177, _7189
                }
                ;
                menu.Expression = _7139;
                menuBuilder._7175 = menu;
                RibbonTrace.At(3155);
                // Separator _7193 is not placed here; it becomes the first child of menu _7191 in
                // Part632.
                _7193 = new RibbonSeparatorControl(_984, null, null)
                {
                    Id = 522,
                    Expression = _7139
                };
            }

            internal void Part631()
            {
                RibbonTrace.At(3156);
                _7198 = new MethodExpression(_7139, _7200);
                RibbonTrace.At(3157);
                // The four test buttons _7195, _7202, _7206 and _7208 share action _7198 and are
                // told apart only by their ProportionsTask.TestIds value.
                _7195 = new RibbonButtonControl(_986, null, _7180, _7198, ProportionsTask.TestIds.Binomial)
                {
                    Id = 523,
                    Expression = _7139
                };
                RibbonTrace.At(3158);
                _7202 = new RibbonButtonControl(_990, null, _7180, _7198, ProportionsTask.TestIds.ScoreZ)
                {
                    Id = 524,
                    Expression = _7139
                };
                RibbonTrace.At(3159);
                _7204 = new RibbonSeparatorControl(_994, null, null)
                {
                    Id = 525,
                    Expression = _7139
                };
                RibbonTrace.At(3160);
                // Unlike _7195 and _7202, this button passes null rather than _7180 as its third
                // argument, as _7208 does in Part632.
                _7206 = new RibbonButtonControl(_996, null, null, _7198, ProportionsTask.TestIds.ScoreX2)
                {
                    Id = 526,
                    Expression = _7139
                };
            }

            internal void Part632()
            {
                RibbonTrace.At(3161);
                _7208 = new RibbonButtonControl(_1000, null, null, _7198, ProportionsTask.TestIds.LikelihoodRatioX2)
                {
                    Id = 527,
                    Expression = _7139
                };
                RibbonTrace.At(3162);
                var menuBuilder = this;
                var menu = new RibbonMenuControl(_982, null, null, null);
                menu.Id = 519;
                // Array order is separator, Binomial, ScoreZ, separator, ScoreX2,
                // LikelihoodRatioX2, which puts every test button built in Part631 and Part632
                // into this one menu.
                menu.ChildControls = new RibbonControl[]
                {_7193, _7195, _7202, _7204, _7206, _7208
                }
                ;
                menu.Expression = _7139;
                menuBuilder._7191 = menu;
                RibbonTrace.At(3163);
                var boxBuilder = this;
                // Box _7173 pairs the estimator menu _7175 with the test menu _7191.
                var box = new RibbonBoxControl(_968, _7139, null);
                box.Id = 507;
                box.ChildControls = new RibbonControl[]
                {_7175, _7191
                }
                ;
                box.Expression = _7139;
                boxBuilder._7173 = box;
                RibbonTrace.At(3164);
                _7210 = new RibbonSeparatorControl(_1006, null, null)
                {
                    Id = 508,
                    Expression = _7139
                };
                RibbonTrace.At(3165);
                // _7222 is the left side of the NotEquals test built in Part633, so it has to
                // exist before that method runs.
                _7222 = new PropertyExpression(_7139, _7224);
            }

            internal void Part633()
            {
                RibbonTrace.At(3166);
                // A ValueExpression holding null, used as the right-hand side of the comparison
                // below.
                _7227 = new ValueExpression(null, null);
                RibbonTrace.At(3167);
                // _7219 is true when property _7224 evaluated on _7139 gives anything other than
                // null.
                _7219 = new BinaryOperatorExpression(_7139, Expression.Operators.NotEquals, _7222, _7227);
                RibbonTrace.At(3168);
                _7230 = new MethodExpression(_7139, _7232);
                RibbonTrace.At(3169);
                // The same _7219 fills both condition arguments, so both follow whether _7224 is
                // non-null.
                _7216 = new RibbonPressButtonControl(_1012, null, _7219, _7219, _7230, null)
                {
                    Id = 529,
                    Expression = _7139
                };
                RibbonTrace.At(3170);
                _7240 = new PropertyExpression(_7139, _7242);
            }

            internal void Part634()
            {
                RibbonTrace.At(3171);
                _7245 = new ValueExpression(null, null);
                RibbonTrace.At(3172);
                // Same pattern as Part633 for property _7242: _7237 compares _7240 with the null
                // constant _7245 and fills both condition slots of press button _7234.
                _7237 = new BinaryOperatorExpression(_7139, Expression.Operators.NotEquals, _7240, _7245);
                RibbonTrace.At(3173);
                _7248 = new MethodExpression(_7139, _7250);
                RibbonTrace.At(3174);
                _7234 = new RibbonPressButtonControl(_1014, null, _7237, _7237, _7248, null)
                {
                    Id = 530,
                    Expression = _7139
                };
                RibbonTrace.At(3175);
                _7252 = new RibbonSeparatorControl(_1016, null, null)
                {
                    Id = 531,
                    Expression = _7139
                };
            }

            internal void Part635()
            {
                RibbonTrace.At(3176);
                _7257 = new MethodExpression(_7139, _7259);
                RibbonTrace.At(3177);
                _7254 = new RibbonButtonControl(_1018, null, null, _7257, null)
                {
                    Id = 532,
                    Expression = _7139
                };
                RibbonTrace.At(3178);
                var menuBuilder = this;
                var menu = new RibbonMenuControl(_1010, null, null, null);
                menu.Id = 528;
                // Menu _7214 collects the two press buttons, separator _7252 and the plain button
                // _7254.
                menu.ChildControls = new RibbonControl[]
                {_7216, _7234, _7252, _7254
                }
                ;
                menu.Expression = _7139;
                menuBuilder._7214 = menu;
                RibbonTrace.At(3179);
                var boxBuilder = this;
                var box = new RibbonBoxControl(_1008, _7139, null);
                box.Id = 509;
                box.ChildControls = new RibbonControl[]
                {_7214
                }
                ;
                box.Expression = _7139;
                boxBuilder._7212 = box;
                RibbonTrace.At(3180);
                var groupBuilder = this;
                // Group _7136 gathers the section's top-level controls in order: _7141, box _7162,
                // separator _7171, box _7173, separator _7210 and box _7212. Every container from
                // Part629 to Part635 ends up under it, either directly or through one of those
                // boxes.
                var group = new RibbonGroupControl(_924, _7139, null);
                group.Id = 430;
                group.ChildControls = new RibbonControl[]
                {_7141, _7162, _7171, _7173, _7210, _7212
                }
                ;
                group.Expression = _7139;
                groupBuilder._7136 = group;
            }

            internal void Part636()
            {
                RibbonTrace.At(3181);
                var taskBuilder = this;
                // The task evaluates against _6805 rather than _7139 and lists group _7136 after
                // _6818.
                var task = new RibbonTaskControl(_668, _6805, _6811);
                task.Id = 428;
                task.ChildControls = new RibbonControl[]
                {_6818, _7136
                }
                ;
                task.Expression = _6805;
                taskBuilder._6802 = task;
                RibbonTrace.At(3182);
                var placeHolderBuilder = this;
                // The placeholder wraps task _6802, evaluates against _4306 and runs _6798 as its
                // PreActionMethod.
                var placeHolder = new RibbonPlaceHolderControl(_196, null, null);
                placeHolder.PreActionMethod = _6798;
                placeHolder.Id = 7;
                placeHolder.ChildControls = new RibbonControl[]
                {_6802
                }
                ;
                placeHolder.Expression = _4306;
                placeHolderBuilder._6795 = placeHolder;
                RibbonTrace.At(3183);
                // A constant holding the type CompareGroupsAnalysisController, which is the right
                // operand of the TypeAs below.
                _7269 = new ValueExpression(null, typeof (CompareGroupsAnalysisController));
                RibbonTrace.At(3184);
                // _7266 applies the TypeAs operator to _4431 with CompareGroupsAnalysisController
                // as its target, evaluated in the _4306 context.
                _7266 = new BinaryOperatorExpression(_4306, Expression.Operators.TypeAs, _4431, _7269);
                RibbonTrace.At(3185);
                // _7274 looks up the AnalysisQuantitative member by name on the result of _7266,
                // declared as QuantitativeAnalysis. All controls from Part637 onward use it as
                // their Expression.
                _7274 = new DynamicMemberExpression(_7266, "AnalysisQuantitative", typeof (QuantitativeAnalysis));
            }

            internal void Part637()
            {
                RibbonTrace.At(3186);
                // _7281 binds method _7283 to the _7274 context.
                _7281 = new MethodExpression(_7274, _7283);
                RibbonTrace.At(3187);
                // Gallery items pass null for both later arguments, so each carries only its first
                // argument, an Id and the _7274 context. Ids run from 548 to 561 across Part637 to
                // Part639.
                _7285 = new RibbonGalleryItemControl(_1762, null, null)
                {
                    Id = 548,
                    Expression = _7274
                };
                RibbonTrace.At(3188);
                _7287 = new RibbonGalleryItemControl(_1766, null, null)
                {
                    Id = 549,
                    Expression = _7274
                };
                RibbonTrace.At(3189);
                _7289 = new RibbonGalleryItemControl(_1770, null, null)
                {
                    Id = 550,
                    Expression = _7274
                };
                RibbonTrace.At(3190);
                _7291 = new RibbonGalleryItemControl(_1774, null, null)
                {
                    Id = 551,
                    Expression = _7274
                };
            }
            internal void Part638()
            {
                // Continues the gallery item sequence with Ids 552 to 556, one trace step per
                // item.
                RibbonTrace.At(3191);
                _7293 = new RibbonGalleryItemControl(_1776, null, null)
                {
                    Id = 552,
                    Expression = _7274
                };
                RibbonTrace.At(3192);
                _7295 = new RibbonGalleryItemControl(_1780, null, null)
                {
                    Id = 553,
                    Expression = _7274
                };
                RibbonTrace.At(3193);
                _7297 = new RibbonGalleryItemControl(_1784, null, null)
                {
                    Id = 554,
                    Expression = _7274
                };
                RibbonTrace.At(3194);
                _7299 = new RibbonGalleryItemControl(_1786, null, null)
                {
                    Id = 555,
                    Expression = _7274
                };
                RibbonTrace.At(3195);
                _7301 = new RibbonGalleryItemControl(_1790, null, null)
                {
                    Id = 556,
                    Expression = _7274
                };
            }

            internal void Part639()
            {
                // Finishes the gallery item sequence with Ids 557 to 561.
                RibbonTrace.At(3196);
                _7303 = new RibbonGalleryItemControl(_1794, null, null)
                {
                    Id = 557,
                    Expression = _7274
                };
                RibbonTrace.At(3197);
                _7305 = new RibbonGalleryItemControl(_1796, null, null)
                {
                    Id = 558,
                    Expression = _7274
                };
                RibbonTrace.At(3198);
                _7307 = new RibbonGalleryItemControl(_1800, null, null)
                {
                    Id = 559,
                    Expression = _7274
                };
                RibbonTrace.At(3199);
                _7309 = new RibbonGalleryItemControl(_1804, null, null)
                {
                    Id = 560,
                    Expression = _7274
                };
                RibbonTrace.At(3200);
                _7311 = new RibbonGalleryItemControl(_1806, null, null)
                {
                    Id = 561,
                    Expression = _7274
                };
            }

            internal void Part641()
            {
                // _7319 takes its action from _7322, which this method reads but never sets, so
                // that field has to be assigned before Part641 runs.
                RibbonTrace.At(3206);
                _7319 = new RibbonButtonControl(_1822, null, null, _7322, null)
                {
                    Id = 564,
                    Expression = _7274
                };
                RibbonTrace.At(3207);
                _7329 = new MethodExpression(_7274, _7331);
                RibbonTrace.At(3208);
                _7326 = new RibbonButtonControl(_1826, null, null, _7329, null)
                {
                    Id = 565,
                    Expression = _7274
                };
                RibbonTrace.At(3209);
                var boxBuilder = this;
                // Box _7317 holds buttons _7319 and _7326 and is stored only after its children
                // and Expression are set.
                var box = new RibbonBoxControl(_1820, _7274, null);
                box.Id = 537;
                box.ChildControls = new RibbonControl[]
                {_7319, _7326
                }
                ;
                box.Expression = _7274;
                boxBuilder._7317 = box;
                RibbonTrace.At(3210);
                _7333 = new RibbonSeparatorControl(_1830, null, null)
                {
                    Id = 538,
                    Expression = _7274
                };
            }

            internal void Part644()
            {
                // The dispersion test buttons share action _7369 and differ only by
                // DispersionTask.TestIds (FTest, Bartlett, Levene, BrownForsythe). _7369 must be
                // set before this method runs.
                RibbonTrace.At(3221);
                _7366 = new RibbonButtonControl(_1854, null, null, _7369, DispersionTask.TestIds.FTest)
                {
                    Id = 570,
                    Expression = _7274
                };
                RibbonTrace.At(3222);
                _7373 = new RibbonSeparatorControl(_1858, null, null)
                {
                    Id = 571,
                    Expression = _7274
                };
                RibbonTrace.At(3223);
                _7375 = new RibbonButtonControl(_1860, null, null, _7369, DispersionTask.TestIds.Bartlett)
                {
                    Id = 572,
                    Expression = _7274
                };
                RibbonTrace.At(3224);
                _7377 = new RibbonButtonControl(_1864, null, null, _7369, DispersionTask.TestIds.Levene)
                {
                    Id = 573,
                    Expression = _7274
                };
                RibbonTrace.At(3225);
                _7379 = new RibbonButtonControl(_1868, null, null, _7369, DispersionTask.TestIds.BrownForsythe)
                {
                    Id = 574,
                    Expression = _7274
                };
            }

            internal void Part645()
            {
                RibbonTrace.At(3226);
                var menuBuilder = this;
                var menu = new RibbonMenuControl(_1852, null, null, null);
                menu.Id = 569;
                // Menu _7364 lists FTest, a separator, then Bartlett, Levene and BrownForsythe, so
                // every button built in Part644 ends up in this menu.
                menu.ChildControls = new RibbonControl[]
                {_7366, _7373, _7375, _7377, _7379
                }
                ;
                menu.Expression = _7274;
                menuBuilder._7364 = menu;
                RibbonTrace.At(3227);
                var boxBuilder = this;
                var box = new RibbonBoxControl(_1846, _7274, null);
                box.Id = 542;
                // Box _7355 pairs the control held in _7357 with the dispersion menu _7364.
                box.ChildControls = new RibbonControl[]
                {_7357, _7364
                }
                ;
                box.Expression = _7274;
                boxBuilder._7355 = box;
                RibbonTrace.At(3228);
                _7381 = new RibbonSeparatorControl(_1874, null, null)
                {
                    Id = 543,
                    Expression = _7274
                };
                RibbonTrace.At(3229);
                // _7390 binds property _7392 and _7395 binds method _7397 to the _7274 context.
                // This method sets both fields but reads neither of them.
                _7390 = new PropertyExpression(_7274, _7392);
                RibbonTrace.At(3230);
                _7395 = new MethodExpression(_7274, _7397);
            }
        }
    }
}
