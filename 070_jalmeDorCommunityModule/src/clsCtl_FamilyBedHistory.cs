/*
 * Controller for the family-bed-history form. It loads records into m_lstRecord, mirrors that list
 * into the view's ListView, and adds, modifies or deletes records through the domain object. After
 * every successful change the whole ListView is rebuilt from m_lstRecord rather than patched. The
 * view's m_dtpDate1.Tag holds the record being edited: when it is set, a save modifies that
 * record, and when it is null, a save adds a new record and then stores it there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    #region Collapsed Code

    internal class clsCtl_FamilyBedHistory : clsController_Base
    {
        private frmFamilyBedHistory m_objView;  //视图
        private clsDcl_FamilyBedHistory m_objDomain;     //数据层

        internal clsCheckUpRecord_VO m_objCheckUpRecord;
        /// <summary>
        /// Created on the first load or add; records are found in it by sequence id, not by
        /// ListView position.
        /// </summary>
        internal List<clsFamilyBedHistory_VO> m_lstRecord; //家庭病床史记录

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmFamilyBedHistory)frmMDI_Child_Base_in;
        }

        #region 构造器
        /// <summary>
        /// 无参构造器
        /// </summary>
        public clsCtl_FamilyBedHistory()
        {
            m_objDomain = new clsDcl_FamilyBedHistory();
            m_objCheckUpRecord = null;
        }
        #endregion

        #region 业务方法

        /// <summary>
        /// Searches the list linearly by sequence id and returns -1 for a null or empty list or
        /// when no record matches.
        /// </summary>
        internal int m_intFindListIndex(List<clsFamilyBedHistory_VO> p_objList, long p_lngSeqId)
        {
            if (p_objList == null || !(p_objList.Count > 0)) return -1;

            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }

            return -1;
        }

        internal void m_mthShowToListView(List<clsFamilyBedHistory_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;

                // BeginUpdate suspends redrawing while the items are replaced, and the finally
                // block ends it.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }

                clsFamilyBedHistory_VO objTopRow;
                // All items are built into an array first and then added in a single AddRange
                // call.
                ListViewItem[] itemsArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    objTopRow = p_objList[i];
                    // The columns in order are creation date, deletion date, reason,
                    // m_strHJALRIRIANAME_VCHR and inpatient id, with both dates written as
                    // yyyy-MM-dd.
                    itemsArr[i] = new ListViewItem(new string[]{objTopRow.m_dtmCREATEBEDDATE_DAT.ToString("yyyy-MM-dd") ,
                                                                objTopRow.m_dtmDELETEBEDDATE_DAT.ToString("yyyy-MM-dd"),
                                                                objTopRow.m_strREASON_VCHR,
                                                                objTopRow.m_strHJALRIRIANAME_VCHR,
                                                                objTopRow.m_strINPATIENTID_VCHR});

                    // Tag carries the VO and Name carries the sequence id as a string, so an item
                    // can be looked up by key or mapped back to its record.
                    itemsArr[i].Tag = objTopRow;
                    itemsArr[i].Name = objTopRow.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(itemsArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        #region 查询居民家庭病床史
        /// <summary>
        /// 查询居民家庭病床史
        /// </summary>
        /// <param name="p_lngMainSeqID">家庭病床史</param>
        internal void m_mthGetFamilyBedHistoryRecord(long p_lngMainSeqID)
        {

            clsFamilyBedHistory_VO[] objVOArr = null;
            if (m_objDomain.m_lngGetFamilyBedHistoryRecords(p_lngMainSeqID, out objVOArr) > 0)
            {
                // An empty result leaves m_lstRecord and the ListView showing whatever they held
                // before.
                if (objVOArr != null && objVOArr.Length != 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsFamilyBedHistory_VO>();
                    // Clearing first means this load replaces the records of any earlier load
                    // instead of appending to them.
                    m_lstRecord.Clear();
                    m_lstRecord.AddRange(objVOArr);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvFamilyBedHistory);
                }
            }
            else
            {
                MessageBox.Show("获取居民家庭病床史失败！", "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 保存家庭病床史记录
        /// <summary>
        /// 保存家庭病床史记录
        /// </summary>
        internal void m_mthFamilyBedHistoryRecordSave()
        {
            clsFamilyBedHistory_VO objRecord = new clsFamilyBedHistory_VO();
            m_objView.m_mthGetFamilyBedHistory(ref objRecord);
            // A non-null Tag means the form is editing an existing record.
            if (m_objView.m_dtpDate1.Tag != null)
            {
                clsFamilyBedHistory_VO objRecorgOk = m_objView.m_dtpDate1.Tag as clsFamilyBedHistory_VO;
                // The edited VO takes the stored record's sequence id, so the equality check and
                // the update both refer to that record.
                objRecord.m_lngSEQID_INT = objRecorgOk.m_lngSEQID_INT;
                // If nothing changed, the method returns silently without saving or showing a
                // message.
                if (objRecorgOk.m_mthEquals(objRecord)) return;

                if (m_objDomain.m_lngModifyFamilyBedHistory(objRecord) > 0)
                {
                    int intFindIndex = m_intFindListIndex(m_lstRecord, objRecord.m_lngSEQID_INT);
                    // The list copy is replaced only if the id is found; the Tag then points at
                    // the new VO, so later saves compare against it.
                    if (intFindIndex >= 0) m_lstRecord[intFindIndex] = objRecord;
                    m_objView.m_dtpDate1.Tag = objRecord;

                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvFamilyBedHistory);
                    MessageBox.Show("保存成功！", "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // On the add path, the domain writes the new sequence id straight into the VO.
                if (m_objDomain.m_lngAddFamilyBedHistory(objRecord, out objRecord.m_lngSEQID_INT) > 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsFamilyBedHistory_VO>();
                    m_lstRecord.Add(objRecord);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvFamilyBedHistory);
                    // Storing the added record in the Tag switches the form to edit mode, so a
                    // second save modifies this record instead of adding it again.
                    m_objView.m_dtpDate1.Tag = objRecord;

                    MessageBox.Show("保存成功！", "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Reached only when the modify or add call returns zero or less.
            MessageBox.Show("保存失败！", "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        /// <summary>
        /// 删除家庭病床史记录
        /// </summary>
        /// <param name="p_lngSeqId">家庭病床史记录序列号</param>
        /// <param name="p_strDeleteDoctorID">修改人（操作者）</param>
        internal void m_mthFamilyBedHistoryRecordDel(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            // The local list and the ListView change only after the domain reports success, and
            // the ListView is rebuilt even if the id was not in the list.
            if (m_objDomain.m_lngDelFamilyBedHistory(p_lngSeqId, p_strDeleteDoctorID) > 0)
            {
                int intFindIndex = m_intFindListIndex(m_lstRecord, p_lngSeqId);
                if (intFindIndex >= 0) m_lstRecord.RemoveAt(intFindIndex);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvFamilyBedHistory);

                MessageBox.Show("删除成功！", "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
    #endregion
}
