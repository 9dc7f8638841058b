/*
 * Builds part of the distribution-analysis ribbon by assigning RibbonBuilder fields one step at a
 * time. It creates estimator and test buttons and groups them into menus, adds a menu of press
 * buttons whose state comes from comparing a property with null, closes the group that holds these
 * boxes, and starts the categorical frequency galleries. The controls are fields shared by all the
 * Part methods, and each Part reads fields that earlier Parts set, so the methods must run in
 * ascending order. Each container copies its children's current field values into ChildControls
 * when it is built, so every child has to be assigned before its container.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Handles the preliminary setup of IxmeRa components.
    /// </summary>
    public partial class Initialisation : IInitialisation
    {
        /// <summary>
        /// Creates the ribbon.
        /// </summary>
        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Sets box 434, separator 435 and gallery items 472 and 473, all bound to the
            /// expression _6821. _6906 must already be assigned, because the box copies its current
            /// value into the child array when it is constructed.
            /// </summary>
            internal void Part612()
            {
                // Within each method, every construction step first passes RibbonTrace.At a number
                // one higher than the step before, so the numbers follow the build order.
                RibbonTrace.At(3061);
                _6904 = new RibbonBoxControl(_774, _6821, null) {
                    Id = 434, ChildControls = new RibbonControl[] { _6906 }, Expression = _6821
                };
                RibbonTrace.At(3062);
                _6919 = new RibbonSeparatorControl(_794, null, null) {
                    Id = 435, Expression = _6821
                };
                RibbonTrace.At(3063);
                // _6926 pairs _6821 with the method in _6928; this method does not hand it to any
                // control.
                _6926 = new MethodExpression(_6821, _6928);
                RibbonTrace.At(3064);
                _6930 = new RibbonGalleryItemControl(_802, null, null) {
                    Id = 472, Expression = _6821
                };
                RibbonTrace.At(3065);
                _6932 = new RibbonGalleryItemControl(_806, null, null) {
                    Id = 473, Expression = _6821
                };
            }

            /// <summary>
            /// Builds the first half of estimator menu 479: a leading separator and the three
            /// location estimators.
            /// </summary>
            internal void Part615()
            {
                RibbonTrace.At(3076);
                _6957 = new RibbonSeparatorControl(_840, null, null) {
                    Id = 482, Expression = _6821
                };
                RibbonTrace.At(3077);
                _6962 = new MethodExpression(_6821, _6964);
                RibbonTrace.At(3078);
                // The mean, median and Hodges–Lehmann buttons share the method expression _6962
                // and differ only in the estimator value passed as their argument, so another
                // location estimator needs just one more button with its enum value.
                _6959 = new RibbonButtonControl(_842, null, null, _6962, LocationTask.Estimators.Mean) {
                    Id = 483, Expression = _6821
                };
                RibbonTrace.At(3079);
                _6966 = new RibbonButtonControl(_846, null, null, _6962, LocationTask.Estimators.Median) {
                    Id = 484, Expression = _6821
                };
                RibbonTrace.At(3080);
                _6968 = new RibbonButtonControl(_850, null, null, _6962, LocationTask.Estimators.HodgesLehmann) {
                    Id = 485, Expression = _6821
                };
            }

            /// <summary>
            /// Adds the dispersion estimators, then menu 479, which holds both estimator sets.
            /// </summary>
            internal void Part616()
            {
                RibbonTrace.At(3081);
                _6970 = new RibbonSeparatorControl(_854, null, null) {
                    Id = 486, Expression = _6821
                };
                RibbonTrace.At(3082);
                _6975 = new MethodExpression(_6821, _6977);
                RibbonTrace.At(3083);
                // Variance and standard deviation share _6975 in the same way that the location
                // estimators share _6962.
                _6972 = new RibbonButtonControl(_856, null, null, _6975, DispersionTask.Estimators.Variance) {
                    Id = 487, Expression = _6821
                };
                RibbonTrace.At(3084);
                _6979 = new RibbonButtonControl(_860, null, null, _6975, DispersionTask.Estimators.StandardDeviation) {
                    Id = 488, Expression = _6821
                };
                RibbonTrace.At(3085);
                // Child order is the display order: separator 482, the three location estimators,
                // separator 486, then the two dispersion estimators. Three of these fields are set
                // in Part615, so Part615 must run before this method.
                _6955 = new RibbonMenuControl(_838, null, null, null) {
                    Id = 479, ChildControls = new RibbonControl[] { _6957, _6959, _6966, _6968, _6970, _6972, _6979 }, Expression = _6821
                };
            }

            /// <summary>
            /// Builds four location-test buttons that share one method expression.
            /// </summary>
            internal void Part617()
            {
                RibbonTrace.At(3086);
                _6986 = new MethodExpression(_6821, _6988);
                RibbonTrace.At(3087);
                // The Z, Student's t, Wilcoxon and sign test buttons each pass their
                // LocationTask.TestIds value to _6986.
                _6983 = new RibbonButtonControl(_868, null, null, _6986, LocationTask.TestIds.Z) {
                    Id = 489, Expression = _6821
                };
                RibbonTrace.At(3088);
                _6990 = new RibbonButtonControl(_872, null, null, _6986, LocationTask.TestIds.StudentT) {
                    Id = 490, Expression = _6821
                };
                RibbonTrace.At(3089);
                _6992 = new RibbonButtonControl(_876, null, null, _6986, LocationTask.TestIds.Wilcoxon) {
                    Id = 491, Expression = _6821
                };
                RibbonTrace.At(3090);
                _6994 = new RibbonButtonControl(_880, null, null, _6986, LocationTask.TestIds.SignTest) {
                    Id = 492, Expression = _6821
                };
            }

            internal void Part618()
            {
                RibbonTrace.At(3091);
                _7002 = new ValueExpression(null, typeof(DistributionAnalysisController));
                RibbonTrace.At(3092);
                // Like the other location-test buttons, the TOST button adds its test to the
                // report's analysis in _6821 (not through the controller type's creation method).
                _6999 = new MethodExpression(_6821, Reflection.GetMethod(typeof(QuantitativeAnalysis), "CreateLocationEquivalenceTest", new[] { typeof(LocationTask.TestIds) }));
                RibbonTrace.At(3093);
                // This button passes StudentT, as the Student's t button does, but it reaches a different
                // method through _6999, so the two entries are told apart by their method rather
                // than by their argument.
                _6996 = new RibbonButtonControl(_884, null, null, _6999, LocationTask.TestIds.StudentT) {
                    Id = 493, Expression = _6821
                };
                RibbonTrace.At(3094);
                // Menu 480 lists the four tests from Part617 first, then button 493, which is
                // built just above.
                _6981 = new RibbonMenuControl(_866, null, null, null) {
                    Id = 480, ChildControls = new RibbonControl[] { _6983, _6990, _6992, _6994, _6996 }, Expression = _6821
                };
                RibbonTrace.At(3095);
                // The chi-square button at the start of Part619 reads _7009, so Part619 must
                // follow this method.
                _7009 = new MethodExpression(_6821, _7011);
            }

            /// <summary>
            /// Finishes the dispersion-test menu and box 439, which holds all three estimator and
            /// test menus, then prepares the first property for the toggle menu.
            /// </summary>
            internal void Part619()
            {
                RibbonTrace.At(3096);
                // Chi-square is the only dispersion test, so menu 481 has this single child.
                _7006 = new RibbonButtonControl(_892, null, null, _7009, DispersionTask.TestIds.ChiSquareTest) {
                    Id = 494, Expression = _6821
                };
                RibbonTrace.At(3097);
                _7004 = new RibbonMenuControl(_890, null, null, null) {
                    Id = 481, ChildControls = new RibbonControl[] { _7006 }, Expression = _6821
                };
                RibbonTrace.At(3098);
                // Box 439 takes menus 479, 480 and 481 in that order; they are assigned in
                // Part616, in Part618 and just above.
                _6953 = new RibbonBoxControl(_836, _6821, null) {
                    Id = 439, ChildControls = new RibbonControl[] { _6955, _6981, _7004 }, Expression = _6821
                };
                RibbonTrace.At(3099);
                // Separator 440 is not placed in box 439. Part626 puts it directly into group 429,
                // between box 439 and box 441.
                _7013 = new RibbonSeparatorControl(_898, null, null) {
                    Id = 440, Expression = _6821
                };
                RibbonTrace.At(3100);
                // _7025 becomes the left operand of the NotEquals comparison that Part620 builds
                // first.
                _7025 = new PropertyExpression(_6821, _7027);
            }

            /// <summary>
            /// Builds the first of six press buttons whose state comes from comparing a property
            /// with null, and creates the property that the next button compares.
            /// </summary>
            internal void Part620()
            {
                RibbonTrace.At(3101);
                // Each result-panel toggle gets its own null value expression instead of sharing
                // one, so every NotEquals comparison has operands that belong only to it.
                _7030 = new ValueExpression(null, null);
                RibbonTrace.At(3102);
                // The press state compares the property read by _7025 with null. The same
                // expression is given for both the enabled and pressed arguments below, so
                // whenever the property is null the button shows as unpressed and is also
                // disabled.
                _7022 = new BinaryOperatorExpression(_6821, Expression.Operators.NotEquals, _7025, _7030);
                RibbonTrace.At(3103);
                // _7033 is the method expression the press button receives right after the two
                // copies of _7022.
                _7033 = new MethodExpression(_6821, _7035);
                RibbonTrace.At(3104);
                // The pattern of property, null value, NotEquals comparison, method and press button
                // is repeated for ids 496 to 501. To add another panel toggle, copy all five steps
                // and keep the order, because the comparison reads the property expression created
                // at the end of the previous part.
                _7019 = new RibbonPressButtonControl(_904, null, _7022, _7022, _7033, null) {
                    Id = 496, Expression = _6821
                };
                RibbonTrace.At(3105);
                // _7043 is created here but compared only in Part621, which is one reason the
                // parts must stay in order.
                _7043 = new PropertyExpression(_6821, _7045);
            }

            /// <summary>
            /// Builds button 497 with the Part620 pattern, using _7043 from the end of Part620, and
            /// creates _7061 for Part622.
            /// </summary>
            internal void Part621()
            {
                RibbonTrace.At(3106);
                _7048 = new ValueExpression(null, null);
                RibbonTrace.At(3107);
                _7040 = new BinaryOperatorExpression(_6821, Expression.Operators.NotEquals, _7043, _7048);
                RibbonTrace.At(3108);
                _7051 = new MethodExpression(_6821, _7053);
                RibbonTrace.At(3109);
                _7037 = new RibbonPressButtonControl(_906, null, _7040, _7040, _7051, null) {
                    Id = 497, Expression = _6821
                };
                RibbonTrace.At(3110);
                _7061 = new PropertyExpression(_6821, _7063);
            }

            /// <summary>
            /// Builds button 498 from _7061, which Part621 creates, and creates _7079 for Part623.
            /// </summary>
            internal void Part622()
            {
                RibbonTrace.At(3111);
                _7066 = new ValueExpression(null, null);
                RibbonTrace.At(3112);
                _7058 = new BinaryOperatorExpression(_6821, Expression.Operators.NotEquals, _7061, _7066);
                RibbonTrace.At(3113);
                _7069 = new MethodExpression(_6821, _7071);
                RibbonTrace.At(3114);
                _7055 = new RibbonPressButtonControl(_908, null, _7058, _7058, _7069, null) {
                    Id = 498, Expression = _6821
                };
                RibbonTrace.At(3115);
                _7079 = new PropertyExpression(_6821, _7081);
            }

            /// <summary>
            /// Builds button 499 from _7079, which Part622 creates, and creates _7097 for Part624.
            /// </summary>
            internal void Part623()
            {
                RibbonTrace.At(3116);
                _7084 = new ValueExpression(null, null);
                RibbonTrace.At(3117);
                _7076 = new BinaryOperatorExpression(_6821, Expression.Operators.NotEquals, _7079, _7084);
                RibbonTrace.At(3118);
                _7087 = new MethodExpression(_6821, _7089);
                RibbonTrace.At(3119);
                _7073 = new RibbonPressButtonControl(_910, null, _7076, _7076, _7087, null) {
                    Id = 499, Expression = _6821
                };
                RibbonTrace.At(3120);
                _7097 = new PropertyExpression(_6821, _7099);
            }

            /// <summary>
            /// Builds button 500 from _7097, which Part623 creates, and creates _7115 for Part625.
            /// </summary>
            internal void Part624()
            {
                RibbonTrace.At(3121);
                _7102 = new ValueExpression(null, null);
                RibbonTrace.At(3122);
                _7094 = new BinaryOperatorExpression(_6821, Expression.Operators.NotEquals, _7097, _7102);
                RibbonTrace.At(3123);
                _7105 = new MethodExpression(_6821, _7107);
                RibbonTrace.At(3124);
                _7091 = new RibbonPressButtonControl(_912, null, _7094, _7094, _7105, null) {
                    Id = 500, Expression = _6821
                };
                RibbonTrace.At(3125);
                _7115 = new PropertyExpression(_6821, _7117);
            }

            /// <summary>
            /// Builds button 501, the last toggle, from _7115. Instead of another property it ends
            /// with separator 502.
            /// </summary>
            internal void Part625()
            {
                RibbonTrace.At(3126);
                _7120 = new ValueExpression(null, null);
                RibbonTrace.At(3127);
                _7112 = new BinaryOperatorExpression(_6821, Expression.Operators.NotEquals, _7115, _7120);
                RibbonTrace.At(3128);
                _7123 = new MethodExpression(_6821, _7125);
                RibbonTrace.At(3129);
                _7109 = new RibbonPressButtonControl(_914, null, _7112, _7112, _7123, null) {
                    Id = 501, Expression = _6821
                };
                RibbonTrace.At(3130);
                // Separator 502 follows the six press buttons and sets button 503 apart from them.
                _7127 = new RibbonSeparatorControl(_916, null, null) {
                    Id = 502, Expression = _6821
                };
            }

            /// <summary>
            /// Closes the toggle menu, its box and the whole group 429.
            /// </summary>
            internal void Part626()
            {
                RibbonTrace.At(3131);
                _7132 = new MethodExpression(_6821, _7134);
                RibbonTrace.At(3132);
                // Button 503 passes null where the estimator and test buttons pass an enum value.
                _7129 = new RibbonButtonControl(_918, null, null, _7132, null) {
                    Id = 503, Expression = _6821
                };
                RibbonTrace.At(3133);
                // Menu 495 lists the six press buttons in Id order, 496 to 501, then separator 502
                // and button 503.
                _7017 = new RibbonMenuControl(_902, null, null, null) {
                    Id = 495, ChildControls = new RibbonControl[] { _7019, _7037, _7055, _7073, _7091, _7109, _7127, _7129 }, Expression = _6821
                };
                RibbonTrace.At(3134);
                // Box 441 holds only menu 495.
                _7015 = new RibbonBoxControl(_900, _6821, null) {
                    Id = 441, ChildControls = new RibbonControl[] { _7017 }, Expression = _6821
                };
                RibbonTrace.At(3135);
                // Group 429 is built last because its eleven children include boxes 434, 439 and
                // 441 and separators 435 and 440 from this file; the other six must be assigned
                // before this method runs. A child field that is still null here would be copied
                // into the array as null.
                _6818 = new RibbonGroupControl(_670, _6821, null) {
                    Id = 429, ChildControls = new RibbonControl[] { _6823, _6879, _6902, _6904, _6919, _6921, _6936, _6951, _6953, _7013, _7015 }, Expression = _6821
                };
            }

            /// <summary>
            /// Starts the categorical controls. These bind to _7139 instead of _6821.
            /// </summary>
            internal void Part627()
            {
                RibbonTrace.At(3136);
                // _7139 reads a member named AnalysisCategorical from _6805 and types it as
                // CategoricalAnalysis. Each control from here on uses it as its Expression, and
                // _7146 calls _7148 on it.
                _7139 = new DynamicMemberExpression(_6805, "AnalysisCategorical", typeof(CategoricalAnalysis));
                RibbonTrace.At(3137);
                _7146 = new MethodExpression(_7139, _7148);
                RibbonTrace.At(3138);
                _7150 = new RibbonGalleryItemControl(_932, null, null) {
                    Id = 512, Expression = _7139
                };
                RibbonTrace.At(3139);
                // Button 513 passes FrequenciesTask.GalleryIds.Frequency to _7146, the same method
                // expression that gallery 510 receives.
                _7152 = new RibbonButtonControl(_936, null, null, _7146, FrequenciesTask.GalleryIds.Frequency) {
                    Id = 513, Expression = _7139
                };
                RibbonTrace.At(3140);
                // Gallery 510 receives _7146 directly; its children are gallery item 512 and
                // button 513.
                _7143 = new RibbonGalleryControl(_928, null, null, _7146, null, null) {
                    Id = 510, ChildControls = new RibbonControl[] { _7150, _7152 }, Expression = _7139
                };
            }

            /// <summary>
            /// Builds a second frequency gallery and box 504, which groups both galleries.
            /// </summary>
            internal void Part628()
            {
                RibbonTrace.At(3141);
                _7156 = new RibbonGalleryItemControl(_946, null, null) {
                    Id = 514, Expression = _7139
                };
                RibbonTrace.At(3142);
                _7158 = new RibbonGalleryItemControl(_950, null, null) {
                    Id = 515, Expression = _7139
                };
                RibbonTrace.At(3143);
                // Button 516 passes the same Frequency id through the same _7146 as button 513, so
                // the buttons in galleries 510 and 511 give one method expression one argument.
                _7160 = new RibbonButtonControl(_954, null, null, _7146, FrequenciesTask.GalleryIds.Frequency) {
                    Id = 516, Expression = _7139
                };
                RibbonTrace.At(3144);
                _7154 = new RibbonGalleryControl(_942, null, null, _7146, null, null) {
                    Id = 511, ChildControls = new RibbonControl[] { _7156, _7158, _7160 }, Expression = _7139
                };
                RibbonTrace.At(3145);
                // Box 504 takes galleries 510 and 511, so Part627 has to run before this method
                // for 510 to be assigned.
                _7141 = new RibbonBoxControl(_926, _7139, null) {
                    Id = 504, ChildControls = new RibbonControl[] { _7143, _7154 }, Expression = _7139
                };
            }
        }
    }
}
