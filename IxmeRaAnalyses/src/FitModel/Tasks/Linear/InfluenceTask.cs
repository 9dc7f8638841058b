using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// The influence of each case: the studentized residual against the leverage with Cook's D
    /// (with index plots of each).
    /// </summary>
    public class InfluenceTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("InfluencePlot")]
        private InfluencePlotTask _influencePlot = new InfluencePlotTask();

        public InfluenceTask()
        {
            Adopt(_influencePlot);
        }

        public InfluencePlotTask InfluencePlot { get { return _influencePlot; } set { SetOption(ref _influencePlot, value); } }

        public class InfluencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("IdentifyInfluentialCases")]
            private bool _identifyInfluentialCases = true;

            [PersistMember("ShowIndexPlots")]
            private bool _showIndexPlots;

            [PersistMember("Type")]
            private Types _type;

            public bool IdentifyInfluentialCases { get { return _identifyInfluentialCases; } set { SetOption(ref _identifyInfluentialCases, value); } }
            public bool ShowIndexPlots { get { return _showIndexPlots; } set { SetOption(ref _showIndexPlots, value); } }
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            /// <summary>
            /// The cases' leverage h, studentized (deleted) residual t = r√((n − p − 1)/(n − p − r²))
            /// with r = e/(s√(1 − h)), and Cook's D = r²h/(p(1 − h)) (Belsley, Kuh and Welsch,
            /// Regression Diagnostics, 1980; Cook 1977), with each case's observation number.
            /// </summary>
            private double[][] Statistics
            {
                get
                {
                    var linear = LinearAnalysis.Of(this);
                    var fit = linear?.LinearFit;
                    if (fit == null)
                        return null;
                    var h = fit.Leverage;
                    var t = Enumerable.Range(0, fit.N).Select(fit.StudentizedResidual).ToArray();
                    var d = Enumerable.Range(0, fit.N).Select(fit.CooksD).ToArray();
                    var order = new Dictionary<IxmeRa.Core.Cursor, int>();
                    int k = 0;
                    foreach (IxmeRa.Core.Cursor cursor in Dataset.Hierarchy.Cursors)
                        order[cursor] = ++k;
                    var number = linear.Cases.Select(c => (double)order[c]).ToArray();
                    return new[] { h, t, d, number };
                }
            }

            private IxmeRa.Statistics.Plots.XYPlot Scatter(string xTitle, string yTitle, double[] x, double[] y, double[][] s)
            {
                var plot = new IxmeRa.Statistics.Plots.XYPlot(xTitle, yTitle);
                // Influential cases (Cook's D above 4/n) are labelled with their observation number.
                double cut = 4.0 / s[0].Length;
                var labels = IdentifyInfluentialCases ? s[2].Select((d, i) => d > cut ? s[3][i].ToString() : null) : null;
                plot.AddXY(yTitle, x.Zip(y, (a, b) => new IxmeRa.Stdlib.Geomerty.PointD(a, b)), labels);
                plot.UpdateAxes();
                return plot;
            }

            /// <summary>
            /// The studentized residual against the leverage.
            /// </summary>
            public IxmeRa.Statistics.Plots.XYPlot Plot
            {
                get { var s = Statistics; return s == null ? null : Scatter("Leverage", "Studentized residual", s[0], s[1], s); }
            }

            /// <summary>
            /// The index plots (by observation number) of the studentized residual, the leverage
            /// and Cook's D; null unless ShowIndexPlots.
            /// </summary>
            public IxmeRa.Statistics.Plots.XYPlot IndexOutlierPlot
            {
                get { var s = ShowIndexPlots ? Statistics : null; return s == null ? null : Scatter("Observation", "Studentized residual", s[3], s[1], s); }
            }

            public IxmeRa.Statistics.Plots.XYPlot IndexLeveragePlot
            {
                get { var s = ShowIndexPlots ? Statistics : null; return s == null ? null : Scatter("Observation", "Leverage", s[3], s[0], s); }
            }

            public IxmeRa.Statistics.Plots.XYPlot IndexInfluencePlot
            {
                get { var s = ShowIndexPlots ? Statistics : null; return s == null ? null : Scatter("Observation", "Cook's D", s[3], s[2], s); }
            }

            public enum Types
            {
                StudentizedResidualVsLeverageCookInfluence,
            }
        }
    }
}
