/*
 * Lets a doctor pick orders from clinical-path node templates and pass them on as inpatient
 * orders. Set_GUI_Apperance must run first, because every other method reaches the form through
 * m_objViewer. bindGroupTree builds a tree from the form's path groups. bindGroupListView fills
 * m_dtOrderGroupDetail from the data layer and turns each row into a grid row whose Tag is a
 * clsBIHOrder. SaveTheGroup later reads the checked grid rows together with that same table. It
 * completes each order and collects the accepted ones in the form's m_arrGroupOrder.
 */
#region

#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Drawing;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;

using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Emr.Control.Share;

#endregion

namespace jalmeDor.Ipd.Doctor.Gui {
    /// <summary>
    /// Controller for frmBIHOrderCpInput. Database reads and lookups all go through the
    /// clsDcl_InputOrder held in m_objManage, while grid and tree state live on the form.
    /// </summary>
    public class clsCtl_OrderCpInput : clsController_Base {

        /// <summary>
        /// Created once in the constructor and used for the detail, frequency, charge-list,
        /// category and medicine-stock queries.
        /// </summary>
        private clsDcl_InputOrder m_objManage = null;
        /// <summary>
        /// bindGroupListView and m_LoadDataInfo take a parameter with this same name, which hides
        /// this field, so those methods neither read nor set it.
        /// </summary>
        public string m_strCpId = string.Empty;
        public int m_intCpNode = 0;
        private decimal m_decItemsAllCout = 0;
        private decimal m_decItemsCount = 0;
        /// <summary>
        /// Replaced through the out argument of m_lngGetOrderCpDetailByCpNode on each load.
        /// ListViewbind turns it into grid rows, and SaveTheGroup searches it by detail ID to get
        /// the name, grade code and item id for the grade check.
        /// </summary>
        private DataTable m_dtOrderGroupDetail = new DataTable();
        /// <summary>
        /// Frequency cache keyed by frequency ID, built on the first GetFreqVoByFreqID call.
        /// Setting it back to null makes the next call reload every frequency.
        /// </summary>
        public Hashtable m_htTempFreq = null;
        /// <summary>
        /// Late-bound object created in SaveTheGroup from Med.Base.Gui.dll. Because it is dynamic,
        /// its member names are only resolved when each call runs.
        /// </summary>
        dynamic objCtlRank = null;

        public clsCtl_OrderCpInput() {
            m_objManage = new clsDcl_InputOrder();
        }
        /// <summary>
        /// Null until Set_GUI_Apperance runs; every other method dereferences it.
        /// </summary>
        frmBIHOrderCpInput m_objViewer;
        /// <summary>
        /// The cast throws InvalidCastException if the child form passed in is not a
        /// frmBIHOrderCpInput.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in) {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmBIHOrderCpInput)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Returns whatever table the last m_LoadDataInfo call stored. Before any load this is the
        /// empty table created at construction.
        /// </summary>
        public DataTable m_GetListDataSource() {
            if (m_dtOrderGroupDetail == null) return null;
            return m_dtOrderGroupDetail;
        }

