/*
 * Fills TypeLookup with 155 name-to-Type pairs through 31 private static methods, each making
 * exactly five AddType calls. Each key is the namespace path written in the typeof expression with
 * its leading Core., Statistics. or Stdlib. segment removed, and Format is kept bare. For example,
 * typeof(Statistics.RelatedSamples.ZTest) is registered as "RelatedSamples.ZTest". The methods
 * keep no state of their own, and none of them reads what another one added. Everything they build
 * goes through TypeLookup.AddType.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using static Addin;
    using Stdlib;
    
    public partial class Initialisation :IInitialisation
    {
		/// <summary>
		/// Only the Core. prefix is removed here, so these keys keep Statistics.Inference. For
		/// example, "Statistics.Inference.FTest" stays separate from the "IndependentSamples.FTest"
		/// key that BuildTypeDictionaryFast_0_97 adds.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_75()
		{
			TypeLookup.AddType("Statistics.Inference.Estimator", typeof(Core.Statistics.Inference.Estimator));
			TypeLookup.AddType("Statistics.Inference.HypothesisTest", typeof(Core.Statistics.Inference.HypothesisTest));
			// BinomialTest is registered again as "OneSample.BinomialTest" in
			// BuildTypeDictionaryFast_0_86. Only the namespace part of the key keeps the two
			// entries apart.
			TypeLookup.AddType("Statistics.Inference.BinomialTest", typeof(Core.Statistics.Inference.BinomialTest));
			TypeLookup.AddType("Statistics.Inference.FTest", typeof(Core.Statistics.Inference.FTest));
			TypeLookup.AddType("Statistics.Inference.Probability", typeof(Core.Statistics.Inference.Probability));
		}
		/// <summary>
		/// Methods are cut at five calls each rather than at namespace boundaries. That is why this
		/// one mixes three Inference types with Filter.Condition and Format.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_76()
		{
			TypeLookup.AddType("Statistics.Inference.X2Test", typeof(Core.Statistics.Inference.X2Test));
			TypeLookup.AddType("Statistics.Inference.TTest", typeof(Core.Statistics.Inference.TTest));
			TypeLookup.AddType("Statistics.Inference.ZTest", typeof(Core.Statistics.Inference.ZTest));
			TypeLookup.AddType("Filter.Condition", typeof(Core.Filter.Condition));
			// Format has no qualifier, so the compiler resolves it through the enclosing
			// namespaces, the Stdlib using and the static import of Addin, which also brings
			// Addin's nested types into scope. Its key is just "Format".
			TypeLookup.AddType("Format", typeof(Format));
		}
        /// <summary>
        /// The Maths keys drop the Stdlib. prefix and the Normality keys drop Statistics., using
        /// the same rule as above with a different leading segment.
        /// </summary>
        private static void BuildTypeDictionaryFast_0_77()
        {
			// The compiler checks the typeof operand, so renaming DoubleOrPercent breaks the build
			// here. It does not check the string key, so a rename must also update the key or the
			// entry stays under the old name.
			TypeLookup.AddType("Maths.DoubleOrPercent", typeof(Stdlib.Maths.DoubleOrPercent));
			TypeLookup.AddType("Maths.Interval", typeof(Stdlib.Maths.Interval));
			TypeLookup.AddType("Normality.ShapiroWilkTest", typeof(Statistics.Normality.ShapiroWilkTest));
			TypeLookup.AddType("Normality.AndersonDarlingTest", typeof(Statistics.Normality.AndersonDarlingTest));
			// "Normality.KolmogorovSmirnovTest" and "OneSample.KolmogorovSmirnovTest"
			// (BuildTypeDictionaryFast_0_87) are two keys for two distinct types.
			TypeLookup.AddType("Normality.KolmogorovSmirnovTest", typeof(Statistics.Normality.KolmogorovSmirnovTest));
		}
		/// <summary>
		/// The RelatedSamples keys start here and run to the first call of
		/// BuildTypeDictionaryFast_0_83, giving 26 entries in total.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_78()
		{
			TypeLookup.AddType("RelatedSamples.KappaTest", typeof(Statistics.RelatedSamples.KappaTest));
			TypeLookup.AddType("RelatedSamples.KappaEstimator", typeof(Statistics.RelatedSamples.KappaEstimator));
			TypeLookup.AddType("RelatedSamples.LoAEstimator", typeof(Statistics.RelatedSamples.LoAEstimator));
			TypeLookup.AddType("RelatedSamples.BlandAltmanLoARegress", typeof(Statistics.RelatedSamples.BlandAltmanLoARegress));
			TypeLookup.AddType("RelatedSamples.BlandAltmanLoAEstimator", typeof(Statistics.RelatedSamples.BlandAltmanLoAEstimator));
		}
		/// <summary>
		/// In every RelatedSamples entry, the key text after the prefix matches the type path. A
		/// new entry must copy the same suffix into both the string and the typeof operand.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_79()
		{
			TypeLookup.AddType("RelatedSamples.NonParametricLoAEstimator", typeof(Statistics.RelatedSamples.NonParametricLoAEstimator));
			TypeLookup.AddType("RelatedSamples.McNemarX2Test", typeof(Statistics.RelatedSamples.McNemarX2Test));
			TypeLookup.AddType("RelatedSamples.ScoreZTest", typeof(Statistics.RelatedSamples.ScoreZTest));
			TypeLookup.AddType("RelatedSamples.MostellerExactTest", typeof(Statistics.RelatedSamples.MostellerExactTest));
			TypeLookup.AddType("RelatedSamples.TangoScoreZTest", typeof(Statistics.RelatedSamples.TangoScoreZTest));
		}
		/// <summary>
		/// RelatedSamples.ANOVA and RelatedSamples.HodgesLehmannLocationShiftEstimator have
		/// IndependentSamples counterparts in BuildTypeDictionaryFast_0_96 and _0_97. The two
		/// groups share class names but not keys.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_80()
		{
			TypeLookup.AddType("RelatedSamples.ANOVA", typeof(Statistics.RelatedSamples.ANOVA));
			TypeLookup.AddType("RelatedSamples.FriedmanTest", typeof(Statistics.RelatedSamples.FriedmanTest));
			TypeLookup.AddType("RelatedSamples.HodgesLehmannLocationShiftEstimator", typeof(Statistics.RelatedSamples.HodgesLehmannLocationShiftEstimator));
			TypeLookup.AddType("RelatedSamples.StandardizedMeanDifferenceEstimator", typeof(Statistics.RelatedSamples.StandardizedMeanDifferenceEstimator));
			TypeLookup.AddType("RelatedSamples.MeanDifferenceEstimator", typeof(Statistics.RelatedSamples.MeanDifferenceEstimator));
		}
		/// <summary>
		/// MeanDifferenceEstimatorKnownVariance and OddsRatioEstimator are registered again under
		/// IndependentSamples in BuildTypeDictionaryFast_0_99. Keep the prefix when looking them
		/// up.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_81()
		{
			TypeLookup.AddType("RelatedSamples.MeanDifferenceEstimatorKnownVariance", typeof(Statistics.RelatedSamples.MeanDifferenceEstimatorKnownVariance));
			TypeLookup.AddType("RelatedSamples.MedianLocationShiftEstimator", typeof(Statistics.RelatedSamples.MedianLocationShiftEstimator));
			TypeLookup.AddType("RelatedSamples.OddsRatioEstimator", typeof(Statistics.RelatedSamples.OddsRatioEstimator));
			TypeLookup.AddType("RelatedSamples.OddsRatioExactEstimator", typeof(Statistics.RelatedSamples.OddsRatioExactEstimator));
			TypeLookup.AddType("RelatedSamples.OddsRatioScoreEstimator", typeof(Statistics.RelatedSamples.OddsRatioScoreEstimator));
		}
		/// <summary>
		/// RelatedSamples.ZTest is one of four keys ending in ZTest. The others are
		/// Statistics.Inference.ZTest, OneSample.ZTest and IndependentSamples.ZTest, and each maps
		/// to its own type.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_82()
		{
			TypeLookup.AddType("RelatedSamples.ProportionDifferenceEstimatorNewcombe", typeof(Statistics.RelatedSamples.ProportionDifferenceEstimatorNewcombe));
			TypeLookup.AddType("RelatedSamples.ProportionDifferenceEstimatorTango", typeof(Statistics.RelatedSamples.ProportionDifferenceEstimatorTango));
			TypeLookup.AddType("RelatedSamples.ZTest", typeof(Statistics.RelatedSamples.ZTest));
			// SignTest also appears as "OneSample.SignTest" in BuildTypeDictionaryFast_0_90.
			TypeLookup.AddType("RelatedSamples.SignTest", typeof(Statistics.RelatedSamples.SignTest));
			TypeLookup.AddType("RelatedSamples.StudentTTest", typeof(Statistics.RelatedSamples.StudentTTest));
		}
		/// <summary>
		/// This method finishes the RelatedSamples group with one call, and the blank line
		/// separates the group from the Plots entries. The Plots group runs through
		/// BuildTypeDictionaryFast_0_85, 14 entries in total.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_83()
		{
			// WilcoxonTest is registered under three prefixes: RelatedSamples here, OneSample in
			// BuildTypeDictionaryFast_0_91 and Survival in BuildTypeDictionaryFast_0_103.
			TypeLookup.AddType("RelatedSamples.WilcoxonTest", typeof(Statistics.RelatedSamples.WilcoxonTest));

			TypeLookup.AddType("Plots.BarPlot", typeof(Statistics.Plots.BarPlot));
			TypeLookup.AddType("Plots.SurvivalPlot", typeof(Statistics.Plots.SurvivalPlot));
			TypeLookup.AddType("Plots.CDFPlot", typeof(Statistics.Plots.CDFPlot));
			TypeLookup.AddType("Plots.FrequencyPlot", typeof(Statistics.Plots.FrequencyPlot));
		}
		/// <summary>
		/// All five keys here are in the Plots group. They follow the rule of dropping Statistics.,
		/// so "Plots.Histogram" names Statistics.Plots.Histogram.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_84()
		{
			TypeLookup.AddType("Plots.Histogram", typeof(Statistics.Plots.Histogram));
			TypeLookup.AddType("Plots.LinePlot", typeof(Statistics.Plots.LinePlot));
			TypeLookup.AddType("Plots.MeanMeanScatterPlot", typeof(Statistics.Plots.MeanMeanScatterPlot));
			TypeLookup.AddType("Plots.MosaicPlot", typeof(Statistics.Plots.MosaicPlot));
			TypeLookup.AddType("Plots.AgreementPlot", typeof(Statistics.Plots.AgreementPlot));
		}
		/// <summary>
		/// This is the last Plots method. "Plots.Plot" is a separate key from every other Plots
		/// entry, even though its class name is also the group name.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_85()
		{
			TypeLookup.AddType("Plots.PCABiplot", typeof(Statistics.Plots.PCABiplot));
			TypeLookup.AddType("Plots.Plot", typeof(Statistics.Plots.Plot));
			TypeLookup.AddType("Plots.NormalProbabilityPlot", typeof(Statistics.Plots.NormalProbabilityPlot));
			TypeLookup.AddType("Plots.UnivariatePlot", typeof(Statistics.Plots.UnivariatePlot));
			TypeLookup.AddType("Plots.XYPlot", typeof(Statistics.Plots.XYPlot));
		}
		/// <summary>
		/// The OneSample keys start here and fill five calls per method through
		/// BuildTypeDictionaryFast_0_91, giving 30 entries.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_86()
		{
			TypeLookup.AddType("OneSample.BinomialTest", typeof(Statistics.OneSample.BinomialTest));
			TypeLookup.AddType("OneSample.BinomialScoreZTest", typeof(Statistics.OneSample.BinomialScoreZTest));
			TypeLookup.AddType("OneSample.BootstrapQuantileEstimator", typeof(Statistics.OneSample.BootstrapQuantileEstimator));
			TypeLookup.AddType("OneSample.StandardizedMeanEstimator", typeof(Statistics.OneSample.StandardizedMeanEstimator));
			TypeLookup.AddType("OneSample.HarrellDavisQuantileEstimator", typeof(Statistics.OneSample.HarrellDavisQuantileEstimator));
		}
		/// <summary>
		/// "OneSample.KolmogorovSmirnovTest" sits beside the Normality key with the same class
		/// name. A lookup by the bare class name would match neither of them.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_87()
		{
			TypeLookup.AddType("OneSample.KolmogorovSmirnovTest", typeof(Statistics.OneSample.KolmogorovSmirnovTest));
			TypeLookup.AddType("OneSample.NormalQuantileEstimatorMVUE", typeof(Statistics.OneSample.NormalQuantileEstimatorMVUE));
			TypeLookup.AddType("OneSample.NormalPredictionInterval", typeof(Statistics.OneSample.NormalPredictionInterval));
			TypeLookup.AddType("OneSample.BiweightQuantileEstimator", typeof(Statistics.OneSample.BiweightQuantileEstimator));
			TypeLookup.AddType("OneSample.HodgesLehmannEstimator", typeof(Statistics.OneSample.HodgesLehmannEstimator));
		}
		/// <summary>
		/// OneSample.LikelihoodRatioTest has an IndependentSamples counterpart in
		/// BuildTypeDictionaryFast_0_98, under a separate key.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_88()
		{
			TypeLookup.AddType("OneSample.LikelihoodRatioTest", typeof(Statistics.OneSample.LikelihoodRatioTest));
			TypeLookup.AddType("OneSample.MeanEstimator", typeof(Statistics.OneSample.MeanEstimator));
			TypeLookup.AddType("OneSample.MeanEstimatorKnownVariance", typeof(Statistics.OneSample.MeanEstimatorKnownVariance));
			TypeLookup.AddType("OneSample.MedianEstimator", typeof(Statistics.OneSample.MedianEstimator));
			TypeLookup.AddType("OneSample.OddsEstimator", typeof(Statistics.OneSample.OddsEstimator));
		}
		/// <summary>
		/// OneSample.PearsonChiSquaredTest matches an IndependentSamples key in
		/// BuildTypeDictionaryFast_0_100 except for the prefix.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_89()
		{
			TypeLookup.AddType("OneSample.PearsonChiSquaredTest", typeof(Statistics.OneSample.PearsonChiSquaredTest));
			TypeLookup.AddType("OneSample.ProportionEstimator", typeof(Statistics.OneSample.ProportionEstimator));
			TypeLookup.AddType("OneSample.ProportionEstimatorExact", typeof(Statistics.OneSample.ProportionEstimatorExact));
			TypeLookup.AddType("OneSample.ProportionEstimatorWilson", typeof(Statistics.OneSample.ProportionEstimatorWilson));
			TypeLookup.AddType("OneSample.QuantileEstimator", typeof(Statistics.OneSample.QuantileEstimator));
		}
		/// <summary>
		/// "OneSample.SignTest" pairs with "RelatedSamples.SignTest" from
		/// BuildTypeDictionaryFast_0_82. They are two keys for two distinct types.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_90()
		{
			TypeLookup.AddType("OneSample.StandardQuantileEstimator", typeof(Statistics.OneSample.StandardQuantileEstimator));
			TypeLookup.AddType("OneSample.RunsTest", typeof(Statistics.OneSample.RunsTest));
			TypeLookup.AddType("OneSample.SDEstimator", typeof(Statistics.OneSample.SDEstimator));
			TypeLookup.AddType("OneSample.CVEstimator", typeof(Statistics.OneSample.CVEstimator));
			TypeLookup.AddType("OneSample.SignTest", typeof(Statistics.OneSample.SignTest));
		}
		/// <summary>
		/// This is the last OneSample method. TTest also appears under Statistics.Inference and
		/// IndependentSamples, and ZTest under three other prefixes.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_91()
		{
			TypeLookup.AddType("OneSample.TTest", typeof(Statistics.OneSample.TTest));
			TypeLookup.AddType("OneSample.VarianceEstimator", typeof(Statistics.OneSample.VarianceEstimator));
			TypeLookup.AddType("OneSample.WilcoxonTest", typeof(Statistics.OneSample.WilcoxonTest));
			TypeLookup.AddType("OneSample.X2VarianceTest", typeof(Statistics.OneSample.X2VarianceTest));
			TypeLookup.AddType("OneSample.ZTest", typeof(Statistics.OneSample.ZTest));
		}
		/// <summary>
		/// Multivariate.Correlation keys keep both segments after Statistics., because the depth of
		/// a key follows the depth of its namespace. Five entries here and four more in
		/// BuildTypeDictionaryFast_0_93 make nine.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_92()
		{
			TypeLookup.AddType("Multivariate.Correlation.CorrelationCoefficient", typeof(Statistics.Multivariate.Correlation.CorrelationCoefficient));
			TypeLookup.AddType("Multivariate.Correlation.KendallCorrelationCoefficient", typeof(Statistics.Multivariate.Correlation.KendallCorrelationCoefficient));
			TypeLookup.AddType("Multivariate.Correlation.KendallTest", typeof(Statistics.Multivariate.Correlation.KendallTest));
			TypeLookup.AddType("Multivariate.Correlation.ProductMomentTest", typeof(Statistics.Multivariate.Correlation.ProductMomentTest));
			TypeLookup.AddType("Multivariate.Correlation.PearsonTest", typeof(Statistics.Multivariate.Correlation.PearsonTest));
		}
		/// <summary>
		/// This method ends the Correlation keys and starts the IndependentSamples group with
		/// DwassSteelTest. That group runs through BuildTypeDictionaryFast_0_102, 46 entries in
		/// total.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_93()
		{
			TypeLookup.AddType("Multivariate.Correlation.ProductMomentCorrelationCoefficient", typeof(Statistics.Multivariate.Correlation.ProductMomentCorrelationCoefficient));
			TypeLookup.AddType("Multivariate.Correlation.PearsonCorrelationCoefficient", typeof(Statistics.Multivariate.Correlation.PearsonCorrelationCoefficient));
			TypeLookup.AddType("Multivariate.Correlation.SpearmanCorrelationCoefficient", typeof(Statistics.Multivariate.Correlation.SpearmanCorrelationCoefficient));
			TypeLookup.AddType("Multivariate.Correlation.SpearmanTest", typeof(Statistics.Multivariate.Correlation.SpearmanTest));
			TypeLookup.AddType("IndependentSamples.DwassSteelTest", typeof(Statistics.IndependentSamples.DwassSteelTest));
		}
		/// <summary>
		/// IndependentSamples.StandardizedMeanDifferenceEstimator has a RelatedSamples counterpart
		/// in BuildTypeDictionaryFast_0_80.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_94()
		{
			TypeLookup.AddType("IndependentSamples.StandardizedMeanDifferenceEstimator", typeof(Statistics.IndependentSamples.StandardizedMeanDifferenceEstimator));
			TypeLookup.AddType("IndependentSamples.ScheffeACC", typeof(Statistics.IndependentSamples.ScheffeACC));
			TypeLookup.AddType("IndependentSamples.HsuMCB", typeof(Statistics.IndependentSamples.HsuMCB));
			TypeLookup.AddType("IndependentSamples.MCB", typeof(Statistics.IndependentSamples.MCB));
			TypeLookup.AddType("IndependentSamples.MultipleComparisons", typeof(Statistics.IndependentSamples.MultipleComparisons));
		}
		/// <summary>
		/// The last segment of each key repeats the class name exactly as written in the typeof
		/// operand. Lookups have to use that same text.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_95()
		{
			TypeLookup.AddType("IndependentSamples.SteelMCC", typeof(Statistics.IndependentSamples.SteelMCC));
			TypeLookup.AddType("IndependentSamples.DwassSteelCrithlowFlignerMCA", typeof(Statistics.IndependentSamples.DwassSteelCrithlowFlignerMCA));
			TypeLookup.AddType("IndependentSamples.CritchlowFlignerEstimator", typeof(Statistics.IndependentSamples.CritchlowFlignerEstimator));
			TypeLookup.AddType("IndependentSamples.WilcoxonIndividualComparisons", typeof(Statistics.IndependentSamples.WilcoxonIndividualComparisons));
			TypeLookup.AddType("IndependentSamples.MCA", typeof(Statistics.IndependentSamples.MCA));
		}
		/// <summary>
		/// IndependentSamples.ANOVA pairs with RelatedSamples.ANOVA from
		/// BuildTypeDictionaryFast_0_80.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_96()
		{
			TypeLookup.AddType("IndependentSamples.ANOVA", typeof(Statistics.IndependentSamples.ANOVA));
			TypeLookup.AddType("IndependentSamples.BartlettTest", typeof(Statistics.IndependentSamples.BartlettTest));
			TypeLookup.AddType("IndependentSamples.BrownForsytheTest", typeof(Statistics.IndependentSamples.BrownForsytheTest));
			TypeLookup.AddType("IndependentSamples.ChiSquaredTest", typeof(Statistics.IndependentSamples.ChiSquaredTest));
			TypeLookup.AddType("IndependentSamples.PearsonCochranZTest", typeof(Statistics.IndependentSamples.PearsonCochranZTest));
		}
		/// <summary>
		/// "IndependentSamples.FTest" and "Statistics.Inference.FTest" differ in their whole
		/// prefix, because the Inference type is written under Core. and keeps its Statistics
		/// segment.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_97()
		{
			TypeLookup.AddType("IndependentSamples.MiettinenNurminenScoreZTest", typeof(Statistics.IndependentSamples.MiettinenNurminenScoreZTest));
			TypeLookup.AddType("IndependentSamples.DunnettMCC", typeof(Statistics.IndependentSamples.DunnettMCC));
			TypeLookup.AddType("IndependentSamples.FisherTest", typeof(Statistics.IndependentSamples.FisherTest));
			TypeLookup.AddType("IndependentSamples.FTest", typeof(Statistics.IndependentSamples.FTest));
			TypeLookup.AddType("IndependentSamples.HodgesLehmannLocationShiftEstimator", typeof(Statistics.IndependentSamples.HodgesLehmannLocationShiftEstimator));
		}
		/// <summary>
		/// MCC here and MCA in BuildTypeDictionaryFast_0_95 are short keys that differ by one
		/// letter. A typo between them still finds a registered type, just the wrong one.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_98()
		{
			TypeLookup.AddType("IndependentSamples.HomogeneityOfVarianceANOVATest", typeof(Statistics.IndependentSamples.HomogeneityOfVarianceANOVATest));
			TypeLookup.AddType("IndependentSamples.KruskalWallisTest", typeof(Statistics.IndependentSamples.KruskalWallisTest));
			TypeLookup.AddType("IndependentSamples.LeveneTest", typeof(Statistics.IndependentSamples.LeveneTest));
			TypeLookup.AddType("IndependentSamples.LikelihoodRatioTest", typeof(Statistics.IndependentSamples.LikelihoodRatioTest));
			TypeLookup.AddType("IndependentSamples.MCC", typeof(Statistics.IndependentSamples.MCC));
		}
		/// <summary>
		/// These four keys share the MeanDifferenceEstimator stem and differ only in their suffix.
		/// Each suffix must match its class name.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_99()
		{
			TypeLookup.AddType("IndependentSamples.MeanDifferenceEstimator", typeof(Statistics.IndependentSamples.MeanDifferenceEstimator));
			TypeLookup.AddType("IndependentSamples.MeanDifferenceEstimatorEqualVariance", typeof(Statistics.IndependentSamples.MeanDifferenceEstimatorEqualVariance));
			TypeLookup.AddType("IndependentSamples.MeanDifferenceEstimatorKnownVariance", typeof(Statistics.IndependentSamples.MeanDifferenceEstimatorKnownVariance));
			TypeLookup.AddType("IndependentSamples.MeanDifferenceEstimatorUnEqualVariance", typeof(Statistics.IndependentSamples.MeanDifferenceEstimatorUnEqualVariance));
			TypeLookup.AddType("IndependentSamples.OddsRatioEstimator", typeof(Statistics.IndependentSamples.OddsRatioEstimator));
		}
		/// <summary>
		/// PearsonChiSquaredTest and ProportionDifferenceEstimatorNewcombe are also registered
		/// under other prefixes, in BuildTypeDictionaryFast_0_89 and _0_82.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_100()
		{
			TypeLookup.AddType("IndependentSamples.ConditionalOddsRatioEstimatorExact", typeof(Statistics.IndependentSamples.ConditionalOddsRatioEstimatorExact));
			TypeLookup.AddType("IndependentSamples.OddsRatioEstimatorMiettinenNurminen", typeof(Statistics.IndependentSamples.OddsRatioEstimatorMiettinenNurminen));
			TypeLookup.AddType("IndependentSamples.PearsonChiSquaredTest", typeof(Statistics.IndependentSamples.PearsonChiSquaredTest));
			TypeLookup.AddType("IndependentSamples.ProportionDifferenceEstimatorNewcombe", typeof(Statistics.IndependentSamples.ProportionDifferenceEstimatorNewcombe));
			TypeLookup.AddType("IndependentSamples.ProportionDifferenceEstimatorMiettinenNurminen", typeof(Statistics.IndependentSamples.ProportionDifferenceEstimatorMiettinenNurminen));
		}
		/// <summary>
		/// StudentTTest and TTest are registered side by side under IndependentSamples as two
		/// separate keys.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_101()
		{
			TypeLookup.AddType("IndependentSamples.ProportionRatioEstimatorMiettinenNurminen", typeof(Statistics.IndependentSamples.ProportionRatioEstimatorMiettinenNurminen));
			TypeLookup.AddType("IndependentSamples.StudentTIndividualComparisons", typeof(Statistics.IndependentSamples.StudentTIndividualComparisons));
			TypeLookup.AddType("IndependentSamples.StudentTTest", typeof(Statistics.IndependentSamples.StudentTTest));
			TypeLookup.AddType("IndependentSamples.TTest", typeof(Statistics.IndependentSamples.TTest));
			TypeLookup.AddType("IndependentSamples.TukeyKramerMCA", typeof(Statistics.IndependentSamples.TukeyKramerMCA));
		}
		/// <summary>
		/// This is the last IndependentSamples method, and it adds the fourth key ending in ZTest.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_102()
		{
			TypeLookup.AddType("IndependentSamples.VarianceRatioEstimator", typeof(Statistics.IndependentSamples.VarianceRatioEstimator));
			TypeLookup.AddType("IndependentSamples.WelchANOVA", typeof(Statistics.IndependentSamples.WelchANOVA));
			TypeLookup.AddType("IndependentSamples.WelchTTest", typeof(Statistics.IndependentSamples.WelchTTest));
			TypeLookup.AddType("IndependentSamples.WilcoxonMannWhitneyTest", typeof(Statistics.IndependentSamples.WilcoxonMannWhitneyTest));
			TypeLookup.AddType("IndependentSamples.ZTest", typeof(Statistics.IndependentSamples.ZTest));
		}
		/// <summary>
		/// Five Survival keys. Survival.WilcoxonTest is the third WilcoxonTest entry.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_103()
		{
			TypeLookup.AddType("Survival.SurvivalFnTest", typeof(Statistics.Survival.SurvivalFnTest));
			TypeLookup.AddType("Survival.LogRankTest", typeof(Statistics.Survival.LogRankTest));
			TypeLookup.AddType("Survival.WilcoxonTest", typeof(Statistics.Survival.WilcoxonTest));
			TypeLookup.AddType("Survival.TaroneWareTest", typeof(Statistics.Survival.TaroneWareTest));
			TypeLookup.AddType("Survival.FlemingHarringtonTest", typeof(Statistics.Survival.FlemingHarringtonTest));
		}
		/// <summary>
		/// The FitModel.RandomEffects keys keep the nested segment. They begin with the last call
		/// here and continue through the first four calls of BuildTypeDictionaryFast_0_105.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_104()
		{
			TypeLookup.AddType("FitModel.PassingBablokFit", typeof(Statistics.FitModel.PassingBablokFit));
			TypeLookup.AddType("FitModel.SimpleFit", typeof(Statistics.FitModel.SimpleFit));
			TypeLookup.AddType("FitModel.SimpleLSFit", typeof(Statistics.FitModel.SimpleLSFit));
			TypeLookup.AddType("FitModel.DemingFit", typeof(Statistics.FitModel.DemingFit));
			TypeLookup.AddType("FitModel.RandomEffects.VarianceComponentEstimator", typeof(Statistics.FitModel.RandomEffects.VarianceComponentEstimator));
		}
		/// <summary>
		/// This is the last method, and its final call adds the only Diagnostic key. A new method
		/// registers nothing until some member of Initialisation calls it, because these methods
		/// are private.
		/// </summary>
		private static void BuildTypeDictionaryFast_0_105()
		{
			TypeLookup.AddType("FitModel.RandomEffects.ExactVarianceComponentEstimator", typeof(Statistics.FitModel.RandomEffects.ExactVarianceComponentEstimator));
			TypeLookup.AddType("FitModel.RandomEffects.GWVarianceComponentEstimator", typeof(Statistics.FitModel.RandomEffects.GWVarianceComponentEstimator));
			TypeLookup.AddType("FitModel.RandomEffects.TBGJLVarianceComponentEstimator", typeof(Statistics.FitModel.RandomEffects.TBGJLVarianceComponentEstimator));
			TypeLookup.AddType("FitModel.RandomEffects.SatterthwaiteVarianceComponentEstimator", typeof(Statistics.FitModel.RandomEffects.SatterthwaiteVarianceComponentEstimator));
			TypeLookup.AddType("Diagnostic.DiagnosticOddsRatio", typeof(Statistics.Diagnostic.DiagnosticOddsRatio));
		}
    }
}
