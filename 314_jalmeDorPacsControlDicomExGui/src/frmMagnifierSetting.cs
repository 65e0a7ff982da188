/*
 * Dialog collecting width, height and ratio text that callers read after OK.
 */
using System.Windows.Forms;
namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class frmMagnifierSetting : Form
    {
        public frmMagnifierSetting()
        {
            InitializeComponent();
        }
    }
}