        /// <summary>
        /// Each group's m_strCpNodeDec is split on '^' into a chain of nodes, and only the last
        /// node of the chain carries the group object. For example, "A^B^C" gives A→B→C with C
        /// tagged. All chains hang under the first top-level node, and sortTheTree then merges
        /// siblings with the same name. After the merge, "A^B^C" and "A^B^D" share A→B with leaves
        /// C and D.
        /// </summary>
        internal void bindGroupTree() {
            m_objViewer.iniControl();
            m_objViewer.treeView1.Nodes.Add("临床路径节点模板列表");
            TreeNode root = null;
            if (m_objViewer.lstCpGroup.Count > 0) {
                TreeNode nodeTemp = m_objViewer.treeView1.Nodes[0];
                int intGroupCount = m_objViewer.lstCpGroup.Count;
                for (int intIndexGroup = 0; intIndexGroup < intGroupCount; intIndexGroup++) {//处理节点名称
                    // A description with no '^' yields one element, which is both first and last,
                    // so it becomes a tagged leaf directly under the root.
                    string[] arrNodeName = m_objViewer.lstCpGroup[intIndexGroup].m_strCpNodeDec.Split("^".ToCharArray());
                    TreeNode[] treenodes = new TreeNode[arrNodeName.Length];
                    if (treenodes.Length == 0) continue;
                    for (int intIndexNode = 0; intIndexNode < arrNodeName.Length; intIndexNode++) {
                        treenodes[intIndexNode] = new TreeNode();
                        treenodes[intIndexNode].Tag = null;
                        treenodes[intIndexNode].ImageIndex = 0;
                        treenodes[intIndexNode].SelectedImageIndex = 1;
                        treenodes[intIndexNode].Text = arrNodeName[intIndexNode];
                        // Intermediate nodes keep Tag null and image 0/1. sortTheTree relies on a
                        // null Tag to decide whether a merged node should take over its
                        // duplicate's group.
                        if (intIndexNode == arrNodeName.Length - 1) {//最后一个节点时，需添加额外信息
                            treenodes[intIndexNode].ImageIndex = 2;
                            treenodes[intIndexNode].SelectedImageIndex = 2;
                            treenodes[intIndexNode].Tag = m_objViewer.lstCpGroup[intIndexGroup];
                        }
                        // Each node is linked under its predecessor, so treenodes[0] ends up as
                        // the head of the whole chain.
                        if (intIndexNode > 0) {
                            treenodes[intIndexNode - 1].Nodes.Add(treenodes[intIndexNode]);
                        }
                    }
                    // Only the chain head is added under the root; the rest of the chain comes
                    // along as its descendants.
                    nodeTemp.Nodes.Add(treenodes[0]);
                }
            }
            // Merging has to happen before the selection below, so that the first child walked
            // there belongs to the merged tree.
            sortTheTree(m_objViewer.treeView1.Nodes[0]);
            // Descends along first children down to a leaf and selects it. If the root's first
            // child has no children (for example a single-segment group), the second child is
            // tried instead. If neither has children, nothing is selected.
            if (m_objViewer.treeView1.Nodes[0].Nodes.Count > 0 && m_objViewer.treeView1.Nodes[0].Nodes[0].Nodes.Count > 0) {
                TreeNode child = m_objViewer.treeView1.Nodes[0].Nodes[0];
                while (child.Nodes.Count > 0) {
                    child = child.Nodes[0];
                }
                m_objViewer.treeView1.SelectedNode = child;
            } else if (m_objViewer.treeView1.Nodes[0].Nodes.Count > 1 && m_objViewer.treeView1.Nodes[0].Nodes[1].Nodes.Count > 0) {
                TreeNode child = m_objViewer.treeView1.Nodes[0].Nodes[1];
                while (child.Nodes.Count > 0) {
                    child = child.Nodes[0];
                }
                m_objViewer.treeView1.SelectedNode = child;
            }
            m_objViewer.treeView1.ExpandAll();
        }
        /// <summary>
        /// 当节点名称相同时的节点合并处理
        /// </summary>
        /// <param name="FindNode"></param>
        private void sortTheTree(TreeNode FindNode) {
            // A node without children ends the recursion.
            if (FindNode.Nodes.Count <= 0) {
                return;
            }
            // For each child i, every later sibling j with the same trimmed text is folded into i.
            // Copies of j's children are added under i, i takes j's Tag and images if it had none,
            // and j is removed. Recursing into i afterwards merges the children that were just
            // combined. Example: A(B(C)) and A(B(D)) first become A(B(C),B(D)), and the recursive
            // call then turns that into A(B(C,D)).
            for (int i = 0; i < FindNode.Nodes.Count; i++) {
                for (int j = i + 1; j < FindNode.Nodes.Count; j++) {
                    if (FindNode.Nodes[i].Text.Trim().Equals(FindNode.Nodes[j].Text.Trim())) {
                        for (int k = 0; k < FindNode.Nodes[j].Nodes.Count; k++) {
                            // Clone copies the child together with its subtree, so the copy can
                            // sit under i while j and its original children are removed just
                            // below.
                            FindNode.Nodes[i].Nodes.Add((TreeNode)FindNode.Nodes[j].Nodes[k].Clone());
                        }
                        // When both duplicates carry a Tag, the first one's Tag and images are
                        // kept and the second's group is dropped with it.
                        if (FindNode.Nodes[i].Tag == null && FindNode.Nodes[j].Tag != null) {
                            FindNode.Nodes[i].Tag = FindNode.Nodes[j].Tag;
                            FindNode.Nodes[i].ImageIndex = FindNode.Nodes[j].ImageIndex;
                            FindNode.Nodes[i].SelectedImageIndex = FindNode.Nodes[j].SelectedImageIndex;
                        }
                        FindNode.Nodes.Remove(FindNode.Nodes[j]);
                        // Removing j shifts the next sibling into slot j, so j is stepped back to
                        // compare that sibling too.
                        j--;
                    }
                }
                sortTheTree(FindNode.Nodes[i]);
            }
        }
        /// <summary>
        /// Only forwards to m_LoadDataInfo. The parameter m_strCpId hides the field of the same
        /// name.
        /// </summary>
        internal void bindGroupListView(string m_strCpId, int intCpNode) {            
            m_LoadDataInfo(m_strCpId, intCpNode);
        }
        /// <summary>
        /// Returns true when at least one checked row passes the grade check. If every checked row
        /// is rejected or none is checked, it shows a warning and returns false. An empty grid
        /// returns false with no message. Rejected rows are also unchecked in the grid.
        /// </summary>
        public bool SaveTheGroup() {
            // The assembly is loaded from the application's startup folder on every save. If the
            // type name is not found, CreateInstance returns null and the dynamic call below fails
            // at run time.
            Assembly asblocal = Assembly.LoadFrom(Application.StartupPath + "\\Med.Base.Gui.dll");
            objCtlRank = asblocal.CreateInstance("jalmeDor.Med.Base.Gui.clsCtl_RankOperate");
            // Runs once with the login employee's ID, before any of the per-row
            // m_mthCheckPrompTypeMessage calls further down.
            objCtlRank.m_hasGetGradeMedByEmpID(m_objViewer.LoginInfo.m_strEmpID);
            bool blResult = false;
            // A fresh list on every call, so orders collected by an earlier save are dropped.
            m_objViewer.m_arrGroupOrder = new System.Collections.ArrayList();
            string strGroupID = "";
            DataTable p_objData = this.m_GetListDataSource();
            if (m_objViewer.m_dtvGroupDetail.RowCount > 0) {
                for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++) {
                    // Any dtv_Check value other than "0" counts as checked. ListViewbind always
                    // sets "0" or "1".
                    if (!m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Value.ToString().Trim().Equals("0")) {
                        clsBIHOrder p_objGroupOrder = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;

                        // Fills the patient, creator, area and date fields and refreshes
                        // m_intFreqTime and m_intFreqDays. The attach-time rules below read those
                        // two frequency values, so this step has to run first.
                        this.BaseToVo(ref p_objGroupOrder);

                        //给附加执行次数赋值
                        int isdoctor = 0;
                        if (((frmBIHOrderInput)m_objViewer.m_objOrderDetail.ParentForm).m_htOrderCate.ContainsKey(p_objGroupOrder.m_strOrderDicCateID)) {
                            isdoctor = ((frmBIHOrderInput)m_objViewer.m_objOrderDetail.ParentForm).m_htOrderCate[p_objGroupOrder.m_strOrderDicCateID].m_intAPPENDVIEWTYPE_INT;
                        }
                        // Only execute type 1 (shown as 长期 in the grid) gets attach times
                        // computed. Every other type is forced to 0 below.
                        if (p_objGroupOrder.m_intExecuteType == 1) {
                            //根据用法初始化临时次数
                            clsBSEUsageType u = m_objViewer.m_objOrderDetail.GetUsageVoByUsageID(p_objGroupOrder.m_strDosetypeID);
                            // The rules apply in order: the two hjalriria-specific checks first,
                            // then m_intAttachType. Only the first matching branch sets the count.
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.quarefen && u.m_intPUTMED_INT == 1) {
                                p_objGroupOrder.m_intATTACHTIMES_INT = 0;
                            } else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.valdelor && isdoctor == 1) {
                                p_objGroupOrder.m_intATTACHTIMES_INT = p_objGroupOrder.m_intFreqTime;
                            } else {
                                // In mode 0 the template's value is kept unless it is 1 and the
                                // usage has m_intPUTMED_INT 1. In that case it stays 1 only for a
                                // once-a-day frequency (1 time per 1 day). Example: 3 times per 1
                                // day gives 0.
                                if (m_objViewer.m_intAttachType == 0) {
                                    if (p_objGroupOrder.m_intATTACHTIMES_INT == 1 && u.m_intPUTMED_INT == 1) {
                                        if (p_objGroupOrder.m_intFreqDays == 1 && p_objGroupOrder.m_intFreqTime == 1) {
                                            p_objGroupOrder.m_intATTACHTIMES_INT = 1;
                                        } else {
                                            p_objGroupOrder.m_intATTACHTIMES_INT = 0;
                                        }
                                    }
                                } else if (m_objViewer.m_intAttachType == 1 && isdoctor == 1 && !string.IsNullOrEmpty(p_objGroupOrder.m_strExeTime)) {
                                    try {
                                        DateTime d;
                                        clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                                        // The current time comes from the data layer, and only its
                                        // time-of-day part is compared below.
                                        long returnValue = objDcl.m_lngGetCurrentTime(out d);
                                        TimeSpan currentTime = d.TimeOfDay;
                                        TimeSpan orderTime = ((frmBIHOrderInput)m_objViewer.m_objOrderDetail.ParentForm).m_tsGetTSByOrder(p_objGroupOrder);
                                        int iTimes = 0;
                                        // Once the current time has passed the order time, no
                                        // further executions remain for today.
                                        if (currentTime > orderTime) {
                                            iTimes = 0;
                                        } else {
                                            string[] tsi = p_objGroupOrder.m_strExeTime.Split(new char[] { ';' });
                                            for (int j = 0; j < tsi.Length; j++) {
                                                // A malformed entry makes TimeSpan.Parse throw
                                                // FormatException. The catch below turns that into 0
                                                // attach times.
                                                TimeSpan tsiS = TimeSpan.Parse(tsi[j].Trim());
                                                if (tsiS > currentTime && orderTime > tsiS) {
                                                    iTimes++;
                                                }
                                            }
                                        }
                                        p_objGroupOrder.m_intATTACHTIMES_INT = iTimes;
                                    } catch (Exception) {
                                        p_objGroupOrder.m_intATTACHTIMES_INT = 0;
                                    }
                                }
                            }
                        } else {
                            p_objGroupOrder.m_intATTACHTIMES_INT = 0;
                        }
                        strGroupID = p_objGroupOrder.m_strGroupId;

                        // The grade check reads name, grade code and item id from the row of
                        // m_dtOrderGroupDetail whose detail ID matches the grid row's order. A
                        // true result means the row is rejected: it is unchecked in the grid and
                        // left out of the result.
                        DataRow drDetail = p_objData.Rows[i];
                        foreach (DataRow drFind in p_objData.Rows) {
                            // m_strOrderID holds the detail ID copied in ListViewbind, which makes
                            // this the matching key.
                            if (drFind["detailid_chr"].ToString().Trim().Equals(p_objGroupOrder.m_strOrderID)) {
                                drDetail = drFind;
                                break;
                            }
                        }
                        // A true result rejects this row. The check is given the item's name,
                        // grade code and item id.
                        bool blnCheckResult = objCtlRank.m_mthCheckPrompTypeMessage(drDetail["name_vchr"].ToString(), drDetail["mgrdcode_vchr"].ToString(), drDetail["itemid_chr"].ToString());
                        if (blnCheckResult) {
                            int intTempRec = -1;
                            string strTempCheck = "0";
                            bool intTemp = true;
                            if (m_objViewer.m_dtvGroupDetail.Rows.Count > 0) {
                                clsBIHOrder p_objTempOrder = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                                intTempRec = p_objTempOrder.m_intRecipenNo;
                                // Unchecking the rejected row means a later GetTheSelectOrderDic
                                // call leaves it out as well.
                                m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Value = "0";
                                strTempCheck = "0";

                            }
                            continue;
                        }
                        // Only orders that pass the grade check reach the form's result list, in
                        // grid order.
                        m_objViewer.m_arrGroupOrder.Add(p_objGroupOrder);
                    }
                }
                // The warning appears only when the grid had rows but none survived.
                if (m_objViewer.m_arrGroupOrder.Count > 0) {
                    blResult = true;
                } else {
                    MessageBox.Show("请选择项目!", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return blResult;
        }

        /// <summary>
        /// 获取选中药品信息
        /// </summary>
        /// <param name="p_strGroupID">组套ID</param>
        /// <param name="p_arlOrderDicIdArr">药品ID数组</param>
        /// <param name="p_arlMMedicineStocks">返回药品信息</param>
        /// <returns></returns>
        private bool m_blGetMenicineStocks(string p_strGroupID, ArrayList p_arlOrderDicIdArr, out ArrayList p_arlMMedicineStocks) {
            // Returns true as soon as any stock row has a current gross of zero or less, keeping
            // the IDs already collected. Otherwise it returns false. Each listed order-dictionary
            // ID is one whose get amount plus single amount exceeds its current gross.
            bool blResult = false;
            p_arlMMedicineStocks = new ArrayList();
            if (p_arlOrderDicIdArr.Count < 0) {
                return blResult;
            }
            // ToArray(typeof(string)) throws InvalidCastException if any element of the list is
            // not a string.
            string[] p_objOrderDicIdArr = (string[])p_arlOrderDicIdArr.ToArray(typeof(string));
            DataTable p_objMMedicineStock = null;
            //获取药品信息
            m_objManage.m_lngGetMedicineStocks(p_strGroupID, p_objOrderDicIdArr, out p_objMMedicineStock);
            int intRecCount = p_objMMedicineStock.Rows.Count;
            if (intRecCount > 0) {
                DataRow objRow = null;
                decimal currentGross = 0;
                decimal SUNcurrentGross = 0;
                for (int i = 0; i < intRecCount; i++) {
                    objRow = p_objMMedicineStock.Rows[i];
                    // Empty stock text is read as 0, which triggers the early true return below.
                    if (objRow["opcurrentgross_num"].ToString() == "") {
                        currentGross = 0;
                    } else {
                        currentGross = Convert.ToDecimal(objRow["opcurrentgross_num"].ToString());
                    }
                    // Example: get_dec 2 plus singleamount_dec 1 gives 3. Against a current gross
                    // of 2, this item is added to the list.
                    SUNcurrentGross = Convert.ToDecimal(objRow["get_dec"].ToString()) + Convert.ToDecimal(objRow["singleamount_dec"].ToString());

                    if (currentGross <= 0) {
                        blResult = true;
                        return blResult;
                    }
                    if (SUNcurrentGross > currentGross) {
                        p_arlMMedicineStocks.Add(objRow["orderdicid_chr"]);
                    }
                }
            }
            return blResult;
        }
        public ArrayList GetTheSelectOrderDic() {
            // Collects the dictionary IDs of checked rows in grid order. Duplicates are kept and
            // unchecked rows are skipped.
            ArrayList arrOrderDicId = new ArrayList();
            if (m_objViewer.m_dtvGroupDetail.RowCount > 0) {
                for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++) {
                    if (!m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Value.ToString().Trim().Equals("0")) {
                        clsBIHOrder p_objGroupOrder = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                        arrOrderDicId.Add(p_objGroupOrder.m_strOrderDicID);

                    }

                }
            }
            return arrOrderDicId;
        }
        /// <summary>
        /// 根据频度ID获取频次列表
        /// </summary>
        /// <param name="m_strExecFreqID"></param>
        /// <returns></returns>
        public clsAIDRecipeFreq GetFreqVoByFreqID(string m_strExecFreqID) {
            // On the first call every frequency is loaded with an empty filter. Hashtable.Add
            // throws ArgumentException if two frequencies share an ID.
            if (m_htTempFreq == null) {
                m_htTempFreq = new Hashtable();
                clsAIDRecipeFreq[] m_arrFreq;
                m_objManage.m_lngGetRecipeFreq("", out m_arrFreq);
                for (int i = 0; i < m_arrFreq.Length; i++) {
                    m_htTempFreq.Add(m_arrFreq[i].m_strFreqID, m_arrFreq[i]);
                }
            }
            // A null ID makes the Hashtable indexer throw ArgumentNullException. An ID that is not
            // in the cache returns null, which is handled below.
            clsAIDRecipeFreq m_objTemp = (clsAIDRecipeFreq)m_htTempFreq[m_strExecFreqID];
            if (m_objTemp == null) {
                // Unknown IDs get a new empty frequency object instead of null, so callers always
                // receive an object.
                m_objTemp = new clsAIDRecipeFreq();
            }
            return m_objTemp;

        }
        /// <summary>
        /// 基础数据填充医嘱对象
        /// </summary>
        /// <param name="order"></param>
        private void BaseToVo(ref clsBIHOrder order) {
            // Copies patient, area, bed, doctor, dates and signature from the form's baseBIHOrder
            // into the order.
            order.m_strRegisterID = m_objViewer.baseBIHOrder.m_strRegisterID;
            order.m_strPatientID = m_objViewer.baseBIHOrder.m_strPatientID;
            order.m_intIsRepare = m_objViewer.baseBIHOrder.m_intIsRepare;
            //执行人为空时开立人取基础数据的主治医生
            if (string.IsNullOrEmpty(m_objViewer.m_strEmpID)) {
                order.m_strCreator = m_objViewer.baseBIHOrder.m_strCreator;
                order.m_strCreatorID = m_objViewer.baseBIHOrder.m_strCreatorID;
            }
            //执行人不为空时开立人取流程中指派的执行人
            else {
                order.m_strCreator = m_objViewer.m_strEmpName;
                order.m_strCreatorID = m_objViewer.m_strEmpID;
            }
            // Uses the local clock, unlike the attach-time rule in SaveTheGroup, which asks the
            // data layer for the current time.
            order.m_dtCreatedate = System.DateTime.Now;
            order.m_strCREATEAREA_ID = m_objViewer.baseBIHOrder.m_strCREATEAREA_ID;
            order.m_strCREATEAREA_Name = m_objViewer.baseBIHOrder.m_strCREATEAREA_Name;
            order.m_strCHARGEDOCTORGROUPID = m_objViewer.baseBIHOrder.m_strCHARGEDOCTORGROUPID;
            order.m_strDOCTORID_CHR = m_objViewer.baseBIHOrder.m_strDOCTORID_CHR;
            order.m_strDOCTOR_VCHR = m_objViewer.baseBIHOrder.m_strDOCTOR_VCHR;
            order.m_strDOCTORGROUPID_CHR = m_objViewer.baseBIHOrder.m_strDOCTORGROUPID_CHR;
            order.m_strCURAREAID_CHR = m_objViewer.baseBIHOrder.m_strCURAREAID_CHR;
            order.m_strCURBEDID_CHR = m_objViewer.baseBIHOrder.m_strCURBEDID_CHR;
            order.m_dtStartDate = m_objViewer.baseBIHOrder.m_dtStartDate;
            order.m_dtFinishDate = m_objViewer.baseBIHOrder.m_dtFinishDate;
            order.SIGN_INT = m_objViewer.baseBIHOrder.SIGN_INT;
            // Because GetFreqVoByFreqID never returns null, an order with an unknown frequency
            // gets the times and days of a fresh clsAIDRecipeFreq here.
            clsAIDRecipeFreq m_objTempVo = GetFreqVoByFreqID(order.m_strExecFreqID);
            if (m_objTempVo != null) {
                order.m_intFreqTime = m_objTempVo.m_intTimes;
                order.m_intFreqDays = m_objTempVo.m_intDays;
            }
        }
        private void m_LoadDataInfo(string m_strCpId, int intCpNode) {
            // An empty path ID returns at once, leaving both the table and the grid as they were.
            if (m_strCpId == string.Empty) return;

            long m_lngRes = -1;
            // The table field is replaced through the out argument whatever the result is.
            m_lngRes = m_objManage.m_lngGetOrderCpDetailByCpNode(m_strCpId, intCpNode, out m_dtOrderGroupDetail);

            // The grid is rebuilt only for a positive result; otherwise it keeps the rows of the
            // previous load.
            if (m_lngRes > 0) {
                ListViewbind(m_strCpId, intCpNode);
            }

            clsBIHOrder order;
            decimal totlefee = 0;
            for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++) {
                order = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;
                totlefee += (order.m_dmlPrice * order.m_dmlGet);
            }
        }
        /// <summary>
        /// Turns each view row into a detail VO and rebuilds the form's two lookups keyed by detail
        /// ID: unit and charge-flag info, and the orgFreq text. Dictionary.Add throws
        /// ArgumentException on a repeated detail ID. Empty numeric text leaves the VO field unset,
        /// but non-numeric text makes Parse throw FormatException.
        /// </summary>
        private void GetGroupDetailData(DataView objRow, out clsT_aid_bih_ordergroup_detail_VO[] m_arrObjItem) {
            m_objViewer.m_gDicOPUnit = new Dictionary<string, clsBIHOrderGroupOPUnit_VO>(objRow.Count);
            m_arrObjItem = new clsT_aid_bih_ordergroup_detail_VO[objRow.Count];
            m_objViewer.m_gDicIDRefFreq = new Dictionary<string, string>(objRow.Count);
            for (int i = 0; i < objRow.Count; i++) {
                m_arrObjItem[i] = new clsT_aid_bih_ordergroup_detail_VO();
                m_arrObjItem[i].m_strDETAILID_CHR = Convert.ToString(objRow[i]["DETAILID_CHR"].ToString().Trim());
                clsBIHOrderGroupOPUnit_VO m_objSubOpUnit = new clsBIHOrderGroupOPUnit_VO();
                m_objSubOpUnit.m_strOPUnit = Convert.ToString(objRow[i]["itemopunit_chr"].ToString().Trim());
                if (objRow[i]["opchargeflg_int"] != DBNull.Value) {
                    m_objSubOpUnit.m_intOPChargeFlag = Convert.ToInt16(objRow[i]["opchargeflg_int"].ToString().Trim());
                }

                m_objSubOpUnit.m_strItemUnit = objRow[i]["itemunit_chr"].ToString().Trim();
                m_objSubOpUnit.m_strIPUnit = objRow[i]["itemipunit_chr"].ToString().Trim();
                if (objRow[i]["ipchargeflg_int"] != DBNull.Value) {
                    m_objSubOpUnit.m_intIPChargeFlag = Convert.ToInt16(objRow[i]["ipchargeflg_int"].ToString().Trim());
                }
                // DataRowView finds columns by name case-insensitively when there is no exact
                // match, so this key is the same detail ID as m_strDETAILID_CHR.
                m_objViewer.m_gDicOPUnit.Add(objRow[i]["detailid_chr"].ToString().Trim(), m_objSubOpUnit);

                m_arrObjItem[i].m_strORDERDICID_CHR = Convert.ToString(objRow[i]["ORDERDICID_CHR"].ToString().Trim());
                m_arrObjItem[i].m_strOrderdicName = Convert.ToString(objRow[i]["OrderdicName"].ToString().Trim());
                m_arrObjItem[i].m_strOrderName = Convert.ToString(objRow[i]["NAME_VCHR"].ToString().Trim());
                m_arrObjItem[i].m_strFREQID_CHR = Convert.ToString(objRow[i]["FREQID_CHR"].ToString().Trim());
                m_arrObjItem[i].m_strExecFreqName = Convert.ToString(objRow[i]["freqname_chr"].ToString().Trim());
                if (!objRow[i]["DOSAGE_DEC"].ToString().Trim().Equals("")) m_arrObjItem[i].m_fltDOSAGE_DEC = float.Parse(objRow[i]["DOSAGE_DEC"].ToString().Trim());
                m_arrObjItem[i].m_strDOSAGEUNIT_CHR = Convert.ToString(objRow[i]["DOSAGEUNIT_CHR"].ToString().Trim());
                if (!objRow[i]["USE_DEC"].ToString().Trim().Equals("")) m_arrObjItem[i].m_fltUSE_DEC = float.Parse(objRow[i]["USE_DEC"].ToString().Trim());
                m_arrObjItem[i].m_strUSEUNIT_CHR = Convert.ToString(objRow[i]["USEUNIT_CHR"].ToString().Trim());
                if (!objRow[i]["GET_DEC"].ToString().Trim().Equals("")) m_arrObjItem[i].m_fltGET_DEC = float.Parse(objRow[i]["GET_DEC"].ToString().Trim());
                m_arrObjItem[i].m_strGETUNIT_CHR = Convert.ToString(objRow[i]["GETUNIT_CHR"].ToString().Trim());
                m_arrObjItem[i].m_strDOSETYPE_CHR = Convert.ToString(objRow[i]["DOSETYPE_CHR"].ToString().Trim());
                m_arrObjItem[i].m_strDosetypeName = Convert.ToString(objRow[i]["usagename_vchr"].ToString().Trim());
                m_arrObjItem[i].m_strENTRUST_VCHR = Convert.ToString(objRow[i]["ENTRUST_VCHR"].ToString().Trim());
                if (!objRow[i]["ISRICH_INT"].ToString().Trim().Equals("")) m_arrObjItem[i].m_intISRICH_INT = int.Parse(objRow[i]["ISRICH_INT"].ToString().Trim());
                m_arrObjItem[i].m_strPARENTID_CHR = Convert.ToString(objRow[i]["PARENTID_CHR"].ToString().Trim());
                if (!objRow[i]["IFPARENTID_INT"].ToString().Trim().Equals("")) m_arrObjItem[i].m_intIFPARENTID_INT = int.Parse(objRow[i]["IFPARENTID_INT"].ToString().Trim());
                if (!objRow[i]["EXECUTETYPE_INT"].ToString().Trim().Equals("")) m_arrObjItem[i].m_intEXECUTETYPE_INT = int.Parse(objRow[i]["EXECUTETYPE_INT"].ToString().Trim());
                //执行类型为0时按长期医嘱处理
                if (m_arrObjItem[i].m_intEXECUTETYPE_INT == 0) {
                    m_arrObjItem[i].m_intEXECUTETYPE_INT = 1;
                }
                if (!objRow[i]["OUTGETMEDDAYS_INT"].ToString().Trim().Equals("")) m_arrObjItem[i].m_intOUTGETMEDDAYS_INT = int.Parse(objRow[i]["OUTGETMEDDAYS_INT"].ToString().Trim());
                if (!objRow[i]["ATTACHTIMES_INT"].ToString().Trim().Equals("")) m_arrObjItem[i].m_intATTACHTIMES_INT = int.Parse(objRow[i]["ATTACHTIMES_INT"].ToString().Trim());
                m_arrObjItem[i].m_strSAMPLEID_VCHR = Convert.ToString(objRow[i]["SAMPLEID_VCHR"].ToString().Trim());
                m_arrObjItem[i].m_strSAMPLEName_VCHR = Convert.ToString(objRow[i]["sample_type_desc_vchr"].ToString().Trim());
                m_arrObjItem[i].m_strPARTID_VCHR = Convert.ToString(objRow[i]["PARTID_VCHR"].ToString().Trim());
                m_arrObjItem[i].m_strPARTNAME_VCHR = Convert.ToString(objRow[i]["partname"].ToString().Trim());
                m_arrObjItem[i].m_strZalranexTypeName = Convert.ToString(objRow[i]["typename_vchr"].ToString().Trim());
                m_arrObjItem[i].m_strOrderDicCateID = Convert.ToString(objRow[i]["ordercateid_chr"].ToString().Trim());
                m_arrObjItem[i].m_strOrderDicCateName = Convert.ToString(objRow[i]["viewname_vchr"].ToString().Trim());
                if (!objRow[i]["RECIPENO_INT"].ToString().Trim().Equals("")) m_arrObjItem[i].m_intRecipenNo = int.Parse(objRow[i]["RECIPENO_INT"].ToString().Trim());
                if (!objRow[i]["RATETYPE_INT"].ToString().Trim().Equals("")) m_arrObjItem[i].m_intRateType = int.Parse(objRow[i]["RATETYPE_INT"].ToString().Trim());
                if (!objRow[i]["ItemPrice"].ToString().Trim().Equals("")) m_arrObjItem[i].m_dmlPrice = decimal.Parse(objRow[i]["ItemPrice"].ToString().Trim());
                if (!objRow[i]["ISNEEDFEEL"].ToString().Trim().Trim().Equals("")) {
                    m_arrObjItem[i].m_intISNEEDFEEL = int.Parse(objRow[i]["ISNEEDFEEL"].ToString().Trim());
                }
                // TryParse leaves 0 in m_dmlOneUse when the text is empty or not a number.
                decimal.TryParse(objRow[i]["SINGLEAMOUNT_DEC"].ToString().Trim(), out m_arrObjItem[i].m_dmlOneUse);
                if (!objRow[i]["stopStatus"].ToString().Trim().Equals("")) {
                    m_arrObjItem[i].m_intOrderDicStop = int.Parse(objRow[i]["stopStatus"].ToString().Trim());
                }
                // The no-quantity flag is read only for rows whose ITEMSRCTYPE_INT is "1".
                // ListViewbind uses it to mark rows that cannot be selected.
                if (!objRow[i]["IPNOQTYFLAG_INT"].ToString().Trim().Equals("") && objRow[i]["ITEMSRCTYPE_INT"].ToString().Trim().Equals("1")) {
                    m_arrObjItem[i].m_intIPNOQTYFLAG_INT = int.Parse(objRow[i]["IPNOQTYFLAG_INT"].ToString().Trim());
                }
                if (objRow[i]["ipchargeflg_int"] != DBNull.Value) {
                    m_arrObjItem[i].m_intIPChargeflag = int.Parse(objRow[i]["ipchargeflg_int"].ToString().Trim());
                }
                if (objRow[i]["packqty_dec"] != DBNull.Value) {
                    m_arrObjItem[i].m_dclPackQty = decimal.Parse(objRow[i]["packqty_dec"].ToString().Trim());
                }
                m_arrObjItem[i].m_strExecDeptID = objRow[i]["opexecdept_chr"].ToString().Trim();
                // Falls back to exetimes2 when exetimes_vchr is DBNull. SaveTheGroup later splits
                // this text on ';'.
                if (objRow[i]["exetimes_vchr"] != DBNull.Value) {
                    m_arrObjItem[i].m_strExecTime = objRow[i]["exetimes_vchr"].ToString();
                } else {
                    m_arrObjItem[i].m_strExecTime = objRow[i]["exetimes2"].ToString();
                }
                if (objRow[i]["remark_vchr"] != DBNull.Value) {
                    m_arrObjItem[i].m_strRemark = objRow[i]["remark_vchr"].ToString();
                }

                m_objViewer.m_gDicIDRefFreq.Add(m_arrObjItem[i].m_strDETAILID_CHR, objRow[i]["orgFreq"].ToString());
            }
        }
        /// <summary>
        /// Clears the grid and adds one row per detail, each tagged with a prefilled clsBIHOrder.
        /// Rows in excluded categories or with an empty display name are skipped. A row's dtv_Check
        /// Tag of "0" marks it as not selectable, and dtv_Check Value holds the checked state.
        /// </summary>
        private void ListViewbind(string p_strCpId, int intCpNode) {
            m_objViewer.m_dtvGroupDetail.Rows.Clear();
            DataView f = new DataView(m_dtOrderGroupDetail);
            clsT_aid_bih_ordergroup_detail_VO[] m_arrObjGroupDetail;
            this.GetGroupDetailData(f, out m_arrObjGroupDetail);

            for (int i = 0; i < m_arrObjGroupDetail.Length; i++) {
                clsT_aid_bih_ordergroup_detail_VO subGroupDetail = m_arrObjGroupDetail[i];

                clsT_aid_bih_ordercate_VO m_objOrderCateVo = null;
                if (m_objViewer.m_htOrderCate.ContainsKey(subGroupDetail.m_strOrderDicCateID)) {
                    m_objOrderCateVo = m_objViewer.m_htOrderCate[subGroupDetail.m_strOrderDicCateID];
                }
                clsBIHOrder blankOrder = new clsBIHOrder();
                blankOrder.m_strOrderID = subGroupDetail.m_strDETAILID_CHR;
                blankOrder.m_strOrderDicID = subGroupDetail.m_strORDERDICID_CHR;
                blankOrder.m_strOrderDicCateID = subGroupDetail.m_strOrderDicCateID;
                blankOrder.m_strOrderDicCateName = subGroupDetail.m_strOrderDicCateName;
                blankOrder.m_strRegisterID = null;
                blankOrder.m_intRecipenNo = subGroupDetail.m_intRecipenNo;
                // For the 文字医嘱 category the order's own name is shown; every other category uses
                // the dictionary item name.
                if (m_objOrderCateVo != null && m_objOrderCateVo.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱")) {
                    blankOrder.m_strName = subGroupDetail.m_strOrderName;
                } else {
                    blankOrder.m_strName = subGroupDetail.m_strOrderdicName;
                }
                blankOrder.m_strSpec = subGroupDetail.m_strItemspec_vchr;
                blankOrder.m_strExecFreqID = subGroupDetail.m_strFREQID_CHR;
                blankOrder.m_strExecFreqName = subGroupDetail.m_strExecFreqName;
                // The float goes through its string form into decimal. For example, 0.1f becomes
                // "0.1" and then 0.1m, rather than the float's binary value.
                blankOrder.m_dmlDosage = decimal.Parse(subGroupDetail.m_fltDOSAGE_DEC.ToString());
                blankOrder.m_strDosageUnit = subGroupDetail.m_strDOSAGEUNIT_CHR;
                blankOrder.m_dmlGet = decimal.Parse(subGroupDetail.m_fltGET_DEC.ToString());
                blankOrder.m_strGetunit = subGroupDetail.m_strGETUNIT_CHR;
                blankOrder.m_dmlUse = decimal.Parse(subGroupDetail.m_fltUSE_DEC.ToString());
                blankOrder.m_strUseunit = subGroupDetail.m_strUSEUNIT_CHR;
                blankOrder.m_dmlDosageRate = blankOrder.m_dmlUse;
                blankOrder.m_strDosetypeID = subGroupDetail.m_strDOSETYPE_CHR;
                blankOrder.m_strDosetypeName = subGroupDetail.m_strDosetypeName;
                blankOrder.m_strEntrust = subGroupDetail.m_strENTRUST_VCHR;
                blankOrder.m_dmlPrice = subGroupDetail.m_dmlPrice;
                blankOrder.m_intIsRich = subGroupDetail.m_intISRICH_INT;
                blankOrder.m_intRateType = subGroupDetail.m_intRateType;

                //医嘱执行标本ID
                blankOrder.m_strSAMPLEID_VCHR = subGroupDetail.m_strSAMPLEID_VCHR;
                blankOrder.m_strPARTID_VCHR = subGroupDetail.m_strPARTID_VCHR;

                blankOrder.m_intExecuteType = subGroupDetail.m_intEXECUTETYPE_INT;
                blankOrder.m_intOUTGETMEDDAYS_INT = subGroupDetail.m_intOUTGETMEDDAYS_INT;
                blankOrder.m_intATTACHTIMES_INT = subGroupDetail.m_intATTACHTIMES_INT;

                //医嘱执行标本ID
                blankOrder.m_strSAMPLEID_VCHR = subGroupDetail.m_strSAMPLEID_VCHR;
                blankOrder.m_strSAMPLEName_VCHR = subGroupDetail.m_strSAMPLEName_VCHR;
                blankOrder.m_strPARTID_VCHR = subGroupDetail.m_strPARTID_VCHR;
                blankOrder.m_strPARTNAME_VCHR = subGroupDetail.m_strPARTNAME_VCHR;
                blankOrder.m_intISNEEDFEEL = subGroupDetail.m_intISNEEDFEEL;
                blankOrder.m_dmlOneUse = subGroupDetail.m_dmlOneUse;
                // Combines the path ID and node number. For example, path X and node 3 give "X-3".
                blankOrder.m_strGroupId = p_strCpId + "-" + intCpNode.ToString();
                blankOrder.m_intIFPARENTID_INT = subGroupDetail.m_intIFPARENTID_INT;
                blankOrder.m_intIPCHARGEFLG_INT = subGroupDetail.m_intIPChargeflag;

                blankOrder.m_dmlPACKQTY_DEC = subGroupDetail.m_dclPackQty;
                blankOrder.m_strExecDeptID = subGroupDetail.m_strExecDeptID;
                blankOrder.m_strExeTime = subGroupDetail.m_strExecTime;//执行时间
                blankOrder.m_strREMARK_VCHR = subGroupDetail.m_strRemark;
                // Skipping rows here is why grid rows and table rows can fall out of step, which
                // SaveTheGroup works around with its detail-ID search.
                if (m_objViewer.m_strOrderCateList.Contains(subGroupDetail.m_strOrderDicCateID.ToString().Trim())) continue;
                if(blankOrder.m_strName.Trim().Equals("")){continue;}
                m_objViewer.m_dtvGroupDetail.Rows.Add();
                DataGridViewRow m_dgvrowCurrent = m_objViewer.m_dtvGroupDetail.Rows[m_objViewer.m_dtvGroupDetail.RowCount - 1];
                m_dgvrowCurrent.Cells["dtv_Check"].Tag = "1";
                // With medicine control on, a row flagged as having no inpatient quantity turns
                // red and becomes unselectable.
                if (!m_objViewer.m_blDeableMedControl) {
                    if (subGroupDetail.m_intIPNOQTYFLAG_INT == 1) {
                        m_dgvrowCurrent.Cells["dtv_Check"].Tag = "0";
                        m_dgvrowCurrent.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                // With stop control on, a row whose dictionary item has stop status 0 turns gray
                // and becomes unselectable.
                if (!m_objViewer.m_blStopControl) {
                    if (subGroupDetail.m_intOrderDicStop == 0) {
                        m_dgvrowCurrent.Cells["dtv_Check"].Tag = "0";
                        m_dgvrowCurrent.DefaultCellStyle.ForeColor = Color.Gray;
                    }
                }
                // Rows start checked only when select-all is on and the row is selectable.
                if (m_objViewer.ra_selectAll.Checked && m_dgvrowCurrent.Cells["dtv_Check"].Tag.ToString() != "0") {
                    m_dgvrowCurrent.Cells["dtv_Check"].Value = "1";
                } else {
                    m_dgvrowCurrent.Cells["dtv_Check"].Value = "0";
                }

                // Numbered by position in the source table, so skipped rows leave gaps in the
                // numbers.
                m_dgvrowCurrent.Cells["dtv_DetalNo"].Value = i + 1;
                m_dgvrowCurrent.Cells["dtv_RecipeNo"].Value =
                    subGroupDetail.m_intRecipenNo.ToString();
                // Rate types other than 0, 1 and 2 leave the cell as it was.
                switch (subGroupDetail.m_intRateType) {
                    case 0:
                        m_dgvrowCurrent.Cells["RATETYPE_INT"].Value = "否";
                        break;
                    case 1:
                        m_dgvrowCurrent.Cells["RATETYPE_INT"].Value = "是";
                        break;
                    case 2:
                        m_dgvrowCurrent.Cells["RATETYPE_INT"].Value = "";
                        break;
                }
                if (subGroupDetail.m_intEXECUTETYPE_INT == 1) {
                    m_dgvrowCurrent.Cells["dtv_ExecuteType"].Value = "长期";
                } else if (subGroupDetail.m_intEXECUTETYPE_INT == 2) {
                    m_dgvrowCurrent.Cells["dtv_ExecuteType"].Value = "临时";
                } else if (subGroupDetail.m_intEXECUTETYPE_INT == 3) {
                    m_dgvrowCurrent.Cells["dtv_ExecuteType"].Value = "出院带药";
                } else {
                    m_dgvrowCurrent.Cells["dtv_ExecuteType"].Value = "";
                }
                m_dgvrowCurrent.Cells["ZalranexTypeName"].Value = subGroupDetail.m_strZalranexTypeName;
                m_dgvrowCurrent.Cells["dtv_Name"].Value = subGroupDetail.m_strOrderdicName;
                // Dosage, usage and amounts are filled only for a known category other than 文字医嘱.
                // Rows with an unknown category fall to the blanking branch below.
                if (m_objOrderCateVo != null && !m_objOrderCateVo.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱")) {

                    //医嘱执行标本ID
                    if (!subGroupDetail.m_strPARTID_VCHR.Trim().Equals(""))
                    {
                        m_dgvrowCurrent.Cells["dtv_method"].Value = subGroupDetail.m_strPARTNAME_VCHR;                        
                    }
                    else if (!subGroupDetail.m_strSAMPLEID_VCHR.Trim().Equals(""))
                    {
                        m_dgvrowCurrent.Cells["dtv_method"].Value = subGroupDetail.m_strSAMPLEName_VCHR;                        
                    }
                    m_dgvrowCurrent.Cells["dtv_Dosage"].Value =
                        subGroupDetail.m_fltDOSAGE_DEC.ToString() + subGroupDetail.m_strDOSAGEUNIT_CHR;
                    m_dgvrowCurrent.Cells["dtv_UseType"].Value = subGroupDetail.m_strDosetypeName;
                    m_dgvrowCurrent.Cells["dtv_Freq"].Value = subGroupDetail.m_strExecFreqName;
                    if (subGroupDetail.m_fltGET_DEC > 0) {
                        m_dgvrowCurrent.Cells["dtv_Get"].Value =
                            subGroupDetail.m_fltGET_DEC.ToString() + subGroupDetail.m_strGETUNIT_CHR;
                    } else {
                        m_dgvrowCurrent.Cells["dtv_Get"].Value = "";
                    }
                    // Discharge medicine (type 3) shows days and total. Example: a get of 2 片 for
                    // 3 days shows "3天共6片".
                    if (subGroupDetail.m_intEXECUTETYPE_INT == 3) {
                        m_dgvrowCurrent.Cells["dtv_sum"].Value =
                        subGroupDetail.m_intOUTGETMEDDAYS_INT.ToString() + "天共" +
                        Convert.ToString(subGroupDetail.m_fltGET_DEC * subGroupDetail.m_intOUTGETMEDDAYS_INT) + subGroupDetail.m_strGETUNIT_CHR;
                    } else {
                        m_dgvrowCurrent.Cells["dtv_sum"].Value = "";
                    }
                    m_dgvrowCurrent.Cells["ATTACHTIMES_INT"].Value = subGroupDetail.m_intATTACHTIMES_INT;
                    m_dgvrowCurrent.Cells["m_dgrExecTime"].Value = subGroupDetail.m_strExecTime;
                    m_dgvrowCurrent.Cells["dtv_ENTRUST"].Value = subGroupDetail.m_strENTRUST_VCHR;
                    m_dgvrowCurrent.Cells["m_dgrRemark"].Value = subGroupDetail.m_strRemark;
                } else {
                    m_dgvrowCurrent.Cells["dtv_method"].Value = "";
                    m_dgvrowCurrent.Cells["dtv_Dosage"].Value = "";
                    m_dgvrowCurrent.Cells["dtv_UseType"].Value = "";
                    m_dgvrowCurrent.Cells["dtv_Freq"].Value = "";
                    m_dgvrowCurrent.Cells["dtv_Get"].Value = "";
                    m_dgvrowCurrent.Cells["dtv_sum"].Value = "";
                    m_dgvrowCurrent.Cells["ATTACHTIMES_INT"].Value = "";
                    m_dgvrowCurrent.Cells["dtv_ENTRUST"].Value = "";
                }
                if (m_objOrderCateVo != null && m_objOrderCateVo.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱")) {
                    m_dgvrowCurrent.Cells["dtv_Name"].Value = subGroupDetail.m_strOrderName;
                }
                // SaveTheGroup, GetTheSelectOrderDic and m_lngBindChargeListByGroupDetail all read
                // the order back from this Tag.
                m_dgvrowCurrent.Tag = blankOrder;
            }
            if (m_objViewer.m_dtvGroupDetail.RowCount > 0) {
                // Puts the current cell on the third column of the first row.
                m_objViewer.m_dtvGroupDetail.CurrentCell = m_objViewer.m_dtvGroupDetail.Rows[0].Cells[2];
            }
        }
        internal void m_lngBindChargeListByGroupDetail() {
            // Uses only the first selected row. With no selection, the charge grid and total keep
            // their previous contents.
            if (m_objViewer.m_dtvGroupDetail.SelectedRows.Count > 0) {
                ArrayList p_objList = new ArrayList();
                clsBIHOrder p_objOrder = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.SelectedRows[0].Tag;
                m_objManage.m_lngGetChargeListByGroupDetail(p_objOrder, out p_objList);
                // The array cast throws InvalidCastException if any element the data layer returns
                // is not a clsORDERCHARGEDEPT_VO.
                this.ListViewDetailBind((clsORDERCHARGEDEPT_VO[])p_objList.ToArray(typeof(clsORDERCHARGEDEPT_VO)));
            }
        }
        private void ListViewDetailBind(clsORDERCHARGEDEPT_VO[] m_arrDEPT_VO) {
            m_objViewer.m_dtvChangeList.Rows.Clear();
            // With a null array the charge grid stays empty and the total label is not updated.
            if (m_arrDEPT_VO == null) return;
            decimal n = 0;

            for (int i = 0; i < m_arrDEPT_VO.Length; i++) {
                clsORDERCHARGEDEPT_VO m_objDEPT_VO = m_arrDEPT_VO[i];

                m_objViewer.m_dtvChangeList.Rows.Add();
                DataGridViewRow m_dgvrowCurrent
                    = m_objViewer.m_dtvChangeList.Rows[m_objViewer.m_dtvChangeList.RowCount - 1];
                m_dgvrowCurrent.Cells["dtv_NO"].Value = Convert.ToString(i+1);
                m_dgvrowCurrent.Cells["dtv_ItemName"].Value = m_objDEPT_VO.m_strChargeitemname_chr;
                m_dgvrowCurrent.Cells["dtv_ChargeClass"].Value = "";
                // Flag values outside 0–3 keep the blank class set just above.
                switch (m_objDEPT_VO.m_intFLAG_INT) {
                    case 0:
                        m_dgvrowCurrent.Cells["dtv_ChargeClass"].Value = "主项目";
                        break;
                    case 1:
                        m_dgvrowCurrent.Cells["dtv_ChargeClass"].Value = "辅助项目";
                        break;
                    case 2:
                        m_dgvrowCurrent.Cells["dtv_ChargeClass"].Value = "用法带出";
                        break;
                    case 3:
                        m_dgvrowCurrent.Cells["dtv_ChargeClass"].Value = "补充录入项目";
                        break;
                }
                m_dgvrowCurrent.Cells["dtv_ITEMSPEC_VCHR"].Value = m_objDEPT_VO.m_strSpec_vchr;
                m_dgvrowCurrent.Cells["dtv_MinPrice"].Value = m_objDEPT_VO.m_decUnitprice_dec;
                m_dgvrowCurrent.Cells["dtv_QTY_INT"].Value = m_objDEPT_VO.m_decAmount_dec;
                m_dgvrowCurrent.Cells["dtv_priceAdd"].Value =
                    m_objDEPT_VO.m_decUnitprice_dec * m_objDEPT_VO.m_decAmount_dec;
                // Running total of unit price times amount. For example, 3.50×2 plus 10×1 gives
                // 17.00.
                n = n + m_objDEPT_VO.m_decUnitprice_dec * m_objDEPT_VO.m_decAmount_dec;
                m_dgvrowCurrent.Tag = m_objDEPT_VO;
            }
            // Formatted with two decimals, so 17 shows as "17.00".
            m_objViewer.m_lblChargeSum.Text = "费用合计:"+ n.ToString("0.00");
        }

        /// <summary>
        /// Passes the control names straight to the data layer and returns its result code.
        /// </summary>
        internal long GetTheHisControl(List<string> m_arrControl, out DataTable dtbResult) {

            return m_objManage.GetTheHisControl(m_arrControl, out dtbResult);
        }

        /// <summary>
        /// Replaces the caller's list and table with new objects. For each checked row, in grid
        /// order, it adds the dictionary ID and category ID.
        /// </summary>
        internal void GetTheSelectOrderDic(ref ArrayList m_arrOrderDic, ref DataTable m_dtOrderDic) {
            m_arrOrderDic = new ArrayList();
            m_dtOrderDic = new DataTable();
            m_dtOrderDic.Columns.Clear();
            m_dtOrderDic.Columns.Add("OrderDicID");
            m_dtOrderDic.Columns.Add("OrderDicCateID");
            if (m_objViewer.m_dtvGroupDetail.RowCount > 0) {
                for (int i = 0; i < m_objViewer.m_dtvGroupDetail.RowCount; i++) {
                    if (!m_objViewer.m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Value.ToString().Trim().Equals("0")) {
                        clsBIHOrder p_objGroupOrder = (clsBIHOrder)m_objViewer.m_dtvGroupDetail.Rows[i].Tag;


                        m_arrOrderDic.Add(p_objGroupOrder.m_strOrderDicID);
                        DataRow row = m_dtOrderDic.NewRow();
                        row["OrderDicID"] = p_objGroupOrder.m_strOrderDicID;
                        row["OrderDicCateID"] = p_objGroupOrder.m_strOrderDicCateID;
                        m_dtOrderDic.Rows.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// The caller's dictionary is cleared only after the categories have been fetched. If two
        /// categories share an ID, the first one is kept.
        /// </summary>
        internal void LoadTheCate(ref Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate) {
            long m_lngRes = 0;
            clsT_aid_bih_ordercate_VO[] m_arrT_aid_bih_ordercate_VO = null;
            m_lngRes = m_objManage.m_lngGetAidOrderCate(out m_arrT_aid_bih_ordercate_VO);
            m_htOrderCate.Clear();
            for (int i = 0; i < m_arrT_aid_bih_ordercate_VO.Length; i++) {
                if (!m_htOrderCate.ContainsKey(m_arrT_aid_bih_ordercate_VO[i].m_strORDERCATEID_CHR)) {
                    m_htOrderCate.Add(m_arrT_aid_bih_ordercate_VO[i].m_strORDERCATEID_CHR, m_arrT_aid_bih_ordercate_VO[i]);
                }
            }
        }
    }
    #endregion
}
