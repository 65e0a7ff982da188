/*
 * Event handlers for a form that works with medical-store data records. On load it fills
 * fixed-choice combo boxes and sets every start date picker to the first day of the current month.
 * It then has the controller load its lookup lists and builds `ybInterface`. The query, update,
 * upload and delete buttons each cast `objController` to `clsCtl_YBMedStoreDataUpdate` and pass
 * the work to one of its methods. The label clicks switch a grid's selection column between all
 * set and all cleared, and the combo-box changes clear a dependent combo before asking the
 * controller to refill it.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ins.ExamineAndRemind.Gui {
    public partial class frmYBMedStoreDataUpdate : frmMDI_Child_Base {

        /// <summary>
        /// Sets up the form's controls, loads the controller's lists and then builds the interface,
        /// in that order.
        /// </summary>
        private void frmYBMedStoreDataUpdate_Load(object sender, EventArgs e) {
            // Each item pairs display text with a value string, so the two choices carry the
            // values "1" and "2" rather than their display text.
            cmbCF.Item.Add("门诊", "1");
            cmbCF.Item.Add("住院", "2");
            cmbCF.SelectedIndex = 0;
            cmbCF7.Item.Add("门诊", "1");
            cmbCF7.Item.Add("住院", "2");
            cmbCF7.SelectedIndex = 0;
            cmbYFYK5.Item.Add("药房", "1");
            cmbYFYK5.Item.Add("药库", "2");
            // No items are added to `cmbYK3` or `cmbYF4` here, so they must already hold at least
            // one entry. If the `SelectedIndexChanged` handlers below are attached to these
            // combos, setting the index runs them before the controller load calls that follow.
            cmbYK3.SelectedIndex = 0;
            cmbYF4.SelectedIndex = 0;
            cmbYFYK5.SelectedIndex = 0;
            // `DateTime.Now` is read once, so all seven pickers get the same moment even if the
            // clock rolls over while they are set.
            DateTime dtNow = DateTime.Now;
            // `AddDays(1 - Day)` steps back to the first of the month and keeps the time of day;
            // on the 17th it adds -16 days, and on the 1st it adds 0.
            dtpStart.Value = dtNow.AddDays(1 - dtNow.Day);
            dtpStart1.Value = dtNow.AddDays(1 - dtNow.Day);
            dtpStart2.Value = dtNow.AddDays(1 - dtNow.Day);
            dtpStart3.Value = dtNow.AddDays(1 - dtNow.Day);
            dtpStart4.Value = dtNow.AddDays(1 - dtNow.Day);
            dtpStart5.Value = dtNow.AddDays(1 - dtNow.Day);
            dtpStart6.Value = dtNow.AddDays(1 - dtNow.Day);
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthLoadCRK();
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthLoadCRKLX();
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthLoadYK();
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthLoadYF();
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthLoadYK1();
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthLoadYF1();

            // Only the ShengFenvelioYiBao variant gets a title prefix; all others keep the designer
            // title.
            if (ybEnum == YBClassEnum.ShengFenvelioYiBao) {
                this.Text = "【省直】" + this.Text;
            }
            // Built only after the title check and the controller loads, using `ybEnum` and an
            // empty second argument.
            ybInterface = YBProjectApiProvider.Build(ybEnum, "");
        }

        /// <summary>
        /// Like every button handler here, the cast throws `InvalidCastException` if
        /// `objController` is not a `clsCtl_YBMedStoreDataUpdate`.
        /// </summary>
        private void btnUpdateCGTH00002_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUploadCGTHInfo_CD();
        }

        private void button1_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Query and update handlers keep no state of their own; the controller reads the form's
        /// controls and fills or sends the grids.
        /// </summary>
        private void btnQueryKCBG00003_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthQueryKCBG00003();
        }

        private void btnQuerySPKC00003_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthQuerySPKC00003();
        }

        private void btnUpdateSPKC00003_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUpdateSPKC00003();
        }

        private void btnUpdateKCBG00003_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUpdateKCBG00003();
        }

        /// <summary>
        /// The label's own text holds the toggle state. When it reads "全选", every row's
        /// `ColSelect4` cell is set to 1 and the text changes to "反选". Any other text clears every
        /// row to 0 and restores "全选".
        /// </summary>
        private void m_LblChkSelect_Click(object sender, EventArgs e) {
            // With no rows the method returns at once and the label text stays unchanged, so the
            // state only flips when at least one row was written.
            if (this.dgvDetailSPKC00003.Rows.Count == 0) return;
            if (dgvDetailSPKC00003.Rows.Count > 0) {
                if (m_LblChkSelect.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailSPKC00003.Rows.Count; i++) {
                        dgvDetailSPKC00003["ColSelect4", i].Value = 1;
                    }
                    m_LblChkSelect.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailSPKC00003.Rows.Count; i++) {
                        dgvDetailSPKC00003["ColSelect4", i].Value = 0;
                    }
                    m_LblChkSelect.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Same toggle as `m_LblChkSelect_Click`, applied to `dgvDetailSPCG00000` through its
        /// `ColSelect0` column.
        /// </summary>
        private void label6_Click(object sender, EventArgs e) {
            if (this.dgvDetailSPCG00000.Rows.Count == 0) return;
            if (dgvDetailSPCG00000.Rows.Count > 0) {
                if (label6.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailSPCG00000.Rows.Count; i++) {
                        dgvDetailSPCG00000["ColSelect0", i].Value = 1;
                    }
                    label6.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailSPCG00000.Rows.Count; i++) {
                        dgvDetailSPCG00000["ColSelect0", i].Value = 0;
                    }
                    label6.Text = "全选";
                }
            }
        }

        private void btnQuerySPPC00004_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthQuerySPPC00004();
        }

        private void btnQuerySPXS00005_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthQuerySPXS00005();
        }

        private void btnQueryXSTH00006_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthQueryXSTH00006();
        }

        private void btnQuerySPQY00008_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthQuerySPQY00008();
        }

        private void btnQuerySPLY00009_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthQuerySPLY00009();
        }

        private void btnUpdateSPXS00005_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUpdateSPXS00005();
        }

        private void btnUpdateSPPC00004_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUpdateSPPC00004();
        }

        private void btnUpdateXSTH00006_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUpdateXSTH00006();
        }

        private void btnUpdateQYXX00008_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUpdateQYXX00008();
        }

        private void btnUpdateSPLY00009_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthUpdateSPLY00009();
        }
        /// <summary>
        /// Rebinds `cmbCRKLX` to the rows of the controller's `dtCRLX` table whose `flag_int`
        /// equals the selected index of `cmbCRK`.
        /// </summary>
        private void cmbCRK_SelectedIndexChanged(object sender, EventArgs e) {

            // `SelectedIndex` is -1 when nothing is selected; in that case `cmbCRKLX` keeps
            // whatever it was bound to.
            if (cmbCRK.SelectedIndex >= 0) {
                // Cleared first, so that when `dtCRLX` is empty or no row matches, the combo shows
                // nothing rather than the previous list.
                cmbCRKLX.DataSource = null;
                if (((clsCtl_YBMedStoreDataUpdate)(objController)).dtCRLX.Rows.Count > 0) {
                    // Filtering a copy leaves the `DefaultView` of the controller's own table
                    // untouched.
                    DataTable dt = ((clsCtl_YBMedStoreDataUpdate)(objController)).dtCRLX.Copy();
                    // The position in `cmbCRK` is used as the flag value: index 0 gives "flag_int
                    // = 0" and index 1 gives "flag_int = 1". The order of `cmbCRK`'s items must
                    // therefore match the `flag_int` values.
                    int crk = cmbCRK.SelectedIndex;
                    DataView dv = dt.DefaultView;
                    dv.RowFilter = "flag_int = " + crk.ToString();
                    // `ToTable` builds a new table on each call, so the table that is checked is
                    // not the one later bound.
                    if (dv.ToTable().Rows.Count > 0) {
                        // Display and value members are set before `DataSource`, so the binding
                        // uses `typename_vchr` as the text and `typecode_vchr` as the value.
                        cmbCRKLX.DisplayMember = "typename_vchr";
                        cmbCRKLX.ValueMember = "typecode_vchr";
                        cmbCRKLX.DataSource = dv.ToTable();
                    }
                }
            }
        }

        /// <summary>
        /// Delete handlers forward to the matching controller method.
        /// </summary>
        private void btnDeleteSPCG00000_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthDeleteSPCG00000();
        }

        private void btnDeleteKCBG00003_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthDeleteKCBG00003();
        }

        private void btnDeleteSPKC00003_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthDeleteSPKC00003();
        }

        private void btnDeleteCGTH00002_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthDeleteCGTH00002();
        }

        private void btnDeleteSPPC00004_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthDeleteSPPC00004();
        }

        private void btnDeleteSPXS00005_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthDeleteSPXS00005();
        }

        private void btnDeleteXSTH0006_Click(object sender, EventArgs e) {
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_mthDeleteXSTH0006();
        }

        /// <summary>
        /// The `cmbKF5` binding is dropped before `m_thChange3` runs, so the old list does not
        /// remain if the controller binds nothing.
        /// </summary>
        private void cmbYFYK5_SelectedIndexChanged(object sender, EventArgs e) {
            this.cmbKF5.DataSource = null;
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_thChange3();
        }

        /// <summary>
        /// Same select-all toggle, on `dgvDetailCGTH00001` through `colSelect2`.
        /// </summary>
        private void label15_Click(object sender, EventArgs e) {
            if (this.dgvDetailCGTH00001.Rows.Count == 0) return;
            if (dgvDetailCGTH00001.Rows.Count > 0) {
                if (label15.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailCGTH00001.Rows.Count; i++) {
                        dgvDetailCGTH00001["colSelect2", i].Value = 1;
                    }
                    label15.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailCGTH00001.Rows.Count; i++) {
                        dgvDetailCGTH00001["colSelect2", i].Value = 0;
                    }
                    label15.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Same toggle, on `dgvDetailKCBG00002` through `ColSelect_3`.
        /// </summary>
        private void label16_Click(object sender, EventArgs e) {
            if (this.dgvDetailKCBG00002.Rows.Count == 0) return;
            if (dgvDetailKCBG00002.Rows.Count > 0) {
                if (label16.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailKCBG00002.Rows.Count; i++) {
                        dgvDetailKCBG00002["ColSelect_3", i].Value = 1;
                    }
                    label16.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailKCBG00002.Rows.Count; i++) {
                        dgvDetailKCBG00002["ColSelect_3", i].Value = 0;
                    }
                    label16.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Same toggle, on `dgvDetailSPPC00004` through `ColSelect5`.
        /// </summary>
        private void label19_Click(object sender, EventArgs e) {
            if (this.dgvDetailSPPC00004.Rows.Count == 0) return;
            if (dgvDetailSPPC00004.Rows.Count > 0) {
                if (label19.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailSPPC00004.Rows.Count; i++) {
                        dgvDetailSPPC00004["ColSelect5", i].Value = 1;
                    }
                    label19.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailSPPC00004.Rows.Count; i++) {
                        dgvDetailSPPC00004["ColSelect5", i].Value = 0;
                    }
                    label19.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Same toggle, on `dgvDetailSPXS00005` through `ColSelect6`.
        /// </summary>
        private void label20_Click(object sender, EventArgs e) {
            if (this.dgvDetailSPXS00005.Rows.Count == 0) return;
            if (dgvDetailSPXS00005.Rows.Count > 0) {
                if (label20.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailSPXS00005.Rows.Count; i++) {
                        dgvDetailSPXS00005["ColSelect6", i].Value = 1;
                    }
                    label20.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailSPXS00005.Rows.Count; i++) {
                        dgvDetailSPXS00005["ColSelect6", i].Value = 0;
                    }
                    label20.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Same toggle, on `dgvDetailQYXX00008` through `CoSelect9`.
        /// </summary>
        private void label22_Click(object sender, EventArgs e) {
            if (this.dgvDetailQYXX00008.Rows.Count == 0) return;
            if (dgvDetailQYXX00008.Rows.Count > 0) {
                if (label22.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailQYXX00008.Rows.Count; i++) {
                        dgvDetailQYXX00008["CoSelect9", i].Value = 1;
                    }
                    label22.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailQYXX00008.Rows.Count; i++) {
                        dgvDetailQYXX00008["CoSelect9", i].Value = 0;
                    }
                    label22.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Same toggle, on `dgvDetailXSTH00006` through `ColSelect7`.
        /// </summary>
        private void label21_Click(object sender, EventArgs e) {
            if (this.dgvDetailXSTH00006.Rows.Count == 0) return;
            if (dgvDetailXSTH00006.Rows.Count > 0) {
                if (label21.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailXSTH00006.Rows.Count; i++) {
                        dgvDetailXSTH00006["ColSelect7", i].Value = 1;
                    }
                    label21.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailXSTH00006.Rows.Count; i++) {
                        dgvDetailXSTH00006["ColSelect7", i].Value = 0;
                    }
                    label21.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Same toggle, on `dgvDetailSPLY00009` through `CoSelect10`.
        /// </summary>
        private void label23_Click(object sender, EventArgs e) {
            if (this.dgvDetailSPLY00009.Rows.Count == 0) return;
            if (dgvDetailSPLY00009.Rows.Count > 0) {
                if (label23.Text == "全选") {
                    for (Int32 i = 0; i < dgvDetailSPLY00009.Rows.Count; i++) {
                        dgvDetailSPLY00009["CoSelect10", i].Value = 1;
                    }
                    label23.Text = "反选";
                }
                else {
                    for (Int32 i = 0; i < dgvDetailSPLY00009.Rows.Count; i++) {
                        dgvDetailSPLY00009["CoSelect10", i].Value = 0;
                    }
                    label23.Text = "全选";
                }
            }
        }

        /// <summary>
        /// Both the binding and the typed text of `cmbYF3` are cleared before `m_thChange` runs, so
        /// no stale entry stays visible if nothing is rebound.
        /// </summary>
        private void cmbYK3_SelectedIndexChanged(object sender, EventArgs e) {
            this.cmbYF3.DataSource = null;
            this.cmbYF3.Text = "";
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_thChange();

        }

        /// <summary>
        /// Mirrors the handler above: `cmbYK4` is cleared, then `m_thChange2` runs.
        /// </summary>
        private void cmbYF4_SelectedIndexChanged(object sender, EventArgs e) {
            this.cmbYK4.DataSource = null;
            this.cmbYK4.Text = "";
            ((clsCtl_YBMedStoreDataUpdate)(objController)).m_thChange2();
        }

        /// <summary>
        /// `components` is disposed only on an explicit dispose (`disposing` true) and only if it
        /// was created; `base.Dispose` runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
