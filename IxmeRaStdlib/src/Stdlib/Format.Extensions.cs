/*
 * Converts numbers and other values into display strings according to a Format, and works out
 * which Format fits given doubles. It also runs a delegate on a separate TrackedThread with a
 * timeout, and keeps a bounded undo/redo history. Callers open an undo group with BeginGroup,
 * record redo/undo delegate pairs with Add, and commit the group when the returned ActionGroup is
 * disposed. The SupportUndo symbol keeps the Conditional Add calls made inside this file; calls
 * from other files are kept only if those files define the symbol themselves.
 */
#define SupportUndo

using IxmeRa.Stdlib.Maths;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// Several methods here compute a format by adding to or subtracting from enum values, so the
	/// members of each family (DP0..DP9, PercentDP0..PercentDP9, SF1..SF9, PercentSF1..PercentSF9)
	/// must stay consecutive in SimpleFormat.
	/// </summary>
	public static class FormatExtensions
	{
        private static double tenToTheEighth = Math.Pow(10, 8);

        /// <summary>
        /// Only f1 is checked against StartFixedFormats: a format below that point in f1 always
        /// wins. Otherwise the larger of the two is returned, and f2 is returned on a tie. For
        /// example, DP2 and DP4 give DP4.
        /// </summary>
        public static Format ChooseBest(Format f1, Format f2)
        {
            // if we've got a less strong format, return it else transition to the more stronger one
            if (f1 < (Format)SimpleFormat.StartFixedFormats || f1 > f2)
                return f1;

            return f2;
        }

        /// <summary>
        /// Covers both the percent decimal-place and percent significant-figure families; IsFixedDP
        /// and IsFixedSF below match only the non-percent members.
        /// </summary>
        public static bool IsPercent(this Format f)
        {
            switch (f.SimpleFormat)
            {
                case SimpleFormat.PercentDP0:
                case SimpleFormat.PercentDP1:
                case SimpleFormat.PercentDP2:
                case SimpleFormat.PercentDP3:
                case SimpleFormat.PercentDP4:
                case SimpleFormat.PercentDP5:
                case SimpleFormat.PercentDP6:
                case SimpleFormat.PercentDP7:
                case SimpleFormat.PercentDP8:
                case SimpleFormat.PercentDP9:

                case SimpleFormat.PercentSF1:
                case SimpleFormat.PercentSF2:
                case SimpleFormat.PercentSF3:
                case SimpleFormat.PercentSF4:
                case SimpleFormat.PercentSF5:
                case SimpleFormat.PercentSF6:
                case SimpleFormat.PercentSF7:
                case SimpleFormat.PercentSF8:
                case SimpleFormat.PercentSF9:
                    return (true);
            }
            return (false);

        }

        public static bool IsFixedDP(this Format f)
        {
            switch (f.SimpleFormat)
            {
                case SimpleFormat.DP0:
                case SimpleFormat.DP1:
                case SimpleFormat.DP2:
                case SimpleFormat.DP3:
                case SimpleFormat.DP4:
                case SimpleFormat.DP5:
                case SimpleFormat.DP6:
                case SimpleFormat.DP7:
                case SimpleFormat.DP8:
                case SimpleFormat.DP9:
                    return (true);
            }
            return (false);
        }


        public static bool IsFixedSF(this Format f)
        {
            switch (f.SimpleFormat)
            {
                case SimpleFormat.SF1:
                case SimpleFormat.SF2:
                case SimpleFormat.SF3:
                case SimpleFormat.SF4:
                case SimpleFormat.SF5:
                case SimpleFormat.SF6:
                case SimpleFormat.SF7:
                case SimpleFormat.SF8:
                case SimpleFormat.SF9:
                    return (true);
            }
            return (false);
        }


        /// <summary>
        /// Shifts the format within its own family and clamps the result to that family's range, so
        /// cDPs may be negative. For example, DP7 with 3 gives DP9, and DP1 with -5 gives DP0.
        /// Percent inputs are clamped at PercentDP8 and SF inputs at SF8. Formats outside the
        /// listed ranges, including PercentDP9 and SF9, are returned unchanged.
        /// </summary>
        public static Format AddDPs(this Format f, int cDPs)
        {
            if (f.SimpleFormat >= SimpleFormat.DP0 && f.SimpleFormat <= SimpleFormat.DP9)
            {
                return (SimpleFormat)(int)Maths.Maths.Max((int)SimpleFormat.DP0, Maths.Maths.Min((int)SimpleFormat.DP9, (int)f.SimpleFormat + cDPs));
            }
            else if (f.SimpleFormat >= SimpleFormat.PercentDP0 && f.SimpleFormat <= SimpleFormat.PercentDP8)
            {
                return (SimpleFormat)(int)Maths.Maths.Max((int)SimpleFormat.PercentDP0, Maths.Maths.Min((int)SimpleFormat.PercentDP8, (int)f.SimpleFormat + cDPs));
            }
            else if (f.SimpleFormat >= SimpleFormat.SF1 && f.SimpleFormat <= SimpleFormat.SF8)
            {
                return (SimpleFormat)(int)Maths.Maths.Max((int)SimpleFormat.SF1, Maths.Maths.Min((int)SimpleFormat.SF8, (int)f.SimpleFormat + cDPs));
            }

            return (f);
        }

        /// <summary>
        /// Variable keeps the base format, and the two VariablePlus members widen it by one or two
        /// places through AddDPs. Format.None also keeps the base format, and any other adjustment
        /// replaces it outright.
        /// </summary>
        public static Format ApplyRelative(this Format format, Format fAdjust)
		{
            switch (fAdjust.SimpleFormat)
            {
                case SimpleFormat.Variable:
                    return (format);
                case SimpleFormat.VariablePlus1DP:
                    return (format.AddDPs(1));
                case SimpleFormat.VariablePlus2DP:
                    return (format.AddDPs(2));
            }
            return fAdjust == Format.None ? format : fAdjust;
		}

		/// <summary>
		/// Counts the decimals that are actually needed. The value is printed with 13 fixed places
		/// and the trailing zeros are stripped, then the digits after the separator are counted, up
		/// to 8. NaN, or a result with no separator left, gives DP0.
		/// </summary>
		public static Format DF1(this double d)
		{
			if (!Maths.Maths.IsNaN(d))
			{
				// string.Format uses the current culture here, which is why the separator is
				// looked up from CultureInfo.CurrentCulture on the next line.
				string s = StringHelpers.StripTrailingZeros(string.Format("{0:f13}", d));
				int idx = s.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				if (idx >= 0)
				{
					// For example, 2.5 becomes "2.5000000000000" and then "2.5". The separator is
					// at index 1 and the length is 3, so one digit follows and the result is DP1.
					// Nine digits would be capped to DP8.
					return (SimpleFormat)((int)SimpleFormat.DP0 + Math.Min(((int)SimpleFormat.DP8 - (int)SimpleFormat.DP0), s.Length - (idx + 1)));
				}
			}
			return (Format.DP0);

		}

        public static Format DetermineFormat(this double d)
        {
            // The decimal count comes from Maths.DetermineDPs and is turned into the DP member at
            // that offset from DP0.
            return (SimpleFormat)((int)Maths.Maths.DetermineDPs(d) + (int)SimpleFormat.DP0);
        }

        /// <summary>
        /// Returns the widest DP format any element needs. A null or empty sequence gives DP0.
        /// </summary>
        public static Format DetermineFormat(this IEnumerable<double> ie)
        {
            Format fBest = Format.DP0;
            if (ie != null)
            {
                // determine the best format
                foreach (double d in ie)
                {
                    Format f = d.DetermineFormat();
                    if (f > fBest)
                        fBest = f;
                }
            }
            return fBest;
        }

        /// <summary>
        /// Converts DP and PercentDP formats back into a count, so PercentDP3 gives 3. SF, date and
        /// every other format throw InvalidOperationException.
        /// </summary>
        public static int DetermineDPs(this Format f)
		{
			if (f.SimpleFormat >= SimpleFormat.DP0 && f.SimpleFormat <= SimpleFormat.DP9)
			{
				return (int)f.SimpleFormat - (int)SimpleFormat.DP0;
			}
			else if (f.SimpleFormat >= SimpleFormat.PercentDP0 && f.SimpleFormat <= SimpleFormat.PercentDP9)
			{
				return (int)f.SimpleFormat - (int)SimpleFormat.PercentDP0;
			}
			throw new InvalidOperationException();
		}

        /// <summary>
        /// A null or empty unit leaves the value unchanged; otherwise a single space joins them, so
        /// "5" and "kg" give "5 kg".
        /// </summary>
        public static string AppendUnits(this string strValue, string strUnits)
		{
			if (!string.IsNullOrEmpty(strUnits))
			{
				return (string.Format("{0} {1}", strValue, strUnits));
			}
			return (strValue);
		}

        /// <summary>
        /// The value d is never read. The result is 10 to the power of minus n for DP n and
        /// PercentDP n alike, and double.MaxValue for every other format.
        /// </summary>
        public static double SmallestFormatToNonZero(this double d, Format f)
        {
            switch (f.SimpleFormat)
            {
                case SimpleFormat.DP0:
                case SimpleFormat.PercentDP0:
                    return (1.0);
                case SimpleFormat.DP1:
                case SimpleFormat.PercentDP1:
                     return (0.1);
                case SimpleFormat.DP2:
                case SimpleFormat.PercentDP2:
                     return (0.01);
                case SimpleFormat.DP3:
                case SimpleFormat.PercentDP3:
                     return (0.001);
                case SimpleFormat.DP4:
                case SimpleFormat.PercentDP4:
                     return (0.0001);
                case SimpleFormat.DP5:
                case SimpleFormat.PercentDP5:
                     return (0.00001);
                case SimpleFormat.DP6:
                case SimpleFormat.PercentDP6:
                     return (0.000001);
                case SimpleFormat.DP7:
                case SimpleFormat.PercentDP7:
                     return (0.0000001);
                case SimpleFormat.DP8:
                case SimpleFormat.PercentDP8:
                     return (0.00000001);
                case SimpleFormat.DP9:
                case SimpleFormat.PercentDP9:
                     return (0.000000001);

            }
            return (double.MaxValue);
        }


        private static string TrimTrailingZeros(string s, bool trimTrailingZeros)
        {
            if (trimTrailingZeros)
            {
                return (StringHelpers.StripTrailingZeros(s));
            }
            return (s);
        }

        public static string ToString(this double d, Format f)
        {
            return d.ToString(f, false);
        }

        /// <summary>
        /// Non-finite values are handled before the switch and never reach a numeric format string.
        /// </summary>
        public static string ToString(this double d, Format f, bool trimTrailingZeros)
		{
			if (d.IsNaN())
			{
				return ("-");
			}
            else if (d.IsPositiveInfinity())
            {
                return ("+∞");
            }
            else if (d.IsNegativeInfinity())
            {
                return ("-∞");
            }

			switch (f.SimpleFormat)
			{
				// Dates use the short date pattern ("d") and date-times use the general short-time
				// pattern ("g"), both in the current culture.
				case SimpleFormat.Date:
					return (string.Format("{0:d}", DateConversion.ToDate(d)));

				case SimpleFormat.DateTime:
					return (string.Format("{0:g}", DateConversion.ToDate(d)));

				case SimpleFormat.DP0:
				case SimpleFormat.DP1:
				case SimpleFormat.DP2:
				case SimpleFormat.DP3:
				case SimpleFormat.DP4:
				case SimpleFormat.DP5:
				case SimpleFormat.DP6:
				case SimpleFormat.DP7:
				case SimpleFormat.DP8:
				case SimpleFormat.DP9:

					// Builds the pattern "{0:fN}" from the offset to DP0, so DP2 applied to
					// 3.14159 gives "3.14".
					return (TrimTrailingZeros(string.Format("{0:f" + ((int)f.SimpleFormat - (int)SimpleFormat.DP0).ToString() + "}", d), trimTrailingZeros));

				case SimpleFormat.PercentDP0:
				case SimpleFormat.PercentDP1:
				case SimpleFormat.PercentDP2:
				case SimpleFormat.PercentDP3:
				case SimpleFormat.PercentDP4:
				case SimpleFormat.PercentDP5:
				case SimpleFormat.PercentDP6:
				case SimpleFormat.PercentDP7:
				case SimpleFormat.PercentDP8:
				case SimpleFormat.PercentDP9:

					// The value is scaled by 100, and trailing zeros are trimmed before "%" is
					// appended. For example, 0.1234 with PercentDP1 gives "12.3%".
					return (TrimTrailingZeros(string.Format("{0:f" + ((int)f.SimpleFormat - (int)SimpleFormat.PercentDP0).ToString() + "}", d * 100), trimTrailingZeros) + "%");

				case SimpleFormat.SF1:
				case SimpleFormat.SF2:
				case SimpleFormat.SF3:
				case SimpleFormat.SF4:
				case SimpleFormat.SF5:
				case SimpleFormat.SF6:
				case SimpleFormat.SF7:
				case SimpleFormat.SF8:
				case SimpleFormat.SF9:

					// The significant-figure count is the offset from SF1 plus one, so SF3 passes
					// 3 to RoundSF. The rounded number is then printed with the general "g"
					// pattern.
					return (TrimTrailingZeros(string.Format("{0:g}", Maths.Maths.RoundSF(d, (int)f.SimpleFormat - (int)SimpleFormat.SF1 + 1)), trimTrailingZeros));

				case SimpleFormat.PercentSF1:
				case SimpleFormat.PercentSF2:
				case SimpleFormat.PercentSF3:
				case SimpleFormat.PercentSF4:
				case SimpleFormat.PercentSF5:
				case SimpleFormat.PercentSF6:
				case SimpleFormat.PercentSF7:
				case SimpleFormat.PercentSF8:
				case SimpleFormat.PercentSF9:

					// Unlike the PercentDP branch, the "%" is already part of the string that is
					// passed to TrimTrailingZeros.
					return (TrimTrailingZeros(string.Format("{0:g}%", Maths.Maths.RoundSF(d * 100, (int)f.SimpleFormat - (int)SimpleFormat.PercentSF1 + 1)), trimTrailingZeros));
			}
			// Formats that match no case, such as the Variable members, fall back to the general
			// "g" pattern.
			return (TrimTrailingZeros(string.Format("{0:g}", d), trimTrailingZeros));
		}

		#region ToString

		public static string ToString(this ICustomFormat format, Format fmt)
		{
			return (format.ToString(fmt));
		}

		/// <summary>
		/// The order of the checks matters. A string is returned before the IEnumerable test,
		/// because a string is also a sequence of chars and would otherwise be joined character by
		/// character.
		/// </summary>
		public static string ToString(this object value, Format s)
		{
			if (value == null)
			{
				return ("");
			}

			ICustomFormat converter = value as ICustomFormat;
			if (converter != null)
			{
				return (converter.ToString(s));
			}
			if (value is double)
			{
				double d = (double)value;
				return (d.ToString(s));
			}
			if (value is int)
			{
				// Integers ignore the Format and use their default ToString.
				return (value.ToString());
			}

			string str = value as string;
			if (str != null)
			{
				return (str);
			}

			IEnumerable e = value as IEnumerable;
			if (e != null)
			{
				string sResult = "";
				foreach (object ob in e)
				{
					// Each element is formatted through this same method, so nested collections
					// and ICustomFormat elements are handled too. Each result is trimmed and
					// joined with ", ".
					sResult = StringHelpers.Append(sResult, ", ", ToString(ob, s).Trim());
				}

				return (sResult);
			}

			return (value.ToString());
		}
		#endregion
	}

	public static class RemoteCall
    {

        /// <summary>
        /// Set after a call finishes in time, so that the next call waits only half as long; a
        /// timeout resets it. With seconds = 10, the waits are 10 s, then 5 s while calls keep
        /// finishing. Integer division makes seconds = 1 become 0.
        /// </summary>
        private static bool fFastTimeout = false;
        private static readonly object Lock = new object();
        private static TrackedThread thrdTimeoutCall;

        /// <summary>
        /// Breaks a remote call that using InvokeRequire, which may
        /// hang (wait forever) in some obscure cases.
        /// </summary>
        public static bool InvokeWithTimeout(Debugging.voidmethod vm, int seconds)
        {
            // The lock serialises callers, so thrdTimeoutCall and fFastTimeout are only changed by
            // one call at a time, and each call blocks until its own worker finishes or times out.
            lock (Lock)
            {
                bool fSucceeded = false;
                // Any exception from vm is swallowed, and fSucceeded stays false. The flag is
                // captured by the lambda and read after Join.
                thrdTimeoutCall = new TrackedThread("RemoteCall", () =>
                    {
                        try
                        {
                            vm();
                            fSucceeded= true;
                        }
                        catch (Exception)
                        {
                        }
                    });
                thrdTimeoutCall.Start();
                // On a timeout, the worker is aborted and false is returned, whatever vm would
                // later have done.
                if (!thrdTimeoutCall.Join(TimeSpan.FromSeconds(fFastTimeout? seconds/2 : seconds)))
                {
                    thrdTimeoutCall.Abort();
                    thrdTimeoutCall = null;
                    fFastTimeout = false;
                    return (false);
                }
                // This is reached even when vm threw, so a quick failure still turns on the
                // shorter wait for the next call.
                fFastTimeout = true;
                return fSucceeded;
            }
        }
    }

    public static class UndoStack
    {
        public const int MaxUndoStackSize = 100;
        /// <summary>
        /// Committed groups, oldest first. iAction is the number of groups that are currently
        /// applied: Undo reverses al[iAction - 1] and Redo replays al[iAction].
        /// </summary>
        private static readonly List<Action> al = new List<Action>();
        /// <summary>
        /// Starts at -1 and returns to -1 after Clear. The first EndGroup sets it to al.Count, so
        /// it is 1 from then on.
        /// </summary>
        private static int iAction = -1;
        /// <summary>
        /// Raised while an undo or redo runs. IsRecording and ShouldRecord read it, so that code
        /// run from a replayed delegate can skip recording, and Add asserts that it is zero.
        /// </summary>
        private static int cInUndoRedo = 0;
        public static event EventHandler Changed;
        /// <summary>
        /// The group that is currently open. It is non-null only between BeginGroup and EndGroup.
        /// </summary>
        private static Action groupActions;

        private static void OnChanged()
        {
            if (Changed != null)
                Changed(null, EventArgs.Empty);
            DumpStack();
        }

        private static void DumpStack()
        {
        }

        /// <summary>
        /// Holds one group's redo/undo pairs. Redo replays them in the order they were added and
        /// Undo runs them in reverse, so later steps are unwound first.
        /// </summary>
        public class Action
        {
            public struct UndoRedo
            {
                public Debugging.voidmethod Undo, Redo;
                public bool Secondary;
            }

            protected string strAction;

            readonly List<UndoRedo> undoredo = new List<UndoRedo>();

            internal Action(string _action)
            {
                strAction = _action;
            }

            /// <summary>
            /// Secondary entries alone do not make a group worth keeping. EndGroup drops a group
            /// unless at least one non-secondary entry has a delegate.
            /// </summary>
            public bool HasActions
            {
                get
                {
                    // only return success if there is a non-secondary action to perform
                    for (int i = 0; i < undoredo.Count; i++)
                    {
                        if (!undoredo[i].Secondary)
                        {
                            if (undoredo[i].Undo != null || undoredo[i].Redo != null)
                                return (true);

                        }
                    }

                    return false;
                }
            }

            public string Describe
            {
                get
                {
                    return strAction;
                }
            }

            public void AddAction(Debugging.voidmethod vmRedo, Debugging.voidmethod vmUndo, bool fSecondary)
            {
                undoredo.Add(new UndoRedo { Undo = vmUndo, Redo = vmRedo, Secondary = fSecondary });
            }

            public void ExecuteRedo()
            {
                for (int i = 0; i < undoredo.Count; i++)
                {
                    if (undoredo[i].Redo != null)
                        undoredo[i].Redo();
                }

            }

            public void ExecuteUndo()
            {
                for (int i = undoredo.Count - 1; i >= 0; i--)
                {
                    if (undoredo[i].Undo != null)
                        undoredo[i].Undo();
                }
            }

        }

        /// <summary>
        /// For example, with three groups committed, iAction is 3. Undo runs al[2] and leaves
        /// iAction at 2, and Redo then replays al[2].
        /// </summary>
        public static void Undo()
        {
            if (CanUndo)
            {
                using (ApplicationBase.SetStatus(string.Format("Undoing... {0}", al[iAction - 1].Describe), false))
                {
                    try
                    {
                        // The counter is raised before the delegates run and lowered in finally,
                        // so an exception still re-enables recording. In that case iAction and the
                        // Changed event are skipped.
                        cInUndoRedo++;
                        al[iAction - 1].ExecuteUndo();
                        iAction--;
                        OnChanged();
                    }
                    finally
                    {
                        cInUndoRedo--;
                    }
                }
            }
        }

        public static void Redo()
        {
            if (CanRedo)
            {
                using (ApplicationBase.SetStatus(string.Format("Redoing... {0}", al[iAction].Describe), false))
                {
                    try
                    {
                        cInUndoRedo++;
                        al[iAction].ExecuteRedo();
                        iAction++;
                        OnChanged();
                    }
                    finally
                    {
                        cInUndoRedo--;
                    }
                }
            }
        }

        public static bool IsRecording
        {
            get
            {
                return (cInUndoRedo == 0) && groupActions != null;
            }
        }

        public static bool ShouldRecord
        {
            get
            {
                return (cInUndoRedo == 0);
            }
        }

        public static bool CanUndo
        {
            get { return (iAction > 0); }
        }

        public static bool CanRedo
        {
            get { return (al.Count > 0) && (iAction < al.Count); }
        }

        public static void Clear()
        {
            al.Clear();
            iAction = -1;
            OnChanged();
        }

        /// <summary>
        /// Only the outermost call opens a group. A nested call returns null, its using block
        /// disposes nothing, and its Add calls join the outer group until the outer ActionGroup is
        /// disposed.
        /// </summary>
        public static ActionGroup BeginGroup(string action)
        {
            if (groupActions == null)
            {
                Verify.Assert(groupActions == null);
                groupActions = new Action(action);
                return (new ActionGroup());
            }

            return null;
        }

        [Conditional("SupportUndo")]
        public static void Add(Debugging.voidmethod vmRedo, Debugging.voidmethod vmUndo)
        {
            Add(vmRedo, vmUndo, false);
        }

        /// <summary>
        /// Add requires an open group and must not be called while an undo or redo is running.
        /// </summary>
        [Conditional("SupportUndo")]
        public static void Add(Debugging.voidmethod vmRedo, Debugging.voidmethod vmUndo, bool fSecondary)
        {
            Verify.Assert(groupActions != null);
            Verify.Assert(cInUndoRedo == 0);
            groupActions.AddAction(vmRedo, vmUndo, fSecondary);
        }

        [Conditional("SupportUndo")]
        public static void Add(Debugging.voidmethod vmUndoRedoSame)
        {
            Add(vmUndoRedoSame, false);
        }

        /// <summary>
        /// Passes the same delegate as both redo and undo, for operations that reverse themselves,
        /// such as a toggle.
        /// </summary>
        [Conditional("SupportUndo")]
        public static void Add(Debugging.voidmethod vmUndoRedoSame, bool fSecondary)
        {
            Add(vmUndoRedoSame, vmUndoRedoSame, fSecondary);
        }

        /// <summary>
        /// For example, with iAction at 1 of 3 groups, the two undone groups are removed, the new
        /// group is added, and iAction becomes 2. This means redo history is lost once new work is
        /// committed.
        /// </summary>
        public static void EndGroup()
        {
            if (groupActions != null && groupActions.HasActions)
            {
                // discard any actions that are more "up" in the stack than where we are now
                if (iAction >= 0 && iAction < al.Count)
                {
                    al.RemoveRange(iAction, al.Count - iAction);
                }

                // save it
                al.Add(groupActions);
                // The oldest groups are dropped to keep at most MaxUndoStackSize. Setting iAction
                // to al.Count afterwards keeps the cursor correct, so with 101 groups one is
                // removed and iAction becomes 100.
                while (al.Count > MaxUndoStackSize)
                {
                    al.RemoveAt(0);
                }
                iAction = al.Count;
                OnChanged();
            }
            // Cleared even when the group was not committed, so the next BeginGroup always starts
            // afresh.
            groupActions = null;
        }

        /// <summary>
        /// Lets a group be closed with a using block. Dispose commits the group through EndGroup.
        /// </summary>
        public class ActionGroup : IDisposable
        {
            public void Dispose()
            {
                EndGroup();
            }
        }

    }
}
