/*
 * Runs a railway medical-insurance settlement through a native interface library, all calls
 * sharing the one handle in pInterface. On load the form creates and initialises that handle, logs
 * in, reads the patient's card and, for every type except outpatient, fills the disease list. Each
 * exchange follows the same order: start a function, put parameters by row, run, then select a
 * result set and read its fields by name. m_mthCompute sends the grid's items for a trial (0) or
 * saving (1) calculation and splits the returned fund rows into IC, cash and other totals. A
 * saving run, or the hand-entered amounts in btnDir_Click, sets YBAcctSum and ends the form with
 * DialogResult.OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace jalmeDor.Ins.GZYB
{
    public partial class frmYB_GZRailway : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 声明调用的Dll函数
        /// <summary>
        /// Native entry points. Every call except newinterface and destoryinterface takes the
        /// handle that newinterface returns. The form treats a negative return from init, start,
        /// run and set_ic_commport as failure.
        /// </summary>
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern IntPtr newinterface();
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int init(IntPtr pint, string addr, int port, string servlet);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern void destoryinterface();
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int start(IntPtr pint, int funcid);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int put(IntPtr pint, int row, string pname, string pvalue);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int run(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int setresultset(IntPtr pint,string resultname);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int firstrow(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int nextrow(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int prevrow(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int lastrow(IntPtr pint);
        /// <summary>
        /// getbyname writes the named field of the current row into a caller-supplied
        /// StringBuilder, which is why results are read through 5000-capacity builders.
        /// </summary>
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int getbyname(IntPtr pint, string pname, System.Text.StringBuilder pvalue);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int getmessage(IntPtr pint, System.Text.StringBuilder msg);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int getrowcount(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int set_ic_commport(IntPtr pint, int commport);
        /// <summary>
        /// m_mthShowErrInfo calls this with flag 1 and the log directory after a failed call.
        /// </summary>
        [DllImport("3rd\\HG_Interface.dll")]
        private static extern int setdebug(IntPtr pint, int flag, string direct);
        #endregion

        clsInsGZYBPublic objPublic = new clsInsGZYBPublic();

        #region 窗体变量
        /// <summary>
        /// Passed to the identity check in btnReadCard_Click, which runs only for the gzgt
        /// hospital.
        /// </summary>
        internal string m_strPatientId = "";
        /// <summary>
        /// Selects the business type, the function ids and whether a disease must be chosen; Load's
        /// comment lists values 1 to 4. Any other value matches no branch, so strBusiType stays
        /// empty.
        /// </summary>
        internal int YBType = 1;
        /// <summary>
        /// Sent as recipe_no and used in Load to look up the recipe's diagnoses, so the disease
        /// combo can be preselected.
        /// </summary>
        internal string RecipeNo = "";
        /// <summary>
        /// Created in Load; the login and every later function run on this same handle.
        /// </summary>
        private IntPtr pInterface = new IntPtr();
        private System.Text.StringBuilder ErrInfo = new System.Text.StringBuilder(5000);
        #endregion

        #region 属性
        /// <summary>
        /// Set from card_no after the card read and exposed through ICNo.
        /// </summary>
        private string strICNo = "";

        public decimal ICSum
        {
            get { return decICSum; }
        }

        public string ICNo
        {
            get { return strICNo; }
        }
        #endregion
        
        /// <summary>
        /// Holds "-1" until m_mthCompute sets "1" or "0" from GZRail_Icd_Flag.
        /// </summary>
        string ICFlag = "-1";
		string YBCardNo = "";
        /// <summary>
        /// Sent as reg_staff and reg_man in every calculation.
        /// </summary>
        internal string OperNo = "";
        internal string OperName = "";
        /// <summary>
        /// Sent as doctor_no and doctor_name in every calculation.
        /// </summary>
        internal string DoctorNo = "";
        internal string DoctorName = "";

        /// <summary>
        /// One row per fund line of the last calculation, columns in the order fund id, fund name,
        /// real pay, serial no; Load adds the four columns, and btnDetail_Click passes the table to
        /// the detail form.
        /// </summary>
        System.Data.DataTable dtFee = new System.Data.DataTable();
        /// <summary>
        /// decCashSum sums the fund "999" lines and decOtherSum every fund other than "003" and
        /// "999"; both are reset at the start of each calculation.
        /// </summary>
        internal decimal decCashSum = 0;
        internal decimal decOtherSum = 0;
        /// <summary>
        /// Sum of the fund "003" lines, exposed through ICSum; btnDir_Click overwrites it with the
        /// hand-entered IC amount.
        /// </summary>
        private decimal decICSum = 0;

        /// <summary>
        /// m_mthShowErrInfo creates this folder if it is missing and passes it to setdebug.
        /// </summary>
        private string YBLogDir = "D:\\Code"; //广铁医保日志目录

        /// <summary>
        /// Set in Load to "11", "13" or "16" from YBType and sent as busi_type with the card query
        /// and the calculation.
        /// </summary>
        private string strBusiType = string.Empty;
        /// <summary>
        /// 是否执行四舍五入处理
        /// </summary>
        public string RoundingCode = string.Empty;

        public System.Collections.ArrayList ChargeItemArr = null;

        /// <summary>
        /// Must be assigned before the form loads: Load reads the server, port, servlet and staff
        /// login from it, and the card read and calculation read further flags from it.
        /// </summary>
        public jalmeDor.Ins.ValueObject.clsYBConnectParm_VO YBConnParm_VO = null; //广铁医保接入参数
        /// <summary>
        /// Upper bound for the amounts: m_mthCompute rejects a rail amount above it, and
        /// btnDir_Click rejects rail plus IC above it.
        /// </summary>
        internal decimal YBTotalSum = 0;    //实际总计费金额
        /// <summary>
        /// Result handed back when the form ends with OK, either from a saving calculation or from
        /// btnDir_Click.
        /// </summary>
        internal decimal YBAcctSum = 0;     //广铁医保个人账户支出
        
        #region 初始化
        public frmYB_GZRailway()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Load casts objController to clsCtl_InsGZRailWay, so the type created here must stay that
        /// class.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_InsGZRailWay();
            objController.Set_GUI_Apperance(this);                      
        }
        #endregion

        /// <summary>
        /// 显示错误信息
        /// </summary>
        private void m_mthShowErrInfo()
        {
            // A new buffer is allocated on each call so the message is read into an empty builder.
            ErrInfo = null;
            ErrInfo = new System.Text.StringBuilder(5000);
            getmessage(pInterface, ErrInfo);
            //创建日志
            if (!Directory.Exists(YBLogDir))
            {
                Directory.CreateDirectory(YBLogDir);
            }
            setdebug(pInterface, 1, YBLogDir);
            MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 医保计算
        /// </summary>
        /// <param name="p_intType">0-试算 1-计算并保存</param>
        private void m_mthCompute(int p_intType)
        {
            // Totals are reset so that repeated trials do not add onto the previous results.
            decICSum = 0;
            decCashSum = 0;
            decOtherSum = 0;
            if (YBConnParm_VO.GZRail_Icd_Flag.Trim().ToLower() == "yes")
            {
                ICFlag = "1";
            }
            else
            {
                ICFlag = "0";
            }

            // Header parameters go on row 1 before the result set is switched to FeeInfo.
            int intRow = 1;
            StringBuilder StrTemp = new StringBuilder(5000);
            // With an empty grid nothing is sent, no total changes and the form stays open.
            if (dtItem.Rows.Count > 0)
            {
                // The function id is chosen by YBType, with the same grouping as the business type
                // in Load: 1 alone, 2 and 4 together, 3 alone.
                if (YBType == 1)
                {
                    if (start(pInterface, 110104) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }
                }
                else if (YBType == 2 || YBType == 4)
                {
                    if (start(pInterface, 130504) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }
                }
                else if (YBType == 3)
                {
                    if (start(pInterface, 160104) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }
                }

                put(pInterface, intRow, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, intRow, "indi_id", lblPersonNo.Text.Trim());
                put(pInterface, intRow, "busi_type", strBusiType);
                put(pInterface, intRow, "reg_staff", OperNo);
                put(pInterface, intRow, "ic_flag", ICFlag);//1-当面卡 0-外地个人账户视同当面卡
                put(pInterface, intRow, "reg_man", OperName);
                put(pInterface, intRow, "begin_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Outpatient sends a fixed disease code; every other type needs a disease picked
                // in the combo.
                if (YBType == 1) //门诊
                {
                    put(pInterface, intRow, "in_disease", "0000000");
                }
                else
                {
                    // Index 0 is the blank item Load puts first. For an entry "[X12]Name",
                    // IndexOf("]") is 4 and Substring(1, 3) yields "X12".
                    if (cboDease.SelectedIndex == 0)
                    {
                        MessageBox.Show("请选择疾病", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    int intIndex = cboDease.Text.IndexOf("]");
                    put(pInterface, intRow, "in_disease", cboDease.Text.Substring(1, intIndex - 1));
                }
                // 0 asks for a trial only and 1 for calculate and save, matching the p_intType
                // argument.
                put(pInterface, intRow, "calcSaveFlag", p_intType.ToString());
                // The balance text filled in by the card read is sent unchanged.
                put(pInterface, intRow, "accMoney", lblAcctSum.Text.Trim());
                put(pInterface, intRow, "recipe_no", RecipeNo);
                put(pInterface, intRow, "doctor_name", DoctorName);
                put(pInterface, intRow, "doctor_no", DoctorNo);

                // Switching to FeeInfo makes the following puts fill the fee rows, grid row i
                // going to row i + 1.
                setresultset(pInterface, "FeeInfo");
                for (int i = 0; i < dtItem.Rows.Count; i++)
                {
                    intRow = i + 1;
                    put(pInterface, intRow, "medi_item_type", dtItem.Rows[i].Cells["colYbCateCode"].Value.ToString());
                    put(pInterface, intRow, "his_item_code", dtItem.Rows[i].Cells["colYbCode"].Value.ToString());
                    put(pInterface, intRow, "his_item_name", dtItem.Rows[i].Cells["colXmmc"].Value.ToString());
                    put(pInterface, intRow, "fee_date", DateTime.Now.ToString("yyyy-MM-dd"));
                    put(pInterface, intRow, "dosage", dtItem.Rows[i].Cells["colSl"].Value.ToString());
                    put(pInterface, intRow, "price", dtItem.Rows[i].Cells["colDj"].Value.ToString());
                    put(pInterface, intRow, "Money", dtItem.Rows[i].Cells["colJe"].Value.ToString());
                    // Types 3 and 4 send the row's position in hos_serial with a blank
                    // opp_serial_fee; the others send it in opp_serial_fee. The second grid row
                    // therefore sends "2".
                    if (YBType == 3 || YBType == 4)
                    {
                        put(pInterface, intRow, "opp_serial_fee", "");
                        put(pInterface, intRow, "hos_serial", intRow.ToString());
                    }
                    else
                    {
                        put(pInterface, intRow, "opp_serial_fee", intRow.ToString());
                    }
                }

                if (run(pInterface) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }

                //结果
                decimal decRailPaySum = 0;

                // Cleared so that the detail view shows only the lines of this calculation.
                dtFee.Rows.Clear();
                string strFundId = "";
                decimal decGcsj = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(lblAcctSum.Text);
                // The row count is read before switching to bizinfo; the loop then reads that many
                // rows, moving on with nextrow.
                intRow = (int)getrowcount(pInterface);
                setresultset(pInterface, "bizinfo");
                for (int i = 0; i < intRow; i++)
                {
                    // The four strings match dtFee's four columns in order.
                    string[] strTemp = new string[4];
                    getbyname(pInterface, "fund_id", StrTemp);
                    strTemp[0] = StrTemp.ToString();
                    strFundId = StrTemp.ToString();
                    getbyname(pInterface, "fund_name", StrTemp);
                    strTemp[1] = StrTemp.ToString();
                    getbyname(pInterface, "real_pay", StrTemp);
                    strTemp[2] = StrTemp.ToString();
                    if (strFundId == "003")
                    {
                        decGcsj -= jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(StrTemp.ToString());
                        decICSum += jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(StrTemp.ToString());
                    }
                    else if (strFundId == "999")
                    {
                        decCashSum += jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(StrTemp.ToString());
                        decRailPaySum -= jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(StrTemp.ToString());
                    }
                    else
                    {
                        decOtherSum += jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(StrTemp.ToString());
                        decRailPaySum += jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(StrTemp.ToString());
                    }
                    getbyname(pInterface, "serial_no", StrTemp);
                    strTemp[3] = StrTemp.ToString();
                    dtFee.Rows.Add(strTemp);
                    nextrow(pInterface);
                }

                // If no fund lines came back, neither the amount box nor the dialog result
                // changes.
                if (dtFee.Rows.Count > 0)
                {
                    // A negative rail amount is shown as 0. Setting the text fires
                    // txtRailPay_TextChanged, which accepts the numeric value.
                    if (decRailPaySum < 0) decRailPaySum = 0;
                    this.txtRailPay.Text = decRailPaySum.ToString();
                    // A trial only opens the fund detail view; it saves nothing and does not close
                    // the form.
                    if (p_intType == 0)
                    {
                        this.btnDetail_Click(null, null);
                    }
                    else if (p_intType == 1)
                    {
                        // A rail amount above YBTotalSum stops the charge before YBAcctSum is set.
                        if (decRailPaySum > YBTotalSum)
                        {
                            MessageBox.Show("铁路垫支计算金额不正确，不能大于实际总金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // When there is a cash share, the rail amount becomes the remainder: with
                        // YBTotalSum 100, IC 20 and cash 30, it is 100 - 20 - 30 = 50.
                        if (decCashSum > 0)
                        {
                            decRailPaySum = YBTotalSum - decICSum - decCashSum;
                        }
                        YBAcctSum = decRailPaySum;
                        // Setting DialogResult closes the modal form and hands YBAcctSum and the
                        // totals back to the caller.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
        }
        
        /// <summary>
        /// 医保登录连接
        /// </summary>
        private void frmYB_GZRailway_Load(object sender, EventArgs e)
        {
            //是否执行四舍五入处理
            this.RoundingCode = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ((clsCtl_InsGZRailWay)objController).m_mthYB_GZReady();

            // Order matters: create the handle, initialise it with server, port and servlet, log
            // in, then read the card, and only then load the disease list.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                pInterface = newinterface();
                //1、门诊收费、2、门诊挂号、3、住院收费、4、药店药房
                if (YBType == 1)
                {
                    strBusiType = "11";
                }
                else if (YBType == 2 || YBType == 4)
                {
                    strBusiType = "13";
                }
                else if (YBType == 3)
                {
                    strBusiType = "16";
                }
                if (pInterface.ToInt32() < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("创建接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // int.Parse throws on a port that is not a number, and the catch below shows the
                // message.
                if (init(pInterface, YBConnParm_VO.GZRail_Server, int.Parse(YBConnParm_VO.GZRail_Port), YBConnParm_VO.GZRail_Servlet) < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("初始化接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Function 0 with the staff id and password from YBConnParm_VO is the login; each
                // failure returns early and leaves the form open with empty fields.
                if (start(pInterface, 0) < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("登录到广铁医保中心失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                put(pInterface, 1, "staff_id", YBConnParm_VO.GZRail_Staff_ID);
                put(pInterface, 1, "staff_pwd", YBConnParm_VO.GZRail_Staff_PWD);
                if (run(pInterface) < 0)
                {
                    this.Cursor = Cursors.Default;
                    getmessage(pInterface, ErrInfo);
                    MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // dtFee's four columns are added once here, after a successful login, and
                // m_mthCompute depends on them existing.
                dtFee.Columns.Add("col1");
                dtFee.Columns.Add("col2");
                dtFee.Columns.Add("col3");
                dtFee.Columns.Add("col4");
                // The card is read right after login so that person number and balance are filled
                // before any calculation.
                btnReadCard_Click(null, null);

                // Outpatient shows the diagnosis label; the other types show the disease combo in
                // the same place.
                if (YBType == 1) //门诊报销类型，可以录入疾病
                {
                    this.lblDiag.Visible = true;
                    this.cboDease.Visible = false;
                }
                else
                {
                    this.lblDiag.Visible = false;
                    this.cboDease.Visible = true;
                    //疾病信息
                    System.Data.DataRow dr;
                    jalmeDor.Ins.GZYB.clsDcl_InsGZYB dclIns = new clsDcl_InsGZYB();
                    int intRow = 0;
                    string strDiseaseNo = "";
                    System.Data.DataTable dtInsDisease = null;
                    dclIns.m_lngGetRailwayDisease(YBType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtInsDisease);
                    // hashstr maps each disease code to its index in the combo. The blank entry
                    // takes index 0, so the first distinct code gets 1, and a repeated code is
                    // skipped.
                    System.Collections.Hashtable hashstr = new System.Collections.Hashtable();
                    this.cboDease.Items.Add("");
                    for (int i = 0; i < dtInsDisease.Rows.Count; i++)
                    {
                        dr = dtInsDisease.Rows[i];
                        strDiseaseNo = dr["rwdicd10_vchr"].ToString();
                        if (!hashstr.ContainsKey(strDiseaseNo))
                        {
                            intRow++;
                            hashstr.Add(strDiseaseNo, intRow.ToString());
                            this.cboDease.Items.Add("[" + strDiseaseNo + "]" + dr["rwdname_vchr"].ToString());
                        }
                    }
                    //已选择的诊断
                    System.Data.DataTable dtRecipeDiag = null;
                    dclIns.m_lngGetOPRecipeDiagICD10(RecipeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRecipeDiag);
                    // The first diagnosis of the recipe that is also in the list is selected; with
                    // none, or no match, the blank entry is selected.
                    if (dtRecipeDiag.Rows.Count == 0)
                    {
                        this.cboDease.SelectedIndex = 0;
                    }
                    else
                    {
                        bool blnflag = false;
                        for (int i = 0; i < dtRecipeDiag.Rows.Count; i++)
                        {
                            dr = dtRecipeDiag.Rows[i];
                            strDiseaseNo = dr["icdcode_vchr"].ToString();
                            if (hashstr.ContainsKey(strDiseaseNo))
                            {
                                this.cboDease.SelectedIndex = int.Parse(hashstr[strDiseaseNo].ToString());
                                blnflag = true;
                                break;
                            }
                        }
                        if (blnflag == false)
                        {
                            this.cboDease.SelectedIndex = 0;
                        }
                    }
                    dclIns.Dispose();
                    dclIns = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is shown as a message; the form stays open.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // The cursor is reset whether or not an error occurred.
                this.Cursor = Cursors.Default;
            }
        }

        #region 按钮处理
        /// <summary>
        /// 快捷键
        /// </summary>
        private void frmYB_GZRailway_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 runs a trial, F2 charges, F3 shows the detail and Escape closes, matching the
            // button captions.
            if (e.KeyCode == Keys.F1)
            {
                m_mthCompute(0);
            }
            if (e.KeyCode == Keys.F2)
            {
                btnCharge_Click(null, null);
            }
            if (e.KeyCode == Keys.F3)
            {
                btnDetail_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 试算
        /// </summary>
        private void btnCompute_Click(object sender, System.EventArgs e)
        {
            m_mthCompute(0);
        }

        /// <summary>
        /// 收费
        /// </summary>
        private void btnCharge_Click(object sender, System.EventArgs e)
        {
            // Exceptions from the saving calculation are caught and shown here.
            try
            {
                m_mthCompute(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                //显示错误訊息
            }
        }
        /// <summary>
        /// 明细
        /// </summary>
        private void btnDetail_Click(object sender, System.EventArgs e)
        {
            // Detail is only available after a calculation that returned fund lines.
            if (dtFee.Rows.Count > 0)
            {
                frmYB_GZRailway_FeeDetail frm = new frmYB_GZRailway_FeeDetail(dtFee);
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("没有明细信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the card number, then queries the person's data with the function chosen by YBType
        /// and fills the labels and identity fields from the PersonInfo result set.
        /// </summary>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            try
            {
                //如果是消费的,先读卡
                if (YBConnParm_VO.GZRail_Com1.Trim() == "1")
                {
                    if (set_ic_commport(pInterface, 1) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }
                }
                else
                {
                    if (set_ic_commport(pInterface, 2) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }
                }
                // This function reads the card; its card_no field comes from the ICInfo result
                // set.
                if (start(pInterface, 200900) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }

                if (run(pInterface) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                StringBuilder strTemp = new StringBuilder(5000);
                setresultset(pInterface, "ICInfo");
                getbyname(pInterface, "card_no", strTemp);
                strICNo = strTemp.ToString();
                txtICNo.Text = strTemp.ToString(); //卡号

                if (YBType == 1)
                {
                    if (start(pInterface, 110101) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }
                }
                else if (YBType == 2 || YBType == 4)
                {
                    if (start(pInterface, 130501) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }

                }
                else if (YBType == 3)
                {
                    if (start(pInterface, 160101) < 0)
                    {
                        m_mthShowErrInfo();
                        return;
                    }
                }

                put(pInterface, 1, "iccardno", strICNo);
                put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, 1, "busi_type", strBusiType);
                // The value run returns is kept; the balance is read only when it equals 1.
                long recordcount = run(pInterface);
                if (recordcount < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }

                // Only a positive return from selecting PersonInfo counts as a person found.
                if (setresultset(pInterface, "PersonInfo") > 0)
                {
                    string strIdCard = "";
                    string strName = "";
                    getbyname(pInterface, "indi_id", strTemp);    //个人编号
                    lblPersonNo.Text = strTemp.ToString();        //个人编号
                    getbyname(pInterface, "insr_code", strTemp);
                    YBCardNo = strTemp.ToString();                 //医保卡号
                    getbyname(pInterface, "Name", strTemp);
                    strName = strTemp.ToString();
                    lblName.Text = strName;
                    getbyname(pInterface, "Sex", strTemp);
                    // "1" shows male, "2" female, and any other value unknown.
                    if (strTemp.ToString().Trim() == "1")
                    {
                        lblSex.Text = "男";
                    }
                    else if (strTemp.ToString().Trim() == "2")
                    {
                        lblSex.Text = "女";
                    }
                    else
                    {
                        lblSex.Text = "未知";
                    }
                    getbyname(pInterface, "Idcard", strTemp);
                    strIdCard = strTemp.ToString();
                    txtIDCardNo.Text = strIdCard;   //身份证号

                    //检查身份证是否一致
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.gzgt
                    && !clsInsGZYBPublic.m_blnValidatePatientInfo(false, m_strPatientId, strIdCard, strName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                    {
                        // When the identity check fails, the method returns here, so category,
                        // level, employer and balance are not filled in from this read.
                        return;
                    }

                    getbyname(pInterface, "pers_name", strTemp);
                    lblRylb.Text = strTemp.ToString();
                    getbyname(pInterface, "official_name", strTemp);
                    lblRyjb.Text = strTemp.ToString();
                    getbyname(pInterface, "corp_name", strTemp);
                    lblLnc.Text = strTemp.ToString();  //单位名称
                    // When run returned a value other than 1, lblAcctSum keeps its earlier text,
                    // and m_mthCompute sends that text as accMoney.
                    if (recordcount == 1)
                    {
                        getbyname(pInterface, "last_balance", strTemp);
                        lblAcctSum.Text = strTemp.ToString(); //余额
                        getbyname(pInterface, "Persfundcon", strTemp);
                    }
                }
                else
                {
                    MessageBox.Show("没找到满足条件的信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the native calls or from a missing YBConnParm_VO are shown
                // rather than thrown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Empty text is allowed; anything that IsNumeric rejects is cleared and focus returns to
        /// the box.
        /// </summary>
        private void txtRailPay_TextChanged(object sender, EventArgs e)
        {
            string strtemp = txtRailPay.Text.Trim();
            if (strtemp == "")
            {
                return;
            }
            if (!Microsoft.VisualBasic.Information.IsNumeric(strtemp))
            {
                MessageBox.Show("输入金额不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtRailPay.Text = "";
                this.txtRailPay.Focus();
            }
        }

        /// <summary>
        /// Ends the form with hand-entered amounts instead of the calculated ones, after checking
        /// that both are non-negative and that together they stay within the total.
        /// </summary>
        private void btnDir_Click(object sender, EventArgs e)
        {
            decimal decRailPaySum = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(this.txtRailPay.Text.Trim());
            // This local shares its name with the field; the field is only assigned at the end,
            // from this value.
            decimal decICSum = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(this.txtICSum.Text.Trim());
            if (decRailPaySum < 0 || decICSum < 0)
            {
                MessageBox.Show("金额输入不正确。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtRailPay.Focus();
                return;
            }
            // Example: with YBTotalSum 100, rail 60 and IC 30 pass (90), while rail 80 and IC 30
            // are rejected (110).
            if (decRailPaySum + decICSum > this.YBTotalSum)
            {
                MessageBox.Show("统筹金+IC卡金额不能大于实际总金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtRailPay.Focus();
                return;
            }
            this.decICSum = decICSum;
            this.YBAcctSum = decRailPaySum;
            // Closes the modal form with the entered IC amount in decICSum and the rail amount in
            // YBAcctSum.
            this.DialogResult = DialogResult.OK;
        }            
        #endregion
    }
}
