using System;
using System.Linq;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Util
{
    /// <summary>
    /// Members are single bits, so they combine with |: Slide | TopToBottom gives 0x00040004.
    /// Direction values sit in the low bits and effect values from 0x00040000 up. None is zero, so
    /// HasFlag(None) is always true; test for None by equality.
    /// </summary>
    [Flags]
    public enum PopupAnimations
    {
        /// <summary>
        /// No animation.
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// Animates the window from left to right. This flag can be used with roll or slide animation.
        /// </summary>
        LeftToRight = 0x00000001,
        /// <summary>
        /// Animates the window from right to left. This flag can be used with roll or slide animation.
        /// </summary>
        RightToLeft = 0x00000002,
        /// <summary>
        /// Animates the window from top to bottom. This flag can be used with roll or slide animation.
        /// </summary>
        TopToBottom = 0x00000004,
        /// <summary>
        /// Animates the window from bottom to top. This flag can be used with roll or slide animation.
        /// </summary>
        BottomToTop = 0x00000008,
        /// <summary>
        /// Makes the window appear to collapse inward if Hide is used or expand outward if the Show is used.
        /// </summary>
        Center = 0x00000010,
        /// <summary>
        /// Uses slide animation. 
        /// </summary>
        Slide = 0x00040000,
        /// <summary>
        /// Uses a fade effect. This flag can only be used with Center animation.
        /// </summary>
        Blend = 0x00080000,
        /// <summary>
        /// Uses a roll animation.
        /// </summary>
        Roll = 0x00100000,
        /// <summary>
        /// Default animation.
        /// </summary>
        SystemDefault = 0x00200000,
    }
}
