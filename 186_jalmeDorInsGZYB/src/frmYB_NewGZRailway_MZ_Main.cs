/*
 * Runs outpatient settlement for railway medical insurance as an MDI child form that drives an
 * external interface through the handle pInterface. On load it prepares the controller and the
 * interface handle. A card read or an ID number entered with Enter then calls m_blnGetPersonInfo,
 * which fills the patient fields, lets the user pick among several matches or special
 * applications, and opens diagnosis selection. m_mthCompute sends a header and one row per grid
 * item, reads the payment rows into dtFee and splits them into IC-card, cash and railway amounts.
 * A trial only shows the detail; a charge, or manual amounts via btnDir, sets YBAcctSum and ICSum
 * and returns DialogResult.OK. Every interface exchange follows the same order: start, put, run,
 * setresultset, then getbyname and nextrow for each row.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using VBA = Microsoft.VisualBasic;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    public partial class frmYB_NewGZRailway_MZ_Main : frmMDI_Child_Base
    {
        clsInsGZYBPublic objPublic = new clsInsGZYBPublic();

        internal string m_strIDCardNo = string.Empty;         //患者身份证号
        internal string m_strPatientId = "";                  //患者卡社ID
        /// <summary>
        /// Sent as both oper_centerid and center_id in every request this form builds.
        /// </summary>
        internal string m_strCenterID = "620013";             //中心ID
        /// <summary>
        /// Sent as biz_type in the card, person and settlement requests. The code shown here only
        /// reads it.
        /// </summary>
        internal string m_strBizType = string.Empty;          //业务类型(C1:缴费记账;C2:取消记账)
        /// <summary>
        /// Sent as treatment_type in the person and settlement requests. It is replaced by the
        /// chosen special application's treatment type when one exists.
        /// </summary>
        internal string m_strTreatmentType = string.Empty;    //待遇类型
        /// <summary>
        /// Set to "0" whenever a single person is resolved, or to the chosen special application's
        /// serial. Sent as serial_apply in the settlement header.
        /// </summary>
        string m_strSerialApply = string.Empty;               //业务申请序列号
        /// <summary>
        /// Sent both in the settlement header and in every fee row.
        /// </summary>
        internal string RecipeNo = "";                        //处方号

        #region 铁路医保
        /// <summary>
        /// Handle returned by m_mthInit during Load. Every start, put, run and result call in this
        /// form goes through it.
        /// </summary>
        private IntPtr pInterface = IntPtr.Zero;
        private StringBuilder ErrInfo = new StringBuilder(5000);
        /// <summary>
        /// Card number read from the icinfo result set, exposed through ICNo.
        /// </summary>
        private string strICNo = "";
        private string ICFlag = "-1";
        /// <summary>
        /// Holds the insr_code field of the selected person record.
        /// </summary>
        private string YBCardNo = "";
        internal string OperNo = "";
        internal string OperName = "";
        internal string DoctorNo = "";
        internal string DoctorName = "";
        /// <summary>
        /// Payment breakdown of the last successful settlement: fund id, fund name, paid amount and
        /// serial number. Its four columns are added in Load, only when interface init succeeds. It
        /// is passed to the detail form.
        /// </summary>
        private DataTable dtFee = new DataTable();
        /// <summary>
        /// Cash and other-fund totals, reset at the start of each settlement and summed from the
        /// payinfo rows.
        /// </summary>
        internal decimal decCashSum = 0, decOtherSum = 0;
        /// <summary>
        /// IC-card amount, set either by m_mthCompute from the payinfo rows or by btnDir from the
        /// manual entry.
        /// </summary>
        private decimal decICSum = 0;
        #endregion

        #region 广州新铁路医保
        //保存交易日志的目录
        private string YBLogDir = @"D:\Code";
        //调用方传入的待结算项目
        public ArrayList ChargeItemArr = null;

        /// <summary>
        /// 医保结算业务四舍五入方式
        /// </summary>
        public string RoundingCode = string.Empty;

        /// <summary>
        /// 医保连接须授权参数VO
        /// </summary>
        public clsYBConnectParm_VO YBConnParm_VO = null;

        /// <summary>
        /// 医保总金额
        /// </summary>
        internal decimal YBTotalSum = 0;

        /// <summary>
        /// 医保统筹支付
        /// </summary>
        internal decimal YBAcctSum = 0;

        /// <summary>
        /// 医保流水号
        /// </summary>
        internal string strSerialNo = "";
        #endregion

        /// <summary>
        /// Builds the designer controls only. The interface handle and dtFee columns are prepared
        /// later, in Load.
        /// </summary>
        public frmYB_NewGZRailway_MZ_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load and btnDiag_Click cast objController to clsCtl_NewGZRailWay_MZ, so the controller
        /// created here must be the one in place when they run.
        /// </summary>
        public override void CreateController()
        {
            // 创建Controller
            objController = new clsCtl_NewGZRailWay_MZ();

            // 设置Controller关联的界面
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// IC-card amount from the last charge or manual entry. It stays 0 until one of them runs.
        /// </summary>
        public decimal ICSum
        {
            get
            {
                return decICSum;
            }
        }

        /// <summary>
        /// Card number from the last successful card read. It is empty if the user only typed an ID
        /// number.
        /// </summary>
        public string ICNo
        {
            get
            {
                return strICNo;
            }
        }

      
        /// <summary>
        /// Settles the grid items through transaction BIZC131104. p_intType becomes save_flag: 0 is
        /// a trial that only shows the detail, 1 is a charge that sets YBAcctSum and closes with
        /// OK. With an empty grid nothing is sent.
        /// </summary>
        private void m_mthCompute(int p_intType)
        {
            // Totals are reset before any check, so a rejected or failed attempt leaves them at 0
            // rather than at the previous result.
            decICSum = 0;
            decCashSum = 0;
            decOtherSum = 0;

            // Header fields go into row 1. The fee loop then reuses i as the 1-based row number
            // for each grid row.
            int i = 1;
            StringBuilder sb = new StringBuilder(5000);
            if (dgvItem.Rows.Count > 0)
            {
                // The diagnosis code is read from txtDiag.Tag and its name from txtDiag.Text.
                // Without a code the transaction is not started.
                if (txtDiag.Tag == null || txtDiag.Tag.ToString() == "")
                {
                    MessageBox.Show("请选择诊断", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A negative return from any interface call means failure. The interface's error
                // text is shown and the method stops.
                if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131104") < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    return;
                }
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "oper_centerid", m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "oper_hjalririaid", YBConnParm_VO.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "oper_staffid", LoginInfo.m_strEmpNo);

                clsCtl_NewGZRailwayUtil.put(pInterface, i, "center_id", m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "indi_id", lblPersonNo.Text.Trim());
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "biz_type", m_strBizType);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "treatment_type", m_strTreatmentType);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "reg_staff", this.OperNo);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "reg_man", this.OperName);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "diagnose_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "diagnose", txtDiag.Tag.ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "in_disease_name", txtDiag.Text.Trim());
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "save_flag", p_intType.ToString());

                // Both last_balance here and cash_money below carry the account balance text shown
                // in lblAcctSum.
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "last_balance", lblAcctSum.Text.Trim());
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "recipe_no", RecipeNo);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "doctor_name", DoctorName);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "doctor_no", DoctorNo);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "serial_apply", m_strSerialApply);
                clsCtl_NewGZRailwayUtil.put(pInterface, i, "cash_money", lblAcctSum.Text.Trim());

                // Switches the put target to the feeinfo set. Grid row h is written as row h+1,
                // and every cell read here must hold a non-null value.
                clsCtl_NewGZRailwayUtil.setresultset(pInterface, "feeinfo");
                for (int h = 0; h < dgvItem.Rows.Count; h++)
                {
                    i = h + 1;
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "medi_item_type", dgvItem.Rows[h].Cells["colYbCateCode"].Value.ToString());
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "item_code", dgvItem.Rows[h].Cells["colYbCode"].Value.ToString());
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "his_item_code", dgvItem.Rows[h].Cells["colYbCode"].Value.ToString());
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "his_item_name", dgvItem.Rows[h].Cells["colXmmc"].Value.ToString());                                        
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "fee_date", System.DateTime .Now.ToString("yyyy-MM-dd"));
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "dosage", dgvItem.Rows[h].Cells["colSl"].Value.ToString());
                    clsCtl_NewGZRailwayUtil .put(pInterface,i,"price", dgvItem.Rows[h].Cells["colDj"]  .Value.ToString());
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "Money", dgvItem.Rows[h].Cells["colJe"].Value.ToString());
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "input_staff", this.OperNo);
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "input_man", this.OperName);
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "input_date", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "recipe_no", RecipeNo);
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "doctor_name", DoctorName);
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "doctor_no", DoctorNo);
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "stat_type", dgvItem.Rows[h].Cells["colChargeTypeID2"].Value.ToString());
                    // Both serial fields carry the 1-based row number; for example, the third grid
                    // row sends "3".
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "opp_serial_fee", i.ToString());
                    clsCtl_NewGZRailwayUtil.put(pInterface, i, "hos_serial", i.ToString());
                }

                // Submits the whole request. On failure dtFee still holds the previous breakdown,
                // because it is cleared only after a successful run.
                if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    return;
                }
                // Collects the railway share: every payment row that falls into neither the
                // IC-card nor the cash bucket.
                decimal decICUseSum = 0;

                // Cleared before refilling, so the detail form never mixes two settlements.
                dtFee.Rows.Clear();
                string fund_id = "", fund_name = "", real_pay = "";
                // The serial number from bizinfo is also copied into the fourth column of every
                // payment row.
                clsCtl_NewGZRailwayUtil.setresultset(pInterface, "bizinfo");
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_no", sb);
                strSerialNo = sb.ToString().Trim();

                clsCtl_NewGZRailwayUtil.setresultset(pInterface, "payinfo");
                long Res_ShowCount = 0;
                // Each payinfo row is read field by field, then the cursor moves on with nextrow.
                Res_ShowCount = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);//show response info
                for (int z = 0; z < Res_ShowCount; z++)
                {
                    // Layout matches dtFee's four columns: id, name, amount, serial.
                    string[] str1 = new string[4];

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fund_id", sb);
                    fund_id = sb.ToString();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fund_name", sb);
                    fund_name = sb.ToString();
                    // The response comes in two shapes. Either fund_id carries a code, or fund_id
                    // is empty and fund_name carries a key that m_strFundName turns into a display
                    // name.
                    if (!string.IsNullOrEmpty(fund_id))
                    {
                        str1[0] = fund_id;
                        str1[1] = fund_name;
                    }
                    else
                    {
                        str1[0] = fund_name;
                        str1[1] = clsCtl_NewGZRailwayUtil.m_strFundName(fund_name);
                    }
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "real_pay", sb);
                    real_pay = sb.ToString();
                    str1[2] = real_pay;
                    str1[3] = strSerialNo;

                    // Bucketing example: rows 003 paying 30, 999 paying 20 and any other id paying
                    // 50 give decICSum 30, decCashSum 20, and decOtherSum and decICUseSum 50.
                    if (!string.IsNullOrEmpty(fund_id))
                    {
                        if (fund_id == "003")//if pay style is second acct
                        {
                            decICSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                        }
                        else if (fund_id == "999")//fund[13]capital account
                        {
                            decCashSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                        }
                        else
                        {
                            decOtherSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                            decICUseSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                        }
                    }
                    else
                    {
                        // Without a fund id, the acct_pay keys count as IC card and the cash_pay
                        // keys count as cash. Every other key counts toward the railway share.
                        if (fund_name == "acct_pay_com" || fund_name == "acct_pay_own")//if pay style is second acct
                        {
                            decICSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                        }
                        else if (fund_name == "cash_pay_com" || fund_name == "cash_pay_own")//if pay style is cash
                        {
                            decCashSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                        }
                        else //if pay style is else
                        {
                            decOtherSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                            decICUseSum += clsInsPublic.m_decConvertObjToDecimal(real_pay);
                        }
                    }

                    dtFee.Rows.Add(str1);
                    clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                }

                // With no payinfo rows the amount boxes keep their old text and nothing further
                // happens.
                if (dtFee.Rows.Count > 0)
                {
                    // A negative railway share is shown and used as 0.
                    if (decICUseSum < 0)
                    {
                        decICUseSum = 0;
                    }
                    txtRailPay.Text = decICUseSum.ToString();
                    txtICSum.Text = decICSum.ToString();

                    if (p_intType == 0)//TRY 1
                    {
                        btnDetail_Click(null, null);
                    }
                    else if (p_intType == 1)//TRY 2
                    {
                        btnDetail_Click(null, null);
                        // The computed railway share may not exceed the total the caller passed
                        // in.
                        if (decICUseSum > YBTotalSum)
                        {
                            MessageBox.Show("铁路垫支计算金额不正确，不能大于实际总金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // When cash is involved, the railway share becomes the remainder of the
                        // total. For example, YBTotalSum 120 minus IC 30 minus cash 20 gives 70.
                        if (decCashSum > 0)
                        {
                            decICUseSum = YBTotalSum - decICSum - decCashSum;
                        }
                        YBAcctSum = decICUseSum;

                        // On a modally shown form, setting DialogResult closes it. The caller can
                        // then read YBAcctSum and ICSum.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }            
        }

        /// <summary>
        /// Order matters here: the controller is readied first, then the preset ID number is shown,
        /// then the interface handle is created.
        /// </summary>
        private void frmYB_GZRailway_Load(object sender, EventArgs e)
        {
            // RoundingCode is read from system parameter "0016" for the current hjalriria.
            RoundingCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            #region 铁路医保

            //医保接口初始化
            ((clsCtl_NewGZRailWay_MZ)objController).m_mthYB_GZReady();

            txtIDCardNo.Text = m_strIDCardNo;
            Cursor = Cursors.WaitCursor;

            // Only a successful init adds dtFee's columns and leaves a usable pInterface.
            if (clsCtl_NewGZRailwayUtil.m_mthInit(YBConnParm_VO, out pInterface))
            {
                dtFee.Columns.Add("col1");
                dtFee.Columns.Add("col2");
                dtFee.Columns.Add("col3");
                dtFee.Columns.Add("col4");
            }
            Cursor = Cursors.Default;

            #endregion
        }

        /// <summary>
        /// F1 runs a trial directly; F2 and F3 reuse the charge and detail handlers; F4 opens
        /// diagnosis selection; Escape closes the form.
        /// </summary>
        private void frmYB_GZRailway_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)//try 1
            {
                try
                {
                    m_mthCompute(0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (e.KeyCode == Keys.F2)//TRY 2
            {
                btnCharge_Click(null, null);
            }
            else if (e.KeyCode == Keys.F3)
            {
                btnDetail_Click(null, null);
            }
            else if (e.KeyCode == Keys.F4)
            {
                btnDiag_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnCompute_Click(object sender, EventArgs e)
        {
            // The overlay disables the form. Hiding it after the catch re-enables the form even
            // when the settlement throws.
            m_mthShowLoading("正在试算...");
            try
            {
                this.m_mthCompute(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            m_mthHideLoading();
        }

        private void btnCharge_Click(object sender, EventArgs e)
        {
            m_mthShowLoading("正在计算...");
            try
            {
                // A charge is the same transaction with save_flag 1. On success it closes the form
                // with OK.
                this.m_mthCompute(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            m_mthHideLoading();
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Also called from m_mthCompute right after a successful settlement, so both trial and
            // charge show the breakdown.
            if (dtFee.Rows.Count > 0)
            {
                frmYB_NewGZRailway_FeeDetail frmDetail = new frmYB_NewGZRailway_FeeDetail(this.dtFee);
                frmDetail.ShowDialog();
            }
            else
            {
                MessageBox.Show("没有明细信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            #region 铁路医保
            // The card reader port is 1 when GZRail_Com1 is "1", and 2 for any other value. A port
            // failure returns before the overlay is shown.
            try
            {
                if (YBConnParm_VO.GZRail_Com1.Trim() == "1" )
                {
                    if (clsCtl_NewGZRailwayUtil.set_ic_commport(pInterface, 1) < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                        return;
                    }
                }
                else
                {
                    if (clsCtl_NewGZRailwayUtil.set_ic_commport(pInterface, 2) < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                        return;
                    }
                }

                m_mthShowLoading("正在读卡...");

                // Transaction BIZC200900 reads the card. Its icinfo set supplies the card number,
                // which then drives the person lookup.
                if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC200900") < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    m_mthHideLoading();
                    return;
                }
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", YBConnParm_VO.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", LoginInfo.m_strEmpNo);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "biz_type", m_strBizType);
                if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    m_mthHideLoading();
                    return;
                }

                StringBuilder sb = new StringBuilder(5000);

                clsCtl_NewGZRailwayUtil.setresultset(pInterface, "icinfo");
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "card_no", sb);
                strICNo = sb.ToString();
                txtICNo.Text = sb.ToString();

                m_mthShowLoading("正在获取人员信息...");
                // Looks up the person by the card number just read; the result flag is not checked
                // here.
                m_blnGetPersonInfo("iccardno", strICNo);
                m_mthHideLoading();
            }
            catch (Exception ex)
            {
                m_mthHideLoading();
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// Queries person data through BIZC131101 with one search key: iccardno, idcard or indi_id.
        /// Returns false on interface failure, cancellation or a missing special application.
        /// Returns true otherwise, including when nothing is found.
        /// </summary>
        private bool m_blnGetPersonInfo(string p_strParaName, string p_strParaValue)
        {
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131101") < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return false;
            }
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", YBConnParm_VO.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, p_strParaName, p_strParaValue);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID); 
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "biz_type", m_strBizType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_id", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_strTreatmentType);

            long ret = clsCtl_NewGZRailwayUtil.run(pInterface);
            if (ret < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return false;
            }

            ArrayList arrRecords = new ArrayList();
            StringBuilder sb = new StringBuilder(5000);
            // A positive return means the personinfo set exists. Without it the method falls
            // through to the "not found" message.
            if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "personinfo") > 0)
            {
                int rowCount = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
                for (int i = 0; i < rowCount; i++)
                {
                    // Field order here fixes the column order of the choice table and the label
                    // assignments further down.
                    string[] str = new string[9];

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "indi_id", sb);
                    str[0] = sb.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "insr_code", sb);
                    str[1] = sb.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "name", sb);
                    str[2] = sb.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "sex", sb);
                    string sex = "";
                    // Codes 1, 2 and 9 become text. Any other value is shown as returned.
                    switch (sb.ToString().Trim())
                    {
                        case "1":
                            sex = "男";
                            break;
                        case "2":
                            sex = "女";
                            break;
                        case "9":
                            sex = "未说明";
                            break;
                        default:
                            sex = sb.ToString().Trim();
                            break;
                    }
                    str[3] = sex;
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "idcard", sb);
                    str[4] = sb.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "pers_name", sb);
                    str[5] = sb.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "official_name", sb);
                    str[6] = sb.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "corp_name", sb);
                    str[7] = sb.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "last_balance", sb);
                    str[8] = sb.ToString().Trim();

                    arrRecords.Add(str);
                    clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                }
                string[] selectperson = null;
                if (arrRecords.Count == 0)
                {
                    MessageBox.Show("没找到满足条件的信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                // Several matches: the user picks one, and the lookup repeats by that person's
                // indi_id. The repeated call then takes the single-record branch, including
                // special-application selection and filling the labels.
                if (arrRecords.Count > 1)
                {
                    DataTable dtblMul = new DataTable();
                    dtblMul.Columns.Add("个人编号", typeof(string));
                    dtblMul.Columns.Add("保险号", typeof(string));
                    dtblMul.Columns.Add("姓名", typeof(string));
                    dtblMul.Columns.Add("性别", typeof(string));
                    dtblMul.Columns.Add("身份证号码", typeof(string));
                    dtblMul.Columns.Add("人员类别名称", typeof(string));
                    dtblMul.Columns.Add("公务员级别名称", typeof(string));
                    dtblMul.Columns.Add("参保人单位名称", typeof(string));
                    dtblMul.Columns.Add("个人帐户余额", typeof(string));
                    foreach (string[] strArr in arrRecords)
                    {
                        dtblMul.Rows.Add(strArr);
                    }
                    frmYB_NewGZRailway_MultiRecChoose frmMulChoose = new frmYB_NewGZRailway_MultiRecChoose();
                    frmMulChoose.m_mthSetInfo("请选择人员信息", dtblMul, null);
                    if (frmMulChoose.ShowDialog() == DialogResult.OK)
                    {
                        foreach (string[] strArr in arrRecords)
                        {
                            if (strArr[0] == frmMulChoose.m_drwSelectRow["个人编号"].ToString())
                            {
                                m_blnGetPersonInfo("indi_id", strArr[0]);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("业务取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    // Reset before checking special applications, so a person without one is
                    // settled with serial_apply "0".
                    m_strSerialApply = "0";

                    //在人员信息中若人员为特病人，即医保系统中医保住院登记了的，需对应该业务情况选择相应的状态
                    int spcnt = clsCtl_NewGZRailwayUtil.setresultset(pInterface, "spinfo");
                    if (spcnt > 0)
                    {
                        int sprowCount = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
                        if (sprowCount > 0)
                        {
                            ArrayList arrRecordssp = new ArrayList();
                            for (int i = 0; i < sprowCount; i++)
                            {
                                string[] strsp = new string[12];

                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_apply", sb);
                                strsp[0] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "biz_type", sb);
                                strsp[1] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "biz_name", sb);
                                strsp[2] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "apply_content_name", sb);
                                strsp[3] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "treatment_type", sb);
                                strsp[4] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "treatment_name", sb);
                                strsp[5] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "admit_effect", sb);
                                strsp[6] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "admit_date", sb);
                                strsp[7] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "disease", sb);
                                strsp[8] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "audit_limit", sb);
                                strsp[9] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "special_in_seg", sb);
                                strsp[10] = sb.ToString().Trim();
                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "item_name_16", sb);
                                strsp[11] = sb.ToString().Trim();

                                arrRecordssp.Add(strsp);
                                clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                            }
                            string[] selectsp = null;
                            // With several applications the user chooses one; a single application
                            // is taken without asking.
                            if (arrRecordssp.Count > 1)
                            {
                                DataTable dtblMul = new DataTable();
                                dtblMul.Columns.Add("业务申请序列号", typeof(string));
                                dtblMul.Columns.Add("业务类型", typeof(string));
                                dtblMul.Columns.Add("业务名称", typeof(string));
                                dtblMul.Columns.Add("申请内容名称", typeof(string));
                                dtblMul.Columns.Add("待遇类型", typeof(string));
                                dtblMul.Columns.Add("待遇名称", typeof(string));
                                dtblMul.Columns.Add("申请生效日期", typeof(string));
                                dtblMul.Columns.Add("申请失效日期", typeof(string));
                                dtblMul.Columns.Add("申请病种名称", typeof(string));
                                dtblMul.Columns.Add("审批限额", typeof(string));
                                dtblMul.Columns.Add("门特已使用的限额", typeof(string));
                                dtblMul.Columns.Add("门诊特殊检查使用项目名称", typeof(string));
                                foreach (string[] strArr in arrRecordssp)
                                {
                                    dtblMul.Rows.Add(strArr);
                                }
                                frmYB_NewGZRailway_MultiRecChoose frmMulChoose = new frmYB_NewGZRailway_MultiRecChoose();
                                frmMulChoose.m_mthSetInfo("请选择业务申请信息", dtblMul, null);
                                if (frmMulChoose.ShowDialog() == DialogResult.OK)
                                {
                                    foreach (string[] strArr in arrRecordssp)
                                    {
                                        if (strArr[0] == frmMulChoose.m_drwSelectRow["业务申请序列号"].ToString())
                                        {
                                            selectsp = strArr;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("业务取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                selectsp = arrRecordssp[0] as string[];
                            }
                            // Stays null if the dialog returns OK without a row whose serial
                            // matches.
                            if (selectsp == null)
                            {
                                MessageBox.Show("未能正确获取到业务信息！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            // Index 4 is treatment_type and index 0 is serial_apply, following the
                            // array layout above.
                            m_strTreatmentType = selectsp[4];
                            m_strSerialApply = selectsp[0];
                        }
                    }

                    selectperson = arrRecords[0] as string[];
                }
                // Indexes follow the personinfo field order: indi_id, insr_code, name, sex,
                // idcard, pers_name, official_name, corp_name, last_balance.
                lblPersonNo.Text = selectperson[0];
                YBCardNo = selectperson[1];
                lblName.Text = selectperson[2];
                lblSex.Text = selectperson[3];
                txtIDCardNo.Text = selectperson[4];
                lblRylb.Text = selectperson[5];
                lblRyjb.Text = selectperson[6];
                lblLnc.Text = selectperson[7];
                lblAcctSum.Text = selectperson[8];

                // Opens diagnosis selection at once, because settlement refuses to run without a
                // diagnosis code.
                btnDiag_Click(null, null);

                return true;
            }

            // Reached only when no personinfo set is returned; still reported as true.
            MessageBox.Show("没找到满足条件的信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return true;
        }

        /// <summary>
        /// Rejects non-numeric text as soon as it is typed. Clearing the box raises this event
        /// again with empty text, which returns at the first check.
        /// </summary>
        private void txtRailPay_TextChanged(object sender, EventArgs e)
        {
            string txt = txtRailPay.Text.Trim();
            if (txt == "")
            {
                return;
            }
            if (!VBA.Information.IsNumeric(txt))
            {
                MessageBox.Show("输入金额不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtRailPay.Text = "";
                txtRailPay.Focus();
                return;
            }
        }

        /// <summary>
        /// Accepts manually entered railway and IC amounts instead of a settlement. Both must be
        /// non-negative, and their sum may not exceed YBTotalSum; for example, with a total of 100,
        /// entries of 60 and 50 are rejected.
        /// </summary>
        private void btnDir_Click(object sender, EventArgs e)
        {
            decimal decRailPay = clsInsPublic.m_decConvertObjToDecimal(txtRailPay.Text.Trim());
            // This local shadows the field and is copied into it only after both checks pass.
            decimal decICSum = clsInsPublic.m_decConvertObjToDecimal(txtICSum.Text.Trim());
            if (decRailPay < 0 || decICSum < 0)
            {
                MessageBox.Show("金额输入不正确。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtRailPay.Focus();
                return;
            }
            if (decRailPay + decICSum > YBTotalSum)
            {
                MessageBox.Show("统筹金+IC卡金额不能大于实际总金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRailPay.Focus();
                return;
            }
            this.decICSum = decICSum;
            YBAcctSum = decRailPay;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Enter runs the person lookup by ID number. An empty box is refused before the interface
        /// is called.
        /// </summary>
        private void txtIDCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string IDCardNo = txtIDCardNo.Text.Trim();
                if (string.IsNullOrEmpty(IDCardNo))
                {
                    MessageBox.Show("请输入身份证号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_mthShowLoading("正在获取人员信息...");
                m_blnGetPersonInfo("idcard", IDCardNo);
                m_mthHideLoading();
            }
        }

        /// <summary>
        /// Diagnosis selection is delegated to the controller, which works with txtDiag through the
        /// form it was bound to.
        /// </summary>
        private void btnDiag_Click(object sender, EventArgs e)
        {
            ((clsCtl_NewGZRailWay_MZ)objController).m_mtnChangeICD();
        }

        #region 等待信息

        /// <summary>
        /// Disables the whole form while a blocking call runs. Update repaints the overlay first so
        /// the message is visible during the call.
        /// </summary>
        internal void m_mthShowLoading(string p_strMsg)
        {
            labLoading.Text = p_strMsg;
            labLoading.Show();
            this.Enabled = false;
            this.Update();
        }

        /// <summary>
        /// 取消提示‘正在加载...’
        /// </summary>
        internal void m_mthHideLoading()
        {
            // Must follow every m_mthShowLoading call, or the form stays disabled.
            labLoading.Hide();
            this.Enabled = true;
        }
        #endregion
    }
}
