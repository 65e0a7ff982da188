using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    public partial class frmYBMatchCode : frmMDI_Child_Base
    {
    }
}
