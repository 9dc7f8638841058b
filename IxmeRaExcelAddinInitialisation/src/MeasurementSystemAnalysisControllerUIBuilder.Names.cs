/*
 * Gives readable names to numbered members of the measurement system builder so that the named
 * parts can reach them. Every name is an expression-bodied getter that reads its field each time
 * it is used, so it returns whatever the field holds at that moment. None of them has a setter.
 * Instance names cover expressions, elements and panel definitions. Static names cover reflection
 * handles, which are shared by all builder instances.
 */
using System.Reflection;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        /// <summary>
        /// Part114-134 (MeasurementSystemAnalysisControllerUIBuilder.FactorsAndVariationElements.cs) build the rest of the fixed panel and the start of the
        /// Descriptives panel under names of their own. Each name they read but no part assigns stands for
        /// the object the numbered parts build in the same place of the definition tree (same VariableId,
        /// same ValueBinding, same member handle). Part135-156 (MeasurementSystemAnalysisControllerUIBuilder.OutliersAndPrecisionElements.cs) name the numbered
        /// fields __TmpN: those are pointed at _N, or at the named object built in the place of _N, at the
        /// top of the builder (MeasurementSystemAnalysisControllerUIBuilder.Fields.cs). Read-only: nothing assigns these.
        /// </summary>
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Expressions and UI elements come first. A part that reads one of these before the
            /// numbered part building its field has run gets the field's earlier value, so the
            /// named parts must run after the numbered ones.
            /// </summary>
            internal ValueExpression controllerExpression => _91074;
            internal ValueExpression rootExpression => _91071;
            internal PropertyExpression modelTypeProperty => _91188;
            internal PropertyExpression variableTypesExpression => _91169;
            internal PropertyExpression tableVisible => _91147;
            internal VariableDropdownElement headerElement => _91153;
            internal HorizontalLayoutElement panelSeparator => _91079;
            /// <summary>
            /// These are static getters over static fields. captionFieldName is the only FieldInfo
            /// here; the rest are PropertyInfo. Despite the PropertyName suffix, none of them holds
            /// a string: each returns the reflection object stored in its field. The whole set is
            /// private, so only this class can read it.
            /// </summary>
            private static System.Reflection.FieldInfo captionFieldName => _91218;
            private static System.Reflection.PropertyInfo firstFactorPropertyName => _91210;
            private static System.Reflection.PropertyInfo secondFactorPropertyName => _91228;
            private static System.Reflection.PropertyInfo thirdFactorPropertyName => _91241;
            private static System.Reflection.PropertyInfo tableTypesPropertyName => _91254;
            private static System.Reflection.PropertyInfo tableModelPropertyName => _91259;
            private static System.Reflection.PropertyInfo byPropertyName => _91266;
            private static System.Reflection.PropertyInfo byGridVisiblePropertyName => _91279;
            private static System.Reflection.PropertyInfo byGridItemsPropertyName => _91286;
            private static System.Reflection.PropertyInfo hasRepeatsPropertyName => _91314;
            private static System.Reflection.PropertyInfo relativePropertyName => _91326;
            private static System.Reflection.PropertyInfo repeatsOptionsVisiblePropertyName => _91343;
            private static System.Reflection.PropertyInfo firstRepeatsItemsPropertyName => _91352;
            private static System.Reflection.PropertyInfo secondRepeatsItemsPropertyName => _91359;
            private static System.Reflection.PropertyInfo rangeVisiblePropertyName => _91366;
            private static System.Reflection.PropertyInfo rangePropertyName => _91371;
            private static System.Reflection.PropertyInfo quantitativeSettingsPropertyName => _91387;
            private static System.Reflection.PropertyInfo showVariationPropertyName => _91396;
            private static System.Reflection.PropertyInfo showVarAsPercentPropertyName => _91405;
            private static System.Reflection.PropertyInfo showVarAsTolerancePropertyName => _91427;
            private static System.Reflection.PropertyInfo showAiccPropertyName => _91440;
            private static System.Reflection.PropertyInfo contributionsVisiblePropertyName => _91449;
            private static System.Reflection.PropertyInfo showOutPercentPropertyName => _91458;
            private static System.Reflection.PropertyInfo showCntrPercentPropertyName => _91465;
            private static System.Reflection.PropertyInfo showCntrThreeSigmaPropertyName => _91491;
            private static System.Reflection.PropertyInfo showThreeSigmaPropertyName => _91498;
            private static System.Reflection.PropertyInfo tolerancePropertyName => _91508;
            private static System.Reflection.PropertyInfo showVarByTolPropertyName => _91518;
            /// <summary>
            /// These are definitions, from the panel down to its check boxes. Names ending in
            /// Caption return definition objects (check boxes, dropdowns, radio buttons,
            /// separators), not text. Changing a label through one of these names changes the
            /// object that the numbered field also holds.
            /// </summary>
            internal FixedPanelDefinition panelDefinition => _90004;
            internal VerticalLayoutDefinition settingsLayoutDefinition => _90010;
            internal VariableDropdownDefinition firstFactorCaption => _90016;
            internal VariableDropdownDefinition secondFactorCaption => _90020;
            internal VariableDropdownDefinition thirdFactorCaption => _90024;
            internal VariableDropdownDefinition tableModelCaption => _90028;
            internal HorizontalLayoutDefinition byLayoutDefinition => _90032;
            /// <summary>
            /// These three names, and the three relative ones further down, return nested
            /// RadioGroupDefinition.RadioButtonDefinition objects. No name here returns the radio
            /// group that holds them.
            /// </summary>
            internal RadioGroupDefinition.RadioButtonDefinition byNoneCaption => _90034;
            internal RadioGroupDefinition.RadioButtonDefinition byOperatorCaption => _90038;
            internal RadioGroupDefinition.RadioButtonDefinition byPartCaption => _90042;
            internal VerticalLayoutDefinition byGridLayoutDefinition => _90046;
            /// <summary>
            /// There is one TextGridColumnDefinition name and four NumericGridColumnDefinition
            /// names. Their first-to-fifth naming follows the field numbers 90050, 90052 and so on
            /// to 90058, in steps of two.
            /// </summary>
            internal GridDefinition byGridDefinition => _90048;
            internal GridDefinition.TextGridColumnDefinition byGridFirstColumnDefinition => _90050;
            internal GridDefinition.NumericGridColumnDefinition byGridSecondColumnDefinition => _90052;
            internal GridDefinition.NumericGridColumnDefinition byGridThirdColumnDefinition => _90054;
            internal GridDefinition.NumericGridColumnDefinition byGridFourthColumnDefinition => _90056;
            internal GridDefinition.NumericGridColumnDefinition byGridFifthColumnDefinition => _90058;
            internal HorizontalLayoutDefinition relativeLayoutDefinition => _90060;
            internal RadioGroupDefinition.RadioButtonDefinition relativeNoneCaption => _90062;
            internal RadioGroupDefinition.RadioButtonDefinition relativeTotalVariationCaption => _90066;
            internal RadioGroupDefinition.RadioButtonDefinition relativeToleranceCaption => _90070;
            internal VerticalLayoutDefinition repeatsLayoutDefinition => _90074;
            internal CheckBoxDefinition hasRepeatsCaption => _90076;
            internal SeparatorDefinition repeatsSeparatorCaption => _90080;
            internal HorizontalLayoutDefinition repeatsOptionsLayoutDefinition => _90082;
            internal DropdownDefinition firstRepeatsCaption => _90084;
            internal DropdownDefinition secondRepeatsCaption => _90086;
            /// <summary>
            /// rangeCaption is a VariableDropdownDefinition, like the factor and table model
            /// captions, not a plain DropdownDefinition like the two repeats dropdowns just above
            /// it.
            /// </summary>
            internal VariableDropdownDefinition rangeCaption => _90088;
            internal CheckBoxDefinition showVariationCaption => _90098;
            internal HorizontalLayoutDefinition varianceLayoutDefinition => _90102;
            internal CheckBoxDefinition showVarAsPercentCaption => _90104;
            internal CheckBoxDefinition showVarAsToleranceCaption => _90108;
            internal CheckBoxDefinition showAiccCaption => _90112;
            internal SeparatorDefinition contributionsSeparatorCaption => _90116;
            internal HorizontalLayoutDefinition percentLayoutDefinition => _90120;
            internal CheckBoxDefinition showOutPercentCaption => _90122;
            internal CheckBoxDefinition showCntrPercentCaption => _90126;
            internal SeparatorDefinition threeSigmaSeparatorCaption => _90132;
            internal CheckBoxDefinition showCntrThreeSigmaCaption => _90134;
            /// <summary>
            /// showThreeSigmaCaption is the last definition given a name here. A part that needs a
            /// later definition has to read its numbered field directly, or a getter for it has to
            /// be added here.
            /// </summary>
            internal CheckBoxDefinition showThreeSigmaCaption => _90138;
        }
    }
}
