/*
 * Drives the clinical pathway dictionary form: it loads pathways through the dictionary query
 * service into the search grid `dgvSeach` and the department tree `TVSeach`, and sends delete,
 * stop and enable requests through the require service. Set_GUI_Apperance must run first, because
 * every other method reaches the form's controls through m_objViewer. Selecting a grid row or a
 * tree node leads to m_mthInitCpContext or m_mthInitCpContext1, which fill the header text boxes.
 * When their conditions hold, they call m_mthInitCpCtl, which adds one ctlCPSetting per pathway
 * node to flowLayoutPanel1 and sets ControlPanel.PageCount from the panel's control count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using Base = jalmeDor.Base.Global;
using BaseCtl = jalmeDor.Base.Gui;
using BaseGui = jalmeDor.Base.Gui;
using CP = jalmeDor.Cp;
using COW = jalmeDor.Cp.ValueObject;
using CPController = jalmeDor.Cp.Dict.Gui;
using General = jalmeDor.Pub.Utility;
using BaseS = jalmeDor.Base.ObjectGenerator;
using cpd = jalmeDor.Cp.Dict.Gui.Controls;

namespace jalmeDor.Cp.Dict.Gui
{
    /// <summary>
    /// 病种字典控制器
    /// </summary>
    public class clsCtl_CPMainInfo : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// The form this controller works on; it stays null until Set_GUI_Apperance assigns it, so
        /// calling any other method earlier throws.
        /// </summary>
        private frmCPMainInfo m_objViewer;
        /// <summary>
        /// Department rows from m_lngSeachKS: column 0 is passed to m_lngGetChildNode as the
        /// department key, and column 1 becomes the text of the top-level tree node.
        /// </summary>
        private DataTable dtCpList1;
        /// <summary>
        /// Pathway rows of the department being added in m_mthInitTVCpList; each department
        /// iteration replaces them.
        /// </summary>
        private DataTable dtChild;

        private clsDcl_CPMainInfo m_objManager;

        /// <summary>
        /// Cache behind SampleDataSource; while it is null, the next read of the property queries
        /// the service, so assigning null makes the following read load it again.
        /// </summary>
        public DataTable fSampleDataSource;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_CPMainInfo()
        {
            m_objManager = new clsDcl_CPMainInfo();
        }

        /// <summary>
        /// 初始化窗体控制器
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"> </param>
        public override void Set_GUI_Apperance(BaseCtl.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException unless the form passed in is a frmCPMainInfo.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmCPMainInfo)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="intNodes">根据传入节点数目创建控件和节点对应</param>
        public void m_mthCreatCpNode(int intNodes, Dictionary<int, string> dicCpNodeDec)
        {
            #region
            // The panel is cleared first so that afterwards it holds exactly intNodes controls.
            m_objViewer.flowLayoutPanel1.Controls.Clear();
            for (int i = 0; i < intNodes; i++)
            {
                cpd.ctlCPSetting ctl = new cpd.ctlCPSetting();
                // Keys in dicCpNodeDec are 1-based node numbers, so control i looks up i + 1. With
                // intNodes 3 and keys {1, 3}, the second control keeps its default label, intNode
                // and strID.
                if (dicCpNodeDec.ContainsKey(i + 1))
                {
                    ctl.lblNodeDec.Text = dicCpNodeDec[i + 1].ToString();
                    ctl.intNode = i + 1;
                    ctl.strID = m_objViewer.strID;
                }

                // The pathway id is set on every control, whether or not it found a description.
                ctl.m_strCpId = m_objViewer.m_strCpId;
                m_objViewer.flowLayoutPanel1.Controls.Add(ctl);
                // Each control is sized from the panel's current width and height once it has been
                // added.
                ctl.setAutoWidth(m_objViewer.flowLayoutPanel1.Width, m_objViewer.flowLayoutPanel1.Height);
            }
            // PageCount follows the number of controls now in the panel, which here equals
            // intNodes.
            m_objViewer.ControlPanel.PageCount = m_objViewer.flowLayoutPanel1.Controls.Count;
            #endregion
        }

        /// <summary>
        /// Rebuilds the node controls for p_strCpId from the service data through m_mthInitCpCtl.
        /// </summary>
        public void m_mthCreatCpNode(String p_strCpId, int intNodes, Dictionary<int, string> dicCpNodeDec)
        {
            #region//
            // m_mthInitCpCtl only adds controls and never clears the panel, so the clear here
            // keeps old node controls from staying when the pathway returns no node rows.
            m_objViewer.flowLayoutPanel1.Controls.Clear();
            m_mthInitCpCtl(p_strCpId);
            #endregion
        }

        /// <summary>
        /// 初始化路径模糊查询节点
        /// </summary>
        public void m_mthInitDgvCpList()
        {
            DataTable dataTable = null;
            global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc BusinessMD = null;
            try
            {
                BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                // Searches with the trimmed query text, the selected index of seachClass and the
                // global hjalriria id; the matching rows come back in dataTable.
                BusinessMD.m_lngSeachCp(m_objViewer.txtQuery.Text.Trim(), out dataTable, m_objViewer.seachClass.SelectedIndex, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objex)
            {
                // On a service failure the message is shown and logged; dataTable then stays null
                // and the grid below is still cleared, leaving an empty list.
                MessageBox.Show(objex.Message);
                General.clsLogText objLogText = new General.clsLogText();
                objLogText.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictQuerySvc)操作异常，" + objex.Message);
            }
            finally
            {
                if (BusinessMD != null)
                {
                    BusinessMD = null;
                }
            }
            // Cleared on every call, so grid row i always matches table row i in the loop below,
            // since each iteration adds exactly one row.
            m_objViewer.dgvSeach.Rows.Clear();
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    int rowNumb = dataTable.Rows.Count;
                    DataRow dataRow = null;
                    for (int i = 0; i < rowNumb; i++)
                    {
                        dataRow = dataTable.Rows[i];
                        m_objViewer.dgvSeach.Rows.Add();
                        m_objViewer.dgvSeach.Rows[i].Cells["colCode"].Value = dataRow["cpcode_vchr"].ToString();
                        m_objViewer.dgvSeach.Rows[i].Cells["colName"].Value = dataRow["cpname_vchr"].ToString();
                        m_objViewer.dgvSeach.Rows[i].Cells["colCpId"].Value = dataRow["cpid_vchr"].ToString();
                        m_objViewer.dgvSeach.Rows[i].Cells["colNodeCount"].Value = dataRow["cpnodecount_int"].ToString();
                        m_objViewer.dgvSeach.Rows[i].Cells["colSuit"].Value = dataRow["suittarget_vchr"].ToString();
                        // isused_int is compared as text. A "0" row gets the same red background
                        // that m_mthCpStop gives a tree node after stopping a pathway.
                        m_objViewer.dgvSeach.Rows[i].Cells["colIsStop"].Value = dataRow["isused_int"].ToString();
                        if (dataRow["isused_int"].ToString() == "0")
                        {
                            m_objViewer.dgvSeach.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                        // Commits any pending cell edit after each row is filled.
                        m_objViewer.dgvSeach.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// 初始化左侧科室对应诊疗路径节点树
        /// </summary>
        public void m_mthInitTVCpList()
        {
            global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc BusinessMD = null;
            global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc BusinessMD1 = null;
            try
            {
                BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                // Fills dtCpList1 with the departments for the logged-in employee in the current
                // hjalriria.
                BusinessMD.m_lngSeachKS(m_objViewer.LoginInfo.m_strEmpID, out dtCpList1, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objex)
            {
                // On failure the error is shown and logged, and the method still rebuilds the tree
                // from whatever dtCpList1 holds at that point.
                MessageBox.Show(objex.Message);
                General.clsLogText objLogText = new General.clsLogText();
                objLogText.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictQuerySvc)操作异常，" + objex.Message);
            }
            finally
            {
                if (BusinessMD != null)
                {
                    BusinessMD = null;
                }
            }
            // This proxy and the m_lngGetChildNode calls sit outside the try block, so their
            // exceptions propagate to the caller.
            BusinessMD1 = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
            // The clear matters because the loop addresses department i as Nodes[i], which only
            // holds while the tree starts empty.
            m_objViewer.TVSeach.Nodes.Clear();
            if (dtCpList1 != null)
            {
                if (dtCpList1.Rows.Count > 0)
                {
                    int RowsNumb = dtCpList1.Rows.Count;
                    for (int i = 0; i < RowsNumb; i++)
                    {
                        m_objViewer.TVSeach.Nodes.Add(dtCpList1.Rows[i][1].ToString());
                        // One service call per department; dtChild is replaced on each iteration
                        // before its rows are added under Nodes[i].
                        BusinessMD1.m_lngGetChildNode(dtCpList1.Rows[i][0].ToString(), out dtChild, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        for (int ii = 0; ii < dtChild.Rows.Count; ii++)
                        {
                            m_objViewer.TVSeach.Nodes[i].Nodes.Add(dtChild.Rows[ii]["cpname_vchr"].ToString().Trim());
                            // The Tag holds the pathway id that m_mthInitCpContext1, m_mthCpStop
                            // and m_mthCpUse read back from the selected node. Department nodes
                            // get no Tag.
                            m_objViewer.TVSeach.Nodes[i].Nodes[ii].Tag = dtChild.Rows[ii]["cpid_vchr"].ToString().Trim();
                            // Pathways whose isused_int is "0" are shown red, matching the colour
                            // m_mthCpStop sets.
                            if (dtChild.Rows[ii]["isused_int"].ToString().Trim() == "0")
                            {
                                m_objViewer.TVSeach.Nodes[i].Nodes[ii].BackColor = Color.Red;
                            }
                        }
                    }
                    BusinessMD1 = null;
                }

            }
        }

        #region 通过调用中间层获取Oracle基础数据
        /// <summary>
        /// Adds one TreeNode per SampleDataSource row whose CPID_VCHR equals fParentId, with
        /// CPNAME_VCHR as its text and the DataRow itself as its Tag. The filter uses DataTable
        /// expression syntax with the number unquoted; for fParentId 5 it reads "CPID_VCHR = 5".
        /// </summary>
        public void BuildTree(System.Windows.Forms.TreeNodeCollection fNodes, int fParentId)
        {
            System.Windows.Forms.TreeNode lNode;
            foreach (DataRow lRow in SampleDataSource.Select(string.Format("CPID_VCHR = {0}", fParentId)))
            {
                lNode = new System.Windows.Forms.TreeNode();
                lNode.Text = lRow["CPNAME_VCHR"].ToString();
                lNode.Tag = lRow;
                fNodes.Add(lNode);
            }
        }

        /// <summary>
        /// The first read loads the department list for the logged-in employee from
        /// m_objViewer.LoginInfo, and later reads return the cached table without another query. A
        /// proxy is still created on each read.
        /// </summary>
        public DataTable SampleDataSource
        {
            get
            {
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc BusinessMD = null;
                BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();

                if (fSampleDataSource == null)
                {
                    BusinessMD.m_lngSeachKS(m_objViewer.LoginInfo.m_strEmpID, out fSampleDataSource, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return fSampleDataSource;
            }
        }

        #endregion

        /// <summary>
        /// 初始化路径模式和内容信息
        /// </summary>
        /// <param name="strDPID">登录科室ID</param>
        /// <param name="strID">路径科室ID</param>
        public void m_mthInitCpContext(string strDPID, string strID)
        {
            // The header fields and node panel are reset first, so when no grid row is selected
            // the form is left blank.
            m_objViewer.txtCpCode.Text = "";
            m_objViewer.txtCpName.Text = "";
            m_objViewer.txtCpSuit.Text = "";
            m_objViewer.m_strCpId = "";
            m_objViewer.flowLayoutPanel1.Controls.Clear();
            if (m_objViewer.dgvSeach.SelectedRows.Count <= 0)
            {
                return;
            }
            // Cells are read with Value.ToString(), so the selected row must hold values in these
            // columns. Rows added by m_mthInitDgvCpList fill all of them.
            m_objViewer.txtCpCode.Text = m_objViewer.dgvSeach.SelectedRows[0].Cells["colCode"].Value.ToString();
            m_objViewer.txtCpName.Text = m_objViewer.dgvSeach.SelectedRows[0].Cells["colName"].Value.ToString();
            m_objViewer.txtCpSuit.Text = m_objViewer.dgvSeach.SelectedRows[0].Cells["colSuit"].Value.ToString();
            m_objViewer.m_strCpId = m_objViewer.dgvSeach.SelectedRows[0].Cells["colCpId"].Value.ToString();
            // Node controls are built only when the two ids match as strings. For example, strDPID
            // "12" and strID "15" fill the text boxes and leave the panel empty.
            if (strDPID != strID)
            {
                return;
            }

            m_mthInitCpCtl(m_objViewer.dgvSeach.SelectedRows[0].Cells["colCpId"].Value.ToString());
        }

        /// <summary>
        /// 科室树初始化
        /// </summary>
        /// <param name="strDPID"></param>
        /// <param name="inlogDPID"></param>
        /// <param name="strKSstatue"></param>
        /// <param name="strcolCPID"></param>
        public void m_mthInitCpContext1(string strDPID, int inlogDPID, string strKSstatue, out string strcolCPID)
        {
            #region//科室树
            // strcolCPID stays "" unless a matching pathway is found and inlogDPID is positive;
            // m_mthCpDel takes it as the id to delete when p_Check is 1.
            strcolCPID = "";
            m_objViewer.txtCpCode.Text = "";
            m_objViewer.txtCpName.Text = "";
            m_objViewer.txtCpSuit.Text = "";
            m_objViewer.m_strCpId = "";
            m_objViewer.flowLayoutPanel1.Controls.Clear();
            DataTable dtTmpCp = null;
            global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc BusinessMD = null;
            BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
            // Fetches the full pathway list for the hjalriria, then picks the selected one locally.
            BusinessMD.m_lngGetInfor(out dtTmpCp, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // TVSeach.SelectedNode must not be null here, or the property access throws
            // NullReferenceException.
            string tmpCpName = m_objViewer.TVSeach.SelectedNode.Text.ToString();
            string cpTmpID = "";
            // Department nodes carry no Tag, so for them cpTmpID stays empty and the filter below
            // looks for an empty id.
            if (m_objViewer.TVSeach.SelectedNode.Tag != null)
            {
                cpTmpID = m_objViewer.TVSeach.SelectedNode.Tag.ToString();
            }
            // The id is quoted in the filter; a Tag of "CP01" gives "cpid_vchr='CP01'". Only the
            // first match is used.
            DataRow[] drsCp = dtTmpCp.Select(string.Format("cpid_vchr='{0}'", cpTmpID));

            if (drsCp.Length > 0)
            {
                // Columns are read by position: 0 is the code, 1 the name, 14 the suit target and
                // 2 the pathway id. This depends on the column order that m_lngGetInfor returns.
                m_objViewer.txtCpCode.Text = drsCp[0].ItemArray[0].ToString();
                m_objViewer.txtCpName.Text = drsCp[0].ItemArray[1].ToString();
                m_objViewer.txtCpSuit.Text = drsCp[0].ItemArray[14].ToString();
                m_objViewer.m_strCpId = drsCp[0].ItemArray[2].ToString();
                // Only a positive inlogDPID leads to building the node controls and returning the
                // id; otherwise only the header fields are filled.
                if (inlogDPID > 0)
                {
                    m_mthInitCpCtl(drsCp[0].ItemArray[2].ToString());
                    strcolCPID = drsCp[0].ItemArray[2].ToString();
                }
            }
            #endregion
        }


        #region 初始化路径信息取出基本数据
        /// <summary>
        /// Adds one ctlCPSetting per dtNode row, in the order returned. Each control gets trees for
        /// treatment, orders, nursing and documents, filled with the rows whose node number equals
        /// that row's node_int. The panel is not cleared here, so callers clear it first.
        /// </summary>
        public void m_mthInitCpCtl(string strCpIdTmp)
        {
            DataTable dtNode = null;
            DataTable dtTreat = null;
            DataTable dtOrder = null;
            DataTable dtNurse = null;
            DataTable dtEmr = null;

            global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc BusinessMD = null;

            try
            {
                BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                BusinessMD.m_lngGetCpNodeInfo(strCpIdTmp, out dtNode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // With no node rows the method returns before fetching the detail tables and adds
                // no controls.
                if ((dtNode == null) || (dtNode.Rows.Count <= 0))
                {
                    return;
                }
                BusinessMD.m_lngGetSimpleCpInfo(strCpIdTmp, out dtTreat, out dtOrder, out dtNurse, out dtEmr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (System.Exception objex)
            {
                // Failures are only logged, not shown, and the method returns without adding
                // controls.
                General.clsLogText objLogText = new General.clsLogText();
                objLogText.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictQuerySvc操作异常，m_lngGetSimpleCpInfo" + objex.Message);
                return;
            }
            finally
            {
                if (BusinessMD != null)
                {
                    BusinessMD = null;
                }
            }
            #region 绑定
            Dictionary<string, string> dicSearchResult = new Dictionary<string, string>();
            for (int i = 0, rowsNumb = dtNode.Rows.Count; i < rowsNumb; i++)
            {
                #region 治疗
                int rowsNumbTreat = dtTreat.Rows.Count;
                DataRow rowTreat = null;
                TreeNode nodesTreat = new TreeNode("诊疗");
                for (int ii = 0; ii < rowsNumbTreat; ii++)
                {
                    rowTreat = dtTreat.Rows[ii];
                    // Rows are matched by the string form of the node numbers. Every child table
                    // is rescanned for each node, so node_int 2 collects every treatment row whose
                    // treatnodeno_int is 2.
                    if (dtNode.Rows[i]["node_int"].ToString() == rowTreat["treatnodeno_int"].ToString())
                    {
                        TreeNode nodesTreatChild = new TreeNode(rowTreat["treatments_vchr"].ToString());
                        nodesTreat.Nodes.Add(nodesTreatChild);
                    }
                }
                #endregion

                #region 医嘱
                int rowsNumbOrder = dtOrder.Rows.Count;
                DataRow rowOrder = null;
                TreeNode nodesOrder = new TreeNode("医嘱");

                // executetype_int 1, 2 and 3 pick the long-term, temporary and take-home
                // medication groups; matching rows with any other value appear in none of them.
                TreeNode nodesOrderChildOne = new TreeNode("长嘱");
                TreeNode nodesOrderChildTwo = new TreeNode("临嘱");
                TreeNode nodesOrderChildThree = new TreeNode("带药");
                dicSearchResult.Clear();
                for (int ii = 0; ii < rowsNumbOrder; ii++)
                {
                    rowOrder = dtOrder.Rows[ii];
                    if (dtNode.Rows[i]["node_int"].ToString() == rowOrder["ordernodeno_int"].ToString())
                    {
                        if (rowOrder["executetype_int"].ToString() == "1")
                        {

                            TreeNode nodesOrderChildOneOne = new TreeNode(rowOrder["name_vchr"].ToString());
                            nodesOrderChildOne.Nodes.Add(nodesOrderChildOneOne);
                        }
                        else if (rowOrder["executetype_int"].ToString() == "2")
                        {
                            TreeNode nodesOrderChildTwoTwo = new TreeNode(rowOrder["name_vchr"].ToString());
                            nodesOrderChildTwo.Nodes.Add(nodesOrderChildTwoTwo);

                        }
                        else if (rowOrder["executetype_int"].ToString() == "3")
                        {
                            TreeNode nodesOrderChildThreeThree = new TreeNode(rowOrder["name_vchr"].ToString());
                            nodesOrderChildThree.Nodes.Add(nodesOrderChildThreeThree);
                        }
                    }
                }
                // Empty order sub-groups are left out. The treatment, order and nursing top nodes
                // are always added to their trees, even when empty.
                if (nodesOrderChildOne.Nodes.Count > 0)
                {
                    nodesOrder.Nodes.Add(nodesOrderChildOne);
                }
                if (nodesOrderChildTwo.Nodes.Count > 0)
                {
                    nodesOrder.Nodes.Add(nodesOrderChildTwo);
                }
                if (nodesOrderChildThree.Nodes.Count > 0)
                {
                    nodesOrder.Nodes.Add(nodesOrderChildThree);
                }

                #endregion

                #region 护理
                int rowsNumbNurse = dtNurse.Rows.Count;
                DataRow rowNurse = null;
                TreeNode nodesNurse = new TreeNode("护理");
                for (int ii = 0; ii < rowsNumbNurse; ii++)
                {
                    rowNurse = dtNurse.Rows[ii];
                    if (dtNode.Rows[i]["node_int"].ToString() == rowNurse["nursenodeno_int"].ToString())
                    {
                        // Reads the same row as rowNurse through its index.
                        TreeNode nodesNurseChild = new TreeNode(dtNurse.Rows[ii]["nurse_vchr"].ToString());
                        nodesNurse.Nodes.Add(nodesNurseChild);
                    }
                }
                #endregion

                #region 文书
                int rowsNumbEmr = dtEmr.Rows.Count;
                DataRow rowEmr = null;
                TreeNode nodesEmr = new TreeNode("病历");//病历子节点
                TreeNode nodesEmrFrom = new TreeNode("护理表单");
                TreeNode nodesEmrSign = new TreeNode("三测表");

                TreeNode nodesEmrChild;
                List<jalmeDor.Cp.ValueObject.clsCpEmrDic_VO> lstEmrVOCheckNode = new List<jalmeDor.Cp.ValueObject.clsCpEmrDic_VO>();

                for (int ii = 0; ii < rowsNumbEmr; ii++)
                {
                    rowEmr = dtEmr.Rows[ii];
                    if (dtNode.Rows[i]["node_int"].ToString() == rowEmr["emrnodeno_int"].ToString())
                    {
                        nodesEmrChild = new TreeNode(dtEmr.Rows[ii]["emrname_vchr"].ToString());
                        int intType;
                        // A row whose emrtype_int does not parse is left out of both the tree and
                        // lstEmrVOCheckNode. A parsed type other than 0, 1 or 2, such as 3, is
                        // added to the list but to no tree group.
                        bool blnIsExist = int.TryParse(dtEmr.Rows[ii]["emrtype_int"].ToString().Trim(), out intType);
                        if (blnIsExist)
                        {
                            COW.clsCpEmrDic_VO objEmrVO = new COW.clsCpEmrDic_VO();
                            objEmrVO.m_strId = dtEmr.Rows[ii]["emrid_vchr"].ToString().Trim();
                            objEmrVO.m_strName = dtEmr.Rows[ii]["emrname_vchr"].ToString().Trim();
                            objEmrVO.m_intType = intType;
                            lstEmrVOCheckNode.Add(objEmrVO);
                            if (intType == 0)
                            {
                                nodesEmr.Nodes.Add(nodesEmrChild);
                            }
                            else if (intType == 1)
                            {
                                nodesEmrFrom.Nodes.Add(nodesEmrChild);
                            }
                            else if (intType == 2)
                            {
                                nodesEmrSign.Nodes.Add(nodesEmrChild);
                            }
                        }
                    }

                }
                
                #endregion

                CPController.Controls.ctlCPSetting ctlTmp = new CPController.Controls.ctlCPSetting();
                ctlTmp.m_strCpId = strCpIdTmp;
                ctlTmp.lblNodeDec.Text = dtNode.Rows[i]["nodedec_vchr"].ToString();
                ctlTmp.trvTreat.Nodes.Add(nodesTreat);
                ctlTmp.trvOrder.Nodes.Add(nodesOrder);
                ctlTmp.trvNurse.Nodes.Add(nodesNurse);
                // The list is assigned only when this node has document rows; otherwise the
                // control keeps its own default.
                if (lstEmrVOCheckNode.Count > 0)
                {
                    ctlTmp.lstEmrVOCheckNode = lstEmrVOCheckNode;
                }
                // Unlike the other three trees, the document tree receives only the groups that
                // have children.
                if (nodesEmr.Nodes.Count > 0)
                {
                    ctlTmp.trvEmr.Nodes.Add(nodesEmr);
                }
                if (nodesEmrFrom.Nodes.Count > 0)
                {
                    ctlTmp.trvEmr.Nodes.Add(nodesEmrFrom);
                }
                if (nodesEmrSign.Nodes.Count > 0)
                {
                    ctlTmp.trvEmr.Nodes.Add(nodesEmrSign);
                }
                // intNode is the 1-based position in dtNode order, the same numbering the first
                // m_mthCreatCpNode overload uses.
                ctlTmp.intNode = i + 1;
                ctlTmp.trvTreat.ExpandAll();
                ctlTmp.trvOrder.ExpandAll();
                ctlTmp.trvNurse.ExpandAll();
                ctlTmp.trvEmr.ExpandAll();
                // Only the first node control starts expanded; all the others start collapsed.
                if (i == 0)
                {
                    ctlTmp.blnCtlExpand = true;
                }
                else
                {
                    ctlTmp.blnCtlExpand = false;
                }
                m_objViewer.flowLayoutPanel1.Controls.Add(ctlTmp);
                // Sized from the panel's current dimensions once the control has been added.
                ctlTmp.setAutoWidth(m_objViewer.flowLayoutPanel1.Width, m_objViewer.flowLayoutPanel1.Height);
                ctlTmp.strID = m_objViewer.strID;
            }
            #endregion
            // PageCount counts every control in the panel, including any present before the call,
            // so callers must clear the panel first for it to equal the node count.
            m_objViewer.ControlPanel.PageCount = m_objViewer.flowLayoutPanel1.Controls.Count;
        }
        #endregion

        /// <summary>
        /// 单个已删除路径的删除操作
        /// </summary>
        /// <param name="p_Check">1：科室有关的路径 0：科室无关的路径</param>
        public void m_mthCpDel(int p_Check, string strcolCPID)
        {
            String strCpIdTmp = "";
            // A grid row must be selected in both modes; without one the method returns and
            // nothing is deleted.
            if (m_objViewer.dgvSeach.SelectedRows.Count <= 0)
            {
                return;
            }
            // A p_Check of 1 deletes the id that m_mthInitCpContext1 returned for the tree
            // selection; any other value deletes the selected grid row's pathway.
            if (p_Check == 1)
            {
                strCpIdTmp = strcolCPID;//科室树选定路径的ID
            }
            else
            {
                strCpIdTmp = m_objViewer.dgvSeach.SelectedRows[0].Cells["colCpId"].Value.ToString();//查询框路径的ID
            }
            long lngRes = 0;
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc BusinessMD = null;
            try
            {
                BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                lngRes = BusinessMD.m_lngCpInfoAllDel(strCpIdTmp, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objex)
            {
                // On failure lngRes stays 0, so neither the grid removal nor the success message
                // runs.
                MessageBox.Show(objex.Message);
                General.clsLogText objLogText = new General.clsLogText();
                objLogText.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objex.Message);
            }
            finally
            {
                if (BusinessMD != null)
                {
                    BusinessMD = null;
                }
            }
            if (lngRes > 0)
            {
                // On success the selected grid row is removed when it holds the deleted pathway.
                if (strCpIdTmp.Equals(m_objViewer.dgvSeach.SelectedRows[0].Cells["colCpId"].Value))
                {
                    m_objViewer.dgvSeach.Rows.Remove(m_objViewer.dgvSeach.SelectedRows[0]);
                }
                MessageBox.Show("临床路径删除成功！");
            }
        }

        /// <summary>
        /// 路径停用
        /// </summary>
        public void m_mthCpStop()
        {
            String strCpIdTmp = "";
            // Only a node's Tag identifies a pathway, so a selection is required.
            if (m_objViewer.TVSeach.SelectedNode == null)
            {
                MessageBox.Show("请先选中一个节点。");
                return;
            }
            if (m_objViewer.TVSeach.SelectedNode.Tag != null)
            {
                strCpIdTmp = m_objViewer.TVSeach.SelectedNode.Tag.ToString();
            }
            // Department nodes have no Tag, so selecting one returns without a request or message.
            if (string.IsNullOrEmpty(strCpIdTmp))
            {
                return;
            }
            long lngRes = 0;
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc BusinessMD = null;
            try
            {
                BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                lngRes = BusinessMD.m_lngCpUpdateStop(strCpIdTmp, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objex)
            {
                // The failure is only logged; lngRes stays 0, so the node colour is unchanged and
                // no message appears.
                General.clsLogText objLogText = new General.clsLogText();
                objLogText.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objex.Message);
            }
            finally
            {
                if (BusinessMD != null)
                {
                    BusinessMD = null;
                }
            }
            if (lngRes > 0)
            {
                // Red matches the colour the load methods give rows whose isused_int is "0"; grid
                // rows are not repainted here.
                m_objViewer.TVSeach.SelectedNode.BackColor = Color.Red;
                MessageBox.Show("临床路径停用成功！");
            }
        }

        /// <summary>
        /// 路径启用
        /// </summary>
        public void m_mthCpUse()
        {
            if (m_objViewer.TVSeach.SelectedNode == null)
            {
                MessageBox.Show("请先选中一个节点。");
                return;
            }
            String strCpIdTmp = "";
            if (m_objViewer.TVSeach.SelectedNode.Tag != null)
            {
                strCpIdTmp = m_objViewer.TVSeach.SelectedNode.Tag.ToString();
            }
            if (string.IsNullOrEmpty(strCpIdTmp))
            {
                return;
            }
            long lngRes = 0;
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc BusinessMD = null;
            try
            {
                BusinessMD = BaseS.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                lngRes = BusinessMD.m_lngCpUpdateUse(strCpIdTmp, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objex)
            {
                // Failures are only logged, and no colour change or message follows.
                General.clsLogText objLogText = new General.clsLogText();
                objLogText.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objex.Message);
            }
            finally
            {
                if (BusinessMD != null)
                {
                    BusinessMD = null;
                }
            }
            if (lngRes > 0)
            {
                // White replaces the red marking on the tree node only; the search grid keeps its
                // current colours until it is reloaded.
                m_objViewer.TVSeach.SelectedNode.BackColor = Color.White;
                MessageBox.Show("临床路径启用成功！");
            }
        }

    }
}
