// frmZJSYRegisterQuery 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmZJSYRegisterQuery
    {
        private void m_mthAddColumns()
        {
        }
    }
}
