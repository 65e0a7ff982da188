/*
 * Serves as a thin view for three tabs: matching hospital charge items to the insurance catalogue,
 * matching hospital dictionaries to insurance dictionaries, and maintaining insurance item
 * records. Every event handler casts objController to clsCtl_InsItemMatching and forwards the
 * event to one of its methods, so all loading, filtering and saving happens in that controller.
 * CreateController must therefore have run before any event fires; if objController is null or of
 * another type, the as-cast yields null and the call throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using Microsoft.VisualBasic;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// 医保项目对应
    /// </summary>
    public partial class frmInsItemMatching : frmMDI_Child_Base
    {
        public frmInsItemMatching()
        {
            InitializeComponent();
            // Only these two grids turn off column generation, so they show just the designer
            // columns, each bound through its DataPropertyName; the other grids keep their
            // default.
            dgvInsItems.AutoGenerateColumns = false;
            dgvItems.AutoGenerateColumns = false;
        }

        public override void CreateController()
        {
            objController = new clsCtl_InsItemMatching();
            // The controller is handed this form so its methods can reach the internal controls
            // declared in the designer file.
            objController.Set_GUI_Apperance(this);
        }

        #region 三大目录对应

        private void frmInsItemMatching_Load(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthInit();
        }

        private void m_cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthLoadChargeItems();
        }



        private void btnLoadYBItem_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthFindInsItems();
        }

        private void frmInsItemMatching_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so m_mthInit has already run when the insurance catalogue
            // loads; PerformClick reuses the button's own handler rather than duplicating its
            // call.
            btnLoadYBItem.PerformClick();
        }

        private void m_btnSet_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthMatchingItmem();
        }

        private void txtYBCharge_TextChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthFilterYbItems();
        }

        private void dgvItems_SelectionChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDispalyInfo();
        }

        private void m_txtContent_TextChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthFilterYYItems();
        }

        private void m_rbtDone_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being cleared, so this guard lets only the
            // newly checked button reload; the codes are 2 for matched, 1 for unmatched and 0 for
            // all.
            if (m_rbtDone.Checked)
            {
                (objController as clsCtl_InsItemMatching).m_mthDispalyMatchingBySelect(2);
            }
        }

        private void m_rbtNotDone_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rbtNotDone.Checked)
            {
                (objController as clsCtl_InsItemMatching).m_mthDispalyMatchingBySelect(1);
            }
        }
        private void m_rbtAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rbtAll.Checked)
            {
                (objController as clsCtl_InsItemMatching).m_mthDispalyMatchingBySelect(0);
            }
        }
        #endregion

        #region 医保字典对应

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthLoadHISYBDictData();
        }

        private void ucButtonEx2_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDictMatching();
        }

        private void dgvHISDict_SelectionChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDictDispalyInfo();
        }

        /// <summary>
        /// These three handlers have no Checked guard, so one switch calls
        /// m_mthDispalyDictMatchingBySelect for both the cleared and the newly checked button.
        /// </summary>
        private void ucRadioButtonEx3_CheckedChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDispalyDictMatchingBySelect(0);
        }

        private void ucRadioButtonEx2_CheckedChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDispalyDictMatchingBySelect(1);
        }

        private void ucRadioButtonEx1_CheckedChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDispalyDictMatchingBySelect(2);
        }

        private void cboYBDictType_SelectedIndexChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDicSelect();
        }

        #endregion

        #region 医保项目维护
        private void dgvInsDataSetting_SelectionChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection empties, for example when the grid is
            // rebound, and indexing SelectedRows[0] would then throw.
            if (dgvInsDataSetting.SelectedRows.Count == 0)
                return;
            // The row's DataRow is read from Tag; if Tag holds anything else, the as-cast passes
            // null, the same value the New button sends.
            DataRow row = dgvInsDataSetting.SelectedRows[0].Tag as DataRow;
            (objController as clsCtl_InsItemMatching).m_mthSetYBInsTextValue(row);
        }

        /// <summary>
        /// Passing null is how the New button asks the controller for an empty entry.
        /// </summary>
        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthSetYBInsTextValue(null);
        }

        private void ucButtonEx3_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthSaveYBInsTextValue();
        }

        private void ucButtonEx6_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthSetYBInsTextValue(null);
            (objController as clsCtl_InsItemMatching).m_mthLoadYBInsItem_FS();
        }

        private void ucButtonEx4_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDelYBInsItem_FS();
        }

        private void ucButtonEx5_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthImportData();
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            (objController as clsCtl_InsItemMatching).m_mthDownloadImportMoban();
        }
        #endregion
    }
}
