/*
 * Shows a grid of eight fixed text columns that fills the control, with adding, deleting and
 * resizing turned off.
 */
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class ctlHistoryPanel : UserControl
    {
        public ctlHistoryPanel()
        {
            this.components = null;
            this.InitializeComponent();
        }
    }
}
