/*
 * Edits the type-and-quantity rows attached to one parent record shown in a frmEditTypeNum form.
 * m_mthGetRecord loads rows from clsDcl_EditTypeNum into the cached m_ListRecord and paints a
 * ListView. m_mthSetUI puts a picked row into the text boxes and stores it in m_txtType.Tag, and
 * m_mthSave reads that Tag to choose between update and insert. After a successful insert, update
 * or delete, the cache is patched in place and the list view redrawn, so no reload from the
 * database happens. m_mthClear ends edit mode by nulling the Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_EditTypeNum: Base.Gui.clsController_Base
    {
        #region 声明内部变量
        private frmEditTypeNum m_objView;
        private clsDcl_EditTypeNum m_objDomain;
        /// <summary>
        /// In-memory copy of the rows last loaded, patched by save and delete; positions in it are
        /// found by m_lngSEQID_INT through m_intFindListIndex.
        /// </summary>
        internal List<jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO> m_ListRecord;
        /// <summary>
        /// Filled by the domain call in m_mthGetRecord through ref; its rows are copied into
        /// m_ListRecord, so later edits change the list, not this array.
        /// </summary>
        internal clsHealthEducation_EidttypeVO[] m_objVisitRecordDrugArr;

        #endregion
        #region constructor
        public clsCtl_EditTypeNum(frmEditTypeNum p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_EditTypeNum();
        }
        /// <summary>
        /// Leaves m_objView null, so only members that never touch the form can be used on an
        /// instance built this way: m_mthGetRecord, the two-argument m_mthShowToListView and
        /// m_intFindListIndex.
        /// </summary>
        public clsCtl_EditTypeNum()
        {
            m_objDomain = new clsDcl_EditTypeNum();
        }
        #endregion

        #region public method
        public void m_mthClear()
        {
            // Clearing the Tag switches m_mthSave back to insert mode for the next entry.
            m_objView.m_txtType.Tag = null;
            m_objView.m_txtType.Text = "";
            m_objView.m_txtNum.Text = "";
            m_objView.m_txtType.Focus();

        }
        public void m_mthGetUIData(ref clsHealthEducation_EidttypeVO p_objVisitRecordDrugVO)
        {
            p_objVisitRecordDrugVO.m_strTYPE_VCHR = m_objView.m_txtType.Text.Trim();
            p_objVisitRecordDrugVO.m_strNUMBER_VCHR = m_objView.m_txtNum.Text.Trim();
            // Stores only the time of day as text, in the current culture's long time format.
            p_objVisitRecordDrugVO.m_strRECORDET_DAT = DateTime.Now.ToLongTimeString();
            // Both recorder and modifier are set to the logged-in employee, whether the row is new
            // or edited.
            p_objVisitRecordDrugVO.m_strRECORDERID_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVisitRecordDrugVO.m_strMODIFEID_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        public void m_mthSetUI(clsHealthEducation_EidttypeVO p_objDrugVO)
        {
            // The Tag holds the row being edited; m_mthSave treats a non-null Tag as an update of
            // that row.
            m_objView.m_txtType.Tag = p_objDrugVO;
            m_objView.m_txtType.Text = p_objDrugVO.m_strTYPE_VCHR;
            m_objView.m_txtNum.Text = p_objDrugVO.m_strNUMBER_VCHR;
        }
        public void m_mthGetRecord(string p_strSEQEditID, ListView p_lvDisply, out List<jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO> p_lsvRecord)
        {
            // The out list stays null when the load fails or returns no array. On success it is
            // the same instance as m_ListRecord, so changes made by the caller reach the cache.
            p_lsvRecord = null;
            //b)	获取现存的各种用药数量
            if (m_ListRecord == null)
            {
                m_ListRecord = new List<jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO>();
            }
            else
            {
                m_ListRecord.Clear();
            }
            // A negative result counts as failure; the cache has already been emptied, but the
            // list view keeps what it showed before.
            if (m_objDomain.m_lngGetEidtTypeNum(p_strSEQEditID, ref m_objVisitRecordDrugArr) < 0)
            {
                return;
            }
            if (m_objVisitRecordDrugArr != null)
            {
                m_ListRecord.AddRange(m_objVisitRecordDrugArr);
                m_mthShowToListView(m_ListRecord, p_lvDisply);
                p_lsvRecord = m_ListRecord;
            }
        }
        public void m_mthSave()
        {
            jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO eidttypeVO = new clsHealthEducation_EidttypeVO();
            m_mthGetUIData(ref eidttypeVO);

            //Modify
            clsHealthEducation_EidttypeVO hasEidtType = m_objView.m_txtType.Tag as clsHealthEducation_EidttypeVO;
            
            if (hasEidtType != null)
            {
                // The parent id comes from the form, while status and row id are carried over from
                // the row being edited so the update targets that same row.
                eidttypeVO.m_lngSEQEDIT_INT = m_objView.m_lngSeqID;
                eidttypeVO.m_intSTATUS_INT = hasEidtType.m_intSTATUS_INT;
                eidttypeVO.m_lngSEQID_INT = hasEidtType.m_lngSEQID_INT;
                // When m_mthEquals reports that the edited values match the stored row, the method
                // returns with no database call and no message.
                if (((clsHealthEducation_EidttypeVO)m_objView.m_txtType.Tag).m_mthEquals(eidttypeVO))
                {
                    return;
                }

                if (m_objDomain.m_lngUpdateEidtTypeNum(eidttypeVO) > 0)
                {
                    // An index of -1 means the row is not in the cache; the database update still
                    // stands and the list is redrawn without it.
                    int index = m_intFindListIndex(m_ListRecord, eidttypeVO.m_lngSEQID_INT);
                    if (index>=0)
                        m_ListRecord[index] = eidttypeVO;
                    m_mthClear();
                    m_mthShowToListView(m_ListRecord, m_objView.m_lsvEidtType);
                    MessageBox.Show("保存修改成功", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("保存失败", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            else
            {
                // New rows start with status 1; the id assigned by the domain call is written back
                // into the VO before it joins the cache.
                eidttypeVO.m_intSTATUS_INT = 1;
                eidttypeVO.m_lngSEQEDIT_INT = m_objView.m_lngSeqID ;
                long g_lngSeqID = 0;
                if (m_objDomain.m_lngAddEidtTypeNum(eidttypeVO, out g_lngSeqID) > 0)
                {
                    eidttypeVO.m_lngSEQID_INT = g_lngSeqID;
                    if (m_ListRecord == null)
                        m_ListRecord = new List<clsHealthEducation_EidttypeVO>();
                    m_ListRecord.Add(eidttypeVO);
                    m_mthClear();
                    // After an insert, the three-argument overload shows only rows whose parent id
                    // matches this form's m_lngSeqID.
                    m_mthShowToListView(m_ListRecord, m_objView.m_lsvEidtType, eidttypeVO.m_lngSEQEDIT_INT);
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }
        internal void m_mthDelEidtUsage(long m_lngSeqId, clsHealthEducation_EidttypeVO p_objRecord)
        {
            if (m_objDomain.m_lngDelEidtTypeNum(m_lngSeqId, p_objRecord) > 0)
            {
                // The same id is passed to the domain delete and used to find the cached row by
                // m_lngSEQID_INT.
                int index = m_intFindListIndex(m_ListRecord, m_lngSeqId);

                if (index >= 0)
                    m_ListRecord.RemoveAt(index);
                m_mthShowToListView(m_ListRecord, m_objView.m_lsvEidtType);
                MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
        #region private method
        /// <summary>
        /// Filters by m_lngSEQEDIT_INT instead of showing every row, and numbers only the rows it
        /// shows. With rows for parents 5, 7, 5 and p_lngSeqID 5, the items are numbered 1 and 2.
        /// Each item's Name is the parent id and its Tag is the row itself.
        /// </summary>
        internal void m_mthShowToListView(List<jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO> p_objList, ListView p_ListView, long p_lngSeqID)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();

                p_ListView.Items.Clear();
                // For a null or empty list the view is still cleared, and the finally block ends
                // the update.
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO p_objRecordItem;

                ListViewItem itm = new ListViewItem();
                int index = 1;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    if (p_objList[i].m_lngSEQEDIT_INT == p_lngSeqID)
                    {
                        p_objRecordItem = p_objList[i];
                        itm = new ListViewItem(new string[]{
						    Convert.ToString(index++),
						    p_objRecordItem.m_strTYPE_VCHR,
						    p_objRecordItem.m_strNUMBER_VCHR
                        });
                        itm.Tag = p_objRecordItem;
                        itm.Name = p_objRecordItem.m_lngSEQEDIT_INT.ToString();
                        p_ListView.Items.Add(itm);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "编辑数量", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// 在UI上显示所有记录
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_ListView"></param>
        internal void m_mthShowToListView(List<jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();

                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO p_objRecordItem;
               
                // Items are built first and added in one AddRange call. Here each item's Name is
                // the row id, unlike the filtered overload, which uses the parent id.
                ListViewItem[] aryItm = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objRecordItem = p_objList[i];
                    aryItm[i] = new ListViewItem(new string[]{
						Convert.ToString(i+1),
						p_objRecordItem.m_strTYPE_VCHR,
						p_objRecordItem.m_strNUMBER_VCHR
                    });
                    aryItm[i].Tag = p_objRecordItem;
                    aryItm[i].Name = p_objRecordItem.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(aryItm);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// Linear search by row id. Returns -1 for a null or empty list or when nothing matches,
        /// and the first match if ids repeat.
        /// </summary>
        internal int m_intFindListIndex(List<jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO> p_objList, long p_lngSeqId)
        {
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        } 
        #endregion
    }
}
