/*
 * Keeps the vaccination history outside the immunisation plan for one check-up in an in-memory
 * list (m_lstRecord) and in a form's list view, going through the domain object to fetch, add,
 * modify and delete. The form is attached only by Set_GUI_Apperance, so that call must come before
 * any fetch, save or delete, because all of them reach the list view and edit fields through
 * m_objView. Save and delete change the backing store first and only on a positive result patch
 * m_lstRecord and redraw the whole list view from it. The name box's Tag holds the record being
 * edited and decides whether save updates or inserts.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;
namespace jalmeDor.CommunityModule
{
    class clsCtl_UnLayOutVaccinate:clsController_Base
    {
        //视图层接口定义实例
        private frmUnLayOutVaccinate m_objView;
        //领域层接口定义实例
        private clsDcl_UnLayOutVaccinate m_objDomain;
        //视图层主类
        internal clsCheckUpRecord_VO m_objCheckUpRecord;
        //记录记录
        internal List<clsUnLayOutVaccinate_VO> m_lstRecord;
        //设置实际显示的图像区域
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if some other form type is passed in, and this stored reference is
            // the only way the other methods reach the view.
            m_objView = (frmUnLayOutVaccinate)frmMDI_Child_Base_in;
        }
        public clsCtl_UnLayOutVaccinate()
        {
            this.m_objDomain = new clsDcl_UnLayOutVaccinate();

            this.m_objCheckUpRecord = null;       
        }
        //查询List<VO>位置
        internal int m_intFindListIndex(List<clsUnLayOutVaccinate_VO> p_objList, long p_lngSeqId)
        {
            //运行合法性判定
            if (p_objList == null || p_objList.Count <= 0)
            {
                return -1;
            }

            //查找目标条目
            for (int i = 0; i < p_objList.Count; i++)
            {
                // Linear scan with the first match winning, so ids [7, 9, 9] searched for 9 give
                // index 1; a null list, an empty list or a missing id give -1.
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }

            //当内存中没有查到时返回-1
            return -1;
        }
        //listview数据绑定
        internal void m_mthShowToListView(List<clsUnLayOutVaccinate_VO> p_objList, ListView p_ListView)
        {
            try
            {
                //运行合法性判定
                if (p_ListView == null)
                {
                    return;
                }

                //定义在数据刷新前锁定数据
                p_ListView.BeginUpdate();

                //数据集合为空
                p_ListView.Items.Clear();                                       

                // The items were cleared just above, so a null or empty list leaves an empty view
                // rather than stale rows.
                if (p_objList == null ||
                    p_objList.Count <= 0)
                {
                    return;
                }

                clsUnLayOutVaccinate_VO objVO;

                // Items are built into an array and added in one AddRange call inside BeginUpdate,
                // so the control redraws once.
                ListViewItem[] lviArray = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    objVO = p_objList[i];
                    lviArray[i] = new ListViewItem(new string[] { 
                    objVO.m_strNAME_VCHR,
                    objVO.m_dtmDATE_DAT.ToString("yyyy-MM-dd"),
                    objVO.m_strHJALRIRIANAME_VCHR});

                    lviArray[i].Tag = objVO;
                    // Tag carries the record itself and Name its sequence id as text, so id 42
                    // becomes "42" and an item can be matched back to its record either way.
                    lviArray[i].Name = objVO.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(lviArray);
            }
            catch (Exception objError)
            {
                // A failure while building rows is shown to the user, not rethrown, and the
                // finally block still ends the update.
                MessageBox.Show(objError.Message, "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        //获取某次体检的芬免疫计划接种记录
        internal void m_mthGetUnLayOutVaccinateRecord(long p_lngMainSeqID)
        {
            clsUnLayOutVaccinate_VO[] lstRe = null;
            // A result above zero counts as success. If the call succeeds but returns no rows,
            // m_lstRecord and the list view are emptied.
            if (m_objDomain.m_lngGetUnLayOutVaccinateRecords(p_lngMainSeqID,out lstRe) > 0)
            {
                // The list is created lazily and then cleared rather than replaced, so the same
                // list instance stays in use across fetches.
                if (m_lstRecord == null) m_lstRecord = new List<clsUnLayOutVaccinate_VO>();
                m_lstRecord.Clear();
                if (lstRe != null) m_lstRecord.AddRange(lstRe);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvUnLayOutVaccinate);
            }
            else
            {
                // A failed fetch leaves the cached list and the list view as they were.
                MessageBox.Show("获取居民非免疫规划预防接种史失败！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //保存非免疫规划预防接种史
        internal void m_mthUnLayOutVaccinateRecordSave()
        {
            //获取当前界面记录
            clsUnLayOutVaccinate_VO objRecordVO = new clsUnLayOutVaccinate_VO();
            // The view fills the fresh object from the edit controls; its sequence id is set only
            // afterwards, below.
            m_objView.m_mthGetUnLayOutVaccinate(ref objRecordVO);
        

            //获取左侧tag中保存的序列号
            if (m_objView.m_txtName.Tag != null)
            {
                //更新
                clsUnLayOutVaccinate_VO clsVO = m_objView.m_txtName.Tag as clsUnLayOutVaccinate_VO;
                // The stored id is copied over so that both the comparison and the modify call
                // target the row being edited.
                objRecordVO.m_lngSEQID_INT = clsVO.m_lngSEQID_INT;
                if (clsVO.m_mthEquals(objRecordVO))
                {
                    // When m_mthEquals reports no change, save ends silently with no domain call
                    // and no message.
                    return;
                }
                
                // A result of zero or less falls through to the shared failure message at the end.
                if (m_objDomain.m_lngModifyUnLayOutVaccinate(objRecordVO) > 0)
                {
                    int intIndex = m_intFindListIndex(m_lstRecord, objRecordVO.m_lngSEQID_INT);
                    // If the id is not in the cache (index -1) the cache keeps its old entry, but
                    // the view is still redrawn from it.
                    if (intIndex >= 0) m_lstRecord[intIndex] = objRecordVO;
                    // The Tag is pointed at the new object so the next save compares against what
                    // was just written.
                    m_objView.m_txtName.Tag = objRecordVO;//保存当前显示记录指针
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvUnLayOutVaccinate);

                    MessageBox.Show("保存成功！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                //新增
                if (m_objDomain.m_lngAddUnLayOutVaccinate(objRecordVO, out objRecordVO.m_lngSEQID_INT) > 0)
                {
                    // The out argument writes the new sequence id straight into the record before
                    // it is cached.
                    if (m_lstRecord == null) m_lstRecord = new List<clsUnLayOutVaccinate_VO>();
                    m_lstRecord.Add(objRecordVO);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvUnLayOutVaccinate);
                    // Setting the Tag makes a second save of the same form an update rather than
                    // another insert.
                    m_objView.m_txtName.Tag = objRecordVO;

                    MessageBox.Show("保存成功！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //弹出窗口
            MessageBox.Show("保存失败！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Deletes by sequence id, recording the deleting doctor's id; only a positive result
        /// removes the cached entry and redraws the view, and an id not in the cache just redraws
        /// the list unchanged.
        /// </summary>
        internal void m_mthUnLayOutVaccinateRecordDel(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            if (m_objDomain.m_lngDelUnLayOutVaccinate(p_lngSeqId,p_strDeleteDoctorID) > 0)
            {
                int intIndex = m_intFindListIndex(m_lstRecord, p_lngSeqId);
                if (intIndex >= 0) m_lstRecord.RemoveAt(intIndex);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvUnLayOutVaccinate);

                MessageBox.Show("删除成功！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
