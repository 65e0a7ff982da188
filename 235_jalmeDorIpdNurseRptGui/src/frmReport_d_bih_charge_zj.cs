/*
 * Drives the form that queries and prints the confirmed billing report. The form only forwards
 * events: each handler casts objController to clsCtl_Report_d_bih_charge_zj and calls it, so the
 * controller does the loading, querying, printing and bed listing. CreateController builds that
 * controller and passes it this form. Changing the order-type or confirm-state radio buttons runs
 * the query again. Key shortcuts map Escape, Ctrl+F, Ctrl+P, Ctrl+V and Ctrl+B to the matching
 * buttons.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui;
using PinkieControls;

/// <summary>
/// 确认记账单查询打印界面类
/// </summary>
namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    public partial class frmReport_d_bih_charge_zj : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
		/// 构造函数-确认记账单查询打印界面类
		/// </summary>
        public frmReport_d_bih_charge_zj()
        {
            InitializeComponent();
          
        }

        /// <summary>
        /// 创建控制操作类
        /// </summary>
        public override void CreateController()
        {
            // Every handler below casts objController to this type, so assigning any other
            // controller type would make those casts throw InvalidCastException.
            this.objController = new clsCtl_Report_d_bih_charge_zj();
            // This call must come after the assignment, because it goes through the controller
            // just created.
            this.objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// 初始化时调用函数，打开界面时初始化
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_intData();
        }

        /// <summary>
        /// The three area-box handlers below forward the lookup list setup, the search by typed
        /// code and the chosen item to the controller.
        /// </summary>
        private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_txtAreaSelectItem(lviSelected);
        }
        /// <summary>
        /// 查询
        /// </summary>
        public void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            // The wait cursor covers the whole synchronous query, and the next line restores it
            // once the controller returns.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).ViewTheDataWindow();
        }
        /// <summary>
        /// Escape also reaches this method through the form's KeyDown handler.
        /// </summary>
        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter moves focus from the start date to the end date, and from there to
            // the query button.
            if (e.KeyCode == Keys.Return)
            {
                this.m_dtpEndDate.Focus();
            }
        }

        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_cmdQuery.Focus();
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here before the focused control
        /// handles them.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.buttonXP3_Click(null, null);
                    break;
                default:
                    break;
            }

            // Modifiers must equal Control exactly, so Ctrl+F runs the query but Ctrl+Shift+F,
            // where Modifiers is Control|Shift, matches no case.
            switch (e.Modifiers)
            {
                case Keys.Control:
                    switch (e.KeyCode)
                    {
                        case Keys.F:
                            this.m_cmdQuery_Click(null, null);
                            break;
                        case Keys.P:
                            this.m_btnPrint_Click(null, null);
                            break;
                        case Keys.V:
                            // This shortcut still opens the preview even though its button is
                            // hidden.
                            this.m_cmdPrintView_Click(null, null);
                            break;
                        case Keys.B:
                            this.m_btnBed_Click(null, null);
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// 床位
        /// </summary>
        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            ArrayList arrBedId = new ArrayList();
            frmBedPatientList frmBedPatientList1 = new frmBedPatientList();
            frmBedPatientList1.m_txtArea.Tag = this.m_txtArea.Tag;
            frmBedPatientList1.m_txtArea.Text = this.m_txtArea.Text;
            // The bed list only changes when the dialog returns OK; closing it any other way
            // leaves the old bed filter in place.
            if (frmBedPatientList1.ShowDialog() == DialogResult.OK)
            {
                arrBedId = frmBedPatientList1.m_arrBedId;
                string bedid="";
                for (int i = 0; i < arrBedId.Count; i++)
                {
                    // Each ID is quoted and followed by a comma, so the IDs A1 and A2 become
                    // 'A1','A2', after the trailing comma is trimmed; an empty selection leaves an
                    // empty string.
                    bedid = bedid + "'" + arrBedId[i] + "',";
                }
                bedid = bedid.TrimEnd(",".ToCharArray());
                this.m_txtBedId.Text = bedid;
                this.m_cmdQuery_Click(null, null);
            }
        }
        /// <summary>
        /// 医嘱类型的被选择事件
        /// </summary>
        public void m_rdCheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires both on the button being cleared and on the one being set, so
            // this check makes a switch of order type run only one query.
            if (((RadioButton)sender).Checked)
            {
                this.m_cmdQuery_Click(null, null);
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).PrintTheDwData();
        }
        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).BedList();
        }


        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).ViewTheDataWindow();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_rdoComfirm1_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            // After clearing the area text, SendKeys simulates an Enter keystroke, which goes to
            // whichever control has focus.
            this.m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }
    }
}
