/*
 * Defines a persisted model term for one covariate raised to a power. It stores the variable and
 * the order, and reports that variable repeated order times as its term variables, so it reads as
 * a product of copies of X.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel
{
    /// <summary>
    /// A power of a covariate, X^2 ... X^6 (the terms of a polynomial in X of that order).
    /// </summary>
    [Persist(Name = "PolynomialTerm")]
    public class PolynomialTerms : Term
    {
        [PersistMember("Variable")]
        private Variable _variable;

        /// <summary>
        /// Defaults to 2 for terms built by the parameterless constructor.
        /// </summary>
        [PersistMember("Order")]
        private int _order = 2;

        public PolynomialTerms()
        {
        }

        public PolynomialTerms(Variable variable, int order)
        {
            _variable = variable;
            _order = order;
        }

        public Variable Variable { get { return _variable; } }
        public int Order { get { return _order; } }

        public override List<Variable> TermVariables
        {
            // Order 3 on X gives [X, X, X]; order 0 gives an empty list, and a negative order
            // makes Enumerable.Repeat throw.
            get { return Enumerable.Repeat(_variable, _order).ToList(); }
        }

        public override string ToString()
        {
            return _variable + "^" + _order;
        }
    }
}
