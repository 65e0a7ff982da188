/*
 * Splits a wide crosstab DataWindow report into parts by column and prints them. The caller passes
 * the on-screen report, the first split column, the base name of its header texts, the columns per
 * part and a condition of the form "prefix.column". The two text boxes change the column counts
 * and refill the part list through m_mthReportPageCount. On print, m_bgwWork_DoWork reads each
 * part's header texts through m_mthGetReportClassifyName and turns them into an OR filter inserted
 * into the report's SQL. It then prints a newly built DataWindow for each part, using the
 * transaction opened in Load, and the form closes when the work ends or fails.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Data;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// frmAidReportPrintSetting 的摘要说明。
    /// </summary>
    public class frmAidReportPrintSetting : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Source report shown on screen; its SQL, date text, library list and object name are
        /// copied into every printed part.
        /// </summary>
        private Sybase.DataWindow.DataWindowControl m_dwRep = null;
        /// <summary>
        /// Replaced by a new control for each printed part.
        /// </summary>
        private Sybase.DataWindow.DataWindowControl m_DwRepPrint = null;
        /// <summary>
        /// Connected in Load and set on every printed part.
        /// </summary>
        private Sybase.DataWindow.Transaction m_objTransation;
        /// <summary>
        /// Start of the split columns; columns from here to the last column, both included, are
        /// counted as split columns.
        /// </summary>
        private int m_intStartCloumNum = 0;
        /// <summary>
        /// Base name of the header text objects: the first is this name, the later ones are this
        /// name plus "_1", "_2", and so on.
        /// </summary>
        private string m_strCloumName = "";
        /// <summary>
        /// Number of columns in part 1; later parts add m_intSecondPageAddNum to it.
        /// </summary>
        internal int m_intCloumNum = 10;
        /// <summary>
        /// SQL expression "prefix.column" that is compared with each header text; the text before
        /// its first '.' locates the insertion point in the SQL.
        /// </summary>
        private string m_strCondition = "";
        private int m_intPageCount = 0;
        /// <summary>
        /// Selected index of cboPage: 0 prints every part, k prints part k.
        /// </summary>
        private int m_intPrintIndex = 0;
        /// <summary>
        /// Extra columns for each part from part 2 on; zero keeps every part the same width.
        /// </summary>
        private int m_intSecondPageAddNum = 0;
        /// <summary>
        /// Prefix for the printed title, filled only by the seven-argument constructor.
        /// </summary>
        private string HjalririaTitle = "";

        internal PinkieControls.ButtonXP btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        internal PinkieControls.ButtonXP cmdExit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCloumNumber;
        private System.Windows.Forms.ComboBox cboPage;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Its DoWork hands the job back to the UI thread; RunWorkerCompleted closes the form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_bgwWork;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAddNum;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves m_dwRep null and the counts at their defaults.
        /// </summary>
        public frmAidReportPrintSetting()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 病案报表设置初始化
        /// </summary>
        /// <param name="p_dwRep">报表datawindow</param>
        /// <param name="p_intStartCloumNum">分传科室起始列号</param>
        /// <param name="p_strCloumName">分传科室名称</param>
        /// <param name="p_intCloumNum">一般科室列数</param>
        /// <param name="p_strCondition">检查分类sql</param>
        public frmAidReportPrintSetting(Sybase.DataWindow.DataWindowControl p_dwRep, int p_intStartCloumNum, string p_strCloumName, int p_intCloumNum,string p_strCondition)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // 获取数据传入
            m_dwRep = p_dwRep;
            m_intStartCloumNum = p_intStartCloumNum;
            m_strCloumName = p_strCloumName;
            m_intCloumNum = p_intCloumNum;
            m_strCondition = p_strCondition;
            // Fields are assigned before this line because setting the text raises
            // txtCloumNumber_TextChanged, which counts parts from m_dwRep and these values and
            // fills cboPage.
            txtCloumNumber.Text = p_intCloumNum.ToString();
        }

        public frmAidReportPrintSetting(Sybase.DataWindow.DataWindowControl p_dwRep, int p_intStartCloumNum, string p_strCloumName, int p_intCloumNum, string p_strCondition,int p_intSecondPageAddNum)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // 获取数据传入
            m_dwRep = p_dwRep;
            m_intStartCloumNum = p_intStartCloumNum;
            m_strCloumName = p_strCloumName;
            m_intCloumNum = p_intCloumNum;
            m_strCondition = p_strCondition;
            m_intSecondPageAddNum = p_intSecondPageAddNum;
            txtCloumNumber.Text = p_intCloumNum.ToString();
            // txtAddNum_TextChanged fires only if the text differs from the designer's "0", so
            // with 0 the list built by the line above stays as it is.
            txtAddNum.Text = p_intSecondPageAddNum.ToString();
        }

        public frmAidReportPrintSetting(Sybase.DataWindow.DataWindowControl p_dwRep,string strHjalriria, int p_intStartCloumNum, string p_strCloumName, int p_intCloumNum, string p_strCondition, int p_intSecondPageAddNum)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // 获取数据传入
            m_dwRep = p_dwRep;
            m_intStartCloumNum = p_intStartCloumNum;
            m_strCloumName = p_strCloumName;
            m_intCloumNum = p_intCloumNum;
            m_strCondition = p_strCondition;
            m_intSecondPageAddNum = p_intSecondPageAddNum;
            txtCloumNumber.Text = p_intCloumNum.ToString();
            txtAddNum.Text = p_intSecondPageAddNum.ToString();
            // Used as the title prefix in m_bgwWork_DoWork.
            this.HjalririaTitle = strHjalriria;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The choice is captured on the UI thread before the worker starts.
            m_intPrintIndex = cboPage.SelectedIndex;
            // RunWorkerAsync throws if the worker is still busy from an earlier click.
            m_bgwWork.RunWorkerAsync();
        }

        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_bgwWork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread passes the whole job back to the UI thread through Invoke and
            // returns. The DataWindow calls and message boxes therefore run on the thread that
            // owns the controls, and the worker waits until they finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.ComponentModel.DoWorkEventHandler(m_bgwWork_DoWork), sender, e);
                return;
            }
            // Hidden during printing; RunWorkerCompleted closes it afterwards.
            this.Visible = false;
            // A single part prints the on-screen report unchanged, with no SQL rewrite.
            if (m_intPageCount == 1)
            {
                m_dwRep.Print(false, false);
            }
            else
            {
                // The date text and SQL are read with crosstab static mode on, and static mode is
                // switched off again afterwards.
                m_dwRep.Modify(@"datawindow.crosstab.staticmode=yes");
                string strDate = m_dwRep.Describe(@"t_date.Text");
                string strSql = m_dwRep.GetSqlSelect();
                m_dwRep.Modify(@"datawindow.crosstab.staticmode=no");

                DataTable dtbResult = null;
                try
                {
                    // Table prefix, e.g. "t" from "t.name". Without a '.', IndexOf returns -1,
                    // Substring throws, and the catch below shows the message.
                    string strMainSql = m_strCondition.Substring(0,m_strCondition.IndexOf('.'));
                    //按1，2.。。顺序打印
                    if (m_intPrintIndex == 0)
                    {
                        string strSearch = "";
                        // Prints parts 1 to m_intPageCount in order; i is zero-based, so part i +
                        // 1 is requested.
                        for (int i = 0; i < m_intPageCount; i++)
                        {
                            //获取打印查询
                            dtbResult = null;
                            m_mthGetReportClassifyName(m_dwRep, m_intStartCloumNum, m_strCloumName, m_intCloumNum, i + 1, m_intSecondPageAddNum, out dtbResult);
                            strSearch = "";
                            string strPrintSql = "";

                            #region MyRegion
                            // Joins every header text of the part into "cond= 'value' or ", e.g.
                            // "t.name= 'A' or t.name= 'B' or ". Slots padded with "0" become
                            // conditions too.
                            int iLength = dtbResult.Columns.Count;
                            string strBuMeiName = "";
                            for (int ss = 0; ss < iLength; ss++)
                            {
                                if (ss == 0)
                                {
                                    strBuMeiName = dtbResult.Rows[0][ss].ToString();
                                }
                                // Single quotes inside a header text are doubled, e.g. A'B becomes
                                // 'A''B'.
                                strSearch = strSearch + m_strCondition + "= '" + dtbResult.Rows[0][ss].ToString().Replace("'", "''") + "' or ";
                            }

                            // Both branches cut the trailing " or " (4 chars) and put " where
                            // (...)" after each ") prefix" in the SQL, since String.Replace
                            // changes every occurrence. For example, "... ) t group by" becomes
                            // "... ) t where (t.name= 'A' or t.name= 'B') group by". An empty
                            // result table leaves strSearch empty, so Substring throws.
                            if (m_intSecondPageAddNum > 0)
                            {
                                strSearch = "(" + strSearch.Substring(0, strSearch.Length - 4) + ")";
                                strPrintSql = strSql.Replace(") " + strMainSql, ") " + strMainSql + " where " + strSearch);
                                // Every "新" in the SQL is replaced with the first header text of
                                // this part.
                                strPrintSql = strPrintSql.Replace("新", strBuMeiName);
                            }
                            else
                            {
                                // Same filter as above, without the "新" substitution.
                                strSearch = ") " + strMainSql + " where (" + strSearch.Substring(0, strSearch.Length - 4) + ")";
                                strPrintSql = strSql.Replace(") " + strMainSql, strSearch);
                            }
                            #endregion

                            //设置打印dw
                            m_DwRepPrint = new DataWindowControl();
                            m_DwRepPrint.LibraryList = m_dwRep.LibraryList;
                            // Parts from 2 on use the "_print" variant of the DataWindow object
                            // only when extra columns are added, matching the wider slot count
                            // those parts get.
                            if (i > 0 && m_intSecondPageAddNum > 0)
                            {
                                m_DwRepPrint.DataWindowObject = m_dwRep.DataWindowObject + "_print";
                            }
                            else
                            {
                                m_DwRepPrint.DataWindowObject = m_dwRep.DataWindowObject;
                            }


                            //初始化打印dw
                            m_DwRepPrint.SetRedrawOff();
                            m_DwRepPrint.SetTransaction(m_objTransation);

                            // Only for this hjalriria setting is HjalririaTitle put before the
                            // title. HjalririaTitle is set only by the constructor taking
                            // strHjalriria; otherwise it is empty.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Renvanix)
                            {
                                string strTitle = m_DwRepPrint.Describe("t_title.text");
                                m_DwRepPrint.Modify("t_title.text ='" + this.HjalririaTitle + strTitle + "'");
                            }

                            // Copies the on-screen date and labels the part with its 1-based
                            // number.
                            m_DwRepPrint.Modify("t_date.text ='" + strDate + "'");
                            m_DwRepPrint.Modify("t_part.text ='第" + (i + 1).ToString() + "部分'");
                            // The SQL is logged before it is set and retrieved.
                            clsOpdPublic.m_mthWriteSQLLog("交差报表", strPrintSql);
                            m_DwRepPrint.SetSqlSelect(strPrintSql);
                            m_DwRepPrint.Retrieve();
                            // Groups are recalculated after Retrieve, and the control is refreshed
                            // and redrawn before Print.
                            m_DwRepPrint.CalculateGroups();

                            ((Control)m_DwRepPrint).Refresh();
                            m_DwRepPrint.SetRedrawOn();
                            m_DwRepPrint.Print(false, false);
                        }

                    }
                    else // 打印单页
                    {
                        //获取打印查询
                        m_mthGetReportClassifyName(m_dwRep, m_intStartCloumNum, m_strCloumName, m_intCloumNum, m_intPrintIndex, m_intSecondPageAddNum, out dtbResult);
                        // Here m_intPrintIndex is the part number itself, because item k of
                        // cboPage is part k; the filter is built the same way as in the loop
                        // above.
                        string strSearch = "";
                        string strPrintSql = "";

                        #region MyRegion
                        int iLength = dtbResult.Columns.Count;
                        string strBuMeiName = "";
                        for (int ss = 0; ss < iLength; ss++)
                        {
                            if (ss == 0)
                            {
                                strBuMeiName = dtbResult.Rows[0][ss].ToString();
                            }
                            strSearch = strSearch + m_strCondition + "= '" + dtbResult.Rows[0][ss].ToString().Replace("'", "''") + "' or ";
                        }

                        if (m_intSecondPageAddNum > 0)
                        {
                            strSearch = "(" + strSearch.Substring(0, strSearch.Length - 4) + ")";
                            strPrintSql = strSql.Replace(") " + strMainSql, ") " + strMainSql + " where " + strSearch);
                            strPrintSql = strPrintSql.Replace("新", strBuMeiName);
                        }
                        else
                        {
                            strSearch = ") " + strMainSql + " where (" + strSearch.Substring(0, strSearch.Length - 4) + ")";
                            strPrintSql = strSql.Replace(") " + strMainSql, strSearch);
                        }
                        #endregion

                        //设置打印dw
                        m_DwRepPrint = new DataWindowControl();
                        m_DwRepPrint.LibraryList = m_dwRep.LibraryList;
                        // m_intPrintIndex > 1 matches i > 0 in the loop: both mean part 2 or
                        // later.
                        if (m_intPrintIndex > 1 && m_intSecondPageAddNum > 0)
                        {
                            m_DwRepPrint.DataWindowObject = m_dwRep.DataWindowObject + "_print";
                        }
                        else
                        {
                            m_DwRepPrint.DataWindowObject = m_dwRep.DataWindowObject;
                        }


                        //初始化打印dw
                        m_DwRepPrint.SetRedrawOff();
                        m_DwRepPrint.SetTransaction(m_objTransation);

                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Renvanix)
                        {
                            string strTitle = m_DwRepPrint.Describe("t_title.text");
                            m_DwRepPrint.Modify("t_title.text ='" + this.HjalririaTitle + strTitle + "'");
                        }


                        m_DwRepPrint.Modify("t_date.text ='" + strDate + "'");
                        m_DwRepPrint.Modify("t_part.text ='第" + m_intPrintIndex.ToString() + "部分'");
                        clsOpdPublic.m_mthWriteSQLLog("交差报表", strPrintSql);
                        m_DwRepPrint.SetSqlSelect(strPrintSql);
                        m_DwRepPrint.Retrieve();
                        m_DwRepPrint.CalculateGroups();

                        ((Control)m_DwRepPrint).Refresh();
                        m_DwRepPrint.SetRedrawOn();
                        m_DwRepPrint.Print(false, false);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure shows the message and closes the form. In all-parts mode, parts
                    // already printed stay printed and the remaining parts are skipped.
                    MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
        }

        #region 报表预览打印函数

        /// <summary>
        /// 获取报表中某个部分的打印DataTable
        /// </summary>
        /// <param name="p_dwRep">报表datawindow</param>
        /// <param name="p_intStartCloumNum">分传科室起始列号</param>
        /// <param name="p_intCloumNum">一般科室列数</param>
        /// <param name="p_strCloumName">分传科室名</param>
        /// <param name="p_intPageNum">要打印的部分</param>
        /// <param name="p_dtbReulst">结果集</param>
        private void m_mthGetReportClassifyName(Sybase.DataWindow.DataWindowControl p_dwRep, int p_intStartCloumNum, string p_strCloumName, int p_intCloumNum, int p_intPageNum, int p_intSecondPageAddNum, out DataTable p_dtbReulst)
        {
            // Returns one row holding the header texts of the requested part, one column per slot.
            // The table has no columns when there is no DataWindow object, when the column count
            // or part number is not positive, or when the part's start index exceeds the
            // split-column count.
            p_dwRep.Modify(@"datawindow.crosstab.staticmode=yes");
            p_dtbReulst = new DataTable();
            int iColNum = 0;

            if (p_dwRep.DataWindowObject == null)
            {
                return;
            }
            if (p_intCloumNum <= 0)
            {
                return;
            }

            if (p_intPageNum <= 0)
            {
                return;
            }

            if (p_intPageNum > 1)
            {
                // Part 1 has p_intCloumNum slots; every later part has p_intCloumNum +
                // p_intSecondPageAddNum.
                iColNum = p_intCloumNum + p_intSecondPageAddNum;
            }
            else
            {
                iColNum = p_intCloumNum;
            }

            //获取总列数
            int intReportColumns = System.Convert.ToInt32(p_dwRep.ColumnCount);
            int intReportClassifyNum = 0;
            // Split-column count, e.g. 30 columns starting at 5 give 26.
            intReportClassifyNum = intReportColumns - p_intStartCloumNum + 1;

            if (p_intPageNum > 1)
            {
                // Stops when the part's zero-based start index exceeds the split-column count.
                if (p_intCloumNum + (p_intPageNum - 2) * iColNum > intReportClassifyNum)
                {
                    return;
                }
            }

            #region 构造结果集
            p_dtbReulst = new DataTable();
            int iColumnNum = iColNum;
            DataColumn[] dcTem = new DataColumn[iColumnNum];
            for (int i = 0; i < iColumnNum; i++)
            {
                dcTem[i] = new DataColumn();
            }
            p_dtbReulst.Columns.AddRange(dcTem);

            //把需要打印的行添加到p_dtbReulst中
            string[] sExit = new string[iColumnNum];
            int i_ColIndex = 0;
            if (p_intPageNum == 1)
            {
                i_ColIndex = 0;
            }
            else
            {
                // Part 1 starts at 0, and part p starts at the part-1 width plus (p - 2) later
                // widths. With 10 columns and 2 added, part 2 starts at 10 and part 3 at 22.
                i_ColIndex = p_intCloumNum + (p_intPageNum - 2) * iColNum;
            }

            for (int i = 0; i < iColumnNum; i++)
            {
                // Slots past the last split column get "0" so the row keeps its width. For
                // example, with 26 split columns, part 3 covers slots 22 to 33, but only 22 to 25
                // exist, so eight slots get "0".
                if (i_ColIndex + i < intReportClassifyNum)
                {
                    // Index 0 has no numeric suffix; every other index is appended after "_".
                    if (i_ColIndex + i == 0)
                    {
                        sExit[i] = p_dwRep.Describe(p_strCloumName + @".Text");
                    }
                    else
                    {
                        sExit[i] = p_dwRep.Describe(p_strCloumName + @"_" + (i_ColIndex + i).ToString() + @".Text");
                    }
                 }
                else
                {
                    sExit[i] = "0";
                }
            }

             p_dtbReulst.Rows.Add(sExit);
            #endregion

            p_dwRep.Modify(@"datawindow.crosstab.staticmode=no");
        }
        #endregion

        /// <summary>
        /// Runs once DoWork returns, whether the parts printed or the catch already handled an
        /// error.
        /// </summary>
        private void m_bgwWork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Close();
        }

        private void m_bgwWork_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every edit, including the constructor's assignment. Non-numeric or zero input
        /// shows a message and keeps the previous m_intCloumNum and list; any other integer
        /// rebuilds the part count and cboPage.
        /// </summary>
        private void txtCloumNumber_TextChanged(object sender, System.EventArgs e)
        {
            string strTemp = this.txtCloumNumber.Text.Trim();
            int intTemp;
            if (!int.TryParse(strTemp, out intTemp))
            {
                MessageBox.Show("请输入有效列数!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCloumNumber.SelectAll();
                return;
            }
            else
            {
                if (System.Convert.ToInt32(strTemp) == 0)
                {
                    MessageBox.Show("列数必须大于0!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCloumNumber.SelectAll();
                    return;
                }
            }
            m_intCloumNum = System.Convert.ToInt32(this.txtCloumNumber.Text.Trim());

            m_intPageCount = m_mthReportPageCount(m_dwRep, m_intStartCloumNum, m_intCloumNum, m_intSecondPageAddNum);

            cboPage.Items.Clear();
            // Index 0 stands for all parts, followed by part 1 to part N, so the selected index
            // equals the part number.
            cboPage.Items.Add(@"全部");
            for (int i = 1; i < m_intPageCount + 1; i++)
            {
                cboPage.Items.Add(@"第" + i.ToString() + @"页");
            }

            // Any change resets the choice to all parts.
            cboPage.SelectedIndex = 0;
        }

        private void frmAidReportPrintSetting_Load(object sender, System.EventArgs e)
        {
            // Recounted after construction. The transaction shared by all printed parts is fetched
            // and connected here; when it is null, no connect is made.
            m_intPageCount = m_mthReportPageCount(m_dwRep, m_intStartCloumNum, m_intCloumNum, m_intSecondPageAddNum);

            #region 获取事务
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                m_objTransation.Connect();
            }
            #endregion
        }

        /// <summary>
        /// Accepts any integer, zero included, then rebuilds the count and list in the same way as
        /// txtCloumNumber_TextChanged.
        /// </summary>
        private void txtAddNum_TextChanged(object sender, System.EventArgs e)
        {
            string strTemp = this.txtAddNum.Text.Trim();
            int intTemp;
            if (!int.TryParse(strTemp, out intTemp))
            {
                MessageBox.Show("请输入有效列数!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtAddNum.SelectAll();
                return;
            }

            m_intSecondPageAddNum = System.Convert.ToInt32(strTemp);
            m_intPageCount = m_mthReportPageCount(m_dwRep, m_intStartCloumNum, m_intCloumNum, m_intSecondPageAddNum);
            cboPage.Items.Clear();
            cboPage.Items.Add(@"全部");
            for (int i = 1; i < m_intPageCount + 1; i++)
            {
                cboPage.Items.Add(@"第" + i.ToString() + @"页");
            }
            cboPage.SelectedIndex = 0;
        }

        /// <summary>
        /// Part count: one part if all split columns fit into the first part; otherwise one for the
        /// first part plus the remaining columns divided by the later width, rounded up. For
        /// example, 26 split columns with 10 per part and 2 added leave 16, and 16 / 12 = 1
        /// remainder 4, so 1 + 1 + 1 = 3.
        /// </summary>
        private int m_mthReportPageCount(Sybase.DataWindow.DataWindowControl p_dwRep, int p_intStartCloumNum, int p_intCloumNum, int intSecondPageAddNum)
        {
            // ColumnCount is read between switching crosstab static mode on and off, as the other
            // reads in this form are.
            p_dwRep.Modify(@"datawindow.crosstab.staticmode=yes");
            int i_Count = 0;
            // 获取总列数
            int intReportColumns = System.Convert.ToInt32(p_dwRep.ColumnCount);
            int intReportClassifyNum = 0;
            int mod = 0;
            intReportClassifyNum = intReportColumns - p_intStartCloumNum + 1;
            if (intReportClassifyNum <= p_intCloumNum)
            {
                i_Count = 1;
            }
            else
            {
                i_Count = 1 + Math.DivRem(intReportClassifyNum - p_intCloumNum, p_intCloumNum + intSecondPageAddNum, out mod);
                // A nonzero remainder needs one more, partly filled part.
                if (mod > 0)
                {
                    i_Count = i_Count + 1;
                }
            }
            p_dwRep.Modify(@"datawindow.crosstab.staticmode=no");
            return i_Count;
        }

        /// <summary>
        /// 清除资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, before the base form's
            // cleanup.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new PinkieControls.ButtonXP();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cboPage = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAddNum = new System.Windows.Forms.TextBox();
            this.txtCloumNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdExit = new PinkieControls.ButtonXP();
            this.m_bgwWork = new System.ComponentModel.BackgroundWorker();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DefaultScheme = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnOK.Hint = "";
            this.btnOK.Location = new System.Drawing.Point(91, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Scheme = PinkieControls.ButtonXP.Schemes.ColorOrange;
            this.btnOK.Size = new System.Drawing.Size(73, 37);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "打印>>";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(5, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "报表打印设置";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(162)), ((System.Byte)(247)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(278, 32);
            this.panel2.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cboPage);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtAddNum);
            this.panel1.Controls.Add(this.txtCloumNumber);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 188);
            this.panel1.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 14);
            this.label4.TabIndex = 20;
            this.label4.Text = "第二页起增加列数:";
            // 
            // cboPage
            // 
            this.cboPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cboPage.FormattingEnabled = true;
            this.cboPage.Location = new System.Drawing.Point(132, 53);
            this.cboPage.Name = "cboPage";
            this.cboPage.Size = new System.Drawing.Size(78, 22);
            this.cboPage.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 14);
            this.label3.TabIndex = 19;
            this.label3.Text = "选择打印页码:";
            // 
            // txtAddNum
            // 
            this.txtAddNum.BackColor = System.Drawing.SystemColors.Info;
            this.txtAddNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtAddNum.Location = new System.Drawing.Point(132, 88);
            this.txtAddNum.MaxLength = 3;
            this.txtAddNum.Name = "txtAddNum";
            this.txtAddNum.Size = new System.Drawing.Size(78, 26);
            this.txtAddNum.TabIndex = 17;
            this.txtAddNum.Text = "0";
            this.txtAddNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAddNum.TextChanged += new System.EventHandler(this.txtAddNum_TextChanged);
            // 
            // txtCloumNumber
            // 
            this.txtCloumNumber.BackColor = System.Drawing.SystemColors.Info;
            this.txtCloumNumber.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtCloumNumber.Location = new System.Drawing.Point(132, 8);
            this.txtCloumNumber.MaxLength = 3;
            this.txtCloumNumber.Name = "txtCloumNumber";
            this.txtCloumNumber.Size = new System.Drawing.Size(78, 26);
            this.txtCloumNumber.TabIndex = 17;
            this.txtCloumNumber.TextChanged += new System.EventHandler(this.txtCloumNumber_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label2.Location = new System.Drawing.Point(32, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 14);
            this.label2.TabIndex = 16;
            this.label2.Text = "每页打印列数:";
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.cmdExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdExit.DefaultScheme = true;
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmdExit.Hint = "";
            this.cmdExit.Location = new System.Drawing.Point(189, 135);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.ColorOrange;
            this.cmdExit.Size = new System.Drawing.Size(73, 37);
            this.cmdExit.TabIndex = 15;
            this.cmdExit.Text = "取消";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // m_bgwWork
            // 
            this.m_bgwWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwWork_DoWork);
            this.m_bgwWork.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_bgwWork_ProgressChanged);
            this.m_bgwWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwWork_RunWorkerCompleted);
            // 
            // frmAidReportPrintSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 220);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmAidReportPrintSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "报表打印设置";
            this.Load += new System.EventHandler(this.frmAidReportPrintSetting_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
