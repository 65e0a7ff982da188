using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.Gui.Control;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径详细信息 (frmListCp "路径详细"): 路径 m_strCpId 的每个阶段一页 ctlCpDoctorShow,
    /// 列出该阶段的主要诊疗工作、重点医嘱、主要护理工作和病历文书.
    /// </summary>
    public class frmCpDoctorShow : frmMDI_Child_Base
    {
        /// <summary>路径编号</summary>
        public string m_strCpId = string.Empty;
        /// <summary>登记ID</summary>
        public string m_strRegisterID = string.Empty;

        private FlowLayoutPanel m_flpNodes;

        public frmCpDoctorShow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_flpNodes = new FlowLayoutPanel();
            this.m_flpNodes.Dock = DockStyle.Fill;
            this.m_flpNodes.AutoScroll = true;
            this.m_flpNodes.FlowDirection = FlowDirection.TopDown;
            this.m_flpNodes.WrapContents = false;
            this.m_flpNodes.BackColor = Color.White;
            this.ClientSize = new Size(820, 600);
            this.Controls.Add(this.m_flpNodes);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "临床路径详细信息";
            this.Load += new EventHandler(this.frmCpDoctorShow_Load);
        }

        private void frmCpDoctorShow_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strCpId))
            {
                return;
            }
            DataTable dtNode = null;
            DataTable dtTreat = null;
            DataTable dtOrder = null;
            DataTable dtNurse = null;
            DataTable dtEmr = null;
            try
            {
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objSvc = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                objSvc.m_lngGetCpNodeInfo(m_strCpId, out dtNode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objSvc.m_lngGetSimpleCpInfo(m_strCpId, out dtTreat, out dtOrder, out dtNurse, out dtEmr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Cp.Dict.Svc.clsCpDictQuerySvc操作异常，frmCpDoctorShow" + objEx.Message);
            }
            if (dtNode == null)
            {
                return;
            }
            this.m_flpNodes.Controls.Clear();
            for (int i = 0; i < dtNode.Rows.Count; i++)
            {
                string strNode = dtNode.Rows[i]["node_int"].ToString();
                ctlCpDoctorShow ctl = new ctlCpDoctorShow();
                ctl.intNode = i + 1;
                ctl.lblTitle.Text = dtNode.Rows[i]["nodedec_vchr"].ToString();
                ctl.Width = this.m_flpNodes.ClientSize.Width - 25;
                m_mthFill(ctl.lstViewTreat, dtTreat, "treatnodeno_int", strNode, "treatments_vchr");
                m_mthFill(ctl.lstViewOrder, dtOrder, "ordernodeno_int", strNode, "name_vchr");
                m_mthFill(ctl.lstViewNurse, dtNurse, "nursenodeno_int", strNode, "nurse_vchr");
                m_mthFill(ctl.m_lstEmr, dtEmr, "emrnodeno_int", strNode, "emrname_vchr");
                this.m_flpNodes.Controls.Add(ctl);
            }
        }

        /// <summary>
        /// 把明细表中属于该阶段的项目逐行加入列表
        /// </summary>
        private static void m_mthFill(ListView p_lsv, DataTable p_dt, string p_strNodeCol, string p_strNode, string p_strTextCol)
        {
            if (p_lsv == null || p_dt == null || !p_dt.Columns.Contains(p_strNodeCol) || !p_dt.Columns.Contains(p_strTextCol))
            {
                return;
            }
            foreach (DataRow dr in p_dt.Rows)
            {
                if (dr[p_strNodeCol].ToString() == p_strNode)
                {
                    p_lsv.Items.Add(dr[p_strTextCol].ToString());
                }
            }
        }
    }
}
