// frmItemInfo 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmItemInfo
    {
        private void m_mthAddColumns()
        {
            this.m_gridItems.Columns.Add("Colitemid_chr", "Colitemid_chr");
        }
    }
}
