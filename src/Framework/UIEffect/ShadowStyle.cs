namespace Framework.UIEffect
{
    /// <summary>
    /// Shadow style.
    /// </summary>
    public enum ShadowStyle
    {
        /// <summary>
        /// Default value 0, so no shadow is drawn.
        /// </summary>
        None,
        /// <summary>
        /// Shadow effect.
        /// </summary>
        Shadow,
        /// <summary>
        /// Outline effect.
        /// </summary>
        Outline,
        /// <summary>
        /// Outline effect8 (slow).
        /// </summary>
        Outline8,
        /// <summary>
        /// Shadow3 effect.
        /// </summary>
        Shadow3,
    }
}
