/*
 * A partial ResourceDictionary whose empty parameterless constructor adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
namespace Styles
{
    public partial class ButtonStyle : ResourceDictionary
    {
        public ButtonStyle()
        {
        }
    }

}
