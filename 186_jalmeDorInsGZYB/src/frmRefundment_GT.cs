/*
 * Gives one in-patient's rail medical-insurance records and lets the user undo a charge or a
 * discharge for a chosen record. The Load handler fills the connection settings from the config
 * table, creates the interface handle and logs in; every later call reuses that same handle in
 * pInterface. Each operation follows the same order: start the handle with an operation code, put
 * the parameters, run, then read rows or the last error. The query fills the grid, and the two
 * action buttons read the hidden serial number and personal ID columns of the selected row. The
 * radio buttons choose admission or discharge mode, enable the matching action button and clear
 * the grid.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using System.Data.SqlClient;
using System.IO;
using Microsoft.VisualBasic;

namespace jalmeDor.Ins.GZYB
{
    public class frmRefundment_GT : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        //医保连接参数实体对象
        internal jalmeDor.Ins.ValueObject.clsYBConnectParm_VO m_objYBConnParm;
        //每个广铁接口，都有一个唯一的标识符。
        IntPtr pInterface = new IntPtr();
        //广铁医保解释接口返回的错误信息
        StringBuilder ErrInfo = new StringBuilder();
        //当前病人住院阶段关联标识符
        private string m_strInPatientID = string.Empty;
        //广铁医保业务类型为住院，
        private string m_strBusiType = string.Empty;

        /// <summary>
        /// Log directory passed to setdebug; m_mthShowErrInfo creates it if it is missing.
        /// </summary>
        private string YBLogDir = "D:\\Code";
        #region 界面
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox info;
        private System.Windows.Forms.RadioButton rdoOut;
        private System.Windows.Forms.RadioButton rdoIn;
        internal System.Windows.Forms.Button cmdQuery;
        internal System.Windows.Forms.TextBox txtInPatientNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lbldate;
        private System.Windows.Forms.DataGridViewTextBoxColumn sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn NO;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Button cmdCOutHos;
        private System.Windows.Forms.DataGridViewTextBoxColumn InsureNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn indiId;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn regMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn endDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn beginDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn disease;
        private System.Windows.Forms.DataGridViewTextBoxColumn inPatientID;
        internal System.Windows.Forms.DataGridView m_gdvPatientInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn endFlag;
        private Panel panel3;
        internal Button cmdCfee;
        private Panel panel2;
        #endregion
        /// <summary>
        /// The stored ID is sent as patient_id by both queries and by the cancel-discharge request.
        /// </summary>
        public frmRefundment_GT(string p_strInPatientID)
        {
            InitializeComponent();
            m_strInPatientID = p_strInPatientID;

        }

        //显示广铁接口返回的错误信息。
        private void m_mthShowErrInfo()
        {
            //声明存储广铁返回的错误代码和错误信息的StringBuilder对象
            ErrInfo = null;
            // A fresh buffer with fixed capacity is needed because getmessage fills it in place
            // with the last error on the handle.
            ErrInfo = new StringBuilder(5000);
            //获取接口的最后一个错误，存入StringBuilder对象。
            clsGTInterface.getmessage(pInterface, ErrInfo);
            //如果错误日志的目录不存在，则创建一个新目录，用于存放错误日志文件。
            if (!Directory.Exists(YBLogDir))
            {
                // The directory must exist before setdebug points the log at it; debug mode (flag
                // 1) is turned on only here, after an error has been read.
                Directory.CreateDirectory(YBLogDir);
            }
            //设置广铁接口日志的保存：
            //1，DEBUG开关，1，设置打开；2，接口日志存放路径
            clsGTInterface.setdebug(pInterface, 1, YBLogDir);
            //通过提示框，显示接口返回的错误详细.
            MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          
        }

        //根据选择住院信息或者出院信息，改变日期的描述。
        private void rdoIn_Click(object sender, System.EventArgs e)
        {
            // Admission mode allows only the cancel-charge action, and clearing the grid stops
            // rows from the other mode from being acted on.
            lbldate.Text = "入院日期时间段:";
            cmdCfee.Enabled = true;
            cmdCOutHos.Enabled = false;
            m_gdvPatientInfo.Rows.Clear();
        }

        private void rdoOut_Click(object sender, System.EventArgs e)
        {
            // Discharge mode is the mirror case: only cancel-discharge is enabled, and the grid is
            // cleared for the same reason.
            lbldate.Text = "出院日期时间段:";
            cmdCfee.Enabled = false;
            cmdCOutHos.Enabled = true;
            m_gdvPatientInfo.Rows.Clear();
        }

        #region 事件(窗体载入、查询、）
        private void frmRefundment_GT_Load(object sender, System.EventArgs e)
        {
            // Set before the connection steps so every later request sends the same business type.
            m_strBusiType = "12";
            //广铁医保配置的初始化。
            //以前通过Hashtable 获取的配置参数，转换到实体对象中保存。
            //广铁医保配置的初始化。
            this.m_objYBConnParm = new jalmeDor.Ins.ValueObject.clsYBConnectParm_VO();
            // If a config entry is missing, its ToString call throws here, before the try block,
            // so the handler below does not catch it.
            this.m_objYBConnParm.HospCode = clsInsGZYBPublic.htYBConfig[@"GUANGZHOU.GY3-HjalririaNO"].ToString();
            // Builds a "server=…;database=…;uid=…;pwd=…" connection string from four config
            // entries.
            this.m_objYBConnParm.SQLParm = "server=" + clsInsGZYBPublic.htYBConfig[@"GUANGZHOU.GY3-ServerName"].ToString() +
                                        ";database=" + clsInsGZYBPublic.htYBConfig[@"GUANGZHOU.GY3-DataBase"].ToString() +
                                        ";uid=" + clsInsGZYBPublic.htYBConfig[@"GUANGZHOU.GY3-LogID"].ToString() +
                                        ";pwd=" + clsInsGZYBPublic.htYBConfig[@"GUANGZHOU.GY3-LogPassWord"].ToString();


            // The rail settings below stay as strings; the port is parsed to int only when init is
            // called.
            this.m_objYBConnParm.GZRail_Center_ID = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Center_ID"].ToString();
            this.m_objYBConnParm.GZRail_Center_Name = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Center_Name"].ToString();
            this.m_objYBConnParm.GZRail_Hosp_ID = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Hosp_ID"].ToString();
            this.m_objYBConnParm.GZRail_Hosp_Name = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Hosp_Name"].ToString();
            this.m_objYBConnParm.GZRail_Server = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Server"].ToString();
            this.m_objYBConnParm.GZRail_Port = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Port"].ToString();
            this.m_objYBConnParm.GZRail_Servlet = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Servlet"].ToString();
            this.m_objYBConnParm.GZRail_Staff_ID = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Staff_ID"].ToString();
            this.m_objYBConnParm.GZRail_Staff_PWD = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Staff_PWD"].ToString();
            this.m_objYBConnParm.GZRail_Icd_Flag = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Icd_Flag"].ToString();
            this.m_objYBConnParm.GZRail_Com1 = clsInsGZYBPublic.htYBConfig[@"GUANGZHOURAILWAY.GY3-Com1"].ToString();

            // Login order: newinterface, init with server/port/servlet, start with code 0, put
            // staff_id and staff_pwd, run. A negative result at any step shows a message and
            // stops. A non-numeric port makes int.Parse throw, and the catch below shows that
            // message.
            try
            {
                //让程序处于等待状态
                this.Cursor = Cursors.WaitCursor;
                //0：创建一个GT 实例
                pInterface = clsGTInterface.newinterface();

                // A negative handle value means the instance could not be created, so no further
                // call is made on it.
                if (pInterface.ToInt32() < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("创建接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //初始化当前接口：连接服务，并支持连接多个接口
                if (clsGTInterface.init(pInterface, this.m_objYBConnParm.GZRail_Server,
                                            int.Parse(this.m_objYBConnParm.GZRail_Port),
                                            this.m_objYBConnParm.GZRail_Servlet) < 0)
                {
                    this.Cursor = Cursors.Default;

                    MessageBox.Show("初始化接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //启动接口：
                if (clsGTInterface.start(pInterface, 0) < 0)
                {
                    this.Cursor = Cursors.Default;

                    MessageBox.Show("登录到广铁医保中心失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                //注：将广铁的医保中心用户名密码传过去。
                clsGTInterface.put(pInterface, 1, "staff_id", this.m_objYBConnParm.GZRail_Staff_ID);
                clsGTInterface.put(pInterface, 1, "staff_pwd", this.m_objYBConnParm.GZRail_Staff_PWD);


                //执行广铁的接口
                if (clsGTInterface.run(pInterface) < 0)
                {
                    // A failed login reads the error directly instead of calling m_mthShowErrInfo,
                    // so debug logging is not turned on here.
                    this.Cursor = Cursors.Default;
                    //显示错误信息
                    ErrInfo = new StringBuilder(5000);
                    clsGTInterface.getmessage(pInterface, ErrInfo);
                    MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }





            }
            catch (Exception Ex)
            {
                // Any exception is shown as a message; the finally block resets the cursor again,
                // so every exit path restores it.
                this.Cursor = Cursors.Default;

                MessageBox.Show(Ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Checks the date range, runs the admission or discharge query for this patient depending
        /// on the checked radio button, then copies each returned row into the grid.
        /// </summary>
        private void cmdQuery_Click(object sender, System.EventArgs e)
        {
            //查询时间大于结束时间时效验

            //开始时间
            DateTime m_dtmStart = Convert.ToDateTime(this.dtpStart.Value.ToShortDateString() + " 00:00:00");
            //结束时间
            DateTime m_dtmto = Convert.ToDateTime(this.dtpEnd.Value.ToShortDateString() + " 23:59:59");
            //开始时间和结束时间对比
            if (m_dtmStart > m_dtmto)
            {
                MessageBox.Show("开始时间大于结束时间！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //定义变量，存放返回的行数。
            Int64 lCount = 0;

            //按住院查询
            if (rdoIn.Checked == true)
            {
                //如果不能启动住院查询业务处理
                if (clsGTInterface.start(pInterface, 120801) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                //医院编号
                clsGTInterface.put(pInterface, 1, "hjalriria_id", this.m_objYBConnParm.GZRail_Hosp_ID);
                //广铁医保业务类型
                clsGTInterface.put(pInterface, 1, "busi_type", this.m_strBusiType);
                //查询的开始时间
                clsGTInterface.put(pInterface, 1, "fromdate", this.dtpStart.Value.ToShortDateString());
                //查询的结束时间
                clsGTInterface.put(pInterface, 1, "todate", this.dtpEnd.Value.ToShortDateString());
                // All parameters are put between start and run; patient_id limits the result to
                // the patient this form was opened for.
                clsGTInterface.put(pInterface, 1, "patient_id", this.m_strInPatientID);
                //执行。
                if (clsGTInterface.run(pInterface) < 0)
                {
                    //显示错误或警告信息
                    m_mthShowErrInfo();
                    return;
                }

            }
            //按出院查询
            if (rdoOut.Checked == true)
            {
                //如果不能启动出院查询业务处理
                if (clsGTInterface.start(pInterface, 121201) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                //医院编号
                clsGTInterface.put(pInterface, 1, "hjalriria_id", this.m_objYBConnParm.GZRail_Hosp_ID);
                //广铁医保业务类型
                clsGTInterface.put(pInterface, 1, "busi_type", this.m_strBusiType);
                //查询的开始时间
                clsGTInterface.put(pInterface, 1, "fromdate", dtpStart.Value.ToShortDateString());
                //查询的结束时间
                clsGTInterface.put(pInterface, 1, "todate", dtpEnd.Value.ToShortDateString());
                // Same parameters as the admission query; only the operation code passed to start
                // is different.
                clsGTInterface.put(pInterface, 1, "patient_id", this.m_strInPatientID);
                //执行。
                if (clsGTInterface.run(pInterface) < 0)
                {
                    //显示错误或警告信息
                    m_mthShowErrInfo();
                    return;
                }
            }

            // Clearing happens only after a successful run, so a failed query returns early and
            // leaves the earlier rows in place.
            m_gdvPatientInfo.Rows.Clear();
            // Zero rows shows a message and leaves the grid empty.
            lCount = clsGTInterface.getrowcount(pInterface);
            if (lCount == 0)
            {
                MessageBox.Show("此时间段没人此病人住院信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //存储每个字段的返回值
            StringBuilder tmpValue = new StringBuilder(5000);

            // getbyname reads a field from the current result row, and nextrow at the end of the
            // loop moves to the next one, so fields must be read before advancing.
            for (int i = 0; i < lCount; i++)
            {
                //定义数据组，存储每一行中的某些字段值
                String[] strRow = new String[12];
                //行号
                strRow[0] = (i + 1).ToString();
                //姓名
                clsGTInterface.getbyname(pInterface, "Name", tmpValue);
                strRow[1] = tmpValue.ToString();
                //性别
                clsGTInterface.getbyname(pInterface, "Sex", tmpValue);
                // "0" maps to female; any other value, including an empty one, maps to male.
                if (tmpValue.ToString() == "0")
                {
                    strRow[2] = "女";
                }
                else
                {
                    strRow[2] = "男";
                }
                //医保号
                clsGTInterface.getbyname(pInterface, "insr_code", tmpValue);
                strRow[3] = tmpValue.ToString();
                //个人编号
                clsGTInterface.getbyname(pInterface, "indiId", tmpValue);
                strRow[4] = tmpValue.ToString();
                //业报序列号 业报序列号：结算的唯一号.由广铁医保中心算。
                clsGTInterface.getbyname(pInterface, "serial_no", tmpValue);
                strRow[5] = tmpValue.ToString();
                //住院号
                clsGTInterface.getbyname(pInterface, "patient_id", tmpValue);
                strRow[6] = tmpValue.ToString();
                //入院诊断
                clsGTInterface.getbyname(pInterface, "disease", tmpValue);
                strRow[7] = tmpValue.ToString();
                //入院时间
                clsGTInterface.getbyname(pInterface, "begin_date", tmpValue);
                strRow[8] = tmpValue.ToString();
                //出院时间
                clsGTInterface.getbyname(pInterface, "end_date", tmpValue);
                strRow[9] = tmpValue.ToString();
                //登记人
                clsGTInterface.getbyname(pInterface, "reg_man", tmpValue);
                strRow[10] = tmpValue.ToString();
                //终结标志：0正常终结，3转院住院
                clsGTInterface.getbyname(pInterface, "end_flag", tmpValue);
                // "0" maps to 正常终结 and "3" to 转院住院; any other value leaves slot 11 null, so the
                // cell stays empty. The cancel-discharge handler later maps this text back to the
                // code.
                if (tmpValue.ToString() == "0")
                {
                    strRow[11] = "正常终结";
                }
                else if (tmpValue.ToString() == "3")
                {
                    strRow[11] = "转院住院";
                }
                //将数据显示在界面中。
                m_gdvPatientInfo.Rows.Add(strRow);

                //指向下一行。
                clsGTInterface.nextrow(pInterface);


            }
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            // Only closes the form; the shown code makes no further call on the interface handle.
            this.Close();
        }

        private void cmdCfee_Click(object sender, System.EventArgs e)
        {
            // An empty grid means no query result for this mode, so no serial number is available.
            if (m_gdvPatientInfo.Rows.Count == 0)
            {
                MessageBox.Show("没有此病人住院信息，请重新查询!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //结算序列号：由广铁医保中心算。选择的行，为对应行的值。
            string strserial_no = this.m_gdvPatientInfo.SelectedRows[0].Cells["serialNo"].Value.ToString();

            // Cancel-charge request: start with its code, put hospital, business type, ic_flag "0"
            // and the selected serial number, then run.
            try
            {
                //如果不能启动退费业务处理
                if (clsGTInterface.start(pInterface, 120218) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                //医院编号
                clsGTInterface.put(pInterface, 1, "hjalriria_id", this.m_objYBConnParm.GZRail_Hosp_ID);
                //广铁医保业务类型
                clsGTInterface.put(pInterface, 1, "busi_type", this.m_strBusiType);
                //IC卡的冻结标志，填“0”。
                clsGTInterface.put(pInterface, 1, "ic_flag", "0");
                //医保结算的序列号，填入查询时返回的业报序列号。结算的唯一号.由广铁医保中心算。
                clsGTInterface.put(pInterface, 1, "serial_no", strserial_no);
                //执行。
                if (clsGTInterface.run(pInterface) < 0)
                {
                    //显示错误或警告信息
                    m_mthShowErrInfo();
                    return;
                }
                // Shown only when run returns a non-negative result.
                MessageBox.Show("病人退费成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                // Exceptions from the interface calls are shown as plain messages.
                MessageBox.Show(Ex.Message);
            }
        }

        private void cmdCOutHos_Click(object sender, EventArgs e)
        {
            // Same guard as cancel-charge, worded for discharge records.
            if (m_gdvPatientInfo.Rows.Count == 0)
            {
                MessageBox.Show("没有此病人出院信息，请重新查询!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //判断选择住院信息是不是出院病人最后一次住院
            DateTime dtm = Convert.ToDateTime(m_gdvPatientInfo.SelectedRows[0].Cells["endDate"].Value.ToString());
            for (int i = 0; i < m_gdvPatientInfo.Rows.Count; i++)
            {
                if (dtm < Convert.ToDateTime(m_gdvPatientInfo.Rows[i].Cells["endDate"].Value.ToString()))
                {
                    MessageBox.Show("请选择最后一次住院记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //个人编码
            string strindi_id = this.m_gdvPatientInfo.SelectedRows[0].Cells["indiId"].Value.ToString();
            //结算序列号：由广铁医保中心算。选择的行，为对应行的值。
            string strserial_no = this.m_gdvPatientInfo.SelectedRows[0].Cells["serialNo"].Value.ToString();
            // Reverses the display mapping from the query: 转院住院 goes back to "3", and any other
            // text becomes "0".
            string strendFlag = "0";
            if (this.m_gdvPatientInfo.SelectedRows[0].Cells["endFlag"].Value.ToString() == "转院住院")
            {
                strendFlag = "3";
            }
            // Cancel-discharge request: after start, it puts hospital, business type, personal ID,
            // end flag, serial number and this form's patient ID, then runs.
            try
            {
                //如果不能启动取消出院业务处理
                if (clsGTInterface.start(pInterface, 121202) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                //医院编号
                clsGTInterface.put(pInterface, 1, "hjalriria_id", this.m_objYBConnParm.GZRail_Hosp_ID);
                //广铁医保业务类型
                clsGTInterface.put(pInterface, 1, "busi_type", this.m_strBusiType);

                //个人编号
                clsGTInterface.put(pInterface, 1, "indi_id", strindi_id);
                //终结标志：0正常终结，3转院住院
                clsGTInterface.put(pInterface, 1, "end_flag",strendFlag);
                //医保结算的序列号，填入查询时返回的业报序列号。结算的唯一号.由广铁医保中心算。
                clsGTInterface.put(pInterface, 1, "serial_no", strserial_no);
                //住院号
                clsGTInterface.put(pInterface, 1, "patient_id", m_strInPatientID);
                //执行。
                if (clsGTInterface.run(pInterface) < 0)
                {
                    //显示错误或警告信息
                    m_mthShowErrInfo();
                    return;
                }
                MessageBox.Show("取消出院成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
        #endregion

        #region 界面代码
        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column Name values such as serialNo, indiId, endDate and endFlag
        /// are the keys the handlers use with Cells[...]. Both action buttons start disabled until
        /// a radio button is clicked, and the Load handler is wired near the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRefundment_GT));
            this.panel1 = new System.Windows.Forms.Panel();
            this.info = new System.Windows.Forms.GroupBox();
            this.rdoOut = new System.Windows.Forms.RadioButton();
            this.rdoIn = new System.Windows.Forms.RadioButton();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.txtInPatientNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lbldate = new System.Windows.Forms.Label();
            this.sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdCOutHos = new System.Windows.Forms.Button();
            this.InsureNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indiId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beginDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disease = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inPatientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_gdvPatientInfo = new System.Windows.Forms.DataGridView();
            this.endFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdCfee = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvPatientInfo)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.info);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 81);
            this.panel1.TabIndex = 22;
            // 
            // info
            // 
            this.info.Controls.Add(this.rdoOut);
            this.info.Controls.Add(this.rdoIn);
            this.info.Controls.Add(this.cmdQuery);
            this.info.Controls.Add(this.txtInPatientNo);
            this.info.Controls.Add(this.label2);
            this.info.Controls.Add(this.lblTo);
            this.info.Controls.Add(this.dtpEnd);
            this.info.Controls.Add(this.dtpStart);
            this.info.Controls.Add(this.lbldate);
            this.info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.info.Location = new System.Drawing.Point(0, 0);
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(704, 81);
            this.info.TabIndex = 23;
            this.info.TabStop = false;
            this.info.Text = "查询信息";
            // 
            // rdoOut
            // 
            this.rdoOut.AutoSize = true;
            this.rdoOut.Location = new System.Drawing.Point(129, 18);
            this.rdoOut.Name = "rdoOut";
            this.rdoOut.Size = new System.Drawing.Size(81, 18);
            this.rdoOut.TabIndex = 1;
            this.rdoOut.TabStop = true;
            this.rdoOut.Text = "出院信息";
            this.rdoOut.UseVisualStyleBackColor = true;
            this.rdoOut.Click += new System.EventHandler(this.rdoOut_Click);
            // 
            // rdoIn
            // 
            this.rdoIn.AutoSize = true;
            this.rdoIn.Location = new System.Drawing.Point(31, 18);
            this.rdoIn.Name = "rdoIn";
            this.rdoIn.Size = new System.Drawing.Size(81, 18);
            this.rdoIn.TabIndex = 0;
            this.rdoIn.TabStop = true;
            this.rdoIn.Text = "住院信息";
            this.rdoIn.UseVisualStyleBackColor = true;
            this.rdoIn.Click += new System.EventHandler(this.rdoIn_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.cmdQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmdQuery.Location = new System.Drawing.Point(593, 37);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(87, 32);
            this.cmdQuery.TabIndex = 5;
            this.cmdQuery.Text = "查询";
            this.cmdQuery.UseVisualStyleBackColor = false;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // txtInPatientNo
            // 
            this.txtInPatientNo.BackColor = System.Drawing.Color.White;
            this.txtInPatientNo.Location = new System.Drawing.Point(475, 42);
            this.txtInPatientNo.Name = "txtInPatientNo";
            this.txtInPatientNo.ReadOnly = true;
            this.txtInPatientNo.Size = new System.Drawing.Size(100, 23);
            this.txtInPatientNo.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(413, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "住院号:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(261, 46);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(288, 42);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(119, 23);
            this.dtpEnd.TabIndex = 3;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(136, 42);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(119, 23);
            this.dtpStart.TabIndex = 2;
            // 
            // lbldate
            // 
            this.lbldate.AutoSize = true;
            this.lbldate.Location = new System.Drawing.Point(28, 46);
            this.lbldate.Name = "lbldate";
            this.lbldate.Size = new System.Drawing.Size(112, 14);
            this.lbldate.TabIndex = 0;
            this.lbldate.Text = "入院日期时间段:";
            // 
            // sex
            // 
            this.sex.HeaderText = "姓别";
            this.sex.Name = "sex";
            this.sex.ReadOnly = true;
            this.sex.Width = 50;
            // 
            // name
            // 
            this.name.HeaderText = "姓名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 50;
            // 
            // NO
            // 
            this.NO.HeaderText = "序";
            this.NO.Name = "NO";
            this.NO.ReadOnly = true;
            this.NO.Width = 30;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmdClose.Location = new System.Drawing.Point(560, 6);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(120, 41);
            this.cmdClose.TabIndex = 43;
            this.cmdClose.Text = "关闭";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdCOutHos
            // 
            this.cmdCOutHos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCOutHos.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.cmdCOutHos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCOutHos.Enabled = false;
            this.cmdCOutHos.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmdCOutHos.Location = new System.Drawing.Point(262, 6);
            this.cmdCOutHos.Name = "cmdCOutHos";
            this.cmdCOutHos.Size = new System.Drawing.Size(120, 41);
            this.cmdCOutHos.TabIndex = 42;
            this.cmdCOutHos.Text = "取消出院";
            this.cmdCOutHos.UseVisualStyleBackColor = false;
            this.cmdCOutHos.Click += new System.EventHandler(this.cmdCOutHos_Click);
            // 
            // InsureNo
            // 
            this.InsureNo.HeaderText = "保险号";
            this.InsureNo.Name = "InsureNo";
            this.InsureNo.ReadOnly = true;
            this.InsureNo.Width = 70;
            // 
            // indiId
            // 
            this.indiId.HeaderText = "个人编号";
            this.indiId.Name = "indiId";
            this.indiId.ReadOnly = true;
            this.indiId.Visible = false;
            // 
            // serialNo
            // 
            this.serialNo.HeaderText = "业报序列号";
            this.serialNo.Name = "serialNo";
            this.serialNo.ReadOnly = true;
            this.serialNo.Visible = false;
            // 
            // regMan
            // 
            this.regMan.HeaderText = "登记人";
            this.regMan.Name = "regMan";
            this.regMan.ReadOnly = true;
            this.regMan.Width = 70;
            // 
            // endDate
            // 
            this.endDate.HeaderText = "出院时间";
            this.endDate.Name = "endDate";
            this.endDate.ReadOnly = true;
            this.endDate.Width = 70;
            // 
            // beginDate
            // 
            this.beginDate.HeaderText = "入院时间";
            this.beginDate.Name = "beginDate";
            this.beginDate.ReadOnly = true;
            this.beginDate.Width = 70;
            // 
            // disease
            // 
            this.disease.HeaderText = "入院诊断";
            this.disease.Name = "disease";
            this.disease.ReadOnly = true;
            this.disease.Width = 150;
            // 
            // inPatientID
            // 
            this.inPatientID.HeaderText = "住院号";
            this.inPatientID.Name = "inPatientID";
            this.inPatientID.ReadOnly = true;
            this.inPatientID.Width = 70;
            // 
            // m_gdvPatientInfo
            // 
            this.m_gdvPatientInfo.AllowUserToAddRows = false;
            this.m_gdvPatientInfo.AllowUserToDeleteRows = false;
            this.m_gdvPatientInfo.AllowUserToResizeRows = false;
            this.m_gdvPatientInfo.BackgroundColor = System.Drawing.Color.White;
            this.m_gdvPatientInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_gdvPatientInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.m_gdvPatientInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NO,
            this.name,
            this.sex,
            this.InsureNo,
            this.indiId,
            this.serialNo,
            this.inPatientID,
            this.disease,
            this.beginDate,
            this.endDate,
            this.regMan,
            this.endFlag});
            this.m_gdvPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gdvPatientInfo.Location = new System.Drawing.Point(0, 0);
            this.m_gdvPatientInfo.MultiSelect = false;
            this.m_gdvPatientInfo.Name = "m_gdvPatientInfo";
            this.m_gdvPatientInfo.ReadOnly = true;
            this.m_gdvPatientInfo.RowHeadersVisible = false;
            this.m_gdvPatientInfo.RowTemplate.Height = 23;
            this.m_gdvPatientInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gdvPatientInfo.Size = new System.Drawing.Size(704, 302);
            this.m_gdvPatientInfo.StandardTab = true;
            this.m_gdvPatientInfo.TabIndex = 2;
            // 
            // endFlag
            // 
            this.endFlag.HeaderText = "终结标志";
            this.endFlag.Name = "endFlag";
            this.endFlag.ReadOnly = true;
            this.endFlag.Width = 70;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_gdvPatientInfo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(704, 302);
            this.panel3.TabIndex = 23;
            // 
            // cmdCfee
            // 
            this.cmdCfee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCfee.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.cmdCfee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCfee.Enabled = false;
            this.cmdCfee.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmdCfee.Location = new System.Drawing.Point(414, 6);
            this.cmdCfee.Name = "cmdCfee";
            this.cmdCfee.Size = new System.Drawing.Size(114, 41);
            this.cmdCfee.TabIndex = 41;
            this.cmdCfee.Text = "取消收费";
            this.cmdCfee.UseVisualStyleBackColor = false;
            this.cmdCfee.Click += new System.EventHandler(this.cmdCfee_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdClose);
            this.panel2.Controls.Add(this.cmdCOutHos);
            this.panel2.Controls.Add(this.cmdCfee);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 383);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(704, 52);
            this.panel2.TabIndex = 24;
            // 
            // frmRefundment_GT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 435);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRefundment_GT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "取消收费";
            this.Load += new System.EventHandler(this.frmRefundment_GT_Load);
            this.panel1.ResumeLayout(false);
            this.info.ResumeLayout(false);
            this.info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvPatientInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }



}
