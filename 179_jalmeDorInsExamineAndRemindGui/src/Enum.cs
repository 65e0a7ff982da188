/*
 * Declares five enums. PopupAnimations is a [Flags] set whose nonzero members are each a distinct
 * single bit, so they can be combined with bitwise OR.
 */
namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    using System;

    [Flags]
    public enum PopupAnimations
    {
        None = 0,
        Blend = 0x80000,
        BottomToTop = 8,
        Center = 0x10,
        LeftToRight = 1,
        RightToLeft = 2,
        Roll = 0x100000,
        Slide = 0x40000,
        SystemDefault = 0x200000,
        TopToBottom = 4
    }

    /// <summary>
    /// In this enum and the three that follow, one member is 0, so that member is the default
    /// value.
    /// </summary>
    public enum PostDataType
    {
        Byte = 1,
        FilePath = 2,
        String = 0
    }

    public enum ResultCookieType
    {
        CookieCollection = 1,
        String = 0
    }

    public enum ResultType
    {
        Byte = 1,
        String = 0
    }

    public enum YBClassEnum
    {
        ShengFenvelioYiBao = 1,

        ShiYiBao = 0
    }
}
