using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace Cp.Rpt.Gui
{
    /// <summary>
    /// 显示查询数据: 以取数语句与查询条件列表(见 clsCtl_XMLController)取数, 显示于表格
    /// </summary>
    public class frmShowData : Form
    {
        private string m_strSQL;
        private List<string> m_Lst;
        private DataGridView m_dgvData;

        public frmShowData(string p_strSQL, List<string> p_Lst)
        {
            m_strSQL = p_strSQL;
            m_Lst = p_Lst ?? new List<string>();
            this.m_dgvData = new DataGridView();
            this.m_dgvData.Dock = DockStyle.Fill;
            this.m_dgvData.ReadOnly = true;
            this.m_dgvData.AllowUserToAddRows = false;
            this.m_dgvData.AllowUserToDeleteRows = false;
            this.Controls.Add(this.m_dgvData);
            this.Text = "查询数据";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(800, 560);
            this.Load += new EventHandler(frmShowData_Load);
        }

        private void frmShowData_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strSQL))
            {
                MessageBox.Show("请先选择报表。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable dt = null;
            long lngRes = -1;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsRptXMLSvc>().m_lngGetData(m_strSQL, m_Lst, out dt);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsRptXMLSvc操作异常，" + objEx.Message);
            }
            if (lngRes < 0 || dt == null)
            {
                MessageBox.Show("查询数据失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_dgvData.DataSource = dt;
        }
    }
}
