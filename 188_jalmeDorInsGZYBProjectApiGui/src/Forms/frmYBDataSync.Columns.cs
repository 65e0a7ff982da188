// frmYBDataSync 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBDataSync
    {
        private void m_mthAddColumns()
        {
        }
    }
}
