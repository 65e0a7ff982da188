/*
 * Runs the resident blood-transfusion history screen. It loads one resident's records from
 * clsDcl_BloodHistoryRecord into m_lstRecord, redraws the ListView from that list, and saves or
 * deletes single records. Save uses the Tag on the transfusion reason box to choose between update
 * and insert. After a successful save, that Tag points at the saved record, so saving the same
 * form again updates it instead of adding another row. The view must be attached through
 * Set_GUI_Apperance before any of these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunityModule.Properties;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller between frmBloodHistoryRecord and clsDcl_BloodHistoryRecord; m_lstRecord is the
    /// list that every redraw reads.
    /// </summary>
    internal class clsCtl_BloodHistoryRecord : jalmeDor.Base.Gui.clsController_Base
    {
        #region 定义对像
        /// <summary>
        /// 界面
        /// </summary>
        private frmBloodHistoryRecord m_objView;
        /// <summary>
        /// 业务逻辑层
        /// </summary>
        private clsDcl_BloodHistoryRecord m_objDomain;
        #endregion

        #region 定义变量
        /// <summary>
        /// 居民基本信息
        /// </summary>
        internal clsInhabitantRecord_VO m_objInhabitant;
        /// <summary>
        /// 居民输血史
        /// </summary>
        internal List<clsBloodHistory_VO> m_lstRecord;
        #endregion

        #region  Apperance,获取过界面对像
        /// <param name="frmMDI_Child_Base_in"> a Form Base</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Throws InvalidCastException unless the form is frmBloodHistoryRecord.
            m_objView = (frmBloodHistoryRecord)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        public clsCtl_BloodHistoryRecord()
        {
            //初始化对像
            m_objDomain = new clsDcl_BloodHistoryRecord();

            // m_lstRecord is not created here; the load and add paths create it the first time
            // they need it.
            m_objInhabitant = null;

        }
        #endregion

        #region NumberMethod
        /// <summary>
        ///  查找列表中某一项的Index
        /// </summary>
        internal int m_intFindListIndex(List<clsBloodHistory_VO> p_objList, long p_lngSeqId)
        {
            // Returns -1 for a null or empty list, or when no record has the given sequence id;
            // otherwise it returns the first matching index.
            if (p_objList == null || !(p_objList.Count > 0)) return -1;
            for (int i = 0; i < p_objList.Count; ++i)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
        #region 更新输血史ListView
        /// <summary>
        /// 更新输血史ListView控件
        /// </summary>
        internal void m_mthShowToListView(List<clsBloodHistory_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate pairs with the EndUpdate in finally, so repainting resumes on the
                // early return and after an exception.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsBloodHistory_VO objValue;
                ListViewItem[] itm = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; ++i)
                {
                    objValue = p_objList[i];
                    // The view's city-standard flag picks the third column: a value of 1 shows the
                    // transfusion address, and any other value shows the remark.
                    if (m_objView.m_intCityStandard == 1)
                    {
                        itm[i] = new ListViewItem(new string[] { objValue.m_strBLOODREASON_VCHR, objValue.m_strBLOODDATE_DAT, objValue.m_strBLOODADDRESS_VCHR });
                    }
                    else
                    {
                        itm[i] = new ListViewItem(new string[] { objValue.m_strBLOODREASON_VCHR, objValue.m_strBLOODDATE_DAT, objValue.m_strREMARK_VCHR });
                    }
                    // Tag holds the record and Name holds its sequence id as text, for example
                    // "17" for id 17.
                    itm[i].Tag = objValue;
                    itm[i].Name = objValue.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(itm);
            }
            catch (Exception objE)
            {
                // Errors are shown in a message box and not rethrown.
                MessageBox.Show(objE.Message, "输血史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        #endregion
        #region 根据传进来的居民编码查询此居民的输血史
        /// <summary>
        /// 查询输血史
        /// </summary>
        internal void m_mthGetBloodHistoryRecord(string p_strInhabitantCode)
        {
            //查询输血
            clsBloodHistory_VO[] objBloodHistory_VO;
            // A positive result means the query ran. If it returned no rows, the existing list and
            // view are left unchanged; a failed query only shows an error.
            if (m_objDomain.m_lngGetBloodHistory(p_strInhabitantCode, out objBloodHistory_VO) > 0)
            {

                if (objBloodHistory_VO != null && objBloodHistory_VO.Length != 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsBloodHistory_VO>();
                    // The list is cleared and refilled, not appended to, so it holds exactly the
                    // records just fetched.
                    m_lstRecord.Clear();
                    m_lstRecord.AddRange(objBloodHistory_VO);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvBloodHistory);
                }
            }
            else
            {
                MessageBox.Show("获取居民输血史失败！", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region 保存输血史
        /// <summary>
        /// 保存输血史
        /// </summary>
        internal bool m_blnBloodHistoryRecordSave()
        {
            //创建对象
            clsBloodHistory_VO objValue = new clsBloodHistory_VO();

            //获取控件上的值
            m_objView.m_mthGetBloodHistory(ref objValue);           

            //修改
            if (m_objView.m_txtBloodReason.Tag  != null)
            {
                clsBloodHistory_VO objTemp = m_objView.m_txtBloodReason.Tag as clsBloodHistory_VO;
                // Only the sequence id is copied from the loaded record; every other field comes
                // from the form.
                objValue.m_lngSEQID_INT = objTemp.m_lngSEQID_INT;
                // An unchanged record returns true with no service call and no message.
                if(objTemp.m_mthEquals(objValue)==true)return true;
                if (m_objDomain.m_lngUpdateBloodHistory(objValue) > 0)
                {
                    int index = m_intFindListIndex(m_lstRecord, objValue.m_lngSEQID_INT);
                    if (index >= 0) m_lstRecord[index] = objValue;
                    // The Tag now points at the saved values, so the next unchanged save is
                    // recognised and skipped.
                    m_objView.m_txtBloodReason.Tag = objValue;
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvBloodHistory);
                    MessageBox.Show("保存成功！", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }
            else //增加
            {
                // The new id is written straight into the record's sequence-id field through the
                // out argument.
                if (m_objDomain.m_lngSaveBloodHistory(objValue, out objValue.m_lngSEQID_INT) > 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsBloodHistory_VO>();
                    m_lstRecord.Add(objValue);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvBloodHistory);
                    // Setting the Tag to the new record turns the next save of this form into an
                    // update of that row.
                    m_objView.m_txtBloodReason.Tag = objValue;
                    MessageBox.Show("保存成功！", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }            
            }
            // Reached when either the update or the insert reports failure.
            MessageBox.Show("保存失败！", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        #endregion
        #region 删除输血史
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_lngSeqId">输血史流水号</param>
        internal bool m_blnBloodHistoryRecordDel(long p_lngSeqId)
        {
            // The list and view change only after the service confirms the delete.
            if (m_objDomain.m_lngDelBloodHistory(p_lngSeqId) > 0)
            {
                int index = m_intFindListIndex(m_lstRecord, p_lngSeqId);
                if (index >= 0) m_lstRecord.RemoveAt(index);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvBloodHistory);
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 查找列表中某一项的Index
        /// <summary>
        ///  查找列表中某一项的Index
        /// </summary>
        internal int m_intFindListIndex(List<clsMinInhabitant_VO> p_objList, string p_strInhabitantCode)
        {
            // An overload that searches by resident code instead of sequence id; the string ==
            // compares ordinally and is case-sensitive.
            if (p_objList == null || !(p_objList.Count > 0)) return -1;
            for (int i = 0; i < p_objList.Count; ++i)
            {
                if (p_objList[i].m_strInhabitantCode_chr == p_strInhabitantCode)
                {
                    return i;
                }

            }
            return -1;
        }
        #endregion
    }
}
