/*
 * Drives a clinical-pathway panel for one registered patient. It lists the pathway's nodes with
 * their orders, treatments, nursing items and records shown as tooltips. It also lets the user
 * search for and pick a pathway, enter or leave it, advance a node, generate node orders, enter
 * variation records and open node records. Public fields hold the registration, patient, doctor,
 * department and pathway IDs, plus the node count and the current node; m_mthInitFrm fills the
 * list from one service call and writes the pathway ID and node positions back into them. Most
 * button and menu actions pass these fields to the controller made in CreateController. List item
 * Tags hold 1-based node numbers and are the key shared by the list, the context menu and the
 * controller's per-node dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

using jalmeDor.Cp.ValueObject;
using Cp.Opr.Svc;
using jalmeDor.Pub.Utility;

using jalmeDor.Ipd.Base.Gui.ReportForm;

namespace jalmeDor.Cp.Opr.Gui
{
    public partial class frmListCp : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// The same controller is also stored in the base objController, which every handler below
        /// casts back to clsCtl_CpOrderListManager.
        /// </summary>
        private clsCtl_CpOrderListManager m_objController;

        /// <summary>
        /// Only builds the controls; the controller comes from CreateController, which must have
        /// run before any handler that casts objController is used.
        /// </summary>
        public frmListCp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 为Controller创建实例
        /// </summary>
        public override void CreateController()
        {
            // The typed field and the base field point to one instance, and Set_GUI_Apperance
            // gives the controller this form to work on.
            this.m_objController = new clsCtl_CpOrderListManager();
            this.objController = this.m_objController;
            this.objController.Set_GUI_Apperance(this);
        }



        //代管字段============
        public int m_intAllNode = 0;             //路径总共有多少节点
        /// <summary>
        /// Set by m_mthInitFrm from the first node row: 0 if that value doesn't parse, and 1 if
        /// there is no node row at all.
        /// </summary>
        public int m_intNowNode = 0;             //当前在一条临床路径上面的位置（当前节点位置）
        /// <summary>
        /// Holds a description of the current node; nothing in this file reads or writes it.
        /// </summary>
        public string m_strNowNodeDec = string.Empty;   //当前节点的描述 
        public string m_strRegisterID = string.Empty;       //传递过来的病案ID
        /// <summary>
        /// m_mthInitFrm needs this to be non-empty before it runs, and then overwrites it with the
        /// pathway ID read from the service, or clears it when no pathway is found.
        /// </summary>
        public string m_strCpId = "";
        public string m_strPatientID = string.Empty;        //传递过来的病人ID
        public string m_strDoctorID = string.Empty;        //传递过来的医生ID
        /// <summary>
        /// Used only by the pathway search, which looks up pathways by the search text within this
        /// department.
        /// </summary>
        public string m_strDeptID = string.Empty;           //传递过来的科室ID
        //代管方法============
        public void m_mthClose()
        {
            // Closes the form; the base Dispose then disposes the container-owned components.
            this.Close();
        }

        /// <summary>
        /// 显示路径界面的详细信息
        /// </summary>
        private void btnCpAllInfo_Click(object sender, EventArgs e)
        {
            // Returns without a message when no pathway is loaded, so the detail dialog never
            // opens for an empty ID.
            if (this.m_strCpId == "")
            {
                return;
            }
            // The detail dialog is modal, so this form waits until it is closed.
            frmCpDoctorShow objCpDoctorShow = new frmCpDoctorShow();
            objCpDoctorShow.m_strCpId = this.m_strCpId;          //传入路径编号
            objCpDoctorShow.m_strRegisterID = this.m_strRegisterID;//传入登记ID
            objCpDoctorShow.ShowDialog();
        }

        /// <summary>
        /// Entering takes no arguments here; the controller works from the form it was given in
        /// CreateController.
        /// </summary>
        private void btnCpIn_Click(object sender, EventArgs e)
        {
            ((clsCtl_CpOrderListManager)this.objController).m_mthEnterClinicalPath();
        }

        /// <summary>
        /// 路径按钮跳转下一节点
        /// </summary>
        private void btnNextNode_Click(object sender, EventArgs e)
        {
            ((clsCtl_CpOrderListManager)this.objController).m_mthTheNextNode(this.m_strRegisterID, this.m_strCpId, this.m_strDoctorID);
        }

        /// <summary>
        /// Generates orders only for the node the patient is on now: the selected item's Tag (its
        /// node number) must equal m_intNowNode as text, e.g. Tag 3 matches only when m_intNowNode
        /// is 3.
        /// </summary>
        private void 生成节点医嘱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no registration, patient or pathway loaded, or with a negative node, it returns
            // silently.
            if (this.m_strRegisterID == "" ||
                this.m_strPatientID == "" ||
                this.m_strCpId == "" ||
                this.m_intNowNode < 0)
            {
                return;
            }
            // Blank filler items carry no Tag, so right-clicking a node position with no node data
            // does nothing.
            if (this.listView1.SelectedItems.Count <= 0
                || this.listView1.SelectedItems[0].Tag == null)
            {
                return;
            }
            if (this.m_intNowNode.ToString() != this.listView1.SelectedItems[0].Tag.ToString())
            {
                MessageBox.Show("该节点不是病人当前所在节点，不允许生成该节点医嘱！",
                    "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // The dialog receives the registration, the pathway and the current node number.
            frmNodeOrderGenerate objOrderGenerate = new frmNodeOrderGenerate(this.m_strRegisterID, this.m_strCpId, this.m_intNowNode);
            // A success message is shown only when the dialog returns OK; a cancelled dialog gives
            // no message.
            if (objOrderGenerate.ShowDialog() == DialogResult.OK)
            {
                // The refresh below runs whether or not the dialog returned OK.
                MessageBox.Show("该节点生成医嘱成功！", "临床路径系统提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            //刷新
            (((jalmeDor.Ipd.Doctor.Gui.frmBIHOrderInput)base.ParentForm)).cmdRefurbish_Click(sender, e);
        }

        /// <summary>
        /// 变异信息录入
        /// </summary>
        private void 录入变异信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Variation records can be entered only for nodes the patient has reached.
            if (this.listView1.SelectedItems.Count <= 0)
            {
                return;
            }
            // List positions match node positions because m_mthInitFrm fills gaps with blank
            // items. So with m_intNowNode = 3, indices 0 to 2 (nodes 1 to 3, the current one
            // included) pass, and index 3 or higher is refused.
            if (this.listView1.SelectedIndices[0] > this.m_intNowNode - 1)
            {
                MessageBox.Show("不能对未执行过的节点录入变异信息！",
                    "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // A current node of 0 means no node has been reached, so the method stops here without
            // a message.
            if (this.m_strRegisterID == "" || this.m_strCpId == "" || this.m_intNowNode == 0)
            {
                return;
            }
            // The dialog receives both the current node and the selected node number (index + 1),
            // so it can tell which node the record is for.
            frmVariationEntry objVariationEntry = new frmVariationEntry(this.m_strRegisterID, this.m_strCpId, this.m_intNowNode, this.listView1.SelectedIndices[0] + 1);
            objVariationEntry.ShowDialog();
        }

        /// <summary>
        /// The exit button passes 1 and the complete button below passes 2; otherwise both go
        /// through the same controller call with the same IDs.
        /// </summary>
        private void btnCpExit_Click(object sender, EventArgs e)
        {
            ((clsCtl_CpOrderListManager)this.objController).m_mthExitClinicalPathway(m_strRegisterID, m_strCpId, m_strDoctorID, 1);
        }

        private void m_btnCpComplete_Click(object sender, EventArgs e)
        {
            ((clsCtl_CpOrderListManager)this.objController).m_mthExitClinicalPathway(m_strRegisterID, m_strCpId, m_strDoctorID, 2);
        }

        /// <summary>
        /// Search callback of the pathway name box. It queries pathways by the typed code within
        /// m_strDeptID and adds one row per result to the drop-down list.
        /// </summary>
        private void m_txtCpName_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            // Stays -1 if the proxy or the call throws, so a connection failure ends in the "no
            // pathway" message below rather than in an exception.
            long lngErrID = -1;
            Cp.ValueObject.clsCpDict_VO[] objResultValue = null;
            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objCpSvc = null;
            try
            {
                objCpSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                //根据科室 和名称查询路径
                lngErrID = objCpSvc.m_lngGetCpInfo(strFindCode, m_strDeptID, out objResultValue,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The exception is only logged, and the method goes on to the result check.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc操作异常，" + ex.Message);
            }
            finally
            {
                // Only drops the local reference; the proxy is not disposed here.
                if (objCpSvc != null) objCpSvc = null;
            }
            // A positive return with an empty array adds no rows and shows no message; only a
            // failed call or a null result shows the message.
            if (lngErrID > 0 && objResultValue != null)
            {
                int intCount = objResultValue.Length;
                for (int i = 0; i < intCount; i++)
                {
                    // First column is the pathway ID and second is the name. The select handler
                    // reads SubItems[1], so this order must match the columns set in
                    // m_txtCpName_m_evtInitListView.
                    ListViewItem objItem = lvwList.Items.Add(objResultValue[i].m_strCPID_CHR);
                    objItem.SubItems.Add(objResultValue[i].m_strNAME_CHR);
                    // The whole VO is kept in the Tag; the select handler casts it back to
                    // clsCpDict_VO.
                    objItem.Tag = objResultValue[i];                    //把找到的路径赋给列表
                }
            }
            else
                System.Windows.Forms.MessageBox.Show("该科室无相关的临床路径信息！", "临床路径系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// ListView容器
        /// </summary>
        /// <param name="lvwList"></param>
        private void m_txtCpName_m_evtInitListView(ListView lvwList)
        {
            //初始化 listView的列
            lvwList.Columns.Add("路径编号", 60, HorizontalAlignment.Left);
            // Columns are 60 + 130 = 190 pixels inside a 210-pixel list.
            lvwList.Columns.Add("路径名称", 130, HorizontalAlignment.Left);
            // The headers are hidden, so the list shows bare ID/name rows.
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 210;
        }

        /// <summary>
        /// Called when a row is picked from the drop-down; a null selection is ignored.
        /// </summary>
        private void m_txtCpName_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_txtCpName.Text = lviSelected.SubItems[1].Text;    //显示路径信息
                // The name box's Tag now holds the chosen clsCpDict_VO, which the next step reads.
                m_txtCpName.Tag = lviSelected.Tag;                  //设置tog属性

                // An empty name text skips loading even when a VO was selected.
                if (this.m_txtCpName.Tag != null && this.m_txtCpName.Text.ToString() != "")
                {
                    //选择路径给m_strCpId赋值，并把路径历史医嘱信息cp_Clearpathway_Input信息初始化
                    string strCpId = string.Empty;
                    // The cast relies on the search callback having stored a clsCpDict_VO in the
                    // Tag.
                    strCpId = ((clsCpDict_VO)this.m_txtCpName.Tag).m_strCPID_CHR;
                    ((clsCtl_CpOrderListManager)this.objController).m_mthInitCpBasicInfo(strCpId);
                    // After the pathway basics are loaded, focus moves to the enter button.
                    this.btnCpIn.Focus();
                }
            }
        }

        /// <summary>
        /// 打开路径窗体时，初始化路径主界面
        /// </summary>
        public void m_mthInitFrm()
        {
            // Builds the node list from one service call that returns seven tables for the
            // registration: pathway, node position, per-node orders, treatments, nursing, node
            // descriptions and records.
            long lngErrID = -1;
            // All four checks must pass, so the caller has to set the IDs (including a placeholder
            // pathway ID) before the real one can be read back.
            if (this.m_strRegisterID == "" ||
                this.m_strPatientID == "" ||
                this.m_strCpId == "" ||
                this.m_intNowNode < 0)
            {
                return;
            }
            // Clearing first means a failed or empty load leaves an empty list rather than the
            // previous patient's nodes.
            listView1.Items.Clear();                        //清空List左边框显示路径节点描述
            DataTable dtbNodeOrderInfo = null;              //定义表，用于接收
            DataTable dtbNodeTreatInfo = null;              //用于接收
            DataTable dtbNodeNurseInfo = null;              //用于接收
            DataTable dtbNodeEmrInfo = null;                //用于接收
            DataTable dtbCpInfo = null;                     //用于接收
            DataTable dtbNodeInfo = null;                   //用于接收
            DataTable dtbCpNodeInfo = null;                 //用于接收
            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objCpSvc = null;
            try
            {
                objCpSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                //根据登记标识获取病人临床路径信息
                lngErrID = objCpSvc.m_lngCpGetAllInfoByRegisterId(m_strRegisterID,
                                                                out dtbCpInfo,
                                                                out dtbNodeInfo,
                                                                out dtbNodeOrderInfo,
                                                                out dtbNodeTreatInfo,
                                                                out dtbNodeNurseInfo,
                                                                out dtbCpNodeInfo,
                                                                out dtbNodeEmrInfo,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // With no pathway row or no node table, the pathway ID is cleared and the method
                // returns; this return also skips the dictionary reset further down.
                if (dtbCpInfo == null || dtbCpInfo.Rows.Count <= 0 || dtbNodeInfo == null)
                {
                    listView1.Items.Clear();
                    m_strCpId = string.Empty;
                    return;
                }
                else
                {
                    m_strCpId = dtbCpInfo.Rows[0]["cpid_vchr"].ToString();          //路径标识
                    // If the count doesn't parse, m_intAllNode becomes 0 and the node list below
                    // is not built.
                    int.TryParse(dtbCpInfo.Rows[0]["cpnodecount_int"].ToString(), out m_intAllNode);            //有多少路径所包含的节点数

                    try
                    {
                        // When dtbNodeInfo has no rows, Rows[0] throws and the catch below treats
                        // the patient as being on node 1.
                        int.TryParse(dtbNodeInfo.Rows[0]["node_int"].ToString(), out m_intNowNode);
                    }
                    catch { this.m_intNowNode = 1; }

                    // The list is built only if the call succeeded, node descriptions exist and
                    // the pathway has at least one node; otherwise the list stays empty but the
                    // dictionary is still reset.
                    if (lngErrID > 0 && dtbCpNodeInfo != null && dtbCpNodeInfo.Rows.Count > 0 && m_intAllNode > 0)
                    {
                        this.m_tlvCp.Text = dtbCpInfo.Rows[0]["cpname_vchr"].ToString();
                        this.m_txtCpName.Text = dtbCpInfo.Rows[0]["cpname_vchr"].ToString();
                        // Shows the pathway's ICD10 code and standard diagnosis as two lines in
                        // the read-only condition box.
                        this.rtxtCpIn.Text = "ICD10码：" + dtbCpInfo.Rows[0]["icdcode_vchr"].ToString() + "\r\n标准诊断：" + dtbCpInfo.Rows[0]["diagnose_vchr"].ToString();

                        // The array holds one slot per node in the pathway's node count. Nodes
                        // with no row in dtbCpNodeInfo are skipped, and their slots are filled
                        // with blank items further down. The list therefore always shows
                        // m_intAllNode entries, each at its node's position, and the blank ones
                        // carry no Tag.
                        ListViewItem[] objItems = new ListViewItem[m_intAllNode];        //主列表框显示的临床路径节点名称
                        // This count is not used by the loop, which reads row counts from each
                        // filtered copy.
                        int intRowCount = dtbNodeOrderInfo.Rows.Count;
                        DataTable dtbTemp = null;                                       //用于存储临时临床路径的节点信息
                        System.Data.DataView dvw = null;                                //默认选择
                        System.Data.DataTable dtbNode = null;                           //临床路径节点
                        System.Data.DataView dvwNode = null;                            //路径节点
                        for (int intNodeNo = 0; intNodeNo < m_intAllNode; intNodeNo++)
                        {
                            //查询节点信息
                            dvwNode = dtbCpNodeInfo.DefaultView;
                            // Each RowFilter replaces the previous one on the shared DefaultView,
                            // and ToTable takes a separate copy of only the matching rows, so the
                            // filters for different nodes don't mix.
                            dvwNode.RowFilter = "node_int = '" + (intNodeNo + 1).ToString() + "'";
                            dtbNode = dvwNode.ToTable();
                            // A node number with no description row leaves a null slot, which
                            // becomes a blank item after the loop.
                            if (dtbNode == null || dtbNode.Rows.Count <= 0) continue;

                            ListViewItem objItem = new ListViewItem(dtbNode.Rows[0]["nodedec_vchr"].ToString());           //路径节点描述，得到路径描述信息
                            // Orders are grouped by executetype_int: 1 goes to the long-term block
                            // and 2 to the temporary block; rows with any other value are left out
                            // of the text.
                            string strTemp = "医嘱：\r\n";                                                                  //医嘱
                            dvw = dtbNodeOrderInfo.DefaultView;
                            dvw.RowFilter = "ordernodeno_int = '" + (intNodeNo + 1).ToString() + "'";
                            // Each order line reads "   name dose+unit frequency", e.g. name N,
                            // dose 0.5, unit g, frequency F gives "   N 0.5g F" followed by a line
                            // break.
                            dtbTemp = dvw.ToTable();
                            string strAdviceOrderInfo = string.Empty;                                                       //长嘱
                            string strTempOrderInfo = string.Empty;                                                         //临嘱
                            for (int intRowIndex = 0; intRowIndex < dtbTemp.Rows.Count; intRowIndex++)
                            {
                                // One empty subitem is added per order row; it carries no text.
                                objItem.SubItems.Add("");
                                if (dtbTemp.Rows[intRowIndex]["executetype_int"].ToString() == "1")                                       //长嘱的描述信息
                                    strAdviceOrderInfo += "   " + dtbTemp.Rows[intRowIndex]["name_vchr"].ToString() + " " +
                                                          dtbTemp.Rows[intRowIndex]["use_dec"].ToString() +
                                                          dtbTemp.Rows[intRowIndex]["useunit_chr"].ToString() + " " +
                                                          dtbTemp.Rows[intRowIndex]["freqname_chr"].ToString() + "\r\n";
                                else if (dtbTemp.Rows[intRowIndex]["executetype_int"].ToString() == "2")                             //临嘱的描述信息
                                    strTempOrderInfo += "   " + dtbTemp.Rows[intRowIndex]["name_vchr"].ToString() + " " +
                                                        dtbTemp.Rows[intRowIndex]["use_dec"].ToString() +
                                                        dtbTemp.Rows[intRowIndex]["useunit_chr"].ToString() + " " +
                                                        dtbTemp.Rows[intRowIndex]["freqname_chr"].ToString() + "\r\n";
                            }
                            // A group header is added only when the group has lines, so a node
                            // with no orders shows just the "医嘱：" heading.
                            if (strAdviceOrderInfo != "")
                                strAdviceOrderInfo = " 长嘱：\r\n" + strAdviceOrderInfo;
                            if (strTempOrderInfo != "")
                                strTempOrderInfo = " 临嘱：\r\n" + strTempOrderInfo;
                            strTemp += strAdviceOrderInfo + strTempOrderInfo;

                            // Treatment and nursing sections always show their headings, followed
                            // by one indented line per matching row.
                            string strNodeTreat = "诊疗：\r\n";                                                               //治疗信息
                            dvw = dtbNodeTreatInfo.DefaultView;
                            dvw.RowFilter = "treatnodeno_int = '" + (intNodeNo + 1).ToString() + "'";
                            dtbTemp = dvw.ToTable();
                            int intTempRow = (dtbTemp != null) ? dtbTemp.Rows.Count : 0;
                            for (int intRowIndex = 0; intRowIndex < dtbTemp.Rows.Count; intRowIndex++)
                            {
                                strNodeTreat += "   " + dtbTemp.Rows[intRowIndex]["treatments_vchr"].ToString() + "\r\n";
                            }

                            string strNodeNurse = "护理：\r\n";                                                               //显示护理信息
                            dvw = dtbNodeNurseInfo.DefaultView;
                            dvw.RowFilter = "nursenodeno_int = '" + (intNodeNo + 1).ToString() + "'";
                            dtbTemp = dvw.ToTable();
                            int intNurseRow = (dtbTemp != null) ? dtbTemp.Rows.Count : 0;
                            for (int intRowIndex = 0; intRowIndex < dtbTemp.Rows.Count; intRowIndex++)
                            {
                                strNodeNurse += "   " + dtbTemp.Rows[intRowIndex]["nurse_vchr"].ToString() + "\r\n";
                            }

                            int intControl = 1;//默认为1：一开始有
                            // System setting 1153 decides which nodes show record sections. A
                            // value that Convert.ToInt32 cannot parse throws here, and the outer
                            // catch turns that into the failure message.
                            intControl = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                                                                                "1153",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));

                            string strEmrInfo = "";                                                                         //用于存放病历的变量
                            string strNodeNurseForm = "";//护理表单
                            string strNodeForm = "";//三测

                            // With the setting at 0, every node shows record sections; with any
                            // other value, only the current node (m_intNowNode == intNodeNo + 1)
                            // does.
                            if ((intControl == 0) || (intControl != 0 && this.m_intNowNode == intNodeNo + 1))              //设置为在途节点是显示病历
                            {//临床路径窗口下无需显示所有的病历/护理/三测
                                strEmrInfo = "病历：\r\n";

                                dvw = dtbNodeEmrInfo.DefaultView;
                                // When the record table is empty, only the "病历：" heading is added,
                                // and the nursing-form and chart headings stay empty.
                                if (dtbNodeEmrInfo.Rows.Count > 0)
                                {
                                    dvw.RowFilter = "emrnodeno_int = '" + (intNodeNo + 1).ToString() + "'";
                                    dtbTemp = dvw.ToTable();
                                    int intRow = (dtbTemp != null) ? dtbTemp.Rows.Count : 0;
                                    strNodeNurseForm = "护理表单：\r\n";
                                    strNodeForm = "三测表：\r\n";
                                    for (int intRowIndex = 0; intRowIndex < intRow; intRowIndex++)
                                    {
                                        //0——病历，1——护理表单，2——体温单
                                        if (dtbTemp.Rows[intRowIndex]["emrtype_int"].ToString().Trim() == "0")           //标识病历的变量
                                        {
                                            strEmrInfo += "   " + dtbTemp.Rows[intRowIndex]["emrname_vchr"].ToString() + "\r\n";
                                        }
                                        else if (dtbTemp.Rows[intRowIndex]["emrtype_int"].ToString().Trim() == "1")           //标识护理的变量
                                        {
                                            strNodeNurseForm += "   " + dtbTemp.Rows[intRowIndex]["emrname_vchr"].ToString() + "\r\n";
                                        }
                                        else if (dtbTemp.Rows[intRowIndex]["emrtype_int"].ToString().Trim() == "2")           //标识三测的变量
                                        {
                                            strNodeForm += "   " + dtbTemp.Rows[intRowIndex]["emrname_vchr"].ToString() + "\r\n";
                                        }
                                    }
                                }
                            }

                            //页面显示医嘱的信息
                            //已走过的节点
                            if (intNodeNo < m_intNowNode - 1)
                            {
                                // The tooltip text is the six sections in a fixed order:
                                // treatment, orders, nursing, records, nursing forms, charts.
                                this.m_mthFillItme(objItem, strNodeTreat + strTemp + strNodeNurse + strEmrInfo + strNodeNurseForm + strNodeForm, 0);           //使用图片0
                            }
                            //当前节点
                            if (intNodeNo == m_intNowNode - 1)
                            {
                                this.m_mthFillItme(objItem, strNodeTreat + strTemp + strNodeNurse + strEmrInfo + strNodeNurseForm + strNodeForm, 1);
                            }
                            //未走到的节点
                            if (intNodeNo > m_intNowNode - 1)
                            {
                                this.m_mthFillItme(objItem, strNodeTreat + strTemp + strNodeNurse + strEmrInfo + strNodeNurseForm + strNodeForm, 2);
                            }
                            // The Tag is the 1-based node number that the order generation, the
                            // context menu and the dictionary loading all rely on.
                            objItem.Tag = intNodeNo + 1;                 //给lvitem赋tag值
                            objItems[intNodeNo] = objItem;
                        }
                        //未填充的位置用空列表项补齐
                        for (int j = 0; j < objItems.Length; j++)
                        {
                            // Filling gaps keeps the list length at m_intAllNode, so a node's list
                            // index stays node number - 1 for the variation entry check.
                            if (objItems[j] == null)
                            {
                                objItems[j] = new ListViewItem();
                            }
                        }
                        // BeginUpdate/EndUpdate wrap the batch add so the list redraws once.
                        listView1.BeginUpdate();
                        //this.listView1 添加节点描述信息
                        this.listView1.Items.AddRange(objItems);
                        listView1.EndUpdate();
                    }
                }
                ((clsCtl_CpOrderListManager)this.objController).Dictionary.Clear();
                //路径加载完毕后，对病历信息进行初始化
                foreach (ListViewItem objitem in this.listView1.Items)
                {
                    // Blank filler items have no Tag and get no record entry, so the context menu
                    // shows no records for them.
                    if (objitem.Tag != null)
                    {
                        int intTag = 0;
                        // Each tagged node asks the controller to load its record rows; the
                        // context menu later reads these rows from Dictionary by the same node
                        // number.
                        int.TryParse(objitem.Tag.ToString(), out intTag);
                        ((clsCtl_CpOrderListManager)this.objController).m_mthInitEmrInfoToSave(m_strCpId, intTag);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the load, including a failed service call or setting parse,
                // shows a failure message with the full exception text instead of propagating.
                MessageBox.Show("初始化临床路径信息失败！" + ex.ToString(),
                                        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Only drops the local proxy reference; it is not disposed.
                objCpSvc = null;
            }
            return;
        }


        /// <summary>
        /// 填充子项
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="str"></param>
        /// <param name="intImageIndex">子项的图片索引</param>
        public void m_mthFillItme(ListViewItem lvi, string str, int intImageIndex)
        {
            // The index selects an image from the list's LargeImageList.
            lvi.ImageIndex = intImageIndex;
            // The text is appended, not replaced; for the new items m_mthInitFrm passes in, the
            // tooltip starts empty, so it ends up equal to str.
            lvi.ToolTipText += str;     //显示那条路径
        }

        /// <summary>
        /// Clears only what is shown; the ID and node fields keep their values.
        /// </summary>
        public void m_mthClear()
        {
            this.m_txtCpName.Text = "";
            this.rtxtCpIn.Text = "";
            this.listView1.Items.Clear();
        }


        /// <summary>
        /// Any submenu click goes to m_mthGoEmr; the per-item Click handlers added on Opening also
        /// receive the click.
        /// </summary>
        private void 病历ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ((clsCtl_CpOrderListManager)this.objController).m_mthGoEmr();
        }

        /// <summary>
        /// 诊疗工作签名
        /// </summary>
        private void 诊疗工作签名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_CpOrderListManager)this.objController).m_mthCureWorkMark();
            // The signing work is done entirely by the controller.
            return;
        }

        /// <summary>
        /// 诊疗和护理工作情况
        /// </summary>
        private void 诊疗工作ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_CpOrderListManager)this.objController).m_mthWorkStae();
            // The work-status display is done entirely by the controller.
            return;
        }

        /// <summary>
        /// Rebuilds the record submenu for the right-clicked node each time the menu opens; the
        /// menu is never cancelled, even with nothing selected.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With no selection, or on a blank filler item, it returns before the record submenu
            // is cleared, so the submenu keeps whatever it held before.
            if (this.listView1.SelectedItems.Count <= 0 || this.listView1.SelectedItems[0].Tag == null)
            {
                return;
            }
            int intControl = 1;//默认为1：一开始就生成
            // Unlike in m_mthInitFrm, a setting that doesn't parse throws from this event handler
            // without being caught here.
            intControl = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1153",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));

            int intTag = 0;
            // The Tag is the node number that m_mthInitFrm set.
            bool blTry = int.TryParse(this.listView1.SelectedItems[0].Tag.ToString(), out intTag);
            if (blTry)
            {
                // Old entries are removed so items from a node opened earlier don't carry over.
                this.病历ToolStripMenuItem.DropDownItems.Clear();

                // Mirrors the tooltip rule: with a setting other than 0, records can be opened
                // only on the current node, and the submenu is hidden for every other node.
                if (intControl != 0 && intTag != m_intNowNode)
                {//节点非当前节点且开关标识为在途时，对病历进行控制，不允许书写
                    this.病历ToolStripMenuItem.Visible = false;
                    return;
                }
                else
                    this.病历ToolStripMenuItem.Visible = true;

                // An empty or null dictionary leaves the submenu visible but with no entries.
                if (((clsCtl_CpOrderListManager)this.objController).Dictionary != null && ((clsCtl_CpOrderListManager)this.objController).Dictionary.Count > 0)
                {
                    System.Data.DataTable dtReturn = new System.Data.DataTable();
                    ((clsCtl_CpOrderListManager)this.objController).Dictionary.TryGetValue(intTag, out dtReturn);
                    if (dtReturn != null && dtReturn.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in dtReturn.Rows)
                        {
                            clsCpEmrDic_VO ObjTemp = new clsCpEmrDic_VO();                             //创建对象
                            int intType=-1;
                            // Rows whose type doesn't parse are skipped.
                            bool blRe = int.TryParse(dr["emrtype_int"].ToString().Trim(), out intType);   //录入的类型
                            if (blRe)
                            {
                                string strName = dr["emrname_vchr"].ToString().Trim();     //录入的名称

                                ObjTemp.m_strCpId = dr["cpid_vchr"].ToString().Trim();
                                // int.Parse throws if the node number isn't numeric, unlike the
                                // TryParse used for the type.
                                ObjTemp.m_intCpEmrNodeNO = int.Parse(dr["emrnodeno_int"].ToString().Trim());
                                ObjTemp.m_strId = dr["emrid_vchr"].ToString().Trim();
                                ObjTemp.m_strName = strName;
                                ObjTemp.m_strOneBcellId = dr["emronebcellid_vchr"].ToString().Trim();

                                ObjTemp.m_intType = intType;                    //云文本和word的区分

                                // Only type 0 rows become submenu entries; types 1 and 2 are read
                                // into a VO but nothing is added for them.
                                if (intType == 0) //打开云文本
                                {
                                    ToolStripMenuItem ObjItem = new ToolStripMenuItem(strName);
                                    // The VO in the Tag is what the controller's CaseForm_Click
                                    // receives through the clicked item.
                                    ObjItem.Tag = ObjTemp;
                                    ObjItem.Click += new EventHandler(((clsCtl_CpOrderListManager)this.objController).CaseForm_Click);
                                    this.病历ToolStripMenuItem.DropDownItems.Add(ObjItem);
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
