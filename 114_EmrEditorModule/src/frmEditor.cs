/*
 * Hosts the editor as an MDI child form, maximized on construction, using layout from
 * InitializeComponent.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace Emr.EditorModule
{
    public partial class frmEditor : frmMDI_Child_Base
    {
        public frmEditor()
        {
            InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
    }
}
