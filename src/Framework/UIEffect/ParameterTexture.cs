namespace Framework.UIEffect
{
    /// <summary>
    /// Texture that holds the parameters of many effects, one slot each.
    /// </summary>
    public class ParameterTexture
    {
    }
}
