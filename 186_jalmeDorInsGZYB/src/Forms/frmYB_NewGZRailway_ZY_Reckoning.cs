// 本窗体不在树中, 按调用处 (clsInsGZYBPublic.m_lngInsGZYBCharge_ZY, 参数 0337 启用新铁路医保时) 写出: 新铁路医保住院结算.
// 与同部件的新铁路医保窗体同一做法: 先选业务/待遇类型 (frmYB_NewGZRailway_ChooseType, 住院), 经 clsCtl_NewGZRailwayUtil 初始化接口,
// 以住院号查中心登记 (BIZC200301, 同住院取消窗体); 试算/结算用住院结算业务 BIZC131259 (取消窗体以 save_flag 3 作退费,
// 门诊以同一业务号的 save_flag 0/1 作试算/结算), 支付信息按基金归类 (同门诊窗体): 003/账户 -> m_dmlICSum, 999/现金 -> m_dmlCashSum, 其余 -> m_dmlAcctSum;
// 结算成功后记入医保收费表 (clsDcl_InsGZYB.m_lngSaveGTChargeInfo, 同旧铁路住院结算 frmYBCharge_GT).
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 新铁路医保住院结算
    /// </summary>
    public class frmYB_NewGZRailway_ZY_Reckoning : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 变量
        internal clsYBConnectParm_VO m_objYBConnParm;
        internal clsGTPatient_VO m_objPatientVo;
        internal decimal m_dmlICSum = 0;
        internal decimal m_dmlCashSum = 0;
        internal decimal m_dmlAcctSum = 0;

        private clsInsOutCharge_VO m_objInsOutChargeVO = null;
        private IntPtr pInterface = IntPtr.Zero;
        private string m_strCenterID = "620013";
        private string m_strBizType = string.Empty;
        private string m_strTreatmentType = string.Empty;
        private string m_strIndiID = string.Empty;
        private DataTable dtFee = new DataTable();
        #endregion

        #region 控件
        internal Label lblInPatientID;
        internal Label lblName;
        internal Label lblSerialNo;
        internal Label lblIndiID;
        internal TextBox txtTotalSum;
        internal TextBox txtAcctSum;
        internal TextBox txtICSum;
        internal TextBox txtCashSum;
        internal Button btnTry;
        internal Button btnCharge;
        internal Button btnDetail;
        internal Button btnClose;
        internal Label labLoading;
        #endregion

        public frmYB_NewGZRailway_ZY_Reckoning(clsYBConnectParm_VO p_objConnParm, clsInsOutCharge_VO p_objInsOutChargeVO)
        {
            InitializeComponent();
            m_objYBConnParm = p_objConnParm;
            m_objInsOutChargeVO = p_objInsOutChargeVO;
            m_objPatientVo = new clsGTPatient_VO();
            dtFee.Columns.Add("col1");
            dtFee.Columns.Add("col2");
            dtFee.Columns.Add("col3");
            dtFee.Columns.Add("col4");
        }

        private Label m_lblNew(string p_strText, int p_intX, int p_intY, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.Location = new Point(p_intX, p_intY);
            lbl.Size = new Size(p_intWidth, 20);
            this.Controls.Add(lbl);
            return lbl;
        }

        private TextBox m_txtNew(string p_strLabel, int p_intX, int p_intY)
        {
            m_lblNew(p_strLabel, p_intX, p_intY + 3, 90);
            TextBox txt = new TextBox();
            txt.ReadOnly = true;
            txt.Location = new Point(p_intX + 92, p_intY);
            txt.Size = new Size(150, 23);
            this.Controls.Add(txt);
            return txt;
        }

        private Button m_btnNew(string p_strText, int p_intX, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.Location = new Point(p_intX, 170);
            btn.Size = new Size(84, 30);
            btn.Click += p_evtClick;
            this.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labLoading = new Label();
            this.labLoading.Size = new Size(300, 36);
            this.labLoading.Location = new Point(110, 80);
            this.labLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.labLoading.BorderStyle = BorderStyle.FixedSingle;
            this.labLoading.BackColor = Color.LightYellow;
            this.labLoading.Visible = false;
            this.Controls.Add(this.labLoading);
            m_lblNew("住院号:", 12, 14, 60);
            this.lblInPatientID = m_lblNew("", 72, 14, 160);
            m_lblNew("姓名:", 262, 14, 50);
            this.lblName = m_lblNew("", 312, 14, 200);
            m_lblNew("登记流水号:", 12, 42, 80);
            this.lblSerialNo = m_lblNew("", 92, 42, 160);
            m_lblNew("个人编号:", 262, 42, 70);
            this.lblIndiID = m_lblNew("", 332, 42, 180);
            this.txtTotalSum = m_txtNew("费用总额:", 12, 76);
            this.txtAcctSum = m_txtNew("统筹支付:", 262, 76);
            this.txtICSum = m_txtNew("账户支付:", 12, 110);
            this.txtCashSum = m_txtNew("现金支付:", 262, 110);
            this.btnTry = m_btnNew("试算(&T)", 70, new EventHandler(this.btnTry_Click));
            this.btnCharge = m_btnNew("结算(&S)", 160, new EventHandler(this.btnCharge_Click));
            this.btnDetail = m_btnNew("明细(&D)", 250, new EventHandler(this.btnDetail_Click));
            this.btnClose = m_btnNew("关闭(&C)", 340, new EventHandler(this.btnClose_Click));
            this.btnCharge.Enabled = false;
            this.ClientSize = new Size(524, 214);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "铁路医保住院结算";
            this.Load += new EventHandler(this.frmYB_NewGZRailway_ZY_Reckoning_Load);
            this.ResumeLayout(false);
        }

        private void frmYB_NewGZRailway_ZY_Reckoning_Load(object sender, EventArgs e)
        {
            frmYB_NewGZRailway_ChooseType frm = new frmYB_NewGZRailway_ChooseType();
            frm.m_strFlag = 1;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                this.Close();
                return;
            }
            m_strBizType = frm.m_strBizType;
            m_strTreatmentType = frm.m_strTreatmentType;
            m_strCenterID = frm.m_strCenterID;
            this.Text += "  -- " + frm.m_strYBTypeName;

            m_objPatientVo.m_strHospcode = m_objYBConnParm.GZRail_Hosp_ID;
            m_objPatientVo.m_strEmpNo = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            m_objPatientVo.m_strEmpName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_objPatientVo.m_strDoctorID = m_objInsOutChargeVO.m_strDoctorID;
            m_objPatientVo.m_strDoctorName = m_objInsOutChargeVO.m_strDoctorName;
            m_objPatientVo.m_strPatientId = m_objInsOutChargeVO.m_strZyh;
            m_objPatientVo.m_strRegisterId = m_objInsOutChargeVO.m_strRegisterID;
            lblInPatientID.Text = m_objInsOutChargeVO.m_strZyh;
            lblName.Text = m_objInsOutChargeVO.m_strPatientName;
            txtTotalSum.Text = m_objInsOutChargeVO.m_decTotalMny.ToString("0.00");

            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!clsCtl_NewGZRailwayUtil.m_mthInit(m_objYBConnParm, out pInterface))
                {
                    btnTry.Enabled = false;
                    return;
                }
                m_mthGetRegisterInfo();
            }
            catch (Exception ex)
            {
                btnTry.Enabled = false;
                MessageBox.Show("铁路医保接口初始化失败: " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 以住院号查中心的入院登记 (未结算的一条)
        /// </summary>
        private void m_mthGetRegisterInfo()
        {
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC200301") < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_id", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "from_date", m_objInsOutChargeVO.m_datInHjalririaDate.ToString("yyyy-MM-dd"));
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "to_date", DateTime.Now.ToString("yyyy-MM-dd"));
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "biz_type", m_strBizType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_flag", "1");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fin_flag", "all");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "exec_flag", "all");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "arg_name", "patient_id");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "arg_value", m_objInsOutChargeVO.m_strZyh);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_strTreatmentType);
            if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            StringBuilder sb = new StringBuilder(5000);
            if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "info") > 0 && clsCtl_NewGZRailwayUtil.getrowcount(pInterface) > 0)
            {
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_no", sb);
                m_objPatientVo.m_strSerialNo = sb.ToString().Trim();
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "indi_id", sb);
                m_strIndiID = sb.ToString().Trim();
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "name", sb);
                m_objPatientVo.m_strName = sb.ToString().Trim();
                lblSerialNo.Text = m_objPatientVo.m_strSerialNo;
                lblIndiID.Text = m_strIndiID;
            }
            else
            {
                btnTry.Enabled = false;
                MessageBox.Show("医保中心没有该病人的入院登记信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 试算 (p_strSaveFlag "0") 或结算 ("1")
        /// </summary>
        private bool m_blnCompute(string p_strSaveFlag)
        {
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131259") < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return false;
            }
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "save_flag", p_strSaveFlag);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", m_objPatientVo.m_strSerialNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_strTreatmentType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "indi_id", m_strIndiID);
            if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return false;
            }

            decimal decICSum = 0, decCashSum = 0, decAcctSum = 0;
            dtFee.Rows.Clear();
            StringBuilder sb = new StringBuilder(5000);
            clsCtl_NewGZRailwayUtil.setresultset(pInterface, "payinfo");
            int intRows = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
            for (int i = 0; i < intRows; i++)
            {
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fund_id", sb);
                string strFundID = sb.ToString().Trim();
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fund_name", sb);
                string strFundName = sb.ToString().Trim();
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "real_pay", sb);
                string strRealPay = sb.ToString().Trim();
                decimal decPay = clsInsPublic.m_decConvertObjToDecimal(strRealPay);
                string strKey = string.IsNullOrEmpty(strFundID) ? strFundName : strFundID;
                if (strKey == "003" || strKey == "acct_pay_com" || strKey == "acct_pay_own")
                {
                    decICSum += decPay;
                }
                else if (strKey == "999" || strKey == "cash_pay_com" || strKey == "cash_pay_own")
                {
                    decCashSum += decPay;
                }
                else
                {
                    decAcctSum += decPay;
                }
                dtFee.Rows.Add(strKey, string.IsNullOrEmpty(strFundID) ? clsCtl_NewGZRailwayUtil.m_strFundName(strFundName) : strFundName, strRealPay, m_objPatientVo.m_strSerialNo);
                clsCtl_NewGZRailwayUtil.nextrow(pInterface);
            }
            m_dmlICSum = decICSum;
            m_dmlCashSum = decCashSum;
            m_dmlAcctSum = decAcctSum;
            txtICSum.Text = decICSum.ToString("0.00");
            txtCashSum.Text = decCashSum.ToString("0.00");
            txtAcctSum.Text = decAcctSum.ToString("0.00");
            return true;
        }

        private void btnTry_Click(object sender, EventArgs e)
        {
            m_mthShowLoading("正在试算...");
            try
            {
                btnCharge.Enabled = m_blnCompute("0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            m_mthHideLoading();
        }

        private void btnCharge_Click(object sender, EventArgs e)
        {
            bool blnRes = false;
            m_mthShowLoading("正在结算...");
            try
            {
                blnRes = m_blnCompute("1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            m_mthHideLoading();
            if (!blnRes)
            {
                return;
            }
            clsGTCharge_VO objChargeVo = new clsGTCharge_VO();
            objChargeVo.m_strRegisterId = m_objPatientVo.m_strRegisterId;
            objChargeVo.m_dmlTotalSum = m_dmlICSum + m_dmlCashSum + m_dmlAcctSum;
            objChargeVo.m_dmlAcctSum = m_dmlAcctSum;
            objChargeVo.m_dmlCashPay = m_dmlCashSum;
            objChargeVo.m_dmlAccountPay = m_dmlICSum;
            objChargeVo.m_strSerialNo = m_objPatientVo.m_strSerialNo;
            objChargeVo.m_strCreateemp = base.LoginInfo.m_strEmpID;
            new clsDcl_InsGZYB().m_lngSaveGTChargeInfo(objChargeVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            this.DialogResult = DialogResult.OK;
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (dtFee.Rows.Count > 0)
            {
                new frmYB_NewGZRailway_FeeDetail(dtFee).ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 等待信息
        internal void m_mthShowLoading(string p_strMsg)
        {
            labLoading.Text = p_strMsg;
            labLoading.BringToFront();
            labLoading.Show();
            this.Enabled = false;
            this.Update();
        }

        internal void m_mthHideLoading()
        {
            labLoading.Hide();
            this.Enabled = true;
        }
        #endregion
    }
}
