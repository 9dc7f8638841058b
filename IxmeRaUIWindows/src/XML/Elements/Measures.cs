using IxmeRa.Stdlib;

namespace IxmeRa.UI.Windows.XML.Elements
{
    /// <summary>
    /// Determines how to calculate the height of an element - either absolutely {e.g. always 480 cells) or proportionally (1/10).
    /// </summary>
    public enum HeightScale
    {
        /// <summary>
        /// Height is a fixed size, for example 480 cells.
        /// </summary>
        absolute,
        /// <summary>
        /// Height is a share of the available space, for example 1/10.
        /// </summary>
        proportional,
        /// <summary>
        /// Second names used by the generated UI builders: fixed measures are absolute, shares are proportional.
        /// </summary>
        Fixed = absolute, Pixels = absolute, Pixel = absolute, Constant = absolute, Rows = absolute, Character = absolute,
        None = absolute, DEFAULT = absolute, Normal = absolute, Small = absolute,
        // Grids of height 0 take the height of their rows.
        Autosize = absolute, Runtime = absolute, Grid = absolute, File = absolute, Visible = absolute,
        Proportional = proportional, Stretchable = proportional, Fill = proportional, Factor3 = proportional
    }

    /// <summary>
    /// Determines the direction in which controls are laid out.
    /// </summary>
    public enum LayoutDirections
    {
        /// <summary>
        /// Controls are stacked vertically.
        /// </summary>
        vertical,    
        /// <summary>
        /// Controls are stacked horizontally.
        /// </summary>
        horizontal,

        /// <summary>
        /// The right-most controls are stacked at the right extremity - they are not resized.
        /// The left most controls at resized - all widths are resized to fit the remaining space in the middle.
        /// </summary>
        horizontalRightAlign,

        /// <summary>
        /// If the controls will all fit in, distribute them with whitespace in between, otherwise assign them sizes in 
        /// proportion to their preferred sizes.
        /// </summary>
        horizontalDistribute,

        /// <summary>
        /// Assigns controls sizes in proportion to their preferred widths.
        /// </summary>
        horizontalFill
    }

    /// <summary>
    /// Decides whether a hidden control still takes space in layouts built from it.
    /// </summary>
    public enum IncludeInLayouts
    {
        /// <summary>
        /// If the control is not visible, allow it to be automatically omitted in controls that rely on layouts (e.g. label pairs).
        /// </summary>
        OmitIfNotVisible,

        /// <summary>
        /// Reserve space in the a control for this, even if it is not visible.
        /// </summary>
        ReserveSpace
    }

    /// <summary>
    /// Ordered by rising severity, from ok to error, so comparisons by numeric value follow that
    /// order.
    /// </summary>
    public enum ValidationState
    {
        ok,
        advice,
        warning,
        error
    }

}
