/*
 * Code-behind for the drip inspection card report form, which hands nearly all of its work to a
 * controller held in objController. CreateController builds a clsCtl_Report_d_bih_liquidsee, and
 * every handler casts objController back to that type before calling it. Radio buttons call
 * DwRetrieve, while checkbox changes rerun the whole query. Keyboard shortcuts call the same
 * handlers that the buttons use.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    public partial class frmReport_d_bih_liquidsee : frmMDI_Child_Base
    {
        /// <summary>
        /// Filled by ShowWithParm from the text before the first ';' in its parameter, before the
        /// form is shown.
        /// </summary>
        internal string m_strORDERID_VCHR;

        public frmReport_d_bih_liquidsee()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            // Every handler below casts objController to this type, so putting any other
            // controller here would make those casts throw InvalidCastException.
            objController = new clsCtl_Report_d_bih_liquidsee();
            objController.Set_GUI_Apperance(this);
        }

        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).m_intData();
        }

        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).m_txtAreaSelectItem(lviSelected);
        }

        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // The query runs on the UI thread, so the wait cursor shows for the whole call.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_liquidsee)objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees keys before the focused control
        /// does. Shortcuts call the handlers with null sender and args, so those handlers must not
        /// use them.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                buttonXP3_Click(null, null);
            }
            // Modifiers must equal Control exactly, so Ctrl+Shift+F does not run the query.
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
        /// All six order-type radio buttons share this handler. CheckedChanged fires on both the
        /// button losing its check and the one gaining it, so a single switch calls DwRetrieve
        /// twice.
        /// </summary>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).DwRetrieve();
        }

        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_liquidsee)objController).SelectType();
        }

        private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
        {
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            m_txtArea.Text = "";
            // SendKeys queues Enter for whichever control has focus, normally this box after the
            // double-click.
            SendKeys.Send("{Enter}");
        }

        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Also wired to m_cboHis, so both the discharged/transferred box and the settled box rerun
        /// the query.
        /// </summary>
        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }
    }
}
