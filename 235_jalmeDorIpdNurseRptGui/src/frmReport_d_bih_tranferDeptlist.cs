/*
 * Forms the bedside front end of a ward report: each handler casts objController to
 * clsCtl_Report_d_bih_tranferDeptlist and forwards to it, so CreateController must have run before
 * any event fires. Loading the form calls m_intData, the query button calls m_lngGetBihTreatBill,
 * and the print and preview buttons hand the data window to the controller. ShowWithParm stores a
 * list of payment type IDs on the controller before showing the form. The area text box forwards
 * its list-building, search and selection events to the controller as well.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    public partial class frmReport_d_bih_tranferDeptlist : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmReport_d_bih_tranferDeptlist()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Report_d_bih_tranferDeptlist();
            // The new controller gets this form as soon as it is created, before any handler below
            // can use it.
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).m_intData();
        }
        public void ShowWithParm(string PAYTYPEID_CHR)
        {
            string strContent = PAYTYPEID_CHR;
            // Split on '*' turns "A*B" into ["A","B"]; an empty string still yields one empty
            // entry, so the list is never empty.
            string[] vsReturn = strContent.Split('*');
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).m_lstYBPayType = new List<string>();
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).m_lstYBPayType.AddRange(vsReturn);
            // On a first showing, Load fires during Show, so m_intData already sees the list
            // filled above.
            this.Show();

        }
        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // The wait cursor shows only while the controller query runs.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_cmdQuery.Focus();
            }
        }

        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {

        }
     
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).PrintTheDwData();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).ViewTheDataWindow();
        }

        private void m_rdoComfirm1_CheckedChanged(object sender, EventArgs e)
        {
            // The null sender and event args are fine, since m_cmdQuery_Click never reads them.
            this.m_cmdQuery_Click(null, null);
        }

        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender,string strFindCode, ListView lvwList)
        {
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_tranferDeptlist)this.objController).m_txtAreaSelectItem(lviSelected);
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtArea.Text = "";
            // SendKeys.Send queues an Enter keystroke for the focused control once the text has
            // been cleared.
            SendKeys.Send("{Enter}");
        }
    }
}
