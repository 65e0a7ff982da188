/*
 * Three WinForms controllers sit between their views and clsDcl_* domain objects.
 * clsCtl_InoculateIntegrateSelect keeps a list of search conditions in step with a condition
 * ListView. It sends that list to the domain query, lists the returned children, and can select
 * the tree node named by a condition's "<<"-separated path. clsCtl_SetConflict loads the vaccine
 * conflict table into a bound grid, saves modified rows before added ones, writes the returned ids
 * back into the new rows and then accepts all changes. clsCtl_UnOculateStatReport loads lookup and
 * schedule tables, works out for each child which due doses are not yet given, and fills a
 * DataWindow notice with up to five of them per child.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using Sybase.DataWindow;

using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller of 计划免疫综合查询
    /// </summary>
    class clsCtl_InoculateIntegrateSelect:clsController_Base
    {
        #region "Class level declarations"

        /// <summary>
        /// View whose label3, m_lvResult and m_tvwCondition controls and m_mthShowAndFillControl
        /// method this controller uses directly.
        /// </summary>
        ctlInoculateIntegrateSelect m_objView;

        /// <summary>
        /// Domain object that runs the child query; created once in the constructor.
        /// </summary>
        clsDcl_InoculateIntegrateSelect m_objDomain;

        /// <summary>
        /// Search conditions handed to the domain query. Entries are removed by the Index of the
        /// matching item in the condition ListView, so this list and that ListView's items must
        /// stay in the same order.
        /// </summary>
        internal ArrayList m_arlParamList;

        /// <summary>
        /// Children from the last query; set through the domain's out parameter and reset to null
        /// when the query reports failure.
        /// </summary>
        internal clsChildBaseMinInfo_VO[] m_objChildBaseMinInfoArr;


        #endregion

        #region "Constructors"
        /// <summary>
        /// Only stores the view and creates the domain and an empty condition list; no data is read
        /// until m_lngQuertChildInoculate runs.
        /// </summary>
        public clsCtl_InoculateIntegrateSelect(ctlInoculateIntegrateSelect p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_InoculateIntegrateSelect();
            m_objChildBaseMinInfoArr = null;
            this.m_arlParamList = new ArrayList();
        }
        #endregion

        #region "Custom methods"

        /// <summary>
        /// 私有方法:取得数据库中的查询信息对象
        /// </summary>
        /// <param name="p_strTableName"></param>
        /// <param name="p_strTableFieldDesc"></param>
        /// <returns></returns>
        internal clsDataSearchesType m_objGetDateSearchesType(String p_strTableName, String p_strTableFieldDesc, String p_strFieldName, String p_strDataType)
        {
            // Copies the four strings unchanged into a new clsDataSearchesType; nothing is
            // checked, so null or empty arguments are stored as given.
            clsDataSearchesType objType = new clsDataSearchesType();
            objType.m_strFieldName = p_strFieldName;
            objType.m_strDataType = p_strDataType;
            objType.m_strTableName = p_strTableName;
            objType.m_strTableFieldDesc = p_strTableFieldDesc;
            return objType;
        }

        /// <summary>
        /// 查询儿童数据
        /// </summary>
        /// <param name="p_strCondition">查询条件</param>
        internal void m_lngQuertChildInoculate(string p_strCondition)
        {
            //查询儿童
            if (m_objDomain.m_lngQuertChildInoculate(p_strCondition,m_arlParamList,out m_objChildBaseMinInfoArr) <= 0)
            {
                // A domain return of zero or less counts as failure; the out array is then
                // dropped, and the count label and result list are left as they were.
                MessageBox.Show("查找失败", "计免综合查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objChildBaseMinInfoArr = null;
            }
            else 
            {
                // Null and empty results both show a count of 0, and the list is still refreshed,
                // so an empty result clears old rows. Example: 12 children give the label "儿童数：
                // 12".
                if (m_objChildBaseMinInfoArr == null || m_objChildBaseMinInfoArr.Length == 0)
                    m_objView.label3.Text = "儿童数： 0 ";
                else
                    m_objView.label3.Text = "儿童数： " + m_objChildBaseMinInfoArr.Length.ToString();

                //显示儿童
                m_mthShowToListView(m_objChildBaseMinInfoArr, m_objView.m_lvResult);
            }
        }

        /// <summary>
        /// 更新或删除显示控件
        /// </summary>
        /// <param name="p_lstCondition">显示控件</param>
        /// <param name="p_intFlag">查询或删除查询条件</param>
        internal void m_mthUpdateDeleteListView(ListView p_lstCondition, int p_intFlag)
        {
            // Flag 1 drops the one selected condition. Flag 2 also selects its tree node and hands
            // the condition back to the view. Flag 3 empties the ListView's items. Any other flag,
            // or a selection of zero or several items, changes nothing.
            if (p_intFlag == 1)
            {
                if (p_lstCondition.SelectedItems != null && p_lstCondition.SelectedItems.Count == 1)
                {
                    ListViewItem objTemp = p_lstCondition.SelectedItems[0];
                    clsDataSearch objTemp1 = (clsDataSearch)objTemp.Tag;

                    // The item's Index is read before Items.Remove, because once the item leaves
                    // the ListView it no longer has a position to match in m_arlParamList.
                    m_arlParamList.RemoveAt(p_lstCondition.SelectedItems[0].Index);

                    p_lstCondition.Items.Remove(objTemp);
                }
            }
            else if (p_intFlag == 2)
            {
                if (p_lstCondition.SelectedItems != null && p_lstCondition.SelectedItems.Count == 1)
                {
                    // The third column's text is passed to m_mthFoundNode, which treats it as a
                    // "<<"-separated path through the condition tree.
                    ListViewItem objTemp = p_lstCondition.SelectedItems[0];
                    //在树上选中所选的条件
                    m_mthFoundNode(objTemp.SubItems[2].Text);
                    // The Tag must hold a clsDataSearch; any other type makes this cast throw
                    // before anything is removed.
                    clsDataSearch objTemp1 = (clsDataSearch)objTemp.Tag;

                    m_arlParamList.RemoveAt(p_lstCondition.SelectedItems[0].Index);

                    p_lstCondition.Items.Remove(objTemp);

                    // Passes the removed condition to the view so its values can be shown in the
                    // editing controls again.
                    this.m_objView.m_mthShowAndFillControl(objTemp1);
                }

            }
            else if (p_intFlag == 3)
            {
                p_lstCondition.Items.Clear();
            }
        }
        /// <summary>
        /// 查找子节点
        /// </summary>
        /// <param name="p_trnChild"></param>
        /// <param name="p_strName"></param>
        internal void m_mthFoundSubNode(TreeNode p_trnChild, String p_strName)
        {
            // Cuts the node's own text plus the two-character "<<" separator off the front.
            // Example: path "A<<B<<C" at node "A" leaves "B<<C". The path must be at least two
            // characters longer than the node text, or Substring throws.
            String strName = p_strName.Substring(p_trnChild.Text.Length + 2);
            // No separator left means strName is a leaf name, matched exactly against the
            // children.
            if (strName.LastIndexOf("<<") == -1)
            {
                foreach (TreeNode tNode in p_trnChild.Nodes)
                {
                    if (tNode.Text == strName)
                    {
                        // Selects the first child with exactly that text and stops; if none
                        // matches, the selection is left unchanged.
                        this.m_objView.m_tvwCondition.SelectedNode = tNode;
                        return;
                    }
                }
            }
            else
            {
                // This loop does not stop at a match, so every child whose text equals the part
                // before the next "<<" is searched in turn.
                foreach (TreeNode tnSub in p_trnChild.Nodes)
                {
                    if (m_blnEqualString(tnSub.Text, strName))
                    {
                        m_mthFoundSubNode(tnSub, strName);
                    }
                }
            }

        }
        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="p_strName"></param>
        internal void m_mthFoundNode(String p_strName)
        {
            // Only the first root node whose text is a prefix of the path is used. The test is
            // StartsWith, so root "A" also matches a path beginning "AB<<", and the next step then
            // cuts at the root's length.
            foreach (TreeNode tNode in this.m_objView.m_tvwCondition.Nodes)
            {
                if (p_strName.StartsWith(tNode.Text))
                {
                    m_mthFoundSubNode(tNode, p_strName);
                    break;
                }
            }

        }
        /// <summary>
        /// 比较List中的字符串和节点文本是否相等
        /// </summary>
        /// <param name="p_strNodeText">节点文本</param>
        /// <param name="p_strPathText">路径文本</param>
        /// <returns>是否相同</returns>
        internal Boolean m_blnEqualString(String p_strNodeText, String p_strPathText)
        {
            // True only when the path holds a "<<" and the text before the first one equals the
            // node text. Example: node "B" with "B<<C" gives true; node "C" with "C" gives false,
            // because there is no separator.
            int noffset = p_strPathText.IndexOf("<<");
            if (noffset != -1)
            {
                if (p_strPathText.Substring(0, noffset) == p_strNodeText)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 显示到ListView控件中
        /// </summary>
        /// <param name="p_objRecordArr">查询出的信息</param>
        /// <param name="p_ListView">显示控件</param>
        internal void m_mthShowToListView(clsChildBaseMinInfo_VO[] p_objRecordArr, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // Drawing is suspended for the whole fill and resumed in finally, also after an
                // exception has been shown.
                p_ListView.BeginUpdate();
                // The old rows are cleared before the empty check, so a null or empty array leaves
                // the list empty.
                p_ListView.Items.Clear();

                if (p_objRecordArr == null || p_objRecordArr.Length == 0)
                {
                    return;
                }

                clsChildBaseMinInfo_VO objTemp;
                // All items are built first and added in one AddRange call instead of one Add per
                // child.
                ListViewItem[] lvitArr = new ListViewItem[p_objRecordArr.Length];

                for (int i = 0; i <= p_objRecordArr.Length - 1; i++)
                {
                    // The order of the eleven strings in the array below sets the column order of
                    // each row, so it has to match the ListView's columns.
                    objTemp = p_objRecordArr[i];

                    //显示主列信息
                    lvitArr[i] = new ListViewItem(
                        new string[]{objTemp.m_strChildCode_vchr,objTemp.m_strChildName_vchr,
                            objTemp.m_strChildSex_vchr,objTemp.m_strBirthDay_dat,objTemp.m_strImmunityCard_vchr,
                            objTemp.m_strCaseInName,objTemp.m_strAreaCoverageName,objTemp.m_strFatherName_vchr,
                            objTemp.m_strMotherName_vchr,objTemp.m_strHomePhone_vchr,objTemp.m_strCommunicateAddress_vchr});
                    // The VO is kept in Tag so callers can read the full record back from a
                    // selected row.
                    lvitArr[i].Tag = objTemp;
                }
                p_ListView.Items.AddRange(lvitArr);

            }
            catch (Exception ex)
            {
                // Errors are reported in a message box and not rethrown, so the caller cannot tell
                // a failed fill from a good one.
                MessageBox.Show(ex.Message, "计免综合查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        #endregion
    }

    /// <summary>
    /// Controller for the vaccine conflict settings form. m_dtConflict is bound to the view's grid,
    /// so edits made there are what m_mthSave reads back through the row states.
    /// </summary>
    class clsCtl_SetConflict : clsController_Base
    {
        #region "Class level declarations"

        /// <summary>
        /// Set by Set_GUI_Apperance, not by the constructor, so m_mthGetConflicts must run only
        /// after that call.
        /// </summary>
        frmSetConflict m_objView;

        clsDcl_SetConflict m_objDomain;

        /// <summary>
        /// 疫苗冲突设置表
        /// </summary>
        internal DataTable m_dtConflict;
        
        /// <summary>
        /// 查询疫苗编码，名称对应表(只查询有可用接种单位的)
        /// </summary>
        internal DataTable m_dtBacterinCodeName;

        #endregion

        #region "Constructors"

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a frmSetConflict.
            m_objView = (frmSetConflict)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Both tables stay null until m_mthGetConflicts and m_mthGetBacterinCodeName fill them.
        /// </summary>
        public clsCtl_SetConflict()
        {
            m_objDomain = new clsDcl_SetConflict();

            m_dtConflict = null;
            m_dtBacterinCodeName = null;
        }

        #endregion

        #region "Custom methods"

        /// <summary>
        /// 获取表(ztbl_conflict)中的信息
        /// </summary>
        internal void m_mthGetConflicts()
        {
            // On failure the error is shown, but the grid is still bound to whatever the domain
            // left in m_dtConflict, which may be null.
            if (m_objDomain.m_lngGetConflicts(out m_dtConflict) <= 0)
            {
                MessageBox.Show("读取冲突设置失败", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //绑定datagridview
            m_objView.m_dgvDetial.DataSource = m_dtConflict;
        }

        /// <summary>
        /// 获取表(ztbl_druginfo)中的信息
        /// </summary>
        internal void m_mthGetBacterinCodeName()
        {
            // Fills m_dtBacterinCodeName only; nothing is bound here, and on failure the table
            // stays as the domain set it.
            if (m_objDomain.m_lngGetBacterinCodeName(out m_dtBacterinCodeName) <= 0)
            {
                MessageBox.Show("读取疫苗编码失败", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 自定义保存方法
        /// </summary>
        internal void m_mthSave()
        {
            // Starts at 1 so that, when no rows were modified, the insert step below still runs.
            long lngRes = 1;

            //判断冲突列表中添加的冲突疫苗编码是不是相同
            DataTable dtTemp = m_dtConflict;
            DataRow dr = null;
            // A null table means nothing was loaded, so the save stops with a prompt.
            if (dtTemp != null)
            {
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    dr = dtTemp.Rows[i];
                    // Deleted rows are skipped because reading their current values throws
                    // DeletedRowInaccessibleException.
                    if (dr.RowState == DataRowState.Deleted) continue;
                    // Any single row whose two codes are equal stops the whole save before
                    // anything is sent to the domain.
                    if (dr["conflictbacterina_chr"].ToString() == dr["conflictbacterinb_chr"].ToString())
                    {
                        MessageBox.Show("冲突疫苗不能是同种疫苗", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("请输入内容！");
                return;
            }

            // GetChanges returns a copy holding only the modified rows, or null when there are
            // none.
            dtTemp = m_dtConflict.GetChanges(DataRowState.Modified);


            //保存修改
            clsConflict_VO[] objArr = null;
            clsConflict_VO objTemp = null;
            if (dtTemp != null && dtTemp.Rows.Count > 0)
            {
                objArr = new clsConflict_VO[dtTemp.Rows.Count];
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    dr = dtTemp.Rows[i];
                    objTemp = new clsConflict_VO();
                    // Modified rows carry the id from loading or from an earlier insert; a null id
                    // makes Convert.ToInt64 throw.
                    objTemp.m_lngSeqId = Convert.ToInt64(dr["seqid_int"]);
                    objTemp.m_strBacterinCodeA = dr["conflictbacterina_chr"].ToString();
                    objTemp.m_strBacterinCodeB = dr["conflictbacterinb_chr"].ToString();
                    objTemp.m_strRemark = dr["remark_vchr"].ToString();
                    //时间可能为null
                    objTemp.m_intSpacingDay = dr["spacingdays_int"] != DBNull.Value ? Convert.ToInt32(dr["spacingdays_int"]) : 0;

                    objArr[i] = objTemp;
                }
                if (objArr.Length != 0)
                {
                    // All modified rows go in one update call, and its result decides whether the
                    // inserts run.
                    lngRes = m_objDomain.m_lngUpdateConflicts(objArr);
                }
            }


            //保存增加
            if (lngRes <= 0)
            {
                // A failed update returns before any insert and before AcceptChanges, so all edits
                // stay pending in the table and a later save sends them again.
                MessageBox.Show("保存疫苗冲突设置失败", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // Only rows added in the grid since the last AcceptChanges are sent as new
                // records.
                dtTemp = m_dtConflict.GetChanges(DataRowState.Added);


                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    objArr = new clsConflict_VO[dtTemp.Rows.Count];
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        dr = dtTemp.Rows[i];
                        objTemp = new clsConflict_VO();
                        objTemp.m_strBacterinCodeA = dr["conflictbacterina_chr"].ToString();
                        objTemp.m_strBacterinCodeB = dr["conflictbacterinb_chr"].ToString();
                        objTemp.m_strRemark = dr["remark_vchr"].ToString();
                        objTemp.m_intSpacingDay = dr["spacingdays_int"] != DBNull.Value ? Convert.ToInt32(dr["spacingdays_int"]) : 0;
                        // New records go out with id 0; the ids used afterwards are the ones the
                        // domain returns in lngInsertId.
                        objTemp.m_lngSeqId = 0;

                        objArr[i] = objTemp;
                    }
                    long[] lngInsertId = null;
                    if (objArr.Length != 0)
                    {
                        lngRes = m_objDomain.m_lngInsertConflicts(objArr,out lngInsertId);

                        if (lngRes > 0)
                        {
                            // Returned ids are handed out in table order to the rows still in
                            // Added state, so the domain must return one id per VO in the order
                            // sent. Example: if rows 5 and 7 were added, lngInsertId[0] goes to
                            // row 5 and lngInsertId[1] to row 7.
                            int intIdx = 0;
                            foreach (DataRow drRow in m_dtConflict.Rows)
                            {
                                if (drRow.RowState == DataRowState.Added)
                                    drRow["seqid_int"] = lngInsertId[intIdx++];
                            }
                        }
                        
                    }
                    // A failed insert returns before AcceptChanges, so the added rows stay Added.
                    // The modifications already sent also remain Modified and are sent again on
                    // the next save.
                    if (lngRes <= 0)
                    {
                        MessageBox.Show("保存疫苗冲突设置失败", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Marks every row Unchanged so the next save only sends edits made after this
                // point.
                m_dtConflict.AcceptChanges();

                MessageBox.Show("保存疫苗冲突设置成功", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 删除疫苗冲突设置关系
        /// </summary>
        /// <param name="p_lngSeqId">冲突设置序号</param>
        internal void m_mthDelConflict(long p_lngSeqId)
        {
            // The server record is deleted first; the table is touched only when the domain
            // reports success.
            long lngRes = m_objDomain.m_lngDelConflicts(p_lngSeqId);
            if (lngRes > 0)
            {
                //datatable删除
                DataRow[] dr = m_dtConflict.Select("seqid_int = " + p_lngSeqId.ToString());
                // Only an exact single match is removed. Calling Delete and then AcceptChanges on
                // the same row drops it from the table at once, so no pending deletion is left for
                // m_mthSave to skip.
                if (dr != null && dr.Length == 1)
                {
                    dr[0].Delete();
                    dr[0].AcceptChanges();
                }
                
                MessageBox.Show("删除疫苗冲突设置成功", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除疫苗冲突设置失败", "疫苗冲突设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        #endregion

    }

    /// <summary>
    /// Controller for the report of due but not given vaccinations. The m_mthGet* methods fill the
    /// lookup tables, and m_mthStatic then builds m_dtUnOculate and prints it. The schedule, child
    /// and vaccine tables must therefore be loaded before m_mthStatic runs.
    /// </summary>
    class clsCtl_UnOculateStatReport:clsController_Base
    {
        #region "Class level declarations"
        /// <summary>
        /// view
        /// </summary>
        ctlUnOculateStatReport m_objView;
        /// <summary>
        /// DCL
        /// </summary>
        clsDcl_UnOculateStatReport m_objDomain;
        /// <summary>
        /// 疫苗
        /// </summary>
        internal DataTable m_dtBacterins;
        /// <summary>
        /// 在册情况
        /// </summary>
        internal DataTable m_dtRegistErinstance;
        /// <summary>
        /// 户籍
        /// </summary>
        internal DataTable m_dtRegistrationCode;
        /// <summary>
        /// 字典数据
        /// </summary>
        internal DataTable m_dtDictSet;
        /// <summary>
        /// 疫苗供应商
        /// </summary>
        internal DataTable m_dtHjalririaInfo;
        /// <summary>
        ///区域划分 
        /// </summary>
        internal DataTable m_dtAreaSelected;
        /// <summary>
        /// 应种记录
        /// </summary>
        internal DataTable m_dtOculate;
        /// <summary>
        /// 儿童
        /// </summary>
        internal DataTable m_dtOculateChild;
        /// <summary>
        /// 字符串处理
        /// </summary>
        StringBuilder m_strBuilder;

        /// <summary>
        /// Result rows, one per missing dose, with four string columns; created by the first
        /// m_mthStatic call and emptied and reused by later calls.
        /// </summary>
        internal DataTable m_dtUnOculate;

        /// <summary>
        /// Read once in the constructor from the global setting and used in the notice's title and
        /// address texts.
        /// </summary>
        string m_strCurrentHjalririaName;
        #endregion
        #region "Constructors"

                /// <summary>
                /// ctor
                /// </summary>
                /// <param name="p_objView"></param>
        public clsCtl_UnOculateStatReport(ctlUnOculateStatReport p_objView)
        {
            this.m_objView = p_objView;
            this.m_strBuilder = new StringBuilder();
            this.m_dtUnOculate = null;
            this.m_objDomain = new clsDcl_UnOculateStatReport();

            this.m_strCurrentHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion
        #region "Custom methods"

        #region 只涉及DCL的方法
                /// <summary>
                ///取疫苗信息
                /// </summary>
        internal void m_mthGetBacterins()
        {
            // Like the loaders below, this fills one table through an out parameter and shows an
            // error only when the domain returns zero or less; the table keeps whatever the domain
            // set.
            if (m_objDomain.m_lngGetMinBacterins(out this.m_dtBacterins) <= 0)
            {
                MessageBox.Show("获取疫苗信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthGetRegistErinstance()
        {
            if (m_objDomain.m_lngGetRegistErinstance(out this.m_dtRegistErinstance) <= 0)
            {
                MessageBox.Show("获取在册情况失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthRegistrationCode()
        {
            if (m_objDomain.m_lngGetRegistrationCode(out m_dtRegistrationCode) <= 0)
            {
                MessageBox.Show("获取户籍代码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthGetDictSet()
        {
            // The dictionary type is passed as the fixed value 60.
            int intCSBITTypeField = 60;
            if (m_objDomain.m_lngGetCSDictInfo(intCSBITTypeField, out this.m_dtDictSet) <= 0)
            {
                MessageBox.Show("获取字典设置失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthGetHjalririaInfo()
        {
            if (m_objDomain.m_lngGetHjalririaInfo(out this.m_dtHjalririaInfo) <= 0)
            {
                MessageBox.Show("获取社区医疗机构失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthGetAreaBelone()
        {
            if (m_objDomain.m_lngGetAreaBelone(out this.m_dtAreaSelected) <= 0)
            {
                MessageBox.Show("获取区域划分失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthGetOculateRecord(string p_strOculateType, string[] p_strBarArr)
        {
            // The return code is ignored and only the table is checked, so a successful query with
            // no rows also shows the error.
            this.m_objDomain.m_lngGetOculateRecord(p_strOculateType, p_strBarArr, out this.m_dtOculate);
            if (this.m_dtOculate == null || this.m_dtOculate.Rows.Count <= 0)
            {
                MessageBox.Show("获取应种疫苗失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查询儿童应种情况
        /// </summary>
        /// <param name="p_strAreaArr">社区</param>
        /// <param name="p_strCaseInArr">隶属机构</param>
        /// <param name="p_strNativeArr">来源</param>
        /// <param name="p_strResidenceArr">户籍</param>
        /// <param name="p_blnIsvolunteer">自费儿童</param>
        /// <param name="p_strBirthStartDat">出生日期</param>
        /// <param name="p_strBirthEndDat">出生日期</param>
        internal void m_mthGetChildOculateRecord(string[] p_strAreaArr, string[] p_strCaseInArr, string[] p_strNativeArr, string[] p_strResidenceArr, Boolean p_blnIsvolunteer, string p_strBirthStartDat, string p_strBirthEndDat)
        {
            // Same check as for the schedule: a null or empty child table shows the error,
            // whatever the domain returned.
            m_objDomain.m_lngGetChildOculateRecord(p_strAreaArr, p_strCaseInArr, p_strNativeArr, p_strResidenceArr, p_blnIsvolunteer, p_strBirthStartDat, p_strBirthEndDat, out this.m_dtOculateChild);
            if (this.m_dtOculateChild == null || this.m_dtOculateChild.Rows.Count <= 0)
            {
                MessageBox.Show("获取应种未种疫苗统计儿童失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取string类数组中选中的数据
        /// </summary>
        /// <param name="p_clb">checkedbox控件</param>
        /// <param name="p_strValueMenber">显示字段</param>
        /// <returns></returns>
        internal string[] m_strGetCLBSelectArr(CheckedListBox p_clb, string p_strValueMenber)
        {
            // Returns the trimmed p_strValueMenber value of each checked item; items must be
            // DataRowView, or the cast throws. Blank values are skipped, and null comes back
            // instead of an empty array when nothing is left.
            List<string> lstTemp = new List<string>();
            if (p_clb == null || p_clb.SelectedItems == null)
                return null;

            string strTemp = string.Empty;
            foreach (int i in p_clb.CheckedIndices)
            {
                // CheckedIndices also lists items in the Indeterminate state, so the state is
                // tested again to keep only fully checked ones.
                if (p_clb.GetItemCheckState(i) == CheckState.Checked)
                {
                    strTemp = ((DataRowView)p_clb.Items[i]).Row[p_strValueMenber].ToString().Trim();
                    if (!string.IsNullOrEmpty(strTemp))
                        lstTemp.Add(strTemp);
                }
            }

            if (lstTemp.Count > 0)
                return lstTemp.ToArray();

            return null;
        }

        /// <summary>
        /// 获取string类数组中选中的数据
        /// </summary>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_strValueMenber">显示字段</param>
        /// <returns></returns>
        internal string[] m_strGetTableSelectArr(DataTable p_dt, string p_strValueMenber)
        {
            // Same as m_strGetCLBSelectArr but for every row of a table: the trimmed, non-blank
            // values of one column, or null if there are none.
            List<string> lstTemp = new List<string>();
            if (p_dt == null || p_dt.Rows.Count <= 0)
                return null;

            string strTemp = string.Empty;
            foreach (DataRow dr in p_dt.Rows)
            {
                strTemp = dr[p_strValueMenber].ToString().Trim();
                if (!string.IsNullOrEmpty(strTemp))
                    lstTemp.Add(strTemp);
            }

            if (lstTemp.Count > 0)
                return lstTemp.ToArray();

            return null;
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        /// <param name="p_strBacterinsCode"></param>
        /// <param name="p_dtBacterins"></param>
        /// <returns></returns>
        internal string m_strGetOculateName(string p_strBacterinsCode, DataTable p_dtBacterins)
        {
            // Returns bacterinbyname_vchr of the first row whose bacterincode_chr equals the code.
            // A blank code, an empty table or no match gives an empty string.
            if (string.IsNullOrEmpty(p_strBacterinsCode) || p_dtBacterins == null || p_dtBacterins.Rows.Count <= 0)
                return "";

            DataRow[] drs = p_dtBacterins.Select("bacterincode_chr = '" + p_strBacterinsCode + "'");
            if (drs != null && drs.Length != 0)
                return drs[0]["bacterinbyname_vchr"].ToString();

            return "";
        }

        /// <summary>
        /// Turns a dose number from "1" to "5" into the circled digit used on the notice; anything
        /// else, including "6" or a blank, gives an empty string.
        /// </summary>
        internal string m_strGetAcusount(string p_strAcusount)
        {
            string strResult = string.Empty;
            switch (p_strAcusount)
            {
                case "1":
                    strResult = "①";
                    break;
                case "2":
                    strResult = "②";
                    break;
                case "3":
                    strResult = "③";
                    break;
                case "4":
                    strResult = "④";
                    break;
                case "5":
                    strResult = "⑤";
                    break;
                default:
                    strResult = "";
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// Builds the due string for a child aged p_intBirthSpacing days. For each schedule row
        /// with birthspacing at most that age, it appends the code and the dose count, then removes
        /// all spaces. Example: rows (A, 1, 0 days) and (B, 1, 30 days) give "A1B1" at age 45 and
        /// "A1" at age 10. m_blnGetUnOculate reads the result in two-character pairs, so each code
        /// must be one character and each count one digit.
        /// </summary>
        internal string m_strGetOuclateByBirthDat(int p_intBirthSpacing, DataTable p_dtOculate)
        {
            DataRow[] drs = p_dtOculate.Select("birthspacing <= " + p_intBirthSpacing.ToString());
            if (drs == null || drs.Length == 0)
                return "";

            // The shared builder is emptied first, because it still holds the text of the previous
            // call.
            m_strBuilder.Remove(0, m_strBuilder.Length);
            for (int i = 0; i < drs.Length; i++)
            {
                m_strBuilder.Append(drs[i]["bacterincodes_chr"].ToString()).Append(drs[i]["acuscount_int"].ToString());
            }
            m_strBuilder.Replace(" ", "");
            return m_strBuilder.ToString();
        }

        /// <summary>
        /// Looks up the first schedule row for the code. Type "A" uses the must* money columns and
        /// other types the notmust* columns. p_strIsVolunter "1" picks the base column, any other
        /// value the enhance column. A null or zero amount gives an empty string; otherwise 12.5
        /// becomes "￥ 12.50元".
        /// </summary>
        internal string m_strGetOculateMoney(string p_strIsVolunter, string p_strBacterinsCode, DataTable p_dtOculate)
        {
            string strResult = string.Empty;
            if (string.IsNullOrEmpty(p_strIsVolunter) || string.IsNullOrEmpty(p_strBacterinsCode) || p_dtOculate == null || p_dtOculate.Rows.Count <= 0)
                return strResult;

            DataRow[] drs = p_dtOculate.Select("bacterincodes_chr = '" + p_strBacterinsCode + "'");
            if (drs == null || drs.Length == 0)
                return strResult;

            float fTemp = 0;
            if (drs[0]["inoculatetype_chr"].ToString() == "A")//必接
            {
                if (p_strIsVolunter == "1")//本地
                {
                    fTemp = drs[0]["mustbasemoney_int"] != DBNull.Value ? System.Convert.ToSingle(drs[0]["mustbasemoney_int"]) : 0.00F;
                    strResult = fTemp == 0.00F ? "" : fTemp.ToString("0.00");
                }
                else
                {
                    fTemp = drs[0]["mustenhancemoney_int"] != DBNull.Value ? System.Convert.ToSingle(drs[0]["mustenhancemoney_int"]) : 0.00F;
                    strResult = fTemp == 0.00F ? "" : fTemp.ToString("0.00");
                }
            }
            else//非必接
            {
          
                if (p_strIsVolunter == "1")//本地
                {
                    fTemp = drs[0]["notmustbasemoney_int"] != DBNull.Value ? System.Convert.ToSingle(drs[0]["notmustbasemoney_int"]) : 0.00F;
                    strResult = fTemp == 0.00F ? "" : fTemp.ToString("0.00");
                }
                else
                {
                    fTemp = drs[0]["notmustenhancemoney_int"] != DBNull.Value ? System.Convert.ToSingle(drs[0]["notmustenhancemoney_int"]) : 0.00F;
                    strResult = fTemp == 0.00F ? "" : fTemp.ToString("0.00");

                    
                }
            }

            if (!string.IsNullOrEmpty(strResult))
            {
                    strResult = "￥ " + strResult + "元";
            }

            return strResult;
        }

        internal bool m_blnGetUnOculate(string p_strChildCode, string p_strOculate, string p_strHasOuclate, string p_strIsVolunter, DataTable p_dtBacterins, DataTable p_dtOculate, ref DataTable p_dtUnOculate)
        {
            bool blnResult = false;
            // Identical due and given strings mean nothing is missing, so no rows are added and
            // false is returned.
            if (p_strHasOuclate == p_strOculate)
                return blnResult;

            string strTemp = string.Empty;
            DataRow dr = null;
            // Walks the due string two characters at a time; an odd length makes the last
            // Substring throw.
            for (int i = 0; i < p_strOculate.Length; i += 2)
            {
                strTemp = p_strOculate.Substring(i, 2);
                // The pair is looked for anywhere in the given string, not only at even positions.
                // Example: due "A1B1" and given "B1" add one row, for A1. A DBNull given value
                // reads as an empty string, so every due pair is added.
                if (!p_strHasOuclate.Contains(strTemp))
                {
                    dr = p_dtUnOculate.NewRow();
                    dr["childinnercode_vchr"] = p_strChildCode;
                    // The first character is the vaccine code and the second the dose number; the
                    // name, dose symbol and money are each looked up from that pair.
                    dr["bacterinname_vchr"] = m_strGetOculateName(strTemp.Substring(0, 1), p_dtBacterins);
                    dr["acuscount"] = m_strGetAcusount(strTemp.Substring(1, 1));
                    dr["money"] = m_strGetOculateMoney(p_strIsVolunter, strTemp.Substring(0, 1), p_dtOculate);
                    blnResult = true;
                    p_dtUnOculate.Rows.Add(dr);
                }
            }
            return blnResult;
        }

        internal void m_mthGetUnOculate(DateTime p_dtStaticDat, ref DataTable p_dtChild, DataTable p_dtOculate, DataTable p_dtBacterins, ref DataTable p_dtUnOculate)
        {
            // Nothing is done when there are no children or no schedule rows, and the result table
            // then stays empty.
            if (p_dtChild == null || p_dtChild.Rows.Count <= 0 || p_dtOculate == null || p_dtOculate.Rows.Count <= 0)
                return;
            
            string strOculateTemp = string.Empty;
            int intPassDat = 0;
            TimeSpan tsPassDat = TimeSpan.MinValue;
            foreach (DataRow dr in p_dtChild.Rows)
            {
                // Age is the whole number of days between the statistics date and the birthday, so
                // a child born 45 days earlier is checked against schedule rows up to 45. A DBNull
                // birthday makes Convert.ToDateTime throw.
                tsPassDat = p_dtStaticDat - Convert.ToDateTime(dr["birthday_dat"]);
                
                strOculateTemp = m_strGetOuclateByBirthDat(tsPassDat.Days, p_dtOculate);
                if (string.IsNullOrEmpty(strOculateTemp))
                {
                    // Children with nothing due yet are marked deleted; the caller's AcceptChanges
                    // then removes them, so only children with missing doses reach the notice.
                    dr.Delete();
                    continue;
                }
                if (!m_blnGetUnOculate(dr["childinnercode_vchr"].ToString(), strOculateTemp, dr["oculatebacterin_vchr"].ToString(),
                    dr["isvolunteer_chr"].ToString(), m_dtBacterins, p_dtOculate, ref p_dtUnOculate))
                {
                    // Children who already have every due dose are removed the same way.
                    dr.Delete();
                }
            }
        }

        #endregion

        #region 执行代码
                /// <summary>
                /// 统计结果
                /// </summary>
        internal void m_mthStatic()
        {
            //创建表
            if (m_dtUnOculate == null)//创建用来装统计结果的表
            {
                // These column names are the ones m_blnGetUnOculate writes and
                // m_mthPrintBacterinnotice reads.
                DataColumn[] dcArr = new DataColumn[] { new DataColumn("childinnercode_vchr", typeof(string)), new DataColumn("bacterinname_vchr", typeof(string)),
                    new DataColumn("acuscount",typeof(string)), new DataColumn("money",typeof(string))};
                m_dtUnOculate = new DataTable();
                m_dtUnOculate.Columns.AddRange(dcArr);
            }
            else//清空表
            {
                m_dtUnOculate.Rows.Clear();
            }
            m_dtUnOculate.AcceptChanges();

            // The statistics date is parsed from the picker text using the current culture. The
            // child, schedule and vaccine tables must already have been loaded by their m_mthGet*
            // methods.
            m_mthGetUnOculate(Convert.ToDateTime(this.m_objView.m_dtpStatDat.Text),ref this.m_dtOculateChild, this.m_dtOculate, this.m_dtBacterins, ref this.m_dtUnOculate);

            // Commits the deletions made above, so children without missing doses disappear before
            // the row numbers are given. Because this changes the loaded child table, a second run
            // works only on the children left, unless the child query is run again.
            if (this.m_dtOculateChild != null)
                this.m_dtOculateChild.AcceptChanges();
            m_dtUnOculate.AcceptChanges();

            if (this.m_dtOculateChild == null || this.m_dtOculateChild.Rows.Count == 0 ||
                m_dtUnOculate == null || m_dtUnOculate.Rows.Count == 0)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            //序号
            for (int i = 0; i < this.m_dtOculateChild.Rows.Count; i++)
            {
                // Row numbers run from 1 to n in table order; the child table must already contain
                // a rownum column.
                this.m_dtOculateChild.Rows[i]["rownum"] = System.Convert.ToString(i + 1);
            }

            m_mthPrintBacterinnotice(this.m_objView.m_dwView, this.m_dtOculateChild, m_dtUnOculate);
        }
        
        /// <summary>
        /// Fills the notice DataWindow with one row per remaining child and shows it as a print
        /// preview.
        /// </summary>
        internal void m_mthPrintBacterinnotice(DataWindowControl p_dwView, DataTable p_dtChild, DataTable p_dtUnOculate)
        {
            // The DataWindow library path depends on the hjalriria type.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Navy_Hjalriria)
                p_dwView.LibraryList = Application.StartupPath + @"\Print_Docs\Common\pb_cs.pbl";
            else
                p_dwView.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
            p_dwView.DataWindowObject = "p_cs_bacterinnotice_new";
            p_dwView.Reset();
            // Redraw stays off while the rows are inserted and is turned back on after the loop.
            p_dwView.SetRedrawOff();
            
            // The header texts are set through Modify expressions with values in single quotes,
            // taken from m_strCurrentHjalririaName, the view's date pickers and
            // m_txtOculateAddress.
            p_dwView.Modify("t_1.text = '" + this.m_strCurrentHjalririaName + "预防接种通知单'");
            p_dwView.Modify("t_OculateAddress.text = '" + this.m_strCurrentHjalririaName + "防保科'");
            p_dwView.Modify("t_bacterdate.text = '" + this.m_objView.m_dtpArrangeDat.Text + "'");
            p_dwView.Modify("t_consultatetel.text = '" + this.m_objView.m_txtOculateAddress.Value + "'");
            p_dwView.Modify("t_OculateTime.text = '" + this.m_objView.m_dtpStatDat.Text + "'");

            DataRow drTemp = null;
            for (int i = 0; i < p_dtChild.Rows.Count; i++)
            {
                // InsertRow(0) adds the new row after the last one, so the rows appear in the
                // child table's order.
                int intRowHandle = p_dwView.InsertRow(0);

                drTemp = p_dtChild.Rows[i];
                //c.序号
                p_dwView.SetItemString(intRowHandle, "rownum", drTemp["rownum"].ToString());
                //c.儿童编码
                p_dwView.SetItemString(intRowHandle, "childcode_vchr", drTemp["childcode_vchr"].ToString());
                //c.出生日期
                p_dwView.SetItemString(intRowHandle, "birthday_dat", Convert.ToDateTime(drTemp["birthday_dat"]).ToString("yyyy年MM月dd日"));//data
                //c.父亲姓名
                p_dwView.SetItemString(intRowHandle, "fathername_vchr", drTemp["fathername_vchr"].ToString());
                //c.父亲电话
                p_dwView.SetItemString(intRowHandle, "fatherphone_vchr", drTemp["fatherphone_vchr"].ToString());
                //c.母亲姓名
                p_dwView.SetItemString(intRowHandle, "mothername_vchr", drTemp["mothername_vchr"].ToString());
                //儿童姓名
                p_dwView.SetItemString(intRowHandle, "childname_vchr", drTemp["childname_vchr"].ToString());
                //儿童性别
                p_dwView.SetItemString(intRowHandle, "childsex_vchr", drTemp["childsex_vchr"].ToString());
                //现住址
                p_dwView.SetItemString(intRowHandle, "communicateaddress_vchr", drTemp["communicateaddress_vchr"].ToString());



                // Fetches all missing-dose rows of this child from the result table by inner code.
                DataRow[] drArrTemp = p_dtUnOculate.Select("childinnercode_vchr = '" + drTemp["childinnercode_vchr"].ToString() + "'");

                int intCount = 1;
                foreach (DataRow dr in drArrTemp)
                {
                    // The layout is filled in five vaccine slots, t_type1 to t_type5; any further
                    // missing doses of the same child are not printed.
                    if (intCount >= 6)
                        break;

                    p_dwView.SetItemString(intRowHandle, "t_type" + intCount.ToString(), dr["bacterinname_vchr"].ToString());
                    p_dwView.SetItemString(intRowHandle, "t_count" + intCount.ToString(), dr["acuscount"].ToString());
                    p_dwView.SetItemString(intRowHandle, "t_money" + intCount.ToString(), dr["money"].ToString());

                    intCount++;
                }
            }

            // Redraw and Refresh show the filled rows at once, and Preview switches the control to
            // its print preview layout.
            p_dwView.SetRedrawOn();
        
            p_dwView.Refresh();
            p_dwView.PrintProperties.Preview = true;
        }

        /// <summary>
        /// Writes up to six result rows into the text objects t_type, t_count and t_money 1 to 6
        /// through Modify. It returns at the seventh row, and a null or empty array changes
        /// nothing.
        /// </summary>
        internal void m_mthModifyText(DataWindowControl p_dwView, DataRow[] p_drArr)
        {
            if (p_drArr == null || p_drArr.Length == 0)
                return;
            int intTextNum = 1;
            foreach (DataRow dr in p_drArr)
            {
                if(intTextNum > 6)
                    return;

                p_dwView.Modify("t_type"+intTextNum.ToString()+".text = '" +dr["bacterinname_vchr"].ToString() + "'");
                p_dwView.Modify("t_count" + intTextNum.ToString() + ".text = '" + dr["acuscount"].ToString() + "'");
                p_dwView.Modify("t_money" + intTextNum.ToString() + ".text = '" + dr["money"].ToString() + "'");

                intTextNum ++;
            }
        }
        #endregion
        #endregion
    }
}
