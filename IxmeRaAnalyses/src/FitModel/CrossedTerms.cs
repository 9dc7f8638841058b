using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel
{
    /// <summary>
    /// An interaction: the crossing of two or more terms (A*B, A*X); its columns are the products
    /// of the crossed terms' columns.
    /// </summary>
    [Persist(Name = "CrossedTerm")]
    public class CrossedTerms : Term
    {
        [PersistMember("Terms")]
        private List<Term> _terms = new List<Term>();

        public CrossedTerms()
        {
        }

        public CrossedTerms(IEnumerable<Term> terms)
        {
            _terms.AddRange(terms);
        }

        public List<Term> Terms { get { return _terms; } }

        public override List<Variable> TermVariables
        {
            get { return _terms.SelectMany(t => t.TermVariables).ToList(); }
        }

        public override string ToString()
        {
            return string.Join("*", _terms.Select(t => t.ToString()));
        }
    }
}
