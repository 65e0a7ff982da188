/*
 * Backs the family medical history form for one inhabitant. It loads relation and disease lookup
 * tables once each, and resolves a disease name to an ICD code, with a picker dialog when several
 * codes match. It keeps m_lstFamilyMedical as the in-memory copy of the inhabitant's records and
 * redraws the list view from it after every load, save or delete. The form must be attached
 * through Set_GUI_Apperance, and m_objInhabitant must be set before records are loaded. The Tag of
 * the disease-name text box marks the record being edited, and a null Tag means a new record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Drawing;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_FamilyMedicalRecord : clsController_Base
    {
        #region 变量
        frmFamilyMedicalRecord m_objView;
        clsDcl_FamilyMedicalRecord m_objDomain;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast expects a frmFamilyMedicalRecord, and every later method reaches the list
            // view and text box through this field.
            this.m_objView = (frmFamilyMedicalRecord)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Relation lookup table, filled on first use by m_mthGetDictSet and reused after that.
        /// </summary>
        internal DataTable m_dtbDictSet;
        /// <summary>
        /// Disease lookup table, filled on first use by m_mthGetICDandName and reused after that.
        /// </summary>
        internal DataTable m_dtbDiease;//疾病类型
        /// <summary>
        /// Inhabitant whose records are loaded; its code is passed to the data layer, so it must be
        /// set before m_mthGetAllFamilyDisease runs.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objInhabitant;
        #endregion
        /// <summary>
        /// 家族病史列表  
        /// </summary>
        internal List<jalmeDor.CommunitySystemVO.clsFamilyMedical_VO> m_lstFamilyMedical = new List<jalmeDor.CommunitySystemVO.clsFamilyMedical_VO>();
        internal List<string> m_lstDieaseName = new List<string>();
        internal List<string> m_lstReHouseHold = new List<string>();

        public clsCtl_FamilyMedicalRecord()
        {
            m_objDomain = new clsDcl_FamilyMedicalRecord();
        }
        #region 方法

        /// <summary>
        /// 获取关系信息
        /// </summary>
        internal void m_mthGetDictSet()
        {
            // The query runs only while the table is still null, so a later call queries again
            // only if no table has been assigned yet.
            if (this.m_dtbDictSet == null)
            {
                if (this.m_objDomain.m_lngGetDictSet(out this.m_dtbDictSet) <= 0)
                {
                    MessageBox.Show("获取关系信息失败！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 获取ICD列表信息
        /// </summary>
        internal void m_mthGetICDandName()
        {
            // Same load-once pattern as the relation table: no query once the field holds a table.
            if (this.m_dtbDiease == null)
            {
                if (this.m_objDomain.m_lngGetICDandName(out this.m_dtbDiease) <= 0)
                {
                    MessageBox.Show("获取疾病信息失败！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 通过疾病名称查找ICD编码
        /// </summary>
        /// <param name="p_strType">疾病类型</param>
        /// <param name="p_strDiseaseName">疾病名称</param>
        /// <param name="p_strResultArr">返回值</param>
        internal void m_mthFindICDCodeByName(string p_strType, string p_strDiseaseName, out string[] p_strResultArr)
        {
            // Starts as null, so the caller gets null on a failed query, on zero matching rows, or
            // when the picker is cancelled.
            p_strResultArr = null;
            DataTable dtICDCode;
            if (this.m_objDomain.m_lngGetICDByName(p_strType, p_strDiseaseName, out dtICDCode) <= 0)
            {
                MessageBox.Show("获取ICD编码失败", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (dtICDCode != null && dtICDCode.Rows.Count > 0)
                {
                    // With exactly one match, columns 0 and 1 of that row are returned directly
                    // and no dialog is shown.
                    if (dtICDCode.Rows.Count == 1)
                    {
                        p_strResultArr = new string[2];
                        p_strResultArr[0] = dtICDCode.Rows[0][0].ToString();
                        p_strResultArr[1] = dtICDCode.Rows[0][1].ToString();
                    }
                    else
                    {
                        p_strResultArr = new string[2];
                        // With several matches, a two-element array is created first and handed by
                        // reference to the selection dialog; the caller keeps its contents only
                        // after an OK result.
                        frmICDSelected frmICD = new frmICDSelected(dtICDCode, ref p_strResultArr);
                        if (frmICD.ShowDialog() != DialogResult.OK)
                        {
                            p_strResultArr = null;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取疾病
        /// </summary>
        internal void m_mthGetAllFamilyDisease()
        {

            jalmeDor.CommunitySystemVO.clsFamilyMedical_VO[] objMedical;
            // Dereferences m_objInhabitant, so an unset inhabitant throws here.
            if (this.m_objDomain.m_lngGetAllFamilyDisease(this.m_objInhabitant.m_strINHABITANTCODE_CHR, out objMedical) > 0)
            {
                // When the query returns no records, the list and the view are left as they were
                // rather than cleared.
                if (objMedical != null && objMedical.Length > 0)
                {
                    this.m_lstFamilyMedical.Clear();
                    this.m_lstFamilyMedical.AddRange(objMedical);
                    //列表中显示
                    m_mthShowToFamilyListView(this.m_lstFamilyMedical, this.m_objView.m_lsvFamilyHistory);
                }
            }
        }

        /// <summary>
        /// 查找列表索引
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_intFindFamilyListIndex(List<jalmeDor.CommunitySystemVO.clsFamilyMedical_VO> p_objList, long p_lngSeqId)
        {
            // Linear search by sequence id that returns the first match; -1 means the list is
            // null, empty or has no such id.
            if ((p_objList == null) || !(p_objList.Count > 0))
            {
                return -1;
            }
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            } 
            return -1;
        }



        /// <summary>
        /// 列表中显示
        /// </summary>
        /// <param name="p_objList">要显示的列表</param>
        /// <param name="p_ListView">要显示到的listview</param>
        internal void m_mthShowToFamilyListView(List<jalmeDor.CommunitySystemVO.clsFamilyMedical_VO> p_objList, ListView p_ListView)
        {
            try
            {
                //有为空性检查
                if (p_ListView == null)
                    return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                //处理当前页的数据到当前页
                if ((p_objList == null) || !(p_objList.Count > 0))
                {
                    // This return still passes through finally, so EndUpdate balances the
                    // BeginUpdate above even for an empty list.
                    return ;
                }
                ListViewItem[] lstItems = new ListViewItem[p_objList.Count];
                jalmeDor.CommunitySystemVO.clsFamilyMedical_VO objMedical;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    	objMedical= p_objList[i];
                        lstItems[i] = new ListViewItem(
                            new string[]
                            {
                                objMedical.m_strRELATION_VCHR, 
                                objMedical.m_strDISEASENAME_VCHR
                            }
                        );
                        // The record travels with the row in Tag, and Name holds the sequence id
                        // as text so a row can be found by key.
                        lstItems[i].Tag = objMedical;
                        lstItems[i].Name = objMedical.m_lngSEQID_INT.ToString();
                        // Records without a positive sequence id are drawn in blue.
                        if (objMedical.m_lngSEQID_INT <= 0)
                        {
                            lstItems[i].ForeColor = Color.Blue;
                        }
                   
                    
                }
                // All rows are added in one call inside the BeginUpdate/EndUpdate pair to avoid a
                // redraw per row.
                p_ListView.Items.AddRange(lstItems);
                
            }
            catch (Exception ex)
            {
                // Any error while building rows is only shown to the user, and the view keeps
                // whatever it held at that point.
                MessageBox.Show(ex.Message, "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// 保存家族病史
        /// </summary>
        internal void m_mthFamilySave()
        {
            jalmeDor.CommunitySystemVO.clsFamilyMedical_VO objFamilyMedicalVO = new jalmeDor.CommunitySystemVO.clsFamilyMedical_VO();
            m_objView.m_mthGetFamilyFromView(ref objFamilyMedicalVO);
            // A saved record is always written with status 1.
            objFamilyMedicalVO.m_intSTATUS_INT = 1;
            string strRelation = objFamilyMedicalVO.m_strRELATION_VCHR;
            string strDiseaseName = objFamilyMedicalVO.m_strDISEASENAME_VCHR;
            //插入父亲高血压前检查是否已经    父亲高血压  + 父亲高血压 则不能重复
            jalmeDor.CommunitySystemVO.clsFamilyMedical_VO objEditVO = this.m_objView.m_txtListDiseaseName.Tag as jalmeDor.CommunitySystemVO.clsFamilyMedical_VO;
            // When editing a record without changing its relation and disease, the duplicate check
            // is skipped, because the record would otherwise match itself in the list.
            bool blnSameKey = objEditVO != null && objEditVO.m_strRELATION_VCHR == strRelation && objEditVO.m_strDISEASENAME_VCHR == strDiseaseName;
            if (!blnSameKey && m_blnFamilyMedicalIsExisted(objFamilyMedicalVO))
            {
                MessageBox.Show("与居民关系为[" + strRelation + "]的疾病[" + strDiseaseName  + "]已存在！", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // A non-null Tag means the form holds an existing record, so this is an update;
                // otherwise a new record is inserted.
                if (this.m_objView.m_txtListDiseaseName.Tag != null)
                {
                    //由修改动作引发
                    jalmeDor.CommunitySystemVO.clsFamilyMedical_VO objOldMedicalVO = this.m_objView.m_txtListDiseaseName.Tag as jalmeDor.CommunitySystemVO.clsFamilyMedical_VO;
                    // The new values take the old record's sequence id so the update targets the
                    // same row and the list lookup below finds it.
                    objFamilyMedicalVO.m_lngSEQID_INT = objOldMedicalVO.m_lngSEQID_INT;
                    // If nothing changed, the method returns without saving and without any
                    // message.
                    if (objOldMedicalVO.m_mthEquals(objFamilyMedicalVO))
                        return;
                    if (this.m_objDomain.m_lngUpdateFamilyDisease(objFamilyMedicalVO) > 0)
                    {
                        int intIndex=m_intFindFamilyListIndex(m_lstFamilyMedical, objFamilyMedicalVO.m_lngSEQID_INT);
                        if (intIndex >= 0)
                            m_lstFamilyMedical[intIndex] = objFamilyMedicalVO;
                        // The Tag is replaced with the saved values so the next save compares
                        // against what is now stored.
                        this.m_objView.m_txtListDiseaseName.Tag = objFamilyMedicalVO;
                        this.m_mthShowToFamilyListView(this.m_lstFamilyMedical, this.m_objView.m_lsvFamilyHistory);
                        MessageBox.Show("保存成功！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    //由增加动作引发  过滤ID列
                    if (this.m_objDomain.m_lngSaveFamilyDisease(objFamilyMedicalVO, out objFamilyMedicalVO.m_lngSEQID_INT) > 0)
                    {
                        if (m_lstFamilyMedical == null)
                            m_lstFamilyMedical = new List<jalmeDor.CommunitySystemVO.clsFamilyMedical_VO>();
                        m_lstFamilyMedical.Add(objFamilyMedicalVO);
                        m_mthShowToFamilyListView(m_lstFamilyMedical, this.m_objView.m_lsvFamilyHistory);
                        // Setting the Tag to the new record turns the next save of this form into
                        // an update instead of a second insert.
                        this.m_objView.m_txtListDiseaseName.Tag = objFamilyMedicalVO;
                        MessageBox.Show("保存成功！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // Reached only when the update or insert call reports failure; both success paths
                // return earlier.
                MessageBox.Show("保存失败！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        /// <summary>
        /// 删除家族病史
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        internal void m_mthFamilyDel(long p_lngSeqId)
        {
            // The database delete runs first, and the in-memory list changes only after it
            // succeeds.
            if (this.m_objDomain.m_lngDelFamilyDisease(p_lngSeqId) > 0)
            {
                int intIndex=m_intFindFamilyListIndex(this.m_lstFamilyMedical, p_lngSeqId);
                if (intIndex >= 0)
                    this.m_lstFamilyMedical.RemoveAt(intIndex);
                this.m_mthShowToFamilyListView(this.m_lstFamilyMedical, this.m_objView.m_lsvFamilyHistory);
                MessageBox.Show("删除成功！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除失败！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns the index of the first entry equal to p_strValue by ordinal string comparison,
        /// or -1; a null list throws in foreach.
        /// </summary>
        private int m_intFindInStringList(List<string> p_lstValues, string p_strValue)
        {
            int intRet = -1;
            int intIndex = 0;
            foreach (string strValue in p_lstValues)
            {
                if (strValue == p_strValue)
                {
                    intRet = intIndex;
                    break;
                }
                intIndex++;
            }
            return intRet;
        }
        #endregion
        #region 判断家族病史记录是否已经存在
        /// <summary>
        /// Compares relation and disease text with exact, case-sensitive string equality against
        /// every loaded record. Example: with a stored pair (relation A, disease B), a new pair (A,
        /// B) gives true, while (C, B) gives false. A null VO, or a null or empty list, gives
        /// false.
        /// </summary>
        internal bool m_blnFamilyMedicalIsExisted(jalmeDor.CommunitySystemVO.clsFamilyMedical_VO p_objVO)
        {
            bool IsExist = false;
            if(p_objVO == null || m_lstFamilyMedical==null || m_lstFamilyMedical.Count == 0)
                return IsExist;
            jalmeDor.CommunitySystemVO.clsFamilyMedical_VO objVO = null ;
            int intCount = m_lstFamilyMedical.Count;
            for(int i=0;i<intCount;i++)
            {
                objVO = m_lstFamilyMedical[i];
                if(objVO.m_strRELATION_VCHR == p_objVO.m_strRELATION_VCHR && objVO.m_strDISEASENAME_VCHR == p_objVO.m_strDISEASENAME_VCHR)
                    IsExist = true;
            }
            
            return IsExist;
        }
        
        
        #endregion 
    }
}
