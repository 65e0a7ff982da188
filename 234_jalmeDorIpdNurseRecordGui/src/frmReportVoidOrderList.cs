/*
 * Every button, search-box and load event casts objController to the clsCtlReportVoidOrderList
 * made in CreateController and forwards the call, so CreateController must run before any handler
 * fires. The form itself only manages the order-category box. Checking rows in lstOrderCate (or
 * lstOrderCate1, which shares the handler) rewrites m_txtOderCate: the checked codes go into Tag
 * and their names into Text.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Text;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 病区作废医嘱一览表
    /// </summary>
    public partial class frmReportVoidOrderList : frmMDI_Child_Base
    {
        public frmReportVoidOrderList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控制
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtlReportVoidOrderList();
            // Passes this form to the newly created controller.
            objController.Set_GUI_Apperance(this);
        }

        private void frmReportVoidOrderList_Load(object sender, EventArgs e)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).m_intData();
            // The category list starts hidden; lstOrderCate_Leave hides it again whenever focus
            // leaves it.
            this.lstOrderCate.Visible = false;
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).m_txtAreaSelectItem(lviSelected);
        }

        private void m_txtOderCate_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).m_txtOderCateFindItem(strFindCode, lvwList);
        }

        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the controller's query and is reset once it returns.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtlReportVoidOrderList)(this.objController)).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }

        private void m_rdoTakeMed_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the radio losing and the one gaining the check. Only
            // the newly checked button runs a query, so one switch gives one query.
            if (((RadioButton)sender).Checked)
                m_cmdQuery_Click(null, null);
        }

        private void m_cmdBed_Click(object sender, EventArgs e)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtlReportVoidOrderList)(this.objController)).PrintTheDwData();
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtArea.Text = "";
            // Empties the box, then sends an Enter keystroke to whichever control has focus.
            SendKeys.Send("{Enter}");
        }

        private void m_txtOderCate_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtOderCate.Text = "";
            SendKeys.Send("{Enter}");
        }

        private void m_txtOderCate_Leave(object sender, EventArgs e)
        {
        }

        private void lstOrderCate_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The capacities are only starting sizes; the builders grow as needed.
            StringBuilder strb = new StringBuilder(this.lstOrderCate.Items.Count * 2);
            StringBuilder strc = new StringBuilder(this.lstOrderCate.Items.Count * 10);
            foreach (ListViewItem item in this.lstOrderCate.Items)
            {
                if (item.Checked)
                {
                    // Example: if codes 1 and 3 with names A and B are checked, Tag becomes "1;3;"
                    // and Text "A;B;". Trim strips whitespace only, so the trailing ';' stays.
                    strb.Append(item.SubItems[0].Text.Trim() + ";");
                    strc.Append(item.SubItems[1].Text.Trim() + ";");
                }
            }
            // Tag is set before Text because setting Text raises TextChanged. With nothing
            // checked, Text becomes "", and that handler replaces the "" just stored in Tag with
            // null.
            this.m_txtOderCate.Tag = strb.ToString().Trim();
            this.m_txtOderCate.Text = strc.ToString().Trim();
        }

        private void m_txtOderCate_TextChanged(object sender, EventArgs e)
        {
            // An empty box always leaves Tag null, whether it was cleared by typing, by
            // double-click or by unchecking every item.
            if (this.m_txtOderCate.Text == "")
            {
                this.m_txtOderCate.Tag = null;
            }
        }

        private void lstOrderCate_Leave(object sender, EventArgs e)
        {
            this.lstOrderCate.Visible = false;
        }

    }
}
