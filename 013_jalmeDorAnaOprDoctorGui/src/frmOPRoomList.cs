/*
 * Lists the operating rooms as icons and opens the anaesthesia record of the operation running in
 * a selected room. On load the form takes its host main form from Tag, then fetches each room's
 * current state from a service and stores that state object in the Tag of its list item. Selecting
 * a room fills the detail labels and renames the query button. Double-clicking a room, or pressing
 * that button, passes the same state object to m_mthShowAnaRecord. That method sets the global
 * patient, fetches the operation's requisition, reuses or creates the record form through the
 * host, starts it and closes this list.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ana.Opr.Scheduling.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ana.Base.Gui;
using System.IO;
using jalmeDor.Pub.Utility;
using System.Collections.Generic;

using jalmeDor.Ana.Control.Gui;
using AxP2PWaveDrawerOcxLib;
using jalmeDor.Ana.Control;
using jalmeDor.Ana.Base.Common;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmOPRoomList : Form
    {
        public frmOPRoomList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载手术间的状态
        /// </summary>
        private void LoadRoomState()
        {
            // The state list is filtered by the global m_strHJALRIRIAID_CHR value. A null result
            // leaves the list empty.
            Inf_clsOPRoomQuerySvc service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOPRoomQuerySvc>();
            clsAna_OpRoom_CurrentStateValue[] objState = null;
            service.m_lngGetOperationRoomState(out objState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (objState == null) { return; }

            ListViewItem objItem = null;
            for (int i = 0; i < objState.Length; i++)
            {
                // Status 0 shows image index 15 and status 1 shows image index 5 from
                // m_imgListIcon, which Load attaches as LargeImageList before this runs.
                if (objState[i].m_intStatus == 0)//空闲
                {
                    objItem = new ListViewItem(objState[i].m_strRoomName, 15);
                }
                else if (objState[i].m_intStatus == 1)//使用中
                {
                    objItem = new ListViewItem(objState[i].m_strRoomName, 5);
                }

                // The state object kept in Tag is what the selection, double-click and query
                // handlers read back.
                objItem.Tag = objState[i];
                m_lsvRoom.Items.Add(objItem);
            }
        }


        private void frmOperationRoom_Load(object sender, EventArgs e)
        {
            // The opener must put an IMainForm in Tag before showing this form. Otherwise
            // m_frmParent is null, and m_mthShowAnaRecord needs it to find or register the record
            // form.
            m_frmParent = this.Tag as IMainForm;
            m_lsvRoom.LargeImageList = m_imgListIcon;

            LoadRoomState();
        }
        /// <summary>
        /// 开始使用麻醉监护记录系统
        /// </summary>
        private void m_mthShowAnaRecord(clsAna_OpRoom_CurrentStateValue p_objRoomState)
        {
            try
            {
                // A room counts as having no operation if its status is 0 or it has no register
                // ID, even when its status is 1.
                if (p_objRoomState.m_intStatus == 0 || string.IsNullOrEmpty(p_objRoomState.m_strRegisterID))
                {
                    MessageBox.Show("对不起，" + p_objRoomState.m_strRoomName.Trim() + "目前没有手术");
                    return;
                }

                clsGlobalPatientBaseInfo_VO p_objPatient = null;
                clsAnePatientManager.m_lngGetPatientByRegisterID(p_objRoomState.m_strRegisterID, out p_objPatient);

                if (p_objPatient != null)
                {

                    // The patient is set globally before the record form is created or started,
                    // since that form is opened afterwards in the same call.
                    clsGlobalValueTool.s_objGlobalPatient = p_objPatient;

                    jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc pInf_clsAnaRecordSvc2 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();

                    List<clsOperation> p_lstAperation = null;

                    List<object> p_lstParamValue = new List<object>();
                    // This value binds to the single "?" placeholder in the filter string below,
                    // so the query matches requisitions by anaesthesia ID.
                    p_lstParamValue.Add(p_objRoomState.m_intAnaesthesiaID);

                    pInf_clsAnaRecordSvc2.m_lngGetRequisitionList(out p_lstAperation, " and t1.anaesthesiaid_int = ?", p_lstParamValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//手术麻醉申请单资料

                    // The host's existing record form is reused if there is one. Otherwise a new
                    // one is created and handed to the host with the "Show" mode.
                    frmAnaesthesiaRecord frm = m_frmParent.m_frmGetForm(typeof(frmAnaesthesiaRecord)) as frmAnaesthesiaRecord;
                    if (frm == null)
                    {
                        frm = new frmAnaesthesiaRecord();


                        m_frmParent.m_mthSetCurrentForm(frm, "Show");
                    }

                    // The stored operator ID is trimmed before the comparison, so trailing padding
                    // does not cause a mismatch. Users other than the creator get a view-only
                    // notice but the record still opens.
                    if (p_objRoomState.m_strOperatorID.Trim() != clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR)//不是记录创建者
                    {
                        jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO selectedObj = null;
                        clsAneEmployeeManager.s_lngGetEmployeeByID(p_objRoomState.m_strOperatorID.Trim(), out selectedObj);

                        string strEmployee = "";

                        if (selectedObj != null)
                        {
                            strEmployee = selectedObj.m_strEMPNO_CHR + "    " + selectedObj.m_strLASTNAME_VCHR;
                        }

                        jalmeDor.Ana.Base.Utility.clsPublic.ShowInformationMessageBox(string.Format("您不是该麻醉监护记录的创建医生，只有查看的权限。\r\n\r\n【该麻醉监护记录的创建医生是：{0}】", strEmployee));
                    }

                    // Only the first requisition is used. If none is found, the record form is not
                    // started and this list stays open.
                    if (p_lstAperation != null && p_lstAperation.Count > 0)
                    {
                        frm.m_mthSetOperation(p_lstAperation[0]);
                        frm.m_mthStart();
                        this.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the steps above is logged by its message only, and the user
                // sees one generic message about bad room state data.
                jalmeDor.Pub.Utility.clsLogText logText = new clsLogText();
                logText.LogError(e.Message);
                MessageBox.Show("手术室的状态数据有误，请联系管理员进行处理");
            }
        }
        private void m_lsvRoom_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvRoom.SelectedItems.Count > 0)
            {
                clsAna_OpRoom_CurrentStateValue SelectedItem = m_lsvRoom.SelectedItems[0].Tag as clsAna_OpRoom_CurrentStateValue;
                if (SelectedItem != null)
                {
                    m_mthShowAnaRecord(SelectedItem);
                }
            }
        }

        private void m_lsvRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lsvRoom.SelectedItems.Count > 0)
            {
                clsAna_OpRoom_CurrentStateValue SelectedItem = m_lsvRoom.SelectedItems[0].Tag as clsAna_OpRoom_CurrentStateValue;
                // Details are shown only for rooms in use. A free room, or any other status,
                // clears the labels and resets the button to "查看".
                if (SelectedItem != null && SelectedItem.m_intStatus == 1)
                {
                    m_lblCreateTime.Text = SelectedItem.m_dtmCreateDate.ToString();
                    m_lblDoctor_No.Text = SelectedItem.m_strOperatorID;
                    m_lblInPatientDate.Text = SelectedItem.m_dtmInPatientDate.ToString();
                    m_lblInPatientID.Text = SelectedItem.m_strInPatientID;
                    m_lblOpertionRoom.Text = SelectedItem.m_strRoomName;
                    m_lblPatientID.Text = SelectedItem.m_strPatientID;

                    // The button reads "继续" only when the current employee created the record,
                    // which matches the check in m_mthShowAnaRecord.
                    if (SelectedItem.m_strOperatorID.Trim() == clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR)
                        m_cmdQuery.Text = "继续";
                    else
                        m_cmdQuery.Text = "查看";

                }
                else
                {
                    m_lblCreateTime.Text = "";
                    m_lblDoctor_No.Text = "";
                    m_lblInPatientDate.Text = "";
                    m_lblInPatientID.Text = "";
                    m_lblOpertionRoom.Text = "";
                    m_lblPatientID.Text = "";
                    m_cmdQuery.Text = "查看";
                }
            }
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // The query button follows the same path as a double-click, but it also prompts when
            // nothing is selected.
            if (m_lsvRoom.SelectedItems.Count > 0)
            {
                clsAna_OpRoom_CurrentStateValue SelectedItem = m_lsvRoom.SelectedItems[0].Tag as clsAna_OpRoom_CurrentStateValue;
                if (SelectedItem != null)
                {
                    m_mthShowAnaRecord(SelectedItem);
                }
            }
            else
            {
                MessageBox.Show("请选择要查看的手术室", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
