using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;

namespace Framework.UIEffect
{
    /// <summary>
    /// Target color mode.
    /// </summary>
    public enum ColorMode : int
    {
        /// <summary>
        /// Multiply blended color on target graphic color.
        /// </summary>
        Multiply = 0,
        /// <summary>
        /// Fill rate blended color on target graphic alpha.
        /// </summary>
        Fill,
        /// <summary>
        /// Add blended color on target graphic color.
        /// </summary>
        Add,
        /// <summary>
        /// Subtract blended color on target graphic color.
        /// </summary>
        Subtract,
    }

    /// <summary>
    /// Region the effect covers.
    /// </summary>
    public enum EffectArea
    {
        /// <summary>
        /// Effect appliy to entire RectTransform.
        /// </summary>
        RectTransform,

        /// <summary>
        /// Effect appliy to fitted graphic area.
        /// </summary>
        Fit,

        /// <summary>
        /// Effect appliy to rendered character area.
        /// </summary>
        Character,
    }

    /// <summary>
    /// Colour filter applied by the effect; None leaves the graphic unchanged.
    /// </summary>
    public enum EffectMode
    {
        /// <summary>
        /// Default value 0, so unset fields mean no effect.
        /// </summary>
        None,

        Grayscale,

        Sepia,

        Nega,

        Pixel,
    }
}
