/*
 * Represents a model term made of one variable. Its TermVariables is a new one-element list
 * holding that variable, and its text is the variable's own text.
 */
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel
{
    /// <summary>
    /// A main effect: one variable, a factor (categorical) or a covariate (quantitative).
    /// </summary>
    [Persist(Name = "SimpleTerm")]
    public class SimpleTerm : Term
    {
        [PersistMember("Variable")]
        private Variable _variable;

        public SimpleTerm()
        {
        }

        public SimpleTerm(Variable variable)
        {
            _variable = variable;
        }

        public Variable Variable { get { return _variable; } }

        /// <summary>
        /// A null variable stays in the list as a null entry, which the controller's ModelTerms
        /// filter drops.
        /// </summary>
        public override List<Variable> TermVariables { get { return new List<Variable> { _variable }; } }

        public override string ToString()
        {
            // A term without a variable prints as an empty string.
            return _variable == null ? "" : _variable.ToString();
        }
    }
}
