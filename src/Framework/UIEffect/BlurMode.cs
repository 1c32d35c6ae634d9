namespace Framework.UIEffect
{
    /// <summary>
    /// Blur mode.
    /// </summary>
    public enum BlurMode
    {
        /// <summary>
        /// Default value 0, meaning no blur.
        /// </summary>
        None,
        /// <summary>
        /// Fast blur. (4 tap)
        /// </summary>
        FastBlur,
        /// <summary>
        /// Medium blur. (8 tap * 2 pass)
        /// </summary>
        MediumBlur,
        /// <summary>
        /// Detail blur. (16 tap * 3 pass).
        /// </summary>
        DetailBlur,
    }
}
