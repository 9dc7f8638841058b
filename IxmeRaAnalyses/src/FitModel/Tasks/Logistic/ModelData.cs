using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    /// <summary>
    /// The cases and the design of a logistic or proportional hazards fit on the controller's
    /// terms: a case is left out where Y, a term's variable or another required variable (the
    /// censor) is missing or excluded. A covariate gives its values; a factor one indicator column per level
    /// but its first (the reference, so each estimate compares a level with the first); a crossed
    /// term the products of its variables' columns. The constant term comes first when included.
    /// </summary>
    internal class ModelData
    {
        public List<Cursor> Cases = new List<Cursor>();
        public ICursors CaseCursors;
        public double[,] Design;
        public string[] Names;
        public bool HasConstant;
        public List<TermColumns> Terms = new List<TermColumns>();

        /// <summary>
        /// A term's design columns; a factor's columns are named "level vs reference" for its odds or
        /// hazard ratios.
        /// </summary>
        internal class TermColumns
        {
            public object Term;
            public string Name;
            public int[] Columns;
            public string[] Comparisons;
            public bool IsCategorical;
            public Variable Variable;
            public List<Variable> Variables;
        }

        /// <summary>
        /// The variables of the fit's terms, each once.
        /// </summary>
        internal static IEnumerable<Variable> TermVariablesOf(ModelData data)
        {
            return data.Terms.SelectMany(t => t.Variables).Distinct();
        }

        /// <summary>
        /// The variables of each of the controller's terms (a term is a variable, or a Term with its
        /// TermVariables); a term naming a variable no longer there is left out.
        /// </summary>
        internal static List<KeyValuePair<object, List<Variable>>> TermVariables(FitModelAnalysisController c)
        {
            var terms = new List<KeyValuePair<object, List<Variable>>>();
            if (c.Terms == null)
                return terms;
            foreach (object t in (System.Collections.IEnumerable)c.Terms)
            {
                var v = t as Variable;
                if (v != null)
                    terms.Add(new KeyValuePair<object, List<Variable>>(v, new List<Variable> { v }));
                else if (t is Term && ((Term)t).TermVariables.All(tv => tv != null))
                    terms.Add(new KeyValuePair<object, List<Variable>>(t, ((Term)t).TermVariables));
            }
            return terms;
        }

        internal static bool IsCategorical(Variable v)
        {
            return !v.IsCompatible(AllowedMeasurementScales.Quantitative);
        }

        public static ModelData Build(FitModelAnalysisController c, bool constant, params Variable[] required)
        {
            var data = new ModelData { HasConstant = constant };
            var terms = TermVariables(c);
            var variables = terms.SelectMany(t => t.Value).Concat(required).Where(v => v != null).Distinct().ToList();
            var levels = variables.Where(IsCategorical).ToDictionary(v => v, v => new Sample(v).Groups);
            data.CaseCursors = c.Dataset.Hierarchy.Cursors.Where(cursor => variables.All(v => !v.Values.IsMissing(cursor) && !v.ExcludedCases.Contains(cursor) && (!levels.ContainsKey(v) || levels[v].IndexOf(v.Values, cursor) >= 0)));
            foreach (Cursor cursor in data.CaseCursors)
                data.Cases.Add(cursor);

            // Each term's columns as functions of a case.
            var names = new List<string>();
            var columns = new List<System.Func<Cursor, double>>();
            if (constant)
            {
                names.Add("Intercept");
                columns.Add(cursor => 1);
            }
            foreach (var term in terms)
            {
                var parts = new List<KeyValuePair<string, System.Func<Cursor, double>>> { new KeyValuePair<string, System.Func<Cursor, double>>("", cursor => 1) };
                var comparisons = new List<string> { "" };
                foreach (Variable v in term.Value)
                {
                    var next = new List<KeyValuePair<string, System.Func<Cursor, double>>>();
                    var nextComparisons = new List<string>();
                    Variable variable = v;
                    for (int p = 0; p < parts.Count; p++)
                    {
                        var part = parts[p];
                        string prefix = part.Key.Length == 0 ? "" : part.Key + "*";
                        if (levels.ContainsKey(v))
                        {
                            Dimension d = levels[v];
                            for (int l = 1; l < d.Count; l++)
                            {
                                int level = l;
                                next.Add(new KeyValuePair<string, System.Func<Cursor, double>>(prefix + v + "[" + d.GetLevel(l) + "]", cursor => d.IndexOf(variable.Values, cursor) == level ? part.Value(cursor) : 0));
                                nextComparisons.Add((comparisons[p].Length == 0 ? "" : comparisons[p] + ", ") + d.GetLevel(l) + " vs " + d.GetLevel(0));
                            }
                        }
                        else
                        {
                            var values = (IValues<double>)v.Values;
                            next.Add(new KeyValuePair<string, System.Func<Cursor, double>>(prefix + v, cursor => values[cursor] * part.Value(cursor)));
                            nextComparisons.Add(comparisons[p]);
                        }
                    }
                    parts = next;
                    comparisons = nextComparisons;
                }
                data.Terms.Add(new TermColumns
                {
                    Term = term.Key,
                    Name = string.Join("*", term.Value.Select(v => v.ToString())),
                    Columns = Enumerable.Range(names.Count, parts.Count).ToArray(),
                    Comparisons = comparisons.ToArray(),
                    IsCategorical = term.Value.Any(IsCategorical),
                    Variable = term.Value.Count == 1 ? term.Value[0] : null,
                    Variables = term.Value
                });
                names.AddRange(parts.Select(p => p.Key));
                columns.AddRange(parts.Select(p => p.Value));
            }
            data.Names = names.ToArray();
            data.Design = new double[data.Cases.Count, names.Count];
            for (int i = 0; i < data.Cases.Count; i++)
                for (int j = 0; j < names.Count; j++)
                    data.Design[i, j] = columns[j](data.Cases[i]);
            return data;
        }
    }
}
