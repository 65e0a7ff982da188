// frmMedicalRecordUpload 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmMedicalRecordUpload
    {
        private void m_mthAddColumns()
        {
            // 勾选列: the controller takes a row whose cell holds "T" (TrueValue; Mono's cell holds true once clicked)
            DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
            colCheck.Name = "colCheck";
            colCheck.HeaderText = "选择";
            colCheck.Width = 40;
            colCheck.TrueValue = "T";
            colCheck.FalseValue = "F";
            this.dgvChargeItem.Columns.Add(colCheck);
            // only the tick is edited; a double click on a row shows its front sheet (or EMR) on the right
            this.dgvChargeItem.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn col in this.dgvChargeItem.Columns)
                    col.ReadOnly = col != colCheck;
            };
            this.dgvChargeItem.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (this.dgvChargeItem.IsCurrentCellDirty && this.dgvChargeItem.CurrentCell != null && this.dgvChargeItem.CurrentCell.OwningColumn == colCheck)
                    this.dgvChargeItem.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
        }
    }
}
