/*
 * Shows a single-item outpatient charge statistics report. The caller opens it through m_mthShow
 * or m_mthShow2, which store the excluded-item list, the drug flag and the mode in fields before
 * Show triggers the Load handler. Load picks one of two DataWindow objects by mode, prefixes the
 * title, fills the item picker from a service query and binds the department picker. The query
 * button checks both pickers, then sends the date range, department, item and mode to the shared
 * clsCtl_Report_StatCollections and loads the returned table into the DataWindow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Base.Gui.Controls;
using jalmeDor.Opd.Charge.Rpt.Gui.Controls;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmChargeItemStatRpt : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        
        /// <summary>
        /// Created once in the constructor and reused by every query run from btnStat_Click.
        /// </summary>
        private clsCtl_Report_StatCollections m_objManager;
        private string m_strHjalririaName = string.Empty;
        private string m_strLoginEmpID = string.Empty;
        
        /// <summary>
        /// 不能统计的项目
        /// </summary>
        private string m_strNotInChargeItem = string.Empty;
        /// <summary>
        /// Any non-empty value makes btnStat_Click call the drug-inclusive statistics method and
        /// pass this value on. It stays empty unless m_mthShow2 receives a non-empty string.
        /// </summary>
        private string m_strContainsDrug = string.Empty;
        /// <summary>
        /// 医院模式
        /// </summary>
        private int m_intHjalririaMode = 1;
       
        public frmChargeItemStatRpt()
        {
            InitializeComponent();
            m_objManager = new clsCtl_Report_StatCollections();        
        } 
        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="p_strNotIn"></param>
        /// <param name="p_strContainsDrug"></param>
        /// <param name="p_strHjalririaMode"></param>
        public void m_mthShow2(string p_strNotIn, string p_strContainsDrug, string p_strHjalririaMode)
        {
            // p_strNotIn must not be null, since Trim is called on it. Only this check trims; the
            // split items keep any surrounding spaces.
            if (p_strNotIn.Trim() != "")//不包括的项目
            {
                string[] items = p_strNotIn.Split(new Char[] { ';' });
                StringBuilder strGet = new StringBuilder("");
                for (int i = 0; i < items.Length; i++)
                {
                    // Each item is wrapped in single quotes with a trailing comma, so "A;B" builds
                    // "'A','B',". A trailing semicolon such as "A;" also yields an empty item,
                    // "'A','',".
                    strGet.Append("'" + items[i] + "',");
                }
                // Drops the final comma, turning "'A','B'," into "'A','B'". The non-empty check
                // above ensures there is at least one character to drop.
                m_strNotInChargeItem = strGet.ToString(0, strGet.Length - 1);
            }
            if (!string.IsNullOrEmpty(p_strContainsDrug))
            {
                //p_strContainsDrug == "1" 包含药品
                m_strContainsDrug = p_strContainsDrug;
            }
            try
            {
                // int.Parse throws on null, non-numeric or out-of-range text. In that case the
                // form shows a message and closes instead of being shown. A parsed 0 selects the
                // alternate DataWindow object in Load; every other value uses the default one and
                // is passed to the statistics calls.
                m_intHjalririaMode = int.Parse(p_strHjalririaMode);
            }
            catch
            {

                MessageBox.Show("启动参数不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                this.Close();
                return;
            }
            this.Show();

        }
        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="p_strNotIn"></param>
        public void m_mthShow(string p_strNotIn)
        {
            if (p_strNotIn.Trim() != "")
            {
                string[] items = p_strNotIn.Split(new Char[] { ';' });
                StringBuilder strGet = new StringBuilder("");
                for (int i = 0; i < items.Length; i++)
                {
                    strGet.Append("'" + items[i] + "',");
                }
                // Same list building as m_mthShow2. This entry leaves m_intHjalririaMode at 1 and
                // m_strContainsDrug empty.
                m_strNotInChargeItem = strGet.ToString(0, strGet.Length - 1);
            }
            this.Show();
        }
        /// <summary>
        /// 窗体加载
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmChargeItemStatRpt_Load(object sender, EventArgs e)
        {
            LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            // Mode 0 selects the "_3y" object. Any other value, including the default 1 left by
            // m_mthShow, selects the standard object.
            if (m_intHjalririaMode == 0)
            {
                DataWindowObject = "op_deptchargeitemstat_3y";
            }
            else
            {
                DataWindowObject = "op_deptchargeitemstat";
            }
            string strHopitalName = clsOpdPublic.m_strGetHjalririaName(this.LoginInfo.m_strHjalririaId);
            // Describe reads the title from the object chosen above, so this must follow that
            // choice. The hjalriria name is prefixed once per load.
            string strTitle = this.DataWindowControl.Describe("t_title.text");
            // The new title is written inside single quotes around the hjalriria name joined
            // directly to the existing title text.
            this.DataWindowControl.Modify("t_title.text = '" + strHopitalName + strTitle + "'");
            DataTable dtbItems = null;
            Inf_clsSvc_ChargeReportAssist_Query obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReportAssist_Query>();

                // With no exclusions only the hjalriria ID is sent. Otherwise the quoted,
                // comma-joined list built by the show methods goes first.
                if (m_strNotInChargeItem == "")
                {
                    obj.m_lngGetItemsByInitChar(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbItems);
                }
                else
                {
                    obj.m_lngGetItemsByInitChar(this.m_strNotInChargeItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbItems);
                }


            }
            catch (Exception ex)
            {
                // A failed service call is only logged. dtbItems then stays null, so the item
                // picker setup below is skipped and the form still loads.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReportAssist_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (obj != null)
                { obj = null; }
            }

            if (dtbItems != null)
            {
                // The item ID is the value later read by btnStat_Click and sent as the item
                // argument. The name is what the text box shows and what goes into the report
                // header.
                this.tlvFindItem.ValueMember = "itemid";
                this.tlvFindItem.DisplayMember = "itemname";
                ctlTextBoxItemSelected.TextBoxFilterColumn colSelect = null;
                colSelect = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemid", "ID", 0);
                this.tlvFindItem.Columns.Add(colSelect);

                colSelect = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode", "编码", 80);
                this.tlvFindItem.Columns.Add(colSelect);

                colSelect = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemname", "诊疗项目", 120);
                this.tlvFindItem.Columns.Add(colSelect);

                colSelect = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音码", 0);
                this.tlvFindItem.Columns.Add(colSelect);

                this.tlvFindItem.DataSource = dtbItems;
            }
            // Departments are bound whether or not the item query succeeded.
            m_mthBindDeptData();
        }

        private void m_mthBindDeptData()
        {
            DataTable table = null;
            clsOpdBase objOpdBase = new clsOpdBase();
            // table can remain null here. The picker is then bound to null and has no entries, not
            // even the whole-hjalriria row.
            objOpdBase.m_lngGetOpDept(LoginInfo.m_strHjalririaId, ref table);
            if (table != null && table.Rows.Count > 0)
            {
                // The "全院" row goes at index 0 with an empty department ID. btnStat_Click accepts
                // an empty value only when this text is selected. It is added only when at least
                // one department was returned, so an empty list offers no whole-hjalriria choice.
                DataRow row = table.NewRow();

                row["deptid_chr"] = "";
                row["code_vchr"] = "0000000";
                row["deptname_vchr"] = "全院";
                row["pycode_chr"] = "QY";
                table.Rows.InsertAt(row, 0);
            }
            
            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80)
            };
            // Columns are appended on each call. Only Load calls this method, so they are added
            // once per form.
            this.txtDept.Columns.AddRange(columns);
            this.txtDept.ValueMember = "deptid_chr";
            this.txtDept.DisplayMember = "deptname_vchr";
            this.txtDept.DataSource = table;           
        }

        /// <summary>
        /// 统计(查询)
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStat_Click(object sender, EventArgs e)
        {           
            string strItemName = string.Empty;
            // Both dates are sent as "yyyy-MM-dd HH:mm:ss" strings, whatever format the pickers
            // display.
            string strBeginDate = dtpBeginDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEndDate = dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // An empty department value is passed on as-is for the whole hjalriria.
            if (txtDept.SelectedValue == "" && txtDept.SelectedText != "全院")
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("请选择一个统计科室!");
                txtDept.Focus();
                return;
            }
            if (this.tlvFindItem.SelectedValue == "")
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("请选择一个统计项目!");
                this.tlvFindItem.Focus();
                return;
            }

            // This holds the selected item ID, not its display name.
            strItemName = this.tlvFindItem.SelectedValue; 
           

            // The progress bar and wait cursor are always reset in the finally block, even when
            // the statistics call throws.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtbResult = null;
                if (!string.IsNullOrEmpty(m_strContainsDrug))
                {
                    //包含药品
                    this.m_objManager.m_mthStatInOutReportAll(strItemName, txtDept.SelectedValue, strBeginDate, strEndDate, out dtbResult, this.m_strContainsDrug, this.m_intHjalririaMode);
                }
                else
                {
                    this.m_objManager.m_mthStatInOutReport(strItemName, txtDept.SelectedValue, strBeginDate, strEndDate, out dtbResult, this.m_intHjalririaMode);

                }
                // A null result leaves the previously displayed report unchanged.
                if (dtbResult != null)
                {
                    // Reset clears rows from an earlier query. Redraw stays off while the header
                    // texts are set and the new rows are loaded.
                    this.DataWindowControl.Reset();
                    this.DataWindowControl.SetRedrawOff();
                    this.DataWindowControl.Modify("t_deptname.text = '" + this.txtDept.SelectedText + "'");
                    this.DataWindowControl.Modify("t_itemname.text = '" + this.tlvFindItem.Text + "'");
                    // Only the end date's month number is shown, without padding. For example, an
                    // end date in March gives "3", whatever the begin date is.
                    this.DataWindowControl.Modify("t_month.text = '" + this.dtpEndDate.Value.Month.ToString() + "'");       
                    this.DataWindowControl.Retrieve(dtbResult);
                    // Group values are recalculated after Retrieve, so group rows reflect the
                    // newly loaded data.
                    this.DataWindowControl.CalculateGroups();                    
                    this.DataWindowControl.Refresh();
                    this.DataWindowControl.SetRedrawOn();
                    this.DataWindowControl.Refresh();
                }

            }
            catch (Exception msg)
            {
                // Failures are reported to the user only; unlike the item query in Load, they are
                // not logged.
                MessageBox.Show(msg.Message + "\r\n\r\n统计失败!", "示例系统", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            finally
            {
                this.Cursor = Cursors.Default;
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }
        /// <summary>
        /// 清空查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the two pickers are cleared. The date range is kept.
            this.tlvFindItem.Text = "";
            this.txtDept.Text = "";
            this.txtDept.Focus();
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                dtpEndDate.Focus();
                // F4 is sent after the focus change so it opens the end-date calendar, not the
                // begin-date calendar.
                System.Windows.Forms.SendKeys.Send("{F4}");
            }
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ecbDept_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter on the department box moves to the begin date and opens its calendar,
                // following the order department, begin date, end date, query button.
                dtpBeginDate.Focus();
                System.Windows.Forms.SendKeys.Send("{F4}");
            }
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter here only moves focus to the query button. The query runs only when the
                // button is clicked.
                this.btnQuery.Focus();
            }
        }
    }
}
