/*
 * Runs an infusion patrol card report screen whose real work sits in a controller object, created
 * in CreateController and reached through a cast at every call. Event handlers forward ward
 * lookup, querying, bed selection, preview and printing to that controller. ShowWithParm stores
 * the caller's order ID, permission value and not-executed flag, then shows the form. The form's
 * Load runs on that first Show, so Load reads flags that are already set. Changing the order type
 * radio buttons or ticking any filter checkbox starts a new retrieval straight away, so the report
 * always follows the current filters.
 */
using System.Windows.Forms;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 住院输液本(详细)
    /// </summary>
    public partial class frmReport_d_bih_liquidseedetailForHY : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmReport_d_bih_liquidseedetailForHY()
        {
            InitializeComponent(); 			
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {	
            // The controller gets a reference to this form through Set_GUI_Apperance, presumably
            // so it can read the filter controls and fill dw_1; handlers that cast objController
            // rely on this having run.
            objController = new clsCtl_Report_d_bih_liquidseedetailForHY();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 窗体加载时执行的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReport_d_bih_liquidseedetail_Load(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).m_intData();
            // Sets the execution date to tomorrow, keeping the current time of day.
            dtPrintTime.Value = System.DateTime.Now.AddDays(1);
            // When only not-executed orders are wanted, the search type list is rebuilt with three
            // entries, dropping the fourth one.
            if (m_intNotExec == 1)
            {
                m_cbbSerchType.Items.Clear();
                m_cbbSerchType.Items.Add("按日期");
                m_cbbSerchType.Items.Add("新增医嘱");
                m_cbbSerchType.Items.Add("自定义时间");
                // Setting SelectedIndex raises SelectedIndexChanged, so the controller's
                // SelectType runs here as part of loading.
                m_cbbSerchType.SelectedIndex = 0;
            }

        }


        /// <summary>
        /// 绑定clvList
        /// </summary>
        /// <param name="lvwList"></param>
        private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).m_txtAreaInitListView(lvwList);            
        }
        
         
        /// <summary>
        /// 查找满足条件的项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }
         
        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="lviSelected"></param>
        private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).m_txtAreaSelectItem(lviSelected);
        }

        /// <summary>
        /// Set by ShowWithParm from the first ';'-separated part of its first argument.
        /// </summary>
        internal string m_strORDERID_VCHR;//这个变量代表从哪个界面跳入此窗体
        internal int m_intRowCount = 0;   //0表示为只读权限，1表示具有修改的权限
        /// <summary>
        /// Must be set before the first Show, because Load reads it only once.
        /// </summary>
        internal int m_intNotExec = 0;//是否只查询没执行的医嘱，0:查所有，1：查没执行的

        /// <summary>
        /// 显示Form
        /// </summary>
        public void ShowWithParm(string p_str, string p_intRowCount, string p_intNotExec)
        {
            // The first argument holds the order ID and, optionally, a printer type separated by
            // ';'. For example "A1;2" gives the order ID "A1" and printer type 2.
            string[] v_strArr = p_str.Split(';');
            this.m_strORDERID_VCHR = v_strArr[0];
            if (v_strArr.Length > 1)
            {
                // TryParse writes straight into the controller's field; text that is not a number
                // leaves it at 0 rather than throwing.
                int.TryParse(v_strArr[1], out ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).m_intPrinterType);
            }
            // int.Parse throws on text that is not numeric, so both string arguments must hold
            // whole numbers.
            this.m_intRowCount = int.Parse(p_intRowCount);
            this.m_intNotExec = int.Parse(p_intNotExec);
            this.Show();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            // Shows the wait cursor only while the controller fetches the bill data.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).ViewTheDataWindow();
        }

        /// <summary>
        /// 关闭Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 开始日期回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus on to the end date instead of triggering any other action.
            if (e.KeyCode == Keys.Return)
            {
                this.m_dtpEndDate.Focus();
            }
        }

        /// <summary>
        /// 结束日期回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter on the end date moves focus to the query button, so a second Enter runs the
            // query.
            if (e.KeyCode == Keys.Return)
            {
                this.m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// 查询药品单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so the form gets keys before the focused control; Escape closes
            // the form.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    buttonXP3_Click(null, null);
                    break;

            }
            // The modifier test is an exact match: Ctrl+F runs a query, but Ctrl+Shift+F does not.
            // The handlers get null sender and args, which they do not read.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:  //查询
                        m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:  //打印
                        m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:  //打印预览
                        m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:    //床位
                        m_btnBed_Click(null, null);
                        break;
                }
            }

        }

        /// <summary>
        /// 选择病人并返回病人ID 以\'A\',\'B\',\'C\'格式返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            //取得已选择的病人ID
            System.Collections.ArrayList v_arrSelectedBedId = new System.Collections.ArrayList();
            // The picker opens on the same ward, because the ward's Tag and text are copied into
            // it.
            jalmeDor.Ipd.Nurse.Record.Gui.frmBedPatientListNursing v_frmBedPatientList = new frmBedPatientListNursing();
            v_frmBedPatientList.m_txtArea.Tag = this.m_txtArea.Tag;
            v_frmBedPatientList.m_txtArea.Text = this.m_txtArea.Text;

            if (v_frmBedPatientList.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                v_arrSelectedBedId = v_frmBedPatientList.m_arrBedId;//接受窗口带病人编号数组
                string v_strTemp = "";
                for (int index = 0; index < v_arrSelectedBedId.Count; index++)
                {
                    // Each chosen bed ID is quoted and followed by a comma. Beds 3 and 7 give
                    // "'3','7',", and the trailing comma is trimmed off next.
                    v_strTemp = v_strTemp + "'" + v_arrSelectedBedId[index] + "',";

                }
                v_strTemp = v_strTemp.TrimEnd(",".ToCharArray());
                // An empty selection leaves an empty string here, and the query still runs.
                m_txtBedId.Text = v_strTemp;

                m_cmdQuery_Click(null, null);
            }
        }

        /// <summary>
        /// 医嘱类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_rdCheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being set; this
            // return makes retrieval run only once per switch.
            if (!((System.Windows.Forms.RadioButton)sender).Checked)
            {
                return;
            }

            // The make-up dose filter applies only to All or Long-term orders; any other type
            // clears and disables it.
            if (m_rdoALL.Checked || m_rdoLong.Checked)
            {
                this.m_ckbIsrecruit.Enabled = true;
            }
            else
            {
                // If the box was ticked, clearing it fires m_ckbRepare_CheckedChanged and a full
                // query, before DwRetrieve below runs as well.
                this.m_ckbIsrecruit.Checked = false;
                this.m_ckbIsrecruit.Enabled = false;
            }

            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).DwRetrieve();
        }

        /// <summary>
        /// 床位信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnBed_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).BedList();
        }


        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPrintView_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).ViewTheDataWindow();
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnPrint_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).PrintTheDwData();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {

            this.Close();
        } 


        /// <summary>
        /// 查询条件选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cbbSerchType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidseedetailForHY)objController).SelectType();
        }

        private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
        {

        }

        internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();

        /// <summary>
        /// Shared by all five filter checkboxes, so any tick or untick re-runs the full query.
        /// </summary>
        private void m_ckbRepare_CheckedChanged(object sender, System.EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }
    }
}
