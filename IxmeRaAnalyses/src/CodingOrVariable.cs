/*
 * Holds one side of a comparison as either a coding or a variable, with both null possible; the
 * label, equality and hash all look at the coding first and fall back to the variable.
 */
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// One side of a comparison: a group (a coding of the grouping variable) or a variable (of
    /// paired variables).
    /// </summary>
    [Persist]
    public class CodingOrVariable
    {
        [PersistMember("Coding")]
        public Coding Coding;

        [PersistMember("Variable")]
        public Variable Variable;

        protected CodingOrVariable()
        {
        }

        public CodingOrVariable(Coding coding)
        {
            Coding = coding;
        }

        public CodingOrVariable(Variable variable)
        {
            Variable = variable;
        }

        public string Label
        {
            // An empty side (neither set) labels as an empty string.
            get { return Coding != null ? Coding.ToString() : Variable != null ? Variable.ToString() : ""; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as CodingOrVariable;
            // Both members must match, so a coding side never equals a variable side; two empty
            // sides are equal.
            return other != null && Equals(Coding, other.Coding) && Variable == other.Variable;
        }

        public override int GetHashCode()
        {
            return Coding != null ? Coding.GetHashCode() : Variable != null ? Variable.GetHashCode() : 0;
        }

        public override string ToString()
        {
            return Label;
        }
    }
}
