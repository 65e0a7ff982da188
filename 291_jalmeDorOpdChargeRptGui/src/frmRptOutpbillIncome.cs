using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using Sybase.DataWindow;
using System.Drawing;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// frmRptOutpbillIncome
    /// <功能概述>
    /// 经济收入统计报表
    ///     （1） 经济统计收入报表：按开单专业组统计收费数据，按页码打印/导出。
    ///     （2） 医生门诊收入统计报表：按医生所属专业组统计医生工作量，打印/导出。
    ///     （3） 科室医生门诊收入统计报表：按医生统计诊疗科室工作量，打印/导出。
    ///     （4） 查询历史数据、保存历史数据（F5）、设置科室的专业组。
    /// </功能概述>
    /// </summary>
    public partial class frmRptOutpbillIncome : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {

        #region 成员变量

        /// <summary>
        /// 用该列表控制当前登陆人员的所维护的科室列表
        /// </summary>
        private List<string> m_lstDeptID;

        // 医院名称
        public string m_strHjalririaName = string.Empty;

        /// <summary>
        /// 当前所选择的报表ID
        /// 0 ： 经济收入报表
        /// 1 ： 医生工作量
        /// 2 ： 医生科室工作量
        /// </summary>
        private int m_intReportID;

        /// <summary>
        /// 报表功能ID1
        /// </summary>
        private string m_strRptID1 = string.Empty;

        /// <summary>
        /// 报表功能ID2
        /// </summary>
        private string m_strRptID2 = string.Empty;

        /// <summary>
        /// 报表功能ID3
        /// </summary>
        private string m_strRptID3 = string.Empty;

        /// <summary>
        /// 报表功能ID4
        /// </summary>
        private string m_strRptID4 = string.Empty;

        /// <summary>
        /// RptID1控制的专业组列表
        /// </summary>
        private string m_strgroupid1 = string.Empty;

        /// <summary>
        /// RptID2控制的专业组列表
        /// </summary>
        private string m_strgroupid2 = string.Empty;

        /// <summary>
        /// RptID3控制的专业组列表
        /// </summary>
        private string m_strgroupid3 = string.Empty;

        /// <summary>
        /// RptID4控制的专业组列表
        /// </summary>
        private string m_strgroupid4 = string.Empty;

        /// <summary>
        /// m_strgroupid1列表(1','2','3格式)
        /// </summary>
        private string m_groupid1 = string.Empty;

        /// <summary>
        /// m_strgroupid2列表(1','2','3格式)
        /// </summary>
        private string m_groupid2 = string.Empty;

        /// <summary>
        /// m_strgroupid3列表(1','2','3格式)
        /// </summary>
        private string m_groupid3 = string.Empty;

        /// <summary>
        /// m_strgroupid4列表(1','2','3格式)
        /// </summary>
        private string m_groupid4 = string.Empty;

        /// <summary>
        /// Transaction from the report transaction helper, connected in Load. It is handed to the
        /// DataWindow and to each page DataStore before they retrieve, so a query run before Load
        /// has set it has no connection to use.
        /// </summary>
        public Transaction m_objTransation;

        /// <summary>
        /// Created in Load with m_objViewer pointing back at this form. It supplies the page
        /// numbers, the history loading for reports 1 and 2, saving and the history range text, and
        /// it must exist before m_mthGetPageCount or m_mthSetLabel is called.
        /// </summary>
        private clsCtl_Report_StatCollections m_objManager;

        /// <summary>
        /// 当前经济报表中一共有多少个页码
        /// </summary>
        private List<int> m_lstpageCount;

        /// <summary>
        /// One DataStore per page number, rebuilt by each economic query, current or history. Only
        /// stores whose retrieve returned rows are kept, so positions here do not line up with
        /// m_lstpageCount. The list stays null until the first such query, and export, print and
        /// save test for that.
        /// </summary>
        private List<DataStore> m_lstDataStore;

        /// <summary>
        /// m_lstDataStore中各数据对应的页码序号（m_lstpageCount下标）
        /// </summary>
        private List<int> m_lstStorePage;

        /// <summary>
        /// Group table that the group picker fills on its first use and reuses afterwards. The
        /// picker receives this form as its viewer.
        /// </summary>
        public DataTable dtResult = null;
        #endregion

        #region	内部函数

        #region 构造函数
        /// <summary>
        /// Only builds the designer controls. Data setup waits for the Load handler, because it
        /// needs the manager and the login info.
        /// </summary>
        public frmRptOutpbillIncome()
        {
            // 组件初始化
            InitializeComponent();
        }
        #endregion

        #region 显示窗体
        /// <summary>
        /// 按参数显示窗体，参数格式：报表功能ID#专业组列表（以*分隔）
        /// </summary>
        /// <param name="parm1"></param>
        /// <param name="parm2"></param>
        /// <param name="parm3"></param>
        /// <param name="parm4"></param>
        public void m_mthShowByParm(string parm1, string parm2, string parm3, string parm4)
        {
            // Each parameter has the form reportID#group*group*... For example '12#A*B' gives
            // m_strRptID1 = '12', m_strgroupid1 = 'A*B' and m_groupid1 = A','B; the SQL later
            // wraps that in outer quotes to make ('A','B').
            string[] arrayINI = null;
            // A parameter without '#' makes arrayINI[1] throw, and a null parameter fails on
            // Split. Both cases land in the catch, which leaves that pair and every later pair at
            // their previous values.
            try
            {
                arrayINI = parm1.Split(new char[] { '#' });
                this.m_strRptID1 = arrayINI[0];
                this.m_strgroupid1 = arrayINI[1];
                this.m_groupid1 = this.m_strgroupid1.Replace("*", "','");

                arrayINI = parm2.Split(new char[] { '#' });
                this.m_strRptID2 = arrayINI[0];
                this.m_strgroupid2 = arrayINI[1];
                // m_strRptID2 and m_groupid2 feed the doctor workload query, its category subquery
                // and its daily history save.
                this.m_groupid2 = this.m_strgroupid2.Replace("*", "','");

                arrayINI = parm3.Split(new char[] { '#' });
                this.m_strRptID3 = arrayINI[0];
                this.m_strgroupid3 = arrayINI[1];
                // m_strRptID3 is the report ID passed to the manager when saving the per-doctor
                // report history.
                this.m_groupid3 = this.m_strgroupid3.Replace("*", "','");

                arrayINI = parm4.Split(new char[] { '#' });
                this.m_strRptID4 = arrayINI[0];
                this.m_strgroupid4 = arrayINI[1];
                // m_strRptID4 selects the category definitions for the per-doctor current-data
                // query.
                this.m_groupid4 = this.m_strgroupid4.Replace("*", "','");
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message + "\r\n\r\n参数格式不正确，请检查打开参数", "系统提示");
            }

            // Runs even after a parse failure, so the form can open with empty report IDs and
            // group lists.
            base.Show();
        }
        #endregion

        #region 设置
        /// <summary>
        /// 设置维护科室的专业组信息，确定后重新获取页码
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Modal department mapping dialog. Only an OK result re-reads the page numbers, so the
            // next economic query loops over the updated set.
            frmDeptMapping frmLeft = new frmDeptMapping();
            if (frmLeft.ShowDialog() == DialogResult.OK)
            {
                this.m_mthGetPageCount();                
            }
        }
        #endregion

        #region 窗口初始化
        /// <summary>
        /// Both menus are built on first click and then reused. The page menu's items therefore
        /// reflect m_lstpageCount as it stood when that menu was first built.
        /// </summary>
        private ContextMenu ctmChooseGroupID;
        private ContextMenu ctmChoosePageNum;

        /// <summary>
        /// 窗口初始化： 初始化界面显示的内容
        /// </summary>
        private void frmRptOutpbillIncome_Load(object sender, EventArgs e)
        {
            // 获取医院名称
            string strHjalririaName = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);

            // The library and object must be set before Describe and Modify below, because those
            // calls act on the object currently loaded in the control.
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "op_economyincomestat";

            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            // Modify takes DataWindow syntax, and the new title is the looked-up name followed by
            // the object's own title text. With name 'X' and title 'Income' the title becomes
            // 'XIncome'.
            this.DataWindowControl.Modify("t_title.text = '" + strHjalririaName + strReportTitle + "'");
            // Order matters here: the manager must exist and know its viewer before
            // m_mthGetPageCount and m_mthSetLabel call into it a few lines below.
            this.m_objManager = new clsCtl_Report_StatCollections();
            this.m_objManager.m_objViewer = this;
            // Fills m_lstDeptID with the departments linked to the logged-in employee.
            this.m_mthGetDept();
            this.m_mthGetPageCount();
            this.m_mthSetLabel();

            // Connect is attempted only when the helper returns a transaction. Any exception from
            // creating or connecting it is rethrown out of the Load handler.
            try
            {
                this.m_objTransation = jalmeDor.Base.Rpt.Gui.clsRptTransaction.m_objGetDwcTransaction();
                if (this.m_objTransation != null)
                {
                    this.m_objTransation.Connect();
                }
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// 获取科室列表：使用该方法控制专兼职医生统计的科室
        /// </summary>
        private void m_mthGetDept()
        {
            // Empty first argument plus the logged-in employee ID. On a positive result each row's
            // deptid_chr is appended. A zero or negative result shows a message and leaves the
            // list empty, though not null.
            clsCtl_DeptOrderdicWorkLoad objManager = new clsCtl_DeptOrderdicWorkLoad();
            this.m_lstDeptID = new List<string>();
            DataTable objDataTable = null;
            long intRes = objManager.m_lngGetDepartmentList("", LoginInfo.m_strEmpID, ref objDataTable);
            if (intRes > 0)
            {
                foreach (DataRow row in objDataTable.Rows)
                {
                    this.m_lstDeptID.Add(row["deptid_chr"].ToString());
                }
            }
            else
            {
                MessageBox.Show("获取科室列表失败!", "Northwind", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return ;
            }
        }

        /// <summary>
        /// 获取当前经济报表的页码列表
        /// </summary>
        public void m_mthGetPageCount()
        {
            //当前经济报表中一共有多少个页码
            this.m_objManager.m_lngGetPageCount(ref m_lstpageCount);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The menu is created once. 'All groups' queries with an empty filter, the '-' item is
            // a separator with no handler, and 'specified group' opens the group picker.
            if (this.ctmChooseGroupID == null)
            {
                this.ctmChooseGroupID = new ContextMenu();

                MenuItem mniAll = new MenuItem();
                mniAll.Text = "查询全部专业组";
                mniAll.Index = 0;
                mniAll.Click += new EventHandler(mniAll_Click);

                MenuItem mniLine = new MenuItem();
                mniLine.Text = "-";
                mniLine.Index = 1;

                MenuItem mniGroupInfo = new MenuItem();
                mniGroupInfo.Text = "指定开单专业组";
                mniGroupInfo.Index = 2;
                mniGroupInfo.Click += new EventHandler(mniGrouplist_Click);

                this.ctmChooseGroupID.MenuItems.AddRange(new MenuItem[] { mniAll, mniLine, mniGroupInfo });
            }
            // Pops the menu relative to the Query button, offset 44 pixels to the left and 31
            // pixels down from its top-left corner.
            this.ctmChooseGroupID.Show(this.btnQuery, new Point(-44, 31));

        }

        /// <summary>
        /// 按当前选择的报表查询数据（当前数据或历史数据）
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strGroupid"></param>
        private void m_mthQueryData(string p_strHjalririaId, string strGroupid)
        {
            // strGroupid is either empty, meaning no filter, or a list that the builders paste
            // inside IN ( ). It must therefore arrive already quoted and comma-separated.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");

                // Report 0 uses this form's own builders for both current and history data;
                // reports 1 and 2 load history through the manager. Any other m_intReportID value
                // runs no query.
                switch (this.m_intReportID)
                {
                    case 0:
                        if (this.ckbHistory.Checked)
                        {
                            this.m_mthShowEcoIncomeRptHistory(p_strHjalririaId, strGroupid);
                        }
                        else
                        {
                            this.m_mthShowEcoIncomeReport(strGroupid);
                        }
                        break;

                    case 1:
                        if (this.ckbHistory.Checked)
                        {
                            this.m_objManager.m_mthShowGroupIncomeReportHis(p_strHjalririaId, strGroupid);
                        }
                        else
                        {
                            this.m_mthShowDoctorIncome(strGroupid);
                        }
                        break;

                    case 2:
                        if (this.ckbHistory.Checked)
                        {
                            this.m_objManager.m_mthShowDocIncomeReportHis(p_strHjalririaId, strGroupid);
                        }
                        else
                        {
                            this.m_mthShowIncomeofDiagDr(strGroupid);
                        }
                        break;
                }
            }
            catch (Exception objEx)
            {
                // Any exception from a builder or the manager is shown in a message box. The
                // finally block then hides the progress bar and restores the cursor whether or not
                // the query failed.
                MessageBox.Show(objEx.Message + "\r\n\r\n打印失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 查询功能的下拉菜单事件
        #region 查询全部专业组

        /// <summary>
        /// 查询全部专业组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniAll_Click(object sender, EventArgs e)
        {
            //默认为查询全部专业组
            this.m_mthQueryData(LoginInfo.m_strHjalririaId, "");
        }

        #endregion

        /// <summary>
        /// 弹出界面：选择需要查询的组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniGrouplist_Click(object sender, EventArgs e)
        {
            // Group data is fetched only while dtResult is null, so later openings of the picker
            // reuse the first result.
            if (dtResult == null)
            {
                clsControlChooseGroup objControl = new clsControlChooseGroup();
                objControl.m_GetGroupInfo(ref dtResult);
            }
            string strGroupID = string.Empty;
            frmAidChooseGroup frmGroupList = new frmAidChooseGroup();
            frmGroupList.m_objViewer = this;
            // Only an OK result runs the query, using the picker's GroupID as the IN-list filter;
            // cancelling leaves the current report untouched.
            if (frmGroupList.ShowDialog() == DialogResult.OK)
            {
                strGroupID = frmGroupList.GroupID;
                this.m_mthQueryData(LoginInfo.m_strHjalririaId, strGroupID);
            }

        }

        /// <summary>
        /// 经济收入统计报表(门诊二) 历史数据
        /// </summary>
        public void m_mthShowEcoIncomeRptHistory(string p_strHjalririaId, string strGroupid)
        {
            // Dates are passed without a time part, unlike the current-data builders, which widen
            // the end to 23:59:59.
            string strStart = m_datBegin.Value.ToString("yyyy-MM-dd");
            string strEnd = m_datEndTime.Value.ToString("yyyy-MM-dd");

            // The object is set to null and then reloaded before Describe reads the title. This
            // way the title is taken from the freshly loaded object instead of one that was
            // already prefixed.
            this.DataWindowObject = null;
            //报表选择
            this.DataWindowObject = "op_economyincomestat";
            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            // This and every other query or radio-button method prefixes m_strHjalririaName; Load
            // uses the name it looks up itself.
            this.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");

            // 增加日期范围提示。
            this.DataWindowControl.Modify("t_datebegin.text = '" + strStart + "'");
            this.DataWindowControl.Modify("t_dateEnd.text = '" + strEnd + "'");



            // Preview is turned off so the control shows the retrieved rows rather than the print
            // preview layout.
            this.DataWindowControl.PrintProperties.Preview = false;
            //将定义的事务对象传给报表
            this.DataWindowControl.SetTransaction(this.m_objTransation);
            // Redraw stays off while the SQL is replaced and data retrieved, and SetRedrawOn below
            // repaints the control once.
            this.DataWindowControl.SetRedrawOff();
            // Sums the stored history amounts for this site and date range by ordering group and
            // executing-department group. t_bse_groupdesc is outer-joined (+) only to supply
            // sort_int, so a group without a description still appears, with a null sort value.
            string strLayerSql = " select sum(aa.tolfee_mny) as tolfee_mny,\r\n" +
                   "                                        aa.diaggroupname_vchr as group_name,\r\n" +
                   "                                        bb.sort_int,\r\n" +
                   "                                        aa.groupid_chr as groupid_chr,\r\n" +
                   "                                        aa.execdeptgroup_vchr as execdeptgroup\r\n" +
                   "                                   from his_rpt_deptgroup aa, t_bse_groupdesc bb\r\n" +
                   "                                  where aa.recdate_dat between to_date('" + strStart + "', 'yyyy-mm-dd') and\r\n" +
                   "                                        to_date('" + strEnd + "', 'yyyy-mm-dd')\r\n" +
                   "                                    and aa.diaggroupid_chr = bb.groupid_chr(+)\r\n" +
                   "                                    and aa.hjalririaid_chr = '" + p_strHjalririaId + "' ";
            // An empty strGroupid means all groups; otherwise the caller's quoted list is pasted
            // into IN ( ).
            if (strGroupid != "")
            {
                strLayerSql = strLayerSql + " and aa.diaggroupid_chr in (" + strGroupid + ")";
            }
            //group by 开单专业组 execdeptgroup 专业组名称的信息进行统计，
            //查询字段（专业组，开单部门名称，专业组名称），
            strLayerSql = strLayerSql + " group by aa.diaggroupid_chr,\r\n" +
                           "                           aa.diaggroupname_vchr,\r\n" +
                           "                           aa.groupid_chr,\r\n" +
                           "                           aa.execdeptgroup_vchr,\r\n" +
                           "                           bb.sort_int";

            // SetSqlSelect replaces the object's SQL before Retrieve, and CalculateGroups
            // recomputes the group breaks for the rows just fetched.
            this.DataWindowControl.SetSqlSelect(strLayerSql);
            this.DataWindowControl.Retrieve();
            this.DataWindowControl.CalculateGroups();
            DataWindowControl.Refresh();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();
            // Logs the final SQL text under the report caption so the statement that ran can be
            // traced.
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(门诊二)", strLayerSql);

            // The page lists are replaced before the empty check. With no page numbers, export and
            // print therefore see empty lists rather than pages left over from an earlier query.
            this.m_lstDataStore = new List<DataStore>();
            this.m_lstStorePage = new List<int>();
            if ( this.m_lstpageCount.Count ==0  )
            {
                return;
            }
            // Builds one DataStore per page number using the same query plus pagecount_int = that
            // page. Example: with m_lstpageCount = [1, 3, 5] and history rows only for pages 1 and
            // 5, two stores are kept and m_lstStorePage = [0, 2], which are indexes into
            // m_lstpageCount.
            for (int i = 0; i < this.m_lstpageCount.Count; i++)
            {
                DataStore objDataStore = new DataStore();
                objDataStore.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                objDataStore.DataWindowObject = "op_economyincomestat";
                objDataStore.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
                objDataStore.Modify("t_datebegin.text = '" + m_datBegin.Value.ToString("yyyy-MM-dd") + "'");
                objDataStore.Modify("t_dateEnd.text = '" + m_datEndTime.Value.ToString("yyyy-MM-dd") + "'");
                // Each store gets its own title and date texts plus the shared transaction,
                // because stores are printed and exported independently of the visible control.
                objDataStore.SetTransaction(this.m_objTransation);

                strLayerSql = " select sum(aa.tolfee_mny) as tolfee_mny,\r\n" +
                   "                                        aa.diaggroupname_vchr as group_name,\r\n" +
                   "                                        bb.sort_int,\r\n" +
                   "                                        aa.groupid_chr as groupid_chr,\r\n" +
                   "                                        aa.execdeptgroup_vchr as execdeptgroup\r\n" +
                   "                                   from his_rpt_deptgroup aa, t_bse_groupdesc bb\r\n" +
                   "                                  where aa.recdate_dat between to_date('" + strStart + "', 'yyyy-mm-dd') and\r\n" +
                   "                                        to_date('" + strEnd + "', 'yyyy-mm-dd')\r\n" +
                   "                                    and aa.diaggroupid_chr = bb.groupid_chr(+) \r\n" +
                   "                                    and aa.hjalririaid_chr = '" + p_strHjalririaId + "'\r\n" +
                   "                                    and aa.pagecount_int=" + this.m_lstpageCount[i].ToString();
                if (strGroupid != "")
                {
                    strLayerSql = strLayerSql + " and aa.diaggroupid_chr in (" + strGroupid + ")";
                }
                //group by 开单专业组 execdeptgroup 专业组名称的信息进行统计，
                //查询字段（专业组，开单部门名称，）
                strLayerSql = strLayerSql + " group by aa.diaggroupid_chr,\r\n" +
                               "                           aa.diaggroupname_vchr,\r\n" +
                               "                           aa.groupid_chr,\r\n" +
                               "                           aa.execdeptgroup_vchr,\r\n" +
                               "                           bb.sort_int";
                objDataStore.SetSqlSelect(strLayerSql);
                objDataStore.Retrieve();
                objDataStore.CalculateGroups();
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(页码" + this.m_lstpageCount[i].ToString() + ")", strLayerSql);
                // Pages with no rows are dropped. This is why mniPage_Click maps a menu index
                // through m_lstStorePage instead of using it as a store position.
                if (objDataStore.RowCount > 0)
                {
                    this.m_lstDataStore.Add(objDataStore);
                    this.m_lstStorePage.Add(i);
                }
            }

        }

        /// <summary>
        /// 经济收入统计报表(门诊二) 最新数据
        ///     经济数据报表：查询收费数据，按医生所属专业组和执行科室专业组分类统计收入，
        ///                   并按页码生成打印/导出用的数据
        /// </summary>
        private void m_mthShowEcoIncomeReport(string strGroupid)
        {
            // A start of 00:00:00 and an end of 23:59:59 make the range cover both selected days
            // in full. The titles still show the date only.
            string strStart = m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEnd = m_datEndTime.Value.ToString("yyyy-MM-dd 23:59:59");

            this.DataWindowObject = null;
            //报表选择
            this.DataWindowObject = "op_economyincomestat";
            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
            this.DataWindowControl.Modify("t_datebegin.text = '" + m_datBegin.Value.ToString("yyyy-MM-dd") + "'");
            this.DataWindowControl.Modify("t_dateEnd.text = '" + m_datEndTime.Value.ToString("yyyy-MM-dd") + "'");



            this.DataWindowControl.PrintProperties.Preview = false;
            //将定义的事务对象传给报表
            this.DataWindowControl.SetTransaction(this.m_objTransation);
            this.DataWindowControl.SetRedrawOff();

            // The filter goes inside the scalar subquery that finds the doctor's group, so a
            // doctor outside the list gets a null group instead of losing their charges. The 'is
            // not null' clause added further down then removes those rows.
            string strGroupidSql = string.Empty;
            if (strGroupid != "")
            {
                strGroupidSql = "\r\n" +
                   "                   and f.groupid_chr in (" + strGroupid + ")";
            }

            // Current data: charge lines of charges with status_int = 1 in the range are summed
            // per doctor and per executing-department group, using grouptype_int = 0 mappings from
            // the line's department. The doctor's group is the first open membership (end_dat
            // null, rownum = 1). The mapping is outer-joined (+), so lines from an unmapped
            // department still count, with a null group shown under the nvl fallback name.
            string strLayerSql = "select aa.tolfee_mny,\r\n" +
       "       nvl(cc.groupname_vchr, '充公') group_name,\r\n" +
       "       cc.sort_int,\r\n" +
       "       aa.groupid_chr,\r\n" +
       "       nvl(aa.groupname_chr, '充公') execdeptgroup\r\n" +
       "  from (select sum(b.tolfee_mny) as tolfee_mny,\r\n" +
       "               (select f.groupid_chr\r\n" +
       "                  from t_bse_groupemp f\r\n" +
       "                 where a.doctorid_chr = f.empid_chr(+)\r\n" +
       "                   and f.end_dat is null"+ strGroupidSql +  
       "\r\n                   and rownum = 1) as groupid_vchr,\r\n" +
       "               dd.groupid_chr,\r\n" +
       "               dd.groupname_chr\r\n" +
       "          from t_opr_charge                a,\r\n" +
       "               t_opr_outpatientrecipesumde b,\r\n" +
       "               (select k.groupid_chr, k.groupname_chr, k.pagecount_int,\r\n" +
       "                       k.grouptype_int, d.deptid_chr\r\n" +
       "                  from t_aid_deptgroup k, t_aid_deptmapping d\r\n" +
       "                 where k.groupid_chr = d.groupid_chr\r\n" +
       "                   and k.grouptype_int = 0) dd\r\n" +
       "         where a.chargeno_chr = b.chargeno_chr\r\n" +
       "           and a.status_int = 1\r\n" +
       "           and a.recdate_dat between\r\n" +
       "               to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
       "               to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss')           \r\n" +
       "           and b.deptid_chr = dd.deptid_chr(+)\r\n" +
       "         group by a.doctorid_chr, dd.groupid_chr, dd.groupname_chr) aa,       \r\n" +
       "       t_bse_groupdesc cc\r\n" +
       " where aa.groupid_vchr = cc.groupid_chr(+)";
            // With a filter, doctors whose first open group is outside the list carry a null
            // groupid_vchr and are removed here. Without a filter they stay in the report under
            // the fallback name.
            if (strGroupid != "")
            {
                strLayerSql = strLayerSql + "\r\n   and aa.groupid_vchr is not null";
            }
            // The same retrieve, group and redraw sequence as the history builder, applied to the
            // current-data SQL.
            this.DataWindowControl.SetSqlSelect(strLayerSql);
            this.DataWindowControl.Retrieve();
            this.DataWindowControl.CalculateGroups();
            DataWindowControl.Refresh();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(门诊二)", strLayerSql);

            // Reset before the empty check, for the same reason as in the history builder.
            this.m_lstDataStore = new List<DataStore>();
            this.m_lstStorePage = new List<int>();
            if (this.m_lstpageCount.Count == 0)
            {
                return;
            }
            // Builds one DataStore per page number, each filtered to that page's department
            // groups.
            for (int i = 0; i < this.m_lstpageCount.Count; i++)
            {
                DataStore objDataStore = new DataStore();
                objDataStore.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                objDataStore.DataWindowObject = "op_economyincomestat";
                objDataStore.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
                objDataStore.Modify("t_datebegin.text = '" + m_datBegin.Value.ToString("yyyy-MM-dd") + "'");
                objDataStore.Modify("t_dateEnd.text = '" + m_datEndTime.Value.ToString("yyyy-MM-dd") + "'");
                objDataStore.SetTransaction(this.m_objTransation);

                // Same as the main query, but the mapping is restricted to this page's
                // pagecount_int and joined without (+). Only lines whose department maps to a
                // group on this page are summed, so unmapped departments appear in the main report
                // but in no page store.
                strLayerSql = "select aa.tolfee_mny,\r\n" +
       "       nvl(cc.groupname_vchr, '充公') group_name,\r\n" +
       "       cc.sort_int,\r\n" +
       "       aa.groupid_chr,\r\n" +
       "       nvl(aa.groupname_chr, '充公') execdeptgroup\r\n" +
       "  from (select sum(b.tolfee_mny) as tolfee_mny,\r\n" +
       "               (select f.groupid_chr\r\n" +
       "                  from t_bse_groupemp f\r\n" +
       "                 where a.doctorid_chr = f.empid_chr(+)\r\n" +
       "                   and f.end_dat is null" + strGroupidSql + 
       "\r\n                   and rownum = 1) as groupid_vchr,\r\n" +
       "               dd.groupid_chr,\r\n" +
       "               dd.groupname_chr\r\n" +
       "          from t_opr_charge                a,\r\n" +
       "               t_opr_outpatientrecipesumde b,\r\n" +
       "               (select k.groupid_chr, k.groupname_chr, k.pagecount_int,\r\n" +
       "                       k.grouptype_int, d.deptid_chr\r\n" +
       "                  from t_aid_deptgroup k, t_aid_deptmapping d\r\n" +
       "                 where k.groupid_chr = d.groupid_chr\r\n" +
       "                   and k.pagecount_int = " + this.m_lstpageCount[i].ToString() + "\r\n" +
       "                   and k.grouptype_int = 0) dd\r\n" +
       "         where a.chargeno_chr = b.chargeno_chr\r\n" +
       "           and a.status_int = 1\r\n" +
       "           and a.recdate_dat between\r\n" +
       "               to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
       "               to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss')           \r\n" +
       "           and b.deptid_chr = dd.deptid_chr\r\n" +
       "         group by a.doctorid_chr, dd.groupid_chr, dd.groupname_chr) aa,       \r\n" +
       "       t_bse_groupdesc cc\r\n" +
       " where aa.groupid_vchr = cc.groupid_chr(+)";
                // Applies the same null-group removal as the main query when a filter is given.
                if (strGroupid != "")
                {
                    strLayerSql = strLayerSql + "\r\n   and aa.groupid_vchr is not null";
                }

                objDataStore.SetSqlSelect(strLayerSql);
                objDataStore.Retrieve();
                objDataStore.CalculateGroups();
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(页码" + this.m_lstpageCount[i].ToString() + ")", strLayerSql);
                // Keeps only non-empty pages, recording each one's index in m_lstpageCount.
                if (objDataStore.RowCount > 0)
                {
                    this.m_lstDataStore.Add(objDataStore);
                    this.m_lstStorePage.Add(i);
                }
            }

        }

        /// <summary>
        /// 按医生工作量： 医生负责项目工作量
        /// </summary>
        private void m_mthShowDoctorIncome(string strGroupid)
        {
            // Doctor workload from current charges, grouped by the doctor's first open group,
            // which defaults to '0000'. The visit count zfs adds +1 for a charge of type_int 1 on
            // a recipe with recipeflag_int 1, -1 for other types on such recipes, and 0 when the
            // flag is not 1. For example, two type-1 charges and one other on flagged recipes give
            // zfs = 1.
            string strStart = m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEnd = m_datEndTime.Value.ToString("yyyy-MM-dd 23:59:59");

            // Switches the control to the doctor income object before the title and dates are set.
            this.DataWindowObject = null;
            //报表选择
            this.DataWindowObject = "op_doctorincomestat";
            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
            this.DataWindowControl.Modify("t_datebegin.text = '" + m_datBegin.Value.ToString("yyyy-MM-dd") + "'");
            this.DataWindowControl.Modify("t_dateEnd.text = '" + m_datEndTime.Value.ToString("yyyy-MM-dd") + "'");



            this.DataWindowControl.PrintProperties.Preview = false;
            //将定义的事务对象传给报表
            this.DataWindowControl.SetTransaction(this.m_objTransation);
            this.DataWindowControl.SetRedrawOff();


            // This filter goes only into the category subquery bb. A doctor outside the list falls
            // back to '0000' there, and the '0000' exclusion further down removes those rows.
            string strGroupidSql = string.Empty;
            if (strGroupid != "")
            {
                strGroupidSql = "\r\n" +
                              "                              and g.groupid_chr in (" + strGroupid + ")";
            }
            // Per doctor group kd_groupid_chr: aa sums zfs, bb sums charge-line amounts by report
            // category of m_strRptID2, cc sums whole-charge totals, and dd sums only the
            // categories in m_groupid2. bb drives the (+) joins, so there is one row per group and
            // category, and only groups with categorized amounts appear. percent_yp = dd * 100 /
            // cc, with decode returning 0 when cc is 0; 300 of 1200 gives 25.
            string strLayerSql = "select aa.kd_groupid_chr,\r\n" +
                   "       nvl(ee.groupname_vchr, '充公') group_name,\r\n" +
                   "       nvl(ee.sort_int, '0') sort_int,\r\n" +
                   "       aa.zfs,\r\n" +
                   "       cc.alltotalsum_mny,\r\n" +
                   "       dd.yptolfee_mny,\r\n" +
                   "       decode(cc.alltotalsum_mny,\r\n" +
                   "              0,\r\n" +
                   "              0,\r\n" +
                   "              dd.yptolfee_mny * 100 / cc.alltotalsum_mny) percent_yp,\r\n" +
                   "       bb.groupname_chr,\r\n" +
                   "       bb.groupid_chr,\r\n" +
                   "       bb.tolfee_mny\r\n" +
                   "  from (select a.kd_groupid_chr, sum(a.zfs) zfs\r\n" +
                   "          from (select nvl((select g.groupid_chr\r\n" +
                   "                             from t_bse_groupemp g\r\n" +
                   "                            where g.empid_chr = a.doctorid_chr\r\n" +
                   "                              and g.end_dat is null\r\n" +
                   "                              and rownum = 1),\r\n" +
                   "                           '0000') as kd_groupid_chr,\r\n" +
                   "                       decode(c.recipeflag_int, 1, (case a.type_int when 1 then 1 else -1 end), 0) as zfs\r\n" +
                   "                  from t_opr_charge           a,\r\n" +
                   "                       t_opr_reciperelation   f,\r\n" +
                   "                       t_opr_outpatientrecipe c\r\n" +
                   "                 where a.chargeno_chr = f.chargeno_chr\r\n" +
                   "                   and a.status_int = 1\r\n" +
                   "                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n" +
                   "                   and a.recdate_dat between\r\n" +
                   "                       to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                   "                       to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss')) a\r\n" +
                   "         group by a.kd_groupid_chr) aa,\r\n" +
                   "       (select kd_groupid_chr,\r\n" +
                   "               groupname_chr,\r\n" +
                   "               groupid_chr,\r\n" +
                   "               sum(tolfee_mny) tolfee_mny\r\n" +
                   "          from (select nvl((select g.groupid_chr\r\n" +
                   "                             from t_bse_groupemp g\r\n" +
                   "                            where g.empid_chr = a.doctorid_chr\r\n" +
                   "                              and g.end_dat is null" + strGroupidSql + 
                   "\r\n                              and rownum = 1),\r\n" +
                   "                           '0000') as kd_groupid_chr,\r\n" +
                   "                       c.groupid_chr,\r\n" +
                   "                       rtrim(c.groupname_chr) groupname_chr,\r\n" +
                   "                       b.tolfee_mny tolfee_mny\r\n" +
                   "                  from t_opr_charge                a,\r\n" +
                   "                       t_opr_outpatientrecipesumde b,\r\n" +
                   "                       t_aid_rpt_gop_def           c,\r\n" +
                   "                       t_aid_rpt_gop_rla           d\r\n" +
                   "                 where a.chargeno_chr = b.chargeno_chr\r\n" +
                   "                   and a.status_int = 1\r\n" +
                   "                   and c.rptid_chr = d.rptid_chr\r\n" +
                   "                   and c.groupid_chr = d.groupid_chr\r\n" +
                   "                   and c.rptid_chr = '" + this.m_strRptID2 + "'\r\n" +
                   "                   and d.typeid_chr = b.itemcatid_chr\r\n" +
                   "                   and a.recdate_dat between\r\n" +
                   "                       to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                   "                       to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss'))\r\n" +
                   "         group by groupid_chr, kd_groupid_chr, groupname_chr\r\n" +
                   "         order by groupid_chr) bb,\r\n" +
                   "       (select kd_groupid_chr, sum(totalsum_mny) alltotalsum_mny\r\n" +
                   "          from (select nvl((select g.groupid_chr\r\n" +
                   "                             from t_bse_groupemp g\r\n" +
                   "                            where g.empid_chr = a.doctorid_chr\r\n" +
                   "                              and g.end_dat is null\r\n" +
                   "                              and rownum = 1),\r\n" +
                   "                           '0000') as kd_groupid_chr,\r\n" +
                   "                       a.totalsum_mny\r\n" +
                   "                  from t_opr_charge a\r\n" +
                   "                 where a.status_int = 1\r\n" +
                   "                   and a.recdate_dat between\r\n" +
                   "                       to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                   "                       to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss'))                   \r\n" +
                   "         group by kd_groupid_chr) cc,\r\n" +
                   "       (select kd_groupid_chr, sum(tolfee_mny) yptolfee_mny\r\n" +
                   "          from (select nvl((select g.groupid_chr\r\n" +
                   "                             from t_bse_groupemp g\r\n" +
                   "                            where g.empid_chr = a.doctorid_chr\r\n" +
                   "                              and g.end_dat is null\r\n" +
                   "                              and rownum = 1),\r\n" +
                   "                           '0000') as kd_groupid_chr,\r\n" +
                   "                       b.tolfee_mny tolfee_mny\r\n" +
                   "                  from t_opr_charge                a,\r\n" +
                   "                       t_opr_outpatientrecipesumde b,\r\n" +
                   "                       t_aid_rpt_gop_def           c,\r\n" +
                   "                       t_aid_rpt_gop_rla           d\r\n" +
                   "                 where a.chargeno_chr = b.chargeno_chr\r\n" +
                   "                   and a.status_int = 1\r\n" +
                   "                   and c.rptid_chr = d.rptid_chr\r\n" +
                   "                   and c.groupid_chr = d.groupid_chr\r\n" +
                   "                   and c.rptid_chr = '" + this.m_strRptID2 + "'\r\n" +
                   "                   and c.groupid_chr in ('" + this.m_groupid2 + "')\r\n" +
                   "                   and d.typeid_chr = b.itemcatid_chr\r\n" +
                   "                   and a.recdate_dat between\r\n" +
                   "                       to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                   "                       to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss'))\r\n" +
                   "         group by kd_groupid_chr) dd,\r\n" +
                   "       t_bse_groupdesc ee\r\n" +
                   " where bb.kd_groupid_chr = aa.kd_groupid_chr(+)\r\n" +
                   "   and bb.kd_groupid_chr = cc.kd_groupid_chr(+)\r\n" +
                   "   and bb.kd_groupid_chr = dd.kd_groupid_chr(+)\r\n" +
                   "   and bb.kd_groupid_chr = ee.groupid_chr(+)";
            // With a filter, '0000' rows, meaning doctors without an open group in the list, are
            // excluded from the report.
            if (strGroupid != "")
            {
                strLayerSql = strLayerSql + "\r\n" +
                    "   and bb.kd_groupid_chr <> '0000'";
            }
            // Retrieves into the visible control. Unlike the economic report, no page stores are
            // built, so export and print use the control directly.
            this.DataWindowControl.SetSqlSelect(strLayerSql);
            this.DataWindowControl.Retrieve();
            this.DataWindowControl.CalculateGroups();
            DataWindowControl.Refresh();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(门诊按开单科室)", strLayerSql);
        }
        /// <summary>
        /// 按医生诊疗科室收费统计报表
        /// </summary>
        private void m_mthShowIncomeofDiagDr(string strGroupid)
        {
            // Full-day bounds again, so both selected end dates are included completely.
            string strStart = m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEnd = m_datEndTime.Value.ToString("yyyy-MM-dd 23:59:59");

            this.DataWindowObject = null;
            //报表选择
            this.DataWindowObject = "op_docdeptincomestat";
            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
            this.DataWindowControl.Modify("t_datebegin.text = '" + m_datBegin.Value.ToString("yyyy-MM-dd") + "'");
            this.DataWindowControl.Modify("t_dateEnd.text = '" + m_datEndTime.Value.ToString("yyyy-MM-dd") + "'");



            this.DataWindowControl.PrintProperties.Preview = false;
            //将定义的事务对象传给报表
            this.DataWindowControl.SetTransaction(this.m_objTransation);
            this.DataWindowControl.SetRedrawOff();

            // Like the workload report, the filter sits in the group lookup of bb. A doctor
            // outside the list gets '0000', and that row is removed at the end.
            string strGroupidSql = string.Empty;
            if (strGroupid != "")
            {
                strGroupidSql = "\r\n" +
                             "                             and r.groupid_chr in (" + strGroupid + ")";
            }
            // Per doctor: aa sums zfs with the same +1/-1/0 rule, bb sums charge-line amounts by
            // report category of m_strRptID4 together with the doctor's first open group or
            // '0000', and cc sums whole-charge totals. t_bse_groupdesc gives the group name and
            // sort, and t_bse_employee gives the name and a type label chosen by
            // isexternalexpert_chr = '1'. bb drives the (+) joins, giving one row per doctor and
            // category.
            string strLayerSql = "select nvl(dd.groupname_vchr, '充公') as groupname,\r\n" +
                   "      ee.lastname_vchr,\r\n" +
                   "      nvl(dd.sort_int, 0) as sort_int,\r\n" +
                   "      (case ee.isexternalexpert_chr\r\n" +
                   "        when '1' then\r\n" +
                   "         '退休'\r\n" +
                   "        else\r\n" +
                   "         '在职'\r\n" +
                   "      end) doctor_type,\r\n" +
                   "      aa.zfs,\r\n" +
                   "      cc.alltotalsum_mny,\r\n" +
                   "      bb.groupname_chr,\r\n" +
                   "      bb.groupid_chr,\r\n" +
                   "      bb.tolfee_mny\r\n" +
                   " from (select z.doctorid_chr, sum(z.zfs) zfs\r\n" +
                   "         from (select a.doctorid_chr, decode(c.recipeflag_int, 1, (case a.type_int when 1 then 1 else -1 end), 0) as zfs\r\n" +
                   "                 from t_opr_charge           a,\r\n" +
                   "                      t_opr_reciperelation   f,\r\n" +
                   "                      t_opr_outpatientrecipe c\r\n" +
                   "                where a.chargeno_chr = f.chargeno_chr\r\n" +
                   "                  and a.status_int = 1\r\n" +
                   "                  and c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n" +
                   "                  and a.recdate_dat between\r\n" +
                   "                      to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                   "                      to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss')) z\r\n" +
                   "        group by z.doctorid_chr) aa,\r\n" +
                   "      (select kd_groupid_chr,\r\n" +
                   "              doctorid_chr,\r\n" +
                   "              groupname_chr,\r\n" +
                   "              groupid_chr,\r\n" +
                   "              sum(tolfee_mny) tolfee_mny\r\n" +
                   "         from (select nvl((select r.groupid_chr\r\n" +
                   "                            from t_bse_groupemp r\r\n" +
                   "                           where r.empid_chr = a.doctorid_chr\r\n" +
                   "                             and r.end_dat is null" + strGroupidSql + 
                   "\r\n                             and rownum = 1),\r\n" +
                   "                          '0000') as kd_groupid_chr,\r\n" +
                   "                      a.doctorid_chr,\r\n" +
                   "                      rtrim(c.groupname_chr) groupname_chr,\r\n" +
                   "                      c.groupid_chr,\r\n" +
                   "                      b.tolfee_mny tolfee_mny\r\n" +
                   "                 from t_opr_charge                a,\r\n" +
                   "                      t_opr_outpatientrecipesumde b,\r\n" +
                   "                      t_aid_rpt_gop_def           c,\r\n" +
                   "                      t_aid_rpt_gop_rla           d\r\n" +
                   "                where a.chargeno_chr = b.chargeno_chr\r\n" +
                   "                  and a.status_int = 1\r\n" +
                   "                  and c.rptid_chr = d.rptid_chr\r\n" +
                   "                  and c.groupid_chr = d.groupid_chr\r\n" +
                   "                  and c.rptid_chr = '" + this.m_strRptID4 + "'\r\n" +
                   "                  and d.typeid_chr = b.itemcatid_chr\r\n" +
                   "                  and a.recdate_dat between\r\n" +
                   "                      to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                   "                      to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss'))\r\n" +
                   "        group by kd_groupid_chr, groupid_chr, groupname_chr, doctorid_chr\r\n" +
                   "        order by groupid_chr) bb,\r\n" +
                   "      (select doctorid_chr, sum(totalsum_mny) alltotalsum_mny\r\n" +
                   "         from (select a.doctorid_chr, a.totalsum_mny\r\n" +
                   "                 from t_opr_charge a\r\n" +
                   "                where a.status_int = 1\r\n" +
                   "                  and a.recdate_dat between\r\n" +
                   "                      to_date('" + strStart + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                   "                      to_date('" + strEnd + "', 'yyyy-mm-dd hh24:mi:ss'))\r\n" +
                   "        group by doctorid_chr) cc,\r\n" +
                   "      t_bse_groupdesc dd,\r\n" +
                   "      t_bse_employee ee\r\n" +
                   "where bb.doctorid_chr = aa.doctorid_chr(+)\r\n" +
                   "  and bb.doctorid_chr = cc.doctorid_chr(+)\r\n" +
                   "  and bb.kd_groupid_chr = dd.groupid_chr(+)\r\n" +
                   "  and bb.doctorid_chr = ee.empid_chr(+)";
            // With a filter, doctors whose group lookup fell back to '0000' are dropped.
            if (strGroupid != "")
            {
                strLayerSql = strLayerSql + "\r\n  and bb.kd_groupid_chr <> '0000'";
            }
            this.DataWindowControl.SetSqlSelect(strLayerSql);
            this.DataWindowControl.Retrieve();
            this.DataWindowControl.CalculateGroups();
            DataWindowControl.Refresh();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();
            // Logs the per-doctor SQL under its own caption.
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(门诊科室合并)", strLayerSql);

        }



        #region 选择报表表名的Radiobutton click事件

        /// <summary>
        /// 报表选择：经济收入统计报表
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            // Switching report only changes m_intReportID, the layout and the title, then
            // refreshes the history range label. m_lstDataStore from an earlier economic query is
            // kept until the next economic query rebuilds it.
            this.m_intReportID = 0;

            // The library is set again before the object because the control needs both to load
            // the layout.
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = null;
            //报表选择
            this.DataWindowObject = "op_economyincomestat";
            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
            // The history range text depends on m_intReportID, so it is re-read after each switch.
            this.m_mthSetLabel();
        }

        /// <summary>
        /// 报表选择：按医生工作量
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            // Report 1 uses the doctor income object; its data appears only after the next query.
            this.m_intReportID = 1;
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = null;
            //报表选择
            this.DataWindowObject = "op_doctorincomestat";
            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
            // Refreshes the history range label for report 1.
            this.m_mthSetLabel();
        }


        /// <summary>
        /// 报表选择：按医生诊疗科室
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            // Report 2 uses the doctor-department object; its data appears only after the next
            // query.
            this.m_intReportID = 2;
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = null;
            //报表选择
            this.DataWindowObject = "op_docdeptincomestat";
            // 给报表打印标题加上医院的名称 
            string strReportTitle = this.DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + strReportTitle + "'");
            // Refreshes the history range label for report 2.
            this.m_mthSetLabel();
        }
        #endregion



        #endregion

        #region 导出和打印

        #region 导出

        /// <summary>
        /// 导出当前数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRptOutpbillIncome_Export_Click(object sender, EventArgs e)
        {
            // Report 0 exports each kept page store separately, and nothing if no economic query
            // has run. Reports 1 and 2 export the visible control.
            switch (this.m_intReportID)
            {
                case 0:
                        // A null list means no economic query yet; an empty list means no page had
                        // rows. Either way nothing is exported.
                        if (this.m_lstDataStore != null)
                        {
                            foreach (DataStore objStore in this.m_lstDataStore)
                            {
                                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportDataStore(objStore);
                            }
                        }
                        break;

                case 1:
                        jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportDataWindow(this.DataWindowControl);
                        break;
                case 2:
                        jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportDataWindow(this.DataWindowControl);
                        break;

            }
        }
        #endregion

        #region 打印
        /// <summary>
        /// 打印当前数据，
        /// 经济收入报表弹出页码菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRptOutpbillIncome_Print_Click(object sender, EventArgs e)
        {
            // For report 0 a page menu pops up at the mouse; reports 1 and 2 print the visible
            // control straight away.
            switch (this.m_intReportID)
            {
                case 0:
                    if (this.ctmChoosePageNum == null)
                    {
                        List<MenuItem> colmni = new List<MenuItem>();
                        this.ctmChoosePageNum = new ContextMenu();

                        MenuItem printAll = new MenuItem();
                        printAll.Text = "打印全部页码";
                        printAll.Index = 0;
                        printAll.Click += new EventHandler(mniPrintAll_Click);
                        colmni.Add(printAll);

                        MenuItem mniLine = new MenuItem();
                        mniLine.Text = "-";
                        mniLine.Index = 1;
                        colmni.Add(mniLine);

                        // Page items start after 'all' and the separator. Each item's Tag holds
                        // its index into m_lstpageCount rather than the page number: pages [1, 3,
                        // 5] give three items with Tags 0, 1 and 2.
                        int index = 2;
                        for (int i = 0; i < this.m_lstpageCount.Count; i++)
                        {
                            MenuItem mniPageNum = new MenuItem();
                            mniPageNum.Text = "只打印第 " + this.m_lstpageCount[i].ToString()+ " 页";
                            mniPageNum.Tag = i;
                            mniPageNum.Index = index++;
                            mniPageNum.Click += new EventHandler(mniPage_Click);
                            colmni.Add(mniPageNum);
                        }
                        this.ctmChoosePageNum.MenuItems.AddRange(colmni.ToArray());
                    }
                    // Converts the screen mouse position to form coordinates so the menu appears
                    // under the cursor.
                    this.ctmChoosePageNum.Show(this, this.PointToClient(Control.MousePosition));
                    break;

                case 1:
                        this.DataWindowControl.Print(true);
                        break;
                case 2:
                        this.DataWindowControl.Print(true);
                        break;

            }
        }

        /// <summary>
        /// 打印全部页数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniPrintAll_Click(object sender, System.EventArgs e)
        {
            // Prints each kept page store in turn; pages dropped as empty are not printed.
            if (this.m_lstDataStore != null)
            {
                foreach (DataStore objStore in this.m_lstDataStore)
                {
                    objStore.Print(false);
                }
            }
        }
        /// <summary>
        /// 打印指定页数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniPage_Click(object sender, System.EventArgs e)
        {
            if (this.m_lstDataStore != null)
            {
                // Finds the store position for the menu index. With m_lstStorePage = [0, 2], Tag 2
                // gives position 1 and prints that store, while Tag 1, an empty page, gives -1 and
                // nothing is printed.
                int indedx = this.m_lstStorePage.IndexOf(Convert.ToInt32((sender as MenuItem).Tag ));
                if (indedx >= 0 && this.m_lstDataStore.Count > indedx)
                {
                    this.m_lstDataStore[indedx].Print(false);
                }
            }
        }
        #endregion

        #endregion

        #region 保存历史数据
        /// <summary>
        /// 快捷键 F5（保存历史数据）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRptOutpbillIncome_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 takes the same path as the save button, including the confirmation prompt.
            if (e.KeyCode == Keys.F5)
            {
                button1_Click(null, null);
            }

        }

        /// <summary>
        /// 保存历史数据
        /// </summary>
        /// <returns></returns>
        private bool m_blnSaveData()
        {
            // The method returns true only when the last manager call returned a positive value. A
            // No answer, the history box or an exception all return false.
            bool blnResult = false;
            long lngres = 0;

            // 查询历史数据时不能保存数据。
            if (this.ckbHistory.Checked)
            {
                // 不保存数据。
                return blnResult;
            }

            // Nothing is saved unless the user answers Yes; No returns false without any message.
            if (MessageBox.Show("是否保存数据，并覆盖历史记录？\r\n\r\n按 [是] 保存，按 [否] 继续", "系统提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                // 用户取消保存。
                return blnResult;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Dates are passed without a time part, both to the manager and to the daily loop
                // below.
                string strStart = this.m_datBegin.Value.ToString("yyyy-MM-dd");
                string strEnd = this.m_datEndTime.Value.ToString("yyyy-MM-dd");

                switch (this.m_intReportID)
                {
                    case 0:
                        // 保存经济效益统计
                        if (this.m_lstDataStore != null)
                        {
                            // One call covers the whole range. It runs only after an economic
                            // query has created m_lstDataStore, even if that list is empty.
                            lngres = this.m_objManager.m_lngSaveEcoIncomeReport(strStart, strEnd, LoginInfo.m_strHjalririaId);
                        }
                        break;

                    case 1:
                        // 保存科室医生统计
                        if (this.DataWindowControl.RowCount > 0)
                        //保存医生按科室统计（按天逐日保存）
                        {
                            // Calls the manager once per day, with that day as both start and end,
                            // so a three-day range makes three calls. lngres holds only the last
                            // day's result. With no rows on screen nothing is saved, lngres stays
                            // 0 and the failure message is shown.
                            while (Convert.ToDateTime(strStart) <= Convert.ToDateTime(strEnd))
                            {
                                // Passes the report ID and quoted group list that the workload
                                // query used.
                                lngres = this.m_objManager.m_lngSaveGroupIncomeReport(strStart, strStart, this.m_strRptID2, this.m_groupid2, LoginInfo.m_strHjalririaId);
                                strStart = Convert.ToDateTime(strStart).AddDays(1).ToString("yyyy-MM-dd");
                            }
                        }
                        break;

                    case 2:
                        // 按医生诊疗科室记录
                        if (this.DataWindowControl.RowCount > 0)
                        //保存医生科室统计（按天逐日保存）
                        {
                            while (Convert.ToDateTime(strStart) <= Convert.ToDateTime(strEnd))
                            {
                                // Passes m_strRptID3 as the report ID for the per-doctor history.
                                lngres = this.m_objManager.m_lngSaveDocIncomeReport(strStart, strStart, this.m_strRptID3, LoginInfo.m_strHjalririaId);
                                strStart = Convert.ToDateTime(strStart).AddDays(1).ToString("yyyy-MM-dd");
                            }
                        }
                        break;

                }
                // A zero or negative result, including the untouched 0 when no branch saved, shows
                // the failure message. If no exception occurred, the history label is refreshed
                // either way.
                if (lngres <= 0)
                {
                    MessageBox.Show("数据保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.m_mthSetLabel();
            }
            catch (Exception objEx)
            {
                // An exception forces lngres to 0, so the method returns false.
                lngres = 0;
                MessageBox.Show(objEx.Message + "\r\n\r\n数据保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            blnResult = lngres > 0 ? true : false;
            return blnResult;
        }



        /// <summary>
        /// 显示当前报表已保存的历史数据范围
        /// </summary>
        private void m_mthSetLabel()
        {
            string strrange = string.Empty;
            // The manager returns a text range for this site and the current report ID, and the
            // label shows it after its prefix.
            this.m_objManager.m_lngGetHistortyRange(LoginInfo.m_strHjalririaId,this.m_intReportID, out strrange);
            this.label3.Text = "范围:" + strrange;

        }

        /// <summary>
        /// 保存历史数据
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A success message appears only when m_blnSaveData returns true. Failures are already
            // reported inside it, and a No answer or the history box produces no message at all.
            if (this.m_blnSaveData())
            {
                MessageBox.Show("数据保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }



        #endregion

	#endregion

    }
}
