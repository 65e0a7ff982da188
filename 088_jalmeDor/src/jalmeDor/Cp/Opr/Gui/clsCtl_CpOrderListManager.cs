/*
 * Drives a clinical pathway window for one registered patient. It loads the patient's pathway and
 * shows one list row per node, with a status image and a tooltip listing that node's orders,
 * treatments, nursing items and record forms. It also enrols the patient, moves them to the next
 * node or takes them out of the pathway, and opens record editors and module menus from assemblies
 * loaded at run time. Set_GUI_Apperance must run first, because every other method reads and
 * writes the viewer form. Node counters are kept both on the viewer and on this controller, and
 * both are refreshed by m_mthInitFrm, which the enrol and next-node paths call after saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// clsCtl_CpOrderListManager
    /// 标题：临床路径
    /// 说明：临床路径模块
    /// </summary>
    public class clsCtl_CpOrderListManager : clsController_Base
    {
        #region 成员变量
        //声名逻辑层
        private clsDcl_CpDomainControl m_objDomain = new clsDcl_CpDomainControl();
        /// <summary>
        /// Assigned only in Set_GUI_Apperance; every other method dereferences it, so it must be
        /// set before any of them runs.
        /// </summary>
        private frmListCp m_objViewer;
        /// <summary>
        /// Filled from the loaded pathway row in m_mthInitFrm and copied from the viewer in
        /// m_mthCureWorkMark and m_mthWorkStae before the sign or view forms are opened.
        /// </summary>
        public string m_strCpId = string.Empty;
        public string m_strRegisterId = String.Empty;
        private ToolStripMenuItem m_ToolCpEmr; //病例控件列表
        /// <summary>
        /// Replaced on each record-menu click in CaseForm_Click, which reads column caseseqid_chr
        /// from row 0 only.
        /// </summary>
        private DataTable m_dtbCaseSeqId = new DataTable();

        //显示病历数据
        public Dictionary<int, DataTable> Dictionary = new Dictionary<int, DataTable>();

        /// <summary>
        /// 模块标识
        /// </summary>
        string[] m_arrModuleId;
        #endregion

        #region 设置窗体样式
        /// <summary>
        /// 设置窗体外观
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base setup runs first, then the form is cast; a form that is not a frmListCp
            // makes the cast throw InvalidCastException.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmListCp)frmMDI_Child_Base_in;
        }
        #endregion
        #region 临床路径
        /// <summary>
        /// Controller copy of the node count, set from the same cpnodecount_int column that fills
        /// the viewer's own copy.
        /// </summary>
        public int m_intAllNode; //临床路径总节点
        /// <summary>
        /// 1-based number of the patient's current node; m_mthInitFrm uses this controller copy to
        /// decide which node shows its record forms.
        /// </summary>
        public int m_intNowNode;
        /// <summary>
        /// 设置病种相关信息
        /// </summary>
        public void m_mthInitCpBasicInfo(string p_strCpId)
        {
            DataTable dtbIcdAndDiagInfo = null;
            // Only the first returned row is used; when the table is null or empty, the text box
            // keeps its previous contents.
            m_objDomain.m_lngGetCpBasicInfoDiag(p_strCpId, out dtbIcdAndDiagInfo);
            if(dtbIcdAndDiagInfo != null && dtbIcdAndDiagInfo.Rows.Count > 0)
            {
                // Produces two lines, the ICD10 code and then the standard diagnosis, using the
                // same format that m_mthInitFrm writes for an enrolled patient.
                m_objViewer.rtxtCpIn.Text = "ICD10码：" + dtbIcdAndDiagInfo.Rows[0]["icdcode_vchr"].ToString() + "\r\n标准诊断：" + dtbIcdAndDiagInfo.Rows[0]["diagnose_vchr"].ToString();
            }
        }
        /// <summary>
        /// 病人入临床路径控制逻辑
        /// </summary>
        public void m_mthEnterClinicalPath()
        {
            // Needs a registration and a chosen pathway; the Tag must hold a clsCpDict_VO because
            // it is cast below without a check.
            if (m_objViewer.m_strRegisterID == "" || m_objViewer.m_txtCpName.Text == "" || m_objViewer.m_txtCpName.Tag == null) return;
            bool blnTrail = false;
            //判断该病人是否进入临床路径
            blnTrail = m_objDomain.m_blnJudgePatientInCp(m_objViewer.m_strRegisterID);
            if (blnTrail)
            {
                MessageBox.Show("该病人已经在临床路径中！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // The user confirms by the pathway's display name; answering No leaves nothing saved.
            if (MessageBox.Show("是否进入“" + ((clsCpDict_VO)m_objViewer.m_txtCpName.Tag).m_strNAME_CHR + "”病种路径", "临床路径系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Builds the enrolment record from the IDs the viewer holds for the current patient,
            // department and doctor.
            clsCpPatient_VO clsCpPatient_VO_ItemValue = new clsCpPatient_VO();
            clsCpPatient_VO_ItemValue.strCpID = ((clsCpDict_VO)m_objViewer.m_txtCpName.Tag).m_strCPID_CHR;
            clsCpPatient_VO_ItemValue.strRegisterID = m_objViewer.m_strRegisterID;
            clsCpPatient_VO_ItemValue.strDeptID = m_objViewer.m_strDeptID;
            clsCpPatient_VO_ItemValue.strDoctorID = m_objViewer.m_strDoctorID;
            clsCpPatient_VO_ItemValue.strPatientID = m_objViewer.m_strPatientID;
            clsGetCurrentTime clsGetCurrentTime = new clsGetCurrentTime();
            clsCpPatient_VO_ItemValue.dtmInCp = clsGetCurrentTime.m_dtmDateTimeNow();
            //调用保存病人所进入临床路径信息
            global::Cp.Opr.Svc.Inf_clsCpRequired_Svc inf_clsCpRequired_Svc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
            // A result greater than zero counts as a saved enrolment; only then is the first node
            // row written and the form reloaded.
            long lngRes = inf_clsCpRequired_Svc.m_lngSaveCpPatient(clsCpPatient_VO_ItemValue,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0)
            {
                //进入临床路径执行过程节点表
                clsCpExecuteProcess_VO clsCpExecuteProcess_VO_ItemValue = new clsCpExecuteProcess_VO();
                clsCpExecuteProcess_VO_ItemValue.strRegsiterId = m_objViewer.m_strRegisterID;
                clsCpExecuteProcess_VO_ItemValue.strCpId = ((clsCpDict_VO)m_objViewer.m_txtCpName.Tag).m_strCPID_CHR;
                clsCpExecuteProcess_VO_ItemValue.strDoctorId = m_objViewer.m_strDoctorID;
                // A new enrolment always starts at node 1; the viewer's counter is set to match
                // before the reload reads it back from the service.
                clsCpExecuteProcess_VO_ItemValue.intCpNode = 1;
                m_objViewer.m_intNowNode = 1;
                clsCpExecuteProcess_VO_ItemValue.intNowFlag = 0;
                clsCpExecuteProcess_VO_ItemValue.dtmCpIndate = clsGetCurrentTime.m_dtmDateTimeNow();
                lngRes = inf_clsCpRequired_Svc.m_lngInsertCpExecuteProcess(clsCpExecuteProcess_VO_ItemValue,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                MessageBox.Show("进入临床路径成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                // The pathway ID must be on the viewer before m_mthInitFrm runs, because that
                // method returns at once when the ID is empty.
                m_objViewer.m_strCpId = ((clsCpDict_VO)m_objViewer.m_txtCpName.Tag).m_strCPID_CHR;
                m_mthInitFrm();
            }
            inf_clsCpRequired_Svc = null;
            clsGetCurrentTime = null;
        }
        /// <summary>
        /// 窗体初始化
        /// </summary>
        public void m_mthInitFrm()
        {
            long lngRes = -1;
            // Without a registration, patient, pathway or a non-negative node there is nothing to
            // load, and the list keeps its current items.
            if (m_objViewer.m_strRegisterID == "" || m_objViewer.m_strPatientID == "" || m_objViewer.m_strCpId == "" || m_objViewer.m_intNowNode < 0) return;
            m_objViewer.listView1.Items.Clear();
            DataTable dtbGetOrderAllInfo = null;//保存长期临时医嘱
            DataTable dtbGetTreatAllInfo = null;//保存诊疗项目
            DataTable dtbGetNurseAllInfo = null;//保存护理项目
            DataTable dtbCpInfo = null;
            DataTable dtbCpNodeNo = null;
            DataTable dtbGetEmrInfo = null;
            DataTable dtbGetAllCpNodeInfo = null;

            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc inf_clsCpSupported_Svc = null;
            try
            {
                m_strRegisterId = m_objViewer.m_strRegisterID; //护理
                inf_clsCpSupported_Svc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                // One service call returns seven tables: pathway header, current node, orders,
                // treatments, nursing items, record forms and node descriptions.
                lngRes = inf_clsCpSupported_Svc.m_lngCpGetAllInfoByRegisterId(m_objViewer.m_strRegisterID, out dtbCpInfo,out dtbCpNodeNo, out dtbGetOrderAllInfo,out dtbGetTreatAllInfo,out dtbGetNurseAllInfo, out dtbGetEmrInfo,out dtbGetAllCpNodeInfo,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // No pathway row means the patient is not enrolled; the list is emptied and the
                // pathway ID cleared, so later actions see an empty ID and return early.
                if (dtbCpInfo == null || dtbCpInfo.Rows.Count <= 0 || dtbCpNodeNo == null)
                {
                    m_objViewer.listView1.Items.Clear();
                    m_objViewer.m_strCpId = string.Empty;
                    return;
                }
                
                m_objViewer.m_strCpId = dtbCpInfo.Rows[0]["cpid_vchr"].ToString();
                #region 护理工作参数设置
                m_strCpId = dtbCpInfo.Rows[0]["cpid_vchr"].ToString();
                // TryParse leaves 0 when the column is not numeric, and a count of 0 makes the
                // list-building check below fail, so no rows are shown.
                Int32.TryParse(dtbCpInfo.Rows[0]["cpnodecount_int"].ToString(), out m_objViewer.m_intAllNode);
                // The current node comes from the first row of the node table; when that table is
                // empty, or the call did not return a positive result, the patient is treated as
                // being at node 1.
                if (lngRes > 0 && dtbCpNodeNo != null && dtbCpNodeNo.Rows.Count > 0)
                {
                    Int32.TryParse(dtbCpNodeNo.Rows[0]["node_int"].ToString(), out m_objViewer.m_intNowNode);
                }
                else
                {
                    m_objViewer.m_intNowNode = 1;
                }
                #endregion

                #region 诊疗工作参数设置
                // The same two values are parsed again into the controller's own fields, which the
                // record-visibility check below depends on.
                Int32.TryParse(dtbCpInfo.Rows[0]["cpnodecount_int"].ToString(), out m_intAllNode);
                if (lngRes > 0 && dtbCpNodeNo != null && dtbCpNodeNo.Rows.Count > 0)
                {
                    Int32.TryParse(dtbCpNodeNo.Rows[0]["node_int"].ToString(), out m_intNowNode);
                }
                else
                {
                    m_intNowNode = 1;
                }

                #endregion

                // Rows are built only when the call succeeded, node descriptions exist and the
                // node count is positive; otherwise the list stays cleared.
                if (lngRes > 0 && dtbGetAllCpNodeInfo != null && dtbGetAllCpNodeInfo.Rows.Count > 0 && m_objViewer.m_intAllNode > 0)
                {
                    m_objViewer.m_tlvCp.Text = dtbCpInfo.Rows[0]["cpname_vchr"].ToString();
                    m_objViewer.m_txtCpName.Text = dtbCpInfo.Rows[0]["cpname_vchr"].ToString();
                    m_objViewer.rtxtCpIn.Text = "ICD10码：" + dtbCpInfo.Rows[0]["icdcode_vchr"].ToString() + "\r\n标准诊断：" + dtbCpInfo.Rows[0]["diagnose_vchr"].ToString();
                    
                    int intIndex = 0;
                    // Sized by node count and filled in order through intIndex, so a node without
                    // a description leaves a null slot at the end.
                    ListViewItem[] lviTemp = new ListViewItem[m_objViewer.m_intAllNode];
                    int intStatus = dtbGetOrderAllInfo.Rows.Count;
                    DataView dataView = null;
                    DataTable dataTable = null;
                    DataTable dataTabletemp = null;
                    DataView dataViewtemp = null;
                    // i is 0-based and node numbers are 1-based, so every filter below matches i +
                    // 1; for example i = 2 selects node '3'.
                    for (int i = 0; i < m_objViewer.m_intAllNode; i++)
                    {
                        // Each table's DefaultView is reused and its RowFilter replaced on every
                        // pass; ToTable copies out only the rows matching this node.
                        dataViewtemp = dtbGetAllCpNodeInfo.DefaultView;
                        dataViewtemp.RowFilter = "node_int = '" + (i + 1).ToString() + "'";
                        dataTabletemp = dataViewtemp.ToTable();
                        // A node with no description row is skipped and gets no list item.
                        if (dataTabletemp != null && dataTabletemp.Rows.Count > 0)
                        {
                            ListViewItem lvi = new ListViewItem(dataTabletemp.Rows[0]["nodedec_vchr"].ToString());
                            string strOrder = "医嘱：\r\n";
                            dataView = dtbGetOrderAllInfo.DefaultView;
                            dataView.RowFilter = "ordernodeno_int = '" + (i + 1).ToString() + "'";
                            dataTable = dataView.ToTable();
                            string strLongOrder = string.Empty;
                            string strTempOrder = string.Empty;
                            for (int j = 0; j < dataTable.Rows.Count; j++)
                            {
                                // Adds one empty sub-item for each order row of this node.
                                lvi.SubItems.Add("");
                                // Type 1 goes under the long-term heading and type 2 under the
                                // temporary heading; rows of any other type are left out.
                                if (dataTable.Rows[j]["executetype_int"].ToString() == "1")//长期医嘱
                                {
                                    // Each order becomes one indented line; for example name X,
                                    // dose 2, unit mg and frequency bid give "   X 2mg bid".
                                    strLongOrder += "   " + dataTable.Rows[j]["name_vchr"].ToString() + " " + dataTable.Rows[j]["use_dec"].ToString() + dataTable.Rows[j]["useunit_chr"].ToString() + " " + dataTable.Rows[j]["freqname_chr"].ToString() + "\r\n";
                                }
                                else if (dataTable.Rows[j]["executetype_int"].ToString() == "2")//临时医嘱
                                {
                                    strTempOrder += "   " + dataTable.Rows[j]["name_vchr"].ToString() + " " + dataTable.Rows[j]["use_dec"].ToString() + dataTable.Rows[j]["useunit_chr"].ToString() + " " + dataTable.Rows[j]["freqname_chr"].ToString() + "\r\n";
                                }
                            }
                            // Sub-headings are added only when they have entries, while the top
                            // "医嘱" heading always appears, even for a node with no orders.
                            if (strLongOrder != "") strLongOrder = " 长嘱：\r\n" + strLongOrder;
                            if (strTempOrder != "") strTempOrder = " 临嘱：\r\n" + strTempOrder;
                            strOrder = strOrder + strLongOrder + strTempOrder;

                            //保存诊疗项目
                            string strTreat = "诊疗：\r\n";
                            // Treatment items for the node are listed one per line under their
                            // heading.
                            dataView = dtbGetTreatAllInfo.DefaultView;
                            dataView.RowFilter = "treatnodeno_int = '" + (i + 1).ToString() + "'";
                            dataTable = dataView.ToTable();
                            if (dataTable != null)
                            {
                                int intTreatCount = dataTable.Rows.Count;
                            }
                            for (int j = 0; j < dataTable.Rows.Count; j++)
                            {
                                strTreat += "   " + dataTable.Rows[j]["treatments_vchr"].ToString() + "\r\n";
                            }
                            //保存护理项目
                            string strNurse = "护理：\r\n";
                            // Nursing items are gathered the same way, from the nursing table and
                            // its own node column.
                            dataView = dtbGetNurseAllInfo.DefaultView;
                            dataView.RowFilter = "nursenodeno_int = '" + (i + 1).ToString() + "'";
                            dataTable = dataView.ToTable();
                            if (dataTable != null)
                            {
                                int intTreatCount = dataTable.Rows.Count;
                            }
                            for (int j = 0; j < dataTable.Rows.Count; j++)
                            {
                                strNurse += "   " + dataTable.Rows[j]["nurse_vchr"].ToString() + "\r\n";
                            }

                            int intEmrTemp = 1; ;//课控制病例显示
                            // The system setting is read again for every node; a value that is not
                            // numeric throws here, and the outer catch reports it.
                            intEmrTemp = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1153",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));

                            string strEmrInfo = "";
                            string strBriefRecord = "";
                            string strNurseRecord = "";
                            string strSnrRecord = "";

                            // A setting of 0 lists record forms for every node; any other value
                            // lists them only for the controller's current node.
                            if ((intEmrTemp == 0) || ((intEmrTemp != 0) && (m_intNowNode == i + 1)))
                            {
                                strEmrInfo = "病历：\r\n";//后来加上的病例
                                dataView = dtbGetEmrInfo.DefaultView;
                                dataView.RowFilter = "emrnodeno_int = '" + (i + 1).ToString() + "'";
                                dataTable = dataView.ToTable();
                                if (dataTable != null)
                                {
                                    int intTreatCount = dataTable.Rows.Count;
                                }
                                // These headings are set only inside this branch, so nodes outside
                                // it add no record text to their tooltip.
                                strNurseRecord = "护理表单：\r\n";
                                strSnrRecord = "三测表：\r\n";
                                for (int j = 0; j < dataTable.Rows.Count; j++)
                                {
                                    // Record type 0 is a case record, 1 a nursing form and 2 a
                                    // vital-signs chart; other types are not listed.
                                    if (dataTable.Rows[j]["emrtype_int"].ToString().Trim() == "0")//病例
                                    {
                                        strEmrInfo += "   " + dataTable.Rows[j]["emrname_vchr"].ToString() + "\r\n";
                                    }
                                    else if (dataTable.Rows[j]["emrtype_int"].ToString().Trim() == "1")//护理病历
                                    {
                                        strNurseRecord += "   " + dataTable.Rows[j]["emrname_vchr"].ToString() + "\r\n";
                                    }
                                    else if (dataTable.Rows[j]["emrtype_int"].ToString().Trim() == "2")//三测表
                                    {
                                        strSnrRecord += "   " + dataTable.Rows[j]["emrname_vchr"].ToString() + "\r\n";
                                    }
                                }
                            }
                            //未完成（当前节点以前的设计由未到现）
                            if (i < m_objViewer.m_intNowNode - 1)
                            {
                                m_mthFillItme(lvi, strTreat + strOrder + strNurse + strEmrInfo + strNurseRecord + strSnrRecord, 0);
                            }
                            //正在进行
                            if (i == m_objViewer.m_intNowNode - 1)
                            {
                                m_mthFillItme(lvi, strTreat + strOrder + strNurse + strEmrInfo + strNurseRecord + strSnrRecord, 1);
                            }
                            //将进入的
                            if (i > m_objViewer.m_intNowNode - 1)
                            {
                                m_mthFillItme(lvi, strTreat + strOrder + strNurse + strEmrInfo + strNurseRecord + strSnrRecord, 2);
                            }
                            // The Tag holds the 1-based node number; the loop below reads it back
                            // to preload each node's record forms.
                            lvi.Tag = (i + 1);
                            lviTemp[intIndex++] = lvi;
                        }
                    }
                    // Every slot gets an item before AddRange; the placeholder items have no Tag,
                    // so the preload loop below skips them.
                    for (int i = 0; i < lviTemp.Length; i++)
                    {
                        if (lviTemp[i] == null)
                        {
                            lviTemp[i] = new ListViewItem();
                        }
                    }
                    // Adding all rows inside BeginUpdate/EndUpdate redraws the list once instead
                    // of once per item.
                    m_objViewer.listView1.BeginUpdate();
                    m_objViewer.listView1.Items.AddRange(lviTemp);
                    m_objViewer.listView1.EndUpdate();
                }
                // Cleared first because m_mthInitEmrInfoToSave uses Add, which throws on a node
                // key already in the dictionary.
                Dictionary.Clear();
                foreach (ListViewItem item in m_objViewer.listView1.Items)
                {
                    int m_intNowNodeId;
                    if (item.Tag != null)
                    {
                        //获取病历信息
                        m_intNowNodeId = 0;
                        Int32.TryParse(item.Tag.ToString(), out m_intNowNodeId);
                        m_mthInitEmrInfoToSave(m_objViewer.m_strCpId, m_intNowNodeId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, including a bad setting value or a missing column, is
                // shown with its full exception text.
                MessageBox.Show("初始化临床路径信息失败！" + ex.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                inf_clsCpSupported_Svc = null;
            }
        }
        /// <summary>
        /// 窗体显示信息填充
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="str"></param>
        public void m_mthFillItme(ListViewItem lvi, string str, int intImageIndex)
        {
            // The text is appended, not assigned, so filling the same item twice would repeat the
            // text; m_mthInitFrm creates each item fresh and calls this once per item.
            lvi.ImageIndex = intImageIndex;
            lvi.ToolTipText += str;
        }
        /// <summary>
        /// 进入下一临床路径
        /// </summary>
        public void m_mthTheNextNode(string p_strRegisterID, string p_strCpid, string p_strDoctorID)
        {
            // A node value of -1 means no pathway position is known, so nothing is done.
            if (p_strRegisterID == "" || p_strCpid == "" || m_objViewer.m_intNowNode == -1) return;
            // At the last node there is no next node, so the method warns the user and stops.
            if (m_objViewer.m_intAllNode == m_objViewer.m_intNowNode)
            {
                MessageBox.Show("该病人已进入最后一个节点，请注意！！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            long lngres = 0;
            //解决一个节点内，一个医嘱类型一次生成，不能分开生成
            DataTable dataTable = new DataTable();
            // Returned rows are order categories of the current node for which no orders have been
            // generated yet.
            lngres = m_objDomain.m_lngGetCpOrder(p_strCpid, m_objViewer.m_intNowNode, p_strRegisterID, out dataTable);
            if (lngres>0&&dataTable!=null&&dataTable.Rows.Count>0)
            {
                if (MessageBox.Show("当前节点存在未生成医嘱的医嘱分类，是否需要进行补签？？", "临床路径系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Shown without blocking, so the next-node confirmation below appears while
                    // this form is still open; the exit path opens the same form with ShowDialog.
                    frmCpOrderMark frc = new frmCpOrderMark(p_strRegisterID,p_strCpid,m_objViewer.m_intNowNode);
                    frc.TopMost = true;
                    frc.Show();
                }
            }


            // Moving forward cannot be undone, so the user confirms explicitly; No leaves the node
            // unchanged.
            if (MessageBox.Show("治疗过程进入下一节点后，不能退回上一节点，请确认是否进入下一节点！", "临床路径系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            //进入临床路径执行过程节点表
            clsCpExecuteProcess_VO clsCpExecuteProcess_VO_ItemValue = new clsCpExecuteProcess_VO();
            clsCpExecuteProcess_VO_ItemValue.strRegsiterId = p_strRegisterID;
            clsCpExecuteProcess_VO_ItemValue.strCpId = p_strCpid;
            clsCpExecuteProcess_VO_ItemValue.strDoctorId = p_strDoctorID;
            // The next node is the current one plus 1 (for example 2 becomes 3), and the viewer's
            // counter is updated before the row is saved.
            clsCpExecuteProcess_VO_ItemValue.intCpNode = m_objViewer.m_intNowNode + 1;
            m_objViewer.m_intNowNode = clsCpExecuteProcess_VO_ItemValue.intCpNode;
            clsCpExecuteProcess_VO_ItemValue.intNowFlag = 0;
            clsGetCurrentTime clsGetCurrentTime = new clsGetCurrentTime();
            clsCpExecuteProcess_VO_ItemValue.dtmCpIndate = clsGetCurrentTime.m_dtmDateTimeNow();

            // This path saves through the domain object, while enrolment uses the service proxy.
            lngres = m_objDomain.m_lngInsertCpExecuteProcess(clsCpExecuteProcess_VO_ItemValue);
            if (lngres > 0)
            {
                MessageBox.Show("该病人已进入下一节点，请注意生成医嘱！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                // The list is rebuilt only after a successful save, so the row images move to the
                // new node.
                m_mthInitFrm();
            }
        }
        /// <summary>
        /// 退出临床路径
        /// </summary>
        public void m_mthExitClinicalPathway(string p_strRegisterID, string p_strCpId, string p_strDoctorID, int p_intStat)
        {
            // A p_intStat of 0 or any empty ID makes the method return without asking anything.
            if (p_strRegisterID == "" || p_strCpId == "" || p_strDoctorID == "" || p_intStat == 0) return;
            // Pending order categories are checked only while the current node is within the
            // pathway's node count.
            if (m_objViewer.m_intNowNode <= m_objViewer.m_intAllNode)
            {
                long lngres = 0;
                //解决一个节点内，一个医嘱类型一次生成，不能分开生成
                DataTable dataTable = new DataTable();
                lngres = m_objDomain.m_lngGetCpOrder(p_strCpId, m_objViewer.m_intNowNode, p_strRegisterID, out dataTable);
                if (lngres > 0 && dataTable != null && dataTable.Rows.Count > 0)
                {
                    if (MessageBox.Show("当前节点存在未生成医嘱的医嘱分类，是否需要进行补签？？", "临床路径系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        frmCpOrderMark frc = new frmCpOrderMark(p_strRegisterID, p_strCpId, m_objViewer.m_intNowNode);
                        // Modal, so filling in the missing orders finishes before the exit
                        // confirmation is shown.
                        frc.ShowDialog();
                    }
                }
            }
            if (MessageBox.Show("确定跳出此临床路径！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult mValue = DialogResult.None;
                frmDropOutReason m_frmDropOutReason = new frmDropOutReason();
                m_frmDropOutReason.m_strRegisterId = p_strRegisterID;
                m_frmDropOutReason.m_strCpId = p_strCpId;
                m_frmDropOutReason.m_strDoctorId = p_strDoctorID;
                // The reason form receives the patient, pathway and doctor; the screen is cleared
                // only when it closes with OK.
                mValue = m_frmDropOutReason.ShowDialog();
                if (mValue == DialogResult.OK)
                {
                    // Clearing the Tag and the pathway ID puts the window back in the not-enrolled
                    // state, so enrol can run again.
                    m_objViewer.rtxtCpIn.Text = "";
                    m_objViewer.m_tlvCp.Text = "";
                    m_objViewer.m_txtCpName.Text = "";
                    m_objViewer.m_txtCpName.Tag = null;
                    m_objViewer.m_strCpId = "";
                    m_objViewer.listView1.Items.Clear();
                    MessageBox.Show("跳出临床路径成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
        }

        //显示病历菜单
        public void m_mthInitEmrInfo(string p_strCpId, int m_intNowNodeId)
        {
            // Requires a pathway ID and a node number other than 0.
            if (p_strCpId != "" && p_strCpId != null && m_intNowNodeId != 0)
            {
                clsDcl_CpDomainControl m_objDcl_CpDomain = new clsDcl_CpDomainControl();
                DataTable dtbGetEmrInfo = new DataTable();
                m_objDcl_CpDomain.m_lngCpGetAllInfoByNode(p_strCpId, m_intNowNodeId, out dtbGetEmrInfo);
                // The menu is emptied before the lookup, so a node with no record forms ends up
                // with an empty menu.
                m_objViewer.病历ToolStripMenuItem.DropDownItems.Clear();
                if (dtbGetEmrInfo != null && dtbGetEmrInfo.Rows.Count > 0)
                {
                    List<string> lstCaseId = new List<string>();
                    clsCpEmrDic_VO pobjCpEmrDic_VO;
                    foreach (DataRow dr in dtbGetEmrInfo.Rows)
                    {
                        pobjCpEmrDic_VO = new clsCpEmrDic_VO();
                        int intType;
                        // Rows whose type is not an integer are skipped; a non-numeric
                        // emrnodeno_int throws from int.Parse below, and nothing in this method
                        // catches it.
                        bool IsConvert = int.TryParse(dr["emrtype_int"].ToString().Trim(), out intType);
                        if (IsConvert)
                        {
                            string strCaseName = dr["emrname_vchr"].ToString().Trim();
                            pobjCpEmrDic_VO.m_strCpId = dr["cpid_vchr"].ToString().Trim();
                            pobjCpEmrDic_VO.m_intCpEmrNodeNO = int.Parse(dr["emrnodeno_int"].ToString().Trim());
                            pobjCpEmrDic_VO.m_strId = dr["emrid_vchr"].ToString().Trim();
                            lstCaseId.Add(pobjCpEmrDic_VO.m_strId);
                            pobjCpEmrDic_VO.m_strName = strCaseName;
                            pobjCpEmrDic_VO.m_strOneBcellId = dr["emronebcellid_vchr"].ToString().Trim();
                            pobjCpEmrDic_VO.m_intType = intType;
                            // Only type 0 (case records) becomes a menu entry; its Tag carries the
                            // record descriptor that CaseForm_Click reads.
                            if (intType == 0)
                            {
                                ToolStripMenuItem mItem = new ToolStripMenuItem(strCaseName);
                                mItem.Tag = pobjCpEmrDic_VO;
                                mItem.Click += new EventHandler(CaseForm_Click);
                                m_objViewer.病历ToolStripMenuItem.DropDownItems.Add(mItem);
                            }
                        }
                    }
                    m_strRegisterId = m_objViewer.m_strRegisterID;
                    m_dtbCaseSeqId = new DataTable();
                }
                else
                {
                    m_objViewer.病历ToolStripMenuItem.DropDownItems.Clear();
                }
            }
        }
        //将病历情况保存在字典中
        public void m_mthInitEmrInfoToSave(string p_strCpId, int m_intNodeId)
        {
            // Stores the record-form table for one node under its node number; it depends on the
            // caller having cleared the dictionary, since Add throws on a duplicate key.
            if (p_strCpId != "" && p_strCpId != null && m_intNodeId != 0)
            {
                clsDcl_CpDomainControl m_objDcl_CpDomain = new clsDcl_CpDomainControl();
                DataTable dtbGetEmrInfo = new DataTable();
                m_objDcl_CpDomain.m_lngCpGetAllInfoByNode(p_strCpId, m_intNodeId, out dtbGetEmrInfo);
                Dictionary.Add(m_intNodeId, dtbGetEmrInfo);
            }
        }

        //病历菜单
        public void m_mthGoEmr()
        {
            // Opens the context menu at the current mouse position in screen coordinates.
            m_objViewer.contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition);
        }

        //当前病历病人切换
        internal void m_mthSetCurrentPatient()
        {  
            Assembly assembly;
            dynamic obj;
            // The assembly is loaded from the application's startup folder and the helper is
            // called late-bound, so member names are checked only at run time.
            assembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Emr.PatientManage.Gui.dll");
            obj = assembly.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsPMPublicMethod");

            clsEmrInBedPatient_VO mPatientInfo = obj.m_mthGetEmrCurrentPatient();
            // The current patient is looked up and set again when none is set or when it is this
            // window's registration; if a different patient is current, nothing changes.
            if (mPatientInfo == null || (mPatientInfo != null && mPatientInfo.m_strREGISTERID_CHR == m_objViewer.m_strRegisterID))
            {
                //通过登记号查新病人信息
                clsEmrInBedPatient_VO Patientinfo = null;
                dynamic objDomain = assembly.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
                // The patient is looked up by this window's registration and made current only
                // when the lookup returns one.
                long lngRes = objDomain.m_lngGetPatinetByRegisterID(m_objViewer.m_strRegisterID, out Patientinfo);
                //设置当前病人
                if (Patientinfo != null)
                {
                    obj.m_mthSetEmrCurrentPatient(Patientinfo);
                }
            }
        }

        //模块菜单
        private void item_Click(Object sender, EventArgs e)
        {
            ToolStripMenuItem ColumnItem = sender as ToolStripMenuItem;
            clsEmrModule_VO moduleInfo = ColumnItem.Tag as clsEmrModule_VO;
            // Only menu items built by m_mthInitModuleNodes carry a module Tag; others are
            // ignored.
            if (moduleInfo == null) return;
            try
            {
                Assembly assembly;
                dynamic obj;
                // Opening the module is left to the late-bound tool; any exception, such as a
                // missing assembly, is caught and discarded with no message.
                assembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Emr.Base.Gui.dll");
                obj = assembly.CreateInstance("jalmeDor.Emr.Base.Gui.clsEmrModuleTool");
                obj.m_mthSetEmrMenuItemClick(moduleInfo);

            }
            catch (Exception ex)
            {
                string stex = ex.Message;
            }
        }

        /// <summary>
        /// Builds menu items from the module tree by recursion, adding each item to its parent
        /// after its children are built.
        /// </summary>
        private void m_mthInitModuleNodes(List<clsEmrModuleNode_VO> p_arlModule, ref ToolStripMenuItem p_tsmiParent)
        {
            if (p_arlModule.Count > 0)
            {
                for (int i = 0; i < p_arlModule.Count; i++)
                {
                    clsEmrModuleNode_VO Node = p_arlModule[i];
                    // Nodes flagged as not being menu items are skipped, together with their whole
                    // subtree.
                    if (Node != null && Node.m_ObjCurrentModuleNode.m_IntIsMenuitem == 0) continue;
                    ToolStripMenuItem ColumnItem;
                    ColumnItem = new ToolStripMenuItem(Node.m_ObjCurrentModuleNode.m_StrModuleName);
                    if (Node.m_ArlChilds.Count > 0)
                    {
                        m_mthInitModuleNodes(Node.m_ArlChilds, ref ColumnItem);
                    }
                    // Separator items ("-") and items with children get no Tag or click handler;
                    // only leaf items open a module.
                    if (ColumnItem.Text.Trim() != "-")
                    {
                        if (Node.m_ArlChilds.Count == 0)
                        {
                            ColumnItem.Tag = Node.m_ObjCurrentModuleNode;
                            ColumnItem.Click += new EventHandler(item_Click);
                        }
                    }
                    p_tsmiParent.DropDownItems.Add(ColumnItem);
                    Node = null;
                }
            }
        }

        /// <summary>
        /// 获取菜单模块
        /// </summary>
        public void m_mthGetEmrModuleMemu_AllUse(ToolStripMenuItem p_cmsParent)
        {
            // With no module IDs set, the menu is left as it is.
            if (m_arrModuleId == null) return;
            clsEmrModuleNode_VO Relust = null;
            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc inf_clsCpSupported_Svc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
            // The root node returned by the service is not added itself; its children become the
            // top-level entries under the parent item.
            inf_clsCpSupported_Svc.m_lngGetModuleInfo_Cp(null, out Relust, m_arrModuleId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            inf_clsCpSupported_Svc = null;
            if (Relust != null)
            {
                m_mthInitModuleNodes(Relust.m_ArlChilds, ref p_cmsParent);
            }
        }

        public void m_mthGetEmrModuleMemuForOPDept(ToolStripMenuItem p_tsmiParent)
        {
            // A null parent item returns early, before the module lookup runs.
            if (p_tsmiParent == null) return;
            m_mthGetEmrModuleMemu_AllUse(p_tsmiParent);
        }

        /// <summary>
        /// 护理工作标记
        /// </summary>
        public void m_mthCureWorkMark()
        {
            // The controller copies are refreshed from the viewer so the checks below use the
            // values currently on screen.
            m_strRegisterId = m_objViewer.m_strRegisterID;
            m_strCpId = m_objViewer.m_strCpId;
            m_intAllNode = m_objViewer.m_intAllNode;
            m_intNowNode = m_objViewer.m_intNowNode;
            if(m_objViewer.listView1.SelectedItems.Count <= 0)
            {
                return;
            }
            // Selected indices are 0-based while nodes are 1-based; with the current node at 2,
            // rows 0 and 1 may be signed and row 2 is refused.
            if (m_objViewer.listView1.SelectedIndices[0] > (m_intNowNode - 1))
            {

                MessageBox.Show("不能对未执行过的节点进行诊疗工作签名！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // Returns when the registration or pathway is empty or the node is 0.
            if (m_strRegisterId == "" || m_strCpId == "" || m_intNowNode == 0) return;

            // The sign form gets both the patient's current node and the selected node, which is
            // the selected index plus 1.
            frmCpCureMark frm = new frmCpCureMark(m_strRegisterId,
                m_strCpId,
                m_intNowNode,
                m_objViewer.listView1.SelectedIndices[0] + 1 );
            frm.ShowDialog();

        }

        /// <summary>
        /// 工作查看
        /// </summary>
        public void m_mthWorkStae()
        {
            // Same refresh and checks as m_mthCureWorkMark, but this opens the read-only
            // work-status form for the selected node.
            m_strRegisterId = m_objViewer.m_strRegisterID;
            m_strCpId = m_objViewer.m_strCpId;
            m_intAllNode = m_objViewer.m_intAllNode;
            m_intNowNode = m_objViewer.m_intNowNode;
            if(m_objViewer.listView1.SelectedItems.Count <= 0)
            {
                return;
            }
            // Rows after the current node have had no work done yet, so they cannot be viewed.
            if (m_objViewer.listView1.SelectedIndices[0] > (m_intNowNode - 1))
            {

                MessageBox.Show("不能对未执行过的节点查询诊疗工作和护理工作情况！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            if (m_strRegisterId == "" || m_strCpId == "" || m_intNowNode == 0) return;
            frmWorkingState frm = new frmWorkingState(m_strRegisterId,
                m_strCpId,
                m_intNowNode,
                m_objViewer.listView1.SelectedIndices[0] + 1 );
            frm.ShowDialog();
        }
        #endregion

        #region 当前病历编辑器按钮事件
        /// <summary>
        /// 病例窗体单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void CaseForm_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ColumnItem = sender as ToolStripMenuItem;
            clsCpEmrDic_VO ColumnInfo = ColumnItem.Tag as clsCpEmrDic_VO;
            // Only items whose Tag is a clsCpEmrDic_VO, as built in m_mthInitEmrInfo, open an
            // editor.
            if (ColumnInfo == null) return;
            try
            {
                m_strRegisterId = m_objViewer.m_strRegisterID;
                List<string> d = new List<string>();
                d.Add(ColumnInfo.m_strId);
                m_dtbCaseSeqId = new DataTable();
                // Looks up any saved sequence ID for this record form and registration; when none
                // is found, strCaseSeqId stays null.
                m_objDomain.m_lngCpGetSeqIdByCaseId(d, m_strRegisterId, out m_dtbCaseSeqId);
                string strCaseSeqId = null;
                if (m_dtbCaseSeqId != null && m_dtbCaseSeqId.Rows.Count > 0)
                {
                    strCaseSeqId = m_dtbCaseSeqId.Rows[0]["caseseqid_chr"].ToString();
                }

                Assembly assembly;
                dynamic obj;
                assembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Emr.EditorTool.dll");
                obj = assembly.CreateInstance("Emr.Editor.frmEditCaseForm");
                // The editor form is created late-bound from the loaded assembly and given the
                // form ID, department, registration and any existing sequence ID.
                obj.TShow(ColumnInfo.m_strId, m_objViewer.m_strDeptID, m_strRegisterId, strCaseSeqId, "0", null, ColumnInfo.m_strCaseType, true);
            }
            catch (Exception ex)
            {
                // Editor load or display failures are caught and discarded, and no message is
                // shown.
                string stex = ex.Message;
            }
        }
        #endregion
    }
}
