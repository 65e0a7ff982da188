// Stand-in for Crownwood.Magic.Common.VisualStyle of the Crownwood Magic library (MagicLibrary.dll),
// which is not served by any registry. Only the look the code asks for is kept; the stand-in draws
// every style the same plain way.
namespace Crownwood.Magic.Common
{
    /// <summary>
    /// 停靠窗口的外观风格
    /// </summary>
    public enum VisualStyle
    {
        IDE = 0,
        Plain = 1
    }
}
