using System.Threading;
using System.Globalization;

namespace IxmeRa.Excel
{
	/// <summary>
	/// When used in a using(){} statement it automatically switches on a given LCID and restores it when left out of scope.
	/// </summary>
    /// <remarks>
    /// <para>
    /// Represent an object which manages locale ID information for a <see cref="System.Threading.Thread">Thread</see>.
    /// </para>
    /// </remarks>
    public struct LCID : System.IDisposable
    {
        private readonly CultureInfo _cultureInfoRestore;

        /// <summary>
        /// For debugging purposes if code is not sure about what culture info is active at that moment.
        /// </summary>
        public static CultureInfo _cultureInfoLast;

        /// <summary>
        /// Property used to determine whether any culture switch is called.
        /// </summary>
        private static int _cultureSwitches;
        
        /// <summary>
        /// Convenience method to start local threading switch on given LCID.
        /// </summary>
        public static LCID Set()
        {
            // Captures the current culture of the calling thread.
            return new LCID(thread.CurrentCulture);
        }
        
        /// <summary>
        /// When constructed, ensures context LCID is set to US-en.
        /// </summary>
        /// <remarks>
        /// When threads raise preemptive race conditions for <see cref="CultureInfo"/> use this to ensure US-en only.
        /// </remarks>
        public LCID(CultureInfo culture)
        {
            // 1033 is en-US, so the culture is switched only when it is something else. For en-US
            // nothing needs restoring, and Dispose does nothing.
            if (culture.LCID != 1033)
            {
                // Keeps the previous culture so Dispose can restore it. The last switched-from
                // culture is also published for debugging.
                _cultureInfoRestore = _cultureInfoLast = culture;
                thread.CurrentCulture = LCID_US;
                // The counter is static and unsynchronized. It counts both switching and
                // restoring.
                _cultureSwitches++;
            }
            else
                _cultureInfoRestore = null;

            // Runs on every Set, including calls that need no culture switch, so each interop call
            // first confirms the COM thread state.
            if (Stdlib.ApplicationBase.Instance != null)
            {
                Stdlib.ApplicationBase.Instance.EnsureCOMThreadState();
            }

        }

        /// <summary>
        /// When disposed, puts LCID back to previous context state.
        /// </summary>
        public void Dispose()
        {
            if (_cultureInfoRestore != null)
            {
                // Restores the exact culture captured at construction. Nested scopes therefore
                // unwind correctly only when disposed in reverse order.
                thread.CurrentCulture = _cultureInfoRestore;
                _cultureSwitches++;
            }
        }

        private static readonly CultureInfo LCID_US = new CultureInfo(1033);
        /// <summary>
        /// Resolves to the thread currently executing, so culture changes target the calling thread.
        /// </summary>
        private static Thread thread { get { return Thread.CurrentThread; } }
    }
}
