using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// A category chosen on a categorical variable (e.g. the event category), kept by its name
    /// and value so that it is found again among the variable's codings after the data changes.
    /// </summary>
    [Persist]
    public class CodingSelector
    {
        [PersistMember("Name")]
        public string Name;

        [PersistMember("Value")]
        public double Value = double.NaN;

        protected CodingSelector()
        {
        }

        public CodingSelector(Coding coding)
        {
            Name = coding.HasName ? coding.Name : null;
            Value = coding.Value;
        }

        /// <summary>
        /// The variable's coding with this name (and value, when it has one), or null.
        /// </summary>
        public Coding Select(Variable variable)
        {
            var codings = variable.HasValues ? variable.Values.Codings : null;
            return codings == null ? null : codings.Find(Name, Value);
        }

        public override string ToString()
        {
            return Name ?? Value.ToString();
        }
    }
}
