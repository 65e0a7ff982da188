/*
 * Runs a combined family search: it builds search-field descriptors, passes a condition string
 * plus the parameter list to the domain query, and shows the matching family records with a
 * household count. m_arlParamList is kept in step with the rows of the condition list view, one
 * entry per row at the same position, so removing a condition removes the parameter at that row's
 * index. Editing a condition first selects the matching node in the view's tree by walking a path
 * of node texts joined by "<<", then gives the removed condition back to the view to refill its
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_FamilyIntegrateSelect : clsController_Base
    {
        #region   Member Variable
        private ctlFamilyIntegrateSelect m_objView;
        private clsDcl_FamilyIntegrateSelect m_objDomain;
        internal clsFamilyRecord_VO[] m_objFamilyArr;
        /// <summary>
        /// Query parameters, one per condition row in the same order; the whole list is sent with
        /// the condition string on every search.
        /// </summary>
        internal System.Collections.ArrayList m_arlParamList;
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_FamilyIntegrateSelect(ctlFamilyIntegrateSelect p_objView)
        {
            this.m_objView = p_objView;
            m_objDomain = new clsDcl_FamilyIntegrateSelect();
            m_objFamilyArr = null;
            m_arlParamList = new System.Collections.ArrayList();
        }

        #region User Defined Function
        /// <summary>
        /// Copies the four strings into a new clsDataSearchesType; no value is checked, so null or
        /// empty strings pass through unchanged.
        /// </summary>
        internal clsDataSearchesType m_objGetDateSearchesType(string p_strTableName, string p_strTableFieldDesc,
                                                               string p_strFieldName, string p_strDataType)
        {
            clsDataSearchesType objType = new clsDataSearchesType();
            objType.m_strFieldName = p_strFieldName;
            objType.m_strDataType = p_strDataType;
            objType.m_strTableName = p_strTableName;
            objType.m_strTableFieldDesc = p_strTableFieldDesc;
            return objType;
        }
        /// <summary>
        /// On a domain result of zero or less, an error box is shown, the result array is set to
        /// null and the list view keeps its old rows; otherwise the count label and list view are
        /// refreshed.
        /// </summary>
        internal void m_mthGetFamilyRecords(string p_strCondition)
        {
            long lngRes = m_objDomain.m_lngSelectFamilyHealthRecords(p_strCondition, m_arlParamList, out m_objFamilyArr);
            if (lngRes <= 0)
            {
                MessageBox.Show("查找失败", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objFamilyArr = null;
            }
            else
            {
                // For three records the label ends in 3; a null or empty result is still a
                // success, so the label shows 0 and the list view is cleared.
                if ((m_objFamilyArr == null) || (m_objFamilyArr.Length == 0)) m_objView.label3.Text = "户数： 0 ";
                else m_objView.label3.Text = "户数： " + m_objFamilyArr.Length.ToString();
                m_mthShowToListView(m_objFamilyArr, m_objView.m_lvResult);
            }
        }
        /// <summary>
        /// p_intFlag selects the action: 1 deletes the single selected condition, 2 takes it out
        /// for editing, 3 clears every row. With zero or several rows selected, flags 1 and 2 do
        /// nothing.
        /// </summary>
        internal void m_mthUpdateDeleteListView(System.Windows.Forms.ListView p_lstCondition, int p_intFlag)
        {
            if (p_intFlag == 1)
            {
                if (p_lstCondition.SelectedItems != null && p_lstCondition.SelectedItems.Count == 1)
                {
                    ListViewItem objLst = p_lstCondition.SelectedItems[0];
                    clsDataSearch objSearch = (clsDataSearch)objLst.Tag;
                    //去掉参数列表中内容
                    m_arlParamList.RemoveAt(p_lstCondition.SelectedItems[0].Index);
                    // The parameter was removed by the selected item's index just before this
                    // Remove; once the item leaves the list view its index is no longer valid, so
                    // that order is needed.
                    p_lstCondition.Items.Remove(objLst);
                }
            }
            else if (p_intFlag == 2)
            {
                if (p_lstCondition.SelectedItems != null && p_lstCondition.SelectedItems.Count == 1)
                {
                    ListViewItem objLst = p_lstCondition.SelectedItems[0];
                    //修改条件
                    m_mthFoundNode(objLst.SubItems[2].Text);
                    // The tree node is selected from the text in SubItems[2] before the row is
                    // removed, and the condition object is kept so the view can refill its
                    // controls from it afterwards.
                    clsDataSearch objSearch = (clsDataSearch)objLst.Tag;
                    //去掉参数列表中内容
                    m_arlParamList.RemoveAt(p_lstCondition.SelectedItems[0].Index);
                    p_lstCondition.Items.Remove(objLst);
                    //重新赋值
                    m_objView.m_mthShowAndFillControl(objSearch);
                }
            }
            else if (p_intFlag == 3)
            {
                p_lstCondition.Items.Clear();
            }
        }
        /// <summary>
        /// Walks down the tree one path segment at a time. For the path "A&lt;&lt;B&lt;&lt;C" under
        /// node "A", the remaining text is "B&lt;&lt;C". It still contains "&lt;&lt;", so the
        /// recursion moves into child "B" with "B&lt;&lt;C", leaving "C", which has no separator.
        /// The child whose text is exactly "C" is then made the tree's selected node.
        /// </summary>
        internal void m_mthFoundSubNode(TreeNode p_trnChild, string p_strName)
        {
            // Skips this node's text and the two-character separator; p_strName must be longer
            // than the node text by at least two characters, or Substring throws.
            string strName = p_strName.Substring(p_trnChild.Text.Length + 2);
            if (strName.LastIndexOf("<<") >= 0)
            {
                foreach (TreeNode objChild in p_trnChild.Nodes)
                {
                    if (m_blnEqualString(objChild.Text, strName))
                    {
                        m_mthFoundSubNode(objChild, strName);
                    }

                }
            }
            else
            {
                foreach (TreeNode objChild in p_trnChild.Nodes)
                {
                    if (objChild.Text == strName)
                    {
                        this.m_objView.m_tvwFamily.SelectedNode = objChild;
                        return;
                    }

                }
            }
        }
        /// <summary>
        /// Only the first root node whose text is a prefix of the path is searched; if no root
        /// matches, the tree selection is left as it is.
        /// </summary>
        internal void m_mthFoundNode(string p_strName)
        {
            foreach (TreeNode trn in this.m_objView.m_tvwFamily.Nodes)
            {
                if (p_strName.StartsWith(trn.Text))
                {
                    m_mthFoundSubNode(trn, p_strName);
                    break;
                }
            }
        }
        /// <summary>
        /// True only when the path has a "&lt;&lt;" and the text before its first occurrence equals
        /// the node text: "B&lt;&lt;C" matches node "B", but "C" alone matches nothing here.
        /// </summary>
        internal bool m_blnEqualString(string p_strNodeText, string p_strPathText)
        {
            int intInd = p_strPathText.IndexOf("<<");
            if (intInd >= 0)
            {
                if (p_strPathText.Substring(0, intInd) == p_strNodeText)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Unlike the other family lists, rows here have no number column and no Name key; only the
        /// Tag keeps the record. Dates use the fixed "yyyy-MM-dd" format, and the move-out date
        /// shows only when m_intMoveout_int is 0, otherwise the cell is empty.
        /// </summary>
        internal void m_mthShowToListView(clsFamilyRecord_VO[] p_objRecordArr, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                //Set Message Information
                if (p_objRecordArr == null) return;
                if (p_objRecordArr.Length == 0) return;

                clsFamilyRecord_VO p_objView;
                ListViewItem[] objLstArray = new ListViewItem[p_objRecordArr.Length];
                for (int intCount = 0; intCount < p_objRecordArr.Length; intCount++)
                {
                    p_objView = p_objRecordArr[intCount];
                    objLstArray[intCount] = new ListViewItem
                    (
                         new string[]
                       {
                       p_objView.m_strFamilyCord_chr,          //家庭编号
                       p_objView.m_strInhabitantName,          //户主姓名
                       p_objView.m_strInhabitantCode_chr,      //户主身份证号
                       p_objView.m_strFamilyType,              //家庭类型
                       p_objView.m_intMemberCount2_int.ToString(),        //在住人口数
                       p_objView.m_intMemberCount_int.ToString(),         //常住人口数  

                       p_objView.m_strHomeAddress_vchr,        //现住址
                       p_objView.m_strFixPhone_vchr,           //家庭电话
                       p_objView.m_strEntironment,             //周边环境
                       p_objView.m_intEarning_int.ToString(),             //家庭人均年收入
                       p_objView.m_strFamilyHouse,             //住房详细类型
                       p_objView.m_dblHouseArea_int.ToString(),           //居住面积

                       p_objView.m_strElding,                  //老人护理情况
                       p_objView.m_strDrinking,                //吃水情况
                       p_objView.m_strWashroom,                //厕所类型
                       p_objView.m_intMoveout_int == 0 ? p_objView.m_datMoveoutdate_dat.ToString("yyyy-MM-dd"):"",//迁出日期    
                       p_objView.m_strPostalCode_chr,          //邮编

                       p_objView.m_strCreateDoctorName,        //建档医生
                       p_objView.m_datCreateDate_dat.ToString("yyyy-MM-dd")//建档日期   
                       }
                    );

                    objLstArray[intCount].Tag = p_objView;
                }
                p_ListView.Items.AddRange(objLstArray);
            }
            catch (Exception objEx)
            {
 
                MessageBox.Show(objEx.Message,"综合查询",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        #endregion
    }
}
