namespace IxmeRa.Core
{
    public enum Symbols
    {
        /// <summary>
        /// Default shares the value 9 with Circle, so the two compare equal.
        /// </summary>
        Default = 9, None = -1,
        First = 0, Cross = First, Star = 1, Dot = 2, Plus = 3, 
        Backslash = 4, Slash = 5, VLine = 6, HLine = 7,
        Square = 8, Circle = 9, Triangle = 10, Diamond = 11,
        /// <summary>
        /// First and Last bound the drawable symbols for iteration. None, at -1, lies outside that
        /// range.
        /// </summary>
        Last = Diamond,
        /// <summary>
        /// The outline-only symbols as the add-in's chart styles name them: second names for Cross,
        /// Dot, HLine (a dash), Plus and Star.
        /// </summary>
        UnfilledCross = Cross, UnfilledDot = Dot, UnfilledRectangle = HLine, UnfilledSquare = Plus, UnfilledStar = Star,
        /// <summary>
        /// The shapes as the add-in's chart styles name them; whether a shape is filled is the
        /// style's own Filled flag.
        /// </summary>
        FilledSquare = Square, FilledCircle = Circle, FilledTriangle = Triangle, FilledDiamond = Diamond,
        /// <summary>
        /// Line symbols drawn by the symbol selector. Undefined means no symbol chosen, so a
        /// style keeps the symbol it has.
        /// </summary>
        Pix = 12, HorizontalLines = 13, VerticalLines = 14, Undefined = -2
    }
}
