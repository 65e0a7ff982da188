// 两个多记录选择窗体不在树中; 183 (Ins.RENNERO.Gui) 的 frmYB_GDSGS_Api_MultiRecChoose 是同一件事
// (表格列出记录, 选中行为 m_drwSelectRow, m_eumResultType 为 OK), 两者由它派生:
// PJ3 取消 (clsCtl_InsGZPJ3_Cancel) 以 List<string> 给出隐藏列; 新铁路医保 (frmYB_NewGZRailway_MZ_Main/_MZ_Cancel) 以 ShowDialog() == OK 判断选中.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// PJ3 医保多条记录选择
    /// </summary>
    public class frmYB_GZCity_PJ3API_MultiRecChoose : jalmeDor.Ins.RENNERO.Gui.frmYB_GDSGS_Api_MultiRecChoose
    {
        /// <summary>
        /// p_lstHideColumns: 不显示的列名(可为 null)
        /// </summary>
        public void m_mthSetInfo(string p_strTitle, DataTable p_dtbData, List<string> p_lstHideColumns)
        {
            base.m_mthSetInfo(p_strTitle, p_dtbData, p_lstHideColumns == null ? null : p_lstHideColumns.ToArray());
        }
    }

    /// <summary>
    /// 新铁路医保多条记录选择: 选中一行时对话框结果为 OK
    /// </summary>
    public class frmYB_NewGZRailway_MultiRecChoose : jalmeDor.Ins.RENNERO.Gui.frmYB_GDSGS_Api_MultiRecChoose
    {
        public frmYB_NewGZRailway_MultiRecChoose()
        {
            this.FormClosing += new FormClosingEventHandler(this.frmYB_NewGZRailway_MultiRecChoose_FormClosing);
        }

        private void frmYB_NewGZRailway_MultiRecChoose_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DialogResult = (m_eumResultType == eumFormResultType.OK) ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
