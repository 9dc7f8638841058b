/*
 * Builds the text the report shows for the transformation applied to Y. It picks a wording by the
 * transformation's concrete type and prints that type's parameters to four significant digits in
 * the invariant culture. Any other transformation falls back to the transformed quantity's full
 * name, or to the transform's own text when there is none.
 */
using System.Globalization;
using IxmeRa.Core;

namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    /// <summary>
    /// The transformation of Y (Common.TransformTask), held by the ReferenceIntervalAnalysis.
    /// </summary>
    public class TransformTask : IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>
    {
        /// <summary>
        /// The transformation as the report names it, with its parameters (estimated or given).
        /// </summary>
        public string TransformDescription
        {
            get
            {
                var transformation = Transformation;
                var boxCox = transformation as BoxCoxTransformation;
                var twoStage = transformation as TwoStageTransformation;
                // The type tests run in order and the first match wins; {0:g4} keeps four
                // significant digits, so a λ of 0.123456 is shown as 0.1235.
                if (boxCox != null)
                    return string.Format(CultureInfo.InvariantCulture, "Box-Cox power (λ = {0:g4}, shift = {1:g4})", boxCox.Lambda, boxCox.Constant);
                if (transformation is ExponentialTransformation)
                    return string.Format(CultureInfo.InvariantCulture, "Manly exponential (γ = {0:g4})", ((ExponentialTransformation)transformation).Gamma);
                if (twoStage != null)
                    return string.Format(CultureInfo.InvariantCulture, "2-stage exponential (γ = {0:g4}) / modulus", ((ExponentialTransformation)twoStage.Transform1).Gamma);
                return TransformedQuantity == null ? Transform.ToString() : TransformedQuantity.FullName;
            }
        }
    }
}
