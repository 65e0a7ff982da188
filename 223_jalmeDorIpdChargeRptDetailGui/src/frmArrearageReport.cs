/*
 * Implements a window that reports patients in arrears, as an MDI child whose queries run through
 * a controller. When the form loads, it fills the arrears-type combo and the ward picker, which
 * gets an extra "全院" row with id "0". The statistics button checks that a ward is chosen and then
 * calls one of four controller queries, picked by the checked radio button. Preview, print and
 * export work on the embedded browser when it is visible, and on the DataWindow otherwise. The
 * crosstab helpers cut a wide crosstab into pages of a fixed number of columns and print each page
 * through the hidden dwRepPrint control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Sybase.DataWindow;

using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// frmArrearageReport 的摘要说明。
    /// </summary>
    public class frmArrearageReport : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        
        #region 变量
        
        /// <summary>
        /// Window caption set in Load; the crosstab print paths also pass it as the printed title.
        /// </summary>
        internal string m_strRptTitle      = "住院记账病人明细报表";
        /// <summary>
        /// Report identifier assigned by m_mthShow and passed unchanged as the first argument of
        /// every controller query.
        /// </summary>
        internal string m_strReportID      = "";
        /// <summary>
        /// Number of crosstab data columns printed per page, handed to m_mthReportPrintByCloumNum
        /// by the page-print handlers.
        /// </summary>
        private  int    m_intColum         = 0;
        /// <summary>
        /// One-based index of the first crosstab (varying) column; the columns before it are fixed
        /// row labels repeated on every printed page.
        /// </summary>
        private  int    m_intStartMun      = 0;
        /// <summary>
        /// Base name of the crosstab header text objects; the columns after the first are looked up
        /// as this name plus "_n".
        /// </summary>
        private  string m_strColumnName    = "";
        /// <summary>
        /// Number of column pages; a value above 1 makes the print handlers split the crosstab, and
        /// otherwise they print m_dwShow directly.
        /// </summary>
        internal int    m_intPageCount     = 0;
        /// <summary>
        /// Filled at the end of Load with the system setting "1152" for the current login's ID.
        /// </summary>
        public  string m_strParam1152 = string.Empty;
        #endregion

        private System.Windows.Forms.ContextMenu objContextMenu;
        /// <summary>
        /// Created on first use by preview, print or export while the browser is shown, then reused
        /// by all three.
        /// </summary>
        private jalmeDor.Pub.Utility.clsWebPrint m_objWebPrint;

        /// <summary>
        /// Off-screen DataWindow used only as a print target; the crosstab handlers load their own
        /// object into it before each page.
        /// </summary>
        internal Sybase.DataWindow.DataWindowControl dwRepPrint = new Sybase.DataWindow.DataWindowControl();
        private System.Windows.Forms.Panel grouper1;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal Sybase.DataWindow.DataWindowControl m_dwShow;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ListView m_lsvAllplan;
        internal System.Windows.Forms.Panel m_pnlAllPlan;
        private jalmeDor.Base.Control.ctlTextBoxItemSelected txtDeptName;
        private System.Windows.Forms.CheckBox chkBalTotal;
        private System.Windows.Forms.TextBox txtBaltotal;
        private PinkieControls.ButtonXP btnPriview;
        private PinkieControls.ButtonXP btnPrint;
        private PinkieControls.ButtonXP btnExit;
        private PinkieControls.ButtonXP btnStat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbQF;
        private System.Windows.Forms.RadioButton radZY;
        private System.Windows.Forms.RadioButton radCY;
        private System.Windows.Forms.RadioButton rdoSum;
        private System.Windows.Forms.RadioButton rdoYuChu;
        private PinkieControls.ButtonXP buttonXP1;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.WebBrowser webShow;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmArrearageReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// btnStat_Click casts objController to clsCtl_ArrearageReport, so the controller created
        /// here must stay of that type.
        /// </summary>
        public override void CreateController()
        {
            //取得控制层
            objController = new jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsCtl_ArrearageReport();
            //设置界面部分外观（只师父类中有/MDI的样式）
            objController.Set_GUI_Apperance(this);            
        }                   

        private void btnStat_Click(object sender, System.EventArgs e)
        {
            // A missing or blank ward value stops the query; choosing "全院" gives the value "0",
            // which passes this check.
            if (txtDeptName.SelectedValue == null || txtDeptName.SelectedValue.Trim().Equals(""))
            {
                MessageBox.Show("病区必须选！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDeptName.Focus();
                return;
            }

            // Exactly one radio button in the group is checked (radZY by default), so one branch
            // runs; only the radCY query also gets the arrears type text, which is "全部" when every
            // type is wanted. The deposit text is passed as typed and is an empty string while the
            // checkbox is off.
            if (radZY.Checked)
            {
                ((jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsCtl_ArrearageReport)objController).m_mthFindZYQF(m_strReportID, txtDeptName.SelectedValue.Trim().ToString(), txtBaltotal.Text);          
            }
            else if (radCY.Checked)
            {
                ((jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsCtl_ArrearageReport)objController).m_mthFindCYQF(m_strReportID, txtDeptName.SelectedValue.Trim().ToString(), txtBaltotal.Text, cmbQF.Text.Trim());          
            }
            else if (rdoYuChu.Checked)
            {
                ((jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsCtl_ArrearageReport)objController).m_mthFindYUQF(m_strReportID, txtDeptName.SelectedValue.Trim().ToString(), txtBaltotal.Text);          
            }
            else if (rdoSum.Checked)
            {
                ((jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsCtl_ArrearageReport)objController).m_mthFindSumQF(m_strReportID, txtDeptName.SelectedValue.Trim().ToString(), txtBaltotal.Text);          
            }
        }

        /// <summary>
        /// Stores the report id before showing, so the id is already set when the queries in
        /// btnStat_Click run.
        /// </summary>
        public void m_mthShow(string p_strReportID)
        {
            m_strReportID = p_strReportID;
            base.Show();
        }

        private void frmBILLingDetail_Load(object sender, System.EventArgs e)
        {
            // Both DataWindow controls use the same "Ipd.Charge" library list, so the print object
            // named below must live in that library.
            m_dwShow.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
            dwRepPrint.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
            dwRepPrint.DataWindowObject = "d_opr_arrearage_report";

            //设置查询科室的数据源
            jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsDcl_ArrearageReport clsDclArrears = new clsDcl_ArrearageReport();
            DataTable dtDept = null;
            DataTable dtQFType = null;
            // The combo starts with "全部" followed by one entry per row's name_cnr value; selecting
            // index 0 makes "全部" the default.
            clsDclArrears.m_lngGetType(out dtQFType);
            cmbQF.Items.Add("全部");
            foreach (DataRow dr in dtQFType.Rows)
            {
                cmbQF.Items.Add(dr["name_cnr"]);
            }
            if (cmbQF.Items.Count > 0)
            {
                cmbQF.SelectedIndex = 0;
            }
            this.Text = m_strRptTitle;

            dtDept = new DataTable();
            // Passing an empty filter fetches the full ward list for the picker control.
            clsDclArrears.m_lngGetDept(out dtDept, "");

            if (dtDept != null)
            {
                // Width 0 keeps the id column in the filter list but hides it; the user searches
                // by code, name or pinyin code.
                txtDeptName.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] 
                        { 
                            new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "病区ID", 0),
                            new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 60),
                            new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "病区名称", 120),
                            new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60)
                        });
                // SelectedValue therefore returns deptid_chr, which is the value btnStat_Click
                // sends to the queries.
                txtDeptName.ValueMember = "deptid_chr";
                txtDeptName.DisplayMember = "deptname_vchr";

                // A "全院" row with id "0" is inserted at position 0 so the whole-hjalriria choice
                // sits at the top of the filter list.
                DataRow newRow = dtDept.NewRow();
                newRow["deptid_chr"] = "0";
                newRow["code_vchr"] = "0";
                newRow["deptname_vchr"] = "全院";
                newRow["pycode_chr"] = "QY";
                dtDept.Rows.InsertAt(newRow, 0);
                txtDeptName.DataSource = dtDept;
                txtDeptName.IsEnterShow = true;
            }

            m_strParam1152 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            txtDeptName.Focus();
        }

        /// <summary>
        /// With the browser visible, preview goes to the shared web printer; otherwise each click
        /// switches DataWindow preview mode and its rulers on or off together.
        /// </summary>
        private void btnPriview_Click(object sender, System.EventArgs e)
        {
            if (webShow.Visible)
            {
                if (this.m_objWebPrint == null)
                {
                    this.m_objWebPrint = new jalmeDor.Pub.Utility.clsWebPrint();
                }
                this.m_objWebPrint.PagePrintPreview(webShow);
                return;
            }

            m_dwShow.PrintProperties.Preview = !m_dwShow.PrintProperties.Preview;
            m_dwShow.PrintProperties.ShowPreviewRulers = !m_dwShow.PrintProperties.ShowPreviewRulers;
        }

        /// <summary>
        /// Printing goes to the browser page when it is shown; the DataWindow path returns early
        /// when there are no rows and prints with a dialog.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (webShow.Visible)
            {
                if (this.m_objWebPrint == null)
                {
                    this.m_objWebPrint = new jalmeDor.Pub.Utility.clsWebPrint();
                }
                this.m_objWebPrint.PagePrint(webShow);
                return;
            }

            if (m_dwShow.RowCount <= 0)
            {return;}
            m_dwShow.Print(true, false);
        }

        /// <summary>
        /// Prints a single column page of the crosstab, chosen by the Tag of the clicked MenuItem,
        /// which is zero-based; a Tag of "2" prints part 3.
        /// </summary>
        private void m_mthCosstabReportPrintAllPage(System.Object sender, System.EventArgs e)
        {
            if (m_intPageCount > 1)
            {
                // The sender must be a MenuItem whose Tag converts to an integer.
                int intcloumnPage = Convert.ToInt32(((MenuItem)sender).Tag) + 1;
                DataTable dtbReult = null;
                m_mthReportPrintByCloumNum(m_dwShow, m_intStartMun, m_strColumnName, m_intColum, intcloumnPage, out dtbReult);
                // Clearing the object and then assigning it reloads the print layout, so text and
                // visibility changes made for an earlier page are not reused.
                dwRepPrint.DataWindowObject = null;
                dwRepPrint.DataWindowObject = "d_opr_acctpatient_print";
                // The printed subtitle is the start and end dates in short-date form plus the
                // logged-in employee's name.
                string strDate = dtpStart.Value.ToShortDateString() + " ～ " + dtpEnd.Value.ToShortDateString() + "    统计员:" + LoginInfo.m_strEmpName;
                m_mthReportPrint(dwRepPrint, dtbReult, m_intStartMun, m_strRptTitle, strDate, intcloumnPage);

            }
            else
            {
                m_dwShow.Print(true, false);
            }
        }

        /// <summary>
        /// Prints every column page in order, from 1 to m_intPageCount, running one extract and one
        /// print job per page.
        /// </summary>
        private void m_mthCosstabReportPrintAll(System.Object sender, System.EventArgs e)
        {
            if (m_intPageCount > 1)
            {
                for (int i = 0; i < m_intPageCount; i++)
                {
                    DataTable dtbReult = null;
                    m_mthReportPrintByCloumNum(m_dwShow, m_intStartMun, m_strColumnName, m_intColum, i + 1, out dtbReult);

                    dwRepPrint.DataWindowObject = null;
                    dwRepPrint.DataWindowObject = "d_opr_acctpatient_print";

                    string strDate = dtpStart.Value.ToShortDateString() + " ～ " + dtpEnd.Value.ToShortDateString() + "    统计员:" + LoginInfo.m_strEmpName;
                    m_mthReportPrint(dwRepPrint, dtbReult, m_intStartMun, m_strRptTitle, strDate, i + 1);
                }
            }
            else
            {
                m_dwShow.Print(true, false);
            }
        }

        //返回列变换行的页数
        private int m_mthReportPageCount(Sybase.DataWindow.DataWindowControl p_dwRep, int p_intStartCloumNum, int p_intCloumNum)
        {
            // Static mode is switched on so that ColumnCount counts the crosstab's generated
            // columns; it is switched back off before returning.
            p_dwRep.Modify("datawindow.crosstab.staticmode=yes");
            int c = 0;
            int intPageCount = Convert.ToInt32(p_dwRep.ColumnCount);
            int intReminder = 0;//存放余数
            c = Math.DivRem(intPageCount - p_intStartCloumNum + 1, p_intCloumNum, out intReminder);
            if (intReminder > 0)
            {
                c = c + 1;
            }
            p_dwRep.Modify("datawindow.crosstab.staticmode=no");
            return c;
        }
        /// <summary>
        /// 根据指定的列，打印datawindow交叉表
        /// </summary>
        /// <param name="p_dwRep">提供数据源的datawindowcontrol</param>
        /// <param name="p_intStartCloumNum">起始列</param>
        /// <param name="p_strCloumName">起始列名称</param>
        /// <param name="p_intCloumNum">指定列</param>
        /// <param name="p_intPageNum">要打印的页数</param>
        /// <param name="p_dtbReulst">返回的数据集</param>
        /// 
        public void m_mthReportPrintByCloumNum(Sybase.DataWindow.DataWindowControl p_dwRep, int p_intStartCloumNum, string p_strCloumName, int p_intCloumNum, int p_intPageNum, out DataTable p_dtbReulst)
        {
            p_dwRep.Modify("datawindow.crosstab.staticmode=yes");
            p_dtbReulst = new DataTable();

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
            //交叉表的列
            int intReportCloumNum = Convert.ToInt32(p_dwRep.ColumnCount);
            int intPageCount = 0;
            intPageCount = intReportCloumNum - p_intStartCloumNum + 1;
            if ((p_intPageNum - 1) * p_intCloumNum > intPageCount)
            {                
                 return;
            }
            p_dtbReulst = new DataTable();
            // Example: start column 3, 5 per page, page 2 gives 7 table columns, and intFirstCloum
            // is 6.
            int intCloumns = p_intCloumNum + p_intStartCloumNum - 1;
            DataColumn[] Cloumns = new DataColumn[intCloumns];

            for (int CloumIndex = 0; CloumIndex < intCloumns; CloumIndex++)
            {
                Cloumns[CloumIndex] = new DataColumn();
            }
            p_dtbReulst.Columns.AddRange(Cloumns);
            string[] strNewRow;
            strNewRow = new string[intCloumns];
            int intFirstCloum;
            intFirstCloum = p_intCloumNum * (p_intPageNum - 1) + 1;
            //添加第一行
            for (int i = 0; i < intCloumns; i++)
            {
                string strName = "";
                // Fixed columns take their header from the text object named after the column with
                // "_t" appended.
                if (i < p_intStartCloumNum - 1)
                {
                    strName = p_dwRep.Describe("#" + (i + 1).ToString() + ".Name");
                    strNewRow[i] = p_dwRep.Describe(strName + "_t.Text");
                }
                else
                {
                    if ((intFirstCloum + i - p_intStartCloumNum) < intPageCount)
                    {
                        // The first crosstab header has no suffix, and this can only happen on
                        // page 1; later headers use a suffix. On page 2 of the example, table
                        // column 2 reads header "_5", the sixth crosstab column.
                        if (intFirstCloum + i == p_intStartCloumNum)
                        {
                            strNewRow[i] = p_dwRep.Describe(p_strCloumName + ".Text");
                        }
                        else
                        {
                            strNewRow[i] = p_dwRep.Describe(p_strCloumName + "_" + (intFirstCloum + i - p_intStartCloumNum).ToString() + ".Text");
                        }
                    }
                    else
                    {
                        // Slots beyond the last crosstab column get "0" as their header, and
                        // m_mthReportPrint leaves columns with that header hidden.
                        strNewRow[i] = "0";
                    }
                }
            }
            p_dtbReulst.Rows.Add(strNewRow);

            int intRows = p_dwRep.RowCount;
            Sybase.DataWindow.DataWindowRow drowPre = null;
            // DataWindow rows are read with indexes 1 through RowCount.
            for (int rowindex = 1; rowindex < intRows + 1; rowindex++)
            {
                strNewRow = new string[intCloumns];
                drowPre = p_dwRep.PrimaryData.GetRow(rowindex);
                for (int cloumindex = 0; cloumindex < intCloumns; cloumindex++)
                {
                    if (cloumindex < p_intStartCloumNum - 1)
                    {
                        strNewRow[cloumindex] = ((object[])drowPre.Items)[cloumindex].ToString();
                    }
                    else
                    {
                        if ((intFirstCloum + cloumindex) < (intReportCloumNum + 1))
                        {
                            // Crosstab values come from item intFirstCloum + cloumindex - 1; on
                            // page 2 of the example, table column 2 reads item 7 (column 8), which
                            // is 5 columns past the start column. Null cells and columns past the
                            // end become "0".
                            if (((object[])drowPre.Items)[intFirstCloum + cloumindex - 1] != null)
                            {
                                strNewRow[cloumindex] = ((object[])drowPre.Items)[intFirstCloum + cloumindex - 1].ToString();
                            }
                            else
                            {
                                strNewRow[cloumindex] = "0";
                            }
                        }
                        else
                        {
                            strNewRow[cloumindex] = "0";
                        }
                    }
                }
                p_dtbReulst.Rows.Add(strNewRow);
            }

            p_dwRep.Modify("datawindow.crosstab.staticmode=no");
        }

        /// <summary>
        /// 打印交叉表
        /// </summary>
        /// <param name="p_dwRep"></param>
        /// <param name="p_dtbData"></param>
        /// <param name="p_intStartColumn"></param>
        /// <param name="p_strTitle"></param>
        /// <param name="p_strDate"></param>
        /// <param name="p_intPage"></param>
        public void m_mthReportPrint(Sybase.DataWindow.DataWindowControl p_dwRep, DataTable p_dtbData, int p_intStartColumn,
         string p_strTitle, string p_strDate, int p_intPage)
        {
            // Redraw is off while rows are inserted cell by cell, and it is turned back on before
            // Refresh and Print.
            p_dwRep.SetRedrawOff();
            p_dwRep.Reset();

            p_dwRep.Modify("t_title.text='" + p_strTitle + "'");
            p_dwRep.Modify("t_date.text='" + p_strDate + "'");
            // The page label reads "第n部分" using the page number passed in.
            p_dwRep.Modify("t_page.text='第" + p_intPage.ToString() + "部分'");
            DataRow dr = null;
            int intRows = p_dtbData.Rows.Count;
            int intCloum = p_dtbData.Columns.Count;
            int intNewRow;
            for (int i = 0; i < intCloum; i++)
            {
                dr = p_dtbData.Rows[0];
                p_dwRep.Modify("t_" + (i + 1).ToString() + ".text='" + dr[i].ToString() + "'");
            }
            intNewRow = 0;
            for (int j = 1; j < intRows; j++)
            {
                dr = p_dtbData.Rows[j];
                // InsertRow(0) appends a new row to the DataWindow.
                intNewRow = p_dwRep.InsertRow(0);
                for (int cloumIndex = 0; cloumIndex < intCloum; cloumIndex++)
                {
                    if (cloumIndex >= (p_intStartColumn - 1))
                    {
                        // Values at or after the start column are shown with two decimals, unless
                        // they are exactly "0"; for example "12.5" becomes "12.50". Every value in
                        // those columns must parse as a decimal.
                        p_dwRep.SetItemString(intNewRow, Convert.ToInt16(cloumIndex + 1), dr[cloumIndex].ToString() == "0" ? "0" : decimal.Parse(dr[cloumIndex].ToString()).ToString("f2"));
                    }
                    else
                    {
                        p_dwRep.SetItemString(intNewRow, Convert.ToInt16(cloumIndex + 1), dr[cloumIndex].ToString());
                    }
                    // A column's header, data, com_ and sum_ objects are made visible only when
                    // its header text is not "0", so padding columns keep the visibility set in
                    // the layout.
                    if (p_dwRep.Describe("t_" + (cloumIndex + 1).ToString() + ".text")!="0")
                    {
                        p_dwRep.Modify("t_" + (cloumIndex + 1).ToString() + ".visible=true");
                        p_dwRep.Modify("col" + (cloumIndex + 1).ToString() + ".visible=true");
                        p_dwRep.Modify("com_" + (cloumIndex + 1).ToString() + ".visible=true");
                        p_dwRep.Modify("sum_" + (cloumIndex + 1).ToString() + ".visible=true");
                    }

                }

            }
            p_dwRep.CalculateGroups();
            p_dwRep.SetRedrawOn();
            p_dwRep.Refresh();
            p_dwRep.Print(true, false);
        }


        /// <summary>
        /// This button exports. With the browser shown, it exports the DataTable held in
        /// webShow.Tag through the shared web printer; otherwise it saves m_dwShow to Excel with no
        /// title rows.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            if (webShow.Visible)
            {
                if (this.m_objWebPrint == null)
                {
                    this.m_objWebPrint = new jalmeDor.Pub.Utility.clsWebPrint();
                }

                DataTable dtbData = webShow.Tag as DataTable;
                m_objWebPrint.PageExport(webShow, dtbData, new string[] {""}, true);
                return;
            }
            ExportDataWindow(m_dwShow, null);
        }

        /// <summary>
        /// Pressing Enter in the ward box rebuilds and shows the dropdown list of wards, filtered
        /// by the typed text.
        /// </summary>
        private void txtDeptName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FillDept();
            }        
        }

        /// <summary>
        /// 填充科室选择列表
        /// </summary>
        private void FillDept()
        {
            m_lsvAllplan.Columns.Clear();
            m_lsvAllplan.Columns.Add("编号", 60, HorizontalAlignment.Left);
            m_lsvAllplan.Columns.Add("拼音码", 80, HorizontalAlignment.Left);
            m_lsvAllplan.Columns.Add("科室名称", 150, HorizontalAlignment.Left);
            
            m_lsvAllplan.ResumeLayout(false);
            m_lsvAllplan.Items.Clear();
            clsDcl_ArrearageReport objDcl = new clsDcl_ArrearageReport();
            DataTable dt = null;
            if (objDcl.m_lngGetDept(out dt, txtDeptName.Text.Trim()) > 0)
            {
                ListViewItem objItem = null;

                objItem = new ListViewItem("0");
                objItem.SubItems.Add("QY"); // PYCODE_CHR
                objItem.SubItems.Add("全院");
                objItem.Tag="0";
                m_lsvAllplan.Items.Add(objItem);

                foreach (DataRow dr in dt.Rows)
                {
                    objItem = new ListViewItem(dr["code_vchr"].ToString());
                    objItem.SubItems.Add(dr["pycode_chr"].ToString()); // PYCODE_CHR
                    objItem.SubItems.Add(dr["deptname_vchr"].ToString());
                    objItem.Tag = dr["code_vchr"].ToString();
                    m_lsvAllplan.Items.Add(objItem);
                }

                m_ShowDept(txtDeptName);
                m_lsvAllplan.Select();
            }
             
        }

        /// <summary>
        /// 显示列表
        /// </summary>
        /// <param name="sender"></param>
        private void m_ShowDept(object sender)
        {
            m_lsvAllplan.Visible = true;
            FindForm().Controls.Add(m_pnlAllPlan);
            Point pt = ((TextBox)sender).Parent.PointToScreen(((TextBox)sender).Location);
            pt.Offset(0, ((TextBox)sender).Height);
            pt = FindForm().PointToClient(pt);
            m_pnlAllPlan.Location = pt;
            m_pnlAllPlan.Visible = true;
            m_pnlAllPlan.Tag = ((TextBox)sender).Name;
            m_pnlAllPlan.BringToFront();
        }

        /// <summary>
        /// Copies the ward name (third column) into the box's text and the code (first column) into
        /// its Tag, then hides the panel. Nothing happens when no item is selected.
        /// </summary>
        private void m_lsvAllplan_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_lsvAllplan.SelectedItems.Count < 1) { return; }
            txtDeptName.Text = m_lsvAllplan.SelectedItems[0].SubItems[2].Text.Trim();
            txtDeptName.Tag = m_lsvAllplan.SelectedItems[0].SubItems[0].Text.Trim();
            m_pnlAllPlan.Hide();
        }

        private void m_lvItem_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the list reuses the double-click handler, which ignores its arguments,
                // so passing nulls is enough.
                this.m_lsvAllplan_DoubleClick(null, null);
            }
        }

        private void chkBalTotal_CheckedChanged(object sender, EventArgs e)
        {
          // Each toggle clears the amount, so unchecking sends an empty deposit filter to the
          // queries.
          this.txtBaltotal.Enabled=this.chkBalTotal.Checked;
          this.txtBaltotal.Text = "";
        }

        /// <summary>
        /// Checks the deposit amount on every edit. Empty text passes; non-numeric text stays in
        /// the box but is selected after a message; a negative value is cleared.
        /// </summary>
        private void txtBaltotal_TextChanged(object sender, EventArgs e)
        {
            if (this.txtBaltotal.Text.Trim() == "")
            {
                return;
            }

            if (!Microsoft.VisualBasic.Information.IsNumeric(this.txtBaltotal.Text.Trim()))
            {
                MessageBox.Show("请输入有效数字!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtBaltotal.SelectAll();
                return;
            }

            if (Convert.ToDecimal(this.txtBaltotal.Text.Trim()) < 0)
            {
                MessageBox.Show("请输入大于零的金额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtBaltotal.Text = "";
                return;
            }
        }

        private void txtDeptName_MouseClick(object sender, MouseEventArgs e)
        {
            FillDept();
        }

        #region 导出
        /// <summary>
        /// Saves the DataWindow as an Excel 8 file at the path the user picks; a cancelled dialog
        /// returns an empty name and nothing is written. When title definitions are given, the file
        /// is reopened through Excel interop and title rows are added above the data.
        /// </summary>
        public void ExportDataWindow(DataWindowControl DW, clsVolDatawindowToExcel[] volExcel)
        {
            SaveFileDialog objSaveFileDialog = new SaveFileDialog();
            objSaveFileDialog.Filter = "Excel 文档|*.xls";
            objSaveFileDialog.Title = "导出";
            objSaveFileDialog.ShowDialog();
            string file = objSaveFileDialog.FileName.Trim();
            if (file != "")
            {
                DW.SaveAs(file, FileSaveAsType.Excel8, false, FileSaveAsEncoding.UTF16LittleEndian);
                if (volExcel != null)
                {
                    object o = Type.Missing;
                    Excel.Application applicationClass = new Excel.ApplicationClass();
                    Excel.Worksheet worksheet = (Excel.Worksheet)applicationClass.Workbooks.Open(file, o, o, o, o, o, o, o, o, o, o, o, o, o, o).Worksheets[1];
                    // Groups are handled from last to first, and each one inserts a row at the
                    // top, so the first group ends up in the topmost row.
                    for (int i = volExcel.Length - 1; i >= 0; i--)
                    {
                        Excel.Range range = null;
                        range = (Excel.Range)worksheet.Rows.get_Item(1, Type.Missing);
                        range.Rows.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                        for (int j = 0; j < volExcel[i].m_title_text.Length; j++)
                        {
                            // "ALL" stretches the merged title from its first cell to the last
                            // used column in row 1.
                            if (volExcel[i].m_endcommn[j] == "ALL")
                            {
                                range = worksheet.get_Range(volExcel[i].m_firstcommn[j], worksheet.Cells[1, worksheet.UsedRange.Columns.Count]);
                            }
                            else
                            {
                                range = worksheet.get_Range(volExcel[i].m_firstcommn[j], volExcel[i].m_endcommn[j]);
                            }
                            range.Merge(o);
                            range.Value2 = volExcel[i].m_title_text[j];
                            // "0" centres the title, "L" left-aligns it, and any other value
                            // right-aligns it.
                            if (volExcel[i].m_HorizontalAlignment[j] == "0")
                            {
                                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            }
                            else if (volExcel[i].m_HorizontalAlignment[j] == "L")
                            {
                                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            }
                            else
                            {
                                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            }
                            range.RowHeight = volExcel[i].m_rowheight[j];
                        }
                    }

                    // After borders are drawn around the used range, the workbook is saved over
                    // the same file and Excel is shut down.
                    worksheet.UsedRange.Rows.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    worksheet = null;
                    applicationClass.ActiveWorkbook.Close(true, file.ToString(), null);
                    applicationClass.Workbooks.Close();
                    applicationClass.Quit();
                    applicationClass = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void buttonXP1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Lays out the form. The "在院" radio button starts checked, the deposit box starts
        /// disabled, and the ward list panel starts hidden. The browser also starts hidden, so
        /// preview, print and export use the DataWindow until some code makes the browser visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.grouper1 = new System.Windows.Forms.Panel();
            this.buttonXP1 = new PinkieControls.ButtonXP();
            this.rdoSum = new System.Windows.Forms.RadioButton();
            this.rdoYuChu = new System.Windows.Forms.RadioButton();
            this.radCY = new System.Windows.Forms.RadioButton();
            this.radZY = new System.Windows.Forms.RadioButton();
            this.cmbQF = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBaltotal = new System.Windows.Forms.TextBox();
            this.chkBalTotal = new System.Windows.Forms.CheckBox();
            this.txtDeptName = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPriview = new PinkieControls.ButtonXP();
            this.btnPrint = new PinkieControls.ButtonXP();
            this.btnExit = new PinkieControls.ButtonXP();
            this.btnStat = new PinkieControls.ButtonXP();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dwShow = new Sybase.DataWindow.DataWindowControl();
            this.m_lsvAllplan = new System.Windows.Forms.ListView();
            this.m_pnlAllPlan = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webShow = new System.Windows.Forms.WebBrowser();
            this.grouper1.SuspendLayout();
            this.m_pnlAllPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grouper1
            // 
            this.grouper1.Controls.Add(this.buttonXP1);
            this.grouper1.Controls.Add(this.rdoSum);
            this.grouper1.Controls.Add(this.rdoYuChu);
            this.grouper1.Controls.Add(this.radCY);
            this.grouper1.Controls.Add(this.radZY);
            this.grouper1.Controls.Add(this.cmbQF);
            this.grouper1.Controls.Add(this.label4);
            this.grouper1.Controls.Add(this.txtBaltotal);
            this.grouper1.Controls.Add(this.chkBalTotal);
            this.grouper1.Controls.Add(this.txtDeptName);
            this.grouper1.Controls.Add(this.label3);
            this.grouper1.Controls.Add(this.btnPriview);
            this.grouper1.Controls.Add(this.btnPrint);
            this.grouper1.Controls.Add(this.btnExit);
            this.grouper1.Controls.Add(this.btnStat);
            this.grouper1.Controls.Add(this.dtpEnd);
            this.grouper1.Controls.Add(this.label2);
            this.grouper1.Controls.Add(this.dtpStart);
            this.grouper1.Controls.Add(this.label1);
            this.grouper1.Location = new System.Drawing.Point(6, 2);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.Size = new System.Drawing.Size(1000, 72);
            this.grouper1.TabIndex = 2;
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.buttonXP1.DefaultScheme = true;
            this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXP1.Hint = "";
            this.buttonXP1.Location = new System.Drawing.Point(933, 10);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP1.Size = new System.Drawing.Size(61, 35);
            this.buttonXP1.TabIndex = 15;
            this.buttonXP1.Text = "关闭(&C)";
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // rdoSum
            // 
            this.rdoSum.AutoSize = true;
            this.rdoSum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSum.Location = new System.Drawing.Point(653, 48);
            this.rdoSum.Name = "rdoSum";
            this.rdoSum.Size = new System.Drawing.Size(130, 18);
            this.rdoSum.TabIndex = 14;
            this.rdoSum.Text = "出院呆账+预出院";
            this.rdoSum.UseVisualStyleBackColor = true;
            // 
            // rdoYuChu
            // 
            this.rdoYuChu.AutoSize = true;
            this.rdoYuChu.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoYuChu.Location = new System.Drawing.Point(579, 48);
            this.rdoYuChu.Name = "rdoYuChu";
            this.rdoYuChu.Size = new System.Drawing.Size(67, 18);
            this.rdoYuChu.TabIndex = 13;
            this.rdoYuChu.Text = "预出院";
            this.rdoYuChu.UseVisualStyleBackColor = true;
            // 
            // radCY
            // 
            this.radCY.AutoSize = true;
            this.radCY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radCY.Location = new System.Drawing.Point(492, 48);
            this.radCY.Name = "radCY";
            this.radCY.Size = new System.Drawing.Size(81, 18);
            this.radCY.TabIndex = 8;
            this.radCY.Text = "出院呆账";
            this.radCY.UseVisualStyleBackColor = true;
            // 
            // radZY
            // 
            this.radZY.AutoSize = true;
            this.radZY.Checked = true;
            this.radZY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radZY.Location = new System.Drawing.Point(430, 48);
            this.radZY.Name = "radZY";
            this.radZY.Size = new System.Drawing.Size(53, 18);
            this.radZY.TabIndex = 7;
            this.radZY.TabStop = true;
            this.radZY.Text = "在院";
            this.radZY.UseVisualStyleBackColor = true;
            // 
            // cmbQF
            // 
            this.cmbQF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQF.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbQF.FormattingEnabled = true;
            this.cmbQF.Location = new System.Drawing.Point(498, 18);
            this.cmbQF.Name = "cmbQF";
            this.cmbQF.Size = new System.Drawing.Size(95, 22);
            this.cmbQF.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(429, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 12;
            this.label4.Text = "欠费类型:";
            // 
            // txtBaltotal
            // 
            this.txtBaltotal.Enabled = false;
            this.txtBaltotal.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBaltotal.Location = new System.Drawing.Point(289, 45);
            this.txtBaltotal.Name = "txtBaltotal";
            this.txtBaltotal.Size = new System.Drawing.Size(134, 23);
            this.txtBaltotal.TabIndex = 6;
            this.txtBaltotal.TextChanged += new System.EventHandler(this.txtBaltotal_TextChanged);
            // 
            // chkBalTotal
            // 
            this.chkBalTotal.AutoSize = true;
            this.chkBalTotal.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkBalTotal.Location = new System.Drawing.Point(226, 48);
            this.chkBalTotal.Name = "chkBalTotal";
            this.chkBalTotal.Size = new System.Drawing.Size(68, 18);
            this.chkBalTotal.TabIndex = 5;
            this.chkBalTotal.Text = "预交金";
            this.chkBalTotal.UseVisualStyleBackColor = true;
            this.chkBalTotal.CheckedChanged += new System.EventHandler(this.chkBalTotal_CheckedChanged);
            // 
            // txtDeptName
            // 
            this.txtDeptName.DisplayMember = "";
            this.txtDeptName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeptName.IsEnterShow = true;
            this.txtDeptName.Location = new System.Drawing.Point(288, 17);
            this.txtDeptName.m_objTag = listViewItem1;
            this.txtDeptName.Name = "txtDeptName";
            this.txtDeptName.SelectedValue = "";
            this.txtDeptName.Size = new System.Drawing.Size(135, 23);
            this.txtDeptName.TabIndex = 3;
            this.txtDeptName.Tag = listViewItem1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(224, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 8;
            this.label3.Text = "病  区:";
            // 
            // btnPriview
            // 
            this.btnPriview.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnPriview.DefaultScheme = true;
            this.btnPriview.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPriview.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPriview.Hint = "";
            this.btnPriview.Location = new System.Drawing.Point(702, 10);
            this.btnPriview.Name = "btnPriview";
            this.btnPriview.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnPriview.Size = new System.Drawing.Size(61, 35);
            this.btnPriview.TabIndex = 10;
            this.btnPriview.Text = "预览(&L)";
            this.btnPriview.Click += new System.EventHandler(this.btnPriview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnPrint.DefaultScheme = true;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Hint = "";
            this.btnPrint.Location = new System.Drawing.Point(783, 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnPrint.Size = new System.Drawing.Size(61, 35);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnExit.DefaultScheme = true;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Hint = "";
            this.btnExit.Location = new System.Drawing.Point(859, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnExit.Size = new System.Drawing.Size(61, 35);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "导出(&E)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStat
            // 
            this.btnStat.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnStat.DefaultScheme = true;
            this.btnStat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStat.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStat.Hint = "";
            this.btnStat.Location = new System.Drawing.Point(622, 10);
            this.btnStat.Name = "btnStat";
            this.btnStat.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnStat.Size = new System.Drawing.Size(61, 35);
            this.btnStat.TabIndex = 9;
            this.btnStat.Text = "统计(&S)";
            this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(91, 45);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(127, 23);
            this.dtpEnd.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "结束日期:";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(91, 17);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(127, 23);
            this.dtpStart.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始日期:";
            // 
            // m_dwShow
            // 
            this.m_dwShow.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.m_dwShow.DataWindowObject = "";
            this.m_dwShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwShow.LibraryList = "";
            this.m_dwShow.Location = new System.Drawing.Point(0, 0);
            this.m_dwShow.Name = "m_dwShow";
            this.m_dwShow.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.m_dwShow.Size = new System.Drawing.Size(1000, 500);
            this.m_dwShow.TabIndex = 3;
            this.m_dwShow.Text = "dataWindowControl1";
            // 
            // m_lsvAllplan
            // 
            this.m_lsvAllplan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvAllplan.Font = new System.Drawing.Font("宋体", 11F);
            this.m_lsvAllplan.FullRowSelect = true;
            this.m_lsvAllplan.GridLines = true;
            this.m_lsvAllplan.HideSelection = false;
            this.m_lsvAllplan.Location = new System.Drawing.Point(0, 0);
            this.m_lsvAllplan.MultiSelect = false;
            this.m_lsvAllplan.Name = "m_lsvAllplan";
            this.m_lsvAllplan.Size = new System.Drawing.Size(300, 176);
            this.m_lsvAllplan.TabIndex = 38;
            this.m_lsvAllplan.TabStop = false;
            this.m_lsvAllplan.UseCompatibleStateImageBehavior = false;
            this.m_lsvAllplan.View = System.Windows.Forms.View.Details;
            this.m_lsvAllplan.DoubleClick += new System.EventHandler(this.m_lsvAllplan_DoubleClick);
            this.m_lsvAllplan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lvItem_KeyDown_1);
            // 
            // m_pnlAllPlan
            // 
            this.m_pnlAllPlan.Controls.Add(this.m_lsvAllplan);
            this.m_pnlAllPlan.Location = new System.Drawing.Point(320, 104);
            this.m_pnlAllPlan.Name = "m_pnlAllPlan";
            this.m_pnlAllPlan.Size = new System.Drawing.Size(300, 176);
            this.m_pnlAllPlan.TabIndex = 39;
            this.m_pnlAllPlan.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.webShow);
            this.panel1.Controls.Add(this.m_dwShow);
            this.panel1.Location = new System.Drawing.Point(6, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 500);
            this.panel1.TabIndex = 4;
            // 
            // webShow
            // 
            this.webShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webShow.Location = new System.Drawing.Point(0, 0);
            this.webShow.MinimumSize = new System.Drawing.Size(20, 20);
            this.webShow.Name = "webShow";
            this.webShow.Size = new System.Drawing.Size(1000, 500);
            this.webShow.TabIndex = 4;
            this.webShow.Visible = false;
            // 
            // frmArrearageReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 582);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grouper1);
            this.Name = "frmArrearageReport";
            this.Text = "";
            this.Load += new System.EventHandler(this.frmBILLingDetail_Load);
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            this.m_pnlAllPlan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
