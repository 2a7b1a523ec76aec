namespace SysExWinMM
{
    // Shape types for drawing
    public enum ShapeType
    {
        /// <summary>
        /// Order sets the underlying values 0, 1, 2.
        /// </summary>
        Line,
        Rectangle,
        Ellipse
    }
}
