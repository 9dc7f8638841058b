using System;
using System.Collections.Generic;
using IxmeRa.Stdlib;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// An axis of a plot: its title, its scale (Min, Max and the tick Units) and its tick marks. A
	/// scale set from data uses the "nice numbers" rule: the tick unit is 1, 2 or 5 times a power of
	/// ten, and Min and Max are the multiples of it around the data range.
	/// </summary>
	public class Axis
	{
		/// <summary>
		/// What of the axis is drawn. The ShowX names are second names of the same values.
		/// </summary>
		[Flags]
		public enum ShowFlags
		{
			None = 0,
			Line = 1,
			Ticks = 2,
			Labels = 4,
			Title = 8,
			ShowTicks = Ticks,
			ShowLabels = Labels,
			ShowText = Title,
			ShowLineTicksLabels = Line | Ticks | Labels
		}

		public class AxisScale
		{
			public double Min = double.NaN;
			public double Max = double.NaN;
			/// <summary>
			/// The distance between tick marks.
			/// </summary>
			public double Units = double.NaN;
			public bool LogarithmScale;

			public double Range
			{
				get { return Max - Min; }
			}
		}

		public class TickMark
		{
			public readonly double Value;
			public readonly string Label;

			public TickMark(double value, string label)
			{
				Value = value;
				Label = label;
			}
		}

		public string Title;
		public ShowFlags Show = ShowFlags.Line | ShowFlags.Ticks | ShowFlags.Labels | ShowFlags.Title;
		public readonly AxisScale Scale = new AxisScale();
		public Format Format = Format.None;
		public bool ReverseScale;
		public bool RotateLabels;
		public bool OmitTickMarkLabelsIfLimitedSpace = true;
		/// <summary>
		/// The tick labels name the spans between tick marks (categories), not the marks.
		/// </summary>
		public bool HasBetweenTickMarkLabels;

		List<TickMark> _customTickMarks;

		public Axis(string title)
		{
			Title = title;
		}

		/// <summary>
		/// An axis whose scale covers min to max with nice tick units.
		/// </summary>
		public Axis(string title, double min, double max)
			: this(title)
		{
			SetScale(min, max);
		}

		public bool HasCustomTickMarks
		{
			get { return _customTickMarks != null; }
		}

		/// <summary>
		/// The custom tick marks when there are any, otherwise one at Min and at every Units up to
		/// Max (on a logarithmic scale, at every power of ten).
		/// </summary>
		public IEnumerable<TickMark> TickMarks
		{
			get
			{
				if (_customTickMarks != null)
					return _customTickMarks;
				return ScaleTickMarks();
			}
		}

		IEnumerable<TickMark> ScaleTickMarks()
		{
			if (Scale.LogarithmScale)
			{
				if (Scale.Min > 0 && Scale.Max > Scale.Min)
					for (double p = Math.Ceiling(Math.Log10(Scale.Min) - 1e-10); p <= Math.Log10(Scale.Max) + 1e-10; ++p)
						yield return new TickMark(Math.Pow(10, p), Math.Pow(10, p).ToString(Format));
				yield break;
			}
			if (!(Scale.Units > 0) || double.IsNaN(Scale.Min) || double.IsNaN(Scale.Max))
				yield break;
			int n = (int)Math.Floor(Scale.Range / Scale.Units + 1e-9);
			for (int i = 0; i <= n; ++i)
			{
				// Rounded to 14 significant figures so 0.1 * 3 gives 0.3 and not 0.30000000000000004.
				double value = Round14(Scale.Min + i * Scale.Units);
				yield return new TickMark(value, value.ToString(Format));
			}
		}

		public void AddTickMark(double value, string label)
		{
			(_customTickMarks ?? (_customTickMarks = new List<TickMark>())).Add(new TickMark(value, label));
		}

		/// <summary>
		/// Drops the custom tick marks, back to those of the scale.
		/// </summary>
		public void ClearTickMarks()
		{
			_customTickMarks = null;
		}

		/// <summary>
		/// Sets Min, Max and Units so the scale covers min to max with about five nice ticks
		/// (Heckbert's nice numbers): the range is made nice, the unit is the nice number nearest
		/// range / 4, and Min and Max are the multiples of the unit at or beyond the data. For
		/// example 3.2 to 47.5 gives 0 to 50 by 10. A single value v is widened to v ± 1 (or ± 10% of
		/// v); a range with no finite value leaves the scale unset.
		/// </summary>
		public void SetScale(double min, double max)
		{
			if (double.IsNaN(min) || double.IsNaN(max) || double.IsInfinity(min) || double.IsInfinity(max))
				return;
			if (min > max)
			{
				var t = min;
				min = max;
				max = t;
			}
			if (max == min)
			{
				double d = min == 0 ? 1 : Math.Abs(min) * 0.1;
				min -= d;
				max += d;
			}
			double units = NiceNumber(NiceNumber(max - min, false) / 4, true);
			Scale.Units = units;
			Scale.Min = Round14(Math.Floor(min / units + 1e-10) * units);
			Scale.Max = Round14(Math.Ceiling(max / units - 1e-10) * units);
		}

		/// <summary>
		/// Sets the scale as given, with no rounding.
		/// </summary>
		public void SetScale(double min, double max, double units)
		{
			Scale.Min = min;
			Scale.Max = max;
			Scale.Units = units;
		}

		/// <summary>
		/// Heckbert's nice number: 1, 2, 5 or 10 times the power of ten at or below x; rounded to the
		/// nearest of them when round is set (below 1.5, 3 and 7), else the smallest not below x.
		/// </summary>
		public static double NiceNumber(double x, bool round)
		{
			double exponent = Math.Floor(Math.Log10(x));
			double power = Math.Pow(10, exponent);
			double fraction = x / power;
			double nice;
			if (round)
				nice = fraction < 1.5 ? 1 : fraction < 3 ? 2 : fraction < 7 ? 5 : 10;
			else
				nice = fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10;
			return Round14(nice * power);
		}

		static double Round14(double x)
		{
			return x == 0 || double.IsNaN(x) || double.IsInfinity(x) ? x : double.Parse(x.ToString("G14"), System.Globalization.CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			return Title ?? "";
		}
	}
}
