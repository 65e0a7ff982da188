/*
 * Ward stop-order report form that gathers a ward, a time range, an order category and optional
 * beds, and hands each action to a clsCtlReportStopOrderList controller. CreateController builds
 * that controller and gives it this form, and the Load handler then calls m_intData on it. Each
 * handler casts objController back to that type and calls one controller method for query,
 * preview, print or the bed list. The order-category choice is kept in m_txtOderCate: its Text
 * holds the names and its Tag holds the codes, both built from the checked rows of lstOrderCate.
 * Keyboard shortcuts and radio-button changes reuse the same click handlers.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections;
using Sybase.DataWindow;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    public partial class frmReportStopOrderList : frmMDI_Child_Base
    {
        /// <summary>
        /// 查询的领导科室号表
        /// </summary>
        internal Hashtable m_hasRegId = new Hashtable();
        public frmReportStopOrderList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller gets this form through Set_GUI_Apperance; every later handler casts
        /// objController to clsCtlReportStopOrderList, so it must stay that type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtlReportStopOrderList();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Runs after InitializeComponent has created the controls, so m_intData can fill them.
        /// </summary>
        private void frmReport_d_bih_exec_bill_Load(object sender, System.EventArgs e)
        {
            ((clsCtlReportStopOrderList)objController).m_intData();

        }

        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtlReportStopOrderList)objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtlReportStopOrderList)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtlReportStopOrderList)objController).m_txtAreaSelectItem(lviSelected);
        }

        private void m_txtOderCate_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            ((clsCtlReportStopOrderList)objController).m_txtOderCateInitListView(lvwList);
        }

        private void m_txtOderCate_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            ((clsCtlReportStopOrderList)objController).m_txtOderCateFindItem(strFindCode, lvwList);
        }

        private void m_txtOderCate_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            ((clsCtlReportStopOrderList)objController).m_txtOderCateSelectItem(lviSelected);
        }

        /// <summary>
        /// The wait cursor stays on while m_lngGetBihTreatBill runs on the UI thread and is reset
        /// once it returns.
        /// </summary>
        public void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ((clsCtlReportStopOrderList)objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }

        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            ((clsCtlReportStopOrderList)objController).ViewTheDataWindow();
        }

        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            //退出
            this.Close();
        }

        /// <summary>
        /// Pressing Return in the begin date moves focus to the end date.
        /// </summary>
        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                m_dtpEndDate.Focus();
            }
        }

        /// <summary>
        /// Pressing Return in the end date moves focus to the query button.
        /// </summary>
        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// Escape closes the form, and Ctrl+F, P, V or B call the matching button handlers with
        /// null sender and args. None of those handlers read either argument.
        /// </summary>
        private void frmReport_d_bih_exec_bill_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Escape://esc
                    this.buttonXP3_Click(null, null);
                    break;
            }
            if (e.Modifiers == System.Windows.Forms.Keys.Control)//判断是否按下ctrl
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.F://F
                        this.m_cmdQuery_Click(null, null);
                        break;
                    case System.Windows.Forms.Keys.P://p
                        this.m_btnPrint_Click(null, null);
                        break;
                    case System.Windows.Forms.Keys.V://v
                        this.m_cmdPrintView_Click(null, null);
                        break;
                    case System.Windows.Forms.Keys.B://b
                        this.m_btnBed_Click(null, null);
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// The bed dialog starts with the current ward's Tag and Text. On OK each bed id is quoted
        /// and the ids are joined with commas, so ids 3 and 7 give '3','7'. TrimEnd removes the
        /// last comma, and no selected beds leaves the text empty. The result goes into the hidden
        /// m_txtBedId and a new query runs.
        /// </summary>
        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList AL = new ArrayList();

            frmBedPatientListNursing frmBed = new frmBedPatientListNursing();
            frmBed.m_txtArea.Tag = m_txtArea.Tag;
            frmBed.m_txtArea.Text = m_txtArea.Text;
            if (frmBed.ShowDialog() == DialogResult.OK)
            {
                AL = frmBed.m_arrBedId;

                string bedId = "";
                for (int i = 0; i < AL.Count; i++)
                {
                    bedId += "'" + AL[i] + "',";
                }
                bedId = bedId.TrimEnd(",".ToCharArray());
                m_txtBedId.Text = bedId;

                this.m_cmdQuery_Click(null, null);
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button losing the check and for the one gaining it. Testing
        /// Checked means only the newly selected button runs a query, so each switch queries once.
        /// </summary>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                this.m_cmdQuery_Click(null, null);
            }
        }

        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtlReportStopOrderList)objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtlReportStopOrderList)objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtlReportStopOrderList)objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clearing the ward and sending Enter to the focused control makes the find box process an
        /// empty ward.
        /// </summary>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtArea.Text = "";//双击清空病区,方便查询所有数据
            System.Windows.Forms.SendKeys.Send("{ENTER}");

        }

        private void m_txtOderCate_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtOderCate.Text = "";//双击清空医嘱类型,方便查询所有数据
            System.Windows.Forms.SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// The category list is a drop-down that hides itself when focus leaves it.
        /// </summary>
        private void lstOrderCate_Leave(object sender, EventArgs e)
        {
            lstOrderCate.Visible = false;
        }

        /// <summary>
        /// The selection is rebuilt from every row on each check change. Codes come from column 0
        /// and names from column 1. Checked rows (1, A) and (3, B) give Tag "1;3;" and Text "A;B;".
        /// Trim removes only whitespace, so the trailing semicolon stays.
        /// </summary>
        private void lstOrderCate_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            StringBuilder strcode = new StringBuilder(lstOrderCate.Items.Count * 2);
            StringBuilder strna = new StringBuilder(lstOrderCate.Items.Count * 10);

            foreach (ListViewItem lvItem in lstOrderCate.Items)
            {
                if (lvItem.Checked)
                {
                    strcode.Append(lvItem.SubItems[0].Text.Trim() + ";");
                    strna.Append(lvItem.SubItems[1].Text.Trim() + ";");
                }
            }

            m_txtOderCate.Tag = strcode.ToString().Trim();
            m_txtOderCate.Text = strna.ToString().Trim();
        }

        /// <summary>
        /// Emptying the text also clears Tag, so the old codes are not kept once the names are
        /// gone.
        /// </summary>
        private void m_txtOderCate_TextChanged(object sender, EventArgs e)
        {
            if (m_txtOderCate.Text == "")
            {
                m_txtOderCate.Tag = null;
            }
        }
    }
}
