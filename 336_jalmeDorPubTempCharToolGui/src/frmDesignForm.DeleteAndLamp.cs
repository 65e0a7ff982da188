using System;
using System.Windows.Forms;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 设计界面上两个工具按钮的处理：删除行/列（MessageBoxForm 的删除方式）与灯笼设置（frmLampConfig）。
    /// </summary>
    public partial class frmDesignForm
    {
        private void m_btnDel_Click(object sender, EventArgs e)
        {
            TestGrid grid = ctlTabControls1.SelectedTab.Controls[0] as TestGrid;
            if (grid == null) return;
            MessageBoxForm frm = new MessageBoxForm(true, grid);
            frm.ShowDialog();
            grid.Width = grid.getWidth();
            grid.Height = grid.getHeight();
            grid.Invalidate();
        }

        private void btnLampConfig_Click(object sender, EventArgs e)
        {
            int idx = ctlTabControls1.SelectedIndex;
            string strFormID = idx >= 0 && idx < FormMainID.Count ? FormMainID[idx] : "";
            if (string.IsNullOrEmpty(strFormID))
            {
                MessageBox.Show("请先保存三测表!");
                return;
            }
            frmLampConfig frm = new frmLampConfig(strFormID);
            frm.ShowDialog();
        }
    }
}
