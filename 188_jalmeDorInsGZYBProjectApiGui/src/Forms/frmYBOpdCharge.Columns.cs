// frmYBOpdCharge 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBOpdCharge
    {
        private void m_mthAddColumns()
        {
            this.dgvChargeItem.Columns.Add("colSl", "colSl");
            this.dgvChargeItem.Columns.Add("colDj", "colDj");
            this.dgvChargeItem.Columns.Add("colJe", "colJe");
            this.dgvChargeItem.Columns.Add("colDays", "colDays");
            this.dgvChargeItem.Columns.Add("colXmbh", "colXmbh");
            this.dgvChargeItem.Columns.Add("colyymlbm", "colyymlbm");
        }
    }
}
