/*
 * Builds, field by field, part of the ribbon's analyses group: buttons, separators, menus, boxes
 * and gallery items, each stored in a field of RibbonBuilder. A button is made in three steps: a
 * ValueExpression naming an analysis-controller type, then a MethodExpression pairing it with a
 * method field, then a RibbonButtonControl taking that action and an optional argument. Containers
 * are assembled only after their children exist, and each ChildControls array copies the field
 * values current at that moment, so the Part methods must run in ascending order. RibbonTrace.At
 * is called with a rising number before every assignment.
 */
#region

using IxmeRa.Analyses.DiagnosticPerformance;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks;
using IxmeRa.Analyses.FitModel;
using IxmeRa.Analyses.ReferenceInterval;
using IxmeRa.Analyses.ReferenceInterval.Tasks;
using IxmeRa.Analyses.SurvivalReliability;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using Expression = IxmeRa.Stdlib.Expression;

#endregion

namespace IxmeRa.ExcelAddin.Initialisation {
    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation {
        private sealed partial class RibbonBuilder {
            /// <summary>
            /// Builds the diagnostic-performance button (Id 411) between separators 410 and 412;
            /// these fields are later listed in the menu assembled in Part599.
            /// </summary>
            internal void Part594() {
                RibbonTrace.At(2971);
                _6675 = new RibbonSeparatorControl(_3864, null, null) {Id = 410, Expression = _4306};
                RibbonTrace.At(2972);
                // The controller type itself is passed, not an instance; the MethodExpression
                // below pairs it with _6685 to form the button's action.
                _6683 = new ValueExpression(null, typeof(DiagnosticPerformanceAnalysisController));
                RibbonTrace.At(2973);
                _6680 = new MethodExpression(_6683, _6685);
                RibbonTrace.At(2974);
                // The fourth argument is the action expression; the fifth is null here, whereas
                // the reference-interval estimator buttons pass an Estimators value in that
                // position.
                _6677 = new RibbonButtonControl(_3866, null, null, _6680, null) {Id = 411, Expression = _4306};
                RibbonTrace.At(2975);
                _6687 = new RibbonSeparatorControl(_3870, null, null) {Id = 412, Expression = _4306};
            }

            /// <summary>
            /// Starts the reference-interval entries: button 413 calls _6697, then separator 414
            /// follows. The method ends by creating a ValueExpression that Part596 consumes, so one
            /// button's work spans two methods.
            /// </summary>
            internal void Part595() {
                RibbonTrace.At(2976);
                _6695 = new ValueExpression(null, typeof(ReferenceIntervalAnalysisController));
                RibbonTrace.At(2977);
                _6692 = new MethodExpression(_6695, _6697);
                RibbonTrace.At(2978);
                _6689 = new RibbonButtonControl(_3872, null, null, _6692, null) {Id = 413, Expression = _4306};
                RibbonTrace.At(2979);
                _6699 = new RibbonSeparatorControl(_3876, null, null) {Id = 414, Expression = _4306};
                RibbonTrace.At(2980);
                // Read by the MethodExpression at the top of Part596, so Part596 must run after
                // this method.
                _6707 = new ValueExpression(null, typeof(ReferenceIntervalAnalysisController));
            }

            internal void Part596() {
                RibbonTrace.At(2981);
                _6704 = new MethodExpression(_6707, _6709);
                RibbonTrace.At(2982);
                // The Quantile, Harrell-Davis, Bootstrap, Biweight and Normal quantile buttons
                // all call the same method _6709. Only the
                // ReferenceIntervalTask.Estimators value passed as the last constructor argument
                // tells them apart.
                _6701 = new RibbonButtonControl(_3878, null, null, _6704, ReferenceIntervalTask.Estimators.Quantile) {
                    Id = 415,
                    Expression = _4306
                };
                // Each estimator button gets its own ValueExpression and MethodExpression even
                // though the type and method are the same, so no two buttons share an expression
                // object.
                RibbonTrace.At(2983);
                _6717 = new ValueExpression(null, typeof(ReferenceIntervalAnalysisController));
                RibbonTrace.At(2984);
                _6714 = new MethodExpression(_6717, _6709);
                RibbonTrace.At(2985);
                _6711 = new RibbonButtonControl(_3882, null, null, _6714, ReferenceIntervalTask.Estimators.HarrellDavisQuantile) {
                    Id = 416,
                    Expression = _4306
                };
            }

            /// <summary>
            /// Builds the Bootstrap quantile button (Id 417) and prepares the expressions for the
            /// Biweight button.
            /// </summary>
            internal void Part597() {
                RibbonTrace.At(2986);
                _6725 = new ValueExpression(null, typeof(ReferenceIntervalAnalysisController));
                RibbonTrace.At(2987);
                _6722 = new MethodExpression(_6725, _6709);
                RibbonTrace.At(2988);
                _6719 = new RibbonButtonControl(_3886, null, null, _6722, ReferenceIntervalTask.Estimators.BootstrapQuantile) {
                    Id = 417,
                    Expression = _4306
                };
                RibbonTrace.At(2989);
                // This ValueExpression and MethodExpression are only used by the
                // Biweight button built in Part598. Splitting or reordering these
                // methods must keep this one ahead of that one.
                _6733 = new ValueExpression(null, typeof(ReferenceIntervalAnalysisController));
                RibbonTrace.At(2990);
                _6730 = new MethodExpression(_6733, _6709);
            }

            /// <summary>
            /// Finishes the estimator run with the Biweight (418) and Normal (419) quantile
            /// buttons, then closes it with separator 420.
            /// </summary>
            internal void Part598() {
                RibbonTrace.At(2991);
                _6727 = new RibbonButtonControl(_3890, null, null, _6730, ReferenceIntervalTask.Estimators.BiweightQuantile) {
                    Id = 418,
                    Expression = _4306
                };
                RibbonTrace.At(2992);
                _6741 = new ValueExpression(null, typeof(ReferenceIntervalAnalysisController));
                RibbonTrace.At(2993);
                _6738 = new MethodExpression(_6741, _6709);
                RibbonTrace.At(2994);
                _6735 = new RibbonButtonControl(_3894, null, null, _6738, ReferenceIntervalTask.Estimators.NormalQuantile) {
                    Id = 419,
                    Expression = _4306
                };
                RibbonTrace.At(2995);
                _6743 = new RibbonSeparatorControl(_3898, null, null) {Id = 420, Expression = _4306};
            }

            /// <summary>
            /// Builds the last menu entry and then the menu itself. Every child field listed below
            /// must already have been assigned by the earlier Part methods, because the array takes
            /// their current values.
            /// </summary>
            internal void Part599() {
                RibbonTrace.At(2996);
                _6751 = new ValueExpression(null, typeof(ReferenceIntervalAnalysisController));
                RibbonTrace.At(2997);
                _6748 = new MethodExpression(_6751, _6753);
                RibbonTrace.At(2998);
                // Unlike the other buttons here, this one passes _4665 as its second constructor
                // argument. Its action is _6753 on the reference-interval controller, with no
                // extra argument.
                _6745 = new RibbonButtonControl(_3900, _4665, null, _6748, null) {Id = 421, Expression = _4306};
                RibbonTrace.At(2999);
                // From index 5 the array follows the Ids in order: 5 is separator 410, 6 is button
                // 411, 7 is separator 412, 8 is button 413, 9 is separator 414, 10 to 14 are
                // estimator buttons 415 to 419, 15 is separator 420 and 16 is button 421. Changing
                // the array order moves children without changing their Ids.
                _6631 = new RibbonMenuControl(_3844, _6294, null, null) {
                    Id = 404,
                    ChildControls = new RibbonControl[] {
                        _6633, _6643, _6645, _6655, _6665, _6675, _6677, _6687, _6689, _6699, _6701,
                        _6711, _6719, _6727, _6735, _6743, _6745
                    },
                    Expression = _4306
                };
                RibbonTrace.At(3000);
                // The menu is wrapped in placeholder 403, which Part600 wraps in box 73; both
                // reuse _4306 as their Expression.
                _6629 = new RibbonPlaceHolderControl(_188, null, null) {Id = 403, ChildControls = new RibbonControl[] {_6631}, Expression = _4306};
            }

            /// <summary>
            /// Closes the first analyses box and opens the next: separator 74, then the first
            /// survival/reliability button (424). The box and the separator take a second
            /// constructor argument (_4306 and _6297), where the buttons pass null.
            /// </summary>
            internal void Part600() {
                RibbonTrace.At(3001);
                _6627 = new RibbonBoxControl(_186, _4306, null) {Id = 73, ChildControls = new RibbonControl[] {_6629}, Expression = _4306};
                RibbonTrace.At(3002);
                _6755 = new RibbonSeparatorControl(_190, _6297, null) {Id = 74, Expression = _4306};
                RibbonTrace.At(3003);
                _6769 = new ValueExpression(null, typeof(SurvivalReliabilityAnalysisController));
                RibbonTrace.At(3004);
                _6766 = new MethodExpression(_6769, _6771);
                RibbonTrace.At(3005);
                _6763 = new RibbonButtonControl(_4230, null, null, _6766, null) {Id = 424, Expression = _4306};
            }

            /// <summary>
            /// Adds the second survival/reliability button (425) and separator 426, then creates
            /// the controller-type expression for the fit-model button that Part602 completes.
            /// </summary>
            internal void Part601() {
                RibbonTrace.At(3006);
                _6779 = new ValueExpression(null, typeof(SurvivalReliabilityAnalysisController));
                RibbonTrace.At(3007);
                _6776 = new MethodExpression(_6779, _6781);
                RibbonTrace.At(3008);
                _6773 = new RibbonButtonControl(_4234, null, null, _6776, null) {Id = 425, Expression = _4306};
                RibbonTrace.At(3009);
                _6783 = new RibbonSeparatorControl(_4238, null, null) {Id = 426, Expression = _4306};
                RibbonTrace.At(3010);
                _6791 = new ValueExpression(null, typeof(FitModelAnalysisController));
            }

            /// <summary>
            /// Completes the fit-model button (427). It then nests the four entries as menu 423
            /// inside placeholder 422 inside box 75, the same menu, placeholder and box chain used
            /// for menu 404 in Part599 and Part600.
            /// </summary>
            internal void Part602() {
                RibbonTrace.At(3011);
                _6788 = new MethodExpression(_6791, _6793);
                RibbonTrace.At(3012);
                _6785 = new RibbonButtonControl(_4240, null, null, _6788, null) {Id = 427, Expression = _4306};
                RibbonTrace.At(3013);
                // _6297 is the same value passed to separator 74 in Part600.
                _6761 = new RibbonMenuControl(_4228, _6297, null, null) {
                    Id = 423,
                    ChildControls = new RibbonControl[] {_6763, _6773, _6783, _6785},
                    Expression = _4306
                };
                RibbonTrace.At(3014);
                _6759 = new RibbonPlaceHolderControl(_194, null, null) {Id = 422, ChildControls = new RibbonControl[] {_6761}, Expression = _4306};
                RibbonTrace.At(3015);
                _6757 = new RibbonBoxControl(_192, _4306, null) {Id = 75, ChildControls = new RibbonControl[] {_6759}, Expression = _4306};
            }

            /// <summary>
            /// Assembles group 6 from 17 child fields, including box 73, separator 74 and box 75
            /// built above. It then starts the expressions that drive the quantitative-distribution
            /// controls.
            /// </summary>
            internal void Part603() {
                RibbonTrace.At(3016);
                // Among the controls shown, PreActionMethod is set only on this group; the third
                // constructor argument _4392 also feeds the Add expression built in Part604.
                _4643 = new RibbonGroupControl(_126, _4646, _4392) {
                    PreActionMethod = _4675,
                    Id = 6,
                    ChildControls = new RibbonControl[] {
                        _4679, _5057, _5701, _5895, _6099, _6101, _6257, _6291, _6301, _6385, _6515,
                        _6517, _6531, _6625, _6627, _6755, _6757
                    },
                    Expression = _4306
                };
                RibbonTrace.At(3017);
                _6798 = new MethodExpression(_4325, _6800);
                RibbonTrace.At(3018);
                _6808 = new ValueExpression(null, typeof(DistributionAnalysisController));
                RibbonTrace.At(3019);
                // The quantitative-distribution controls below depend on this As expression: _4431
                // as a DistributionAnalysisController (the ValueExpression gives the type).
                _6805 = new BinaryOperatorExpression(_4306, Expression.Operators.As, _4431, _6808);
                RibbonTrace.At(3020);
                // Combined with _4392 by the Add expression at the start of Part604.
                _6814 = new FieldExpression(_4306, _6816);
            }

            internal void Part604() {
                RibbonTrace.At(3021);
                _6811 = new BinaryOperatorExpression(_4306, Expression.Operators.Add, _4392, _6814);
                RibbonTrace.At(3022);
                // Reads the member AnalysisQuantitative, typed QuantitativeAnalysis, from the
                // result of the As expression. From here on, controls use this expression as their
                // Expression instead of _4306.
                _6821 = new DynamicMemberExpression(_6805, "AnalysisQuantitative", typeof(QuantitativeAnalysis));
                RibbonTrace.At(3023);
                // This action targets the QuantitativeAnalysis member rather than a controller
                // type, unlike the button actions built earlier.
                _6828 = new MethodExpression(_6821, _6830);
                RibbonTrace.At(3024);
                // Gallery items take three constructor arguments and no action; each gets its own
                // sequential Id, here 444 and 445.
                _6832 = new RibbonGalleryItemControl(_678, null, null) {Id = 444, Expression = _6821};
                RibbonTrace.At(3025);
                _6834 = new RibbonGalleryItemControl(_682, null, null) {Id = 445, Expression = _6821};
            }

            /// <summary>
            /// Continues the gallery items with Ids 449 to 453. Each reads a different
            /// first-argument field, and all share _6821 as their Expression.
            /// </summary>
            internal void Part606() {
                RibbonTrace.At(3031);
                _6849 = new RibbonGalleryItemControl(_704, null, null) {Id = 449, Expression = _6821};
                RibbonTrace.At(3032);
                _6851 = new RibbonGalleryItemControl(_708, null, null) {Id = 450, Expression = _6821};
                RibbonTrace.At(3033);
                _6853 = new RibbonGalleryItemControl(_712, null, null) {Id = 451, Expression = _6821};
                RibbonTrace.At(3034);
                _6855 = new RibbonGalleryItemControl(_714, null, null) {Id = 452, Expression = _6821};
                RibbonTrace.At(3035);
                _6857 = new RibbonGalleryItemControl(_718, null, null) {Id = 453, Expression = _6821};
            }

            /// <summary>
            /// Continues the gallery items with Ids 454 to 458, following the same pattern as
            /// Part606.
            /// </summary>
            internal void Part607() {
                RibbonTrace.At(3036);
                _6859 = new RibbonGalleryItemControl(_722, null, null) {Id = 454, Expression = _6821};
                RibbonTrace.At(3037);
                _6861 = new RibbonGalleryItemControl(_724, null, null) {Id = 455, Expression = _6821};
                RibbonTrace.At(3038);
                _6863 = new RibbonGalleryItemControl(_728, null, null) {Id = 456, Expression = _6821};
                RibbonTrace.At(3039);
                _6865 = new RibbonGalleryItemControl(_732, null, null) {Id = 457, Expression = _6821};
                RibbonTrace.At(3040);
                _6867 = new RibbonGalleryItemControl(_734, null, null) {Id = 458, Expression = _6821};
            }

            /// <summary>
            /// Builds gallery 443 from its 16 item fields and places it with _6825 in box 431. It
            /// then starts the three-button box 432.
            /// </summary>
            internal void Part609() {
                RibbonTrace.At(3046);
                // _6843 sits in the fourth constructor slot, the position where the button
                // constructors take their action expression.
                _6840 = new RibbonGalleryControl(_696, null, null, _6843, null, null) {
                    Id = 443,
                    ChildControls = new RibbonControl[] {
                        _6847, _6849, _6851, _6853, _6855, _6857, _6859, _6861, _6863, _6865,
                        _6867, _6869, _6871, _6873, _6875, _6877
                    },
                    Expression = _6821
                };
                RibbonTrace.At(3047);
                _6823 = new RibbonBoxControl(_672, _6821, null) {Id = 431, ChildControls = new RibbonControl[] {_6825, _6840}, Expression = _6821};
                RibbonTrace.At(3048);
                // These button actions target the DynamicMemberExpression _6821 instead of a
                // ValueExpression of a controller type.
                _6884 = new MethodExpression(_6821, _6886);
                RibbonTrace.At(3049);
                _6881 = new RibbonButtonControl(_760, null, null, _6884, null) {Id = 464, Expression = _6821};
                RibbonTrace.At(3050);
                _6891 = new MethodExpression(_6821, _6893);
            }

            /// <summary>
            /// Adds buttons 465 and 466, which join button 464 from Part609 in box 432, then adds
            /// separator 433.
            /// </summary>
            internal void Part610() {
                RibbonTrace.At(3051);
                _6888 = new RibbonButtonControl(_764, null, null, _6891, null) {Id = 465, Expression = _6821};
                RibbonTrace.At(3052);
                _6898 = new MethodExpression(_6821, _6900);
                RibbonTrace.At(3053);
                _6895 = new RibbonButtonControl(_768, null, null, _6898, null) {Id = 466, Expression = _6821};
                RibbonTrace.At(3054);
                // Lists its buttons in Id order 464, 465, 466. All three fields must be set before
                // this line, so Part609 must already have run.
                _6879 = new RibbonBoxControl(_758, _6821, null) {Id = 432, ChildControls = new RibbonControl[] {_6881, _6888, _6895}, Expression = _6821};
                RibbonTrace.At(3055);
                _6902 = new RibbonSeparatorControl(_772, null, null) {Id = 433, Expression = _6821};
            }
        }
    }
}
