/*
 * Controller for the medication dispensing form: it fills the form's ward grid, store picker and
 * execution-category combo, then queries medication-order details and shows them as a tree and a
 * detail grid. m_mthInitialNurserUnit must run before m_mthQueryUnPutMedDetailInfo, because it
 * creates the tree root and fills the ward grid that the query walks. m_mthInitialOrderExecType
 * fills objList, which the query's usage filters index into. The query narrows the fetched rows by
 * baby flag, order type and execution category and keeps them in m_dtUnPutMedDetail. It then
 * builds ward, category and time nodes whose Tag holds a DataView row filter. Selecting a node
 * passes that filter to m_mthQueryPutMedDetailInfoByNurserUnitid, which filters the shared table's
 * default view and fills the grid with one row per order plus a totals row.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Med.ValueObject;
using System.Drawing;
namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// Every method reads or writes controls of the attached form, so, as WinForms requires, they
    /// must be called on the thread that created that form.
    /// </summary>
    public class clsCtlMedstorePutMedicineReport : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance; every method except the constructor dereferences it, so the
        /// form must be attached before any of them is called.
        /// </summary>
        internal frmMedstorePutMedicineReport m_objViewer; //表示层
        internal clsDclDoctorAdvicePutMedicineReport m_objDomain; //逻辑层
        /// <summary>
        /// Built by m_mthInitialOrderExecType in the same order its names are added to
        /// m_cboOrderExeType; the query reads entry SelectedIndex - 3, so the combo's items from
        /// index 3 on must line up with this list.
        /// </summary>
        internal List<clsUsagTypeInfo> objList;
        /// <summary>
        /// Result of the last query, after all filters. Tree node tags are row filters over this
        /// table, and the node-click method filters its DefaultView, so it stays null until
        /// m_mthQueryUnPutMedDetailInfo first runs.
        /// </summary>
        internal DataTable m_dtUnPutMedDetail = null;

        /// <summary>
        /// 構造函數
        /// </summary>
        public clsCtlMedstorePutMedicineReport()
            : base()
        {
            m_objDomain = new clsDclDoctorAdvicePutMedicineReport();
        }

        /// <summary>
        /// 将表示层对像传到控制层，因为每个控制层所对应的表示层不一样
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">子窗体的基类</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the attached form is not a
            // frmMedstorePutMedicineReport.
            m_objViewer = (frmMedstorePutMedicineReport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 根据药房ID获取药房信息
        /// </summary>
        /// <returns></returns>
        internal jalmeDor.Med.ValueObject.clsMedStore_VO m_mthGetCurrentMedStoreVo()
        {
            long lngRes = -1;
            clsMedStore_VO objValueIn = null;
            // The return code is not checked; callers get the out value exactly as the domain call
            // left it.
            lngRes = m_objDomain.GetMedStoreInfById(m_objViewer.m_strMedStoreid, out objValueIn);
            return objValueIn;
        }

        /// <summary>
        /// 检索待摆药医嘱记录明细
        /// </summary>
        /// <param name="m_strNurseUnit">摆药申请单号</param>
        /// <param name="m_blnUpdateDgV">是否设置表格数据</param>
        internal void m_mthQueryUnPutMedDetailInfo(string m_strNurseUnit, bool m_blnUpdateDgV)
        {
            // The steps are: fetch rows, narrow them in stages, rebuild the tree under the
            // existing root, then reselect the node that was selected before. Any exception,
            // including date text that fails to convert, ends up in the message box below.
            try
            {
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询，请稍候...");

                // The selected node's Tag filter is saved so that node can be found again after
                // the tree is rebuilt; an empty string means there is nothing to restore.
                string strSelectedNodeTag = string.Empty;
                if (m_objViewer.m_tvUnPutMedMainInfo.SelectedNode != null&&m_objViewer.m_tvUnPutMedMainInfo.SelectedNode.Tag!=null)
                {
                    strSelectedNodeTag = m_objViewer.m_tvUnPutMedMainInfo.SelectedNode.Tag.ToString();
                }

                long lngRes = -1;
                // The out argument of either call replaces this table, so it holds the call's
                // result even when lngRes is not positive.
                m_dtUnPutMedDetail = new DataTable();
                DataView dv = null;
                // m_intOrderShow 0 queries by the store selected in txtStoreroom together with the
                // form's medicine type and store type. Any other value queries by m_strAreaId.
                // Both use the text of the begin and end date pickers.
                if (m_objViewer.m_intOrderShow == 0)
                {
                    //以发药药房查询
                    lngRes = m_objDomain.m_lngGetUnputmedDetailByNurserUnit(string.Empty, m_objViewer.txtStoreroom.SelectedValue,
                    m_objViewer.m_strMedTypeid, Convert.ToDateTime(m_objViewer.m_dtmUnPutBeginTime.Text),
                    Convert.ToDateTime(m_objViewer.m_dtmUnputEndTime.Text), m_objViewer.m_strMedStoreType,
                    out m_dtUnPutMedDetail);
                }
                else
                {
                    //以区域查询
                    lngRes = m_objDomain.m_lngGetUnputmedDetailByNurserUnitByOrderExecu(m_objViewer.m_strAreaId,
                    Convert.ToDateTime(m_objViewer.m_dtmUnPutBeginTime.Text), Convert.ToDateTime(m_objViewer.m_dtmUnputEndTime.Text), out m_dtUnPutMedDetail);
                }
                // Only a positive result code rebuilds the tree; otherwise the previous tree and
                // grid stay on screen unchanged.
                if (lngRes > 0)
                {
                    // The baby filter applies only when m_strDisguIsMomBaby is "1". Index 0 keeps
                    // rows without relateregisterid_chr and index 1 keeps rows with it. Any other
                    // index leaves the view unfiltered, so ToTable returns a copy of every row.
                    if (m_objViewer.m_strDisguIsMomBaby == "1")
                    {
                        dv = new DataView(m_dtUnPutMedDetail);
                        if (m_objViewer.m_cbIsBaby.SelectedIndex == 0)
                        {
                            dv.RowFilter = "relateregisterid_chr is null";
                        }
                        else if (m_objViewer.m_cbIsBaby.SelectedIndex == 1)
                        {
                            dv.RowFilter = "relateregisterid_chr is not null";
                        }
                        m_dtUnPutMedDetail = dv.ToTable();
                    }

                    // The order-type combo picks the base set: 0 is any order type, 1 is
                    // orderexectype_int 1, 2 is orderexectype_int 2 or 3. The execution combo then
                    // adds: 0 nothing more, 1 areaseq_int 0 with activatetype_int 2 to 5, 2
                    // orderexectype_int 4, and 3 or higher a usage-id list from objList. Indexes 1
                    // and 2 use the same filter in every case, without the order-type term. Any
                    // other order-type index leaves the table as fetched.
                    switch (m_objViewer.m_cboOrderType.SelectedIndex)
                    {
                        case 0:
                            dv = new DataView(m_dtUnPutMedDetail);
                            if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                            {
                                // 1=1 matches every row, so ToTable only copies the table.
                                dv.RowFilter = "1=1";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                            {
                                dv.RowFilter = "orderexectype_int=4";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                // Example: execution index 4 reads objList[1]; if that entry's
                                // list is 'U1','U2', the clause becomes dosetypeid_chr in
                                // ('U1','U2'). Rows with activatetype_int 2 to 5 or
                                // orderexectype_int 4 are then excluded, keeping this category
                                // apart from indexes 1 and 2.
                                dv.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 3].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int<>4";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            break;
                        case 1:
                            dv = new DataView(m_dtUnPutMedDetail);
                            if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                            {
                                dv.RowFilter = "orderexectype_int=1";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                            {
                                dv.RowFilter = "orderexectype_int=4";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                // Same usage filter as in case 0, limited to orderexectype_int 1.
                                dv.RowFilter = "orderexectype_int=1 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 3].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int<>4";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            break;
                        case 2:
                            dv = new DataView(m_dtUnPutMedDetail);
                            if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                            {
                                dv.RowFilter = "orderexectype_int in(2,3)";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                            {
                                dv.RowFilter = "orderexectype_int=4";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                // Same usage filter as in case 0, limited to orderexectype_int 2
                                // or 3.
                                dv.RowFilter = "orderexectype_int in(2,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 3].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int<>4";
                                m_dtUnPutMedDetail = dv.ToTable();
                                dv = null;
                            }
                            break;
                    }

                    // Ward nodes follow the row order of the ward grid filled by
                    // m_mthInitialNurserUnit, and Nodes[0] is the root that method creates;
                    // without that root, Nodes[0] throws and the catch shows the error.
                    int intNurserUnitCount = m_objViewer.m_objNurserUnitList.m_dgvNurserUnitList.Rows.Count;
                    TreeNode tnRoot = m_objViewer.m_tvUnPutMedMainInfo.Nodes[0];
                    // Only the root's children are cleared, so the root node and its text survive
                    // every rebuild.
                    tnRoot.Nodes.Clear();
                    TreeNode tnNurserNode = null;
                    TreeNode tnSecondNode = null;
                    dv = null;
                    DataGridViewRow dgv = null;
                    bool blnIsExistsSomeUnit = false;
                    // An empty result clears the detail grid, and the tree keeps only the bare
                    // root.
                    if (m_dtUnPutMedDetail.Rows.Count > 0)
                    {
                        for (int i = 0; i < intNurserUnitCount; i++)
                        {
                            dgv = m_objViewer.m_objNurserUnitList.m_dgvNurserUnitList.Rows[i];
                            dv = new DataView(m_dtUnPutMedDetail);
                            // A ward gets a node only if it has at least one row with isput_int 0.
                            dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "' and isput_int=0";
                            if (dv.Count == 0)
                            {
                                continue;
                            }

                            tnNurserNode = new TreeNode(dgv.Cells["m_dgvtxtUnitName"].Value.ToString(), 20, 14);//添加病区节点
                            // Name holds the area id; the node-click method copies it into the
                            // label's AccessibleName.
                            tnNurserNode.Name = dgv.Cells["m_dgvtxtAreaid"].Value.ToString();
                            tnRoot.Nodes.Add(tnNurserNode);
                            // This Tag selects every row of the ward, dispensed or not, and is the
                            // filter the click handler applies to the default view.
                            tnNurserNode.Tag = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "'";
                            blnIsExistsSomeUnit = true;
                            dv = new DataView(m_dtUnPutMedDetail);
                            // " N" is appended when any undispensed row of the ward has the
                            // message 待摆药 or no message at all.
                            dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "' and isput_int=0 and (putmedmsg_vchr='待摆药' or putmedmsg_vchr is null)";
                            if (dv.Count > 0)
                            {
                                tnNurserNode.Text += " N";
                            }

                            dv = new DataView(m_dtUnPutMedDetail);
                            // Each category node below is created only if it has an undispensed
                            // row, but its Tag filter then drops isput_int, so that category's
                            // dispensed rows are listed too. Name "1" marks a category node for
                            // m_mthQueryPutMedDetailInfoByNurserUnitid.
                            dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "' and isput_int=0  and activatetype_int = 1 and orderexectype_int <> 4";
                            if (dv.Count > 0)
                            {
                                dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "'  and activatetype_int = 1 and orderexectype_int <> 4";
                                // Sorting by nurserexecorder_dat first puts rows with the same
                                // time next to each other, which m_mthLoadLeafNode relies on to
                                // make one leaf per time.
                                dv.Sort = "nurserexecorder_dat, registerid_chr,recipeno_int,create_dat";
                                tnSecondNode = new TreeNode("病区摆药", 16, 14);
                                tnSecondNode.ForeColor = Color.Crimson;
                                tnSecondNode.Tag = dv.RowFilter;
                                tnSecondNode.Name = "1";
                                // The ward text gets " √√√" when any row of the ward-dispensing
                                // category has an areaseq_int other than 0.
                                tnNurserNode.Text = dv.ToTable().Select("areaseq_int <> 0").Length == 0 ? tnNurserNode.Text : tnNurserNode.Text + " √√√";
                                tnNurserNode.Nodes.Add(tnSecondNode);
                                m_mthLoadLeafNode(dv, tnSecondNode);
                            }

                            dv = new DataView(m_dtUnPutMedDetail);
                            // Discharge-medication category: areaseq_int 0 and orderexectype_int
                            // 4.
                            dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "' and isput_int=0 and areaseq_int = 0 and orderexectype_int =4";
                            if (dv.Count > 0)
                            {
                                dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "' and areaseq_int = 0 and orderexectype_int =4";
                                dv.Sort = "nurserexecorder_dat, registerid_chr,recipeno_int,create_dat";
                                tnSecondNode = new TreeNode("出院带药摆药", 16, 14);
                                tnSecondNode.ForeColor = Color.Crimson;
                                tnSecondNode.Tag = dv.RowFilter;
                                tnSecondNode.Name = "1";
                                tnNurserNode.Nodes.Add(tnSecondNode);
                                m_mthLoadLeafNode(dv, tnSecondNode);
                            }

                            dv = new DataView(m_dtUnPutMedDetail);
                            // Prescription category: areaseq_int 0 with activatetype_int 2 to 5. A
                            // row with orderexectype_int 4 can match both this and the discharge
                            // category, and then appears under both nodes.
                            dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "' and isput_int=0 and areaseq_int = 0 and activatetype_int in(2,3,4,5)";
                            if (dv.Count > 0)
                            {
                                dv.RowFilter = "areaid_chr='" + dgv.Cells["m_dgvtxtAreaid"].Value.ToString() + "' and areaseq_int = 0 and activatetype_int in(2,3,4,5)";
                                dv.Sort = "nurserexecorder_dat, registerid_chr,recipeno_int,create_dat";
                                tnSecondNode = new TreeNode("处方药品摆药", 16, 14);
                                tnSecondNode.ForeColor = Color.Crimson;
                                tnSecondNode.Tag = dv.RowFilter;
                                tnSecondNode.Name = "1";
                                tnNurserNode.Nodes.Add(tnSecondNode);
                                m_mthLoadLeafNode(dv, tnSecondNode);
                            }
                        }
                    }
                    else
                    {
                        // The grid is cleared here because no node will be clicked to refill it.
                        m_objViewer.m_dgvUnPutMedDetail.Rows.Clear();
                    }
                    tnRoot.Expand();
                    // The saved Tag text is compared at ward, category and leaf depth in turn.
                    // Each break exits only the loop it is in, so the outer loops go on comparing
                    // the remaining nodes.
                    if (strSelectedNodeTag != string.Empty)
                    {
                        foreach (TreeNode tnItem in m_objViewer.m_tvUnPutMedMainInfo.Nodes[0].Nodes)
                        {
                            if (tnItem.Tag != null && tnItem.Tag.ToString() == strSelectedNodeTag)
                            {
                                m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = tnItem;
                                break;
                            }
                            foreach (TreeNode tnItem1 in tnItem.Nodes)
                            {
                                if (tnItem1.Tag != null && tnItem1.Tag.ToString() == strSelectedNodeTag)
                                {
                                    m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = tnItem1;
                                    break;
                                }

                                foreach (TreeNode tnItem2 in tnItem1.Nodes)
                                {
                                    if (tnItem2.Tag != null && tnItem2.Tag.ToString() == strSelectedNodeTag)
                                    {
                                        m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = tnItem2;
                                        break;
                                    }
                                }
                            }


                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the caller cannot tell whether the query
                // succeeded.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including when an exception was caught above, so the
                // progress animation started by PlayAvi is always closed.
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
            }
        }

        /// <summary>
        /// 加载病区信息到表格中
        /// </summary>
        internal void m_mthInitialNurserUnit()
        {
            long lngRes = -1;
            DataTable dtRes = new DataTable();
            // m_strIsAdmin "1" uses the general lookup and any other value uses the per-employee
            // lookup; both pass the logged-in employee id.
            if (m_objViewer.m_strIsAdmin == "1")
            {
                lngRes = m_objDomain.m_lngGetNurserUnitInfomation(m_objViewer.LoginInfo.m_strEmpID, out dtRes);
            }
            else
            {
                lngRes = m_objDomain.m_lngGetNurserUnitInfomationForOneEmp(m_objViewer.LoginInfo.m_strEmpID, out dtRes);
            }

            // The tree is rebuilt with a fresh root that m_mthQueryUnPutMedDetailInfo later fills;
            // the root is added even when the lookup fails.
            m_objViewer.m_tvUnPutMedMainInfo.Nodes.Clear();
            TreeNode tnRoot = new TreeNode("当前待摆药医嘱记录", 15, 15);
            m_objViewer.m_tvUnPutMedMainInfo.Nodes.Add(tnRoot);
            if (lngRes > 0)
            {
                int intCount = dtRes.Rows.Count;
                DataRow dr = null;
                string[] strArray = null;
                for (int i = 0; i < intCount; i++)
                {
                    // Each grid row holds a sequence number starting at 1, the department name, a
                    // literal "0" and the department id. Rows are appended, because the grid is
                    // not cleared here.
                    strArray = new string[4];
                    dr = dtRes.Rows[i];
                    strArray[0] = Convert.ToString(i + 1);
                    strArray[1] = dr["deptname_vchr"].ToString();
                    strArray[2] = "0";
                    strArray[3] = dr["deptid_chr"].ToString();
                    m_objViewer.m_objNurserUnitList.m_dgvNurserUnitList.Rows.Add(strArray);//插入病区信息
                }
            }

            tnRoot.Expand();//展开根节点
        }

        /// <summary>
        /// Adds one leaf per distinct nurserexecorder_dat under a category node. Because dv is
        /// sorted by that time first, a row is skipped when its formatted time equals the text of
        /// the last leaf made. Each leaf's Tag is the category filter plus the putmedbillno of the
        /// first row at that time.
        /// </summary>
        private void m_mthLoadLeafNode(DataView dv, TreeNode ChildNode)
        {
            TreeNode tn = null;
            // dt is a copy of this category's filtered rows, so the Select calls below search only
            // those rows.
            DataTable dt = dv.ToTable();
            DataRow[] drs = null;
            string strPutMedbillno = string.Empty;
            for (int i = 0; i < dv.Count; i++)//每张发药通知单据在子节点中显示
            {
                // The format always yields 19 characters, which is why the comparison below takes
                // Substring(0, 19) of the leaf text.
                strPutMedbillno = Convert.ToDateTime(dv[i]["nurserexecorder_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                if (i == 0)
                {
                    tn = new TreeNode(strPutMedbillno, 16, 14);
                    tn.Tag = ChildNode.Tag.ToString() + " and putmedbillno='" + dv[i]["putmedbillno"].ToString() + "'";
                    drs = dt.Select(tn.Tag.ToString() + " and isput_int=0");
                    // A leaf is added only if its filter still matches an undispensed row. When it
                    // is not added, tn still holds it, so later rows with the same time are
                    // skipped as well.
                    if (drs.Length > 0)
                    {
                        tn.ForeColor = Color.Blue;
                        ChildNode.Nodes.Add(tn);
                        //时间+
                        if (m_objViewer.m_strMedStoreType == "1")
                        {
                            // For store type "1", each non-empty require time other than 默认 is
                            // appended once to the ward node's text. For example, times 10:00 and
                            // 16:00 turn "Ward3" into "Ward3 [10:00] [16:00]". ChildNode.Parent is
                            // the ward node.
                            if (dv[i]["requiretime_vchr"].ToString() != string.Empty && dv[i]["requiretime_vchr"].ToString().Trim() != "默认" && !ChildNode.Parent.Text.Contains(dv[i]["requiretime_vchr"].ToString()))
                            {
                                ChildNode.Parent.Text += string.Format(" [{0}]", dv[i]["requiretime_vchr"].ToString());
                            }
                        }
                    }
                }
                else
                {
                    // tn is never null here because the i == 0 branch always creates it.
                    if (tn.Text.Substring(0, 19) == strPutMedbillno)
                    {
                        continue;
                    }
                    else
                    {
                        tn = new TreeNode(strPutMedbillno, 16, 14);
                        tn.Tag = ChildNode.Tag.ToString() + " and putmedbillno='" + dv[i]["putmedbillno"].ToString() + "'";
                        drs = dt.Select(tn.Tag.ToString() + " and isput_int=0");
                        if (drs.Length > 0)
                        {
                            tn.ForeColor = Color.Blue;
                            ChildNode.Nodes.Add(tn);
                            //时间+
                            if (m_objViewer.m_strMedStoreType == "1")
                            {
                                if (dv[i]["requiretime_vchr"].ToString() != string.Empty && dv[i]["requiretime_vchr"].ToString().Trim() != "默认" && !ChildNode.Parent.Text.Contains(dv[i]["requiretime_vchr"].ToString()))
                                {
                                    ChildNode.Parent.Text += string.Format(" [{0}]", dv[i]["requiretime_vchr"].ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化药库/药房下拉菜单
        /// </summary>
        internal void m_mthInitialDrugStore()
        {
            DataTable dtMedstore = new DataTable();
            DataTable dtDeptInfoAll = new DataTable();
            DataTable dtVendbis = new DataTable();
            DataTable dtEmployee = new DataTable();
            long lngRes = m_objDomain.m_lngGetExptypeAndVendor(true, out dtMedstore, out dtVendbis, out dtEmployee);
            // The loop keeps the stores whose medicineroomid equals the m_strDeptid of any entry
            // in m_objMedStore. A store matched by two entries is loaded twice, unless the cloned
            // schema has a primary key, in which case LoadDataRow updates the existing row.
            if (dtMedstore.Rows.Count > 0)
            {
                // Clone copies only the schema, so the table starts empty and is filled by the
                // loop.
                dtDeptInfoAll = dtMedstore.Clone();

                DataRow dr = null;
                int count = dtMedstore.Rows.Count;
                int intCountDeptArr = m_objViewer.m_strArr.Length;
                // BeginLoadData suspends notifications, index maintenance and constraints during
                // the bulk load; EndLoadData restores them.
                dtDeptInfoAll.BeginLoadData();
                for (int i = 0; i < count; i++)//添加科室默认发药库房
                {
                    dr = dtMedstore.Rows[i];
                    for (int j = 0; j < m_objViewer.m_objMedStore.Length; j++)
                    {
                        if (m_objViewer.m_objMedStore[j].m_strDeptid == dr["medicineroomid"].ToString().Trim())
                        {
                            // With acceptChanges true, the loaded row is marked Unchanged rather
                            // than Added.
                            dtDeptInfoAll.LoadDataRow(dr.ItemArray, true);
                        }
                    }
                }
                dtDeptInfoAll.EndLoadData();
                dtDeptInfoAll.AcceptChanges();
            }

            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] c1 = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[2];
            c1[0] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("medicineroomid", "库房ID", 0);
            c1[1] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("medicineroomname", "库房名称", 145);
            m_objViewer.txtStoreroom.Columns.AddRange(c1);

            m_objViewer.txtStoreroom.ValueMember = "medicineroomid";
            m_objViewer.txtStoreroom.DisplayMember = "medicineroomname";
            m_objViewer.txtStoreroom.IsEnterShow = true;
            DataRow dr1 = null;
            // Both branches read Rows[0] when the bound table has rows; otherwise nothing is
            // preselected.
            if (m_objViewer.m_strArr.Length != 0)//如果当前科室拥有所属药库/药房 则将其绑定
            {
                // If dtMedstore had no rows, dtDeptInfoAll is still the empty, column-less table
                // created above. The choice between the two tables depends on m_strArr, while the
                // filtering used m_objMedStore.
                m_objViewer.txtStoreroom.DataSource = dtDeptInfoAll;
                if (dtDeptInfoAll.Rows.Count > 0) dr1 = dtDeptInfoAll.Rows[0];
            }
            else
            {
                m_objViewer.txtStoreroom.DataSource = dtMedstore;
                if (dtMedstore.Rows.Count > 0) dr1 = dtMedstore.Rows[0];
            }
            if (dr1 != null)
            {
                m_objViewer.txtStoreroom.Text = dr1["medicineroomname"].ToString().Trim();
                // This SelectedValue is the store the query passes when m_intOrderShow is 0.
                m_objViewer.txtStoreroom.SelectedValue = dr1["medicineroomid"].ToString().Trim();
            }
        }

        /// <summary>
        /// Groups usage ids by orderexecname_vchr into objList. Only adjacent rows merge: rows
        /// (A,01), (A,02), (B,03) give A with '01','02' and B with '03', and a later A row would
        /// start a new entry. Rows must therefore arrive ordered by name.
        /// </summary>
        internal void m_mthInitialOrderExecType()
        {
            DataTable dtRes = new DataTable();
            long lngRes = -1;
            objList = new List<clsUsagTypeInfo>();
            clsUsagTypeInfo objTemp = new clsUsagTypeInfo();
            lngRes = m_objDomain.m_lngGetUsageTypeInfo(out dtRes);
            if (lngRes > 0 && dtRes.Rows.Count > 0)
            {
                for (int i = 0; i < dtRes.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        objTemp = new clsUsagTypeInfo();
                        objTemp.m_strOrderName = dtRes.Rows[i]["orderexecname_vchr"].ToString();
                        // Each id is wrapped in single quotes, so the joined list can go straight
                        // into a RowFilter "in (...)" clause.
                        objTemp.m_strUsageidFilter = string.Format("'{0}'", dtRes.Rows[i]["usageid_chr"].ToString());
                        objList.Add(objTemp);
                    }
                    else
                    {
                        if (objTemp.m_strOrderName == dtRes.Rows[i]["orderexecname_vchr"].ToString())
                        {
                            objTemp.m_strUsageidFilter += string.Format(",'{0}'", dtRes.Rows[i]["usageid_chr"].ToString());
                        }
                        else
                        {
                            objTemp = new clsUsagTypeInfo();
                            objTemp.m_strOrderName = dtRes.Rows[i]["orderexecname_vchr"].ToString();
                            objTemp.m_strUsageidFilter = string.Format("'{0}'", dtRes.Rows[i]["usageid_chr"].ToString());
                            objList.Add(objTemp);
                        }
                    }
                }
            }
            if (objList.Count > 0)
            {
                for (int i = 0; i < objList.Count; i++)
                {
                    // Names are appended after any items the combo already holds; the query's
                    // SelectedIndex - 3 offset means three items must come before them.
                    m_objViewer.m_cboOrderExeType.Items.Add(objList[i].m_strOrderName);
                }
            }
            else
            {
                MessageBox.Show("请先维护医嘱类型对应用法字典！");
            }
        }

        /// <summary>
        /// 查询病区子数据节点明细
        /// </summary>
        internal void m_mthQueryPutMedDetailInfoByNurserUnitid(TreeNode tn)
        {
            // This uses the table's DefaultView, so the filter and sort set here stay on
            // m_dtUnPutMedDetail until they are replaced. A query must have run first, or
            // m_dtUnPutMedDetail is null.
            DataView dv = m_dtUnPutMedDetail.DefaultView;
            // A node without a Tag, such as the root, keeps the previous filter and reloads the
            // grid with it.
            if (tn.Tag != null)
            {
                dv.RowFilter = tn.Tag.ToString();
                // m_mthLoadUnPutMedDetail replaces this sort with its own at once.
                dv.Sort = "code_chr,registerid_chr, recipeno_int,create_dat,orderexectype_int";
                // The node's depth decides where the ward comes from. A node whose parent has no
                // Tag is a ward under the root. A node named "1" is a category, so its parent is
                // the ward. Anything else is a leaf two levels below the ward.
                if (tn.Parent.Tag == null)
                {
                    // Split(' ')[0] strips the suffixes added while building the tree; for
                    // example, "Ward3 N √√√" gives "Ward3".
                    m_objViewer.m_lblSelectedNurseUnit.Text = tn.Text.Split(' ')[0];
                    m_objViewer.m_lblSelectedNurseUnit.Tag = tn.Tag;
                    m_objViewer.m_lblSelectedNurseUnit.AccessibleName = tn.Name;
                }
                else
                {
                    if (tn.Name == "1")
                    {
                        m_objViewer.m_lblSelectedNurseUnit.Text = tn.Parent.Text.Split(' ')[0];
                        m_objViewer.m_lblSelectedNurseUnit.Tag = tn.Tag;
                        m_objViewer.m_lblSelectedNurseUnit.AccessibleName = tn.Parent.Name;
                    }
                    else
                    {
                        m_objViewer.m_lblSelectedNurseUnit.Text = tn.Parent.Parent.Text.Split(' ')[0];
                        m_objViewer.m_lblSelectedNurseUnit.Tag = tn.Tag;
                        m_objViewer.m_lblSelectedNurseUnit.AccessibleName = tn.Parent.Parent.Name;
                    }
                }
            }
            m_mthLoadUnPutMedDetail(dv, true);
        }

        /// <summary>
        /// 加载待摆药医嘱数据
        /// </summary>
        /// <param name="dv"></param>
        private void m_mthLoadUnPutMedDetail(DataView dv, bool m_blnUpdate)
        {
            // This sort decides both the grid order and which rows count as neighbours in the
            // patient-column check below.
            dv.Sort = "bed_no,nurserexecorder_dat, registerid_chr,recipeno_int,create_dat,orderid_chr";
            string[] strArr = null;
            // When m_blnUpdate is true, the grid Tag gets a copy of the sorted rows, taken before
            // the loop writes any message back.
            if (m_blnUpdate) m_objViewer.m_dgvUnPutMedDetail.Tag = dv.ToTable();
            m_objViewer.m_dgvUnPutMedDetail.Rows.Clear();
            int intCount = dv.Count;
            DataRow dr = null;
            double dblSum = 0;
            for (int i = 0; i < intCount; i++)
            {
                // Each row has 24 cells; cells left unset stay null and show blank.
                strArr = new string[24];
                dr = dv[i].Row;
                // Patient columns are filled only when registerid_chr differs from the previous
                // row's, so a patient's identity shows once per run of adjacent rows.
                if (i == 0 || Convert.ToString(dv[i - 1]["registerid_chr"]).Trim() != Convert.ToString(dv[i]["registerid_chr"]).Trim())
                {
                    strArr[0] = dr["code_chr"].ToString().Trim();//门诊病历号
                    strArr[1] = dr["lastname_vchr"].ToString().Trim();//姓名
                    strArr[2] = dr["sex_chr"].ToString().Trim();//性别
                }
                strArr[3] = dr["recipeno_int"].ToString().Trim();//处方号
                // ORDEREXECTYPE_INT values 1 to 4 map to the four order-type labels; any other
                // value leaves the cell blank.
                if (Convert.ToByte(dr["ORDEREXECTYPE_INT"]) == 1)
                {
                    strArr[4] = "长嘱";//处方类型
                }
                else if (Convert.ToByte(dr["ORDEREXECTYPE_INT"]) == 2)
                {
                    strArr[4] = "临嘱";//处方类型
                }
                else if (Convert.ToByte(dr["ORDEREXECTYPE_INT"]) == 3)
                {
                    strArr[4] = "补次";//处方类型
                }
                else if (Convert.ToByte(dr["ORDEREXECTYPE_INT"]) == 4)
                {
                    strArr[4] = "出院带药";//处方类型
                }
                strArr[5] = dr["medicinename_vchr"].ToString().Trim();//药品名称
                // Bill style "0" shows only the part before the first '*'; for example, "0.25g*24"
                // becomes "0.25g".
                strArr[6] = m_objViewer.m_strPutMedBillStyle == "0" ? dr["medspec_vchr"].ToString().Split('*')[0] : dr["medspec_vchr"].ToString();//药品规格
                strArr[7] = dr["productorid_chr"].ToString().Trim();//药品产地
                strArr[8] = dr["putmedmsg_vchr"].ToString().Trim();//摆药提示信息
                strArr[9] = dr["dosage_dec"].ToString().Trim() + dr["dosageunit_vchr"].ToString().Trim();//药物剂量
                strArr[10] = dr["freqname_chr"].ToString().Trim();//用药频次
                strArr[11] = dr["exectime_vchr"].ToString().Trim();//执行时间
                strArr[12] = dr["get_dec"].ToString().Trim() + dr["unit_vchr"].ToString().Trim();//摆药数量
                strArr[13] = dr["usagename_vchr"].ToString().Trim();//用药途径
                strArr[14] = Convert.ToDouble(dr["unitprice_mny"].ToString().Trim()).ToString("F2");//单价
                // Total is unit price times quantity, for example 1.5 × 4 = 6.00. dblSum adds the
                // unrounded product, so the totals row can differ from the sum of the rounded
                // cells.
                strArr[15] = Convert.ToDouble(Convert.ToDouble(dr["unitprice_mny"]) * Convert.ToDouble(dr["get_dec"])).ToString("F2");//总价
                dblSum += Convert.ToDouble(dr["unitprice_mny"]) * Convert.ToDouble(dr["get_dec"]);
                strArr[16] = dr["create_dat"].ToString().Trim();//开嘱时间
                strArr[17] = dr["pubdate_dat"].ToString().Trim();//发出时间
                strArr[18] = dr["assistcode_chr"].ToString().Trim();//辅助键码
                if (i == 0 || Convert.ToString(dv[i - 1]["registerid_chr"]).Trim() != Convert.ToString(dv[i]["registerid_chr"]).Trim())
                {
                    strArr[19] = dr["paytypename_vchr"].ToString().Trim();//付费方式名称
                    strArr[20] = dr["overdraftlimit_mny"].ToString().Trim();//透支额度
                    strArr[21] = dr["inpatientid_chr"].ToString().Trim();//住院号 
                    strArr[22] = dr["unitname"].ToString().Trim();
                }
                strArr[23] = dr["remark_vchr"].ToString().Trim();//用药说明

                // The plain pending message is blanked, so only other messages stand out in this
                // column.
                if (strArr[8].Trim() == "待摆药"){
                    strArr[8] = string.Empty;
                }

                // Dispensed rows lose spec and origin. If the order is also stopped, the message
                // becomes the stopped-order text and the row turns crimson further down.
                if (dr["isput_int"].ToString() == "1")//已经完成摆药
                {
                    strArr[6] = string.Empty;
                    strArr[7] = string.Empty;
                    if (dr["orderstopflag_int"].ToString() == "1")
                    {
                        strArr[8] = "<该医嘱已停>";
                    }
                }
                // For store type "2", a long-term order whose exec times, split on ';', do not
                // number times_int is flagged; for example, "08:00;20:00" gives 2 against a
                // times_int of 3. On node clicks the source row belongs to m_dtUnPutMedDetail, so
                // the message written into it stays there.
                if (m_objViewer.m_strMedStoreType == "2" && Convert.ToByte(dr["ORDEREXECTYPE_INT"]) == 1
                    && dr["exectime_vchr"].ToString().Trim().Split(';').Length != Convert.ToByte(dr["times_int"].ToString()))
                {
                    //执行时间错误
                    strArr[8] = "<执行时间错误>";
                    dr["putmedmsg_vchr"] = "<执行时间错误>";
                }
                m_objViewer.m_dgvUnPutMedDetail.Rows.Add(strArr);
                // Rows[i] is the row just added, since the grid was cleared before the loop; its
                // Tag holds the underlying DataRow.
                m_objViewer.m_dgvUnPutMedDetail.Rows[i].Tag = dv[i].Row;

                if (dr["isput_int"].ToString() == "1" && dr["orderstopflag_int"].ToString() == "1")
                {
                    m_objViewer.m_dgvUnPutMedDetail.Rows[i].DefaultCellStyle.ForeColor = Color.Crimson;
                }

                // After the last order, a totals row is added at index i + 1 with the order count
                // and price sum. For example, 3 orders fill rows 0 to 2 and the totals go in row
                // 3. An empty view adds no totals row.
                if (i == intCount - 1)
                {
                    strArr = new string[24];
                    strArr[5] = string.Format("共有{0}条医嘱", intCount);
                    strArr[15] = dblSum.ToString("F2");
                    m_objViewer.m_dgvUnPutMedDetail.Rows.Add(strArr);
                    m_objViewer.m_dgvUnPutMedDetail.Rows[i + 1].DefaultCellStyle.BackColor = Color.White;
                    m_objViewer.m_dgvUnPutMedDetail.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Crimson;
                    m_objViewer.m_dgvUnPutMedDetail.Rows[i + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }
    }
}
