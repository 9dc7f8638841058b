/*
 * Switches the calling thread's culture and UI culture to a target culture for the span of a using
 * block, and switches them back on Dispose. The target is _cultureToUse, or US English (0x409)
 * when that is null. RestoreUserCulture swaps that target until the object it returns is disposed.
 */
using System;

using Microsoft.Office.Interop.Excel;

using System.Globalization;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Excel
{
	[System.Diagnostics.DebuggerStepThrough]
	public struct LCID : IDisposable
	{
		readonly CultureInfo _cultureInfoRestore;
		public static CultureInfo _cultureInfoLast;
		static readonly CultureInfo LCID_US = new CultureInfo(0x409);
		/// <summary>
		/// The thread currently executing, so switches act on the calling thread.
		/// </summary>
		static System.Threading.Thread thread { get { return System.Threading.Thread.CurrentThread; } }

		public static CultureInfo _cultureToUse;

		public static LCID Set() { return new LCID(thread.CurrentCulture); }
		public LCID(CultureInfo culture)
		{
			var cti = _cultureToUse ?? LCID_US;
			// When the LCIDs already match, nothing is switched and _cultureInfoRestore stays
			// null, so Dispose leaves the thread alone.
			if (culture.LCID != cti.LCID) {
				this._cultureInfoRestore = _cultureInfoLast = culture;
				thread.CurrentCulture = thread.CurrentUICulture = cti;
				_cultureSwitches++;
			} else
				this._cultureInfoRestore = null;

			if (ApplicationBase.Instance != null) ApplicationBase.Instance.EnsureCOMThreadState();
		}

		public static Disposable RestoreUserCulture()
		{
			var orig = LCID._cultureToUse;
			// Blocks opened while the returned object lives switch to
			// ApplicationBase.ThreadCulture instead. Disposing it puts back the previous target,
			// so these calls can nest.
			LCID._cultureToUse = ApplicationBase.ThreadCulture;
			return new Disposable(() => LCID._cultureToUse = orig);
		}

		public void Dispose()
		{
			if (_cultureInfoRestore != null) {
				thread.CurrentCulture = thread.CurrentUICulture = _cultureInfoRestore;
				_cultureSwitches++;
			}
		}

	    static int _cultureSwitches = 0;
	}
}
