/*
 * Drives a screen that plans health-check schemes for residents. The constructor loads communities
 * into a tree, check types into a combo, and employee and organisation tables. After that, the
 * view calls methods that build a resident list from a condition dialog, save the scheme, its
 * residents and its check items, and narrow or restore the resident grid. Three pieces of shared
 * state hold it together. m_objCurCheckSchemeVO being null means the next save inserts.
 * m_dtQueryResult keeps the full list while the grid may show a narrowed copy. The "查询"/"过滤"
 * versus "还原" button captions record which mode each toggle button is in.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Derives from clsController_Base and owns one domain object, which makes every data call;
    /// message boxes report each failed call.
    /// </summary>
    class clsCtl_CheckSchemeMain:clsController_Base
    {
        #region ***** 变量定义 *****
        ctlCheckSchemeMain m_objView;

        clsDcl_CheckSchemeMain m_objDomain;

        /// <summary>
        /// Full resident list for the current scheme, keyed on inhabitantcode_chr. Its "status"
        /// column is 1 for rows not yet saved and 2 for rows already stored, and m_mthSave sends
        /// only status 1 rows.
        /// </summary>
        internal DataTable m_dtQueryResult;

        internal List<clsCommunityCode_VO> m_lstCommunity;

        internal DataTable m_dtCheckType;

        /// <summary>
        /// Null until a scheme has been inserted or set. m_mthSave inserts when it is null and
        /// otherwise updates, so clearing it in m_mthAddScheme is what starts a new scheme.
        /// </summary>
        internal clsCheckScheme_VO m_objCurCheckSchemeVO;

        internal DataTable m_dtEmployee;

        internal DataTable m_dtSocOrgan;

        /// <summary>
        /// Set true by m_mthAddScheme and cleared only after check items are copied successfully.
        /// While it is false, m_blnSaveChemeItem returns true without touching the database.
        /// </summary>
        internal bool m_blnSaveSchemeItem;            //是否保存当前方案体检项目
        #endregion

        #region ***** 外部属性定义 *****
        public bool m_BlnSaveSchmeItem
        {
            get { return m_blnSaveSchemeItem; }
            set { m_blnSaveSchemeItem = value; }
        }
        #endregion

        /// <summary>
        /// The loaders run in this order, and each reads view controls, so the view's controls must
        /// exist first. A failed load only shows a message, so construction still completes with
        /// that field left null.
        /// </summary>
        public clsCtl_CheckSchemeMain(ctlCheckSchemeMain p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_CheckSchemeMain();
            this.m_dtCheckType = null;
            this.m_dtQueryResult = null;
            this.m_objCurCheckSchemeVO = null;
            this.m_blnSaveSchemeItem = false;

            m_mthGetCommunityInfo();

            m_mthGetCheckType();

            m_mthGetEmployee();

            m_mthGetSocOrgan();
        }

        #region ***** 获得页面数据源 *****
        /// <summary>
        /// 获得社区信息
        /// </summary>
        internal void m_mthGetCommunityInfo()
        {
            clsCommunityCode_VO[] p_lstCommunity;
            // The domain call signals success with a value above zero. The tree is rebuilt only in
            // that case, so a failure leaves the old tree in place.
            if (m_objDomain.m_lngGetCommunityInfo(out p_lstCommunity) > 0)
            {
                // The list is created once and cleared on every reload, so calling this method
                // again does not duplicate communities.
                if (m_lstCommunity == null)
                    m_lstCommunity = new List<clsCommunityCode_VO>();

                m_lstCommunity.Clear();
                if (p_lstCommunity != null && p_lstCommunity.Length > 0)
                    m_lstCommunity.AddRange(p_lstCommunity);

                m_mthShowToTreeView(m_lstCommunity, m_objView.m_cboTVArea.TreeView);
            }
            else
            {
                MessageBox.Show("获得社区信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nodes are attached in list order, and a parent is looked up only among nodes already
        /// added. For records [C with parent P, then P], C becomes a root node because P is not in
        /// the tree yet.
        /// </summary>
        internal void m_mthShowToTreeView(List<clsCommunityCode_VO> p_listRecord, TreeView p_tv)
        {
            p_tv.Nodes.Clear();
            if (p_listRecord == null || p_listRecord.Count <= 0)
                return;

            for (int i = 0; i < p_listRecord.Count; i++)
            {
                m_mthAddNodeToTreeView(p_listRecord[i], p_tv);
            }
            p_tv.CollapseAll();
        }

        internal void m_mthAddNodeToTreeView(clsCommunityCode_VO p_objRecord, TreeView p_tv)
        {
            if (p_objRecord == null)
                return;

            TreeNode m_tnCurrentNode = new TreeNode(p_objRecord.m_strCommunityName);
            m_tnCurrentNode.Tag = p_objRecord;
            // The node Name is the community code, which is what the parent lookup in the next
            // step searches for.
            m_tnCurrentNode.Name = p_objRecord.m_strCommunityCode;

            // Find with true searches every depth, so a child can hang under a parent at any
            // level; if several nodes match, the first one wins.
            TreeNode[] m_arrParentNode = p_tv.Nodes.Find(p_objRecord.m_strParentCommunity, true);
            if (m_arrParentNode != null && m_arrParentNode.Length > 0)
            {
                // Setting SelectedNode is how the parent is reached, so after building, the
                // selection is left on the last parent used.
                p_tv.SelectedNode = m_arrParentNode[0];
                p_tv.SelectedNode.Nodes.Add(m_tnCurrentNode);
            }
            else
            {
                p_tv.Nodes.Add(m_tnCurrentNode);
            }
        }

        /// <summary>
        /// 获得体检类型
        /// </summary>
        internal void m_mthGetCheckType()
        {
            // The out argument writes straight into the field, which is bound to the check-type
            // combo only when the call succeeds.
            if (m_objDomain.m_lngGetCheckType(out m_dtCheckType) > 0)
            {
                m_objView.m_cboCheckType.DataSource = m_dtCheckType;
            }
            else
            {
                MessageBox.Show("获得体检类型失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获得员工
        /// </summary>
        internal void m_mthGetEmployee()
        {
            // The table is only stored here; nothing in this class binds it.
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获得社区机构
        /// </summary>
        internal void m_mthGetSocOrgan()
        {
            if (m_objDomain.m_lngGetSanitationOrgan(out m_dtSocOrgan) <= 0)
            {
                MessageBox.Show("获取社区卫生服务机构失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ***** 方案操作 *****
        /// <summary>
        /// 依据方案要求选择人员
        /// </summary>
        internal void m_mthMakeScheme()
        {
            //执行查询
            string[] p_strWhere = new string[1];
            // After the dialog closes with OK, the query condition is read from element 0 of the
            // array passed in.
            frmBuildingCondition m_frmCondition = new frmBuildingCondition(ref p_strWhere);
            if (m_frmCondition.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(p_strWhere[0]))
                {
                    MessageBox.Show("查询条件不能为空空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The condition is combined with the area picked in the tree combo. The result
                    // replaces m_dtQueryResult, which discards any earlier list.
                    if (m_objDomain.m_lngQuerySchemeMember(m_objView.m_cboTVArea.Value, p_strWhere[0], out m_dtQueryResult) > 0)
                    {
                        m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + m_dtQueryResult.Rows.Count.ToString();
                        //添加用于保存的计划员工ID
                        m_dtQueryResult.Columns.Add("status", typeof(long));
                        m_dtQueryResult.Columns.Add("hascheck", typeof(bool));
                        //给表一个主键
                        m_dtQueryResult.PrimaryKey = new DataColumn[] { m_dtQueryResult.Columns["inhabitantcode_chr"] };
                        //设置计划纪录默认增加
                        for (int i = 0; i < m_dtQueryResult.Rows.Count; i++)
                        {
                            // Status 1 marks every queried resident as new, so the "status = 1"
                            // filter in m_mthSave picks all of them up.
                            m_dtQueryResult.Rows[i]["status"] = 1;
                            m_dtQueryResult.Rows[i]["hascheck"] = false;
                        }

                        // Accepting changes stops these column fills from counting as pending
                        // edits in the table.
                        m_dtQueryResult.AcceptChanges();
                        //显示结果
                        m_dtQueryResult.DefaultView.Sort = "lastname_vchr asc";
                        m_objView.m_dgvCheckMember.DataSource = m_dtQueryResult;
                    }
                    else
                    {
                        MessageBox.Show("查询符合体检计划条件的居民失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// 保存方案
        /// </summary>
        internal void m_mthSave()
        {
            //若不存在相应的方案，则进行新方案的添加

            DataTable m_dtMember = null;
            // The rows saved are whatever table the grid is bound to at this moment, which may be
            // a searched or narrowed copy rather than m_dtQueryResult.
            m_dtMember = m_objView.m_dgvCheckMember.DataSource as DataTable;
            if (m_dtMember == null || m_dtMember.Rows.Count <= 0)
            {
                MessageBox.Show("计划人数为不能空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //保存方案
            clsCheckScheme_VO m_objVO = new clsCheckScheme_VO();
            // The view copies its input fields into the new VO.
            m_objView.m_mthGetVOFromView(ref m_objVO);
            if (m_objCurCheckSchemeVO == null)
            {
                // The insert writes the new scheme id back into the VO, and that VO then becomes
                // the current scheme.
                if (m_objDomain.m_lngInsertCheckScheme(m_objVO, out m_objVO.m_strCheckSchemeId_chr) > 0)
                {
                    m_objView.m_mthSetViewFromVO(m_objVO);

                    m_objCurCheckSchemeVO = m_objVO;
                    // Once a scheme id exists, the id picker is usable, building a new list is
                    // disabled and import is allowed.
                    m_objView.m_txtListSchemeId.Enabled = true;
                    m_objView.m_txtListSchemeId.BackColor = System.Drawing.Color.White;

                    m_objView.m_txtListSchemeId.Text = m_objCurCheckSchemeVO.m_strCheckSchemeId_chr;
                    m_objView.m_txtListSchemeId.Value = m_objCurCheckSchemeVO.m_strCheckSchemeId_chr;
                    m_objView.m_cmdMakeScheme.Enabled = false;
                    m_objView.tlsImport.Enabled = true;

                    // The scheme picker is refilled with schemes in a window from one year before
                    // now to one month after now, so the new scheme appears in it.
                    DateTime dtStart = DateTime.Now.AddYears(-1);
                    DateTime dtEnd = DateTime.Now.AddMonths(1);
                    DataTable m_dataTable = m_mthGetCheckScheme(dtStart, dtEnd);
                    if (m_dataTable != null)
                    {
                        m_objView.m_txtListSchemeId.m_mthReGetDataSource(m_dataTable);
                    }
                }
                else
                {
                    MessageBox.Show("保存体检计划内容失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                //更新
                if (!(m_objVO.m_mthEquals(m_objCurCheckSchemeVO)))
                {
                    if (m_objDomain.m_lngUpdateCheckScheme(m_objVO) > 0)
                    {
                        m_objView.m_mthSetViewFromVO(m_objVO);
                        m_objCurCheckSchemeVO = m_objVO;
                    }
                    else
                    {
                        MessageBox.Show("保存体检计划内容失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            //保存人员
            //获得新增人员数据
            DataView m_view = new DataView(m_dtMember);
            // Only unsaved rows are sent. For example, a bound table of 40 rows that all came from
            // m_mthMakeScheme sends all 40 on the first save and none on the next.
            m_view.RowFilter = "status = 1";
            DataTable m_dtNew = m_view.ToTable();
            if (m_dtNew != null && m_dtNew.Rows.Count > 0)
            {
                clsCheckInhabitant_VO[] m_arrVO = new clsCheckInhabitant_VO[m_dtNew.Rows.Count];
                clsCheckInhabitant_VO m_objNewVO = null;
                DataRow m_dr = null;
                for (int j = 0; j < m_dtNew.Rows.Count; j++)
                {
                    m_dr = m_dtNew.Rows[j];
                    m_objNewVO = new clsCheckInhabitant_VO();
                    m_objNewVO.m_strInhabitantId_vchr = m_dr["inhabitantcode_chr"].ToString();
                    // The scheme id and check type come from the current scheme, which by this
                    // point has been inserted or kept from earlier.
                    m_objNewVO.m_strCheckSchemeId_chr = m_objCurCheckSchemeVO.m_strCheckSchemeId_chr;
                    m_objNewVO.m_strCheckType_chr = m_objCurCheckSchemeVO.m_strCheckType_chr;
                    m_objNewVO.m_strDiseaseICD_vchr = m_dr["diseaseicd_vchr"].ToString();
                    m_objNewVO.m_strDiseaseName_vchr = m_dr["diseasename_vchr"].ToString();
                    m_arrVO[j] = m_objNewVO;
                }

                if (m_objDomain.m_lngSaveSchemeMember(m_arrVO) > 0)
                {
                    //重新设置状态
                    for (int k = 0; k < m_dtMember.Rows.Count; k++)
                    {
                        // Every bound row is marked saved, not only the new ones. The bound table
                        // then becomes the full list and the search and filter buttons return to
                        // their normal captions.
                        m_dtMember.Rows[k]["status"] = 2;
                    }
                    m_dtQueryResult = m_dtMember;
                    m_dtQueryResult.AcceptChanges();
                    m_objView.m_dgvCheckMember.DataSource = m_dtQueryResult;

                    m_objView.m_cmdQueryMember.Text = "查询";
                    m_objView.m_cmdFilter.Text = "过滤";
                    m_objView.m_cmdQueryMember.Enabled = false;
                    m_objView.m_cmdFilter.Enabled = false;
                    m_objView.m_cmdMakeScheme.Enabled = false;
                }
                else
                {
                    MessageBox.Show("保存符合体检计划条件的居民失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Returning here skips the check-item step. The scheme itself is already
                    // current, so a retry updates it rather than inserting it again.
                    return;
                }
            }

            //保存体检项目
            if (m_blnSaveChemeItem(m_objCurCheckSchemeVO.m_strCheckType_chr, m_objCurCheckSchemeVO.m_strCheckSchemeId_chr))
            {
                m_objView.m_cmdPrintSelectAll.Enabled = true;
                m_objView.m_cmdPrintPreView.Enabled = true;
                m_objView.m_cmdSeeTotal.Enabled = true;
                m_objView.m_cmdSetCheckItem.Enabled = true;
                m_objView.m_cmdDelMember.Enabled = true;
                MessageBox.Show("保存成功！","提示");
            }
            else
            {
                MessageBox.Show("保存体检项目失败，请确认体检类别对应的体检项目是否为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When the flag is set, this fetches the items defined for the check type, stamps each
        /// with the scheme id and saves them as one batch. It returns false if the fetch fails, no
        /// items come back or the save fails. The flag is cleared only on success, so a later save
        /// retries the copy.
        /// </summary>
        internal bool m_blnSaveChemeItem(string p_strCheckTypeId, string p_strCheckSchemeId)
        {

            if (m_blnSaveSchemeItem)
            {
                //体检项目拷贝
                clsCheckSchemeItem_VO[] m_arrVO;
                if (m_objDomain.m_lngGetCheckTypeItem(p_strCheckTypeId, out m_arrVO) > 0)
                {
                    if (m_arrVO != null && m_arrVO.Length > 0)
                    {
                        //将方案主健写入
                        for (int i = 0; i < m_arrVO.Length; i++)
                        {
                            m_arrVO[i].m_strCheckSchemeId_chr = p_strCheckSchemeId;
                        }
                        long[] m_lngRes = null;
                        if (m_objDomain.m_lngSaveSchemeCheckItemByArr(m_arrVO, out m_lngRes) > 0)
                        {
                            m_blnSaveSchemeItem = false;
                            return true;
                        }
                    }
                }
                return false;
            }
            // When the flag is clear, items were copied already or the scheme was not started with
            // m_mthAddScheme, so this counts as success.
            return true;
        }
        /// <summary>
        /// 添加方案
        /// </summary>
        internal void m_mthAddScheme()
        {
            //清除数据，准备新体检方案的添加
            this.m_objCurCheckSchemeVO = null;
            this.m_dtQueryResult = null;
            this.m_objView.m_mthClearView();
            this.m_objView.groupBox1.Text = "计划检查居民";
            this.m_objView.m_dgvCheckMember.DataSource = m_dtQueryResult;
            this.m_objView.m_cmdQueryMember.Enabled = true;
            this.m_objView.m_cmdMakeScheme.Enabled = true;
            this.m_objView.m_cmdFilter.Enabled = true;
            this.m_objView.tlsImport.Enabled = false;


            m_blnSaveSchemeItem = true;
        }
        #endregion
        #region ***** 计划体检人员操作 *****
        /// <summary>
        /// 增加计划体检居民
        /// </summary>
        internal void m_mthAddMember()
        {
            // Members can be added only to a scheme that has been saved or set.
            if (m_objCurCheckSchemeVO == null)
                return;

            // Clone hands the dialog an empty table with the same columns and key, so the
            // residents it returns fit the merge below.
            DataTable m_dtMember = m_dtQueryResult.Clone();

            frmBuildingCondition m_frm = new frmBuildingCondition(ref m_dtMember);
            if (m_frm.ShowDialog() == DialogResult.OK)
            {
                m_dtMember = m_frm.M_dtSelectMember;
                if (m_dtMember != null && m_dtMember.Rows.Count > 0)
                {
                    DataTable m_dtSource = m_objView.m_dgvCheckMember.DataSource as DataTable;
                    // Because the table is keyed on inhabitantcode_chr, Merge updates a resident
                    // already in the list instead of adding a second row.
                    m_dtSource.Merge(m_dtMember);
                    m_dtQueryResult = m_dtSource;
                    m_objView.m_dgvCheckMember.DataSource = m_dtQueryResult;
                    m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + m_dtQueryResult.Rows.Count.ToString();
                    // The grid now shows the merged table, so both toggle buttons go back to their
                    // non-restore captions.
                    m_objView.m_cmdQueryMember.Text = "查询";
                    m_objView.m_cmdFilter.Text = "过滤";
                }
            }
            m_frm.Dispose();
        }
        /// <summary>
        /// 查询体检居民
        /// </summary>
        internal void m_mthQuery()
        {
            // The caption is the mode switch: "查询" runs a search, and any other caption restores
            // the full list.
            if (m_objView.m_cmdQueryMember.Text == "查询")
            {
                if (m_dtQueryResult == null)
                {
                    return;
                }
                // Element 0 receives the query type and element 1 the search text.
                string[] p_strQueryType = new string[2];
                frmQuery m_frm = new frmQuery(ref p_strQueryType);
                if (m_frm.ShowDialog() == DialogResult.OK)
                {
                    if (p_strQueryType[0] == "已参加体检")
                    {
                        // Attended and not-attended searches are handed to the view, and this
                        // method leaves the button caption unchanged for them.
                        m_objView.m_txtListSchemeId_ItemSelectedOK_Control("have");
                    }
                    else if (p_strQueryType[0] == "未参加体检")
                    {
                        m_objView.m_txtListSchemeId_ItemSelectedOK_Control("not");
                    }
                    else
                    {
                        // An unrecognised query type falls back to searching by resident code.
                        string p_strField = "inhabitantcode_chr";
                        if (p_strQueryType[0] == "居民编号")
                        {
                            p_strField = "inhabitantcode_chr";
                        }
                        else if (p_strQueryType[0] == "居民姓名")
                        {
                            p_strField = "lastname_vchr";
                        }
                        else if (p_strQueryType[0] == "疾病名称")
                        {
                            p_strField = "diseasename_vchr";
                        }

                        DataView m_view = new DataView(m_dtQueryResult);
                        // Single quotes are doubled so the text stays one literal; for example
                        // O'Neil becomes '%O''Neil%'. Null text becomes '%%', which matches any
                        // non-null value.
                        m_view.RowFilter = p_strField + " like '%" + (p_strQueryType[1] ?? string.Empty).Replace("'", "''") + "%'";
                        // The search runs on a copy, so m_dtQueryResult still holds the full list
                        // for "还原".
                        DataTable m_dtResult = m_view.ToTable();
                        m_objView.m_dgvCheckMember.DataSource = m_dtResult;
                        m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + m_dtResult.Rows.Count.ToString();
                        m_objView.m_cmdQueryMember.Text = "还原";
                    }
                }
                m_frm.Dispose();
            }
            else
            {
                m_objView.m_dgvCheckMember.DataSource = m_dtQueryResult;
                m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + m_dtQueryResult.Rows.Count.ToString();
                m_objView.m_cmdQueryMember.Text = "查询";
            }
        }
        /// <summary>
        /// 过滤体检居民
        /// </summary>
        internal void m_mthFilter()
        {
            // Filtering needs a loaded list, and it acts on whatever table the grid currently
            // shows.
            if (m_dtQueryResult == null || m_dtQueryResult.Rows.Count <= 0)
                return;

            if (m_objView.m_cmdFilter.Text == "过滤")
            {
                DataTable m_table = this.m_objView.m_dgvCheckMember.DataSource as DataTable;
                if (m_table == null || m_table.Rows.Count <= 0)
                    return;

                // The dialog starts with a 1-based inclusive range covering every shown row and
                // edits it through the array.
                int[] m_intArr = new int[2];
                m_intArr[0] = 1;
                m_intArr[1] = m_table.Rows.Count;
                frmRowsFilter p_frmFilter = new frmRowsFilter(ref m_intArr);
                if (p_frmFilter.ShowDialog() == DialogResult.OK)
                {
                    // Without an active search, the table shown before narrowing is kept so that "还原" can put it back.
                    if (m_objView.m_cmdQueryMember.Text == "查询")
                        m_dtQueryResult = m_table;
                    m_mthDataGridViewRowsSelected(m_objView.m_dgvCheckMember, m_intArr[0], m_intArr[1]);
                    m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + m_objView.m_dgvCheckMember.Rows.Count.ToString();
                    m_objView.m_cmdFilter.Text = "还原";
                }
            }
            else
            {
                // Restoring rebinds m_dtQueryResult, which may have been replaced by the
                // pre-filter table above.
                m_objView.m_cmdFilter.Text = "过滤";
                m_objView.m_dgvCheckMember.DataSource = m_dtQueryResult;
                m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + m_dtQueryResult.Rows.Count.ToString();
            }
        }
        /// <summary>
        /// Deletes the grid's current resident from the current scheme in the database. It then
        /// removes the row from m_dtQueryResult by primary key, so this needs a current scheme, a
        /// current grid row and a keyed table.
        /// </summary>
        internal void m_mthDelSchemeMember()
        {
            string m_strSchemeId = m_objCurCheckSchemeVO.m_strCheckSchemeId_chr;
            string m_strInhabitantId = m_objView.m_dgvCheckMember.CurrentRow.Cells["m_colInhabitantId"].Value.ToString();
            if (string.IsNullOrEmpty(m_strSchemeId) || string.IsNullOrEmpty(m_strInhabitantId))
                return;

            if (m_objDomain.m_lngDelSchemeMember(m_strInhabitantId, m_strSchemeId) > 0)
            {
                // If the resident is not in m_dtQueryResult, the database delete still stands and
                // only the count caption is refreshed.
                DataRow m_drDel = m_dtQueryResult.Rows.Find(m_strInhabitantId);
                if (m_drDel != null)
                    m_dtQueryResult.Rows.Remove(m_drDel);
                m_dtQueryResult.AcceptChanges();
                m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + m_dtQueryResult.Rows.Count.ToString();
            }
            else
            {
                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region ***** 体检项设置 *****
        /// <summary>
        /// 设置体检方案体检项目 
        /// </summary>
        internal void m_mthSetCheckItem()
        {
            // Check items belong to a stored scheme, so the dialog opens only once a scheme id
            // exists.
            if (m_objCurCheckSchemeVO == null || string.IsNullOrEmpty(m_objCurCheckSchemeVO.m_strCheckSchemeId_chr))
            {
                return;
            }
            jalmeDor.CommunityModule.frmSetCheckItem m_frmSetCheckItem = new frmSetCheckItem(m_objCurCheckSchemeVO.m_strCheckSchemeId_chr);
            m_frmSetCheckItem.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 获取参加方案体检的人员
        /// </summary>
        /// <param name="p_strCheckSchemeId">方案ID</param>
        /// <param name="p_dataTable">保存人员的DataTable</param>
        internal void m_lngGetCheckSchemeMemberForPrint(string p_strCheckSchemeId, string m_strConditionArr, out DataTable p_dataTable)
        {
            p_dataTable = null;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return;
            }
            m_objDomain.m_lngGetCheckSchemeMemberForPrint(p_strCheckSchemeId, m_strConditionArr, out p_dataTable);
            if (p_dataTable != null)
            {
                //添加用于保存的计划员工ID
                p_dataTable.Columns.Add("status", typeof(long));
                p_dataTable.Columns.Add("hascheck", typeof(bool));
                //给表一个主键
                p_dataTable.PrimaryKey = new DataColumn[] { p_dataTable.Columns["inhabitantcode_chr"] };
                foreach (DataRow m_dataRow in p_dataTable.Rows)
                {
                    m_dataRow["status"] = 2;
                    m_dataRow["hascheck"] = false;
                }
                p_dataTable.AcceptChanges();
                //显示结果
                p_dataTable.DefaultView.Sort = "lastname_vchr asc";
                m_objView.groupBox1.Text = "计划检查居民 -- 人数：" + p_dataTable.Rows.Count.ToString();
            }
        }
        /// <summary>
        /// An empty id yields a null VO without calling the domain.
        /// </summary>
        internal void m_mthGetCheckScheme(string p_strCheckSchemeId, out clsCheckScheme_VO p_objVO)
        {
            p_objVO = null;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return;
            }
            m_objDomain.m_lngGetCheckScheme(p_strCheckSchemeId, out p_objVO);
        }

        /// <summary>
        /// Replaces the grid's source with a copy of a 1-based inclusive row range taken in display
        /// order. For example, start 8 and end 3 on 5 rows are swapped to 3..8, clamped to 3..5,
        /// and copy grid rows 2 to 4. A start beyond the row count, such as 7..9 on 5 rows, gives
        /// an empty table.
        /// </summary>
        internal void m_mthDataGridViewRowsSelected(DataGridView p_dataGridView, int p_intStartIndex, int p_intEndIndex)
        {
            if (p_dataGridView == null || p_dataGridView.DataSource == null)
            {
                return;
            }

            if (p_intEndIndex < p_intStartIndex)
            {
                int m_intTemp = p_intStartIndex;
                p_intStartIndex = p_intEndIndex;
                p_intEndIndex = m_intTemp;
            }
            if (p_intStartIndex < 1)
            {
                p_intStartIndex = 1;
            }
            int m_intCount = p_dataGridView.Rows.Count;
            if (p_intEndIndex > m_intCount)
            {
                p_intEndIndex = m_intCount;
            }
            // Clone gives an empty table with the same columns, and ImportRow copies each bound
            // row's values into it.
            DataTable m_dataTable = ((DataTable)p_dataGridView.DataSource).Clone();
            DataRow m_dataRow = null;
            for (int i = p_intStartIndex - 1; i <= p_intEndIndex - 1; i++)
            {
                m_dataRow = ((DataRowView)p_dataGridView.Rows[i].DataBoundItem).Row;
                m_dataTable.ImportRow(m_dataRow);
            }
            m_dataTable.AcceptChanges();
            p_dataGridView.DataSource = m_dataTable;
        }

        /// <summary>
        /// Returns null when the domain supplies no table; the caller in m_mthSave checks for that.
        /// </summary>
        public DataTable m_mthGetCheckScheme(DateTime p_dtStart, DateTime p_dtEnd)
        {
            DataTable m_dataTable = null;
            m_objDomain.m_lngGetCheckScheme(p_dtStart, p_dtEnd, out m_dataTable);
            return m_dataTable;
        }
        /// <summary>
        /// 删除方案
        /// </summary>
        /// <param name="p_strCheckSchemeID">方案ID</param>
        /// <returns>0失败1成功</returns>
        public long m_lngDeleteCheckScheme(string p_strCheckSchemeID)
        {
            // The domain's result is returned unchanged.
            return m_objDomain.m_lngDeleteCheckScheme(p_strCheckSchemeID);
        }
    }
}
