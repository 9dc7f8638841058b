using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel
{
    /// <summary>
    /// A term of the model (a row of the Model Specification editor's terms list): a variable
    /// (SimpleTerm), a crossing of terms (CrossedTerms) or a power of a covariate (PolynomialTerms).
    /// Its design columns are the products of its variables' columns: a factor gives its levels'
    /// effect (sum-to-zero) codes, a covariate its values.
    /// </summary>
    [Persist(Name = "FitModel.Term")]
    public abstract class Term
    {
        /// <summary>
        /// The term's variables, once per occurrence (X*X for X^2), in the order they are crossed.
        /// </summary>
        public abstract List<Variable> TermVariables { get; }

        /// <summary>
        /// The term crosses or powers variables (it is not a main effect).
        /// </summary>
        public bool IsInteraction { get { return TermVariables.Count > 1; } }

        /// <summary>
        /// Every variable of the term is a factor (nominal or ordinal).
        /// </summary>
        public bool IsCategorical
        {
            get { return TermVariables.All(v => v != null && !v.IsCompatible(AllowedMeasurementScales.Quantitative)); }
        }

        public override bool Equals(object obj)
        {
            var other = obj as Term;
            return other != null && other.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
