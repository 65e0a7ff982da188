/*
 * Runs a drip-label report shown in a DataWindow as an MDI child form. Nearly every user action is
 * passed to a controller of type clsCtl_Report_d_bih_droptie, which CreateController builds and
 * which owns the querying, printing and bed-list logic. Changing any filter radio button or
 * checkbox, or confirming a bed selection, re-runs the query at once through m_cmdQuery_Click.
 * ShowWithParm splits its parameter into order IDs and a printer type before showing the form.
 * Because KeyPreview is on, the form sees keys first and maps Esc and Ctrl+F/P/V/B to the matching
 * buttons.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using jalmeDor;
namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 滴注贴瓶单
    /// </summary>
    public partial class frmReport_d_bih_droptie : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 实例化
        /// </summary>
        public frmReport_d_bih_droptie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every handler below casts objController with "as" to this controller type, so a
        /// controller of any other type would make those calls throw NullReferenceException.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_Report_d_bih_droptie();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Holds the first ';' segment of the ShowWithParm argument, trimmed, with each '*' turned
        /// into ','.
        /// </summary>
        internal string m_strORDERID_VCHR;

        public void ShowWithParm(string p_str)
        {
            // For example, "12*34;2" gives m_strORDERID_VCHR = "12,34" and a printer type of 2. A
            // null p_str throws on Split. Writing the printer type needs the controller to exist
            // already.
            string[] strtemp = p_str.Split(';');
            m_strORDERID_VCHR = strtemp[0].Trim().Replace("*", ",");
            if (strtemp.Length > 1)
            {
                // TryParse always writes its out argument, so a non-numeric second segment sets
                // the controller's printer type to 0 rather than leaving it unchanged.
                Int32.TryParse(strtemp[1], out (objController as clsCtl_Report_d_bih_droptie).m_intPrinterType);
            }
            this.Show();
        }

        internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();
        /// <summary>
        /// 窗体Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).m_intData();
            // The controller's m_intData runs before the setting is read, so the picker's
            // visibility is decided after the data setup.
            int intIsDate = 0;
            // Hjalriria setting "1060" shows the execution date picker only when it is exactly 1; a
            // missing or non-numeric value parses to 0 and keeps it hidden.
            Int32.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1060", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intIsDate);

            if (intIsDate == 1)
            {
                lblPrintTime.Visible = true;
                dtPrintTime.Visible = true;
            }

        }

        private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).m_txtAreaSelectItem(lviSelected);
        }

        /// <summary>
        /// 单击查询
        /// </summary>
        /// <param name="sender">参数one</param>
        /// <param name="e">参数two</param>
        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the controller's query runs on the UI thread. Every
            // filter change ends up here.
            Cursor = Cursors.WaitCursor;
            (objController as clsCtl_Report_d_bih_droptie).m_lngGetBihTreatBill();
            Cursor = Cursors.Default;
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).ViewTheDataWindow();
        }

        /// <summary>
        /// Reached from the Esc key handler and closes the form.
        /// </summary>
        private void buttonXP3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">参数one</param>
        /// <param name="e">参数two</param>
        private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.m_dtpEndDate.Focus();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">参数one</param>
        /// <param name="e">参数two</param>
        private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// Esc is checked whatever modifiers are held. The Ctrl shortcuts match only when Control
        /// is the sole modifier, so Ctrl+Shift+F does nothing. Ctrl+B calls the controller's
        /// BedList rather than the local bed dialog.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.buttonXP3_Click(null, null);
                    break;
            }
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        this.m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:
                        this.m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:
                        this.m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:
                        this.m_btnBed_Click(null, null);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 床号选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // Copies the area text and tag into the bed dialog. On OK it builds a quoted,
            // comma-joined list in m_txtBedId and re-queries: beds A1 and A2 give "'A1','A2'", and
            // no beds give "".
            ArrayList arrBed = new ArrayList();

            frmBedPatientListNursing frmTemp = new frmBedPatientListNursing();
            frmTemp.m_txtArea.Tag = this.m_txtArea.Tag;
            frmTemp.m_txtArea.Text = this.m_txtArea.Text;
            if (frmTemp.ShowDialog() == DialogResult.OK)
            {
                arrBed = frmTemp.m_arrBedId;
                string strBedtemp = "";
                for (int i = 0; i < arrBed.Count; i++)
                {
                    strBedtemp += "'" + arrBed[i] + "',";
                }
                strBedtemp = strBedtemp.TrimEnd(",".ToCharArray());
                m_txtBedId.Text = strBedtemp;

                m_cmdQuery_Click(null, null);
            }

        }

        /// <summary>
        /// Shared by every order-type radio button. CheckedChanged fires on both the button being
        /// unchecked and the one being checked, so each switch runs the query twice.
        /// </summary>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// 床位选择按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void m_btnBed_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_Report_d_bih_droptie).BedList();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).ViewTheDataWindow();
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only tells the controller about the new search type; it does not re-query here.
        /// </summary>
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            (this.objController as clsCtl_Report_d_bih_droptie).SelectType();
        }

        /// <summary>
        /// Clears the area filter, then sends an Enter keystroke to the focused control so the
        /// empty text is processed as if Enter had been pressed.
        /// </summary>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }

        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Also wired to m_cboHis, so toggling either checkbox re-runs the query.
        /// </summary>
        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

    }
}
