/*
 * A report form for the 确认记账单 (confirmation billing) view, hosted as an MDI child, that leaves all
 * data and printing work to a controller built in CreateController. Each handler casts
 * objController back to clsCtl_Report_d_bih_charge_zj and forwards one call, such as loading on
 * Load, the ward lookup, running the query, printing, preview and the bed list. Picking a new
 * order-type or confirmation-state radio button reruns the query at once. The bed dialog path
 * writes a quoted, comma-separated ID list into the hidden m_txtBedId before querying. Ctrl
 * shortcuts reach the same handlers through the form's KeyDown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui;

using jalmeDor.Base.Gui;



namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// Summary description for frmReport_d_bih_treat.
    /// </summary>
    public partial class frmReport_d_bih_charge_zj : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        // 这个是暂时存储bedid条件的
        internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();
        #region 构造

        public frmReport_d_bih_charge_zj()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public override void CreateController()
        {
            // Every handler below casts objController to this type, so putting any other
            // controller here makes those casts throw InvalidCastException.
            this.objController = new clsCtl_Report_d_bih_charge_zj();
            this.objController.Set_GUI_Apperance(this);
        }

       

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer created container-owned components, so the
            // null check is needed before disposing it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region 事件

        //加载数据
        private void frmReport_d_bih_treat_Load(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_intData();
        }

        //查询病区
        void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_txtAreaInitListView(lvwList);
        }

        void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_txtAreaSelectItem(lviSelected);
        }

        //查询表单
        public void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            // The wait cursor covers only the synchronous controller call and is restored right
            // after it returns.
            this.Cursor = Cursors.WaitCursor;

            ((clsCtl_Report_d_bih_charge_zj)this.objController).m_lngGetBihTreatBill();

            this.Cursor = Cursors.Default;
        }

        //打印预览
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).ViewTheDataWindow();
        }

       
        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //开始时间回车跳到结束时间
        private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_dtpEndDate.Focus();
            }
        }

        //结束时间回车跳到查询按钮
        private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                m_cmdQuery.Focus();
        }

        //热键
        private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the form whatever modifiers are held; this handler fires only because
            // the designer sets KeyPreview to true.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    buttonXP3_Click(null, null);
                    break;
            }
            // The exact comparison means only plain Ctrl matches, so Ctrl+Shift+F runs nothing.
            // The handlers get null sender and args and must not use them.
            if (e.Modifiers == Keys.Control)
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

                }
        }

        //床位界面打开
        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList arrEmpID = new System.Collections.ArrayList();
            frmBedPatientList FrmPat = new frmBedPatientList();
            if (FrmPat.ShowDialog() == DialogResult.OK)
            {

                arrEmpID = FrmPat.m_arrPersionID;
                //多个登记号查询
                string strReg_ID = "";
                // For selected IDs A1 and B2 the loop builds "'A1','B2',"; with no selection the
                // string stays empty.
                for (int i = 0; i < arrEmpID.Count; i++)
                {
                    strReg_ID += "'" + arrEmpID[i] + "',";

                }
                // TrimEnd strips the trailing comma, giving "'A1','B2'" in the example above.
                strReg_ID = strReg_ID.TrimEnd(",".ToCharArray());
                m_txtBedId.Text = strReg_ID;

                // The query runs only after the dialog returns OK, so cancelling leaves m_txtBedId
                // and dw_1 unchanged.
                m_cmdQuery_Click(null, null);

            }
        }

        //互斥按钮
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being set, so
            // this check lets one switch run only one query.
            if (((RadioButton)sender).Checked)
            {
                this.m_cmdQuery_Click(null, null);
            }
        }

        //打印按钮
        private void m_btnPrint_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).PrintTheDwData();
        }

        //床位按钮
        private void m_btnBed_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).BedList();
        }

        //打印预览
        private void m_cmdPrintView_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_zj)this.objController).ViewTheDataWindow();
        }

        //退出按钮
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdoComfirm1_CheckedChanged(object sender, EventArgs e) {
            RadioButton rdo = sender as RadioButton;
            // A null sender, as in a direct call, is not filtered out and still runs the query.
            if (rdo != null && !rdo.Checked)
                return;
            m_cmdQuery_Click(null, null);
        }
        /// <summary>
        /// 点击空白框清空内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtArea_DoubleClick(object sender, System.EventArgs e)
        {
            m_txtArea.Text = "";
            // SendKeys queues an Enter keystroke for the focused control, so the lookup box
            // handles the emptied text as if the user had pressed Enter.
            SendKeys.Send("{Enter}");
        }
        #endregion

        #region 方法
        #endregion
    }
}
