/*
 * Runs an inpatient discharge insurance settlement through a native interface handle,
 * `pInterface`, that is shared by every call in the form. Load fills the patient object from the
 * caller's charge record and the login info, then creates, initialises and logs in the interface.
 * The receive button runs query 121201 for the patient and date range and takes a serial number
 * from it. It then runs query 200030 with that serial number and sums the `Fund` rows into three
 * amounts. It shows those amounts, keeps them in fields and saves them to the intermediate store.
 * The complete button returns OK only after amounts were received, re-reading the three amount
 * boxes first.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.ValueObject;
using System.Windows.Forms;
using System.Text;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// Dialog that is closed by setting DialogResult, so the caller reads `m_dmlICSum`,
    /// `m_dmlCashSum`, `m_dmlAcctSum` and `m_objPatientVo` afterwards.
    /// </summary>
    public class frmYBCharge_GT : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal List<clsGTYB_VO> m_objGTYBVoArr;

        /// <summary>
        /// Supplies the server, port, servlet, staff id and password, and the hospital id used for
        /// every interface call in this form.
        /// </summary>
        internal clsYBConnectParm_VO m_objYBConnParm;

        /// <summary>
        /// Copied from `HospCode` in the constructor; the interface calls here send
        /// `GZRail_Hosp_ID` instead.
        /// </summary>
        internal string m_strHospcode = string.Empty;

        /// <summary>
        /// Created in the constructor and filled in Load. Its business type, patient id and
        /// register id feed the queries, and receive stores the settlement serial number back into
        /// it.
        /// </summary>
        internal clsGTPatient_VO m_objPatientVo;

        internal List<clsCalcResult_VO> m_objCalcReulstArr;

        #region 广铁医保专用的变量
        /// <summary>
        /// Zero until Load calls `newinterface`. Every transaction on it follows start, then put,
        /// then run, then reads results, so only one transaction may be in progress at a time.
        /// </summary>
        private IntPtr pInterface = new IntPtr();
        /// <summary>
        /// Directory that `m_mthShowErrInfo` creates if absent and passes to `setdebug` as the log
        /// location.
        /// </summary>
        string YBLogDir = "D:\\Code";
        //错误信息
        StringBuilder ErrInfo = new StringBuilder();
        #endregion

        #region 广州铁路局医保专用属性
        /// <summary>
        /// Amounts handed back to the caller. IC is the fund 003 total, cash is the fund 999 total,
        /// and Acct is the sum of all other funds.
        /// </summary>
        internal decimal m_dmlICSum = 0;
        internal decimal m_dmlCashSum = 0;
        internal decimal m_dmlAcctSum = 0;
        #endregion

        int m_intCountFlag = 0;
        /// <summary>
        /// Stays 0 until amounts have been received; `m_cmdComplete_Click` refuses to finish while
        /// it is 0.
        /// </summary>
        int m_intChargeFlag = 0;

        /// <summary>
        /// Caller's charge record, read in Load for the doctor, hospitalisation number, register id
        /// and patient name.
        /// </summary>
        clsInsOutCharge_VO m_objInsOutChargeVO = null;
        public frmYBCharge_GT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// `p_objConnParm` must not be null because `HospCode` is read from it straight away.
        /// </summary>
        public frmYBCharge_GT(clsYBConnectParm_VO p_objConnParm, clsInsOutCharge_VO p_objInsOutChargeVO)
        {
            InitializeComponent();

            //赋值
            m_objYBConnParm = p_objConnParm;
            m_strHospcode = p_objConnParm.HospCode;
            m_objInsOutChargeVO = p_objInsOutChargeVO;
            m_objPatientVo = new clsGTPatient_VO();
        }


        /// <summary>
        /// Shown after a failed start or run. It pulls the interface's last message into a fresh
        /// buffer of capacity 5000, makes sure the log directory exists and turns on debug logging
        /// at level 1 before showing the message.
        /// </summary>
        private void m_mthShowErrInfo()
        {
            ErrInfo = null;
            ErrInfo = new StringBuilder(5000);
            clsGTInterface.getmessage(pInterface, ErrInfo);
            if (!System.IO.Directory.Exists(YBLogDir))
            {
                System.IO.Directory.CreateDirectory(YBLogDir); //创建目录
            }            
            //应用程序日志
            clsGTInterface.setdebug(pInterface, 1, YBLogDir);
            MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Patient fields are filled before the connection steps, so they are set even when
        /// connecting fails. Every failure shows a message and returns, and the form stays open.
        /// </summary>
        private void frmYBCharge_GT_Load(object sender, EventArgs e)
        {
            //重新赋值
            m_objPatientVo.m_strHospcode = m_objYBConnParm.GZRail_Hosp_ID;
            m_objPatientVo.m_strEmpNo = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            m_objPatientVo.m_strEmpName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_objPatientVo.m_strDoctorID =m_objInsOutChargeVO.m_strDoctorID;
            m_objPatientVo.m_strDoctorName =m_objInsOutChargeVO.m_strDoctorName;
            m_objPatientVo.m_strRecipeNo = "";
            m_objPatientVo.m_strPatientId = m_objInsOutChargeVO.m_strZyh;
            m_objPatientVo.m_strRegisterId =m_objInsOutChargeVO.m_strRegisterID;
            
            //保费病人信息
            txtInPatientID.Text = m_objInsOutChargeVO.m_strZyh;
            txtName.Text = m_objInsOutChargeVO.m_strPatientName;


            #region 初始化接口实例
            // 初始化接口实例
            try
            {
                this.Cursor = Cursors.WaitCursor;
                pInterface = clsGTInterface.newinterface();
                // Business type "12" is sent later as `busi_type` in the 121201 query.
                m_objPatientVo.m_strBusiType = "12"; // 结算单交易类型：结算交易
                // A negative handle value is the only creation failure this code checks.
                if (pInterface.ToInt32() < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("创建接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //初始化接口实例
                if (clsGTInterface.init(pInterface, m_objYBConnParm.GZRail_Server, int.Parse(m_objYBConnParm.GZRail_Port), m_objYBConnParm.GZRail_Servlet) < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("初始化接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //创建交易报文并登陆
                if (clsGTInterface.start(pInterface, 0) < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("登录到广铁医保中心失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else  //登陆成功
                {                        
                    //添加员工号和密码    
                    clsGTInterface.put(pInterface, 1, "staff_id", m_objYBConnParm.GZRail_Staff_ID);
                    clsGTInterface.put(pInterface, 1, "staff_pwd", m_objYBConnParm.GZRail_Staff_PWD);
                    //与医保服务器交换数据           
                    if (clsGTInterface.run(pInterface) < 0)
                    {
                        this.Cursor = Cursors.Default;
                        ErrInfo = new StringBuilder(5000);
                        clsGTInterface.getmessage(pInterface, ErrInfo);
                        MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception objE)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(objE.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                // Resets the cursor on every path, including the early returns inside try.
                this.Cursor = Cursors.Default;
            }
            #endregion
         }

        /// <summary>
        /// Reads the three boxes rather than the fields, so any value typed into them replaces the
        /// received amount. For example, editing the cash box from 30 to 25 returns `m_dmlCashSum`
        /// = 25.
        /// </summary>
        private void m_cmdComplete_Click(object sender, EventArgs e)
        {
            //收费未完成
            if (m_intChargeFlag == 0)
            {
                 MessageBox.Show("请先确认收费", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;        
            }
            
            m_dmlAcctSum = clsInsPublic.m_decConvertObjToDecimal(txtAcctSum.Text);
            m_dmlCashSum = clsInsPublic.m_decConvertObjToDecimal(txtCashSum.Text);
            m_dmlICSum = clsInsPublic.m_decConvertObjToDecimal(txtICSum.Text);

            this.DialogResult = DialogResult.OK;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Needs Load to have logged in successfully, because every call here reuses `pInterface`
        /// as it stands.
        /// </summary>
        private void cmdReceive_Click(object sender, EventArgs e)
        {
            lblProcess.Visible = true;
            lblProcess.Text = "正在接收结算结果,请稍等!";

            #region 取出结算单
            // Query 121201 looks up settlement records by hospital, business type, the two picker
            // dates and patient id.
            if (clsGTInterface.start(pInterface, 121201) < 0)
            {
                m_mthShowErrInfo();
                return;
            }
            //入参
            clsGTInterface.put(pInterface, 1, "hjalriria_id", m_objYBConnParm.GZRail_Hosp_ID);
            clsGTInterface.put(pInterface, 1, "busi_type", m_objPatientVo.m_strBusiType);
            // Dates are sent in the current culture's short date format, not the pickers' custom
            // display format.
            clsGTInterface.put(pInterface, 1, "fromdate", this.dteRq1.Value.ToShortDateString());
            clsGTInterface.put(pInterface, 1, "todate", this.dteRq2.Value.ToShortDateString());
            clsGTInterface.put(pInterface, 1, "patient_id", m_objPatientVo.m_strPatientId);
            if (clsGTInterface.run(pInterface) < 0)
            {
                m_mthShowErrInfo();
                return;
            }
            #endregion

            //判断是否重新收过费
            int rowCount = clsGTInterface.getrowcount(pInterface);
            // One buffer of capacity 5000 is reused for every `getbyname` read below, so each read
            // replaces the previous text.
            StringBuilder str = new StringBuilder(5000);
            string serialNo = "";

            #region 提取信息
            if (rowCount > 0)
            {
                // Only the serial number on the row the interface is positioned at is used, even
                // when several rows match.
                clsGTInterface.getbyname(pInterface, "serial_no", str);
                serialNo = str.ToString();

                #region 获取病人信息
                // The 200030 query is keyed on the hjalriria id and the serial number found above.
                if (clsGTInterface.start(pInterface, 200030) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                //入参
                clsGTInterface.put(pInterface, 1, "hjalriria_id",  m_objYBConnParm.GZRail_Hosp_ID);
                clsGTInterface.put(pInterface, 1, "serial_no", serialNo);
                if (clsGTInterface.run(pInterface) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                #endregion 

                #region 获取病人费用
                decimal accountPay = 0;
                decimal cashPay = 0;
                decimal acctSum = 0;
                decimal last_balance = 0;

                // `setresultset` picks which named result of the 200030 reply the following
                // `getbyname` calls read.
                clsGTInterface.setresultset(pInterface, "Info");
                clsGTInterface.getbyname(pInterface, "last_balance", str);
                // The balance text is converted the same way as the fund amounts below.
                last_balance = clsInsPublic.m_decConvertObjToDecimal(str);
                
                clsGTInterface.setresultset(pInterface, "Fund");
                // `rowCount` is reused here for the number of `Fund` rows.
                rowCount = clsGTInterface.getrowcount(pInterface);
                string sTCNo = "";
                // Each `Fund` row is sorted by `fund_id`: 003 goes to `accountPay`, 999 to
                // `cashPay`, and any other id to `acctSum`. For example, rows 003=100, 999=30 and
                // 001=200 give IC 100, cash 30, Acct 200 and total 330.
                for (int i = 0; i < rowCount; i++)
                {
                    string[] arrTemp = new string[4];
                    arrTemp[0] = (i + 1).ToString();

                    clsGTInterface.getbyname(pInterface, "fund_id", str);
                    arrTemp[1] = str.ToString();
                    sTCNo = str.ToString();

                    clsGTInterface.getbyname(pInterface, "fund_name", str);
                    arrTemp[2] = str.ToString();

                    //数据过滤
                    if (str.ToString().Contains("自负总额"))
                    {
                        // `nextrow` must be called before continue, or the next pass would read
                        // the same row again. Rows whose name contains the skipped text add
                        // nothing to any total.
                        clsGTInterface.nextrow(pInterface);
                        continue;
                    }

                    clsGTInterface.getbyname(pInterface, "real_pay", str);
                    arrTemp[3] = str.ToString();

                    //帐户账户医保支付
                    if (sTCNo == "003")
                    {
                        accountPay += clsInsPublic.m_decConvertObjToDecimal(str);
                    }
                    //现金支付     
                    else if (sTCNo == "999")
                    {
                        cashPay += clsInsPublic.m_decConvertObjToDecimal(str);
                    }
                    //统筹支付
                    else
                    {
                        acctSum += clsInsPublic.m_decConvertObjToDecimal(str);
                    }
                    clsGTInterface.nextrow(pInterface);
                }
                // Set even when the `Fund` result has no rows, which leaves all three totals at 0.
                m_intChargeFlag = 1;

                txtAcctSum.Text = acctSum.ToString();
                txtCashSum.Text = cashPay.ToString();
                txtLastBlance.Text = last_balance.ToString();
                txtICSum.Text = accountPay.ToString();
                // The total is always the sum of the three buckets, so it matches what is saved
                // below.
                txtTotalSum.Text = (accountPay+cashPay+acctSum).ToString();
               
                #endregion

                #region 保存完整费用信息
                // These fields are set from the computed decimals; `m_cmdComplete_Click` later
                // overwrites them from the text boxes.
                m_dmlAcctSum = acctSum;
                m_dmlCashSum = cashPay;
                m_dmlICSum = accountPay;
                m_objPatientVo.m_strSerialNo = serialNo;//结算单号

                //保存费用信息在医保中间库里
                clsGTCharge_VO objChargeVo = new clsGTCharge_VO();
                objChargeVo.m_strRegisterId = m_objPatientVo.m_strRegisterId;
                objChargeVo.m_dmlTotalSum = accountPay + cashPay + acctSum;
                objChargeVo.m_dmlAcctSum = acctSum;
                objChargeVo.m_dmlCashPay = cashPay;
                objChargeVo.m_dmlAccountPay = accountPay;
                objChargeVo.m_dmlBalance = last_balance;
                objChargeVo.m_strSerialNo = m_objPatientVo.m_strSerialNo;
                objChargeVo.m_strCreateemp = base.LoginInfo.m_strEmpID;
                clsDcl_InsGZYB objInsGZYB = new clsDcl_InsGZYB();
                // The return value of the save is not checked, so the success text below appears
                // whether or not the save succeeded.
                objInsGZYB.m_lngSaveGTChargeInfo(objChargeVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                #endregion

                lblProcess.Text = "接收成功,请结算!";       
            }
            #endregion
        }

          
        /// <summary>
        /// 获取医保费用结构信息
        /// </summary>
        private void m_mthGetGTChaegeInfo()
        {
            // Restores a previously saved charge for this register id. It acts only when the
            // lookup returns a positive result and then checks the saved total; a non-positive
            // result shows nothing at all.
            clsDcl_InsGZYB objInsGZYB = new clsDcl_InsGZYB();
            clsGTCharge_VO objChargeVo = null;
            long  lngRes = objInsGZYB.m_lngGetGTChaegeInfo(m_objPatientVo.m_strRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objChargeVo);
            if (lngRes > 0)
            {
                if (objChargeVo.m_dmlTotalSum > 0)
                {
                    m_intChargeFlag = 1;
                    txtAcctSum.Text = objChargeVo.m_dmlAcctSum.ToString();
                    txtCashSum.Text = objChargeVo.m_dmlCashPay.ToString();
                    txtLastBlance.Text = objChargeVo.m_dmlBalance.ToString();
                    txtICSum.Text = objChargeVo.m_dmlAccountPay.ToString();
                    // The total shown is recomputed from the three parts instead of being read
                    // from `m_dmlTotalSum`.
                    txtTotalSum.Text = (objChargeVo.m_dmlAcctSum + objChargeVo.m_dmlCashPay + objChargeVo.m_dmlAccountPay).ToString();

                    m_dmlAcctSum = objChargeVo.m_dmlAcctSum;
                    m_dmlCashSum = objChargeVo.m_dmlCashPay;
                    m_dmlICSum = objChargeVo.m_dmlAccountPay;
                    m_objPatientVo.m_strSerialNo = objChargeVo.m_strSerialNo;
                    
                }
                else
                {
                    MessageBox.Show("没有此病人费用收费信息,请先计算收费!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }             
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // `components` stays null in the designer code shown, so only the base dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout; this is where the Load event and the three button Click handlers are
        /// attached.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYBCharge_GT));
            this.dteRq1 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dteRq2 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBusiInfo = new System.Windows.Forms.Label();
            this.txtDeptName = new System.Windows.Forms.TextBox();
            this.lblDeptName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtLastBlance = new System.Windows.Forms.TextBox();
            this.txtAcctSum = new System.Windows.Forms.TextBox();
            this.txtCashSum = new System.Windows.Forms.TextBox();
            this.txtTotalSum = new System.Windows.Forms.TextBox();
            this.txtICSum = new System.Windows.Forms.TextBox();
            this.lblLastBlance = new System.Windows.Forms.Label();
            this.lblAcctSum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCashSum = new System.Windows.Forms.Label();
            this.lblICSum = new System.Windows.Forms.Label();
            this.lblProcess = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtInPatientID = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdComplete = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdReceive = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.lblIDCard = new System.Windows.Forms.Label();
            this.txtDisease = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtInsureNO = new System.Windows.Forms.TextBox();
            this.lbldisease = new System.Windows.Forms.Label();
            this.lblInsureNo = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblInPatientId = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtInCount = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lblInCount = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dteRq1
            // 
            this.dteRq1.CustomFormat = "yyyy年MM月dd日";
            this.dteRq1.Font = new System.Drawing.Font("宋体", 11F);
            this.dteRq1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteRq1.Location = new System.Drawing.Point(71, 12);
            this.dteRq1.Name = "dteRq1";
            this.dteRq1.Size = new System.Drawing.Size(133, 24);
            this.dteRq1.TabIndex = 139;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 137;
            this.label3.Text = "出院日期:";
            // 
            // dteRq2
            // 
            this.dteRq2.CustomFormat = "yyyy年MM月dd日";
            this.dteRq2.Font = new System.Drawing.Font("宋体", 11F);
            this.dteRq2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteRq2.Location = new System.Drawing.Point(225, 12);
            this.dteRq2.Name = "dteRq2";
            this.dteRq2.Size = new System.Drawing.Size(133, 24);
            this.dteRq2.TabIndex = 141;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(204, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 140;
            this.label2.Text = "到";
            // 
            // lblBusiInfo
            // 
            this.lblBusiInfo.AutoSize = true;
            this.lblBusiInfo.Location = new System.Drawing.Point(13, 155);
            this.lblBusiInfo.Name = "lblBusiInfo";
            this.lblBusiInfo.Size = new System.Drawing.Size(77, 14);
            this.lblBusiInfo.TabIndex = 138;
            this.lblBusiInfo.Text = "[业务信息]";
            // 
            // txtDeptName
            // 
            this.txtDeptName.BackColor = System.Drawing.Color.White;
            this.txtDeptName.Location = new System.Drawing.Point(267, 122);
            this.txtDeptName.Name = "txtDeptName";
            this.txtDeptName.ReadOnly = true;
            this.txtDeptName.Size = new System.Drawing.Size(416, 23);
            this.txtDeptName.TabIndex = 137;
            // 
            // lblDeptName
            // 
            this.lblDeptName.AutoSize = true;
            this.lblDeptName.Location = new System.Drawing.Point(199, 128);
            this.lblDeptName.Name = "lblDeptName";
            this.lblDeptName.Size = new System.Drawing.Size(70, 14);
            this.lblDeptName.TabIndex = 136;
            this.lblDeptName.Text = "工作单位:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(364, 215);
            this.panel3.TabIndex = 137;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtLastBlance);
            this.groupBox1.Controls.Add(this.txtAcctSum);
            this.groupBox1.Controls.Add(this.txtCashSum);
            this.groupBox1.Controls.Add(this.txtTotalSum);
            this.groupBox1.Controls.Add(this.txtICSum);
            this.groupBox1.Controls.Add(this.lblLastBlance);
            this.groupBox1.Controls.Add(this.lblAcctSum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblCashSum);
            this.groupBox1.Controls.Add(this.lblICSum);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 215);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "费用信息";
            // 
            // txtLastBlance
            // 
            this.txtLastBlance.BackColor = System.Drawing.Color.White;
            this.txtLastBlance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLastBlance.Location = new System.Drawing.Point(120, 178);
            this.txtLastBlance.Name = "txtLastBlance";
            this.txtLastBlance.Size = new System.Drawing.Size(212, 26);
            this.txtLastBlance.TabIndex = 136;
            // 
            // txtAcctSum
            // 
            this.txtAcctSum.BackColor = System.Drawing.Color.White;
            this.txtAcctSum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAcctSum.Location = new System.Drawing.Point(120, 139);
            this.txtAcctSum.Name = "txtAcctSum";
            this.txtAcctSum.Size = new System.Drawing.Size(212, 26);
            this.txtAcctSum.TabIndex = 136;
            // 
            // txtCashSum
            // 
            this.txtCashSum.BackColor = System.Drawing.Color.White;
            this.txtCashSum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCashSum.Location = new System.Drawing.Point(120, 100);
            this.txtCashSum.Name = "txtCashSum";
            this.txtCashSum.Size = new System.Drawing.Size(212, 26);
            this.txtCashSum.TabIndex = 136;
            // 
            // txtTotalSum
            // 
            this.txtTotalSum.BackColor = System.Drawing.Color.White;
            this.txtTotalSum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTotalSum.Location = new System.Drawing.Point(120, 22);
            this.txtTotalSum.Name = "txtTotalSum";
            this.txtTotalSum.Size = new System.Drawing.Size(212, 26);
            this.txtTotalSum.TabIndex = 136;
            // 
            // txtICSum
            // 
            this.txtICSum.BackColor = System.Drawing.Color.White;
            this.txtICSum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtICSum.Location = new System.Drawing.Point(120, 61);
            this.txtICSum.Name = "txtICSum";
            this.txtICSum.Size = new System.Drawing.Size(212, 26);
            this.txtICSum.TabIndex = 136;
            // 
            // lblLastBlance
            // 
            this.lblLastBlance.AutoSize = true;
            this.lblLastBlance.Location = new System.Drawing.Point(16, 184);
            this.lblLastBlance.Name = "lblLastBlance";
            this.lblLastBlance.Size = new System.Drawing.Size(98, 14);
            this.lblLastBlance.TabIndex = 2;
            this.lblLastBlance.Text = "个人账户余额:";
            // 
            // lblAcctSum
            // 
            this.lblAcctSum.AutoSize = true;
            this.lblAcctSum.Location = new System.Drawing.Point(16, 146);
            this.lblAcctSum.Name = "lblAcctSum";
            this.lblAcctSum.Size = new System.Drawing.Size(98, 14);
            this.lblAcctSum.TabIndex = 2;
            this.lblAcctSum.Text = " 统 筹 支 付:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = " 总  费   用:";
            // 
            // lblCashSum
            // 
            this.lblCashSum.AutoSize = true;
            this.lblCashSum.Location = new System.Drawing.Point(16, 107);
            this.lblCashSum.Name = "lblCashSum";
            this.lblCashSum.Size = new System.Drawing.Size(98, 14);
            this.lblCashSum.TabIndex = 1;
            this.lblCashSum.Text = " 现 金 支 付:";
            // 
            // lblICSum
            // 
            this.lblICSum.AutoSize = true;
            this.lblICSum.Location = new System.Drawing.Point(16, 67);
            this.lblICSum.Name = "lblICSum";
            this.lblICSum.Size = new System.Drawing.Size(98, 14);
            this.lblICSum.TabIndex = 0;
            this.lblICSum.Text = " IC 卡 支 付:";
            // 
            // lblProcess
            // 
            this.lblProcess.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProcess.ForeColor = System.Drawing.Color.Blue;
            this.lblProcess.Location = new System.Drawing.Point(39, 6);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(280, 23);
            this.lblProcess.TabIndex = 45;
            this.lblProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDate
            // 
            this.txtDate.BackColor = System.Drawing.Color.White;
            this.txtDate.Location = new System.Drawing.Point(267, 178);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(104, 23);
            this.txtDate.TabIndex = 135;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(267, 88);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(104, 23);
            this.txtName.TabIndex = 127;
            // 
            // txtInPatientID
            // 
            this.txtInPatientID.BackColor = System.Drawing.Color.White;
            this.txtInPatientID.Location = new System.Drawing.Point(85, 87);
            this.txtInPatientID.Name = "txtInPatientID";
            this.txtInPatientID.ReadOnly = true;
            this.txtInPatientID.Size = new System.Drawing.Size(110, 23);
            this.txtInPatientID.TabIndex = 126;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdComplete);
            this.panel2.Controls.Add(this.cmdClose);
            this.panel2.Controls.Add(this.cmdReceive);
            this.panel2.Controls.Add(this.lblProcess);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 264);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(364, 76);
            this.panel2.TabIndex = 136;
            // 
            // m_cmdComplete
            // 
            this.m_cmdComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdComplete.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdComplete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdComplete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdComplete.Location = new System.Drawing.Point(155, 22);
            this.m_cmdComplete.Name = "m_cmdComplete";
            this.m_cmdComplete.Size = new System.Drawing.Size(70, 34);
            this.m_cmdComplete.TabIndex = 171;
            this.m_cmdComplete.Text = "完成";
            this.m_cmdComplete.UseVisualStyleBackColor = false;
            this.m_cmdComplete.Click += new System.EventHandler(this.m_cmdComplete_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdClose.Location = new System.Drawing.Point(272, 22);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(70, 34);
            this.cmdClose.TabIndex = 170;
            this.cmdClose.Text = "取消(&C)";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdReceive
            // 
            this.cmdReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReceive.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.cmdReceive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdReceive.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdReceive.Location = new System.Drawing.Point(38, 22);
            this.cmdReceive.Name = "cmdReceive";
            this.cmdReceive.Size = new System.Drawing.Size(70, 34);
            this.cmdReceive.TabIndex = 169;
            this.cmdReceive.Text = "提取";
            this.cmdReceive.UseVisualStyleBackColor = false;
            this.cmdReceive.Click += new System.EventHandler(this.cmdReceive_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(201, 181);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(70, 14);
            this.lblDate.TabIndex = 134;
            this.lblDate.Text = "入院时间:";
            // 
            // txtIDCard
            // 
            this.txtIDCard.BackColor = System.Drawing.Color.White;
            this.txtIDCard.Location = new System.Drawing.Point(85, 119);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.ReadOnly = true;
            this.txtIDCard.Size = new System.Drawing.Size(110, 23);
            this.txtIDCard.TabIndex = 135;
            // 
            // lblIDCard
            // 
            this.lblIDCard.AutoSize = true;
            this.lblIDCard.Location = new System.Drawing.Point(18, 122);
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.Size = new System.Drawing.Size(70, 14);
            this.lblIDCard.TabIndex = 134;
            this.lblIDCard.Text = "身 份 号:";
            // 
            // txtDisease
            // 
            this.txtDisease.BackColor = System.Drawing.Color.White;
            this.txtDisease.Location = new System.Drawing.Point(85, 178);
            this.txtDisease.Name = "txtDisease";
            this.txtDisease.ReadOnly = true;
            this.txtDisease.Size = new System.Drawing.Size(110, 23);
            this.txtDisease.TabIndex = 133;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dteRq1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dteRq2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.txtInPatientID);
            this.panel1.Controls.Add(this.lblBusiInfo);
            this.panel1.Controls.Add(this.txtDeptName);
            this.panel1.Controls.Add(this.lblDeptName);
            this.panel1.Controls.Add(this.txtDate);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.txtIDCard);
            this.panel1.Controls.Add(this.lblIDCard);
            this.panel1.Controls.Add(this.txtDisease);
            this.panel1.Controls.Add(this.txtInsureNO);
            this.panel1.Controls.Add(this.lbldisease);
            this.panel1.Controls.Add(this.lblInsureNo);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.lblInPatientId);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.txtInCount);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.txtSex);
            this.panel1.Controls.Add(this.lblInCount);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(364, 49);
            this.panel1.TabIndex = 135;
            // 
            // txtInsureNO
            // 
            this.txtInsureNO.BackColor = System.Drawing.Color.White;
            this.txtInsureNO.Location = new System.Drawing.Point(446, 178);
            this.txtInsureNO.Name = "txtInsureNO";
            this.txtInsureNO.ReadOnly = true;
            this.txtInsureNO.Size = new System.Drawing.Size(110, 23);
            this.txtInsureNO.TabIndex = 133;
            // 
            // lbldisease
            // 
            this.lbldisease.AutoSize = true;
            this.lbldisease.Location = new System.Drawing.Point(18, 181);
            this.lbldisease.Name = "lbldisease";
            this.lbldisease.Size = new System.Drawing.Size(70, 14);
            this.lbldisease.TabIndex = 132;
            this.lbldisease.Text = "入院诊断:";
            // 
            // lblInsureNo
            // 
            this.lblInsureNo.AutoSize = true;
            this.lblInsureNo.Location = new System.Drawing.Point(377, 181);
            this.lblInsureNo.Name = "lblInsureNo";
            this.lblInsureNo.Size = new System.Drawing.Size(70, 14);
            this.lblInsureNo.TabIndex = 132;
            this.lblInsureNo.Text = "保 险 号:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(264, 63);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(119, 14);
            this.lblTitle.TabIndex = 130;
            this.lblTitle.Text = "【住院医保结算】";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(14, 63);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 14);
            this.label19.TabIndex = 131;
            this.label19.Text = "[基本信息]";
            // 
            // lblInPatientId
            // 
            this.lblInPatientId.AutoSize = true;
            this.lblInPatientId.Location = new System.Drawing.Point(18, 91);
            this.lblInPatientId.Name = "lblInPatientId";
            this.lblInPatientId.Size = new System.Drawing.Size(70, 14);
            this.lblInPatientId.TabIndex = 122;
            this.lblInPatientId.Text = "住 院 号:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(199, 91);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 14);
            this.lblName.TabIndex = 123;
            this.lblName.Text = "姓    名:";
            // 
            // txtInCount
            // 
            this.txtInCount.BackColor = System.Drawing.Color.White;
            this.txtInCount.Location = new System.Drawing.Point(446, 86);
            this.txtInCount.Name = "txtInCount";
            this.txtInCount.ReadOnly = true;
            this.txtInCount.Size = new System.Drawing.Size(107, 23);
            this.txtInCount.TabIndex = 129;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(568, 90);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(56, 14);
            this.lblSex.TabIndex = 124;
            this.lblSex.Text = "性  别:";
            // 
            // txtSex
            // 
            this.txtSex.BackColor = System.Drawing.Color.White;
            this.txtSex.Location = new System.Drawing.Point(630, 86);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(53, 23);
            this.txtSex.TabIndex = 128;
            // 
            // lblInCount
            // 
            this.lblInCount.AutoSize = true;
            this.lblInCount.Location = new System.Drawing.Point(377, 91);
            this.lblInCount.Name = "lblInCount";
            this.lblInCount.Size = new System.Drawing.Size(70, 14);
            this.lblInCount.TabIndex = 125;
            this.lblInCount.Text = "住院次数:";
            // 
            // frmYBCharge_GT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 340);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmYBCharge_GT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "广铁医保出院结算费用";
            this.Load += new System.EventHandler(this.frmYBCharge_GT_Load);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// `dteRq1` and `dteRq2` give the from and to dates for the 121201 query.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker dteRq1;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker dteRq2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblBusiInfo;
        internal System.Windows.Forms.TextBox txtDeptName;
        private System.Windows.Forms.Label lblDeptName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// These amount boxes are editable. They are written by receive and read back by
        /// `m_cmdComplete_Click`.
        /// </summary>
        internal System.Windows.Forms.TextBox txtLastBlance;
        internal System.Windows.Forms.TextBox txtAcctSum;
        internal System.Windows.Forms.TextBox txtCashSum;
        internal System.Windows.Forms.TextBox txtTotalSum;
        internal System.Windows.Forms.TextBox txtICSum;
        private System.Windows.Forms.Label lblLastBlance;
        private System.Windows.Forms.Label lblAcctSum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCashSum;
        private System.Windows.Forms.Label lblICSum;
        internal System.Windows.Forms.Label lblProcess;
        internal System.Windows.Forms.TextBox txtDate;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.TextBox txtInPatientID;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label lblIDCard;
        internal System.Windows.Forms.TextBox txtDisease;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.TextBox txtInsureNO;
        private System.Windows.Forms.Label lbldisease;
        private System.Windows.Forms.Label lblInsureNo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblInPatientId;
        private System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtInCount;
        private System.Windows.Forms.Label lblSex;
        internal System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label lblInCount;
        internal System.Windows.Forms.Button m_cmdComplete;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Button cmdReceive;
    }
}
