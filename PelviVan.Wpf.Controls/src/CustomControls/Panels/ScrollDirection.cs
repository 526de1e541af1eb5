namespace PelviVan.Wpf.Controls.CustomControls.Panels
{
    public enum ScrollDirection
    {
        Vertical,
        Horizontal
    }

    public enum SpacingMode
    {
        /// <summary>
        /// None is the zero value, so an unset mode means no spacing.
        /// </summary>
        None,           // Spacing disabled
        Uniform,        // Spacing between all elements
        BetweenItemsOnly, // Spacing only between items (not at start/end)
        StartAndEndOnly  // Spacing only at the beginning and end
    }
}
