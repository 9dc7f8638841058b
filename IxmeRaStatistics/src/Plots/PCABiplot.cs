using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Biplot of two principal components: the observations' scores as points and the variables'
	/// loadings (scaled as the analysis chooses) as vectors from the origin.
	/// </summary>
	public class PCABiplot : XYPlot
	{
		/// <summary>
		/// scores: a row (x, y) per observation; loadings: a row (x, y) per variable.
		/// </summary>
		public PCABiplot(string xTitle, string yTitle, double[,] scores, double[,] loadings, IList<string> variables)
			: base(xTitle, yTitle)
		{
			AddXY(null, Enumerable.Range(0, scores.GetLength(0)).Select(i => new PointD(scores[i, 0], scores[i, 1])));
			for (int v = 0; v < loadings.GetLength(0); ++v)
				Vectors.Add(new Vector(variables[v], new PointD(0, 0), new PointD(loadings[v, 0], loadings[v, 1])) { LabelPosition = LabelPositions.Above });
			IdentityLine = IdentityLineTypes.Center;
			UpdateAxes();
		}
	}
}
