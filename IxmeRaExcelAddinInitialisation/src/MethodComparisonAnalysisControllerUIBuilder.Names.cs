/*
 * Maps names onto numbered members of the method comparison builder, in both directions. The first
 * groups let named parts reach definitions, expressions, elements and static reflection handles
 * stored in numbered fields. The last group lets parts written with numbers reach objects stored
 * in named fields or properties. Each getter reads its target when called, so at any moment both
 * names yield the same object, and a name read before its target is built returns the target's
 * current value. Some aliases declare a base type rather than their target's type, so callers see
 * only the base type's members.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        /// <summary>
        /// Part130-149 (MethodComparisonAnalysisControllerUIBuilder.DescriptivesAndFitElements.cs) build the rest of the Descriptives panel and the start of the
        /// Fit Y on X panel under names of their own, and Part31-41 build some definitions under names
        /// (MethodComparisonAnalysisControllerUIBuilder.DescriptivesAndFitDefinitions.cs). Here each name a part reads but no part assigns stands
        /// for the object the numbered parts build in the same place of the definition tree (same VariableId,
        /// same ValueBinding), and each numbered field the later parts read stands for the object built under
        /// a name. Read-only: nothing assigns these.
        /// </summary>
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            // Definitions read by Part130-149: the definition tree of the Descriptives and Fit Y on X panels.
            internal IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition threeColumnLayoutDefinition => _80160;
            /// <summary>
            /// These two radio buttons pair with threeColumnLayoutDefinition above. The same
            /// three-column and two-column pair appears again for rounding further down
            /// (roundingThreeColumnDefinition, roundingTwoColumnDefinition). The field numbers
            /// 80160/80164 and 80256/80260 keep the pairs apart.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition twoColumnLayoutDefinition => _80164;
            /// <summary>
            /// Field numbers do not rise with the order of the names. dataLayoutDefinition (80154)
            /// follows the radio buttons (80160, 80164), and methodComparisonLayoutDefinition
            /// (80116) comes after definitions numbered far higher. List order therefore says
            /// nothing about tree position, so look up the field number.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition dataLayoutDefinition => _80154;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition missingYRowsDefinition => _80168;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition methodComparisonSeparatorDefinition => _80174;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition rawResultDefinition => _80176;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition outputSeparatorDefinition => _80182;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition dataDescriptivesDefinition => _80184;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition diagnosticsLayoutDefinition => _80180;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition settingsLayoutDefinition => _80172;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition methodComparisonLayoutDefinition => _80116;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition specificationsSeparatorDefinition => _80188;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition specificationsStatusDefinition => _80190;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition permissibleFailuresLayoutDefinition => _80194;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition sdSourceDefinition => _80196;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition biasStatusDefinition => _80212;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition biasSourceDefinition => _80216;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition passingBiasDefinition => _80228;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition combinedQualitySeparatorDefinition => _80232;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition totalAllowableErrorStatusDefinition => _80234;
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition combinedQualityLayoutDefinition => _80238;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition teqDefinition => _80240;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition alphaDefinition => _80244;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition roundingQualitySeparatorDefinition => _80248;
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition passingRoundingLayoutDefinition => _80250;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition roundingStatusDefinition => _80252;
            internal IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition roundingThreeColumnDefinition => _80256;
            internal IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition roundingTwoColumnDefinition => _80260;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition specificationsCheckBoxDefinition => _80264;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition limitsLayoutDefinition => _80268;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition limitSeparatorDefinition => _80270;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition upperLimitDefinition => _80272;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition lowerLimitDefinition => _80276;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition limitLayoutDefinition => _80280;
            /// <summary>
            /// limitValueDefinition is an EditNumericDefinition like teqDefinition and
            /// alphaDefinition above it and regressionValueDefinition below it. These are the only
            /// numeric editors among the definitions named here.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition limitValueDefinition => _80282;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition methodDifferenceLayoutDefinition => _80286;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition differenceQualitySeparatorDefinition => _80288;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition methodDifferenceStatusDefinition => _80290;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition methodBiasLayoutDefinition => _80294;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition biasSeparatorDefinition => _80296;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition methodBiasStatusDefinition => _80298;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition biasDifferenceSeparatorDefinition => _80302;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition biasDifferenceStatusDefinition => _80304;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition specificationsDiagnosticsSeparatorDefinition => _80308;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition specificationsDataDescriptivesDefinition => _80310;
            /// <summary>
            /// From here on, the targets are named fields whose names differ from the getter names:
            /// for example, plotAssistanceLayoutDefinition returns _repeatabilityIndentLayout and
            /// voronoiSeparatorDefinition returns _seperator. Renaming either side means updating
            /// both, and searching for one name will not find uses of the other.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition plotAssistanceLayoutDefinition => _repeatabilityIndentLayout;
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition statisticsLayoutDefinition => _repeatabilityLayout;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition correlationDefinition => _80318;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition regressionDefinition => _repeatabilitycov;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition regressionValueDefinition => _cr;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition voronoiSeparatorDefinition => _seperator;
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition voronoiDiagramDefinition => _repPlots;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition graphLayoutDefinition => _checkboxLayout;
            /// <summary>
            /// graphPanelDefinition and the numbered alias _80102 further down both return
            /// _descriptivesPanel, so the same CollapsiblePanelDefinition is reachable under three
            /// names.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition graphPanelDefinition => _descriptivesPanel;
            /// <summary>
            /// fitTypeDefinition returns _yonxFit as a DropdownDefinition, while _80340 below
            /// returns the same field as an ElementDefinition, so only this name exposes dropdown
            /// members such as Items. The same pairing holds for the weight layouts:
            /// _yonxWeightLayout and _yonxWeightLayout2 are reached here as
            /// VerticalLayoutDefinition and below as ElementDefinition through _80366 and _80376.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition fitTypeDefinition => _yonxFit;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition linearLayoutDefinition => _yonxWeightLayout;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition linearDegreesDefinition => _yonxWeight;
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition quadraticLayoutDefinition => _yonxWeightLayout2;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition quadraticDegreesDefinition => _yonxWeight2;
            // Expressions read by Part130-149, built by Part104-129.
            internal IxmeRa.Stdlib.ValueExpression analysisExpression => _81050;
            internal IxmeRa.Stdlib.DynamicMemberExpression referenceMethodExpression => _81121;
            internal IxmeRa.Stdlib.PropertyExpression showDiagnosticsExpression => _81127;
            internal IxmeRa.Stdlib.PropertyExpression descriptivesEnabledExpression => _81220;
            internal IxmeRa.Stdlib.PropertyExpression missingYRowsExpression => _81240;
            internal IxmeRa.Stdlib.PropertyExpression specificationsExpression => _81349;
            internal IxmeRa.Stdlib.PropertyExpression methodComparisonExpression => _81367;
            internal IxmeRa.Stdlib.PropertyExpression goalTypeExpression => _81398;
            internal IxmeRa.Stdlib.PropertyExpression goalExpression => _81411;
            internal IxmeRa.Stdlib.PropertyExpression teqValueExpression => _81418;
            internal IxmeRa.Stdlib.PropertyExpression alphaExpression => _81425;
            /// <summary>
            /// settingsVisibleExpression and dataLayoutEnabledExpression are the only
            /// BinaryOperatorExpression targets. The others are single value, member or property
            /// expressions.
            /// </summary>
            internal IxmeRa.Stdlib.BinaryOperatorExpression settingsVisibleExpression => _81435;
            internal IxmeRa.Stdlib.PropertyExpression fitExpression => _81438;
            internal IxmeRa.Stdlib.PropertyExpression dataLayoutExpression => _81457;
            internal IxmeRa.Stdlib.BinaryOperatorExpression dataLayoutEnabledExpression => _81471;
            // Elements of the scatter plot options (Part123-129) that the layouts of Part130-146 hold.
            internal IxmeRa.UI.Windows.Element graphTitleElement => _81355;
            internal IxmeRa.UI.Windows.Element graphStyleElement => _81362;
            internal IxmeRa.UI.Windows.Element graphSeparator => _81364;
            internal IxmeRa.UI.Windows.Element methodComparisonHeader => _81373;
            internal IxmeRa.UI.Windows.Element methodComparisonToggle => _81375;
            internal IxmeRa.UI.Windows.Element firstMethodElement => _81382;
            internal IxmeRa.UI.Windows.Element secondMethodElement => _81389;
            internal IxmeRa.UI.Windows.Element goalElement => _81429;
            internal IxmeRa.UI.Windows.Element dataLayoutSeparator => _81452;
            internal IxmeRa.UI.Windows.Element dataLayoutCheckBox => _81461;
            // Member handles (InitialiseStatics_0_9-0_14), by the ValueBinding of the definition each binds.
            private static System.Reflection.PropertyInfo needRawResultPropertyName => _81486;
            private static System.Reflection.PropertyInfo needDataDescriptivesPropertyName => _81497;
            private static System.Reflection.PropertyInfo specificationsStatusPropertyName => _81506;
            private static System.Reflection.PropertyInfo specificationsSDPropertyName => _81515;
            private static System.Reflection.PropertyInfo specificationsBiasPropertyName => _81522;
            private static System.Reflection.PropertyInfo specificationsBiasTypePropertyName => _81529;
            private static System.Reflection.PropertyInfo needPassingBiasPropertyName => _81536;
            private static System.Reflection.PropertyInfo needTotalAllowableErrorPropertyName => _81545;
            private static System.Reflection.PropertyInfo needPassingRoundingErrorPropertyName => _81569;
            private static System.Reflection.PropertyInfo needPassingRoundingErrorAllPropertyName => _81576;
            private static System.Reflection.PropertyInfo referenceMethodSDPropertyName => _81595;
            private static System.Reflection.PropertyInfo needPassingUpperLimitPropertyName => _81607;
            private static System.Reflection.PropertyInfo referenceMethodCorrelationPropertyName => _81614;
            private static System.Reflection.PropertyInfo needPassingLowerLimitPropertyName => _81619;
            private static System.Reflection.PropertyInfo passingLimitValuePropertyName => _81631;
            private static System.Reflection.PropertyInfo needMethodDifferencePropertyName => _81642;
            private static System.Reflection.PropertyInfo needMethodBiasPropertyName => _81653;
            private static System.Reflection.PropertyInfo needBiasDifferencePropertyName => _81662;
            private static System.Reflection.PropertyInfo needSpecificationsDataDescriptivesPropertyName => _81671;
            private static System.Reflection.PropertyInfo needSpecificationsCorrelationPropertyName => _81685;
            private static System.Reflection.PropertyInfo needSpecificationsRegressionPropertyName => _81692;
            private static System.Reflection.PropertyInfo specificationsRegressionValuePropertyName => _81702;
            private static System.Reflection.PropertyInfo needVoronoiDiagramPropertyName => _81711;
            private static System.Reflection.PropertyInfo fitTypePropertyName => _81722;
            private static System.Reflection.PropertyInfo goodnessOfFitStatisticsPropertyName => _81765;
            // Numbered fields read by later parts and built under a name.
            internal IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition _80102 => _descriptivesPanel;
            internal IxmeRa.UI.Windows.XML.Elements.ElementDefinition _80340 => _yonxFit;
            internal IxmeRa.UI.Windows.XML.Elements.ElementDefinition _80366 => _yonxWeightLayout;
            internal IxmeRa.UI.Windows.XML.Elements.ElementDefinition _80376 => _yonxWeightLayout2;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _80386 => _imprecison;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _80388 => _imprecisionType;
            internal IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition _80390 => _rdoEstimate;
            internal IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition _80394 => _rdoFixed;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _80398 => _imprecisionValues;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _80400 => _imprecisionSDLayout;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _80402 => _imprecisionX;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _80406 => _imprecisionY;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _80410 => _imprecisionCVLayout;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _80412 => _imprecisionCVX;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _80416 => _imprecisionCVY;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _80420 => _varianceRatio;
            /// <summary>
            /// Items reached by number keep the DropdownDefinition.Item type, so a numbered part
            /// can put them into an Items array without a cast. _80428 returns
            /// _passingBablokFitTypesItem1 and _80432 returns _passingBablokFitTypesItem2.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _80428 => _passingBablokFitTypesItem1;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _80432 => _passingBablokFitTypesItem2;
            /// <summary>
            /// From here the targets are elements and expressions, mixed in one list. _81346
            /// returns the CollapsiblePanelElement graphPanel, whereas graphPanelDefinition above
            /// returns a CollapsiblePanelDefinition. Because the types differ, these are separate
            /// objects behind separate names.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement _81346 => graphPanel;
            /// <summary>
            /// Expression aliases return their targets as the base IxmeRa.Stdlib.Expression. A
            /// numbered part can pass them wherever an Expression is taken, but it must cast to
            /// reach members of the concrete expression type.
            /// </summary>
            internal IxmeRa.Stdlib.Expression _81593 => referenceMethodSDExpression;
            internal IxmeRa.Stdlib.Expression _81612 => referenceMethodCorrelationExpression;
            internal IxmeRa.UI.Windows.Element _81717 => fitTypeDropdown;
            internal IxmeRa.Stdlib.Expression _81720 => fitTypeExpression;
            internal IxmeRa.UI.Windows.Element _81726 => linearLayout;
            internal IxmeRa.Stdlib.Expression _81729 => isLinearFitExpression;
            internal IxmeRa.UI.Windows.Element _81736 => quadraticLayout;
            internal IxmeRa.Stdlib.Expression _81739 => isQuadraticFitExpression;
            internal IxmeRa.Stdlib.Expression _81749 => quadraticOrSelectiveFitExpression;
            internal IxmeRa.Stdlib.Expression _81752 => isSelectiveFitExpression;
            /// <summary>
            /// goodnessOfFitStatisticsExpression, reached as _81763, sits beside the static handle
            /// goodnessOfFitStatisticsPropertyName (_81765). The handle is a PropertyInfo and this
            /// alias is an Expression, so the two cannot stand in for each other.
            /// </summary>
            internal IxmeRa.Stdlib.Expression _81763 => goodnessOfFitStatisticsExpression;
        }
    }
}
