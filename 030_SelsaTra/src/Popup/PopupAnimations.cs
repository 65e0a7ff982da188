using System;

namespace SelsaTra.Popup
{
    /// <summary>
    /// These are [Flags] values combined with bitwise OR, typically one direction plus one style,
    /// e.g. Slide | TopToBottom = 0x00040004. Center ignores the direction flags, and Blend is
    /// meant only for use with Center.
    /// </summary>
    [Flags]
    public enum PopupAnimations
    {
        /// <summary>
        /// No animation.
        /// </summary>
        None = 0,

        /// <summary>
        /// Animates the window from left to right. This flag can be used with roll or slide animation. It is ignored when used with PopupAnimations.Center.
        /// </summary>
        LeftToRight = 0x00000001,

        /// <summary>
        /// Animates the window from right to left. This flag can be used with roll or slide animation. It is ignored when used with PopupAnimations.Center.
        /// </summary>
        RightToLeft = 0x00000002,

        /// <summary>
        /// Animates the window from top to bottom. This flag can be used with roll or slide animation. It is ignored when used with PopupAnimations.Center.
        /// </summary>
        TopToBottom = 0x00000004,

        /// <summary>
        /// Animates the window from bottom to top. This flag can be used with roll or slide animation. It is ignored when used with PopupAnimations.Center.
        /// </summary>
        BottomToTop = 0x00000008,

        /// <summary>
        /// Makes the pop-up window appear to collapse inward when it is hidden or expand outward when it is shown.
        /// </summary>
        Center = 0x00000010,

        /// <summary>
        /// Uses slide animation. This flag is ignored when used with Center.
        /// </summary>
        Slide = 0x00040000,

        /// <summary>
        /// Uses fade effect. This flag can be used only with Center.
        /// </summary>
        Blend = 0x00080000,

        /// <summary>
        /// Uses roll animation. This flag is ignored when used with Center.
        /// </summary>
        Roll = 0x00100000,

        /// <summary>
        /// Uses system default animation. The system default could be one of the other animation types.
        /// </summary>
        SystemDefault = 0x00200000
    }
}
