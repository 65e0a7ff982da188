using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 收费员日结: the logged-in cashier's charges not yet balanced are shown (查询), and 日结 balances them at the database
    /// time (Opd.Charge.Rpt.Svc clsSvc_ChargeReport_Update.m_lngOPDayReckoning: recflag_int 1, recdate_dat, recemp_chr), then
    /// shows that balance. The report (DataWindow) is filled by clsCtl_RptOPReckoningEmp.m_mthEmpDayReckoning. The cashier
    /// reports (门诊收费员交款报表, 收费员资金日报表) count only balanced charges.
    /// </summary>
    public class frmRptOPReckoningEmp : frmDataWindowReportBase
    {
        private readonly Label lblEmp = new Label();
        private readonly Label lblState = new Label();
        private readonly Button btnReckoning = new Button();

        /// <summary>The last balance time shown, as the service wrote it (yyyy-MM-dd HH:mm:ss); empty before a balance.</summary>
        public string m_strLastRecDate = string.Empty;

        public frmRptOPReckoningEmp()
            : base()
        {
            this.Text = "门诊收费员日结报表";
            LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            DataWindowObject = "d_op_reckoningemp";

            lblEmp.Location = new Point(8, 12);
            lblEmp.AutoSize = true;
            lblState.Location = new Point(8, 40);
            lblState.Size = new Size(220, 60);
            btnReckoning.Text = "日结(&R)";
            btnReckoning.Location = new Point(8, 150);
            btnReckoning.Size = new Size(100, 30);
            btnReckoning.Click += new EventHandler(btnReckoning_Click);
            btnQuery.Text = "查询(&Q)";
            btnQuery.Click += new EventHandler(btnQuery_Click);
            pnlQueryBox.Controls.Add(lblEmp);
            pnlQueryBox.Controls.Add(lblState);
            pnlQueryBox.Controls.Add(btnReckoning);
            this.Load += new EventHandler(frmRptOPReckoningEmp_Load);
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_RptOPReckoningEmp();
            this.objController.Set_GUI_Apperance(this);
        }

        private string m_strEmpID
        {
            get { return clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR; }
        }

        private void frmRptOPReckoningEmp_Load(object sender, EventArgs e)
        {
            lblEmp.Text = "日结人员: " + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            m_mthShowUnbalanced();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            m_mthShowUnbalanced();
        }

        /// <summary>The cashier's charges not yet balanced.</summary>
        public void m_mthShowUnbalanced()
        {
            m_mthShow(false, new List<string>());
            lblState.Text = "未日结收费: " + ((clsCtl_RptOPReckoningEmp)objController).m_intCharCount + " 张发票";
        }

        private void m_mthShow(bool p_blnIsRec, List<string> p_lstRecTime)
        {
            ((clsCtl_RptOPReckoningEmp)objController).m_mthEmpDayReckoning(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                m_strEmpID, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR, p_blnIsRec, p_lstRecTime, "",
                new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<string>(),
                new List<string>(), DataWindowControl, new List<string>());
        }

        private void btnReckoning_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定日结 " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " 以前未日结的收费？", "日结", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            m_mthReckoning();
        }

        /// <summary>
        /// Balances the cashier's unbalanced charges at this moment (the balance time is the one given, so the balance can be
        /// read back by it) and returns the service's result.
        /// </summary>
        public long m_lngReckoning()
        {
            Inf_clsSvc_ChargeReport_Update objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Update>();
            string strRecDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            long lngRes = objSvc.m_lngOPDayReckoning(false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strEmpID, strRecDate);
            if (lngRes > 0)
            {
                m_strLastRecDate = strRecDate;
            }
            return lngRes;
        }

        private void m_mthReckoning()
        {
            m_mthShowUnbalanced();
            if (((clsCtl_RptOPReckoningEmp)objController).m_intCharCount == 0)
            {
                MessageBox.Show("没有需要日结的收费。", "日结", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_lngReckoning() > 0)
            {
                m_mthShow(true, new List<string> { m_strLastRecDate });
                lblState.Text = "日结时间: " + m_strLastRecDate + "\n日结发票: " + ((clsCtl_RptOPReckoningEmp)objController).m_intCharCount + " 张";
                MessageBox.Show("日结成功。", "日结", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("日结失败。", "日结", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
