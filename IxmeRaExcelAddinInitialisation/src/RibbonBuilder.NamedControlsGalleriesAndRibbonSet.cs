using System;
using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        sealed partial class RibbonBuilder
        {
            // RibbonBuilder.FitModelDiagnosticsAndPredict.cs, RibbonBuilder.FitModelLogisticAndTask.cs
            // and RibbonBuilder.DiagnosticPerformanceComparisonsAndDecision.cs build parts of
            // the FitModel and DiagnosticPerformance tasks under names. Each name below is the
            // numbered field that the task groups and the controls read, so both reach one object.
            // The tooltips nothing else reads stay plain fields, and the five names the
            // DiagnosticPerformance piece shares with the FitModel diagnostics piece (predictMenu,
            // tasksSeparator, resetTasksButton, tasksMenu, tasksBox) are written as
            // their numbered fields there.
            internal RibbonDefinition.RibbonGallery residualsGallery { get { return _3122; } set { _3122 = value; } }
            /// <summary>
            /// Like every alias in this list, the getter returns the numbered field and the setter
            /// stores into it with nothing in between, so residualsGalleryItems and _3124 are one
            /// storage location. An assignment through either is what every later reader of the
            /// other sees, and a read returns whatever the field holds at that moment.
            /// </summary>
            internal RibbonDefinition.RibbonGallery.RibbonGalleryItems residualsGalleryItems { get { return _3124; } set { _3124 = value; } }
            /// <summary>
            /// Typed as a plain RibbonButton, the type the More... commands of the galleries have
            /// in the Part methods below, such as _690 in Part67; the gallery it sits beside is
            /// residualsGallery over _3122.
            /// </summary>
            internal RibbonDefinition.RibbonButton residualsGalleryCommand { get { return _3138; } set { _3138 = value; } }
            /// <summary>
            /// A tooltip stored through this name lands in _3142. A definition that was built with
            /// SuperTip = _3142 before the assignment keeps the old object, because an object
            /// initializer copies the reference the field holds at that moment, as SuperTip = _694
            /// does in Part68.
            /// </summary>
            internal IxmeRa.Stdlib.FormattedStringDefinition residualsGallerySuperTip { get { return _3142; } set { _3142 = value; } }
            /// <summary>
            /// A RibbonBox, the container type the Part methods fill with an Items array of
            /// controls, as they do for _404, _758 and _774. Replacing it through this name does
            /// not change an Items array built from _3120 earlier, since that array holds the old
            /// reference.
            /// </summary>
            internal RibbonDefinition.RibbonBox residualsGalleryBox { get { return _3120; } set { _3120 = value; } }
            internal RibbonDefinition.RibbonButton testNormalityButton { get { return _3146; } set { _3146 = value; } }
            internal RibbonDefinition.RibbonButton testAutocorrelationButton { get { return _3150; } set { _3150 = value; } }
            internal RibbonDefinition.RibbonBox residualTestsBox { get { return _3144; } set { _3144 = value; } }
            internal RibbonDefinition.RibbonButton influencePlotButton { get { return _3156; } set { _3156 = value; } }
            internal RibbonDefinition.RibbonBox influencePlotBox { get { return _3154; } set { _3154 = value; } }
            /// <summary>
            /// Group, box, menu, button and separator aliases are interleaved in this list. The
            /// order carries no meaning for the code, because each alias only redirects to its own
            /// field and none reads another.
            /// </summary>
            internal RibbonDefinition.RibbonGroup diagnosticsGroup { get { return _3118; } set { _3118 = value; } }
            internal RibbonDefinition.RibbonButton predictYButton { get { return _3166; } set { _3166 = value; } }
            internal RibbonDefinition.RibbonButton inversePredictButton { get { return _3170; } set { _3170 = value; } }
            internal RibbonDefinition.RibbonMenu predictMenu { get { return _3164; } set { _3164 = value; } }
            internal RibbonDefinition.RibbonBox predictBox { get { return _3162; } set { _3162 = value; } }
            internal RibbonDefinition.RibbonGroup predictGroup { get { return _3160; } set { _3160 = value; } }
            internal RibbonDefinition.RibbonButton savePredictedYButton { get { return _3180; } set { _3180 = value; } }
            internal RibbonDefinition.RibbonButton savePredictedSEButton { get { return _3182; } set { _3182 = value; } }
            /// <summary>
            /// saveVariableSeparator1 and saveVariableSeparator2 are two fields, _3184 and _3194,
            /// so two separators in one menu are two objects; Part76 and Part78 likewise make a new
            /// RibbonSeparator for each of _772 and _794 rather than reuse one.
            /// </summary>
            internal RibbonDefinition.RibbonSeparator saveVariableSeparator1 { get { return _3184; } set { _3184 = value; } }
            internal RibbonDefinition.RibbonButton saveResidualButton { get { return _3186; } set { _3186 = value; } }
            internal RibbonDefinition.RibbonButton saveResidualSEButton { get { return _3188; } set { _3188 = value; } }
            internal RibbonDefinition.RibbonButton saveStandardizedResidualButton { get { return _3190; } set { _3190 = value; } }
            internal RibbonDefinition.RibbonButton saveStudentizedResidualButton { get { return _3192; } set { _3192 = value; } }
            internal RibbonDefinition.RibbonSeparator saveVariableSeparator2 { get { return _3194; } set { _3194 = value; } }
            internal RibbonDefinition.RibbonButton saveLeverageButton { get { return _3196; } set { _3196 = value; } }
            internal RibbonDefinition.RibbonButton saveInfluenceButton { get { return _3198; } set { _3198 = value; } }
            internal RibbonDefinition.RibbonMenu saveVariableMenu { get { return _3178; } set { _3178 = value; } }
            internal RibbonDefinition.RibbonBox saveVariableBox { get { return _3176; } set { _3176 = value; } }
            internal RibbonDefinition.RibbonGroup saveVariableGroup { get { return _3174; } set { _3174 = value; } }
            /// <summary>
            /// The remove entries are RibbonPressButton, not RibbonButton. The getter returns _3208
            /// as this type and the setter stores a value of this type into _3208, so the field and
            /// the property must convert implicitly both ways; changing the type of one means
            /// changing the other.
            /// </summary>
            internal RibbonDefinition.RibbonPressButton removeFitButton { get { return _3208; } set { _3208 = value; } }
            internal RibbonDefinition.RibbonPressButton removeModelEffectButton { get { return _3210; } set { _3210 = value; } }
            internal RibbonDefinition.RibbonPressButton removeLackOfFitButton { get { return _3212; } set { _3212 = value; } }
            internal RibbonDefinition.RibbonPressButton removeTermEffectButton { get { return _3214; } set { _3214 = value; } }
            internal RibbonDefinition.RibbonPressButton removeTermEffectMeansButton { get { return _3216; } set { _3216 = value; } }
            internal RibbonDefinition.RibbonPressButton removeResidualsButton { get { return _3218; } set { _3218 = value; } }
            internal RibbonDefinition.RibbonPressButton removeInfluenceButton { get { return _3220; } set { _3220 = value; } }
            internal RibbonDefinition.RibbonPressButton removePredictYButton { get { return _3222; } set { _3222 = value; } }
            internal RibbonDefinition.RibbonPressButton removeInversePredictionButton { get { return _3224; } set { _3224 = value; } }
            internal RibbonDefinition.RibbonSeparator tasksSeparator { get { return _3226; } set { _3226 = value; } }
            internal RibbonDefinition.RibbonButton resetTasksButton { get { return _3228; } set { _3228 = value; } }
            internal RibbonDefinition.RibbonMenu tasksMenu { get { return _3206; } set { _3206 = value; } }
            internal RibbonDefinition.RibbonBox tasksBox { get { return _3204; } set { _3204 = value; } }
            internal RibbonDefinition.RibbonGroup tasksGroup { get { return _3202; } set { _3202 = value; } }
            internal RibbonDefinition.RibbonButton modelSpecificationButton { get { return _3238; } set { _3238 = value; } }
            internal RibbonDefinition.RibbonBox modelSpecificationBox { get { return _3236; } set { _3236 = value; } }
            internal RibbonDefinition.RibbonSeparator fitSeparator { get { return _3242; } set { _3242 = value; } }
            internal RibbonDefinition.RibbonButton scatterPlotButton { get { return _3246; } set { _3246 = value; } }
            /// <summary>
            /// This reads and writes _3236, the same field as modelSpecificationBox, so the two
            /// names are one object. A box stored through either name is the box both return, and
            /// of two assignments the later one wins for both.
            /// </summary>
            internal RibbonDefinition.RibbonBox logisticModelSpecificationBox { get { return _3236; } set { _3236 = value; } }
            /// <summary>
            /// Shares _3242 with fitSeparator, so the separator stored through either name is the
            /// one both names return; there is no second separator object behind this name.
            /// </summary>
            internal RibbonDefinition.RibbonSeparator logisticModelSpecificationSeparator { get { return _3242; } set { _3242 = value; } }
            /// <summary>
            /// Shares _3246 with scatterPlotButton. Both names are RibbonButton, so an assignment
            /// through either compiles and replaces the button the other returns.
            /// </summary>
            internal RibbonDefinition.RibbonButton logisticFitBoxFirstItem { get { return _3246; } set { _3246 = value; } }
            internal RibbonDefinition.RibbonButton logisticScatterMatrixButton { get { return _3250; } set { _3250 = value; } }
            internal RibbonDefinition.RibbonButton logisticFitButton { get { return _3254; } set { _3254 = value; } }
            internal RibbonDefinition.RibbonBox logisticFitBox { get { return _3244; } set { _3244 = value; } }
            internal RibbonDefinition.RibbonButton logisticParameterEstimatesButton { get { return _3260; } set { _3260 = value; } }
            internal RibbonDefinition.RibbonButton logisticOddsRatiosButton { get { return _3264; } set { _3264 = value; } }
            internal RibbonDefinition.RibbonBox logisticEstimatesBox { get { return _3258; } set { _3258 = value; } }
            internal RibbonDefinition.RibbonSeparator logisticEstimatesSeparator { get { return _3268; } set { _3268 = value; } }
            internal RibbonDefinition.RibbonButton logisticModelEffectButton { get { return _3272; } set { _3272 = value; } }
            internal RibbonDefinition.RibbonButton logisticTermEffectsButton { get { return _3276; } set { _3276 = value; } }
            internal RibbonDefinition.RibbonBox logisticEffectTestsBox { get { return _3270; } set { _3270 = value; } }
            internal RibbonDefinition.RibbonSeparator logisticEffectTestsSeparator { get { return _3280; } set { _3280 = value; } }
            internal RibbonDefinition.RibbonButton logisticInversePredictButton { get { return _3286; } set { _3286 = value; } }
            internal RibbonDefinition.RibbonMenu logisticPredictMenu { get { return _3284; } set { _3284 = value; } }
            internal RibbonDefinition.RibbonBox logisticPredictBox { get { return _3282; } set { _3282 = value; } }
            internal RibbonDefinition.RibbonSeparator logisticPredictSeparator { get { return _3288; } set { _3288 = value; } }
            /// <summary>
            /// The logistic remove entries each have a field of their own (_3294 to _3300). In
            /// contrast, the three logistic names above share storage with modelSpecificationBox,
            /// fitSeparator and scatterPlotButton.
            /// </summary>
            internal RibbonDefinition.RibbonPressButton logisticRemoveFitButton { get { return _3294; } set { _3294 = value; } }
            internal RibbonDefinition.RibbonPressButton logisticRemoveModelEffectButton { get { return _3296; } set { _3296 = value; } }
            internal RibbonDefinition.RibbonPressButton logisticRemoveTermEffectButton { get { return _3298; } set { _3298 = value; } }
            internal RibbonDefinition.RibbonPressButton logisticRemoveInversePredictionButton { get { return _3300; } set { _3300 = value; } }
            internal RibbonDefinition.RibbonSeparator logisticRemoveTasksSeparator { get { return _3302; } set { _3302 = value; } }
            internal RibbonDefinition.RibbonButton logisticResetButton { get { return _3304; } set { _3304 = value; } }
            internal RibbonDefinition.RibbonMenu logisticTasksMenu { get { return _3292; } set { _3292 = value; } }
            internal RibbonDefinition.RibbonBox logisticTasksBox { get { return _3290; } set { _3290 = value; } }
            /// <summary>
            /// logisticFitModelGroup stores into _3234, a field no other name here uses, so this
            /// group is a different object from diagnosticsGroup (_3118), predictGroup (_3160),
            /// saveVariableGroup (_3174) and tasksGroup (_3202).
            /// </summary>
            internal RibbonDefinition.RibbonGroup logisticFitModelGroup { get { return _3234; } set { _3234 = value; } }
            /// <summary>
            /// None of the hazard names shares a field with another alias here; each reads and
            /// writes its own number between _3312 and _3364.
            /// </summary>
            internal RibbonDefinition.RibbonButton hazardModelSpecificationButton { get { return _3314; } set { _3314 = value; } }
            internal RibbonDefinition.RibbonBox hazardModelSpecificationBox { get { return _3312; } set { _3312 = value; } }
            internal RibbonDefinition.RibbonSeparator hazardModelSpecificationSeparator { get { return _3318; } set { _3318 = value; } }
            internal RibbonDefinition.RibbonButton hazardFitButton { get { return _3322; } set { _3322 = value; } }
            internal RibbonDefinition.RibbonBox hazardFitBox { get { return _3320; } set { _3320 = value; } }
            internal RibbonDefinition.RibbonButton hazardParameterEstimatesButton { get { return _3328; } set { _3328 = value; } }
            internal RibbonDefinition.RibbonButton hazardRatiosButton { get { return _3332; } set { _3332 = value; } }
            internal RibbonDefinition.RibbonBox hazardEstimatesBox { get { return _3326; } set { _3326 = value; } }
            internal RibbonDefinition.RibbonSeparator hazardEstimatesSeparator { get { return _3336; } set { _3336 = value; } }
            internal RibbonDefinition.RibbonButton hazardModelEffectButton { get { return _3340; } set { _3340 = value; } }
            internal RibbonDefinition.RibbonButton hazardTermEffectsButton { get { return _3344; } set { _3344 = value; } }
            internal RibbonDefinition.RibbonBox hazardEffectTestsBox { get { return _3338; } set { _3338 = value; } }
            internal RibbonDefinition.RibbonSeparator hazardEffectTestsSeparator { get { return _3348; } set { _3348 = value; } }
            internal RibbonDefinition.RibbonPressButton hazardRemoveFitButton { get { return _3354; } set { _3354 = value; } }
            internal RibbonDefinition.RibbonPressButton hazardRemoveHazardRatiosButton { get { return _3356; } set { _3356 = value; } }
            internal RibbonDefinition.RibbonPressButton hazardRemoveModelEffectButton { get { return _3358; } set { _3358 = value; } }
            internal RibbonDefinition.RibbonPressButton hazardRemoveTermEffectButton { get { return _3360; } set { _3360 = value; } }
            internal RibbonDefinition.RibbonSeparator hazardRemoveTasksSeparator { get { return _3362; } set { _3362 = value; } }
            internal RibbonDefinition.RibbonButton hazardResetButton { get { return _3364; } set { _3364 = value; } }
            internal RibbonDefinition.RibbonMenu hazardTasksMenu { get { return _3352; } set { _3352 = value; } }
            internal RibbonDefinition.RibbonBox hazardTasksBox { get { return _3350; } set { _3350 = value; } }
            /// <summary>
            /// Item1 to Item4 name positions rather than roles, and the types at these positions
            /// differ. aucTestMenuItem2 is a RibbonSeparator between buttons, so a value stored
            /// through a positional name must have that position's type.
            /// </summary>
            internal RibbonDefinition.RibbonButton aucComparisonBoxItem1 { get { return _3940; } set { _3940 = value; } }
            internal RibbonDefinition.RibbonButton aucComparisonBoxItem2 { get { return _3944; } set { _3944 = value; } }
            internal RibbonDefinition.RibbonButton aucTestMenuItem1 { get { return _3950; } set { _3950 = value; } }
            internal RibbonDefinition.RibbonSeparator aucTestMenuItem2 { get { return _3954; } set { _3954 = value; } }
            internal RibbonDefinition.RibbonButton aucTestMenuItem3 { get { return _3956; } set { _3956 = value; } }
            internal RibbonDefinition.RibbonButton aucTestMenuItem4 { get { return _3960; } set { _3960 = value; } }
            internal RibbonDefinition.RibbonButton aucNonInferiorityButton { get { return _3964; } set { _3964 = value; } }
            internal RibbonDefinition.RibbonMenu aucTestMenu { get { return _3948; } set { _3948 = value; } }
            internal RibbonDefinition.RibbonBox aucComparisonBox { get { return _3938; } set { _3938 = value; } }
            internal RibbonDefinition.RibbonSeparator decisionSeparator { get { return _3970; } set { _3970 = value; } }
            internal RibbonDefinition.RibbonButton decisionPlotButton { get { return _3974; } set { _3974 = value; } }
            internal RibbonDefinition.RibbonBox decisionPlotBox { get { return _3972; } set { _3972 = value; } }
            internal RibbonDefinition.RibbonButton predictFromFpfButton { get { return _3982; } set { _3982 = value; } }
            internal RibbonDefinition.RibbonButton predictFromSensitivityButton { get { return _3986; } set { _3986 = value; } }
            internal RibbonDefinition.RibbonButton predictFromThresholdButton { get { return _3990; } set { _3990 = value; } }
            internal RibbonDefinition.RibbonButton findOptimalThresholdButton { get { return _3996; } set { _3996 = value; } }
            internal RibbonDefinition.RibbonBox decisionThresholdBox { get { return _3978; } set { _3978 = value; } }
            /// <summary>
            /// The diagnostic accuracy task's remove entries are RibbonPressButton like the
            /// fit-model ones. tasksMenuSeparator is its own field, _4014, and is a different
            /// object from tasksSeparator over _3226.
            /// </summary>
            internal RibbonDefinition.RibbonPressButton removeDescriptivesTaskButton { get { return _4006; } set { _4006 = value; } }
            internal RibbonDefinition.RibbonPressButton removeAucTaskButton { get { return _4008; } set { _4008 = value; } }
            internal RibbonDefinition.RibbonPressButton removeComparisonTaskButton { get { return _4010; } set { _4010 = value; } }
            internal RibbonDefinition.RibbonPressButton removeDecisionTaskButton { get { return _4012; } set { _4012 = value; } }
            internal RibbonDefinition.RibbonSeparator tasksMenuSeparator { get { return _4014; } set { _4014 = value; } }
            internal RibbonDefinition.RibbonGroup diagnosticAccuracyGroup { get { return _3908; } set { _3908 = value; } }
            /// <summary>
            /// diagnosticAccuracyGroupItem1 to 4 run box, box, separator, box over _3910, _3916,
            /// _3930 and _3932, and no other alias here uses these fields.
            /// </summary>
            internal RibbonDefinition.RibbonBox diagnosticAccuracyGroupItem1 { get { return _3910; } set { _3910 = value; } }
            internal RibbonDefinition.RibbonBox diagnosticAccuracyGroupItem2 { get { return _3916; } set { _3916 = value; } }
            internal RibbonDefinition.RibbonSeparator diagnosticAccuracyGroupItem3 { get { return _3930; } set { _3930 = value; } }
            internal RibbonDefinition.RibbonBox diagnosticAccuracyGroupItem4 { get { return _3932; } set { _3932 = value; } }
            internal RibbonDefinition.RibbonButton mosaicPlotButton { get { return _4026; } set { _4026 = value; } }
            internal RibbonDefinition.RibbonBox mosaicPlotBox { get { return _4024; } set { _4024 = value; } }
            internal RibbonDefinition.RibbonButton sensitivitySpecificityButton { get { return _4032; } set { _4032 = value; } }
            internal RibbonDefinition.RibbonButton likelihoodRatioButton { get { return _4036; } set { _4036 = value; } }
            internal RibbonDefinition.RibbonButton predictiveValueButton { get { return _4040; } set { _4040 = value; } }
            internal RibbonDefinition.RibbonBox descriptivesBox { get { return _4030; } set { _4030 = value; } }
            internal RibbonDefinition.RibbonSeparator descriptivesSeparator { get { return _4044; } set { _4044 = value; } }
            internal RibbonDefinition.RibbonButton compareButton { get { return _4048; } set { _4048 = value; } }
            internal RibbonDefinition.RibbonButton testEqualityButton { get { return _4054; } set { _4054 = value; } }
            internal RibbonDefinition.RibbonButton testEquivalenceButton { get { return _4058; } set { _4058 = value; } }
            internal RibbonDefinition.RibbonButton testNonInferiorityButton { get { return _4062; } set { _4062 = value; } }
            internal RibbonDefinition.RibbonMenu testMenu { get { return _4052; } set { _4052 = value; } }
            internal RibbonDefinition.RibbonBox comparisonBox { get { return _4046; } set { _4046 = value; } }
            internal RibbonDefinition.RibbonSeparator comparisonSeparator { get { return _4068; } set { _4068 = value; } }
            /// <summary>
            /// The proportions prefix keeps these entries apart from names already taken:
            /// proportionsRemoveComparisonTaskButton is _4076, not removeComparisonTaskButton's
            /// _4010, and proportionsResetTasksButton is _4080, not resetTasksButton's _3228.
            /// </summary>
            internal RibbonDefinition.RibbonPressButton proportionsRemoveFrequenciesTaskButton { get { return _4074; } set { _4074 = value; } }
            internal RibbonDefinition.RibbonPressButton proportionsRemoveComparisonTaskButton { get { return _4076; } set { _4076 = value; } }
            internal RibbonDefinition.RibbonSeparator proportionsTasksMenuSeparator { get { return _4078; } set { _4078 = value; } }
            internal RibbonDefinition.RibbonButton proportionsResetTasksButton { get { return _4080; } set { _4080 = value; } }
            /// <summary>
            /// Unlike the rest, this alias forwards to the named member scatterMatrixSuperTip
            /// instead of a numbered field, so reads and writes through
            /// logisticScatterMatrixSuperTip go through that member and both names reach one
            /// tooltip.
            /// </summary>
            internal IxmeRa.Stdlib.FormattedStringDefinition logisticScatterMatrixSuperTip { get { return scatterMatrixSuperTip; } set { scatterMatrixSuperTip = value; } }

            /// <summary>
            /// Resolves the static member handles once, before the first builder is made, as the
            /// analysis UI builders do.
            /// </summary>
            static RibbonBuilder()
            {
                // As C# guarantees for a static constructor, this runs at most once per
                // application domain, before the first RibbonBuilder is created or a static member
                // is used. Any exception it lets escape surfaces as a TypeInitializationException,
                // and the type cannot be used for the rest of that domain's life.
                InitialiseStatics();
            }

            /// <summary>
            /// The handles of the worksheet commands and of the create commands of the Distribution,
            /// Compare Groups, Compare Pairs, Fit Model, Correlation and Process Control menus, five a
            /// leaf in field order, as InitialiseStatics_0_23 onwards. The create commands take the
            /// dataset, and the option their button or gallery item passes.
            /// </summary>
            private static void InitialiseStatics_0_0()
            {
                // Members are named by string, so the compiler does not check them. Renaming
                // IsActiveWorkbookValidationTests on WorksheetState leaves this string stale, and
                // any mismatch can only show at run time. The handle goes into a static field, so
                // every builder instance shares this one lookup.
                _4314 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "IsActiveWorkbookValidationTests");
                _4319 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "IsActiveWorksheetValidationAnalysis");
                // The type in typeof is the type that declares the member: Addin is taken as a
                // property of WorksheetState, while IsDebug on the next line is taken from Addin
                // itself.
                _4327 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "Addin");
                _4329 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin), "IsDebug");
                // The cast exists only so that the null argument selects the Type[] overload of
                // GetMethod. These worksheet-command lookups pass no parameter list, whereas the
                // create-method lookups from InitialiseStatics_0_9 on spell out their signatures.
                _4338 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "SwapBetweenOriginalNew", (System.Type[])null);
            }
            /// <summary>
            /// Second leaf of the handle table. The leaves write disjoint static fields, so their
            /// order among themselves has no effect, but all of them must finish before any
            /// MethodExpression reads a handle.
            /// </summary>
            private static void InitialiseStatics_0_1()
            {
                _4345 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "AcceptValidation", (System.Type[])null);
                _4352 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "RejectValidation", (System.Type[])null);
                // ShowReturnToAnalysisCommand is fetched with GetField while
                // IsActiveWorkbookValidationTests used GetProperty. The call has to match how
                // WorksheetState declares the member, so turning a field into a property, or back,
                // means switching the call here too.
                _4359 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "ShowReturnToAnalysisCommand");
                _4368 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "GotoReport", (System.Type[])null);
                _4378 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "ShowDatasetCommands");
            }
            /// <summary>
            /// Reads three more WorksheetState flags as fields, IsDatasetProtected as a property,
            /// and ShowDatasetTaskPane as an Addin method.
            /// </summary>
            private static void InitialiseStatics_0_2()
            {
                _4386 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "ShowStudyCommands");
                _4394 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "Enabled");
                // IsDatasetProtected is a property, unlike the neighbouring Show... and Enabled
                // flags, which are fields; the lookup kind follows the declaration, not the name.
                _4402 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "IsDatasetProtected");
                _4411 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "ShowEditDatasetCommand");
                _4416 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "ShowDatasetTaskPane", (System.Type[])null);
            }
            /// <summary>
            /// The first leaf whose handles reach beyond WorksheetState and Addin: SaveFilter and
            /// SetSaveFilterActive are resolved on IxmeRa.Analyses.AnalysisController.
            /// </summary>
            private static void InitialiseStatics_0_3()
            {
                _4421 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "ActivateDataset", (System.Type[])null);
                // AnalysisController is looked up as a property of WorksheetState, and the next
                // lines take SaveFilter and SetSaveFilterActive from the AnalysisController type,
                // each bound to the type that declares it.
                _4433 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "AnalysisController");
                _4441 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "ApplyFilter", (System.Type[])null);
                _4461 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.AnalysisController), "SaveFilter");
                _4469 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.AnalysisController), "SetSaveFilterActive", (System.Type[])null);
            }
            /// <summary>
            /// SetSaveFilterSave continues the AnalysisController handles. The remaining three
            /// lookups return to Addin and WorksheetState, one of them the WorkbookHasAnalyses
            /// field.
            /// </summary>
            private static void InitialiseStatics_0_4()
            {
                _4482 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.AnalysisController), "SetSaveFilterSave", (System.Type[])null);
                _4489 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "IncludeExcludeObservation", (System.Type[])null);
                // WorkbookHasAnalyses here and WorkbookHasMultipleAnalyses in
                // InitialiseStatics_0_6 are separate fields with separate handles; one is not
                // derived from the other in this code.
                _4496 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "WorkbookHasAnalyses");
                _4501 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "RefreshAllReports", (System.Type[])null);
                _4511 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "ShowAnalysisCommands");
            }
            private static void InitialiseStatics_0_5()
            {
                // IsProtected is looked up separately from IsDatasetProtected in
                // InitialiseStatics_0_2, so the two flags have two handles even though both are
                // properties of WorksheetState.
                _4519 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "IsProtected");
                _4528 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "GotoDataset", (System.Type[])null);
                _4535 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "RefreshReport", (System.Type[])null);
                _4540 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "ActivateAnalysis", (System.Type[])null);
                _4547 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "IsEditingAnalysis");
            }
            /// <summary>
            /// ShowAnalysisTaskPane, the IsSaveFilterWithAnalysis field, and the two saved-filter
            /// methods; ApplySavedFilter and GotoDatasetAndApplyFilter are distinct Addin methods
            /// with distinct handles.
            /// </summary>
            private static void InitialiseStatics_0_6()
            {
                _4552 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "ShowAnalysisTaskPane", (System.Type[])null);
                _4569 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "IsSaveFilterWithAnalysis");
                _4574 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "ApplySavedFilter", (System.Type[])null);
                _4581 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "GotoDatasetAndApplyFilter", (System.Type[])null);
                _4594 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "WorkbookHasMultipleAnalyses");
            }
            /// <summary>
            /// The report commands: clone, delete and print, plus the PrintBlackWhite property,
            /// which is read on Addin like IsDebug.
            /// </summary>
            private static void InitialiseStatics_0_7()
            {
                _4603 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "CloneReport", (System.Type[])null);
                _4610 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "DeleteReport", (System.Type[])null);
                _4617 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "PrintReport", (System.Type[])null);
                // PrintBlackWhite is a property handle, while PrintReportBlackWhite and
                // PrintReportColour are method handles, so the print setting and the two print
                // commands reach Addin through different kinds of handle.
                _4626 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin), "PrintBlackWhite");
                _4631 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "PrintReportBlackWhite", (System.Type[])null);
            }
            /// <summary>
            /// Ends the worksheet handles with PrintReportColour, the ShowCreateAnalysisCommands
            /// field and three licence flags.
            /// </summary>
            private static void InitialiseStatics_0_8()
            {
                _4641 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "PrintReportColour", (System.Type[])null);
                _4651 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.ExcelAddin.Addin.WorksheetState), "ShowCreateAnalysisCommands");
                // The three licence flags are properties of Addin, each with its own handle:
                // IsStandardLicenced, IsMethodEvaluationLicenced and IsQualityLicenced.
                _4662 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin), "IsStandardLicenced");
                _4667 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin), "IsMethodEvaluationLicenced");
                _4672 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin), "IsQualityLicenced");
            }
            /// <summary>
            /// Switches from worksheet commands to create commands. ActivateDatasetDiscardEdits is
            /// the last Addin handle; the rest of this leaf resolves DistributionAnalysisController
            /// methods with explicit parameter types.
            /// </summary>
            private static void InitialiseStatics_0_9()
            {
                // ActivateDatasetDiscardEdits is a separate lookup from ActivateDataset in
                // InitialiseStatics_0_3, so the two commands hold two handles.
                _4677 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.ExcelAddin.Addin), "ActivateDatasetDiscardEdits", (System.Type[])null);
                // From here each lookup passes its parameter types. Every create command takes a
                // Dataset first, and the gallery and menu commands also take the enum their item
                // or button passes. CreateMomentsTable takes the dataset alone, matching the
                // Distribution.CreateMomentsTable action of _408 in Part40, which sets no Value.
                _4693 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateMomentsTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _4703 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateMedianQuartilesTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // The second parameter type is
                // HistogramPlotTask<FrequencyDistributionTask>.GalleryIds, the enum whose Bar,
                // BarOverlayLine and Polygon values the histogram items carry. Part453 wraps this
                // handle in a MethodExpression, and its More... control passes GalleryIds.Default.
                _4713 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateHistogram", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds) });
                // The enum here is UnivariatePlotTask<DescriptivesTask>.GalleryIds of the
                // Distribution namespace, the type whose Dot through QuantileBox and Blank values
                // fill the fifteen-item univariate grids of Part43 to Part47 and Part68 to Part73.
                _4737 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateUnivariatePlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds) });
            }
            /// <summary>
            /// CDF, normal plot, categorical defaults, frequency plot and normality test commands
            /// of the Distribution controller.
            /// </summary>
            private static void InitialiseStatics_0_10()
            {
                // _4785 is read twice in the next Part methods: Part458 builds the CDF gallery's
                // MethodExpression _4780 from it, and Part459 builds the More... button's _4794
                // from it, so gallery and button reach the same CreateECDFPlot.
                _4785 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateECDFPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds) });
                // _4807 is the handle Part461 wraps into _4816 for the More... control of the
                // normal plot gallery.
                _4807 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateNormalPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds) });
                // Takes only the dataset and no enum, so a command bound to it carries no option
                // value.
                _4831 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateDefaultCategoricalTasks", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _4841 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateFrequencyPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.GalleryIds) });
                // One handle for every normality test. Part466 and Part467 wrap _4883 three times,
                // and the controls differ only in the TestIds value passed: ShapiroWilk,
                // AndersonDarling or KolmogorovSmirnov.
                _4883 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateNormalityTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds) });
            }
            /// <summary>
            /// Distribution location, equivalence, dispersion, proportions and location-estimate
            /// commands, each a Dataset plus the enum of its test or estimator.
            /// </summary>
            private static void InitialiseStatics_0_11()
            {
                // _4911 is the handle Part467 wraps into _4906.
                _4911 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateLocationTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.TestIds) });
                // CreateLocationTest and CreateLocationEquivalenceTest take the same parameter
                // list, Dataset and LocationTask.TestIds, so only the method name tells the two
                // lookups apart.
                _4945 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateLocationEquivalenceTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.TestIds) });
                _4957 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateDispersionTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.TestIds) });
                _4969 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateProportionsTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.TestIds) });
                // The estimator commands take an Estimators enum instead of TestIds; LocationTask
                // has both enums, and the parameter type picks which one a command expects.
                _5007 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateLocationParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.Estimators) });
            }
            /// <summary>
            /// Finishes the Distribution estimators and starts the Compare Groups controller with
            /// its two tables and its univariate plot.
            /// </summary>
            private static void InitialiseStatics_0_12()
            {
                _5035 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateDispersionParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators) });
                _5047 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "CreateFrequenciesParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.Estimators) });
                // Same method name as _4693, but resolved on CompareGroupsAnalysisController. The
                // two are different handles, so each menu's MethodExpression must use the handle
                // of its own controller.
                _5071 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateMomentsTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5081 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateMedianQuartilesTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // The enum is UnivariatePlotTask<...> closed over the Compare Groups
                // DescriptivesTask, a different type from the Distribution one in _4737, even
                // though both have the same member names.
                _5091 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateUnivariatePlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds) });
            }
            /// <summary>
            /// Compare Groups categorical tables and plots, and its location difference and
            /// equivalence tests.
            /// </summary>
            private static void InitialiseStatics_0_13()
            {
                // _5141 is the handle Part484 wraps into _5136 over a ValueExpression of the
                // Compare Groups controller type.
                _5141 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateContingencyTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5151 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateFrequencyPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.GalleryIds) });
                // Takes only the dataset, like the tables; no mosaic-plot option is passed.
                _5173 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateMosaicPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // Compare Groups names its location test CreateLocationDifferenceTest, where the
                // Distribution controller has CreateLocationTest; the string must match the method
                // name on each controller.
                _5185 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateLocationDifferenceTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds) });
                _5219 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateLocationEquivalenceTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds) });
            }
            /// <summary>
            /// Compare Groups dispersion and frequency tests, its estimators, and its multiple
            /// comparisons.
            /// </summary>
            private static void InitialiseStatics_0_14()
            {
                _5257 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateDispersionHomogeneityTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds) });
                _5293 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateFrequenciesTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds) });
                _5331 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateLocationParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators) });
                _5359 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateFrequenciesParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators) });
                // Multiple comparisons take a Methods enum, the only create command here whose
                // option type is named Methods.
                _5387 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController), "CreateMultipleComparisons", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods) });
            }
            /// <summary>
            /// The Compare Pairs controller: tables, univariate plot, difference plot and
            /// contingency table.
            /// </summary>
            private static void InitialiseStatics_0_15()
            {
                _5457 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateMomentsTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5467 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateMedianQuartilesTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // _5477 is the handle Part512 wraps into _5512 for the Compare Pairs menu's
                // More... control.
                _5477 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateUnivariatePlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds) });
                // The difference plot's enum is DifferencesTask.GalleryIds, which is specific to
                // Compare Pairs; the other controllers have no difference-plot handle here.
                _5525 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateDifferencePlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.GalleryIds) });
                _5537 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateContingencyTable", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
            }
            /// <summary>
            /// Compare Pairs categorical plot and tests, its location tests, and the location
            /// estimate.
            /// </summary>
            private static void InitialiseStatics_0_16()
            {
                _5547 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateFrequencyPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask.GalleryIds) });
                _5571 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateLocationDifferenceTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds) });
                _5605 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateLocationEquivalenceTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds) });
                _5635 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateProportionsTest", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.TestIds) });
                _5655 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateLocationParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators) });
            }
            /// <summary>
            /// Ends Compare Pairs and starts the Fit Model controller, whose create commands take
            /// the dataset alone.
            /// </summary>
            private static void InitialiseStatics_0_17()
            {
                _5691 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController), "CreateFrequenciesParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators) });
                // From here the fit variants are separate methods that each take only the dataset,
                // so no option value tells them apart; polynomial degrees 2 to 6 alone need five
                // lookups, _5747 to _5787.
                _5715 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateScatterPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5727 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitSimple", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5737 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitLine", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5747 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitPolynomial2", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
            }
            /// <summary>
            /// Polynomial degrees 3 to 6 and the logarithmic fit, each a Dataset-only method with
            /// its own handle.
            /// </summary>
            private static void InitialiseStatics_0_18()
            {
                _5757 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitPolynomial3", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5767 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitPolynomial4", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5777 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitPolynomial5", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5787 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitPolynomial6", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5797 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitLogarithmic", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
            }
            /// <summary>
            /// Exponential, power, special and advanced fits, and the ANOVA model.
            /// </summary>
            private static void InitialiseStatics_0_19()
            {
                _5807 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitExponential", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5817 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitPower", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5827 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitSpecial", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5837 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitAdvanced", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5849 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateANOVAModel", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
            }
            /// <summary>
            /// ANCOVA, GLM, logit and probit models, then the first Correlation handle.
            /// </summary>
            private static void InitialiseStatics_0_20()
            {
                _5859 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateANCOVAModel", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5871 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateGLMModel", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // CreateFitLogit and CreateFitProbit are two methods, not one method with a link
                // enum.
                _5883 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitLogit", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5893 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "CreateFitProbit", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _5909 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateProductMomentCorrelationMatrix", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
            }
            /// <summary>
            /// Correlation matrices, scatter plots, estimates and covariance.
            /// </summary>
            private static void InitialiseStatics_0_21()
            {
                _5919 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateRankCorrelationMatrix", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // CreateScatterPlot and CreateScatterPlotMatrix take the same Correlation
                // DescriptivesTask.GalleryIds type, so one enum serves both galleries while the
                // two handles stay distinct.
                _5929 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateScatterPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds) });
                _5953 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateScatterPlotMatrix", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds) });
                _5979 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateParameterEstimate", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators) });
                _6017 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateCovarianceMatrix", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
            }
            /// <summary>
            /// Principal components, factor analysis, Cronbach's alpha, then the first Process
            /// Control handle.
            /// </summary>
            private static void InitialiseStatics_0_22()
            {
                _6051 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreatePCA", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // The biplot's enum is nested inside PrincipalComponentsTask.BiPlotTask; the full
                // nesting path is needed for typeof to name the right type.
                _6061 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreatePCABiplot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.GalleryIds) });
                _6085 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateEFA", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                _6097 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "CreateCronbachAlpha", new System.Type[] { typeof(IxmeRa.Core.Dataset) });
                // CreateShewhartPlot takes ShewhartTask.Types, nested in VariableControlChartTask,
                // as its option type.
                _6117 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController), "CreateShewhartPlot", new System.Type[] { typeof(IxmeRa.Core.Dataset), typeof(IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types) });
            }

            /// <summary>
            /// The Distribution menu's descriptive buttons (as the Compare Groups and Compare Pairs
            /// menus have them) and the histogram gallery items.
            /// </summary>
            internal void Part40()
            {
                // Every statement in the Part methods below is preceded by a RibbonTrace.At call
                // whose argument rises by one per statement and continues across methods: 201 to
                // 205 here, 206 to 210 in Part41. This keeps the count in step with the
                // statements.
                RibbonTrace.At(201);
                // SuperTip takes the reference that _410 holds when this line runs, so _410 must
                // already be filled; assigning _410 a new object afterwards would not reach this
                // button. The action names the Dataset-only CreateMomentsTable resolved into
                // _4693.
                _408 = new RibbonDefinition.RibbonButton { Action = "Distribution.CreateMomentsTable", Activate = "Descriptives.Descriptives", Label = "Mean and Central Moments", SuperTip = _410 };
                RibbonTrace.At(202);
                // Each tooltip is built just before the definition that reads it, the order the
                // object initializers need.
                _414 = new FormattedStringDefinition { StringOnly = "Show descriptive statistics – minimum, maximum, median, and quartiles." };
                RibbonTrace.At(203);
                // Same Activate key as _408, Descriptives.Descriptives. The action names
                // CreateMedianQuartilesTable, the Dataset-only method resolved into _4703.
                _412 = new RibbonDefinition.RibbonButton { Action = "Distribution.CreateMedianQuartilesTable", Activate = "Descriptives.Descriptives", Label = "Median and Quartiles", SuperTip = _414 };
                RibbonTrace.At(204);
                _422 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as bars." };
                RibbonTrace.At(205);
                // Value is the Bar member of
                // HistogramPlotTask<FrequencyDistributionTask>.GalleryIds, the enum
                // CreateHistogram (_4713) takes second. The Image is a string key the compiler
                // does not check.
                _420 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.Bar, Label = "Bar", SuperTip = _422, Image = "HistogramGalleryBar" };
            }
            /// <summary>
            /// Finishes the menu's histogram items and collects all three into one container.
            /// Part40 must have run first, because the GalleryItems array reads _420.
            /// </summary>
            internal void Part41()
            {
                RibbonTrace.At(206);
                _426 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as bars overlaid with a line." };
                RibbonTrace.At(207);
                // Part453 wraps this definition in the item control _4717, so the definition and
                // its control are paired only through the field _424.
                _424 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.BarOverlayLine, Label = "Bar Overlay Line", SuperTip = _426, Image = "HistogramGalleryBarOverlayLine" };
                RibbonTrace.At(208);
                _430 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as a polygon." };
                RibbonTrace.At(209);
                _428 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.Polygon, Label = "Polygon", SuperTip = _430, Image = "HistogramGalleryPolygon" };
                RibbonTrace.At(210);
                // Columns = 3 with the three items _420, _424 and _428 gives a single row, in
                // array order Bar, Bar Overlay Line, Polygon. Both item sizes are 128 here,
                // against 32 by 128 in the univariate containers, which hold fifteen items.
                _418 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 3, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "FrequencyDistribution.Histogram", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _420, _424, _428 } };
            }
            /// <summary>
            /// The univariate gallery items: three columns (dot, mean, box styles) in five rows,
            /// padded with blank items.
            /// </summary>
            internal void Part43()
            {
                // SuperTip reads _444, which must hold the Dot tooltip before this line runs; it
                // is the only item in Part43 whose tooltip is not built in the same method.
                RibbonTrace.At(216);
                _442 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Dot, Label = "Dot", SuperTip = _444, Image = "UnivariatePlotGalleryDot" };
                RibbonTrace.At(217);
                _448 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
                RibbonTrace.At(218);
                _446 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDot, Label = "Mean Dot", SuperTip = _448, Image = "UnivariatePlotGalleryMeanDot" };
                RibbonTrace.At(219);
                // The same Box wording recurs in _710, _1534, _1772, _2128 and _2296. Each is its
                // own FormattedStringDefinition, so a wording change has to be made in every one.
                _452 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers." };
                RibbonTrace.At(220);
                _450 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Box, Label = "Box", SuperTip = _452, Image = "UnivariatePlotGalleryBox" };
            }
            /// <summary>
            /// Second row of the menu grid: a Blank, then the mean-as-line and notched box items.
            /// </summary>
            internal void Part44()
            {
                RibbonTrace.At(221);
                // Blank items set no SuperTip and share the UnivariatePlotGalleryBlank image. The
                // menu grid has four of them, _454, _464, _474 and _484, one to open each row
                // after the first, so the mean and box items line up under Mean Dot and Box.
                _454 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(222);
                _458 = new FormattedStringDefinition { StringOnly = "Plot the mean as a line." };
                RibbonTrace.At(223);
                _456 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanLine, Label = "Mean Line", SuperTip = _458, Image = "UnivariatePlotGalleryMeanLine" };
                RibbonTrace.At(224);
                _462 = new FormattedStringDefinition { StringOnly = "Plot a box plot with a notch around the median." };
                RibbonTrace.At(225);
                _460 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.BoxNotched, Label = "Notched Box", SuperTip = _462, Image = "UnivariatePlotGalleryBoxNotched" };
            }
            /// <summary>
            /// Third row: Blank, Mean Diamond and Outlier Box.
            /// </summary>
            internal void Part45()
            {
                RibbonTrace.At(226);
                _464 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(227);
                _468 = new FormattedStringDefinition { StringOnly = "Plot the mean as a diamond." };
                RibbonTrace.At(228);
                _466 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDiamond, Label = "Mean Diamond", SuperTip = _468, Image = "UnivariatePlotGalleryMeanDiamond" };
                RibbonTrace.At(229);
                _472 = new FormattedStringDefinition { StringOnly = "Plot a box plot with the possible outliers plotted individually." };
                RibbonTrace.At(230);
                // OutlierBox here and OutlierBoxNotched in Part46 are separate GalleryIds members,
                // not a notch flag applied to one box value.
                _470 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBox, Label = "Outlier Box", SuperTip = _472, Image = "UnivariatePlotGalleryOutlierBox" };
            }
            /// <summary>
            /// Fourth row: Blank, Mean Errorbar and Notched Outlier Box.
            /// </summary>
            internal void Part46()
            {
                RibbonTrace.At(231);
                _474 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(232);
                _478 = new FormattedStringDefinition { StringOnly = "Plot the mean with an error bar." };
                RibbonTrace.At(233);
                _476 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanErrorbar, Label = "Mean Errorbar", SuperTip = _478, Image = "UnivariatePlotGalleryMeanErrorbar" };
                RibbonTrace.At(234);
                _482 = new FormattedStringDefinition { StringOnly = "Plot an outlier box plot with a notch around the median." };
                RibbonTrace.At(235);
                _480 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBoxNotched, Label = "Notched Outlier Box", SuperTip = _482, Image = "UnivariatePlotGalleryOutlierBoxNotched" };
            }
            /// <summary>
            /// Last row: the Blank, Mean Band and Quantile Box items complete the fifteen item
            /// fields of the menu grid.
            /// </summary>
            internal void Part47()
            {
                RibbonTrace.At(236);
                _484 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(237);
                _488 = new FormattedStringDefinition { StringOnly = "Plot the mean with a band." };
                RibbonTrace.At(238);
                _486 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanBand, Label = "Mean Band", SuperTip = _488, Image = "UnivariatePlotGalleryMeanBand" };
                RibbonTrace.At(239);
                _492 = new FormattedStringDefinition { StringOnly = "Plot the quantiles as a box plot." };
                RibbonTrace.At(240);
                _490 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.QuantileBox, Label = "Quantile Box", SuperTip = _492, Image = "UnivariatePlotGalleryQuantileBox" };
            }
            /// <summary>
            /// The CDF gallery items.
            /// </summary>
            internal void Part49()
            {
                RibbonTrace.At(246);
                // The CDF items carry EmpericalCDFPlotTask<EmpericalCDFTask>.GalleryIds values,
                // the enum CreateECDFPlot (_4785) takes as its second parameter.
                _506 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function as a line." };
                RibbonTrace.At(247);
                _504 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds.Line, Label = "Line", SuperTip = _506, Image = "CDFPlotGalleryLine" };
                RibbonTrace.At(248);
                _510 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function as a line with a confidence band." };
                RibbonTrace.At(249);
                _508 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds.Band, Label = "Band", SuperTip = _510, Image = "CDFPlotGalleryBand" };
                RibbonTrace.At(250);
                // Two items in two columns make a single row. The key EmpericalCDF.CDFPlot keeps
                // the spelling of the EmpericalCDF types and is repeated verbatim in _778 and
                // _788; it is a plain string, so a respelling must change each occurrence.
                _502 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 2, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "EmpericalCDF.CDFPlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _504, _508 } };
            }
            /// <summary>
            /// The normal plot gallery items and the tooltip of its More... command.
            /// </summary>
            internal void Part51()
            {
                RibbonTrace.At(256);
                // SuperTip reads _524, which must be set before this line; the Band item below
                // builds its tooltip _528 in place.
                _522 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds.Line, Label = "Line", SuperTip = _524, Image = "NormalPlotGalleryLine" };
                RibbonTrace.At(257);
                _528 = new FormattedStringDefinition { StringOnly = "Plot the observed values against the quantile of the theoretical normal distribution as a scatter plot and the fitted Normal distribution as a line with a confidence band." };
                RibbonTrace.At(258);
                _526 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds.Band, Label = "Band", SuperTip = _528, Image = "NormalPlotGalleryBand" };
                RibbonTrace.At(259);
                // Activate is Normality.NormalPlot, the key _800 and the task's More... button
                // _810 also carry.
                _520 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 2, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "Normality.NormalPlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _522, _526 } };
                RibbonTrace.At(260);
                // Same text as _812 in Part79, but a separate object, so the menu and task
                // tooltips can only change together by editing both.
                _532 = new FormattedStringDefinition { StringOnly = "Plot the observed values against the theoretical normal distribution." };
            }
            /// <summary>
            /// The Distribution ribbon's Controls box, and the task's histogram gallery and
            /// univariate gallery items.
            /// </summary>
            internal void Part66()
            {
                RibbonTrace.At(331);
                // _404 is a box of the one control _406, styled NoBoxVertical with a Horizontal
                // layout. _406 must be set before this line, because the Items array copies the
                // reference the field holds now.
                _404 = new RibbonDefinition.RibbonBox { Style = RibbonDefinition.RibbonBox.BoxStyles.NoBoxVertical, Layout = RibbonDefinition.RibbonBox.Layouts.Horizontal, Items = new RibbonDefinition.RibbonControl[] { _406 } };
                RibbonTrace.At(332);
                // The task's histogram items repeat the menu items _420 to _428 text for text but
                // are new objects. Part605 gives the task controls _686, while Part453 gives the
                // menu controls _424 and _428, so a wording change must be made in both sets.
                _680 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as bars." };
                RibbonTrace.At(333);
                _678 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.Bar, Label = "Bar", SuperTip = _680, Image = "HistogramGalleryBar" };
                RibbonTrace.At(334);
                _684 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as bars overlaid with a line." };
                RibbonTrace.At(335);
                _682 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.BarOverlayLine, Label = "Bar Overlay Line", SuperTip = _684, Image = "HistogramGalleryBarOverlayLine" };
            }
            /// <summary>
            /// Completes the task's histogram item container and builds its More... command.
            /// </summary>
            internal void Part67()
            {
                RibbonTrace.At(336);
                _688 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as a polygon." };
                RibbonTrace.At(337);
                _686 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.Polygon, Label = "Polygon", SuperTip = _688, Image = "HistogramGalleryPolygon" };
                RibbonTrace.At(338);
                // Same layout and Activate key as the menu container _418, but built over the
                // task's own items _678, _682 and _686.
                _676 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 3, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "FrequencyDistribution.Histogram", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _678, _682, _686 } };
                RibbonTrace.At(339);
                _692 = new FormattedStringDefinition { StringOnly = "Plot the frequency distribution." };
                RibbonTrace.At(340);
                // Unlike the menu buttons, the Action has no controller prefix, and Value is the
                // string "Default". The control Part605 builds over it passes the enum member
                // GalleryIds.Default beside the method expression _6828.
                _690 = new RibbonDefinition.RibbonButton { Action = "CreateHistogram", Value = "Default", Activate = "FrequencyDistribution.Histogram", Label = "More...", SuperTip = _692 };
            }
            /// <summary>
            /// Builds the task's histogram gallery and starts its univariate items.
            /// </summary>
            internal void Part68()
            {
                RibbonTrace.At(341);
                _694 = new FormattedStringDefinition { StringOnly = "Plot the frequency distribution to visualize the location, dispersion, and shape of the distribution." };
                RibbonTrace.At(342);
                // The gallery joins the item container _676 with one command, _690. Part67 must
                // have run, or Items and Commands would capture whatever those fields held
                // earlier.
                _674 = new RibbonDefinition.RibbonGallery { Items = _676, Commands = new RibbonDefinition.RibbonControl[] { _690 }, Label = "Histogram", SuperTip = _694, Image = "Histogram" };
                RibbonTrace.At(343);
                _702 = new FormattedStringDefinition { StringOnly = "Plot the observed values." };
                RibbonTrace.At(344);
                // First of the task's fifteen univariate items; its tooltip _702 is built on the
                // line before.
                _700 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Dot, Label = "Dot", SuperTip = _702, Image = "UnivariatePlotGalleryDot" };
                RibbonTrace.At(345);
                _706 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
            }
            internal void Part69()
            {
                RibbonTrace.At(346);
                _704 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDot, Label = "Mean Dot", SuperTip = _706, Image = "UnivariatePlotGalleryMeanDot" };
                RibbonTrace.At(347);
                _710 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers." };
                RibbonTrace.At(348);
                _708 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Box, Label = "Box", SuperTip = _710, Image = "UnivariatePlotGalleryBox" };
                RibbonTrace.At(349);
                // First Blank of the task grid, opening the second row as _454 does in the menu
                // grid.
                _712 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(350);
                _716 = new FormattedStringDefinition { StringOnly = "Plot the mean as a line." };
            }
            /// <summary>
            /// Continues the task grid with Mean Line, Notched Box, a Blank, and the Mean Diamond
            /// tooltip.
            /// </summary>
            internal void Part70()
            {
                RibbonTrace.At(351);
                _714 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanLine, Label = "Mean Line", SuperTip = _716, Image = "UnivariatePlotGalleryMeanLine" };
                RibbonTrace.At(352);
                _720 = new FormattedStringDefinition { StringOnly = "Plot a box plot with a notch around the median." };
                RibbonTrace.At(353);
                _718 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.BoxNotched, Label = "Notched Box", SuperTip = _720, Image = "UnivariatePlotGalleryBoxNotched" };
                RibbonTrace.At(354);
                _722 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(355);
                _726 = new FormattedStringDefinition { StringOnly = "Plot the mean as a diamond." };
            }
            /// <summary>
            /// Mean Diamond, Outlier Box, a Blank, and the Mean Errorbar tooltip.
            /// </summary>
            internal void Part71()
            {
                RibbonTrace.At(356);
                _724 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDiamond, Label = "Mean Diamond", SuperTip = _726, Image = "UnivariatePlotGalleryMeanDiamond" };
                RibbonTrace.At(357);
                _730 = new FormattedStringDefinition { StringOnly = "Plot a box plot with the possible outliers plotted individually." };
                RibbonTrace.At(358);
                _728 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBox, Label = "Outlier Box", SuperTip = _730, Image = "UnivariatePlotGalleryOutlierBox" };
                RibbonTrace.At(359);
                _732 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(360);
                _736 = new FormattedStringDefinition { StringOnly = "Plot the mean with an error bar." };
            }
            /// <summary>
            /// Mean Errorbar, Notched Outlier Box, and the last Blank of the task grid.
            /// </summary>
            internal void Part72()
            {
                RibbonTrace.At(361);
                _734 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanErrorbar, Label = "Mean Errorbar", SuperTip = _736, Image = "UnivariatePlotGalleryMeanErrorbar" };
                RibbonTrace.At(362);
                _740 = new FormattedStringDefinition { StringOnly = "Plot an outlier box plot with a notch around the median." };
                RibbonTrace.At(363);
                _738 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBoxNotched, Label = "Notched Outlier Box", SuperTip = _740, Image = "UnivariatePlotGalleryOutlierBoxNotched" };
                RibbonTrace.At(364);
                _742 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(365);
                _746 = new FormattedStringDefinition { StringOnly = "Plot the mean with a band." };
            }
            /// <summary>
            /// Finishes the task grid and builds its container.
            /// </summary>
            internal void Part73()
            {
                RibbonTrace.At(366);
                _744 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanBand, Label = "Mean Band", SuperTip = _746, Image = "UnivariatePlotGalleryMeanBand" };
                RibbonTrace.At(367);
                _750 = new FormattedStringDefinition { StringOnly = "Plot the quantiles as a box plot." };
                RibbonTrace.At(368);
                _748 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.QuantileBox, Label = "Quantile Box", SuperTip = _750, Image = "UnivariatePlotGalleryQuantileBox" };
                RibbonTrace.At(369);
                // Indexing from 0, the items at 0, 3, 6, 9 and 12 are Dot and four Blanks, those
                // at 1, 4, 7, 10 and 13 are the five mean styles, and those at 2, 5, 8, 11 and 14
                // are the five box styles. With Columns = 3, inserting an item without a partner
                // Blank shifts every later item into another column.
                _698 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 3, Rows = 0, ItemHeight = 32, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "Descriptives.UnivariatePlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _700, _704, _708, _712, _714, _718, _722, _724, _728, _732, _734, _738, _742, _744, _748 } };
                RibbonTrace.At(370);
                // Built after the container, for a reader that runs later; this line has no effect
                // on _698.
                _754 = new FormattedStringDefinition { StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum." };
            }
            /// <summary>
            /// The Distribution task's descriptive statistics box, CDF gallery box and normal plot
            /// gallery items.
            /// </summary>
            internal void Part76()
            {
                RibbonTrace.At(381);
                // _758 stacks three controls with BoxStyles.Vertical and the Default layout. _760,
                // _764 and _768 must already be set, because the Items array copies their current
                // references.
                _758 = new RibbonDefinition.RibbonBox { Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical, Layout = RibbonDefinition.RibbonBox.Layouts.Default, Items = new RibbonDefinition.RibbonControl[] { _760, _764, _768 } };
                RibbonTrace.At(382);
                // A new separator object each time; _794 in Part78 is another instance, not this
                // one reused.
                _772 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(383);
                _782 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function as a line." };
                RibbonTrace.At(384);
                _780 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds.Line, Label = "Line", SuperTip = _782, Image = "CDFPlotGalleryLine" };
                RibbonTrace.At(385);
                _786 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function as a line with a confidence band." };
            }
            internal void Part77()
            {
                RibbonTrace.At(386);
                _784 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds.Band, Label = "Band", SuperTip = _786, Image = "CDFPlotGalleryBand" };
                RibbonTrace.At(387);
                // The task's CDF container mirrors the menu's _502: two items, two columns, the
                // same Activate key.
                _778 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 2, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "EmpericalCDF.CDFPlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _780, _784 } };
                RibbonTrace.At(388);
                _790 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function." };
                RibbonTrace.At(389);
                // The Action names CreateECDFPlot, the method the menu handle _4785 resolves.
                // Value is the string "Default", which names the GalleryIds member the control in
                // Part611 passes.
                _788 = new RibbonDefinition.RibbonButton { Action = "CreateECDFPlot", Value = "Default", Activate = "EmpericalCDF.CDFPlot", Label = "More...", SuperTip = _790 };
                RibbonTrace.At(390);
                _792 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function to visualize the shape of the distribution." };
            }
            internal void Part78()
            {
                RibbonTrace.At(391);
                // The gallery reads _778 and _788 from Part77, so Part77 must run first.
                _776 = new RibbonDefinition.RibbonGallery { Items = _778, Commands = new RibbonDefinition.RibbonControl[] { _788 }, Label = "CDF", SuperTip = _792, Image = "CDFPlot" };
                RibbonTrace.At(392);
                // A Horizontal box holding only the CDF gallery; the normal plot gallery gets a
                // box of its own, _796, which Part613 wraps.
                _774 = new RibbonDefinition.RibbonBox { Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, Layout = RibbonDefinition.RibbonBox.Layouts.Default, Items = new RibbonDefinition.RibbonControl[] { _776 } };
                RibbonTrace.At(393);
                _794 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(394);
                _804 = new FormattedStringDefinition { StringOnly = "Plot the observed values against the quantile of the theoretical normal distribution as a scatter plot and the fitted Normal distribution as a line." };
                RibbonTrace.At(395);
                // The normal plot item tooltips name two variants: the Line item fits a line, and
                // the Band item in Part79 adds a confidence band.
                _802 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds.Line, Label = "Line", SuperTip = _804, Image = "NormalPlotGalleryLine" };
            }
            internal void Part79()
            {
                RibbonTrace.At(396);
                _808 = new FormattedStringDefinition { StringOnly = "Plot the observed values against the quantile of the theoretical normal distribution as a scatter plot and the fitted Normal distribution as a line with a confidence band." };
                RibbonTrace.At(397);
                _806 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds.Band, Label = "Band", SuperTip = _808, Image = "NormalPlotGalleryBand" };
                RibbonTrace.At(398);
                // Two normal plot items in two columns, under the same Normality.NormalPlot key as
                // the menu container _520.
                _800 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 2, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "Normality.NormalPlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _802, _806 } };
                RibbonTrace.At(399);
                _812 = new FormattedStringDefinition { StringOnly = "Plot the observed values against the theoretical normal distribution." };
                RibbonTrace.At(400);
                // Action CreateNormalPlot without a prefix and Value "Default"; Part613 builds the
                // control _6934 over this definition, passing GalleryIds.Default.
                _810 = new RibbonDefinition.RibbonButton { Action = "CreateNormalPlot", Value = "Default", Activate = "Normality.NormalPlot", Label = "More...", SuperTip = _812 };
            }
            /// <summary>
            /// The Compare Groups menu's univariate gallery items and its More... command.
            /// </summary>
            internal void Part151()
            {
                RibbonTrace.At(756);
                // The Compare Groups menu builds its own copies of the univariate texts; none of
                // these objects is shared with the Distribution grids.
                _1526 = new FormattedStringDefinition { StringOnly = "Plot the observed values." };
                RibbonTrace.At(757);
                _1524 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Dot, Label = "Dot", SuperTip = _1526, Image = "UnivariatePlotGalleryDot" };
                RibbonTrace.At(758);
                _1530 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
                RibbonTrace.At(759);
                _1528 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDot, Label = "Mean Dot", SuperTip = _1530, Image = "UnivariatePlotGalleryMeanDot" };
                RibbonTrace.At(760);
                _1534 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers." };
            }
            /// <summary>
            /// Compare Groups menu row two: Box, a Blank, and Mean Line.
            /// </summary>
            internal void Part152()
            {
                RibbonTrace.At(761);
                _1532 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Box, Label = "Box", SuperTip = _1534, Image = "UnivariatePlotGalleryBox" };
                RibbonTrace.At(762);
                // First Blank of the Compare Groups menu grid, the same GalleryIds.Blank placement
                // as _454 in the Distribution grid.
                _1536 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(763);
                _1540 = new FormattedStringDefinition { StringOnly = "Plot the mean as a line." };
                RibbonTrace.At(764);
                _1538 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanLine, Label = "Mean Line", SuperTip = _1540, Image = "UnivariatePlotGalleryMeanLine" };
                RibbonTrace.At(765);
                _1544 = new FormattedStringDefinition { StringOnly = "Plot a box plot with a notch around the median." };
            }
            /// <summary>
            /// Notched Box, a Blank, and Mean Diamond.
            /// </summary>
            internal void Part153()
            {
                RibbonTrace.At(766);
                _1542 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.BoxNotched, Label = "Notched Box", SuperTip = _1544, Image = "UnivariatePlotGalleryBoxNotched" };
                RibbonTrace.At(767);
                _1546 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(768);
                _1550 = new FormattedStringDefinition { StringOnly = "Plot the mean as a diamond." };
                RibbonTrace.At(769);
                _1548 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDiamond, Label = "Mean Diamond", SuperTip = _1550, Image = "UnivariatePlotGalleryMeanDiamond" };
                RibbonTrace.At(770);
                _1554 = new FormattedStringDefinition { StringOnly = "Plot a box plot with the possible outliers plotted individually." };
            }
            /// <summary>
            /// Outlier Box, a Blank, and Mean Errorbar.
            /// </summary>
            internal void Part154()
            {
                RibbonTrace.At(771);
                _1552 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBox, Label = "Outlier Box", SuperTip = _1554, Image = "UnivariatePlotGalleryOutlierBox" };
                RibbonTrace.At(772);
                _1556 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(773);
                _1560 = new FormattedStringDefinition { StringOnly = "Plot the mean with an error bar." };
                RibbonTrace.At(774);
                _1558 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanErrorbar, Label = "Mean Errorbar", SuperTip = _1560, Image = "UnivariatePlotGalleryMeanErrorbar" };
                RibbonTrace.At(775);
                _1564 = new FormattedStringDefinition { StringOnly = "Plot an outlier box plot with a notch around the median." };
            }
            /// <summary>
            /// Notched Outlier Box, the last Blank, and Mean Band.
            /// </summary>
            internal void Part155()
            {
                RibbonTrace.At(776);
                _1562 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBoxNotched, Label = "Notched Outlier Box", SuperTip = _1564, Image = "UnivariatePlotGalleryOutlierBoxNotched" };
                RibbonTrace.At(777);
                _1566 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(778);
                _1570 = new FormattedStringDefinition { StringOnly = "Plot the mean with a band." };
                RibbonTrace.At(779);
                _1568 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanBand, Label = "Mean Band", SuperTip = _1570, Image = "UnivariatePlotGalleryMeanBand" };
                RibbonTrace.At(780);
                _1574 = new FormattedStringDefinition { StringOnly = "Plot the quantiles as a box plot." };
            }
            /// <summary>
            /// Completes the Compare Groups menu grid and its More... command.
            /// </summary>
            internal void Part156()
            {
                RibbonTrace.At(781);
                _1572 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.QuantileBox, Label = "Quantile Box", SuperTip = _1574, Image = "UnivariatePlotGalleryQuantileBox" };
                RibbonTrace.At(782);
                // Same fifteen-slot layout as _698, with Blanks at indices 3, 6, 9 and 12, but
                // every Value belongs to the Compare Groups DescriptivesTask's GalleryIds type.
                _1522 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 3, Rows = 0, ItemHeight = 32, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "Descriptives.UnivariatePlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _1524, _1528, _1532, _1536, _1538, _1542, _1546, _1548, _1552, _1556, _1558, _1562, _1566, _1568, _1572 } };
                RibbonTrace.At(783);
                _1578 = new FormattedStringDefinition { StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum." };
                RibbonTrace.At(784);
                // This menu button's action carries the CompareGroups prefix, while the task's
                // More... buttons such as _2338 do not; Part484 builds the control _5123 over it,
                // passing GalleryIds.Default.
                _1576 = new RibbonDefinition.RibbonButton { Action = "CompareGroups.CreateUnivariatePlot", Value = "Default", Activate = "Descriptives.UnivariatePlot", Label = "More...", SuperTip = _1578 };
                RibbonTrace.At(785);
                // Same text as _1578 but a separate object; _1576 reads _1578, not this one.
                _1580 = new FormattedStringDefinition { StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum." };
            }
            /// <summary>
            /// The Compare Groups menu and its Controls box, and the task's univariate gallery
            /// items.
            /// </summary>
            internal void Part174()
            {
                RibbonTrace.At(871);
                // The menu's tooltip is built just before _1510 reads it.
                _1750 = new FormattedStringDefinition { StringOnly = "Examine two or more groups of independent data and make inferences about the differences between them." };
                RibbonTrace.At(872);
                // Items copies each field's reference as it stands now, so every field in the list
                // must be filled before this line. _1520 is the univariate gallery Part484 wraps
                // as _5083, and _1582 the separator it wraps as _5131. Id is the string "Menu".
                _1510 = new RibbonDefinition.RibbonMenu { Items = new RibbonDefinition.RibbonControl[] { _1512, _1516, _1520, _1582, _1584, _1588, _1606, _1610, _1612, _1616, _1620, _1624, _1628, _1632, _1634, _1638, _1642, _1646, _1648, _1652, _1656, _1660, _1664, _1666, _1670, _1674, _1676, _1680, _1684, _1686, _1690, _1694, _1698, _1700, _1704, _1708, _1712, _1714, _1718, _1720, _1724, _1728, _1730, _1734, _1736, _1740, _1744, _1746 }, Label = "Compare Groups", SuperTip = _1750, Image = "CompareGroups", Id = "Menu" };
                RibbonTrace.At(873);
                // The same box shape as _404 for the Distribution menu: NoBoxVertical, Horizontal,
                // one control.
                _1508 = new RibbonDefinition.RibbonBox { Style = RibbonDefinition.RibbonBox.BoxStyles.NoBoxVertical, Layout = RibbonDefinition.RibbonBox.Layouts.Horizontal, Items = new RibbonDefinition.RibbonControl[] { _1510 } };
                RibbonTrace.At(874);
                _1764 = new FormattedStringDefinition { StringOnly = "Plot the observed values." };
                RibbonTrace.At(875);
                // The Compare Groups task grid starts here with new objects; it shares no item
                // with the menu grid _1522.
                _1762 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Dot, Label = "Dot", SuperTip = _1764, Image = "UnivariatePlotGalleryDot" };
            }
            /// <summary>
            /// Task grid: Mean Dot, Box, and the first Blank.
            /// </summary>
            internal void Part175()
            {
                RibbonTrace.At(876);
                _1768 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
                RibbonTrace.At(877);
                _1766 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDot, Label = "Mean Dot", SuperTip = _1768, Image = "UnivariatePlotGalleryMeanDot" };
                RibbonTrace.At(878);
                _1772 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers." };
                RibbonTrace.At(879);
                _1770 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Box, Label = "Box", SuperTip = _1772, Image = "UnivariatePlotGalleryBox" };
                RibbonTrace.At(880);
                _1774 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
            }
            /// <summary>
            /// Mean Line, Notched Box, and a Blank.
            /// </summary>
            internal void Part176()
            {
                RibbonTrace.At(881);
                _1778 = new FormattedStringDefinition { StringOnly = "Plot the mean as a line." };
                RibbonTrace.At(882);
                _1776 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanLine, Label = "Mean Line", SuperTip = _1778, Image = "UnivariatePlotGalleryMeanLine" };
                RibbonTrace.At(883);
                _1782 = new FormattedStringDefinition { StringOnly = "Plot a box plot with a notch around the median." };
                RibbonTrace.At(884);
                _1780 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.BoxNotched, Label = "Notched Box", SuperTip = _1782, Image = "UnivariatePlotGalleryBoxNotched" };
                RibbonTrace.At(885);
                _1784 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
            }
            /// <summary>
            /// Mean Diamond, Outlier Box, and a Blank.
            /// </summary>
            internal void Part177()
            {
                RibbonTrace.At(886);
                _1788 = new FormattedStringDefinition { StringOnly = "Plot the mean as a diamond." };
                RibbonTrace.At(887);
                _1786 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDiamond, Label = "Mean Diamond", SuperTip = _1788, Image = "UnivariatePlotGalleryMeanDiamond" };
                RibbonTrace.At(888);
                _1792 = new FormattedStringDefinition { StringOnly = "Plot a box plot with the possible outliers plotted individually." };
                RibbonTrace.At(889);
                _1790 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBox, Label = "Outlier Box", SuperTip = _1792, Image = "UnivariatePlotGalleryOutlierBox" };
                RibbonTrace.At(890);
                _1794 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
            }
            /// <summary>
            /// Mean Errorbar, Notched Outlier Box, and the last Blank.
            /// </summary>
            internal void Part178()
            {
                RibbonTrace.At(891);
                _1798 = new FormattedStringDefinition { StringOnly = "Plot the mean with an error bar." };
                RibbonTrace.At(892);
                _1796 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanErrorbar, Label = "Mean Errorbar", SuperTip = _1798, Image = "UnivariatePlotGalleryMeanErrorbar" };
                RibbonTrace.At(893);
                _1802 = new FormattedStringDefinition { StringOnly = "Plot an outlier box plot with a notch around the median." };
                RibbonTrace.At(894);
                _1800 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBoxNotched, Label = "Notched Outlier Box", SuperTip = _1802, Image = "UnivariatePlotGalleryOutlierBoxNotched" };
                RibbonTrace.At(895);
                _1804 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
            }
            /// <summary>
            /// Completes the Compare Groups task grid.
            /// </summary>
            internal void Part179()
            {
                RibbonTrace.At(896);
                _1808 = new FormattedStringDefinition { StringOnly = "Plot the mean with a band." };
                RibbonTrace.At(897);
                _1806 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanBand, Label = "Mean Band", SuperTip = _1808, Image = "UnivariatePlotGalleryMeanBand" };
                RibbonTrace.At(898);
                _1812 = new FormattedStringDefinition { StringOnly = "Plot the quantiles as a box plot." };
                RibbonTrace.At(899);
                _1810 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.QuantileBox, Label = "Quantile Box", SuperTip = _1812, Image = "UnivariatePlotGalleryQuantileBox" };
                RibbonTrace.At(900);
                // Built over _1762 to _1810 from Part174 to Part179, so all six methods must have
                // run; same index pattern as _698.
                _1760 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 3, Rows = 0, ItemHeight = 32, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "Descriptives.UnivariatePlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _1762, _1766, _1770, _1774, _1776, _1780, _1784, _1786, _1790, _1794, _1796, _1800, _1804, _1806, _1810 } };
            }
            /// <summary>
            /// The Compare Pairs menu's median and quartiles button and univariate gallery items.
            /// </summary>
            internal void Part210()
            {
                RibbonTrace.At(1051);
                // The Compare Pairs text says "for each group", unlike the Distribution text in
                // _414.
                _2112 = new FormattedStringDefinition { StringOnly = "Show descriptive statistics for each group – minimum, maximum, median, and quartiles." };
                RibbonTrace.At(1052);
                // The action names the method _5467 resolves on ComparePairsAnalysisController,
                // with the same Activate key as the Distribution and Compare Groups buttons.
                _2110 = new RibbonDefinition.RibbonButton { Action = "ComparePairs.CreateMedianQuartilesTable", Activate = "Descriptives.Descriptives", Label = "Median and Quartiles", SuperTip = _2112 };
                RibbonTrace.At(1053);
                _2120 = new FormattedStringDefinition { StringOnly = "Plot the observed values." };
                RibbonTrace.At(1054);
                // Start of the Compare Pairs menu grid, with values of the Compare Pairs
                // DescriptivesTask's GalleryIds.
                _2118 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Dot, Label = "Dot", SuperTip = _2120, Image = "UnivariatePlotGalleryDot" };
                RibbonTrace.At(1055);
                _2124 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
            }
            /// <summary>
            /// Mean Dot, Box, the first Blank, and the Mean Line tooltip.
            /// </summary>
            internal void Part211()
            {
                RibbonTrace.At(1056);
                _2122 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDot, Label = "Mean Dot", SuperTip = _2124, Image = "UnivariatePlotGalleryMeanDot" };
                RibbonTrace.At(1057);
                _2128 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers." };
                RibbonTrace.At(1058);
                _2126 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Box, Label = "Box", SuperTip = _2128, Image = "UnivariatePlotGalleryBox" };
                RibbonTrace.At(1059);
                _2130 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1060);
                _2134 = new FormattedStringDefinition { StringOnly = "Plot the mean as a line." };
            }
            /// <summary>
            /// Mean Line, Notched Box, a Blank, and the Mean Diamond tooltip.
            /// </summary>
            internal void Part212()
            {
                RibbonTrace.At(1061);
                _2132 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanLine, Label = "Mean Line", SuperTip = _2134, Image = "UnivariatePlotGalleryMeanLine" };
                RibbonTrace.At(1062);
                _2138 = new FormattedStringDefinition { StringOnly = "Plot a box plot with a notch around the median." };
                RibbonTrace.At(1063);
                _2136 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.BoxNotched, Label = "Notched Box", SuperTip = _2138, Image = "UnivariatePlotGalleryBoxNotched" };
                RibbonTrace.At(1064);
                _2140 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1065);
                _2144 = new FormattedStringDefinition { StringOnly = "Plot the mean as a diamond." };
            }
            /// <summary>
            /// Mean Diamond, Outlier Box, a Blank, and the Mean Errorbar tooltip.
            /// </summary>
            internal void Part213()
            {
                RibbonTrace.At(1066);
                _2142 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDiamond, Label = "Mean Diamond", SuperTip = _2144, Image = "UnivariatePlotGalleryMeanDiamond" };
                RibbonTrace.At(1067);
                _2148 = new FormattedStringDefinition { StringOnly = "Plot a box plot with the possible outliers plotted individually." };
                RibbonTrace.At(1068);
                _2146 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBox, Label = "Outlier Box", SuperTip = _2148, Image = "UnivariatePlotGalleryOutlierBox" };
                RibbonTrace.At(1069);
                _2150 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1070);
                _2154 = new FormattedStringDefinition { StringOnly = "Plot the mean with an error bar." };
            }
            /// <summary>
            /// Mean Errorbar, Notched Outlier Box, the last Blank, and the Mean Band tooltip.
            /// </summary>
            internal void Part214()
            {
                RibbonTrace.At(1071);
                _2152 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanErrorbar, Label = "Mean Errorbar", SuperTip = _2154, Image = "UnivariatePlotGalleryMeanErrorbar" };
                RibbonTrace.At(1072);
                _2158 = new FormattedStringDefinition { StringOnly = "Plot an outlier box plot with a notch around the median." };
                RibbonTrace.At(1073);
                _2156 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBoxNotched, Label = "Notched Outlier Box", SuperTip = _2158, Image = "UnivariatePlotGalleryOutlierBoxNotched" };
                RibbonTrace.At(1074);
                _2160 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1075);
                _2164 = new FormattedStringDefinition { StringOnly = "Plot the mean with a band." };
            }
            /// <summary>
            /// Completes the Compare Pairs menu grid.
            /// </summary>
            internal void Part215()
            {
                RibbonTrace.At(1076);
                _2162 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanBand, Label = "Mean Band", SuperTip = _2164, Image = "UnivariatePlotGalleryMeanBand" };
                RibbonTrace.At(1077);
                _2168 = new FormattedStringDefinition { StringOnly = "Plot the quantiles as a box plot." };
                RibbonTrace.At(1078);
                _2166 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.QuantileBox, Label = "Quantile Box", SuperTip = _2168, Image = "UnivariatePlotGalleryQuantileBox" };
                RibbonTrace.At(1079);
                // Fifteen items in the same slot order as the other grids. Part512 wraps _2166,
                // the last of them, as _5507.
                _2116 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 3, Rows = 0, ItemHeight = 32, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "Descriptives.UnivariatePlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _2118, _2122, _2126, _2130, _2132, _2136, _2140, _2142, _2146, _2150, _2152, _2156, _2160, _2162, _2166 } };
                RibbonTrace.At(1080);
                // Built after the container, for a reader that runs later.
                _2172 = new FormattedStringDefinition { StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum." };
            }
            /// <summary>
            /// The Compare Pairs task's univariate gallery.
            /// </summary>
            internal void Part227()
            {
                RibbonTrace.At(1136);
                // The Compare Pairs task grid starts with fresh objects, separate from the menu
                // grid _2116.
                _2288 = new FormattedStringDefinition { StringOnly = "Plot the observed values." };
                RibbonTrace.At(1137);
                _2286 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Dot, Label = "Dot", SuperTip = _2288, Image = "UnivariatePlotGalleryDot" };
                RibbonTrace.At(1138);
                _2292 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
                RibbonTrace.At(1139);
                _2290 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDot, Label = "Mean Dot", SuperTip = _2292, Image = "UnivariatePlotGalleryMeanDot" };
                RibbonTrace.At(1140);
                _2296 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers." };
            }
            /// <summary>
            /// Box, the first Blank, Mean Line, and the Notched Box tooltip.
            /// </summary>
            internal void Part228()
            {
                RibbonTrace.At(1141);
                _2294 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Box, Label = "Box", SuperTip = _2296, Image = "UnivariatePlotGalleryBox" };
                RibbonTrace.At(1142);
                _2298 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1143);
                _2302 = new FormattedStringDefinition { StringOnly = "Plot the mean as a line." };
                RibbonTrace.At(1144);
                _2300 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanLine, Label = "Mean Line", SuperTip = _2302, Image = "UnivariatePlotGalleryMeanLine" };
                RibbonTrace.At(1145);
                _2306 = new FormattedStringDefinition { StringOnly = "Plot a box plot with a notch around the median." };
            }
            /// <summary>
            /// Notched Box, a Blank, Mean Diamond, and the Outlier Box tooltip.
            /// </summary>
            internal void Part229()
            {
                RibbonTrace.At(1146);
                _2304 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.BoxNotched, Label = "Notched Box", SuperTip = _2306, Image = "UnivariatePlotGalleryBoxNotched" };
                RibbonTrace.At(1147);
                _2308 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1148);
                _2312 = new FormattedStringDefinition { StringOnly = "Plot the mean as a diamond." };
                RibbonTrace.At(1149);
                _2310 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanDiamond, Label = "Mean Diamond", SuperTip = _2312, Image = "UnivariatePlotGalleryMeanDiamond" };
                RibbonTrace.At(1150);
                _2316 = new FormattedStringDefinition { StringOnly = "Plot a box plot with the possible outliers plotted individually." };
            }
            /// <summary>
            /// Outlier Box, a Blank, Mean Errorbar, and the Notched Outlier Box tooltip.
            /// </summary>
            internal void Part230()
            {
                RibbonTrace.At(1151);
                _2314 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBox, Label = "Outlier Box", SuperTip = _2316, Image = "UnivariatePlotGalleryOutlierBox" };
                RibbonTrace.At(1152);
                _2318 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1153);
                _2322 = new FormattedStringDefinition { StringOnly = "Plot the mean with an error bar." };
                RibbonTrace.At(1154);
                _2320 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanErrorbar, Label = "Mean Errorbar", SuperTip = _2322, Image = "UnivariatePlotGalleryMeanErrorbar" };
                RibbonTrace.At(1155);
                _2326 = new FormattedStringDefinition { StringOnly = "Plot an outlier box plot with a notch around the median." };
            }
            /// <summary>
            /// Notched Outlier Box, the last Blank, Mean Band, and the Quantile Box tooltip.
            /// </summary>
            internal void Part231()
            {
                RibbonTrace.At(1156);
                _2324 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.OutlierBoxNotched, Label = "Notched Outlier Box", SuperTip = _2326, Image = "UnivariatePlotGalleryOutlierBoxNotched" };
                RibbonTrace.At(1157);
                _2328 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Blank, Label = "Blank", Image = "UnivariatePlotGalleryBlank" };
                RibbonTrace.At(1158);
                _2332 = new FormattedStringDefinition { StringOnly = "Plot the mean with a band." };
                RibbonTrace.At(1159);
                _2330 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.MeanBand, Label = "Mean Band", SuperTip = _2332, Image = "UnivariatePlotGalleryMeanBand" };
                RibbonTrace.At(1160);
                _2336 = new FormattedStringDefinition { StringOnly = "Plot the quantiles as a box plot." };
            }
            internal void Part232()
            {
                RibbonTrace.At(1161);
                _2334 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem { Value = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.QuantileBox, Label = "Quantile Box", SuperTip = _2336, Image = "UnivariatePlotGalleryQuantileBox" };
                RibbonTrace.At(1162);
                // Fifteen items, Blanks at indices 3, 6, 9 and 12. Part673 wraps the last four,
                // _2324 to _2334, as _7776 to _7782.
                _2284 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems { Columns = 3, Rows = 0, ItemHeight = 32, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.imageWithText, Activate = "Descriptives.UnivariatePlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _2286, _2290, _2294, _2298, _2300, _2304, _2308, _2310, _2314, _2318, _2320, _2324, _2328, _2330, _2334 } };
                RibbonTrace.At(1163);
                _2340 = new FormattedStringDefinition { StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum." };
                RibbonTrace.At(1164);
                // The task's More... action has no prefix, like _690; Part673 builds _7784 over
                // it, passing GalleryIds.Default with _7750.
                _2338 = new RibbonDefinition.RibbonButton { Action = "CreateUnivariatePlot", Value = "Default", Activate = "Descriptives.UnivariatePlot", Label = "More...", SuperTip = _2340 };
                RibbonTrace.At(1165);
                // Unlike _674 and _776, this gallery sets no SuperTip, and its image is
                // UnivariatePlotGrouped; _2340 serves only the More... command.
                _2282 = new RibbonDefinition.RibbonGallery { Items = _2284, Commands = new RibbonDefinition.RibbonControl[] { _2338 }, Label = "Univariate", Image = "UnivariatePlotGrouped" };
            }
            /// <summary>
            /// The histogram gallery items and More... command of the Distribution menu.
            /// </summary>
            internal void Part453()
            {
                // The control Parts keep the same running RibbonTrace count as the definition
                // Parts; here it stands at 2266.
                RibbonTrace.At(2266);
                // An item control takes its definition, here _424, plus two nulls. Expression is
                // _4306, the root expression Part932 gives the RibbonSet; the menu controls carry
                // it, while the task controls carry their task's own expression.
                _4717 = new RibbonGalleryItemControl(_424, null, null) { Id = 116, Expression = _4306 };
                RibbonTrace.At(2267);
                _4719 = new RibbonGalleryItemControl(_428, null, null) { Id = 117, Expression = _4306 };
                RibbonTrace.At(2268);
                // A menu command targets the controller type itself, wrapped as a constant
                // ValueExpression, whereas task commands target their task expression (_6821 and
                // others).
                _4727 = new ValueExpression(null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
                RibbonTrace.At(2269);
                // The handle _4713 must be resolved before this line; the static constructor
                // guarantees that before any instance method runs.
                _4724 = new MethodExpression(_4727, _4713);
                RibbonTrace.At(2270);
                // The button gets its definition _432, the MethodExpression _4724 and the value
                // GalleryIds.Default. Its Ids 116, 117 and 118 follow the two item controls; no
                // two controls built here share an Id.
                _4721 = new RibbonButtonControl(_432, null, null, _4724, IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.Default) { Id = 118, Expression = _4306 };
            }
            /// <summary>
            /// The univariate and CDF galleries of the Distribution menu.
            /// </summary>
            internal void Part458()
            {
                RibbonTrace.At(2291);
                // The More... control of the univariate gallery passes GalleryIds.Default, with
                // _4772 as its method expression.
                _4769 = new RibbonButtonControl(_494, null, null, _4772, IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Default) { Id = 134, Expression = _4306 };
                RibbonTrace.At(2292);
                // Sixteen children, _4739 to _4769 in steps of two: the fifteen item controls,
                // then the More... control _4769 last. The count matches the fifteen definitions
                // of Part43 to Part47 plus one command.
                _4729 = new RibbonGalleryControl(_438, null, null, _4732, null, null) { Id = 81, ChildControls = new RibbonControl[] { _4739, _4741, _4743, _4745, _4747, _4749, _4751, _4753, _4755, _4757, _4759, _4761, _4763, _4765, _4767, _4769 }, Expression = _4306 };
                RibbonTrace.At(2293);
                // A fresh ValueExpression for the CDF gallery, although _4727 in Part453 wraps the
                // same controller type; menu commands get their own target objects.
                _4783 = new ValueExpression(null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
                RibbonTrace.At(2294);
                // The gallery's expression over _4785; Part459 builds a second expression over the
                // same handle for the More... button.
                _4780 = new MethodExpression(_4783, _4785);
                RibbonTrace.At(2295);
                // Item controls take only the definition and the root expression; no method or
                // value is passed per item.
                _4787 = new RibbonGalleryItemControl(_504, null, null) { Id = 135, Expression = _4306 };
            }
            internal void Part459()
            {
                RibbonTrace.At(2296);
                // Second CDF item, wrapping the menu definition _508 and not the task's _784.
                _4789 = new RibbonGalleryItemControl(_508, null, null) { Id = 136, Expression = _4306 };
                RibbonTrace.At(2297);
                // Yet another ValueExpression of the Distribution controller type, the target of
                // the button's own MethodExpression.
                _4797 = new ValueExpression(null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
                RibbonTrace.At(2298);
                // _4794 and _4780 are distinct objects over the same handle _4785, so gallery and
                // More... reach the same CreateECDFPlot.
                _4794 = new MethodExpression(_4797, _4785);
                RibbonTrace.At(2299);
                // More... passes the Default member of EmpericalCDFPlotTask's GalleryIds as its
                // value.
                _4791 = new RibbonButtonControl(_512, null, null, _4794, IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds.Default) { Id = 137, Expression = _4306 };
                RibbonTrace.At(2300);
                // Three children: items _4787 and _4789, then the button _4791. The gallery gets
                // _4780, the expression built in Part458, so Part458 must run first.
                _4777 = new RibbonGalleryControl(_500, null, null, _4780, null, null) { Id = 82, ChildControls = new RibbonControl[] { _4787, _4789, _4791 }, Expression = _4306 };
            }
            /// <summary>
            /// The normal plot gallery of the Distribution menu.
            /// </summary>
            internal void Part461()
            {
                RibbonTrace.At(2306);
                // _4819 must already be set; _4807 is the CreateNormalPlot handle.
                _4816 = new MethodExpression(_4819, _4807);
                RibbonTrace.At(2307);
                // The normal plot More... passes NormalProbabilityPlotTask's GalleryIds.Default.
                _4813 = new RibbonButtonControl(_530, null, null, _4816, IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds.Default) { Id = 140, Expression = _4306 };
                RibbonTrace.At(2308);
                // Three children: two item controls and _4813.
                _4799 = new RibbonGalleryControl(_518, null, null, _4802, null, null) { Id = 83, ChildControls = new RibbonControl[] { _4809, _4811, _4813 }, Expression = _4306 };
                RibbonTrace.At(2309);
                // The separator control wraps the definition _536 and carries the root expression
                // like the other menu controls.
                _4821 = new RibbonSeparatorControl(_536, null, null) { Id = 84, Expression = _4306 };
                RibbonTrace.At(2310);
                // The target of a command that follows; it wraps the controller type exactly as
                // _4727 does.
                _4829 = new ValueExpression(null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
            }
            /// <summary>
            /// The normality test buttons of the Distribution menu.
            /// </summary>
            internal void Part466()
            {
                RibbonTrace.At(2331);
                // The Shapiro-Wilk button passes TestIds.ShapiroWilk. The menu builds a separate
                // method expression for each test button, while the task buttons of Part613 and
                // Part614 share one.
                _4875 = new RibbonButtonControl(_576, null, null, _4878, IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds.ShapiroWilk) { Id = 89, Expression = _4306 };
                RibbonTrace.At(2332);
                // A new target for the Anderson-Darling button; same controller type as _4727.
                _4891 = new ValueExpression(null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
                RibbonTrace.At(2333);
                // Same handle _4883 as the Shapiro-Wilk button's expression; only the passed
                // TestIds member differs.
                _4888 = new MethodExpression(_4891, _4883);
                RibbonTrace.At(2334);
                // Passes AndersonDarling with its own _4888, so the three test buttons hold three
                // expression objects over one handle.
                _4885 = new RibbonButtonControl(_580, null, null, _4888, IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds.AndersonDarling) { Id = 90, Expression = _4306 };
                RibbonTrace.At(2335);
                // Target for the Kolmogorov-Smirnov button's expression in Part467.
                _4899 = new ValueExpression(null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
            }
            internal void Part467()
            {
                RibbonTrace.At(2336);
                // Reads _4899 from Part466, so Part466 must run first.
                _4896 = new MethodExpression(_4899, _4883);
                RibbonTrace.At(2337);
                // The third test value, KolmogorovSmirnov, over _4896.
                _4893 = new RibbonButtonControl(_584, null, null, _4896, IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds.KolmogorovSmirnov) { Id = 91, Expression = _4306 };
                RibbonTrace.At(2338);
                // Wraps _588 after the three test buttons.
                _4901 = new RibbonSeparatorControl(_588, null, null) { Id = 92, Expression = _4306 };
                RibbonTrace.At(2339);
                // Target for the location test expression, again a fresh ValueExpression of the
                // Distribution controller type.
                _4909 = new ValueExpression(null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
                RibbonTrace.At(2340);
                // _4911 is CreateLocationTest; _4906 is ready for the next control to take.
                _4906 = new MethodExpression(_4909, _4911);
            }
            /// <summary>
            /// The univariate gallery of the Compare Groups menu.
            /// </summary>
            internal void Part484()
            {
                RibbonTrace.At(2421);
                // Compare Groups More... over _1576 with GalleryIds.Default of the Compare Groups
                // DescriptivesTask.
                _5123 = new RibbonButtonControl(_1576, null, null, _5126, IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Default) { Id = 212, Expression = _4306 };
                RibbonTrace.At(2422);
                // Sixteen children, _5093 to _5123 in steps of two, with _5123 last. The gallery
                // wraps _1520, the same definition the menu _1510 lists, so the definition and its
                // control reach one object.
                _5083 = new RibbonGalleryControl(_1520, null, null, _5086, null, null) { Id = 151, ChildControls = new RibbonControl[] { _5093, _5095, _5097, _5099, _5101, _5103, _5105, _5107, _5109, _5111, _5113, _5115, _5117, _5119, _5121, _5123 }, Expression = _4306 };
                RibbonTrace.At(2423);
                // Wraps _1582, the separator that follows the gallery in _1510's list.
                _5131 = new RibbonSeparatorControl(_1582, null, null) { Id = 152, Expression = _4306 };
                RibbonTrace.At(2424);
                // Target for the contingency table command; the type is
                // CompareGroupsAnalysisController, not the Distribution one.
                _5139 = new ValueExpression(null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2425);
                // _5141 is CreateContingencyTable on the Compare Groups controller.
                _5136 = new MethodExpression(_5139, _5141);
            }
            /// <summary>
            /// The univariate gallery of the Compare Pairs menu.
            /// </summary>
            internal void Part512()
            {
                RibbonTrace.At(2561);
                // The last Compare Pairs menu item, Quantile Box, wrapping _2166.
                _5507 = new RibbonGalleryItemControl(_2166, null, null) { Id = 258, Expression = _4306 };
                RibbonTrace.At(2562);
                // Target for the Compare Pairs univariate commands.
                _5515 = new ValueExpression(null, typeof(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController));
                RibbonTrace.At(2563);
                // _5477 is CreateUnivariatePlot on ComparePairsAnalysisController.
                _5512 = new MethodExpression(_5515, _5477);
                RibbonTrace.At(2564);
                // More... over _2170 passes the Compare Pairs GalleryIds.Default with _5512.
                _5509 = new RibbonButtonControl(_2170, null, null, _5512, IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Default) { Id = 259, Expression = _4306 };
                RibbonTrace.At(2565);
                // Sixteen children, _5479 to _5509, the button last; the gallery wraps _2114 with
                // its own expression _5472.
                _5469 = new RibbonGalleryControl(_2114, null, null, _5472, null, null) { Id = 219, ChildControls = new RibbonControl[] { _5479, _5481, _5483, _5485, _5487, _5489, _5491, _5493, _5495, _5497, _5499, _5501, _5503, _5505, _5507, _5509 }, Expression = _4306 };
            }
            /// <summary>
            /// The histogram gallery of the Distribution task.
            /// </summary>
            internal void Part605()
            {
                // The task's histogram gallery: its controls carry _6821, not the root _4306.
                RibbonTrace.At(3026);
                // Wraps _686 from Part67, the task's own Polygon item.
                _6836 = new RibbonGalleryItemControl(_686, null, null) { Id = 446, Expression = _6821 };
                RibbonTrace.At(3027);
                // The button shares _6828 with its gallery, instead of building a second
                // expression the way the menu does in Part459.
                _6838 = new RibbonButtonControl(_690, null, null, _6828, IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds.Default) { Id = 447, Expression = _6821 };
                RibbonTrace.At(3028);
                // Four children: three items and the More... button. Gallery and button hold the
                // same expression object _6828.
                _6825 = new RibbonGalleryControl(_674, null, null, _6828, null, null) { Id = 442, ChildControls = new RibbonControl[] { _6832, _6834, _6836, _6838 }, Expression = _6821 };
                RibbonTrace.At(3029);
                // The task's univariate expression targets _6821 directly; Part608's More...
                // control reads _6843, so Part605 must run first.
                _6843 = new MethodExpression(_6821, _6845);
                RibbonTrace.At(3030);
                // First task univariate item control, over _700.
                _6847 = new RibbonGalleryItemControl(_700, null, null) { Id = 448, Expression = _6821 };
            }
            /// <summary>
            /// The last univariate gallery items of the Distribution task.
            /// </summary>
            internal void Part608()
            {
                RibbonTrace.At(3041);
                // The last five children of the task grid: _738, _742, _744 and _748, then the
                // button.
                _6869 = new RibbonGalleryItemControl(_738, null, null) { Id = 459, Expression = _6821 };
                RibbonTrace.At(3042);
                _6871 = new RibbonGalleryItemControl(_742, null, null) { Id = 460, Expression = _6821 };
                RibbonTrace.At(3043);
                _6873 = new RibbonGalleryItemControl(_744, null, null) { Id = 461, Expression = _6821 };
                RibbonTrace.At(3044);
                _6875 = new RibbonGalleryItemControl(_748, null, null) { Id = 462, Expression = _6821 };
                RibbonTrace.At(3045);
                // Passes _6843 from Part605 and GalleryIds.Default.
                _6877 = new RibbonButtonControl(_752, null, null, _6843, IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Default) { Id = 463, Expression = _6821 };
            }
            /// <summary>
            /// The CDF gallery of the Distribution task.
            /// </summary>
            internal void Part611()
            {
                RibbonTrace.At(3056);
                // The CDF expression over _6911 targets the task expression _6821.
                _6909 = new MethodExpression(_6821, _6911);
                RibbonTrace.At(3057);
                // The task's own CDF items _780 and _784 from Part76 and Part77.
                _6913 = new RibbonGalleryItemControl(_780, null, null) { Id = 468, Expression = _6821 };
                RibbonTrace.At(3058);
                _6915 = new RibbonGalleryItemControl(_784, null, null) { Id = 469, Expression = _6821 };
                RibbonTrace.At(3059);
                // Shares _6909 with the gallery below.
                _6917 = new RibbonButtonControl(_788, null, null, _6909, IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds.Default) { Id = 470, Expression = _6821 };
                RibbonTrace.At(3060);
                // Three children; same shared-expression pattern as _6825.
                _6906 = new RibbonGalleryControl(_776, null, null, _6909, null, null) { Id = 467, ChildControls = new RibbonControl[] { _6913, _6915, _6917 }, Expression = _6821 };
            }
            /// <summary>
            /// The normal plot box and the normality test box of the Distribution task.
            /// </summary>
            internal void Part613()
            {
                RibbonTrace.At(3066);
                // More... over _810 with GalleryIds.Default and _6926.
                _6934 = new RibbonButtonControl(_810, null, null, _6926, IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds.Default) { Id = 474, Expression = _6821 };
                RibbonTrace.At(3067);
                // Three children: two normal plot items and the button.
                _6923 = new RibbonGalleryControl(_798, null, null, _6926, null, null) { Id = 471, ChildControls = new RibbonControl[] { _6930, _6932, _6934 }, Expression = _6821 };
                RibbonTrace.At(3068);
                // A box control passes _6821 as its second argument, where buttons and item
                // controls pass null there; it wraps the single gallery _6923.
                _6921 = new RibbonBoxControl(_796, _6821, null) { Id = 436, ChildControls = new RibbonControl[] { _6923 }, Expression = _6821 };
                RibbonTrace.At(3069);
                // One expression for all three task test buttons.
                _6943 = new MethodExpression(_6821, _6945);
                RibbonTrace.At(3070);
                // Shapiro-Wilk, the first of three controls that share _6943.
                _6940 = new RibbonButtonControl(_820, null, null, _6943, IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds.ShapiroWilk) { Id = 476, Expression = _6821 };
            }
            internal void Part614()
            {
                RibbonTrace.At(3071);
                // The three task buttons share one expression object and differ only in the
                // TestIds member passed.
                _6947 = new RibbonButtonControl(_824, null, null, _6943, IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds.AndersonDarling) { Id = 477, Expression = _6821 };
                RibbonTrace.At(3072);
                // Kolmogorov-Smirnov, third over _6943.
                _6949 = new RibbonButtonControl(_828, null, null, _6943, IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds.KolmogorovSmirnov) { Id = 478, Expression = _6821 };
                RibbonTrace.At(3073);
                // The menu control passes null where _10707 in Part866 passes _10710, and it lists
                // the three test buttons in the order Shapiro-Wilk, Anderson-Darling,
                // Kolmogorov-Smirnov.
                _6938 = new RibbonMenuControl(_818, null, null, null) { Id = 475, ChildControls = new RibbonControl[] { _6940, _6947, _6949 }, Expression = _6821 };
                RibbonTrace.At(3074);
                // Box 437 wraps the test menu, following box 436 of the normal plot.
                _6936 = new RibbonBoxControl(_816, _6821, null) { Id = 437, ChildControls = new RibbonControl[] { _6938 }, Expression = _6821 };
                RibbonTrace.At(3075);
                // Closes the normal plot and test section of the task with separator _834.
                _6951 = new RibbonSeparatorControl(_834, null, null) { Id = 438, Expression = _6821 };
            }
            /// <summary>
            /// The univariate gallery of the Compare Groups task.
            /// </summary>
            internal void Part640()
            {
                // Compare Groups task controls carry _7274.
                RibbonTrace.At(3201);
                // Wraps _1810, the last item of the task grid _1760.
                _7313 = new RibbonGalleryItemControl(_1810, null, null) { Id = 562, Expression = _7274 };
                RibbonTrace.At(3202);
                // More... over _1814 with _7281 and the Compare Groups GalleryIds.Default.
                _7315 = new RibbonButtonControl(_1814, null, null, _7281, IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Default) { Id = 563, Expression = _7274 };
                RibbonTrace.At(3203);
                // Sixteen children, _7285 to _7315; the gallery wraps _1758 and shares _7281 with
                // its button.
                _7278 = new RibbonGalleryControl(_1758, null, null, _7281, null, null) { Id = 547, ChildControls = new RibbonControl[] { _7285, _7287, _7289, _7291, _7293, _7295, _7297, _7299, _7301, _7303, _7305, _7307, _7309, _7311, _7313, _7315 }, Expression = _7274 };
                RibbonTrace.At(3204);
                // Box 536 holds only the univariate gallery.
                _7276 = new RibbonBoxControl(_1756, _7274, null) { Id = 536, ChildControls = new RibbonControl[] { _7278 }, Expression = _7274 };
                RibbonTrace.At(3205);
                // Prepared for the next task control; it targets _7274 like the others here.
                _7322 = new MethodExpression(_7274, _7324);
            }
            /// <summary>
            /// The CDF, normal plot and normality test boxes of the Compare Groups task.
            /// </summary>
            internal void Part642()
            {
                RibbonTrace.At(3211);
                // The Compare Groups CDF is a single button, not a gallery.
                _7340 = new MethodExpression(_7274, _7342);
                RibbonTrace.At(3212);
                // Passes GalleryIds.CDF, not Default, because no More... command exists here.
                _7337 = new RibbonButtonControl(_1834, null, null, _7340, IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds.CDF) { Id = 566, Expression = _7274 };
                RibbonTrace.At(3213);
                // A box of one button, passing _7274 like every task box.
                _7335 = new RibbonBoxControl(_1832, _7274, null) { Id = 539, ChildControls = new RibbonControl[] { _7337 }, Expression = _7274 };
                RibbonTrace.At(3214);
                // Separator between the CDF box and the normal plot box.
                _7344 = new RibbonSeparatorControl(_1838, null, null) { Id = 540, Expression = _7274 };
                RibbonTrace.At(3215);
                // Expression for the normal plot button that follows.
                _7351 = new MethodExpression(_7274, _7353);
            }
            internal void Part643()
            {
                RibbonTrace.At(3216);
                // Passes QQ_NormalFit from the Compare Groups normal plot GalleryIds, where the
                // Distribution task uses a gallery with Default.
                _7348 = new RibbonButtonControl(_1842, null, null, _7351, IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask>.GalleryIds.QQ_NormalFit) { Id = 567, Expression = _7274 };
                RibbonTrace.At(3217);
                // Box 541 holds the one normal plot button.
                _7346 = new RibbonBoxControl(_1840, _7274, null) { Id = 541, ChildControls = new RibbonControl[] { _7348 }, Expression = _7274 };
                RibbonTrace.At(3218);
                // Expression for the next button.
                _7360 = new MethodExpression(_7274, _7362);
                RibbonTrace.At(3219);
                // This button passes null as its value, so its command receives no option from
                // this control.
                _7357 = new RibbonButtonControl(_1848, null, null, _7360, null) { Id = 568, Expression = _7274 };
                RibbonTrace.At(3220);
                // Prepared for the next control, with the same _7274 target.
                _7369 = new MethodExpression(_7274, _7371);
            }
            /// <summary>
            /// The last univariate gallery items of the Compare Pairs task.
            /// </summary>
            internal void Part673()
            {
                RibbonTrace.At(3366);
                // Item controls for the last four Compare Pairs task items, _2324 to _2334, under
                // _7743.
                _7776 = new RibbonGalleryItemControl(_2324, null, null) { Id = 665, Expression = _7743 };
                RibbonTrace.At(3367);
                _7778 = new RibbonGalleryItemControl(_2328, null, null) { Id = 666, Expression = _7743 };
                RibbonTrace.At(3368);
                _7780 = new RibbonGalleryItemControl(_2330, null, null) { Id = 667, Expression = _7743 };
                RibbonTrace.At(3369);
                _7782 = new RibbonGalleryItemControl(_2334, null, null) { Id = 668, Expression = _7743 };
                RibbonTrace.At(3370);
                // More... over _2338 with _7750 and the Compare Pairs GalleryIds.Default.
                _7784 = new RibbonButtonControl(_2338, null, null, _7750, IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds.Default) { Id = 669, Expression = _7743 };
            }
            /// <summary>
            /// The transform buttons of the Reference Interval task.
            /// </summary>
            internal void Part826()
            {
                RibbonTrace.At(4131);
                // One expression over _10133, shared by every transform button; Part827 reads
                // _10131, so Part826 must run first.
                _10131 = new MethodExpression(_10088, _10133);
                RibbonTrace.At(4132);
                // Each button passes a TransformTask<ReferenceIntervalAnalysis>.Transforms member;
                // this one passes None.
                _10128 = new RibbonButtonControl(_4120, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.None) { Id = 1049, Expression = _10088 };
                RibbonTrace.At(4133);
                // Reciprocal, then Log, Cubert, Sqrt, Power, Exponential and ExponentialModulus:
                // the same eight values, in the same order, as the Reference Interval dialog's
                // Transform dropdown _110250.
                _10135 = new RibbonButtonControl(_4124, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.Reciprocal) { Id = 1050, Expression = _10088 };
                RibbonTrace.At(4134);
                _10137 = new RibbonButtonControl(_4128, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.Log) { Id = 1051, Expression = _10088 };
                RibbonTrace.At(4135);
                _10139 = new RibbonButtonControl(_4132, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.Cubert) { Id = 1052, Expression = _10088 };
            }
            internal void Part827()
            {
                RibbonTrace.At(4136);
                // Sqrt, then Power and Exponential, continuing the Ids 1053 to 1055.
                _10141 = new RibbonButtonControl(_4136, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.Sqrt) { Id = 1053, Expression = _10088 };
                RibbonTrace.At(4137);
                _10143 = new RibbonButtonControl(_4140, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.Power) { Id = 1054, Expression = _10088 };
                RibbonTrace.At(4138);
                _10145 = new RibbonButtonControl(_4144, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.Exponential) { Id = 1055, Expression = _10088 };
                RibbonTrace.At(4139);
                // The separator stands between Exponential and ExponentialModulus, so the
                // two-stage transform comes after the rule.
                _10147 = new RibbonSeparatorControl(_4148, null, null) { Id = 1056, Expression = _10088 };
                RibbonTrace.At(4140);
                // ExponentialModulus, the eighth value, Id 1057.
                _10149 = new RibbonButtonControl(_4150, null, null, _10131, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms.ExponentialModulus) { Id = 1057, Expression = _10088 };
            }
            /// <summary>
            /// The Distribution menu of the Process Control variable task.
            /// </summary>
            internal void Part865()
            {
                RibbonTrace.At(4326);
                // Process Control task controls carry _10703.
                _10735 = new RibbonSeparatorControl(_1142, null, null) { Id = 1147, Expression = _10703 };
                RibbonTrace.At(4327);
                // One expression over _10744 for all six transform buttons of this task.
                _10742 = new MethodExpression(_10703, _10744);
                RibbonTrace.At(4328);
                // The transforms here come from TransformTask<ProcessVariableAnalysis>, a
                // different closed generic type from the Reference Interval one.
                _10739 = new RibbonButtonControl(_1146, null, null, _10742, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>.Transforms.None) { Id = 1149, Expression = _10703 };
                RibbonTrace.At(4329);
                _10746 = new RibbonButtonControl(_1150, null, null, _10742, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>.Transforms.Reciprocal) { Id = 1150, Expression = _10703 };
                RibbonTrace.At(4330);
                _10748 = new RibbonButtonControl(_1154, null, null, _10742, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>.Transforms.Log) { Id = 1151, Expression = _10703 };
            }
            internal void Part866()
            {
                RibbonTrace.At(4331);
                // Cubert and Sqrt, then Power; this menu stops at Power.
                _10750 = new RibbonButtonControl(_1158, null, null, _10742, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>.Transforms.Cubert) { Id = 1152, Expression = _10703 };
                RibbonTrace.At(4332);
                _10752 = new RibbonButtonControl(_1162, null, null, _10742, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>.Transforms.Sqrt) { Id = 1153, Expression = _10703 };
                RibbonTrace.At(4333);
                _10754 = new RibbonButtonControl(_1166, null, null, _10742, IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ProcessControl.Tasks.ProcessVariableAnalysis>.Transforms.Power) { Id = 1154, Expression = _10703 };
                RibbonTrace.At(4334);
                // Six children: None, Reciprocal, Log, Cubert, Sqrt and Power, without Exponential
                // or ExponentialModulus, unlike the Reference Interval set of eight.
                _10737 = new RibbonMenuControl(_1144, null, null, null) { Id = 1148, ChildControls = new RibbonControl[] { _10739, _10746, _10748, _10750, _10752, _10754 }, Expression = _10703 };
                RibbonTrace.At(4335);
                // The outer menu passes _10710 as its fourth argument and holds the transform menu
                // _10737 last, after the separator _10735.
                _10707 = new RibbonMenuControl(_1128, null, null, _10710) { Id = 1143, ChildControls = new RibbonControl[] { _10714, _10721, _10728, _10735, _10737 }, Expression = _10703 };
            }
            /// <summary>
            /// The set over the worksheet definition and the tab, with the root context expression
            /// that every control reads through; GetRibbon reads it from _0.
            /// </summary>
            internal void Part932()
            {
                RibbonTrace.At(4661);
                // The set is built over _2, with the one tab _4298 and the root expression _4306
                // that the menu controls carry. This must run after _4298 and _4306 are set,
                // because the initializer copies their current references.
                _0 = new RibbonSet(_2) { Tabs = new RibbonTabControl[] { _4298 }, Expression = _4306 };
            }
        }
    }
}
