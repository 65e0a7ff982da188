/*
 * Loads a department list, then queries inpatient charge data for the chosen department and shows
 * only the rows whose ybmoney reaches a set percentage of the quota. m_mthShow or m_mthShowAll
 * must set m_strYBCode and m_intScope before Show, because the Load handler reads the scope when
 * it calls m_mthInit to fill the department picker. The Query button starts m_bgwQuery, whose
 * DoWork marshals m_mthQuery back onto the UI thread; RunWorkerCompleted hides the progress bar
 * and reports m_strQueryMessage. The last result is kept in m_dtStaticResult, so pressing Enter in
 * the percentage box filters it again without a new query.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public partial class frmYBInPatientReports : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 医保费用统计领域对象
        /// </summary>
        private clsDcl_YBReports m_objDomain;
        /// <summary>
        /// Created in the Load handler only if it is still null, then reused for every query.
        /// </summary>
        private jalmeDor.Ipd.Base.Gui.frmProgressBar m_frmProgressBar;
        /// <summary>
        /// Entries of system parameter "0038", split on ';'; if there are none, m_mthInit loads no
        /// departments.
        /// </summary>
        private string[] m_strYBPatTypeArr;
        internal string m_strYBCode;
        /// <summary>
        /// Filled on Load and written into the report header by each query and each Enter refilter.
        /// </summary>
        private string m_strHjalriRiaName = "";
        /// <summary>
        /// 查询相关的信息
        /// </summary>
        internal string m_strQueryMessage = "";
        /// <summary>
        /// 查询出来的静态结果
        /// </summary>
        private DataTable m_dtStaticResult = null;
        /// <summary>
        /// Department rows bound to m_txtDept; the query reads its deptid_chr and deptname_vchr
        /// values.
        /// </summary>
        internal DataTable m_dtDept;
        /// <summary>
        /// Kept so the Enter refilter can rewrite the department header without reading the picker
        /// again.
        /// </summary>
        private string m_strCurrentDeptName = "";

        /// <summary>
        /// 1.本医生的数据
        /// 0.所有数据
        /// </summary>
        internal int m_intScope = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmYBInPatientReports()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.CreateController();
        }

        /// <summary>
        /// Sets scope 1, so the department list is fetched for the logged-in employee. An empty
        /// code only triggers a notice; the code is still stored and the form is still shown.
        /// </summary>
        public void m_mthShow(string p_strYBCode)
        {
            if (string.IsNullOrEmpty(p_strYBCode))
            {
                MessageBox.Show("参为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            m_strYBCode = p_strYBCode;
            m_intScope = 1;
            this.Show();
        }

        /// <summary>
        /// Same as m_mthShow but with scope 0, so m_mthInit fetches departments without an employee
        /// filter.
        /// </summary>
        public void m_mthShowAll(string p_strYBCode)
        {
            if (string.IsNullOrEmpty(p_strYBCode))
            {
                MessageBox.Show("参为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            m_strYBCode = p_strYBCode;
            m_intScope = 0;
            this.Show();
        }

        private void frmYBReports_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // The domain object must exist before m_mthInit, which uses it to load departments.
            m_objDomain = new clsDcl_YBReports();
            this.m_mthInit();
            m_dwControl.Dock = System.Windows.Forms.DockStyle.Fill;
            if (m_frmProgressBar == null)
            {
                m_frmProgressBar = new jalmeDor.Ipd.Base.Gui.frmProgressBar();
            }
            //获得医院名称
            this.m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
            this.m_dwControl.DataWindowObject = "d_bih_yb_inpatientchargeinfo";
            // Starts with the fixed-amount filter off, so queries compare against each row's own
            // rationmoney.
            chkYbMny.Checked = false;
            txtYBMny.Enabled = false;
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            this.m_cmdQuery.Enabled = false;
            // m_mthQuery clears m_strQueryMessage first, so the completion handler only reports
            // the outcome of this run.
            m_bgwQuery.RunWorkerAsync();
            this.m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");
            this.m_cmdQuery.Enabled = true;
        }
        private void m_mthSetConditionVisible(bool p_blnVisible)
        {
            this.m_pnlYBOutPatientOverspend.Visible = p_blnVisible;
        }
        private void m_mthSetPanel(Panel p_pnl)
        {
            p_pnl.Visible = true;
            p_pnl.Dock = DockStyle.Fill;
            p_pnl.BringToFront();
        }
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.m_dwControl.Print();
        }

        /// <summary>
        /// The Invoke call blocks this worker thread while m_mthQuery runs on the UI thread, where
        /// it can read the controls and drive the DataWindow.
        /// </summary>
        private void m_bgwQuery_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(this.m_mthQuery));
        }

        private void m_bgwQuery_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.m_frmProgressBar.Visible = false;
            if (!string.IsNullOrEmpty(this.m_strQueryMessage))
            {
                MessageBox.Show(this.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            this.m_cmdExport.Enabled = false;
            try
            {
                // Export does nothing unless the DataWindow has at least one row. Every path,
                // including a cancelled dialog or an exception, ends with the button enabled
                // again.
                if (this.m_dwControl != null && this.m_dwControl.RowCount > 0)
                {
                    if (this.m_sfdSave.ShowDialog() != DialogResult.OK)
                    {
                        this.m_cmdExport.Enabled = true;
                        return;
                    }
                    this.m_sfdSave.AddExtension = true;
                    if (string.IsNullOrEmpty(this.m_sfdSave.FileName))
                    {
                        this.m_cmdExport.Enabled = true;
                        MessageBox.Show("文件名不能为空！");
                        return;
                    }
                    this.m_dwControl.SaveAs(this.m_sfdSave.FileName, Sybase.DataWindow.FileSaveAsType.Excel);
                }
            }
            catch (Exception o) { 
                MessageBox.Show(o.Message); 
            }
            this.m_cmdExport.Enabled = true;
        }
        #region 公共方法
        /// <summary>
        /// 获取科室列表
        /// </summary>
        internal void m_mthInit()
        {
            string strValue = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (!string.IsNullOrEmpty(strValue))
            {
                // For example "A;;B" gives two entries, because empty pieces are dropped.
                this.m_strYBPatTypeArr = strValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            if (this.m_strYBPatTypeArr == null || this.m_strYBPatTypeArr.Length == 0)
            {
                MessageBox.Show("请设置好系统参数-0038 ！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                long lngRes = 0;

                if (m_intScope == 1)
                {
                    lngRes = m_objDomain.m_lngGetDeptAndArea(base.LoginInfo.m_strEmpID, out m_dtDept);
                }
                else
                {
                    lngRes = m_objDomain.m_lngGetDeptAndArea(out m_dtDept);
                }

                // A result of zero or less counts as failure, and the picker keeps its old data
                // source.
                if (lngRes <= 0)
                {
                    MessageBox.Show("获取科室信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.m_txtDept.Columns.Clear();
                    // The ID column has width 0; ValueMember below still uses it as the selected
                    // value.
                    this.m_txtDept.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0));
                    this.m_txtDept.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 80));
                    this.m_txtDept.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室", 120));
                    this.m_txtDept.ValueMember = "deptid_chr";
                    this.m_txtDept.DisplayMember = "deptname_vchr";
                    this.m_txtDept.DataSource = m_dtDept;
                }                
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        internal void m_mthQuery()
        {
            this.m_strQueryMessage = "";
            string strDeptId = "";
            // A missing value or missing text stops the query; the message is shown after the
            // worker completes.
            if(string.IsNullOrEmpty(this.m_txtDept.SelectedValue) || string.IsNullOrEmpty(this.m_txtDept.SelectedText)) 
            {
                this.m_strQueryMessage = "请选择统计科室！";
                return;
            }
            else
            {
                strDeptId = this.m_txtDept.SelectedValue;
                m_strCurrentDeptName = this.m_txtDept.SelectedText;
            }
            //如果百分比为空，默认为80
            int iPensend = 80;
            try
            {
                // The mask "99" allows at most two digits. If the text does not parse, for example
                // when it is empty, 80 is used and written back into the box.
                iPensend = int.Parse(m_mxtPensend.Text);
            }
            catch (Exception) {
                iPensend = 80;
                m_mxtPensend.Text = iPensend.ToString();
            }
            try
            {
                // Because the finally block runs even after the return statements, redraw is
                // always switched back on and the control refreshed.
                this.m_dwControl.SetRedrawOff();
                m_dwControl.Reset();
                // The branch runs only if the domain call returns more than zero and the table has
                // rows; otherwise the "no data" message is set.
                if (this.m_objDomain.m_lngQueryYBInPatientChargeInfo(this.m_strYBPatTypeArr, this.m_strYBCode, strDeptId, out this.m_dtStaticResult) > 0
                    && this.m_dtStaticResult != null && this.m_dtStaticResult.Rows.Count > 0)
                {
                    // These DataWindow Modify expressions set the header text objects for the
                    // hospital, the department and the filter description.
                    this.m_dwControl.Modify("t_hjalriria.text = '" + m_strHjalriRiaName + "'");
                    this.m_dwControl.Modify("t_dept.text = '" + m_strCurrentDeptName + "'");
                    this.m_dwControl.Modify("t_filter.text = '医保基本费用大于医保定额 " + iPensend.ToString() + " %'");

                    // This branch runs only when the box is ticked and the amount converts to more
                    // than zero.
                    if (chkYbMny.Checked == true  && clsPublic.ConvertObjToDecimal(txtYBMny.Text) > 0 )
                    {
                        decimal decMoney = clsPublic.ConvertObjToDecimal(txtYBMny.Text);

                        // For an amount of 1000 and a percentage of 80, the filter is "ybmoney >=
                        // 1000*80 /100", so rows with ybmoney of 800 or more are kept.
                        this.m_dtStaticResult.DefaultView.RowFilter = "ybmoney >= " + decMoney.ToString() + "*" + iPensend.ToString() + " /100";
                        // Makes rationmoney a computed column equal to the entered amount, so
                        // every row shows that amount as its quota.
                        m_dtStaticResult.Columns["rationmoney"].Expression = decMoney.ToString() ;
                    }
                    else
                    {
                        // Uses each row's own quota: with rationmoney 500 and 80%, a row is kept
                        // when ybmoney is at least 400.
                        this.m_dtStaticResult.DefaultView.RowFilter = "rationmoney * " + iPensend.ToString() + " / 100 <= ybmoney";
                    }
            
                    //查询
                    DataTable dt = this.m_dtStaticResult.DefaultView.ToTable();
                    // If the filter leaves no rows, the control stays empty after Reset and no
                    // message is set.
                    if(dt.Rows.Count > 0)
                        this.m_dwControl.Retrieve(dt);
                    return;
                }

                this.m_strQueryMessage = "没有符合条件的数据！";
                return;
                
            }
            catch (Exception ex)
            {
                // The exception text is reported by the completion handler in a message box.
                this.m_strQueryMessage = ex.Message;
            }
            finally
            {
                this.m_dwControl.SetRedrawOn();
                this.m_dwControl.Refresh();                 
            }
         }
        #endregion

        private void m_mxtPensend_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Refiltering needs a cached result from an earlier successful query; otherwise
                // Enter does nothing.
                if (m_dtStaticResult == null || m_dtStaticResult.Rows.Count <= 0)
                    return;
                //如果百分比为空，默认为80
                int iPensend = 80;
                try
                {
                    iPensend = int.Parse(m_mxtPensend.Text);
                }
                catch (Exception)
                {
                    iPensend = 80;
                    m_mxtPensend.Text = iPensend.ToString();
                }
                try
                {
                    this.m_dwControl.SetRedrawOff();
                    m_dwControl.Reset();
                    this.m_dwControl.Modify("t_hjalriria.text = '" + m_strHjalriRiaName + "'");
                    this.m_dwControl.Modify("t_dept.text = '" + m_strCurrentDeptName + "'");
                    this.m_dwControl.Modify("t_filter.text = '医保基本费用大于医保定额 " + iPensend.ToString() + " %'");
                    // Only the per-row quota filter is applied here, whether or not the box is
                    // ticked. If an earlier ticked query set the column expression, rationmoney
                    // still holds that fixed amount.
                    this.m_dtStaticResult.DefaultView.RowFilter = "rationmoney * " + iPensend.ToString() + " / 100 <= ybmoney";
                    DataTable dt = this.m_dtStaticResult.DefaultView.ToTable();
                    this.m_dwControl.Retrieve(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_strQueryMessage = ex.Message;
                }
                finally
                {
                    this.m_dwControl.SetRedrawOn();
                    this.m_dwControl.Refresh();
                }
                // Clears the filter so the cached table's default view shows every row again
                // before the next refilter.
                this.m_dtStaticResult.DefaultView.RowFilter = "";
            }
        }

        private void chkYbMny_Click(object sender, EventArgs e)
        {
            if (chkYbMny.Checked == true)
            {
                txtYBMny.Enabled = true;
            }
            else
            {
                txtYBMny.Enabled = false;
            }
        }

        private void txtYBMny_TextChanged(object sender, EventArgs e)
        {
            // Any text that IsNumeric rejects is wiped and focus returns to the box, so query-time
            // conversion sees either a number or an empty string.
            if (!Microsoft.VisualBasic.Information.IsNumeric(txtYBMny.Text.Trim()))
            {
                txtYBMny.Text = "";
                txtYBMny.Focus();
            }
        }
  }
}
