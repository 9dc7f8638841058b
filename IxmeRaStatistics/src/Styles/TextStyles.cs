/*
 * Enumerates named text styles for hypothesis-test outcomes, pass, fail and warn states, emphasis,
 * notes and plain text.
 */
using IxmeRa.Stdlib;

namespace IxmeRa.Statistics
{
    public enum TextStyles
    {
        /// <summary>
        /// No text style applied.
        /// </summary>
        none,
        rejectNullHypothesis,
        doNotRejectNullHypothesis,
        highlight,
        normal,
        fail,
        pass,
        warn,
        gray,
        note
    }
}
