/*
 * Lists medical-insurance business records for a card holder and reverses a chosen one, through
 * the native HG_Interface.dll. Load creates one interface handle, initializes it and logs in, then
 * reads the card; the handle is kept in pInterface and every later call reuses it. Each remote
 * call follows the same order: start a transaction by id, put named parameters, run, then select a
 * named result set and read fields row by row. btnTake fills the serial grid, m_mthSelect fills
 * the item grid and the fee table for one serial, and btnCancel sends a reversal built from that
 * selection. YBType, set by the caller before Load, picks the transaction ids and parameters at
 * every step.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using jalmeDor;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    public partial class frmYB_GZRailway_Cancel : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 获取广州医保病人信息接口
        /// <summary>
        /// Every binding below takes the handle returned by newinterface; throughout this form a
        /// negative return counts as failure, and getmessage then supplies the error text.
        /// </summary>
        [DllImport("HG_Interface.dll")]
        private static extern IntPtr newinterface();       //创建接口实例
        [DllImport("HG_Interface.dll")]
        private static extern Int32 init(IntPtr pint, string addr, Int32 port, string servlet);        //接口实例初始化
        [DllImport("HG_Interface.dll")]
        private static extern void destoryinterface();     //注销接口实例
        /// <summary>
        /// Begins a transaction with the given numeric id; the parameters put afterwards belong to
        /// it until run is called.
        /// </summary>
        [DllImport("HG_Interface.dll")]
        private static extern Int32 start(IntPtr pint, Int32 funcid);                     //开始一个交易
        /// <summary>
        /// row is a 1-based parameter row: header fields go on row 1, and btnCancel puts fee lines
        /// on rows 1 to n.
        /// </summary>
        [DllImport("HG_Interface.dll")]
        private static extern Int32 put(IntPtr pint, Int32 row, string pname, string pvalue);           //传入参数
        [DllImport("HG_Interface.dll")]
        private static extern Int32 run(IntPtr pint);                     //执行交易
        /// <summary>
        /// Chooses which named result set later getbyname, getrowcount and nextrow calls read from;
        /// btnReadCard treats a positive return as the set being present.
        /// </summary>
        [DllImport("HG_Interface.dll")]
        private static extern Int32 setresultset(IntPtr pint, string resultname);           //设置当前结果集
        [DllImport("HG_Interface.dll")]
        private static extern Int32 firstrow(IntPtr pint);                    //定位结果集首行
        [DllImport("HG_Interface.dll")]
        private static extern Int32 nextrow(IntPtr pint);                     //定位结果集下一行
        [DllImport("HG_Interface.dll")]
        private static extern Int32 prevrow(IntPtr pint);                     //定位结果集上一行
        [DllImport("HG_Interface.dll")]
        private static extern Int32 lastrow(IntPtr pint);                     //定位结果集末尾行
        /// <summary>
        /// Writes the named field of the current row into the caller's StringBuilder; callers here
        /// reuse one buffer of capacity 5000 for several fields and copy it with ToString after
        /// each call.
        /// </summary>
        [DllImport("HG_Interface.dll")]
        private static extern Int32 getbyname(IntPtr pint, string pname, StringBuilder pvalue);           //获取指定字段值
        [DllImport("HG_Interface.dll")]
        private static extern Int32 getmessage(IntPtr pint, StringBuilder msg);          //获取运行过程中的错误信息
        [DllImport("HG_Interface.dll")]
        private static extern Int32 getrowcount(IntPtr pint);             //获取结果集的行数
        /// <summary>
        /// Picks the serial port used for the card reader; btnReadCard passes 1 or 2, depending on
        /// configuration.
        /// </summary>
        [DllImport("HG_Interface.dll")]
        private static extern Int32 set_ic_commport(IntPtr pint, Int32 commport);
        /// <summary>
        /// setdebug is called only from m_mthShowErrInfo, so debug output to YBLogDir is switched
        /// on after the first failure and not before.
        /// </summary>
        [DllImport("HG_Interface.dll")]
        private static extern Int32 setdebug(IntPtr pint, Int32 flag, string direct);
        #endregion
        /// <summary>
        /// Fields get their defaults before InitializeComponent; ICFlag stays "-1" until Load
        /// replaces it with "1" or "0".
        /// </summary>
        public frmYB_GZRailway_Cancel()
        {
            YBType = 1;
            // The handle is only a zero placeholder here; the real one comes from newinterface in
            // Load.
            pInterface = new IntPtr();
            ErrInfo = new StringBuilder(5000);
            // Directory passed to setdebug; m_mthShowErrInfo creates it if it is absent.
            YBLogDir = @"D:\Code";
            YBCardNo = "";
            ICNo = "";
            strBusiType = string.Empty;
            ICFlag = "-1";
            InitializeComponent();
        }

        #region 定义变量

        /// <summary>
        /// Selects the transaction family in every method: 1 uses one set of ids, 2 and 4 share
        /// another, and 3 uses a third. The caller must set it, and YBConnParm_VO, before the form
        /// loads, because Load reads both. Any other value leaves strBusiType empty and matches
        /// none of the type branches.
        /// </summary>
        internal Int32 YBType;
        /// <summary>
        /// 广州医保接口指针
        /// </summary>
        private IntPtr pInterface;
        /// <summary>
        /// 错误信息
        /// </summary>
        private StringBuilder ErrInfo;
        /// <summary>
        /// 广州医保连接参数
        /// </summary>
        internal clsYBConnectParm_VO YBConnParm_VO;
        /// <summary>
        /// 广州医保日志目录
        /// </summary>
        private string YBLogDir;
        /// <summary>
        /// 医保卡号
        /// </summary>
        private string YBCardNo;
        /// <summary>
        /// ＩＣ卡号
        /// </summary>
        private string ICNo;
        /// <summary>
        /// 业务类型
        /// </summary>
        private string strBusiType;
        /// <summary>
        /// ＩＣ卡是否已验证标志
        /// </summary>
        private string ICFlag;
        /// <summary>
        /// 明细数据集
        /// </summary>
        private DataTable dtDetail;
        /// <summary>
        /// 广州医保二次开发检查数据集
        /// </summary>
        private DataTable dtFeeInfo_Tjtz;
        #endregion

        #region 公共事件

        /// <summary>
        /// 显示错误信息
        /// </summary>
        private void m_mthShowErrInfo()
        {
            // A fresh 5000-character buffer is made for each error, so every message is read into
            // an empty buffer that getmessage then fills from the handle.
            ErrInfo = null;
            ErrInfo = new StringBuilder(5000);
            getmessage(pInterface, ErrInfo);
            if (!System.IO.Directory.Exists(YBLogDir)) System.IO.Directory.CreateDirectory(YBLogDir);
            // Debug output is switched on for the handle, with flag 1 and the log directory,
            // before the message box is shown.
            setdebug(pInterface, 1, YBLogDir);
            MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 创建数据集
        /// </summary>
        private void m_mthCreateDS()
        {
            // dtDetail holds item lines as serial number, item name, amount and sum; m_mthSelect
            // filters it by serial to fill dtItem, so colSerialNo must hold the same text as the
            // serial grid's first cell.
            dtDetail = new DataTable();
            dtDetail.Columns.Add("colSerialNo");
            dtDetail.Columns.Add("colItemName");
            dtDetail.Columns.Add("colItemAmount");
            dtDetail.Columns.Add("colItemSum");

            // dtFeeInfo_Tjtz keeps the full fee lines of the serial last loaded by m_mthSelect,
            // and btnCancel replays them for YBType 2, 3 and 4. Rows are added from a 15-element
            // array by position, so the column order here must match that array.
            dtFeeInfo_Tjtz = new DataTable();
            dtFeeInfo_Tjtz.Columns.Add("hjalriria_id"); //医疗机构编号
            dtFeeInfo_Tjtz.Columns.Add("serial_fee");  //医院交易流水号
            dtFeeInfo_Tjtz.Columns.Add("fee_date");   //交易时间
            dtFeeInfo_Tjtz.Columns.Add("medi_item_type");  //医保项目类别
            dtFeeInfo_Tjtz.Columns.Add("item_code");     //省际统一编码
            dtFeeInfo_Tjtz.Columns.Add("his_item_code");      //医院收费项目编码
            dtFeeInfo_Tjtz.Columns.Add("his_item_name");      //医院收费项目名称
            dtFeeInfo_Tjtz.Columns.Add("model");             //项目规格
            dtFeeInfo_Tjtz.Columns.Add("factory");           //生产厂家
            dtFeeInfo_Tjtz.Columns.Add("standard");           //标准值
            dtFeeInfo_Tjtz.Columns.Add("unit");              //单位
            dtFeeInfo_Tjtz.Columns.Add("money");             //结算金额
            dtFeeInfo_Tjtz.Columns.Add("reduce_money");      //社保减免金额
            dtFeeInfo_Tjtz.Columns.Add("opp_serial_fee");        //住院费用流水号
            dtFeeInfo_Tjtz.Columns.Add("hos_serial");        //医院医疗报销流水号
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmYB_GZRailway_Cancel_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers the whole setup, and the finally block restores it on
                // every path. ICFlag becomes "1" only when the GY3-LogPassWord setting equals
                // "yes" in any letter case, otherwise "0", and btnCancel sends it as ic_flag.
                // strBusiType maps YBType 1 to "11", 2 and 4 to "13", and 3 to "16".
                this.Cursor = Cursors.WaitCursor;
                //验证类型
                if (clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString().ToLower() == "yes")
                { ICFlag = "1"; }
                else { ICFlag = "0"; }
                //业务类型
                if (YBType == 1)
                { strBusiType = "11"; }
                else if (YBType == 2 || YBType == 4)
                { strBusiType = "13"; }
                else if (YBType == 3)
                { strBusiType = "16"; }

                // Both tables are created here, before the card read and any grid event that fills
                // them.
                m_mthCreateDS();
                // The setup chain stops at the first failing step: create the handle, init it with
                // server, port and servlet, then start transaction 0, whose failure is reported as
                // a login failure. A port setting that is not an integer makes Int32.Parse throw,
                // and the catch shows that message.
                pInterface = newinterface();
                if (pInterface.ToInt32() < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("创建接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (init(pInterface, YBConnParm_VO.GZRail_Server, Int32.Parse(YBConnParm_VO.GZRail_Port), YBConnParm_VO.GZRail_Servlet) < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("初始化接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (start(pInterface, 0) < 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("登录到广铁医保中心失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Login credentials go on parameter row 1; if run fails, its error text is
                    // read into ErrInfo and the card is not read.
                    put(pInterface, 1, "staff_id", YBConnParm_VO.GZRail_Staff_ID);
                    put(pInterface, 1, "staff_pwd", YBConnParm_VO.GZRail_Staff_PWD);
                    if (run(pInterface) < 0)
                    {
                        this.Cursor = Cursors.Default;
                        getmessage(pInterface, ErrInfo);
                        MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Calling the handler directly with null arguments reads the card as soon as
                    // the form opens, without a click.
                    btnReadCard_Click(null, null); //读ＩＣ卡

                    // 显示诊断名称或者门诊类型
                    if (YBType == 1)
                    {
                        lblDiag.Visible = true;
                        cboDease.Visible = false;
                    }
                    else
                    {
                        lblDiag.Visible = false;
                        cboDease.Visible = true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception in setup, such as a null YBConnParm_VO, is shown as its message,
                // and the form stays open.
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmYB_GZRailway_Cancel_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 and F3 call the same handlers as the buttons, and Escape closes the form.
            if (e.KeyCode == Keys.F2)
            {
                btnTake_Click(null, null);
                return;
            }
            if (e.KeyCode == Keys.F3)
            {
                btnCancel_Click(null, null);
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 读医保病人ＩＣ卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder pvalue = new StringBuilder(5000);
                // A GZRail_Com1 value of "1" after trimming selects port 1; any other value
                // selects port 2.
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
                // This transaction is run without parameters; its ICInfo result set supplies
                // card_no, which is kept in ICNo and shown in txtICNo, where btnTake reads it
                // back.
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

                setresultset(pInterface, "ICInfo");
                getbyname(pInterface, "card_no", pvalue);
                ICNo = pvalue.ToString();
                txtICNo.Text = pvalue.ToString();

                // The person lookup uses a transaction id chosen by YBType and sends the card
                // number, the hospital id from configuration and strBusiType.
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
                put(pInterface, 1, "iccardno", ICNo);
                put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, 1, "busi_type", strBusiType);

                // rtn keeps run's return value because the balance is shown only when it is
                // exactly 1; other non-negative values still fill the person fields.
                Int64 rtn = run(pInterface);
                if (rtn < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }

                // A return of zero or less from setresultset means the PersonInfo set is absent,
                // so only a message is shown and the labels keep their earlier text.
                if (setresultset(pInterface, "PersonInfo") > 0)
                {
                    getbyname(pInterface, "indi_id", pvalue);   //个人编号
                    lblPersonNo.Text = pvalue.ToString();
                    getbyname(pInterface, "insr_code", pvalue);  //医疗证编码
                    // insr_code is kept in YBCardNo rather than shown on the form.
                    YBCardNo = pvalue.ToString();
                    getbyname(pInterface, "Name", pvalue);       //医疗证姓名
                    lblName.Text = pvalue.ToString();
                    getbyname(pInterface, "Sex", pvalue);       //医疗证性别
                    // Sex "1" shows 男 and "2" shows 女; any other value, including an empty one,
                    // shows 未知.
                    if (pvalue.ToString().Trim() == "1")
                    {
                        lblSex.Text = "男";
                    }
                    else if (pvalue.ToString().Trim() == "2")
                    {
                        lblSex.Text = "女";
                    }
                    else
                    {
                        lblSex.Text = "未知";
                    }
                    getbyname(pInterface, "Idcard", pvalue);     //身份证号
                    txtIDCardNo.Text = pvalue.ToString();
                    getbyname(pInterface, "pers_name", pvalue);  //人员类别中文名称
                    lblRylb.Text = pvalue.ToString();
                    getbyname(pInterface, "official_name", pvalue);  //公务员级别中文名称
                    lblRyjb.Text = pvalue.ToString();
                    getbyname(pInterface, "corp_name", pvalue);  //单位名称
                    lblLnc.Text = pvalue.ToString();
                    //显示个人账户余额
                    if (rtn == 1)
                    {
                        getbyname(pInterface, "last_balance", pvalue);   //个人账户余额 
                        lblAcctSum.Text = pvalue.ToString();
                        getbyname(pInterface, "Persfundcon", pvalue);
                    }
                }
                else
                {
                    MessageBox.Show("没找到满足条件的信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                // Any exception, including one from a null YBConnParm_VO, is shown as its message
                // only.
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// 提取业务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTake_Click(object sender, EventArgs e)
        {
            // The serial grid is emptied first, so a failed lookup leaves it empty. The card
            // number comes from txtICNo, which btnReadCard fills.
            dtSerial.Rows.Clear();
            string strICNo = txtICNo.Text.Trim();
            if (strICNo == string.Empty)
            {
                MessageBox.Show("请读取医保病人IC卡。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Query parameters differ by YBType: type 1 sends the card and hospital id, 2 and 4
            // add busi_type, and 3 also limits the search to a window from seven days before today
            // through today, both sent as yyyy-MM-dd.
            if (YBType == 1)
            {
                if (start(pInterface, 112009) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                put(pInterface, 1, "iccardno", strICNo);
                put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
            }
            else if (YBType == 2 || YBType == 4)
            {
                if (start(pInterface, 130510) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                put(pInterface, 1, "iccardno", strICNo);
                put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, 1, "busi_type", strBusiType);
            }
            else if (YBType == 3)
            {
                TimeSpan ts = new TimeSpan(7, 0, 0, 0);

                if (start(pInterface, 110110) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                put(pInterface, 1, "iccardno", strICNo);
                put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, 1, "busi_type", strBusiType);
                put(pInterface, 1, "fromdate", Convert.ToDateTime(DateTime.Now - ts).ToString("yyyy-MM-dd"));
                put(pInterface, 1, "todate", DateTime.Now.ToString("yyyy-MM-dd"));
            }
            if (run(pInterface) < 0)
            {
                m_mthShowErrInfo();
                return;
            }

            // BizInfo rows become four-cell grid rows in the column order serial_no, indi_id,
            // reg_staff, reg_man. The middle two land in hidden columns, and btnCancel reads all
            // four back by cell index.
            StringBuilder stb = new StringBuilder(5000);
            setresultset(pInterface, "BizInfo");
            long rtn = getrowcount(pInterface);

            string[] strRow;
            // Each pass reads the current row and then advances with nextrow, as many times as
            // getrowcount reported.
            for (int i = 0; i < rtn; i++)
            {
                strRow = new string[4];
                getbyname(pInterface, "serial_no", stb);
                strRow[0] = stb.ToString();
                getbyname(pInterface, "indi_id", stb);
                strRow[1] = stb.ToString();
                getbyname(pInterface, "reg_staff", stb);
                strRow[2] = stb.ToString();
                getbyname(pInterface, "reg_man", stb);
                strRow[3] = stb.ToString();

                dtSerial.Rows.Add(strRow);
                nextrow(pInterface);
            }

            // FeeInfo from the same run fills dtDetail, keyed by serial_no and with dosage as the
            // amount. For YBType 1 this is the only source of item lines; the other types replace
            // it in m_mthSelect.
            dtDetail.Rows.Clear();
            setresultset(pInterface, "FeeInfo");
            rtn = getrowcount(pInterface);
            for (int i = 0; i < rtn; i++)
            {
                strRow = new string[4];
                getbyname(pInterface, "serial_no", stb);
                strRow[0] = stb.ToString();
                getbyname(pInterface, "his_item_name", stb);
                strRow[1] = stb.ToString();
                getbyname(pInterface, "dosage", stb);
                strRow[2] = stb.ToString();
                getbyname(pInterface, "money", stb);
                strRow[3] = stb.ToString();

                dtDetail.Rows.Add(strRow);
                nextrow(pInterface);
            }
            dtDetail.AcceptChanges();

            // The first serial is selected and its items are loaded, so btnCancel has a selection
            // right after a lookup.
            if (dtSerial.Rows.Count > 0)
            {
                dtSerial.Rows[0].Selected = true;
                m_mthSelect(dtSerial.Rows[0].Cells[0].Value.ToString());
            }
        }

        /// <summary>
        /// 选中项目后，显示相应的明细
        /// </summary>
        /// <param name="p_strSerNo"></param>
        private void m_mthSelect(string p_strSerNo)
        {
            // For YBType other than 1, the fee lines are fetched again for the given serial,
            // replacing both dtDetail and dtFeeInfo_Tjtz; YBType 1 skips this and filters what
            // btnTake stored.
            if (YBType != 1)
            {
                if (start(pInterface, 110111) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID.Trim());
                put(pInterface, 1, "serial_no", p_strSerNo.Trim());

                if (run(pInterface) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                setresultset(pInterface, "FeeInfo");

                dtDetail.Rows.Clear();
                dtFeeInfo_Tjtz.Rows.Clear();

                StringBuilder stb = new StringBuilder(5000);
                Int32 intRecNo = getrowcount(pInterface);
                for (Int32 i = 0; i < intRecNo; i++)
                {
                    string[] strRow = new string[4];
                    // The serial passed in is used as the key instead of a value from the result,
                    // so the filter below matches every line fetched here. standard goes into the
                    // amount column.
                    strRow[0] = p_strSerNo.ToString();
                    getbyname(pInterface, "his_item_name", stb);
                    strRow[1] = stb.ToString();
                    getbyname(pInterface, "standard", stb);
                    strRow[2] = stb.ToString();
                    getbyname(pInterface, "money", stb);
                    strRow[3] = stb.ToString();
                    dtDetail.Rows.Add(strRow);
                    string[] strRow2 = new string[15];
                    getbyname(pInterface, "hjalriria_id", stb);
                    strRow2[0] = stb.ToString();
                    getbyname(pInterface, "serial_fee", stb);
                    strRow2[1] = stb.ToString();
                    getbyname(pInterface, "fee_date", stb);
                    strRow2[2] = stb.ToString();
                    getbyname(pInterface, "medi_item_type", stb);
                    strRow2[3] = stb.ToString();
                    getbyname(pInterface, "item_code", stb);
                    strRow2[4] = stb.ToString();
                    getbyname(pInterface, "his_item_code", stb);
                    strRow2[5] = stb.ToString();
                    getbyname(pInterface, "his_item_name", stb);
                    strRow2[6] = stb.ToString();
                    getbyname(pInterface, "model", stb);
                    strRow2[7] = stb.ToString();
                    getbyname(pInterface, "factory", stb);
                    strRow2[8] = stb.ToString();
                    getbyname(pInterface, "standard", stb);
                    strRow2[9] = stb.ToString();
                    getbyname(pInterface, "unit", stb);
                    strRow2[10] = stb.ToString();
                    getbyname(pInterface, "money", stb);
                    strRow2[11] = stb.ToString();
                    getbyname(pInterface, "reduce_money", stb);
                    strRow2[12] = stb.ToString();
                    // opp_serial_fee is filled with this line's own serial_fee rather than a
                    // separate result field.
                    strRow2[13] = strRow2[1];
                    getbyname(pInterface, "hos_serial", stb);
                    strRow2[14] = stb.ToString();

                    dtFeeInfo_Tjtz.Rows.Add(strRow2);
                    nextrow(pInterface);
                }
                dtDetail.AcceptChanges();
                dtFeeInfo_Tjtz.AcceptChanges();
            }

            // With no item lines the method returns before clearing dtItem, so that grid keeps
            // whatever it showed before.
            if (dtDetail.Rows.Count == 0)
                return;

            dtItem.Rows.Clear();
            // Single quotes are doubled for the DataTable filter; a serial O'1 becomes the
            // expression colSerialNo = 'O''1'. Rows are numbered from 1 in the NO column.
            DataRow[] drs = dtDetail.Select("colSerialNo = '" + p_strSerNo.Replace("'", "''") + "'");
            for (int i = 0; i < drs.Length; ++i)
            {
                string[] strRow = new string[4];
                strRow[0] = Convert.ToString(i + 1);
                strRow[1] = drs[i]["colItemName"].ToString().Trim();
                strRow[2] = drs[i]["colItemAmount"].ToString().Trim();
                strRow[3] = drs[i]["colItemSum"].ToString().Trim();
                dtItem.Rows.Add(strRow);
            }
        }

        /// <summary>
        /// 取消业务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Without rows there is nothing to cancel. The loop keeps the index of the last
            // selected row; the grid has MultiSelect off, so at most one row is selected.
            if (dtSerial.Rows.Count == 0)
            {
                return;
            }
            Int32 selNO = -1;
            for (int i = 0; i < dtSerial.Rows.Count; ++i)
            {
                if (dtSerial.Rows[i].Selected == true)
                {
                    selNO = i;
                }
            }
            if (selNO == -1)
            {
                MessageBox.Show("请选择要取消的业务序列号。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The confirmation defaults to No (Button2), so pressing Enter alone does not send a
            // reversal.
            if (MessageBox.Show("是否取消选中的业务，确认点[是]，取消点[否]?", "历史结算业务信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // YBType 1 sends only header fields, with the hidden registrar cell and the 登记人 cell
            // under staff_no and staff_man. Types 2, 3 and 4 send them as reg_staff and reg_man,
            // together with the fee lines.
            if (YBType == 1)
            {
                if (start(pInterface, 112010) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, 1, "serial_no", dtSerial.Rows[selNO].Cells[0].Value.ToString());
                put(pInterface, 1, "ic_flag", ICFlag);
                put(pInterface, 1, "busi_type", strBusiType);
                put(pInterface, 1, "indi_id", dtSerial.Rows[selNO].Cells[1].Value.ToString());
                put(pInterface, 1, "staff_no", dtSerial.Rows[selNO].Cells[2].Value.ToString());
                put(pInterface, 1, "staff_man", dtSerial.Rows[selNO].Cells[3].Value.ToString());
            }
            else if (YBType == 2 || YBType == 4)
            {
                if (start(pInterface, 130504) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                // Header fields go on row 1, and fee lines go on rows i + 1 starting at 1, so the
                // first fee line shares row 1 with the header. calcSaveFlag is sent only for types
                // 2 and 4.
                int intRec = 1;
                put(pInterface, intRec, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, intRec, "serial_no", dtSerial.Rows[selNO].Cells[0].Value.ToString());
                put(pInterface, intRec, "ic_flag", ICFlag);
                put(pInterface, intRec, "busi_type", strBusiType);
                put(pInterface, intRec, "indi_id", dtSerial.Rows[selNO].Cells[1].Value.ToString());
                put(pInterface, intRec, "reg_staff", dtSerial.Rows[selNO].Cells[2].Value.ToString());
                put(pInterface, intRec, "reg_man", dtSerial.Rows[selNO].Cells[3].Value.ToString());
                put(pInterface, intRec, "calcSaveFlag", "1");
                setresultset(pInterface, "FeeInfo");
                DataRow dr = null;
                // Each stored fee line is replayed with Dosage "0", price set to the stored money
                // and money negated by prefixing a minus sign, so "12.50" becomes "-12.50". These
                // are the lines of the serial last loaded by m_mthSelect.
                for (int i = 0; i < dtFeeInfo_Tjtz.Rows.Count; i++)
                {
                    dr = dtFeeInfo_Tjtz.Rows[i];
                    intRec = i + 1;
                    put(pInterface, intRec, "medi_item_type", dr["medi_item_type"].ToString());
                    put(pInterface, intRec, "item_code", dr["item_code"].ToString());
                    put(pInterface, intRec, "item_name", dr["his_item_name"].ToString());
                    put(pInterface, intRec, "his_item_code", dr["his_item_code"].ToString());
                    put(pInterface, intRec, "his_item_name", dr["his_item_name"].ToString());
                    put(pInterface, intRec, "model", dr["model"].ToString());
                    put(pInterface, intRec, "factory", dr["factory"].ToString());
                    put(pInterface, intRec, "standard", dr["standard"].ToString());
                    put(pInterface, intRec, "fee_date", dr["fee_date"].ToString());
                    put(pInterface, intRec, "unit", dr["unit"].ToString());
                    put(pInterface, intRec, "price", dr["money"].ToString());
                    put(pInterface, intRec, "Dosage", "0");
                    put(pInterface, intRec, "money", "-" + dr["money"].ToString());
                    put(pInterface, intRec, "opp_serial_fee", dr["opp_serial_fee"].ToString());
                    put(pInterface, intRec, "Hos_serial", dr["hos_serial"].ToString());
                }
            }
            else if (YBType == 3)
            {
                if (start(pInterface, 160104) < 0)
                {
                    m_mthShowErrInfo();
                    return;
                }
                // Same layout as the YBType 2 and 4 branch, under a different transaction id and
                // without calcSaveFlag.
                int intRec = 1;
                put(pInterface, intRec, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                put(pInterface, intRec, "serial_no", dtSerial.Rows[selNO].Cells[0].Value.ToString());
                put(pInterface, intRec, "ic_flag", ICFlag);
                put(pInterface, intRec, "busi_type", strBusiType);
                put(pInterface, intRec, "indi_id", dtSerial.Rows[selNO].Cells[1].Value.ToString());
                put(pInterface, intRec, "reg_staff", dtSerial.Rows[selNO].Cells[2].Value.ToString());
                put(pInterface, intRec, "reg_man", dtSerial.Rows[selNO].Cells[3].Value.ToString());
                setresultset(pInterface, "FeeInfo");
                DataRow dr = null;
                for (int i = 0; i < dtFeeInfo_Tjtz.Rows.Count; i++)
                {
                    dr = dtFeeInfo_Tjtz.Rows[i];
                    intRec = i + 1;
                    put(pInterface, intRec, "medi_item_type", dr["medi_item_type"].ToString());
                    put(pInterface, intRec, "item_code", dr["item_code"].ToString());
                    put(pInterface, intRec, "item_name", dr["his_item_name"].ToString());
                    put(pInterface, intRec, "his_item_code", dr["his_item_code"].ToString());
                    put(pInterface, intRec, "his_item_name", dr["his_item_name"].ToString());
                    put(pInterface, intRec, "model", dr["model"].ToString());
                    put(pInterface, intRec, "factory", dr["factory"].ToString());
                    put(pInterface, intRec, "standard", dr["standard"].ToString());
                    put(pInterface, intRec, "fee_date", dr["fee_date"].ToString());
                    put(pInterface, intRec, "unit", dr["unit"].ToString());
                    put(pInterface, intRec, "price", dr["money"].ToString());
                    put(pInterface, intRec, "Dosage", "0");
                    put(pInterface, intRec, "money", "-" + dr["money"].ToString());
                    put(pInterface, intRec, "opp_serial_fee", dr["opp_serial_fee"].ToString());
                    put(pInterface, intRec, "Hos_serial", dr["hos_serial"].ToString());
                }
            }
            // A single run sends everything put since start. On failure the row stays in the grid,
            // so the reversal can be tried again.
            if (run(pInterface) < 0)
            {
                m_mthShowErrInfo();
                return;
            }
            MessageBox.Show("取消上次结算业务成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Only the grid row, the grid selection and the item grid are cleared. dtDetail and dtFeeInfo_Tjtz keep
            // the reversed serial's rows until the next selection.
            dtSerial.Rows.RemoveAt(selNO);
            // With the selection cleared, btnCancel shows its prompt to choose a serial until
            // another row is clicked.
            dtSerial.ClearSelection();
            dtItem.Rows.Clear();
        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored; a click on any cell of a row loads that
        /// row's items.
        /// </summary>
        private void dtSerial_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            m_mthSelect(dtSerial.Rows[e.RowIndex].Cells[0].Value.ToString());
        }
        #endregion

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Does the same as Escape in the KeyDown handler.
            this.Close();
        }
    }
}
