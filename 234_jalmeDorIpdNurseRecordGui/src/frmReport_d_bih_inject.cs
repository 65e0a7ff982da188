/*
 * Runs a ward nursing sheet report window. The form gathers the query filters: ward, search mode,
 * begin date, execution date, order type, and the stopped, discharged and settled flags. It hands
 * each button action to a clsCtl_Report_d_bih_inject controller, which CreateController builds and
 * the handlers reach by casting the inherited objController. A ShowWithParm variant is called to
 * open the form. It stores the order id from a semicolon-separated parameter and may set the
 * controller's printer type. The _ZSD, _SYD and _ZLD variants also set intType, which Load reads
 * to pick the window title. Changing an order-type radio or a filter check box reruns the query.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    public partial class frmReport_d_bih_inject : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Holds the first segment of the show parameter, and stays an empty string if no
        /// ShowWithParm variant runs.
        /// </summary>
        internal string m_strORDERID_VCHR = "";
        public frmReport_d_bih_inject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接收传入的参数
        /// </summary>
        public void ShowWithParm(string p_str)
        {
            // Split returns at least one element, so ayStr[0] exists. For example, "123;2" gives
            // order id "123" and printer type 2. A non-numeric second part makes TryParse yield 0,
            // so the printer type becomes 0.
            string[] ayStr = p_str.Split(';');
            m_strORDERID_VCHR = ayStr[0];
            if (ayStr.Length > 1)
            {
                // This local shadows the intType field, so this variant leaves the field at -1 and
                // Load keeps the title set in the designer.
                int intType;
                int.TryParse(ayStr[1], out intType);
                ((clsCtl_Report_d_bih_inject)objController).m_intPrinterType = intType;
            }
            this.Show();
        }
        /// <summary>
        /// 肌肉注射单
        /// </summary>
        public void ShowWithParm_ZSD(string p_str)
        {
            // Value 0 makes Load title the window as the intramuscular injection sheet.
            intType = 0;
            string[] ayStr = p_str.Split(';');
            m_strORDERID_VCHR = ayStr[0];
            if (ayStr.Length > 1)
            {
                int intPrinterType;
                int.TryParse(ayStr[1], out intPrinterType);
                ((clsCtl_Report_d_bih_inject)objController).m_intPrinterType = intPrinterType;
            }
            this.Show();
        }

        /// <summary>
        /// 静脉推注单
        /// </summary>
        public void ShowWithParm_SYD(string p_str)
        {
            // Value 1 makes Load use the intravenous push sheet title.
            intType = 1;
            string[] ayStr = p_str.Split(';');
            m_strORDERID_VCHR = ayStr[0];
            if (ayStr.Length > 1)
            {
                int intPrinterType;
                int.TryParse(ayStr[1], out intPrinterType);
                ((clsCtl_Report_d_bih_inject)objController).m_intPrinterType = intPrinterType;
            }
            this.Show();
        }

        /// <summary>
        /// 病区治疗护理单
        /// </summary>
        public void ShowWithParm_ZLD(string p_str)
        {
            // Value 2 makes Load use the ward treatment and nursing sheet title.
            intType = 2;
            string[] ayStr = p_str.Split(';');
            m_strORDERID_VCHR = ayStr[0];
            if (ayStr.Length > 1)
            {
                int intPrinterType;
                int.TryParse(ayStr[1], out intPrinterType);
                ((clsCtl_Report_d_bih_inject)objController).m_intPrinterType = intPrinterType;
            }
            this.Show();
        }

        /// <summary>
        /// Every handler below casts objController to this controller type, so they rely on this
        /// method having assigned it.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_Report_d_bih_inject();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Initialises the controller's data first, then sets the execution date default, the usage
        /// button layout and finally the title chosen by intType.
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_inject)objController).m_intData();
            //系统时间加一天
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.bellavik)
            {
                // Under this configured hospital setting, the execution date defaults to the
                // current time plus one day.
                dtpExtTime.Value = System.DateTime.Now.AddDays(1);
            }
            // The usage filter button is shown only when this derived-version check is true, and
            // the button panel is laid out to match.
            bool blnIsVisible = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.体温单格式用法);
            m_mthSetUsageBittonIsVisible(blnIsVisible);

            // With intType still -1, none of these branches runs and the title stays as set in the
            // designer.
            if (intType == 0) 
            {
                this.Text = "肌肉注射单";
            }
            else if (intType == 1)
            {
                this.Text = "静脉推注单";
            }
            else if (intType == 2)
            {
                this.Text = "病区治疗护理单";
            }
        }
 
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_Report_d_bih_inject)objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_Report_d_bih_inject)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_inject)objController).m_txtAreaSelectItem(lviSelected);
        }

        internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();
        internal int intType = -1;

        /// <summary>
        /// Public so the change handlers and Ctrl+F can call it; each call runs a full controller
        /// query with a wait cursor.
        /// </summary>
        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_inject)objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_inject)objController).ViewTheDataWindow();
        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {                
                m_dtpEndDate.Focus();
            }
        }

        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// Escape closes the form. The Ctrl shortcuts call the same handlers as the buttons with
        /// null arguments, which those handlers ignore. Modifiers == Control matches Ctrl pressed
        /// alone, not Ctrl+Shift.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                buttonXP3_Click(null, null);
            }
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:

                        m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:
                        m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:
                        m_btnBed_Click(null, null);
                        break;
                }
            }
        }

        /// <summary>
        /// All order-type radios share this handler. Switching fires it twice, once for the radio
        /// losing its check and once for the one gaining it, and the Checked test keeps this to one
        /// query.
        /// </summary>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                m_cmdQuery_Click(null, null);
            }
        }

        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_inject)objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_inject)objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_inject)objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_inject)objController).SelectType();
        }

        private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
        {

        }

        /// <summary>
        /// After the text is cleared, SendKeys delivers Enter to the focused control, the text box
        /// just double-clicked, so it processes Enter with empty text.
        /// </summary>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            m_txtArea.Text = "";
            System.Windows.Forms.SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// The query reruns on both checking and unchecking; m_cboHis is also wired to
        /// m_ckbOut_CheckedChanged below.
        /// </summary>
        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Writes the picked date into the DataWindow text object t_exectime through a Modify
        /// expression, using the current culture's long date format, then Refresh redraws it.
        /// </summary>
        private void dtpExtTime_ValueChanged(object sender, System.EventArgs e)
        {
            dw_1.Modify("t_exectime.text = '" + dtpExtTime.Value.ToLongDateString() + "'");
            dw_1.Refresh();
        }

        private void btnUsage_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_inject)objController).UsageList();
        }

        /// <summary>
        /// When the usage button is shown, the panel moves to sit 3 pixels right of the execution
        /// date picker and the buttons shift so query, bed and usage share the top row. With the
        /// designer values, 647 + 139 + 3 puts the panel at 789. Otherwise the designer positions
        /// 707, 110 and 204 are restored.
        /// </summary>
        private void m_mthSetUsageBittonIsVisible(bool p_blnIsVisible)
        {
            this.btnUsage.Visible = p_blnIsVisible;
            if (this.btnUsage.Visible)
            {
                this.panel2.Left = this.dtpExtTime.Left + this.dtpExtTime.Width +3;
                this.m_cmdQuery.Left = 12;
                this.m_btnBed.Left = 110;
                this.btnUsage.Left = 204;
                

            }
            else
            {
                this.panel2.Left = 707;
                this.m_cmdQuery.Left = 110;
                this.m_btnBed.Left = 204;
            }
        }
    }
}
