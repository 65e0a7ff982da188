/*
 * Opens a form for one check-up record's history: the constructor stores the sequence ID, fills a
 * combo box with that record's modification dates, then disables the controls in the tab control.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    public partial class frm_CheckUpRecordsHistory : frmMDI_Child_Base
    {
        private string _strSeqID = "";

        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        public frm_CheckUpRecordsHistory(string m_strSeqID)
        {
            InitializeComponent();
            _strSeqID = m_strSeqID;
            objDomain = new clsDcl_CheckUpRecords();
            InitDate(m_strSeqID);
            // Disabling each direct child of tabControl1 also blocks input to the controls nested
            // inside it.
            foreach (Control c in tabControl1.Controls)
            {
                c.Enabled = false;
            }
        }

        private void InitDate(string m_strSeqID)
        {
            DataTable dtbchx;
            long m_lngCheckUpRecordHistoryID = objDomain.m_lngGetCheckUpRecordHistory(m_strSeqID, out dtbchx);
            // The dates are bound only when the lookup returns a positive value.
            if (m_lngCheckUpRecordHistoryID > 0)
            {
                m_cboModifDate.DataSource = dtbchx;
                m_cboModifDate.DisplayMember = "modifydate_dat";
                m_cboModifDate.ValueMember = "modifydate_dat";
                // Index -1 leaves no date selected after binding.
                m_cboModifDate.SelectedIndex = -1;
            }
        }
        #endregion
    }
}
