/*
 * Forwards each user action on the device form to a clsctl_DeviceBindManager controller built in
 * CreateController, and every handler casts objController to that type. Loading and searching
 * clear the tip label before asking the controller to load devices, and a double-click hands it
 * the clicked row's device ID.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Valrilor.PhysioTech.ValueObject;

namespace Valrilor.PhysioTech.Gui
{
    public partial class frmDeviceBindManager : frmMDI_Child_Base
    {
        public frmDeviceBindManager()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            // 实例化控制层
            this.objController = new clsctl_DeviceBindManager();

            // 设置界面外观
            this.objController.Set_GUI_Apperance(this);
        }

        private void addNewDevice_Click(object sender, System.EventArgs e)
        {
            ((clsctl_DeviceBindManager)objController).m_addPhysio();
        }

        private void btnFind_Click(object sender, System.EventArgs e)
        {
            this.lblTips.Text = "";
            ((clsctl_DeviceBindManager)objController).m_mthloadPhysioTechList();
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row or on the row header report an index of -1, so they
            // are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // Yields null when the cell is empty, and the controller receives that null as is.
            string id = this.dgvData.Rows[e.RowIndex].Cells["colphysiotechID"].Value?.ToString();
            ((clsctl_DeviceBindManager)objController).m_showPhysioTechDetail(id); 
        }

        private void frmDeviceBindManager_Load(object sender, System.EventArgs e)
        {
            this.lblTips.Text = "";
            ((clsctl_DeviceBindManager)objController).m_mthPhysioTechLoad();
        }
    }
}
