/*
 * Drives result entry for the residents of one check scheme. m_mthFindSchemeId loads the scheme,
 * its already saved detail rows, its item list and its resident list into the view; any failure
 * sets m_objCheckScheme to null so the next call reloads. m_mthCellClick turns a chosen resident
 * row into m_objSelectMember and shows that resident's saved details, or blank rows built from the
 * item list. m_mthSave writes the resident record, then inserts or updates detail rows depending
 * on whether the resident had a check date. It merges what was saved back into m_dtHasCheckResult
 * so later clicks see it, so the calls must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    class clsCtl_CheckSchemeImport : clsController_Base
    {
        private ctlCheckSchemeImport m_objView;
        private clsDcl_CheckSchemeImport m_objDomain;

        #region InternalVariable
        /// <summary>
        /// Resident rows of the current scheme, bound to the view's member grid.
        /// </summary>
        internal DataTable m_dtCheckMember;
        /// <summary>
        /// Items of the current scheme, used as the template for blank result rows.
        /// </summary>
        internal List<clsCheckDetialResult_VO> m_lstCheckItem;
        internal clsCheckScheme_VO m_objCheckScheme;
        /// <summary>
        /// Saved detail rows of the whole scheme, keyed by inhabitant, scheme and item;
        /// per-resident views are filtered from it and saved rows are merged back into it.
        /// </summary>
        internal DataTable m_dtHasCheckResult;
        /// <summary>
        /// Resident from the last m_mthCellClick; reset on scheme change, and m_mthSave does
        /// nothing while it is null.
        /// </summary>
        internal clsCheckInhabitant_VO m_objSelectMember;
        internal DataTable m_dtEmployee;
        #endregion
        public clsCtl_CheckSchemeImport()
        {
            this.m_objDomain = new clsDcl_CheckSchemeImport();
        }

        /// <summary>
        /// The employee table is loaded at once; on failure only a message is shown and
        /// m_dtEmployee keeps whatever the domain call returned.
        /// </summary>
        public clsCtl_CheckSchemeImport(ctlCheckSchemeImport p_objView)
            : this()
        {
            m_objView = p_objView;
            this.m_mthGetEmployee();
        }

        internal void m_mthGetEmployee()
        {
            if (m_objDomain.m_lngGetEmployee(out this.m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthFindSchemeId(string p_strCheckSchemeId)
        {
            // Choosing the scheme already loaded does nothing; because every failure below sets
            // m_objCheckScheme to null, choosing the same id again after a failure reloads it.
            if (this.m_objCheckScheme != null && this.m_objCheckScheme.m_strCheckSchemeId_chr == p_strCheckSchemeId)
            {
                return;
            }

            // Cleared so a save cannot write against a resident of the previous scheme.
            this.m_objSelectMember = null;
            // The out argument overwrites m_objCheckScheme before the result is checked.
            if (this.m_objDomain.m_lngGetCheckScheme(p_strCheckSchemeId, out m_objCheckScheme) > 0)
            {
                // The view shows the scheme before the remaining loads; if one of them fails, the
                // view keeps it while the controller field is null.
                this.m_objView.m_mthSetCheckScheme(this.m_objCheckScheme);
               
                //获取已体检的数据
                if (this.m_objDomain.m_lngGetCheckedDetial(p_strCheckSchemeId, out this.m_dtHasCheckResult) <= 0)
                {
                    MessageBox.Show("获取已体检内容失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.m_objCheckScheme = null;
                    return;
                }
                //获取计划里面的体检项目列表
                clsCheckDetialResult_VO[] objResultArr = null;
                if (this.m_objDomain.m_lngGetCheckSchemeItem(p_strCheckSchemeId, out objResultArr) > 0)
                {
                    // The list is reused across schemes and cleared, so items of an earlier scheme
                    // never remain; a null or empty array leaves it empty, and then no blank rows
                    // are built.
                    if (this.m_lstCheckItem == null)
                    {
                        this.m_lstCheckItem = new List<clsCheckDetialResult_VO>();
                    }
                    this.m_lstCheckItem.Clear();
                    if (objResultArr != null && objResultArr.Length > 0)
                    {
                        this.m_lstCheckItem.AddRange(objResultArr);
                    }
                }
                else
                {
                    MessageBox.Show("获取体检项目失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.m_objCheckScheme = null;
                    return;
                } 
                #region 将主键添加到已体检的数据表中
                // The composite key lets Merge in m_mthSave replace rows with the same key instead
                // of appending them; setting it throws if duplicates are already present.
                this.m_dtHasCheckResult.PrimaryKey = new DataColumn[3]{
                this.m_dtHasCheckResult.Columns["inhabitant_vchr"],
                this.m_dtHasCheckResult.Columns["checkschemeid_chr"],
                this.m_dtHasCheckResult.Columns["itemid_int"]};
                #endregion

                // The selected resident was reset above, so the result grid and entry fields are
                // cleared too, before the resident grid is bound: binding selects its first
                // resident, whose results are then shown.
                this.m_objView.m_dgvCheckResult.DataSource = null;
                this.m_objView.m_thClearCheckResult();
                //获取计划进行检查的居民列表
                if (this.m_objDomain.m_lngGetCheckSchemeMember(p_strCheckSchemeId, out this.m_dtCheckMember) > 0)
                {
                    this.m_objView.m_dgvMember.DataSource = m_dtCheckMember;
                }
                else
                {
                    // At this point the result grid and entry fields have already been cleared.
                    MessageBox.Show("获取计划体检居民失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.m_objCheckScheme = null;
                    return;
                }
            }
            else
            {
                MessageBox.Show("获取体检计划内容失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.m_objCheckScheme = null;
                return;
            }
        }

        /// <summary>
        /// 从表格控件中选择数据
        /// </summary>
        /// <param name="p_dgvRow"></param>
        internal void m_mthCellClick( DataRow p_dgvRow)
        {
            // The method always returns a new object, which stays in m_objSelectMember even when
            // the guard below returns early.
            this.m_mthGetVOFromDgrv(p_dgvRow, out this.m_objSelectMember);
            if (this.m_objSelectMember == null || string.IsNullOrEmpty(this.m_objSelectMember.m_strInhabitantId_vchr))
            {
                return;
            }
            //通过查询过滤得到单人的体检数据
            m_objView.m_mthSetCheckMember(m_objSelectMember);
            DataView dtvFilter = new DataView(this.m_dtHasCheckResult);
            // Quotes in the id are doubled for the filter syntax, so the id a'b becomes 'a''b'.
            dtvFilter.RowFilter = "inhabitant_vchr = '" + this.m_objSelectMember.m_strInhabitantId_vchr.Replace("'", "''") + "'";
            // ToTable copies the rows, so edits in the result grid leave m_dtHasCheckResult
            // unchanged until m_mthSave merges them.
            DataTable dtResult = dtvFilter.ToTable();
            dtResult.PrimaryKey = new DataColumn[3]{
            dtResult.Columns["inhabitant_vchr"],
            dtResult.Columns["checkschemeid_chr"],
            dtResult.Columns["itemid_int"]};
            // Copied rows are marked unchanged, so GetChanges in m_mthSave returns only rows
            // edited afterwards; blank rows added below stay in the Added state.
            dtResult.AcceptChanges();
            //如果没有则加载体检项目
            if (dtResult == null || dtResult.Rows.Count <= 0)
            {
                // An empty date sends the next m_mthSave down the insert path.
                this.m_objSelectMember.m_strCheckDat_dat = "";
                DataRow dr = null;
                clsCheckDetialResult_VO objVO = null;
                for (int i = 0; i < this.m_lstCheckItem.Count;i++ )
                {
                    dr = dtResult.NewRow();
                    objVO = this.m_lstCheckItem[i];
                        
                    dr["inhabitant_vchr"] = this.m_objSelectMember.m_strInhabitantId_vchr;
                    dr["checkschemeid_chr"] = objVO.m_strCheckSchemeId_chr;
                    dr["itemid_int"] = objVO.m_strItemId_chr;
                    dr["checkedresult_vchr"] = "";
                    dr["itemname_vchr"] = objVO.m_strItemName;
                    dr["itemunit_vchr"] = objVO.m_strItemunit_vchr;
                    dr["remark_vchr"] = objVO.m_strRefresult_vchr;
                    // The print order is the 1-based position in the item list, so the third item
                    // gets 3.
                    dr["printorder_int"] = i+1;
                    dtResult.Rows.Add(dr);

                }
            }

            m_objView.m_dgvCheckResult.DataSource = dtResult;
        }

        /// <summary>
        /// 从数据行转换成体检参数体
        /// </summary>
        /// <param name="p_dgvRow"></param>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetVOFromDgrv(DataRow p_dgvRow, out clsCheckInhabitant_VO p_objRecord)
        {
            p_objRecord = new clsCheckInhabitant_VO();
            // If the text is not a number, for example the empty text of DBNull, TryParse leaves
            // m_lngSeqId at 0.
            Int64.TryParse(p_dgvRow["seqid_int"].ToString(), out p_objRecord.m_lngSeqId);
            p_objRecord.m_strInhabitantId_vchr = p_dgvRow["inhabitantid_vchr"].ToString();
            p_objRecord.m_strInhabitantName = p_dgvRow["inhabitantname_vchr"].ToString();
            p_objRecord.m_strCheckSchemeId_chr = p_dgvRow["checkschemeid_chr"].ToString();
            p_objRecord.m_strCheckType_chr = p_dgvRow["checkedtype_chr"].ToString();
            p_objRecord.m_strDiseaseName_vchr = p_dgvRow["diseasename_vchr"].ToString();
            // A null date becomes an empty string, which m_mthCellClick and m_mthSave read as not
            // yet checked; other dates are formatted with year, month and day characters.
            if (!(p_dgvRow["checkdate_dat"] == DBNull.Value))
            {
                p_objRecord.m_strCheckDat_dat = Convert.ToDateTime( p_dgvRow["checkdate_dat"]).ToString("yyyy年MM月dd日");
            }
            else
                p_objRecord.m_strCheckDat_dat = "";
            p_objRecord.m_strCheckResult_vchr = p_dgvRow["checkresult_vchr"].ToString();

            p_objRecord.m_strOpinion_vchr = p_dgvRow["opinion_vchr"].ToString();
            p_objRecord.m_strOtherCheck_vchr = p_dgvRow["checkother_vchr"].ToString();
            p_objRecord.m_strTreatMent_vchr = p_dgvRow["treatment_vchr"].ToString();
            p_objRecord.m_strCheckDocId_chr = p_dgvRow["checkdoctorid"].ToString();
            p_objRecord.m_strCheckDocName = p_dgvRow["lastname_vchr"].ToString();
        }
        /// <summary>
        /// 将体检参数体插入到表格行中
        /// </summary>
        /// <param name="p_dgvRow"></param>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetDgvrFromVO(DataRow p_dgvRow, clsCheckInhabitant_VO p_objRecord)
        {
            // Convert.ToDateTime parses the view's date string under the current culture; a null
            // string gives DateTime.MinValue and an unparseable one throws.
            p_dgvRow["checkdate_dat"] = Convert.ToDateTime(p_objRecord.m_strCheckDat_dat);
            p_dgvRow["checkresult_vchr"] = p_objRecord.m_strCheckResult_vchr;
            p_dgvRow["opinion_vchr"] = p_objRecord.m_strOpinion_vchr;
            p_dgvRow["checkdoctorid"] = p_objRecord.m_strCheckDocId_chr;
            p_dgvRow["lastname_vchr"] = p_objRecord.m_strCheckDocName ;
            p_dgvRow["checkother_vchr"] = p_objRecord.m_strOtherCheck_vchr;
            p_dgvRow["treatment_vchr"] = p_objRecord.m_strTreatMent_vchr;
        }

        internal void m_mthSave()
        {
            if (this.m_objSelectMember == null)
            {
                return;
            }
            // A true result stops the save before anything is changed.
            if (m_objView.m_blnCheckNotNull())
            {
                return;
            }

            // The old date is kept before the view overwrites the member. It chooses insert or
            // update and is restored when a save fails, so a retry takes the same path.
            string strDat =  this.m_objSelectMember.m_strCheckDat_dat;
            m_objView.m_mthGetCheckMember(ref m_objSelectMember);

            // The current member-grid row is updated in memory before the database call, so the
            // grid keeps these values even if the save fails.
            this.m_mthSetDgvrFromVO((((System.Data.DataRowView)(this.m_objView.m_dgvMember.CurrentRow.DataBoundItem)).Row), m_objSelectMember);
            //先保存居民体检项目表
            if (this.m_objDomain.m_lngUpdateCheckMemberRecord(this.m_objSelectMember) <= 0)
            {
                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.m_objSelectMember.m_strCheckDat_dat = strDat;
                return;
            }
            //保存已经体检的内容
            if (string.IsNullOrEmpty(strDat))
            {
                //如果日期为空表示尚未体检，插入全部体检项目
                DataTable dtHasAdd = m_objView.m_dgvCheckResult.DataSource as DataTable;
                // The insert path sends every row of the result table, empty results included.
                if (dtHasAdd != null && dtHasAdd.Rows.Count > 0)
                {
                    clsCheckDetial_VO[] objRecordArr = new clsCheckDetial_VO[dtHasAdd.Rows.Count];
                    DataRow dr = null;
                    clsCheckDetial_VO objVO = null;
                    for (int i = 0; i < objRecordArr.Length; i++)
                    {
                        dr = dtHasAdd.Rows[i];
                        objVO = new clsCheckDetial_VO();

                        objVO.m_strInhabitantId = dr["inhabitant_vchr"].ToString();
                        objVO.m_strCheckSchemeId_chr = dr["checkschemeid_chr"].ToString();
                        objVO.m_strItemId_chr = dr["itemid_int"].ToString();
                        objVO.m_strCheckedresult_vchr = dr["checkedresult_vchr"].ToString();
                        objRecordArr[i] = objVO;
                    }
  
                    //添加新增的数据
                    if (this.m_objDomain.m_lngSaveCheckMemberDetialArr(objRecordArr) <= 0)
                    {
                        MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.m_objSelectMember.m_strCheckDat_dat = strDat;
                        return;
                    }

                    #region 保存新增数据后，将主键添加到dt中并合并
                    //更新dt里面的对象状态
                    dtHasAdd.PrimaryKey = new DataColumn[3]{
                     dtHasAdd.Columns["inhabitant_vchr"],
                     dtHasAdd.Columns["checkschemeid_chr"],
                     dtHasAdd.Columns["itemid_int"]};
                    this.m_dtHasCheckResult.PrimaryKey = new DataColumn[3]{
                     this.m_dtHasCheckResult.Columns["inhabitant_vchr"],
                     this.m_dtHasCheckResult.Columns["checkschemeid_chr"],
                     this.m_dtHasCheckResult.Columns["itemid_int"]};
                    this.m_dtHasCheckResult.Merge(dtHasAdd);
                    // Accepting marks the inserted rows unchanged, so later GetChanges calls do
                    // not send them again.
                    dtHasAdd.AcceptChanges();
                    this.m_dtHasCheckResult.AcceptChanges();
                    #endregion
                }
            }
            else
            {
                //更新原先已经体检的内容
                DataTable dtHasChecked = ((DataTable)m_objView.m_dgvCheckResult.DataSource).GetChanges();

                if (dtHasChecked != null && dtHasChecked.Rows.Count > 0)
                {
                    clsCheckDetial_VO[] objRecordArr = new clsCheckDetial_VO[dtHasChecked.Rows.Count];
                    clsCheckDetial_VO objVO = null;
                    for (int i = 0; i < objRecordArr.Length; i++)
                    {
                        objVO = new clsCheckDetial_VO();

                        // The update path takes the inhabitant and scheme ids from the selected
                        // member, not from the row.
                        objVO.m_strInhabitantId = m_objSelectMember.m_strInhabitantId_vchr;
                        objVO.m_strCheckSchemeId_chr = m_objSelectMember.m_strCheckSchemeId_chr;
                        objVO.m_strItemId_chr = dtHasChecked.Rows[i]["itemid_int"].ToString();
                        objVO.m_strCheckedresult_vchr = dtHasChecked.Rows[i]["checkedresult_vchr"].ToString();
                        objRecordArr[i] = objVO;
                    }

                    if (this.m_objDomain.m_lngUpdateCheckMemberDetialArr(objRecordArr) <= 0)
                    {
                        MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    #region 保存更新后，将数据状态更新到dt中并合并
                    //更新dt里面的对象状态
                    this.m_dtHasCheckResult.PrimaryKey = new DataColumn[3]{
                     this.m_dtHasCheckResult.Columns["inhabitant_vchr"],
                     this.m_dtHasCheckResult.Columns["checkschemeid_chr"],
                     this.m_dtHasCheckResult.Columns["itemid_int"]};

                    // Rows with the same composite key are overwritten with the edited results.
                    this.m_dtHasCheckResult.Merge(dtHasChecked);
                    this.m_dtHasCheckResult.AcceptChanges();
                    #endregion
                }
            }
            System.Windows.Forms.MessageBox.Show("保存成功！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Passes straight through to the domain object and returns its result unchanged.
        /// </summary>
        internal long m_lngGetCheckSchemeListByInhabitantCode(string p_strInhabitantCode, out System.Data.DataTable p_dtCheckScheme, out System.Data.DataTable p_dtCheckResult)
        {
            return m_objDomain.m_lngGetCheckSchemeListByInhabitantCode(p_strInhabitantCode, out p_dtCheckScheme, out p_dtCheckResult);
        }

        /// <summary>
        /// Passes straight through to the domain object without touching m_lstCheckItem.
        /// </summary>
        internal long m_lngGetCheckSchemeItem(string p_strCheckSchemeId, out clsCheckDetialResult_VO[] p_objRecordArr)
        {
            return m_objDomain.m_lngGetCheckSchemeItem(p_strCheckSchemeId, out p_objRecordArr);
        }
    }
}
