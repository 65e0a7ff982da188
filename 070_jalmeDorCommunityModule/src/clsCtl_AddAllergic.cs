/*
 * Runs the resident allergy-history editor: it keeps the resident's allergy records in
 * m_ListAllergicRecord and the resident in m_objInhabitantRecord, both assigned by the caller.
 * Saving reads the form into a new record and uses the allergen name box's Tag to choose between
 * edit and add. It then calls clsDcl_AddAllergic, patches the in-memory list and redraws the
 * ListView from that list. Deleting follows the same order: the service call first, then the list,
 * then the redraw. The view must be attached through Set_GUI_Apperance before saving, deleting or
 * redrawing, because all three read m_objView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.obsania.Utility;
using jalmeDor.CommunityModule.Properties;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Sits between the form and clsDcl_AddAllergic; the list it holds is the single source that
    /// m_mthShowToListView redraws from after each change.
    /// </summary>
    internal class clsCtl_AddAllergic : jalmeDor.Base.Gui.clsController_Base
    {
       
        #region 定义对像
        /// <summary>
        /// 界面
        /// </summary>
        private frmAddAllergic m_objView;
        /// <summary>
        /// 业务逻辑层
        /// </summary>
        private clsDcl_AddAllergic m_objDomain;
       
        #endregion

        #region 定义变量
        /// <summary>
        /// 居民过敏史列表
        /// </summary>
        internal List<clsAllergicRecord_VO> m_ListAllergicRecord;
        /// <summary>
        /// 居民基本信息
        /// </summary>
        internal clsInhabitantRecord_VO m_objInhabitantRecord;
        #endregion
        #region  Apperance,获取过界面对像
        /// <param name="frmMDI_Child_Base_in"> a Form Base</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other form is passed in, so this
            // controller can only be paired with frmAddAllergic.
            m_objView = (frmAddAllergic)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_AddAllergic()
        {
            //初始化对像
            m_objDomain = new clsDcl_AddAllergic();

            // Both fields start null and must be set by the caller before an add, because the add
            // path reads the resident code and appends to this list.
            m_ListAllergicRecord = null;

            m_objInhabitantRecord = null;
            
        }
        #endregion

        #region 私有函数
        #region 查找列表中某一项的Index
        /// <summary>
        ///  查找列表中某一项的Index
        /// </summary>
        internal int m_intFindListIndex(List<clsAllergicRecord_VO> p_objList, long p_lngSeqId)
        {
            // A null or empty list gives -1, the same as "not found", so callers only need to test
            // index >= 0.
            if (p_objList == null || !(p_objList.Count > 0)) return -1;
            for (int i = 0; i < p_objList.Count; ++i)
            {
                // Linear scan that returns the first match; with sequence ids [5, 9, 5] and a
                // search for 5, the result is 0.
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
      
        #endregion

        #region 内部函数
        #region 查询居民基本信息
        /// <summary>
        /// 用户保存
        /// </summary>
        internal bool m_blnSave()
        {
            clsAllergicRecord_VO objValue = new clsAllergicRecord_VO();

            m_objView.m_mthGetVoFromView(ref objValue);

            // A non-null Tag holds the record that was loaded for editing. Because "as" yields
            // null for any other Tag value, an empty or foreign Tag falls through to the add
            // branch.
            clsAllergicRecord_VO objTag =m_objView.m_txtAllergicName.Tag as clsAllergicRecord_VO ;

            //修改
            if(objTag != null)
            {
                // The form does not supply the sequence id, status or resident code, so they are
                // copied from the loaded record; the update then targets the same row, and the
                // equality check below compares like with like.
                objValue.m_lngSeqId_int = objTag.m_lngSeqId_int ;//居民流水号
                objValue.m_intSTATUS_INT = objTag.m_intSTATUS_INT; //状态
                objValue.m_strINHABITANTCODE_CHR = objTag.m_strINHABITANTCODE_CHR; //居民编码
                
                // An unchanged record returns true at once, with no service call, no message and
                // no form clear.
                if (objTag.m_mthEquals(objValue) == true)
                {
                    return true;
                }
                // The domain call reports success as a positive number; only then is the local
                // list touched.
                if (m_objDomain.m_lngModifyAllergic(objValue) > 0)
                {
                    int index = m_intFindListIndex(m_ListAllergicRecord, objValue.m_lngSeqId_int);
                    // The edited object replaces the old one in place so the redraw shows the new
                    // values; if the id is not in the list, the list is left as it was.
                    if (index >= 0) m_ListAllergicRecord[index] = objValue;

                    // The form's clear routine runs before the list is redrawn from
                    // m_ListAllergicRecord.
                    m_objView.m_mthClear();
                    m_mthShowToListView(m_ListAllergicRecord, m_objView.m_listAllergic);
                    MessageBox.Show("保存成功！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("保存失败！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else //增加
            {
                // New records always start with status 1, and they belong to the resident
                // currently held in m_objInhabitantRecord.
                objValue.m_intSTATUS_INT = 1; //状态默认为1(正常)
                objValue.m_strINHABITANTCODE_CHR = m_objInhabitantRecord.m_strINHABITANTCODE_CHR; //居民编码
                int lngID = 0;
                // The service returns the new row's id through the out parameter; storing it on
                // the record lets a later edit or delete find it by id.
                if (m_objDomain.m_lngAddAllergic(objValue,out lngID) > 0)
                {
                    objValue.m_lngSeqId_int = lngID ;
                    m_ListAllergicRecord.Add(objValue);

                    m_objView.m_mthClear();
                    m_mthShowToListView(m_ListAllergicRecord, m_objView.m_listAllergic);
                    MessageBox.Show("保存成功！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("保存失败！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

        }
        #endregion

        #region 更新ListView
        /// <summary>
        /// 更新ListView控件
        /// </summary>
        internal void m_mthShowToListView(List<clsAllergicRecord_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate suspends repainting while items are rebuilt; the matching EndUpdate
                // sits in finally, so it runs on the early return and after an exception.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                // With a null or empty list, the view is left cleared.
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsAllergicRecord_VO objValue;
                // Items are built into an array and added in one AddRange call, rather than being
                // inserted one at a time.
                ListViewItem[] itm = new ListViewItem[p_objList.Count ];
                
                for (int i = 0; i < p_objList.Count; ++i)
                {
                    objValue = p_objList[i] as clsAllergicRecord_VO ;
                    // Column one shows the allergen; the record object itself goes in Tag, and the
                    // item Name is the sequence id as text (42 becomes "42") so items can be found
                    // by key.
                    itm[i] = new ListViewItem(objValue.m_strALLERGICREMEDY_VCHR );//过敏原
                    itm[i].Tag = objValue;
                    itm[i].Name = objValue.m_lngSeqId_int.ToString() ;
                    
                    // Two sub-items fill the remaining columns in order: allergy date, then
                    // remark.
                    ListViewItem.ListViewSubItem[] subitm=new ListViewItem.ListViewSubItem[2];

                    subitm[0] = new ListViewItem.ListViewSubItem();
                    subitm[0].Text = objValue.m_strALLERGICDATE_DAT ;
                    
                    subitm[1] = new ListViewItem.ListViewSubItem();
                    subitm[1].Text = objValue.m_strREMARK_VCHR;
                    
                    itm[i].SubItems.AddRange (subitm);
                 }

                p_ListView.Items.AddRange(itm);
            }
            catch (Exception objE)
            {
                // Errors are reported in a message box and not rethrown; in that case the view
                // keeps whatever was cleared or added before the failure.
                MessageBox.Show(objE.Message, "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="m_lngSeqId">居民信息流水号</param>
        internal bool m_blnDelAllergic(long m_lngSeqId)
        {
            // The local list and view change only after the service confirms the delete; on
            // failure, both stay untouched and false is returned.
            if (m_objDomain.m_lngDelAllergic(m_lngSeqId) > 0)
            {
                // This uses the second finder, which performs the same id search as
                // m_intFindListIndex.
                int index = m_intFindAllergicListIndex(m_ListAllergicRecord, m_lngSeqId);
                if (index >= 0) m_ListAllergicRecord.RemoveAt(index);
                m_mthShowToListView(m_ListAllergicRecord, m_objView.m_listAllergic);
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
        internal int m_intFindAllergicListIndex(List<clsAllergicRecord_VO> p_objList, long p_lngSeqId)
        {
            if (p_objList == null || !(p_objList.Count > 0)) return -1;
            for (int i = 0; i < p_objList.Count; ++i)
            {
                // The elements are already clsAllergicRecord_VO, so the "as" cast does not change
                // which item matches.
                if ((p_objList[i] as clsAllergicRecord_VO).m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }

            }
            return -1;
        }
        #endregion
        #endregion
    }
}
