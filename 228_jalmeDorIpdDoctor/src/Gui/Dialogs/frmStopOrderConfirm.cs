using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 停用项目医嘱处理: 列出病人未停医嘱中收费项目已停用或药品已停药的医嘱(m_lngGetOrderStopSignByRegisterId),
    /// 勾选后停止(或新开未提交的作删除).
    /// </summary>
    public class frmStopOrderConfirm : Form
    {
        public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = null;
        public jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo = null;
        /// <summary>为真时新开/停用的医嘱不列出(同医嘱录入界面的设置)</summary>
        public bool m_blStopControl = false;
        /// <summary>为真时缺药的药品医嘱不列出</summary>
        public bool m_blDeableMedControl = false;

        private string m_strRegisterID;
        private ListView m_lsvOrder;

        public frmStopOrderConfirm(string p_strRegisterID)
        {
            m_strRegisterID = p_strRegisterID;
            this.Text = "停用项目医嘱处理";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(560, 340);
            m_lsvOrder = new ListView();
            m_lsvOrder.View = View.Details;
            m_lsvOrder.CheckBoxes = true;
            m_lsvOrder.FullRowSelect = true;
            m_lsvOrder.GridLines = true;
            m_lsvOrder.Dock = DockStyle.Fill;
            m_lsvOrder.Columns.Add("医嘱ID", 120);
            m_lsvOrder.Columns.Add("状态", 60);
            m_lsvOrder.Columns.Add("原因", 300);
            Panel pnl = new Panel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 36;
            Button cmdStop = new Button();
            cmdStop.Text = "停止(&S)";
            cmdStop.Location = new Point(380, 6);
            cmdStop.Click += new EventHandler(m_cmdStop_Click);
            Button cmdClose = new Button();
            cmdClose.Text = "关闭(&C)";
            cmdClose.Location = new Point(466, 6);
            cmdClose.DialogResult = DialogResult.Cancel;
            pnl.Controls.Add(cmdStop);
            pnl.Controls.Add(cmdClose);
            this.Controls.Add(m_lsvOrder);
            this.Controls.Add(pnl);
            this.CancelButton = cmdClose;
            this.Load += new EventHandler(frmStopOrderConfirm_Load);
        }

        private void frmStopOrderConfirm_Load(object sender, EventArgs e)
        {
            m_lsvOrder.Items.Clear();
            DataTable dtbSign = null;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            objDcl.m_lngGetOrderStopSignByRegisterId(m_strRegisterID, out dtbSign, 0);
            if (dtbSign == null) return;
            List<string> lstID = new List<string>();
            foreach (DataRow dr in dtbSign.Rows)
            {
                string strOrderID = dr["orderid_chr"].ToString().Trim();
                string strStatus = dr["STATUS_INT"].ToString().Trim();
                string strReason = "";
                if ((strStatus.Equals("0") || dr["IFSTOP_INT"].ToString().Trim().Equals("1")) && !m_blStopControl)
                {
                    strReason = "收费项目已停用";
                }
                if (!m_blDeableMedControl && dr["ITEMSRCTYPE_INT"].ToString().Trim().Equals("1") && dr["IPNOQTYFLAG_INT"].ToString().Trim().Equals("1"))
                {
                    strReason = "药品已停药(缺药)";
                }
                if (strReason == "" || lstID.Contains(strOrderID)) continue;
                lstID.Add(strOrderID);
                ListViewItem lvi = new ListViewItem(strOrderID);
                lvi.SubItems.Add(strStatus == "0" ? "新开" : "执行");
                lvi.SubItems.Add(strReason);
                lvi.Tag = strStatus;
                lvi.Checked = true;
                m_lsvOrder.Items.Add(lvi);
            }
        }

        private void m_cmdStop_Click(object sender, EventArgs e)
        {
            List<string> lstStop = new List<string>();
            List<string> lstDelete = new List<string>();
            foreach (ListViewItem lvi in m_lsvOrder.Items)
            {
                if (!lvi.Checked) continue;
                if ((string)lvi.Tag == "0") lstDelete.Add(lvi.Text);
                else lstStop.Add(lvi.Text);
            }
            if (lstStop.Count == 0 && lstDelete.Count == 0) return;
            long lngRes = 1;
            if (lstDelete.Count > 0)
            {
                clsDcl_CommitOrder objCommit = new clsDcl_CommitOrder();
                lngRes = objCommit.m_lngDclDeleteOrder(lstDelete.ToArray());
            }
            if (lngRes > 0 && lstStop.Count > 0)
            {
                clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                lngRes = objDcl.m_lngDclStopOrder(lstStop.ToArray(), clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName, new Dictionary<int, decimal>());
            }
            if (lngRes > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("处理失败!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
