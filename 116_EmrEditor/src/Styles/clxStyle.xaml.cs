/*
 * Declares three partial WPF ResourceDictionary classes, each with an empty constructor, so each
 * adds no behavior of its own beyond the base ResourceDictionary.
 */
using System.Windows;
using System.Windows.Controls;

namespace Styles
{
    public partial class Picture : System.Windows.ResourceDictionary
    {
        public Picture()
        {
        }
    }

    public partial class ToggleButtonChangeStyleScrollBarStyle : System.Windows.ResourceDictionary
    {
        public ToggleButtonChangeStyleScrollBarStyle()
        {
        }
    }

    public partial class ScrollBarStyle : System.Windows.ResourceDictionary
    {
        public ScrollBarStyle()
        {
        }
    }
}
