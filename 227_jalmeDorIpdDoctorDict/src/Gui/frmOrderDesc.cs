/*
 * Lists order-instruction entries in a grid and lets the user add, edit or delete them. The
 * clsCtlOrderDesc controller, created in CreateController, fills the grid on load and performs
 * deletion. Adding and editing open frmOrderDescInf as a modal dialog in mode "1" or "2", and the
 * grid is reloaded only when that dialog returns OK.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    public partial class frmOrderDesc : frmMDI_Child_Base
    {
        public frmOrderDesc()
        {
            InitializeComponent();
        }
        public override void CreateController()
        {
            objController = new clsCtlOrderDesc();
            objController.Set_GUI_Apperance(this);
        }
        private void frmOrderDesc_Load(object sender, EventArgs e)
        {
            ((clsCtlOrderDesc)objController).GetAllOrderDesc();
        }
        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            clsOrderdescVO objVO = new clsOrderdescVO();
            frmOrderDescInf objForm = new frmOrderDescInf("1", objVO);
            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                ((clsCtlOrderDesc)objController).GetAllOrderDesc();
            }
        }

        private void m_cmdModify_Click(object sender, EventArgs e)
        {
            if (m_dgvOrderDesc.SelectedRows.Count == 0)
            {
                return;
            }
            clsOrderdescVO objVO = new clsOrderdescVO();
            // Each grid row's Tag must hold a clsOrderdescVO; the cast throws for any other type,
            // and a null Tag passes null to the dialog.
            objVO = (clsOrderdescVO)m_dgvOrderDesc.SelectedRows[0].Tag;
            frmOrderDescInf objForm = new frmOrderDescInf("2", objVO);
            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                ((clsCtlOrderDesc)objController).GetAllOrderDesc();
            }
        }

        /// <summary>
        /// The form passes nothing to DeleteOrderDesc and does not reload the grid itself
        /// afterwards.
        /// </summary>
        private void buttonXP2_Click(object sender, EventArgs e)
        {
            ((clsCtlOrderDesc)objController).DeleteOrderDesc();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_dgvOrderDesc_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passing nulls works because m_cmdModify_Click never reads its arguments. A double
            // click behaves exactly like the Modify button, including returning early when no row
            // is selected.
            m_cmdModify_Click(null,null);
        }
    }
}
