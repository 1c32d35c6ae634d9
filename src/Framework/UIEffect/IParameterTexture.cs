namespace Framework.UIEffect
{
    /// <summary>
    /// Effect parameter texture.
    /// Using parameter texture when UIEffectTweener is enabled.
    /// </summary>
    public interface IParameterTexture
    {
        /// <summary>
        /// Slot of this effect's values within the shared parameter texture.
        /// </summary>
        int parameterIndex { get; set; }
        ParameterTexture ptex { get; }
    }
}
