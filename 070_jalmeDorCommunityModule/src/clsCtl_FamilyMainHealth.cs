/*
 * Lists, adds, updates and deletes the main health problems of one family, chosen by
 * m_strFamilyCode. Set_GUI_Apperance must bind the form before any method that uses the view runs,
 * and m_strFamilyCode must be set before loading. m_lstFamilyMainHealth is the in-memory copy of
 * the rows shown. After each successful save or delete it is updated, the whole list view is
 * redrawn from it and m_blnChanged is set. The class also fetches the employee table through a
 * service proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using System.Data;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_FamilyMainHealth : clsController_Base
    {
        #region   User Defined Variable
        private frmFamilyMainHealth m_objView;
        private clsDcl_FamilyMainHealth m_objDomain;
        internal string m_strFamilyCode;
        #endregion

        /// <summary>
        /// The base call runs first, then the form is kept as frmFamilyMainHealth; a form of any
        /// other type makes the cast throw InvalidCastException.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmFamilyMainHealth)frmMDI_Child_Base_in;
        }

        #region   Member Variable
        /// <summary>
        /// Set to true after any successful save or delete; nothing in this class sets it back to
        /// false.
        /// </summary>
        internal bool m_blnChanged = false;
        /// <summary>
        /// Created at declaration, so Add, Clear and the index search work before any load.
        /// </summary>
        internal List<clsFamilyMainHealth_VO> m_lstFamilyMainHealth = new List<clsFamilyMainHealth_VO>();
        #endregion        

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_FamilyMainHealth()
        {
            m_objDomain = new clsDcl_FamilyMainHealth();
        }
        #region   User Defined Function
        /// <summary>
        /// 获取数据
        /// </summary>
        internal void m_mthGetFamilyMainHealth()
        {
            // The list and view are replaced only when the call succeeds with at least one row; on
            // failure or an empty result both keep their previous contents and no message is
            // shown.
            clsFamilyMainHealth_VO[] p_objRes = null;
            if (m_objDomain.m_lngGetFamilyMainHealth(this.m_strFamilyCode, out p_objRes) > 0)
            {
                if (p_objRes != null && p_objRes.Length != 0)
                {
                    m_lstFamilyMainHealth.Clear();
                    m_lstFamilyMainHealth.AddRange(p_objRes);
                    this.m_mthShowToFamilyListView(this.m_lstFamilyMainHealth, this.m_objView.m_lsvFamilyMainHealth);
                }
            }
            return;
        }
        /// <summary>
        /// Linear search for the first record with the given sequence id; returns -1 for a null or
        /// empty list or when no record matches.
        /// </summary>
        internal int m_intFindFamilyListIndex(List<clsFamilyMainHealth_VO> p_objList, long p_lngSeqId)
        {
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int intCount = 0; intCount < p_objList.Count; intCount++)
            {
                if (p_objList[intCount].m_lngSEQID == p_lngSeqId)
                {
                    return intCount;
                }
            }
            return -1;
        }
        /// <summary>
        /// 历史细目记录信息
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_ListView"></param>
        internal void m_mthShowToFamilyListView(List<clsFamilyMainHealth_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();

                //Set Message Information
                if (p_objList == null) return;
                if (p_objList.Count <= 0) return;

                clsFamilyMainHealth_VO p_objVO;
                // Rows carry a 1-based number first and use the fixed "yyyy-MM-dd" date format;
                // each item's Name is the sequence id text.
                ListViewItem[] objLstArray = new ListViewItem[p_objList.Count];
                for (int intCount = 0; intCount < p_objList.Count; intCount++)
                {
                    p_objVO = p_objList[intCount];
                    objLstArray[intCount] = new ListViewItem
                    (
                         new string[]
                       {
                       Convert.ToString(intCount+1),      //序号
                       p_objVO.m_strHEALTHNAME,           //名称
                       p_objVO.m_strICPCCODE,             //ICPC编码
                       p_objVO.m_dtmHAPPENDATE.ToString("yyyy-MM-dd"),    //发生日期
                       p_objVO.m_dtmRECORDDATE.ToString("yyyy-MM-dd"),    //记录日期
                       p_objVO.m_strDOCTORNAME,           //记录医生
                       p_objVO.m_strREMARK
                       }
                    );

                    objLstArray[intCount].Tag = p_objVO;
                    objLstArray[intCount].Name = p_objVO.m_lngSEQID.ToString();
                }
                p_ListView.Items.AddRange(objLstArray);
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// 保存更改健康问题
        /// </summary>
        internal void m_mthSave()
        {
            // The name box's Tag decides the path: a value object there means update that record,
            // while null means insert a new one. A failed update or insert falls through to the
            // failure message at the end.
            clsFamilyMainHealth_VO objVO = new clsFamilyMainHealth_VO();
            m_objView.m_mthGetFamilyMainHealthFromView(ref objVO);
            if (m_objView.m_txtHealthName.Tag != null)
            {
                clsFamilyMainHealth_VO objvo = m_objView.m_txtHealthName.Tag as clsFamilyMainHealth_VO;
                // The sequence id is copied from the tagged record before comparing, so the
                // comparison and the update target that same record.
                objVO.m_lngSEQID = objvo.m_lngSEQID;
                // An unchanged record returns silently, with no message and no database call.
                if (objvo.m_mthEquals(objVO)) return;
                if (m_objDomain.m_lngUpdateFamilyMainHealth(objVO) > 0)
                {
                    int intInd = m_intFindFamilyListIndex(m_lstFamilyMainHealth, objVO.m_lngSEQID);
                    if (intInd >= 0)
                        m_lstFamilyMainHealth[intInd] = objVO;
                    // The Tag now holds the saved values, so later comparisons are made against
                    // what was stored.
                    m_objView.m_txtHealthName.Tag = objVO;
                    this.m_mthShowToFamilyListView(this.m_lstFamilyMainHealth, m_objView.m_lsvFamilyMainHealth);
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    this.m_blnChanged = true;
                    //修改保存后清0
                    m_objView.m_mthClear();
                    return;
                }
            }
            else
            {
                // Because the new id is written through out straight into the value object's
                // field, the object added to the list and kept in the Tag already carries its
                // database id. With the Tag set, a second save from the same form takes the update
                // path instead of inserting again.
                if (m_objDomain.m_lngInsertFamilyMainHealth(objVO,out objVO.m_lngSEQID) > 0)
                {
                    if (m_lstFamilyMainHealth == null) m_lstFamilyMainHealth = new List<clsFamilyMainHealth_VO>();
                    m_lstFamilyMainHealth.Add(objVO);
                    this.m_mthShowToFamilyListView(this.m_lstFamilyMainHealth, m_objView.m_lsvFamilyMainHealth);
                    m_objView.m_txtHealthName.Tag = objVO;
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    this.m_blnChanged = true;
                    return;
                }
            }
            // Reached only when the update or insert call returns zero or less.
            MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 删除家族相关
        /// </summary>
        internal void m_mthFamilyDel(long p_lngSeqId)
        {
            // The in-memory list changes only after the domain delete succeeds; on failure the
            // list and view stay as they were.
            if (m_objDomain.m_lngDelFamilyMainHealth(p_lngSeqId) > 0)
            {
                int intInd = m_intFindFamilyListIndex(m_lstFamilyMainHealth, p_lngSeqId);
                if (intInd >= 0)
                    m_lstFamilyMainHealth.RemoveAt(intInd);
                this.m_mthShowToFamilyListView(this.m_lstFamilyMainHealth, m_objView.m_lsvFamilyMainHealth);
                MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                this.m_blnChanged = true;
            }
            else
            {
                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

 
        }
        /// <summary>
        /// Returns the index of the first string equal to p_strValue, or -1 if there is none; for
        /// ["a","b"] and "b" the result is 1.
        /// </summary>
        private int m_intFindInStringList(List<string> p_lstValues, string p_strValue)
        {
            int number = -1;
            int intcount = 0;
            foreach (string item in p_lstValues)
            {
                if (item == p_strValue)
                {
                    number = intcount;
                    break;
                }
                intcount++;
            }
            return number;
        }
        #endregion
        /// <summary>
        /// 获取所有员工
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            // The proxy is obtained from the shared factory for the public record service
            // interface.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objPRServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The employee list is scoped to the hjalriria id held in the global settings. The
            // service result is returned unchanged.
            lngRes = objPRServ.m_lngGetAllEmp(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        } 
    }
}
