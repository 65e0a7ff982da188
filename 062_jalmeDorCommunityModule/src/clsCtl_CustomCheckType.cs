/*
 * Loads check types, the check item catalogue, item categories and the type-to-item rows through
 * clsDcl_CustomCheckType, and keeps the view's lists, grid and checkboxes in step with them while
 * the user edits a user-defined check type. m_dtDefaultItemAll holds every type-to-item row.
 * m_dtDefaultItem is a filtered copy for the selected type and is bound to the grid, so edits
 * build up there as Added, Modified or Deleted rows. m_mthDelDefault queues deletions of saved
 * rows in m_lstDelSeqid. m_mthSave writes the queued deletions and the pending rows through the
 * domain object, mirrors them into m_dtDefaultItemAll, then reloads from the store and selects the
 * type again. While code changes the checkboxes it holds the view's m_blnIsIgnoreCheckChangeed
 * flag true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 定制规则明细Ctl
    /// </summary>
    class clsCtl_CustomCheckType:Base.Gui.clsController_Base
    {
        /// <summary>
        /// 定制规则明细View
        /// </summary>
        ctlcustomCheckType m_objView = null;
        /// <summary>
        /// 定制规则明细Dcl
        /// </summary>
        clsDcl_CustomCheckType m_objDomain = null;
        /// <summary>
        /// List<VO>
        /// </summary>
        internal List<clsPECheckItem_VO> m_lstItem = null;
        /// <summary>
        /// 默认体检项目明细
        /// </summary>
        internal DataTable m_dtDefaultItemAll = null;
        /// <summary>
        /// 绑定的默认体检明细
        /// </summary>
        internal DataTable m_dtDefaultItem = null;
        /// <summary>
        /// 检查类型List
        /// </summary>
        internal List<clsCheckSchemeType_VO> m_lstCheckSchemeType = null;
        /// <summary>
        /// 临时被删检查类型Id
        /// </summary>
        internal int m_intTempCheckTypeId = -1;
        /// <summary>
        /// 要删除的自定义检查类型和检查项目关联表的SeqId
        /// </summary>
        internal List<Int64> m_lstDelSeqid = null;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_objView"></param>
        public clsCtl_CustomCheckType(ctlcustomCheckType p_objView)
        {
            // The view must be set before the loaders run, because each loader writes straight
            // into the view's controls.
            m_objView = p_objView;
            m_objDomain = new clsDcl_CustomCheckType();
            // Loading the items only fills the list; no checkbox is ticked until a type is
            // selected through m_mthSetDefaultSelect. m_mthGetCustomDefaultCheckItem must run
            // before m_mthAddNew or m_mthSetDefaultSelect, which both clone m_dtDefaultItemAll.
            m_mthGetCheckItem();
            m_mthGetCustomDefaultCheckItem();
            m_mthGetCheckSchemeType();
            m_mthGetCheckItemType();
            // Created last and cleared on each new type, so it only holds deletions for the type
            // being edited.
            m_lstDelSeqid = new List<Int64>();
        }

        /// <summary>
        /// 获取检查类型
        /// </summary>
        internal void m_mthGetCheckSchemeType()
        {
            clsCheckSchemeType_VO[] objTyprArr = null;
            // Any positive return counts as success. The out array may still be null or empty, in
            // which case the list ends up cleared and the view is emptied.
            if (m_objDomain.m_lngGetCheckType(out objTyprArr) > 0)
            {
                // Created lazily and cleared rather than replaced, so later reloads reuse the same
                // list instance.
                if (m_lstCheckSchemeType == null)
                    m_lstCheckSchemeType = new List<clsCheckSchemeType_VO>();
                m_lstCheckSchemeType.Clear();
                if (objTyprArr != null && objTyprArr.Length > 0)
                    m_lstCheckSchemeType.AddRange(objTyprArr);
                m_mthShowLstToView(m_objView.m_lstCheckType, m_lstCheckSchemeType);
            }
            else
            {
                // On failure the existing list and view are left as they were.
                MessageBox.Show("获取体检类型失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置体检类型List
        /// </summary>
        /// <param name="p_ListView"></param>
        internal void m_mthShowLstToView(ListView p_ListView, List<clsCheckSchemeType_VO> p_objList)
        {
            try
            {
                if (p_ListView == null)
                    return;
                // BeginUpdate suspends repainting while the items are rebuilt, and the finally
                // block ends it.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    p_ListView.EndUpdate();
                    return;
                }
                clsCheckSchemeType_VO objRecord = null;
                // The items are built into an array first and added with one AddRange call instead
                // of one Add per record.
                ListViewItem[] objItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    objRecord = p_objList[i];
                    objItemArr[i] = new ListViewItem(objRecord.m_strCheckTypeName_vchr);
                    // The item key is the check type code, and Tag keeps the whole VO;
                    // m_mthSetDefaultSelect reads the VO back from Tag.
                    objItemArr[i].Name = objRecord.m_strCheckType_chr;
                    objItemArr[i].Tag = objRecord;
                }
                p_ListView.Items.AddRange(objItemArr);
            }
            catch (Exception err_Exception)
            {
                // Errors are shown to the user and not rethrown, so callers carry on after a
                // failed redraw.
                MessageBox.Show(err_Exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// 获取体检项目
        /// </summary>
        internal void m_mthGetCheckItem()
        {
            clsPECheckItem_VO[] _objCheckItemArr = null;
            if (m_objDomain.m_lngGetCheckItem(out _objCheckItemArr) > 0)
            {
                // Unlike the check type loader, an empty result leaves m_lstItem and the list view
                // unchanged, and m_lstItem can stay null.
                if (_objCheckItemArr != null && _objCheckItemArr.Length > 0)
                {
                    if (m_lstItem == null)
                        m_lstItem = new List<clsPECheckItem_VO>();
                    m_lstItem.Clear();
                    m_lstItem.AddRange(_objCheckItemArr);
                    m_mthShowCheckItem(m_objView.m_lsvCheckItem, m_lstItem);
                }
            }
            else
            {
                MessageBox.Show("获取体检项目失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 根据检查项目类型过滤检查项目
        /// </summary>
        /// <param name="p_intSelectedIndex"></param>
        internal void m_mthSetCheckItemByTypeID(int p_intSelectedIndex, string p_strTypeID)
        {
            // With no catalogue loaded, nothing is filtered and the list view is not touched.
            if (m_lstItem == null || m_lstItem.Count <= 0)
                return;
            m_objView.m_lsvCheckItem.Items.Clear();
            // Index 0 shows the whole catalogue. Any other index keeps only items whose
            // m_strItemClassID_vchr equals p_strTypeID, compared as exact strings.
            if (p_intSelectedIndex == 0)
                m_mthShowCheckItem(m_objView.m_lsvCheckItem, m_lstItem);
            else
            {
                List<clsPECheckItem_VO> lst = new List<clsPECheckItem_VO>();
                clsPECheckItem_VO objVO;
                for (int i = 0; i < m_lstItem.Count; i++)
                {
                    objVO = m_lstItem[i];
                    if (objVO.m_strItemClassID_vchr == p_strTypeID)
                        lst.Add(objVO);
                }
                m_mthShowCheckItem(m_objView.m_lsvCheckItem, lst);
            }
            // Rebuilding the list creates new items with no ticks, so the ticks are applied again
            // from m_dtDefaultItem.
            m_mthSetChecked(m_objView.m_lsvCheckItem);
        }
        /// <summary>
        /// 设置List
        /// </summary>
        /// <param name="p_ListView"></param>
        internal void m_mthShowCheckItem(ListView p_ListView, List<clsPECheckItem_VO> p_objList)
        {
            try
            {
                if (p_ListView == null)
                    return;

                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();

                if (p_objList == null || p_objList.Count <= 0)
                {
                    p_ListView.EndUpdate();
                    return;
                }

                clsPECheckItem_VO objRecord = null;
                ListViewItem[] objItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    objRecord = p_objList[i];
                    // Each row shows two columns, the item name and then the remark.
                    objItemArr[i] = new ListViewItem(new string[] { objRecord.m_strItemName_vchr, objRecord.m_strItemRemark_vchr });
                    // The key is the item id, which m_mthSetChecked and m_mthDelDefaultItem look
                    // up with Items.Find against the itemid_int values of the default table.
                    objItemArr[i].Name = objRecord.m_strItemId_vchr;
                    objItemArr[i].Tag = objRecord;
                }
                p_ListView.Items.AddRange(objItemArr);
            }
            catch (Exception err_Exception)
            {
                MessageBox.Show(err_Exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// 获取用户自定义体检类型对应体检项目
        /// </summary>
        internal void m_mthGetCustomDefaultCheckItem()
        {
            // The domain call fills m_dtDefaultItemAll directly through the out parameter,
            // replacing whatever table was there.
            if (m_objDomain.m_lngGetCustomDefaultCheckItem(out m_dtDefaultItemAll) > 0)
            {
                if(m_dtDefaultItemAll != null)
                    m_dtDefaultItem = m_dtDefaultItemAll.Clone();
            }
            else
            {
                MessageBox.Show("获取用户自定义体检类型对应检查项目失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 据检查类型选择明细
        /// </summary>
        /// <param name="p_intSelectIndex"></param>
        internal void m_mthSetDefaultSelect(int p_intSelectIndex)
        {
            // When no types exist, the grid is bound to a fresh empty table with the same columns.
            if (m_lstCheckSchemeType == null || m_lstCheckSchemeType.Count <= 0)
            {
                m_dtDefaultItem = m_dtDefaultItemAll.Clone();
                m_objView.m_dgvDetail.DataSource = m_dtDefaultItem;
                return;
            }
            // p_intSelectIndex must be a valid index into the type list view.
            m_objView.m_lstCheckType.Items[p_intSelectIndex].Selected = true;
            clsCheckSchemeType_VO _objVO = m_objView.m_lstCheckType.Items[p_intSelectIndex].Tag as clsCheckSchemeType_VO;
            // The VO stored in the item's Tag is what the view loads into its editing fields.
            m_objView.m_mthSetView(_objVO);
            // The filter is an exact match on the type code. For a code A1 the filter is
            // checktype_chr = 'A1'. The filter stays set on m_dtDefaultItemAll's DefaultView after
            // this method returns.
            m_dtDefaultItemAll.DefaultView.RowFilter = "checktype_chr = '" + _objVO.m_strCheckType_chr + "'";
            // ToTable builds a new table from the filtered rows, so grid edits do not reach
            // m_dtDefaultItemAll until m_mthSave mirrors them.
            m_dtDefaultItem = m_dtDefaultItemAll.DefaultView.ToTable();
            m_objView.m_dgvDetail.DataSource = m_dtDefaultItem;
            m_mthSetChecked(m_objView.m_lsvCheckItem);
            // Accepting changes marks every loaded row Unchanged, so the GetChanges calls in
            // m_mthSave see only edits made after this selection.
            m_dtDefaultItem.AcceptChanges();
        }
        /// <summary>
        /// 设置体检项目UnChecked
        /// </summary>
        /// <param name="p_lsv"></param>
        internal void m_mthSetUnChecked(ListView p_lsv)
        {
            if (p_lsv == null || p_lsv.Items.Count <= 0)
                return;
            // The flag is held true for the whole loop and reset afterwards, so the view can skip
            // its own check-change handling for these changes made by code.
            m_objView.m_blnIsIgnoreCheckChangeed = true;
            for (int i = 0; i < p_lsv.Items.Count; i++)
            {
                p_lsv.Items[i].Checked = false;
            }
            m_objView.m_blnIsIgnoreCheckChangeed = false;
        }
        /// <summary>
        /// 根据绑定的自定义体检类型对应项目，设置体检项目Checked
        /// </summary>
        /// <param name="p_lsv"></param>
        internal void m_mthSetChecked(ListView p_lsv)
        {
            if (p_lsv == null || p_lsv.Items.Count <= 0)
                return;
            // m_mthSetUnChecked resets the flag to false when it finishes, which is why the flag
            // is raised again on the next line.
            m_mthSetUnChecked(p_lsv);
            m_objView.m_blnIsIgnoreCheckChangeed = true;
            if (m_dtDefaultItem != null && m_dtDefaultItem.Rows.Count > 0)
            {
                ListViewItem[] objSelect = null;
                string _strCheckItemId = null;
                for (int j = 0; j < m_dtDefaultItem.Rows.Count; j++)
                {
                    // Rows marked Deleted are skipped because their current values cannot be read.
                    if (m_dtDefaultItem.Rows[j].RowState == DataRowState.Deleted)
                        continue;
                    _strCheckItemId = m_dtDefaultItem.Rows[j]["itemid_int"].ToString();
                    // Items hidden by the category filter are not in the list and are not found.
                    // An id that matches more than one item is ignored too.
                    objSelect = p_lsv.Items.Find(_strCheckItemId, false);
                    if (objSelect != null && objSelect.Length == 1)
                    {
                        objSelect[0].Checked = true;
                    }
                }
            }
            m_objView.m_blnIsIgnoreCheckChangeed = false;
        }
        /// <summary>
        /// 新增检查类型
        /// </summary>
        internal void m_mthAddNew()
        {
            // m_mthSave treats the edit as a new type when m_txtTypeName.Tag is null.
            m_objView.m_mthClearView();
            if (m_dtDefaultItem == null)
                m_dtDefaultItem = m_dtDefaultItemAll.Clone();
            // Clearing the rows and then accepting leaves an empty table with no pending changes,
            // so only rows added after this point count as Added when saving.
            m_dtDefaultItem.Rows.Clear();
            m_dtDefaultItem.AcceptChanges();
            m_objView.m_dgvDetail.DataSource = m_dtDefaultItem;
            m_mthSetUnChecked(m_objView.m_lsvCheckItem);
            // Deletions queued for the previously selected type are dropped.
            m_lstDelSeqid.Clear();
        }
        /// <summary>
        /// 添加新的用户自定义默认体检项目
        /// </summary>
        /// <param name="p_strCheckType"></param>
        /// <param name="p_strItemId"></param>
        /// <param name="p_strCheckTypeName"></param>
        /// <param name="p_strItemName"></param>
        internal void m_mthAddNewDefault(Int64 p_lngSeqId, string p_strCheckType, string p_strItemId, string p_strCheckTypeName, string p_strItemName)
        {
            if (m_dtDefaultItem == null)
                m_dtDefaultItem = m_dtDefaultItemAll.Clone();
            // The new row enters the table in the Added state. That state is what m_mthSave picks
            // up to insert it, and m_mthDelDefault treats a seq id of -1 as a row not yet saved.
            DataRow dtRow = m_dtDefaultItem.NewRow();
            dtRow["seqid_int"] = p_lngSeqId;
            dtRow["checktype_chr"] = p_strCheckType;
            dtRow["itemid_int"] = p_strItemId;
            // The print order goes one past the current row count. With 3 rows the new row gets 4.
            // Rows.Count still includes rows marked Deleted since the last AcceptChanges.
            dtRow["printorder_int"] = m_dtDefaultItem.Rows.Count + 1;
            dtRow["checktypename_vchr"] = p_strCheckTypeName;
            dtRow["itemname_vchr"] = p_strItemName;
            m_dtDefaultItem.Rows.Add(dtRow);
        }
        /// <summary>
        /// 删除用户自定义默认体检项目
        /// </summary>
        /// <param name="p_strItemId"></param>
        internal void m_mthDelDefault(string p_strItemId)
        {
            // The item id is placed unquoted into the filter expression, so it must be a numeric
            // string. Select without a row state skips rows already marked Deleted.
            DataRow[] dtRowArr = m_dtDefaultItem.Select("itemid_int = " + p_strItemId);
            if (dtRowArr != null && dtRowArr.Length == 1)
            {
                // The remaining rows are renumbered through the bound grid before the row goes,
                // and an empty print order counts as 0. For example, removing order 2 from 1, 2,
                // 3, 4 turns 3 and 4 into 2 and 3.
                m_mthChangePrintOrder(dtRowArr[0]["printorder_int"].ToString() == string.Empty ? 0 : Convert.ToInt32(dtRowArr[0]["printorder_int"]), m_objView.m_dgvDetail);
                Int64 _lngSeqid = Convert.ToInt64(dtRowArr[0]["seqid_int"].ToString());

                // A seq id of -1 marks a row added in this session. Deleting an Added row removes
                // it from the table outright.
                if (_lngSeqid == -1)
                {   //删除没通过DCL插入数据库的记录
                    dtRowArr[0].Delete();
                }
                else if (_lngSeqid > 0)
                {
                    // A positive seq id is a stored row. It is queued so that m_mthSave can delete
                    // it in the store, and it is marked Deleted here. A seq id of 0 or any other
                    // negative value is left untouched.
                    if (m_lstDelSeqid == null)
                        m_lstDelSeqid = new List<Int64>();
                    m_lstDelSeqid.Add(_lngSeqid);
                    dtRowArr[0].Delete();
                }
            }
        }
        /// <summary>
        /// 根据删除的项目的打印顺序改变剩余项目的打印顺序
        /// </summary>
        /// <param name="p_intOrder"></param>
        /// <param name="m_dgv"></param>
        internal void m_mthChangePrintOrder(int p_intOrder, DataGridView m_dgv)
        {
            if (m_dgv == null || m_dgv.Rows.Count <= 0)
                return;
            int t = 0;
            for (int i = 0; i < m_dgv.Rows.Count; i++)
            {
                // Reads the print order column by name, treating an empty cell as 0. Only values
                // greater than p_intOrder are lowered by one.
                t = m_dgv.Rows[i].Cells["m_colDePrintOrder"].Value.ToString() == string.Empty ? 0 : Convert.ToInt32(m_dgv.Rows[i].Cells["m_colDePrintOrder"].Value);
                if (t > p_intOrder)
                {
                    m_dgv.Rows[i].Cells["m_colDePrintOrder"].Value = t - 1;
                }
            }
        }
        /// <summary>
        /// 保存检查类型和默认的体检项目
        /// </summary>
        internal void m_mthSave()
        {
            // A null Tag means the type has not been saved yet. Otherwise Tag holds the VO as it
            // was loaded, which is compared with the edited values further down.
            if (m_objView.m_txtTypeName.Tag == null)
            {   //新增
                clsCheckSchemeType_VO VO_Record = new clsCheckSchemeType_VO();
                m_objView.m_mthGetVOFromView(ref VO_Record);
                // The domain call returns the new type code through the out parameter, writing it
                // straight into the VO.
                if (m_objDomain.m_lngSaveCheckType(VO_Record, out VO_Record.m_strCheckType_chr) <= 0)
                {
                    MessageBox.Show("保存失败！");
                    return;
                }
                m_objView.m_mthSetView(VO_Record);
                // The new type is appended and the list is redrawn, so list view indexes still
                // match m_lstCheckSchemeType.
                m_lstCheckSchemeType.Add(VO_Record);
                m_mthShowLstToView(m_objView.m_lstCheckType, m_lstCheckSchemeType);
                // GetChanges returns a copy holding only the Added rows. These rows were created
                // before the type had a code, so each one is sent with the new code.
                DataTable dtChanges = m_dtDefaultItem.GetChanges(DataRowState.Added);
                //保存用户自定义默认体检项目
                if (dtChanges != null && dtChanges.Rows.Count > 0)
                {
                    clsCustomDefaultCheckItem[] objArrDefItem = new clsCustomDefaultCheckItem[dtChanges.Rows.Count];
                    clsCustomDefaultCheckItem objDefItem = null;
                    DataRow dtRow = null;
                    for (int i = 0; i < objArrDefItem.Length; i++)
                    {
                        dtRow = dtChanges.Rows[i];
                        objDefItem = new clsCustomDefaultCheckItem();
                        objDefItem.m_strCheckType_chr = VO_Record.m_strCheckType_chr;
                        objDefItem.m_strItemId_chr = dtRow["itemid_int"].ToString();
                        objDefItem.m_intPrintOrder_int = Convert.ToInt32(dtRow["printorder_int"]);
                        objArrDefItem[i] = objDefItem;
                    }
                    long[] _lngArrSeqid = null;
                    // Seq ids come back in the same order as the array sent, and they are written
                    // back to the rows of dtChanges by index.
                    if (m_objDomain.m_lngSaveCustomDefItemByArr(objArrDefItem, out _lngArrSeqid) <= 0)
                    {
                        MessageBox.Show("保存失败！");
                        return;
                    }
                    if (_lngArrSeqid != null && _lngArrSeqid.Length > 0)
                    {
                        for (int i = 0; i < _lngArrSeqid.Length; i++)
                        {
                            dtChanges.Rows[i]["seqid_int"] = _lngArrSeqid[i];
                            dtChanges.Rows[i]["checktype_chr"] = VO_Record.m_strCheckType_chr;
                        }
                    }
                    // Merging with preserveChanges true adds the saved rows, which now have real
                    // seq ids and the type code, to the full table.
                    m_dtDefaultItemAll.Merge(dtChanges, true);
                }
                // This index also points into the list view, because the view was built from
                // m_lstCheckSchemeType in the same order.
                int intIndex = m_intFindCheckTypeIndex(VO_Record.m_strCheckType_chr);
                if (intIndex >= 0)
                    m_objView.m_lstCheckType.Items[intIndex].Selected = true;
                // The full table is accepted and filtered again, so the grid table is rebuilt from
                // it with every row Unchanged.
                m_dtDefaultItemAll.AcceptChanges();
                m_dtDefaultItemAll.DefaultView.RowFilter = "checktype_chr = '" + VO_Record.m_strCheckType_chr + "'";
                m_dtDefaultItem = m_dtDefaultItemAll.DefaultView.ToTable();
                m_dtDefaultItem.AcceptChanges();
                m_objView.m_dgvDetail.DataSource = m_dtDefaultItem;
                m_mthSetChecked(m_objView.m_lsvCheckItem);
                MessageBox.Show("保存成功！");
            }
            else
            {   //修改
                //删除
                if (m_lstDelSeqid != null && m_lstDelSeqid.Count > 0)
                {
                    long _lngCount = m_objDomain.m_lngDelCustomDefaultCheckItem(m_lstDelSeqid.ToArray());
                    if (_lngCount <= 0)
                    {
                        MessageBox.Show("保存失败！");
                        return; 
                    }
                    // The same rows are marked Deleted in the full table so it matches the store
                    // without a reload.
                    m_mthDelFromDefaultItemAll(m_lstDelSeqid.ToArray()); //直接在内存中删除已经DEL的项目
                }
                // The queue is cleared here, after the deletions have been sent.
                m_lstDelSeqid.Clear();
                //修改检查类型
                clsCheckSchemeType_VO VO_Record = new clsCheckSchemeType_VO();
                m_objView.m_mthGetVOFromView(ref VO_Record);
                // The type record is written only if the values read from the view differ from the
                // VO held in Tag.
                if(!VO_Record.m_mthEquals(m_objView.m_txtTypeName.Tag as clsCheckSchemeType_VO))
                {
                    if (m_objDomain.m_lngUpdateCheckType(VO_Record) <= 0)
                    {
                        MessageBox.Show("保存失败！");
                        return;
                    }
                    m_objView.m_mthSetView(VO_Record);
                    // The updated VO replaces the entry with the same code, so its position in the
                    // list stays the same.
                    m_mthAddToCheckTypeList(VO_Record);
                    m_mthShowLstToView(m_objView.m_lstCheckType, m_lstCheckSchemeType);
                }

                //新增
                DataTable dtChanges = m_dtDefaultItem.GetChanges(DataRowState.Added);
                //保存用户自定义默认体检项目
                if (dtChanges != null && dtChanges.Rows.Count > 0)
                {
                    clsCustomDefaultCheckItem[] objArrDefItem = new clsCustomDefaultCheckItem[dtChanges.Rows.Count];
                    clsCustomDefaultCheckItem objDefItem = null;
                    DataRow dtRow = null;
                    for (int i = 0; i < objArrDefItem.Length; i++)
                    {
                        dtRow = dtChanges.Rows[i];
                        objDefItem = new clsCustomDefaultCheckItem();
                        objDefItem.m_strCheckType_chr = VO_Record.m_strCheckType_chr;
                        objDefItem.m_strItemId_chr = dtRow["itemid_int"].ToString();
                        objDefItem.m_intPrintOrder_int = Convert.ToInt32(dtRow["printorder_int"]);
                        objArrDefItem[i] = objDefItem;
                    }
                    long[] _lngArrSeqid = null;
                    if (m_objDomain.m_lngSaveCustomDefItemByArr(objArrDefItem, out _lngArrSeqid) <= 0)
                    {
                        MessageBox.Show("保存失败！");
                        return;
                    }
                    if (_lngArrSeqid != null && _lngArrSeqid.Length > 0)
                    {
                        for (int i = 0; i < _lngArrSeqid.Length; i++)
                        {
                            dtChanges.Rows[i]["seqid_int"] = (_lngArrSeqid[i]);
                        }
                    }
                    m_dtDefaultItemAll.Merge(dtChanges, true);
                    // The just-inserted rows in m_dtDefaultItem become Unchanged. Their new seq
                    // ids went only into the dtChanges copy, and the grid table is rebuilt from
                    // m_dtDefaultItemAll further down.
                    foreach (DataRow objInsertedRow in m_dtDefaultItem.Select("", "", DataViewRowState.Added))
                    {
                        objInsertedRow.AcceptChanges();
                    }
                }
                //修改 修改打印顺序 修改检查类型名称
                dtChanges = m_dtDefaultItem.GetChanges(DataRowState.Modified);
                if (dtChanges != null && dtChanges.Rows.Count > 0)
                {
                    clsCustomDefaultCheckItem[] objArrDefItem = new clsCustomDefaultCheckItem[dtChanges.Rows.Count];
                    clsCustomDefaultCheckItem objDefItem = null;
                    DataRow dtRow = null;
                    for (int i = 0; i < objArrDefItem.Length; i++)
                    {
                        dtRow = dtChanges.Rows[i];
                        objDefItem = new clsCustomDefaultCheckItem();
                        objDefItem.m_strCheckType_chr = VO_Record.m_strCheckType_chr;
                        objDefItem.m_strItemId_chr = dtRow["itemid_int"].ToString();
                        objDefItem.m_intPrintOrder_int = Convert.ToInt32(dtRow["printorder_int"]);
                        // For an update the seq id is sent along, so each stored record can be
                        // matched.
                        objDefItem.m_lngSeqId = Convert.ToInt64(dtRow["seqid_int"]);
                        objArrDefItem[i] = objDefItem;
                    }
                    if (m_objDomain.m_lngUpdateCustomDefItemByArr(objArrDefItem) <= 0)
                    {
                        MessageBox.Show("保存失败！");
                        return;
                    }
                    Int64 lngSeqId = 0;
                    for (int i = 0; i < dtChanges.Rows.Count; i++)
                    {
                        lngSeqId = Convert.ToInt64(dtChanges.Rows[i]["seqid_int"]);
                        // Only the print order and the type name are copied into the matching row
                        // of the full table. A seq id with zero or several matches is skipped.
                        DataRow []dtArr = m_dtDefaultItemAll.Select("seqid_int = " + lngSeqId.ToString());
                        if (dtArr != null && dtArr.Length == 1)
                        {
                            dtArr[0]["printorder_int"] = dtChanges.Rows[i]["printorder_int"];
                            dtArr[0]["checktypename_vchr"] = dtChanges.Rows[i]["checktypename_vchr"];
                        }
                    }
                }



                int intIndex = m_intFindCheckTypeIndex(VO_Record.m_strCheckType_chr);
                if (intIndex >= 0)
                    m_objView.m_lstCheckType.Items[intIndex].Selected = true;
                m_dtDefaultItemAll.AcceptChanges();
                m_dtDefaultItemAll.DefaultView.RowFilter = "checktype_chr = '" + VO_Record.m_strCheckType_chr + "'";
                m_dtDefaultItem = m_dtDefaultItemAll.DefaultView.ToTable();
                m_dtDefaultItem.AcceptChanges();
                m_objView.m_dgvDetail.DataSource = m_dtDefaultItem;
                m_mthSetChecked(m_objView.m_lsvCheckItem);
                MessageBox.Show("保存成功！");
            }
            // After either branch completes, the full table is cleared and reloaded from the
            // store, and the grid is rebuilt for the selected type. The earlier returns on failure
            // skip this step.
            m_dtDefaultItemAll.Clear();
            m_mthGetCustomDefaultCheckItem();
            // SelectedIndices[0] needs a type to be selected, which the lines above do when the
            // saved code is found in the list.
            m_mthSetDefaultSelect(m_objView.m_lstCheckType.SelectedIndices[0]);

        }
        /// <summary>
        /// 在检查类型List中寻找检查类型Id对应的Index
        /// </summary>
        /// <param name="p_strCheckTypeId"></param>
        /// <returns></returns>
        internal int m_intFindCheckTypeIndex(string p_strCheckTypeId)
        {
            // Returns -1 for a null or empty id, an empty list or no match. Otherwise it returns
            // the first index whose code equals the id exactly.
            if (string.IsNullOrEmpty(p_strCheckTypeId))
                return -1;
            if (m_lstCheckSchemeType == null || m_lstCheckSchemeType.Count <= 0)
                return -1;
            for (int i = 0; i < m_lstCheckSchemeType.Count; i++)
            {
                if (m_lstCheckSchemeType[i].m_strCheckType_chr == p_strCheckTypeId)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// 添加检查类型到检查类型List
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthAddToCheckTypeList(clsCheckSchemeType_VO p_objRecord)
        {
            int intIndex = m_intFindCheckTypeIndex(p_objRecord.m_strCheckType_chr);
            // An existing code is replaced in place so the list order is kept. An unknown code is
            // appended.
            if (intIndex >= 0 && intIndex < m_lstCheckSchemeType.Count)
            {
                m_lstCheckSchemeType[intIndex] = p_objRecord;
            }
            else
            {
                m_lstCheckSchemeType.Add(p_objRecord);
            }
        }
        /// <summary>
        /// 删除用户自定义默认项目
        /// </summary>
        /// <param name="p_intRowIndex"></param>
        internal void m_mthDelDefaultItem(int p_intRowIndex)
        {
            // The item id and seq id are read from the grid row by column name. TryParse leaves
            // the seq id at 0 if the cell is not a number.
            string _strItemId = m_objView.m_dgvDetail.Rows[p_intRowIndex].Cells["m_colItemId_chr"].Value.ToString();
            Int64 _lngSeqId = 0;
            Int64.TryParse(m_objView.m_dgvDetail.Rows[p_intRowIndex].Cells["colSeqId_int"].Value.ToString(), out _lngSeqId);
            Int64[] _lngIdArr = new Int64[] { _lngSeqId };
            // Unlike m_mthDelDefault, this deletes the record in the store right away instead of
            // queuing it for m_mthSave.
            long _lngCount = m_objDomain.m_lngDelCustomDefaultCheckItem(_lngIdArr);
            m_objView.m_dgvDetail.Rows.RemoveAt(p_intRowIndex);
            // The list view item is found by Name, so an item hidden by the category filter
            // matches nothing and is left alone.
            ListViewItem[] _objItemArr = m_objView.m_lsvCheckItem.Items.Find(_strItemId, false);
            if (_objItemArr != null && _objItemArr.Length == 1)
            {
                _objItemArr[0].Checked = false;
            }
            if (m_objView.m_dgvDetail.Rows.Count > 0)
            {
                // The current cell moves to the previous row, or to row 0 if the deleted row was
                // first. Deleting row 3 moves it to row 2, and deleting row 0 keeps it at 0.
                p_intRowIndex--;
                if (p_intRowIndex < 0)
                {
                    p_intRowIndex = 0;
                }
                m_objView.m_dgvDetail.CurrentCell = m_objView.m_dgvDetail[m_objView.m_dgvDetail.CurrentCell.ColumnIndex, p_intRowIndex];
            }
            else
            {
                // With no rows left, no cell is current.
                m_objView.m_dgvDetail.CurrentCell = null;
            }
        }
        /// <summary>
        /// 在检查项目List中寻找检查项目Id对应的Index
        /// </summary>
        /// <param name="p_strItemId"></param>
        /// <returns></returns>
        internal int m_mthFindItemIndex(string p_strItemId)
        {
            // Returns the first catalogue index whose item id matches exactly, or -1 when the
            // catalogue is empty, the id is empty, or nothing matches.
            if (m_lstItem == null || m_lstItem.Count <= 0)
                return -1;
            if (string.IsNullOrEmpty(p_strItemId))
                return -1;
            for (int i = 0; i < m_lstItem.Count; i++)
            {
                if (m_lstItem[i].m_strItemId_vchr == p_strItemId)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// 用户自定义默认项目
        /// </summary>
        /// <param name="p_lngSeqIdArr"></param>
        internal void m_mthDelFromDefaultItemAll(Int64[] p_lngSeqIdArr)
        {
            // Each seq id marks its single matching row Deleted, and ids with no match or several
            // matches are ignored. The rows stay in the table until AcceptChanges in m_mthSave.
            for (int i = 0; i < p_lngSeqIdArr.Length; i++)
            {
                DataRow[] dtArr = m_dtDefaultItemAll.Select("seqid_int = " + p_lngSeqIdArr[i].ToString());
                if (dtArr != null && dtArr.Length == 1)
                {
                    dtArr[0].Delete();
                }
            }
        }
        /// <summary>
        /// 获取体检项目类型
        /// </summary>
        internal void m_mthGetCheckItemType()
        {
            clsCheckItemType_VO[] _objArr;
            if (m_objDomain.m_lngGetCheckItemType(out _objArr) > 0)
            {
                if (_objArr != null && _objArr.Length > 0)
                {
                    // DisplayMember and ValueMember name properties of clsCheckItemType_VO. An
                    // empty result leaves the combo box as it was.
                    m_objView.m_cboCheckItemType.DataSource = _objArr;
                    m_objView.m_cboCheckItemType.DisplayMember = "M_strCheckItemTypeName";
                    m_objView.m_cboCheckItemType.ValueMember = "M_strCheckItemTypeID";
                }
            }
            else
            {
                MessageBox.Show("获取体检项目类型失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
