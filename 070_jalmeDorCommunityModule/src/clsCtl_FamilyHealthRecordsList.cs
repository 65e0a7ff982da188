/*
 * Loads two sets of family data from the domain object and shows them in the view's two list
 * views: family basic records on tab page 0 and family main health problems on tab page 1. Each
 * loader clears its list view and asks the domain object for an array. A result of zero or less
 * shows an error box, and a null or empty array shows a no-records box. A non-empty array is
 * copied into a new list field and handed to the matching show method. Each show method rebuilds
 * its list view in one batch and stores each value object in the item's Tag and its sequence id in
 * the item's Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The two loaders share the domain object made in the constructor but are otherwise
    /// independent, so either tab can be refreshed without touching the other.
    /// </summary>
    public class clsCtl_FamilyHealthRecordsList : clsController_Base
    {
        #region   User Defined Variable
        private cltFamilyHealthRecordsList m_objView;
        private clsDcl_FamilyHealthRecordsList m_objDomain;
        /// <summary>
        /// Stays null until a records load returns at least one row; each such load assigns a new
        /// list instead of clearing the old one.
        /// </summary>
        internal List<clsFamilyRecordsList_VO> m_lstFamilyRecords;
        /// <summary>
        /// Filled through the domain call's out parameter and left holding whatever that call
        /// returned, even when the load ends in a message box.
        /// </summary>
        internal clsFamilyRecordsList_VO[] m_objFamilyRecordsArr;

        /// <summary>
        /// Health problem counterpart of m_lstFamilyRecords: null before the first non-empty load
        /// and rebuilt from objFamilysMainHealthArr on each one.
        /// </summary>
        internal List<clsFamilyMainHealthList_VO> m_lstFamilysMainHealth;
        internal clsFamilyMainHealthList_VO[] objFamilysMainHealthArr;
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_FamilyHealthRecordsList(cltFamilyHealthRecordsList p_objView)
        {
            this.m_objView = p_objView;
            this.m_lstFamilyRecords = null;
            this.m_objDomain = new clsDcl_FamilyHealthRecordsList();
        }

        #region   User Defined Function
       
        /// <summary>
        /// The list view is cleared before the domain call, so after a failure or an empty result
        /// the view is empty and only a message box is shown.
        /// </summary>
        internal void m_lngGetFamilyHealthRecordsListInfo()
        {
            this.m_objView.m_lsvFamilyInfo.Items.Clear();
            long lngRes = 0;
            // Success is judged only by the domain call's return value; zero or a negative value
            // is a failure whatever the out array holds.
            if ((m_objDomain.m_lngGetFamilyRecordsArr(out m_objFamilyRecordsArr) <= 0))
            {
                MessageBox.Show("获取家庭信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A successful call that returns a null or zero-length array counts as no records, not
            // as an error.
            if ((m_objFamilyRecordsArr != null) && (m_objFamilyRecordsArr.Length != 0))
            {
                m_lstFamilyRecords = new List<clsFamilyRecordsList_VO>();
                m_lstFamilyRecords.AddRange(m_objFamilyRecordsArr);
                m_mthShowFamilyRecordsToList(m_lstFamilyRecords, this.m_objView.m_lsvFamilyInfo,m_objView.tabControl1.TabPages[0]);
            }
            else 
            {
                if (lngRes ==1 ) return;
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }
        }
        /// <summary>
        /// 显示该家庭信息
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_ListView"></param>
        /// <param name="p_objTabPage"></param>
        internal void m_mthShowFamilyRecordsToList(List<clsFamilyRecordsList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {
                if (p_ListView == null) return;
                // Repainting is suspended while rows are cleared and added; the matching EndUpdate
                // is in the finally block, so it runs after the early returns below too.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();

                //Set Message Information
                if (p_objList == null) return;
                // Items were already cleared above, so a null or empty list leaves the view blank.
                if (p_objList.Count <= 0) return;
               
                clsFamilyRecordsList_VO p_objView;
                // Rows are first collected in an array sized to the list and then added with one
                // AddRange call.
                ListViewItem[] objLstArray = new ListViewItem[p_objList.Count];
                for (int intCount = 0; intCount < p_objList.Count; intCount++)
                {
                    p_objView = p_objList[intCount];
                    // Sub-items map to the list view's columns by position, so this order must
                    // follow the column layout. The first column is a 1-based row number, so the
                    // record at index 0 shows "1". Dates use the current culture's short date
                    // pattern.
                    objLstArray[intCount] = new ListViewItem
                    (
                         new string[]
                       {
                       Convert.ToString(intCount+1),               //序号
                       p_objView.M_strCommunityName_vchr,      //街道
                       p_objView.M_strFamilyCord_chr,          //家庭编号
                       p_objView.M_strInhabitantName,          //户主姓名
                       p_objView.M_strInhabitantCode_chr,      //户主身份证号
                       p_objView.M_strFamilyType,              //家庭类型
                       p_objView.M_strDistance,                //距医院距离
                       p_objView.M_intMemberCount2_int.ToString(),        //在住人口数
                       p_objView.M_intMemberCount_int.ToString(),         //常住人口数  

                       p_objView.M_strFixPhone_vchr,           //家庭电话
                       p_objView.M_strHomeAddress_vchr,        //现居住地址
                       p_objView.M_intEarning_int.ToString(),             //家庭人均年收入
                       p_objView.M_strEntironment,             //周边环境
                       p_objView.M_strElding,                  //老人护理情况
                       p_objView.M_strFamilyHouse,             //住房详细类型
                       p_objView.M_dblHouseArea_int.ToString(),           //居住面积

                       p_objView.M_strDrinking,                //吃水情况
                       p_objView.M_strWashroom,                //厕所类型
                       p_objView.M_strPostalCode_chr,          //邮编
                       p_objView.M_strMoveout_int,             //是否迁出
                       p_objView.M_datMoveoutdate_dat.ToShortDateString(),//迁出日期

                       p_objView.M_strCreateDoctorName,        //档案责任医生
                       p_objView.M_datCreateDate_dat.ToShortDateString(),//建档日期    
                       p_objView.M_strEntryPersonName_vchr,    //档案录入人      
                       p_objView.M_strCreateDoctorName,        //建档人
                       p_objView.M_strCreateOrgan_vchr         //建档单位
                       }
                    );
                   
                    objLstArray[intCount].Tag = p_objView;
                    // The value object rides on the item, and the sequence id as text becomes the
                    // item's Name, so the row can be found by key in the Items collection.
                    objLstArray[intCount].Name = p_objView.M_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(objLstArray);
            }
            catch (Exception objEx)
            {
                // Any exception while building rows is shown in a message box and not rethrown;
                // because AddRange comes last, rows built before the exception are never added.
                MessageBox.Show(objEx.Message, "家庭健康档案基本信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Same flow as the records loader, but it reads the family health problem array and fills
        /// the second list view for tab page 1.
        /// </summary>
        internal void m_lngGetFamilysMainHealthListInfo()
        {
            this.m_objView.m_lsvFamilyMainHealth.Items.Clear();
            long lngRes = 0;
            if ((m_objDomain.m_lngGetFamilysMainHealthArr(out objFamilysMainHealthArr) <= 0))
            {
                MessageBox.Show("获取家庭健康问题失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if ((objFamilysMainHealthArr != null) && (objFamilysMainHealthArr.Length != 0))
            {
                m_lstFamilysMainHealth = new List<clsFamilyMainHealthList_VO>();
                m_lstFamilysMainHealth.AddRange(objFamilysMainHealthArr);
                m_mthShowFamilysMainHealthToList(m_lstFamilysMainHealth, this.m_objView.m_lsvFamilyMainHealth, m_objView.tabControl1.TabPages[1]);
            }
            else
            {
                if (lngRes == 1) return;
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }
        }
        /// <summary>
        /// 显示该家庭健康问题
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_ListView"></param>
        /// <param name="p_objTabPage"></param>
        internal void m_mthShowFamilysMainHealthToList(List<clsFamilyMainHealthList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();

                //Set Message Information
                if (p_objList == null) return;
                if (p_objList.Count <= 0) return;

                clsFamilyMainHealthList_VO p_objView;
                ListViewItem[] objLstArray = new ListViewItem[p_objList.Count];
                for (int intCount = 0; intCount < p_objList.Count; intCount++)
                {
                    p_objView = p_objList[intCount];
                    // Column order for health problems: row number, then the family columns, then
                    // problem name, ICPC code, the two dates in short date form, doctor and
                    // remark.
                    objLstArray[intCount] = new ListViewItem
                    (
                         new string[]
                       {
                       Convert.ToString(intCount+1),                         //序号

                       p_objView.M_strCommunityName_vchr,                    //街道
                       p_objView.M_strInhabitantName,                        //户主姓名
                       p_objView.M_strInhabitantCode_chr,                    //户主身份证号
                       p_objView.M_strFamilyCord_chr,                        //家庭编号

                       p_objView.M_strHEALTHNAME,                            //问题名称
                       p_objView.M_strICPCCODE,                              //ICPC码
                       p_objView.M_dtmHAPPENDATE.ToShortDateString(),//发生日期
                       p_objView.M_dtmRECORDDATE.ToShortDateString(),//记录日期
                       p_objView.M_strDOCTORNAME,                            //记录医生
                       p_objView.M_strREMARK
                       }
                    );

                    objLstArray[intCount].Tag = p_objView;
                    // As with family records, the Tag keeps the value object and the Name keeps
                    // the sequence id text.
                    objLstArray[intCount].Name = p_objView.M_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(objLstArray);
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, "家庭健康问题", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        #endregion
    }
}
