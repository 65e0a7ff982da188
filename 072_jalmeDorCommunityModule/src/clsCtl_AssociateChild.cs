/*
 * Lets a user link child immunization records to inhabitant records through three grids:
 * inhabitants, unlinked children and linked children. At construction the controller loads the
 * inhabitant table and one immunization table from the domain object. It splits the immunization
 * table into two separate table copies, one per child grid, by the isrelevancy_int flag (0
 * unlinked, 1 linked). Manual linking and unlinking write through the domain object and then move
 * the edited row between the two copies locally; automatic linking writes many rows and then
 * reloads both copies. Grid filters are kept as RowFilter strings in fields and rebuilt by the
 * search and matching methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Every public method reads control state from the view passed to the constructor and writes
    /// its results back into that view's grids.
    /// </summary>
    class clsCtl_AssociateChild : clsController_Base
    {
        #region 成员

        private ctlAssociateChild m_objView = null;
        private clsDcl_AssociateChild m_objDomain = null;

        /// <summary>
        /// Each of these views sits on its own table made by ToTable, so an edit in one is not seen
        /// by the other; moving a record between them needs ImportRow plus Remove.
        /// </summary>
        private DataView m_dvUnAsso = null;
        private DataView m_dvAsso = null;
        /// <summary>
        /// Reset on every reload and replaced whole by the unlinked search.
        /// </summary>
        private string m_strUnAssoRowFilter = "";
        private string m_strAssoRowFilter = "";

        /// <summary>
        /// The inhabitant grid shows a fresh DataView of this table, and automatic linking runs
        /// Select against all of its rows, ignoring the grid filter.
        /// </summary>
        private DataTable m_dtInhabitant = null;
        /// <summary>
        /// Built by the matching method and extended by the inhabitant search, so successive
        /// searches accumulate with " and ".
        /// </summary>
        private string m_strInhRowFilter = "";
        private string m_strInhSort = "";
        #endregion

        #region 构造

        /// <summary>
        /// Loads and binds all data at once, so the view's grids and search combo boxes must
        /// already exist when the controller is created.
        /// </summary>
        public clsCtl_AssociateChild(ctlAssociateChild p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_AssociateChild();
            this.m_mthFormLoadInit();
        }

        public void m_mthFormLoadInit()
        {
            this.m_mthSetDataViewInhabitant();
            this.m_mthDataBindInhabitant();

            this.m_mthSetDataViewImmunity();
            this.m_mthDataBindUnAssoChild();
            this.m_mthDataBindAssoChild();

            // These indexes pick entries of the search key arrays below: inhabitant index 1 is
            // inhabitantname_vchr, and index 2 of both child lists is childname_vchr, so every
            // search starts on the name column.
            this.m_objView.m_cmbSearchKey_Inh.SelectedIndex = 1;
            this.m_objView.m_cmbSearchKey_UnAsso.SelectedIndex = 2;
            this.m_objView.m_cmbSearchKey_Asso.SelectedIndex = 2;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 绑定居民数据
        /// </summary>
        private void m_mthSetDataViewInhabitant()
        {
            this.m_dtInhabitant = new DataTable("Inhabitant");
            long lngRes = this.m_objDomain.m_lngGetTableInhabitantMin(ref this.m_dtInhabitant);
            // Reloading discards any filter left by an earlier match or search.
            this.m_strInhRowFilter = "";
            this.m_strInhSort = "inhabitantname_vchr, fathername_vchr, mathername_vchr, homeaddress_vchr";
        }

        /// <summary>
        /// 绑定居民数据
        /// </summary>
        public void m_mthDataBindInhabitant()
        {
            // A new view is built on every call so the current filter and sort take effect.
            // OriginalRows shows rows by their original version, so a row added after loading does
            // not appear and a modified row shows its old values.
            DataView dvTemp = new DataView(this.m_dtInhabitant, this.m_strInhRowFilter, this.m_strInhSort, DataViewRowState.OriginalRows);

            this.m_objView.m_dgvInhabitant.DataSource = dvTemp;
            // Tag holds the same view the grid is bound to.
            this.m_objView.m_dgvInhabitant.Tag = dvTemp;

            dvTemp = null;

            // Clearing the first row's selection means no inhabitant counts as chosen until the
            // user clicks one, which manual linking checks for.
            if (this.m_objView.m_dgvInhabitant.Rows.Count > 0)
            {
                this.m_objView.m_dgvInhabitant.Rows[0].Selected = false;
            }
        }

        /// <summary>
        /// 设置未关联的儿童数据的数据源
        /// </summary>
        private void m_mthSetDataViewImmunity()
        {
            DataTable dtTemp = new DataTable("Immunity");
            // One table holds both linked and unlinked children; the two views below are split off
            // from it.
            long lngRes = this.m_objDomain.m_lngGetTableChildImmunityAssoMin(ref dtTemp);

            this.m_strUnAssoRowFilter = "isrelevancy_int = 0 ";

            this.m_dvUnAsso = new DataView();
            dtTemp.DefaultView.RowFilter = this.m_strUnAssoRowFilter;
            // ToTable copies only the rows passing the source view's current filter into a new
            // table, so m_dvUnAsso sits on its own table of unlinked children; the new view itself
            // starts with no RowFilter.
            this.m_dvUnAsso = dtTemp.DefaultView.ToTable().DefaultView;
            this.m_dvUnAsso.Sort = "childname_vchr, fathername_vchr, mothername_vchr, homeaddress_vchr";

            this.m_strAssoRowFilter = "isrelevancy_int = 1 ";

            this.m_dvAsso = new DataView();
            // Changing the source filter before the second ToTable yields a separate table holding
            // only linked rows; its sort adds inhabitant_vchr, the linked inhabitant code.
            dtTemp.DefaultView.RowFilter = this.m_strAssoRowFilter;
            this.m_dvAsso = dtTemp.DefaultView.ToTable().DefaultView;
            this.m_dvAsso.Sort = "childname_vchr, fathername_vchr, mothername_vchr, inhabitant_vchr, homeaddress_vchr";

            dtTemp = null;
        }

        /// <summary>
        /// 绑定未关联计免数据
        /// </summary>
        public void m_mthDataBindUnAssoChild()
        {
            this.m_objView.m_dgvUnAssoChild.DataSource = this.m_dvUnAsso;
            this.m_objView.m_dgvUnAssoChild.Tag = this.m_dvUnAsso;

            if (this.m_objView.m_dgvUnAssoChild.Rows.Count > 0)
            {
                // Preselecting the first row gives matching and linking a selected child without a
                // click.
                this.m_objView.m_dgvUnAssoChild.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// 绑定已关联的儿童
        /// </summary>
        public void m_mthDataBindAssoChild()
        {
            this.m_objView.m_dgvAssoChild.DataSource = this.m_dvAsso;
            this.m_objView.m_dgvAssoChild.Tag = this.m_dvAsso;

            if (this.m_objView.m_dgvAssoChild.Rows.Count > 0)
            {
                this.m_objView.m_dgvAssoChild.Rows[0].Selected = true;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 设置居民搜索条件
        /// </summary>
        public void m_mthSetRowFilterInh()
        {
            this.m_strInhRowFilter = "";

            // With no selected unlinked child the filter is cleared but the grid is not rebound,
            // so it keeps its previous view until the next bind.
            if (this.m_objView.m_dgvUnAssoChild.SelectedRows.Count < 1)
            {
                return;
            }

            DataGridViewRow dgvrRec = this.m_objView.m_dgvUnAssoChild.SelectedRows[0];

            // Each checked box adds one equality test taken from the selected child's cells,
            // joined with " and "; the child's name is compared with inhabitantname_vchr and the
            // mother's name with mathername_vchr. With name and father checked and values X and Y
            // the filter becomes " inhabitantname_vchr = 'X' and  fathername_vchr = 'Y'". With no
            // box checked it stays empty and every inhabitant is shown.
            if (this.m_objView.m_chkChildName.Checked)
            {
                this.m_strInhRowFilter += " inhabitantname_vchr = '" + dgvrRec.Cells["colChildName_UnAsso"].Value.ToString() + "'";
            }
            if (this.m_objView.m_chkFatherName.Checked)
            {
                if (!this.m_strInhRowFilter.Equals(""))
                {
                    this.m_strInhRowFilter += " and ";
                }
                this.m_strInhRowFilter += " fathername_vchr = '" + dgvrRec.Cells["colFatherName_UnAsso"].Value.ToString() + "'";
            }
            if (this.m_objView.m_chkMotherName.Checked)
            {
                if (!this.m_strInhRowFilter.Equals(""))
                {
                    this.m_strInhRowFilter += " and ";
                }
                this.m_strInhRowFilter += " mathername_vchr = '" + dgvrRec.Cells["colMotherName_UnAsso"].Value.ToString() + "'";
            }
            if (this.m_objView.m_chkHomeAddress.Checked)
            {
                if (!this.m_strInhRowFilter.Equals(""))
                {
                    this.m_strInhRowFilter += " and ";
                }
                this.m_strInhRowFilter += " homeaddress_vchr = '" + dgvrRec.Cells["colHomeAddress_UnAsso"].Value.ToString() + "'";
            }
            dgvrRec = null;

            this.m_mthDataBindInhabitant();
        }

        /// <summary>
        /// 通过点击关联按钮完成关联。
        /// </summary>
        public void m_mthAssociateBySelf()
        {
            // Both an inhabitant and an unlinked child must be selected; each check shows its own
            // message and stops.
            if (this.m_objView.m_dgvInhabitant.Rows.Count < 1 || this.m_objView.m_dgvInhabitant.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要关联的居民档案信息！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.m_objView.m_dgvUnAssoChild.Rows.Count < 1 || this.m_objView.m_dgvUnAssoChild.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择未关联的计免信息！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("确定关联当前的选择的未关联计免信息和居民档案？", "操作询问",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Trimmed because m_blnIsAssoInh compares against trimmed values, and this value is
            // stored as the child's inhabitant link.
            string strInhCode = ((DataRowView)this.m_objView.m_dgvInhabitant.SelectedRows[0].DataBoundItem)["inhabitantcode_chr"].ToString().Trim();

            // An inhabitant may be linked to only one child record; the check scans every row of
            // the linked table, including rows hidden by its search filter.
            if (this.m_blnIsAssoInh(strInhCode))
            {
                MessageBox.Show("此居民已经关联过计免信息，不能再进行关联！", "关联失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            clsChildInfoImmunityAssoMin_VO objRec = new clsChildInfoImmunityAssoMin_VO();

            objRec.m_strCHILDINNERCODE_VCHR = ((DataRowView)this.m_objView.m_dgvUnAssoChild.SelectedRows[0].DataBoundItem)["childinnercode_vchr"].ToString().Trim();
            objRec.m_intISRELEVANCY_INT = 1;
            objRec.m_strINHABITANT_VCHR = strInhCode;

            // The grids change only when the domain update returns a positive value; otherwise the
            // row stays in the unlinked list and no message is shown.
            long lngRes = this.m_objDomain.m_lngUpdateChildImmunityAssoMin(objRec);
            if (lngRes > 0)
            {
                //变更关联状态
                int intUnAssoRowIndex = this.m_objView.m_dgvUnAssoChild.SelectedRows[0].Index;
                //更新数据表
                DataRow dr = ((DataRowView)this.m_objView.m_dgvUnAssoChild.SelectedRows[0].DataBoundItem).Row;
                // The row is edited in the unlinked copy first so that ImportRow carries the new
                // flag and inhabitant code into the linked copy; Remove then drops it from the
                // unlinked grid.
                dr["isrelevancy_int"] = objRec.m_intISRELEVANCY_INT;
                dr["inhabitant_vchr"] = objRec.m_strINHABITANT_VCHR;
                dr.EndEdit();

                this.m_dvAsso.Table.ImportRow(dr);
                this.m_dvUnAsso.Table.Rows.Remove(dr);

                // Selection moves to the row above the removed one, or to the first row: removing
                // index 3 selects index 2, removing index 0 selects index 0. It is skipped when
                // the grid's row count minus one is not above zero.
                if (this.m_objView.m_dgvUnAssoChild.Rows.Count - 1 > 0)
                {
                    intUnAssoRowIndex--;
                    if (intUnAssoRowIndex < 0)
                    {
                        intUnAssoRowIndex = 0;
                    }
                    this.m_objView.m_dgvUnAssoChild.Rows[intUnAssoRowIndex].Selected = true;
                }
                //去除居民选择状态
                this.m_objView.m_dgvInhabitant.CurrentRow.Selected = false;
            }
        }

        /// <summary>
        /// 通过点击取消关联按钮完成取消关联。
        /// </summary>
        public void m_mthCancelAssociateBySelf()
        {
            // Cancelling needs only a selected linked child; no inhabitant selection is checked.
            if (this.m_objView.m_dgvAssoChild.Rows.Count < 1 || this.m_objView.m_dgvAssoChild.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要取消的已关联计免信息！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("确定取消当前选择的已关联计免信息的关联？", "操作询问",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            clsChildInfoImmunityAssoMin_VO objRec = new clsChildInfoImmunityAssoMin_VO();
            objRec.m_strCHILDINNERCODE_VCHR = ((DataRowView)this.m_objView.m_dgvAssoChild.SelectedRows[0].DataBoundItem)["childinnercode_vchr"].ToString().Trim();
            objRec.m_intISRELEVANCY_INT = 0;
            // Clearing the flag and the inhabitant code returns the record to the unlinked state.
            objRec.m_strINHABITANT_VCHR = "";

            long lngRes = this.m_objDomain.m_lngUpdateChildImmunityAssoMin(objRec);
            if (lngRes > 0)
            {
                //更新数据表
                DataRow dr = ((DataRowView)this.m_objView.m_dgvAssoChild.SelectedRows[0].DataBoundItem).Row;
                dr["isrelevancy_int"] = objRec.m_intISRELEVANCY_INT;
                dr["inhabitant_vchr"] = objRec.m_strINHABITANT_VCHR;
                dr.EndEdit();

                // Mirrors linking: the edited row is copied into the unlinked table and removed
                // from the linked one; no new row is selected afterwards.
                this.m_dvUnAsso.Table.ImportRow(dr);
                this.m_dvAsso.Table.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// 通过点击获取在居民信息库中的计免儿童记录完成关联。
        /// </summary>
        public void m_mthAutoAssoChild()
        {
            frmAutoAssoChild frmAuto = new frmAutoAssoChild();
            // Nothing happens unless the dialog closes with OK; its check boxes decide which extra
            // fields must match.
            if (frmAuto.ShowDialog() == DialogResult.OK)
            {
                DataRow[] drRes = null;
                DataRow drRecord = null;
                long lngRes = 0;
                bool blnIsSuccess = true;
                // One value object is reused for every row; each field is overwritten before each
                // update.
                clsChildInfoImmunityAssoMin_VO objRec = new clsChildInfoImmunityAssoMin_VO();
                string strRowFilter = "";
                string strInhCode = "";
                List<string> lstInhCode = new List<string>();

                // Every row of the unlinked table is visited, including rows hidden by the current
                // search. The name must always match; father name, mother name and address are
                // added only when checked in the dialog.
                foreach (DataRow dr in this.m_dvUnAsso.Table.Rows)
                {
                    strRowFilter = " inhabitantname_vchr = '" + dr["childname_vchr"].ToString() + "'";

                    if (frmAuto.m_chkFatherName.Checked)
                    {
                        strRowFilter += " and fathername_vchr = '" + dr["fathername_vchr"].ToString() + "'";
                    }

                    if (frmAuto.m_chkMotherName.Checked)
                    {
                        strRowFilter += " and mathername_vchr = '" + dr["mothername_vchr"].ToString() + "'";
                    }

                    if (frmAuto.m_chkHomeAddress.Checked)
                    {
                        strRowFilter += " and homeaddress_vchr = '" + dr["homeaddress_vchr"].ToString() + "'";
                    }

                    // Only the first matching inhabitant is used; children with no match are
                    // skipped.
                    drRes = this.m_dtInhabitant.Select(strRowFilter);
                    if (drRes.Length == 0)
                    {
                        continue;
                    }
                    drRecord = drRes[0];
                    strInhCode = drRecord["inhabitantcode_chr"].ToString().Trim();
                    // An inhabitant already present in the linked table, or linked earlier in this
                    // run through lstInhCode, is skipped, so within one run several matching
                    // children cannot all claim the same inhabitant.
                    if (this.m_blnIsAssoInh(strInhCode) || lstInhCode.Contains(strInhCode))
                    {
                        continue;
                    }

                    objRec.m_strCHILDINNERCODE_VCHR = dr["childinnercode_vchr"].ToString();
                    objRec.m_intISRELEVANCY_INT = 1;
                    objRec.m_strINHABITANT_VCHR = strInhCode;

                    // A failed update only clears blnIsSuccess; the loop goes on with the
                    // remaining children.
                    lngRes = this.m_objDomain.m_lngUpdateChildImmunityAssoMin(objRec);
                    if (lngRes <= 0)
                    {
                        blnIsSuccess = false;
                    }
                    else
                    {
                        lstInhCode.Add(strInhCode);
                    }
                }

                // Rows are not moved one by one here; on full success both child tables are
                // reloaded from the domain object and rebound, which also resets both child
                // filters. If any update failed the grids stay as they were.
                if (blnIsSuccess)
                {
                    this.m_mthSetDataViewImmunity();
                    this.m_mthDataBindUnAssoChild();
                    this.m_mthDataBindAssoChild();
                }
            }
        }

        /// <summary>
        /// 居民搜索方法
        /// </summary>
        public void m_mthInhabitantSearch()
        {
            // The order must match the items of the inhabitant search combo box, since its
            // SelectedIndex picks the column.
            string[] strSearchKey = { "inhabitantcode_chr", "inhabitantname_vchr", "fathername_vchr", "mathername_vchr", "homeaddress_vchr" };
            if (!this.m_strInhRowFilter.Equals(""))
            {
                this.m_strInhRowFilter += " and ";
            }
            // The condition is appended to the current filter, e.g. after a name match, index 4
            // with text Lane adds " and homeaddress_vchr like '%Lane%'". Single quotes in the text
            // are doubled so they stay inside the literal.
            this.m_strInhRowFilter += strSearchKey[this.m_objView.m_cmbSearchKey_Inh.SelectedIndex] + " like '%" + this.m_objView.m_txtSearchKey_Inh.Text.Trim().Replace("'", "''") + "%'";

            this.m_mthDataBindInhabitant();
        }

        /// <summary>
        /// 未关联计免搜索方法
        /// </summary>
        public void m_mthUnAssoChildSearch()
        {
            // Index order follows the unlinked search combo box.
            string[] strSearchKey = { "immunitycard_vchr", "childcode_vchr", "childname_vchr", "fathername_vchr", "mothername_vchr", "homeaddress_vchr" };

            // Unlike the inhabitant search this replaces the previous filter, so only the latest
            // search applies; the flag test stays in front of the pattern.
            this.m_strUnAssoRowFilter = "isrelevancy_int = 0 and " + strSearchKey[this.m_objView.m_cmbSearchKey_UnAsso.SelectedIndex] + " like '%" + this.m_objView.m_txtSearchKey_UnAsso.Text.Trim().Replace("'", "''") + "%'";

            // Setting RowFilter on the bound view updates the grid without rebinding.
            this.m_dvUnAsso.RowFilter = this.m_strUnAssoRowFilter;
        }

        /// <summary>
        /// 已关联计免搜索方法
        /// </summary>
        public void m_mthAssoChildSearch()
        {
            // Index 6 adds inhabitant_vchr, so linked children can be searched by linked
            // inhabitant code.
            string[] strSearchKey = { "immunitycard_vchr", "childcode_vchr", "childname_vchr", "fathername_vchr", "mothername_vchr", "homeaddress_vchr", "inhabitant_vchr" };

            this.m_strAssoRowFilter = "isrelevancy_int = 1 and " + strSearchKey[this.m_objView.m_cmbSearchKey_Asso.SelectedIndex] + " like '%" + this.m_objView.m_txtSearchKey_Asso.Text.Trim().Replace("'", "''") + "%'";

            this.m_dvAsso.RowFilter = this.m_strAssoRowFilter;
        }

        /// <summary>
        /// 检查是否已关联过计免档案
        /// </summary>
        /// <param name="p_strInhCode"></param>
        /// <returns></returns>
        private bool m_blnIsAssoInh(string p_strInhCode)
        {
            bool blnRes = false;

            // Scans the table behind the linked view, not the view, so rows hidden by a search
            // still count; stored values are trimmed before comparing.
            foreach (DataRow dr in this.m_dvAsso.Table.Rows)
            {
                if (dr["inhabitant_vchr"].ToString().Trim().Equals(p_strInhCode))
                {
                    blnRes = true;
                    break;
                }
            }

            return blnRes;
        }

        #endregion
    }
}
