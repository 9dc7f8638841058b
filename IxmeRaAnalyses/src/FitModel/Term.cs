using IxmeRa.Core;

namespace IxmeRa.Analyses.FitModel
{
    /// <summary>
    /// A term of the model: a variable (a factor or a covariate).
    /// </summary>
    public class Term
    {
        public Term(Variable variable)
        {
            Variable = variable;
        }

        public Variable Variable { get; private set; }

        public override string ToString()
        {
            return Variable.ToString();
        }
    }
}
