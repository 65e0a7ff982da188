/*
 * Loads PACS examination application records for a date range into a list view and opens the
 * registration dialog for the chosen record. A query starts from the query button or a timer tick
 * and runs on a background thread that hands the work back to the UI thread. There
 * AddCheckOrderListEMR fills ReportArr through bsvc and passes it to Filter and BindListView,
 * where the status and charge checkboxes decide which rows appear. The query path, the interval
 * control and the closing handlers share m_blnIsQuerying, m_thrDataLoader and timer1. Register and
 * double-click both run a payment check on fast-track records before showing frmEnregister.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Pacs.Opr.Register.Svc;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    #region frmPacsBookingManage

    public partial class frmPacsBookingManage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 获取电子申请单的数据信息
        /// </summary>
        public void m_lngGetAcctData()
        {
            ArrayList arlGetFiledName = new System.Collections.ArrayList();
            ArrayList arlApplyVO = new System.Collections.ArrayList();
            clsCustom_SyncInfo[] vsync_info = new clsCustom_SyncInfo[0];
            clsControlPacsBooking pacs = new clsControlPacsBooking();
            // The upper bound is midnight after the end date, so the whole end day is included: an
            // end value of 14:00 on some day becomes 00:00 on the next day.
            long lngRes = pacs.m_mthGetWaitList(m_dtpStartDate.Value.Date, m_dtpEndDate.Value.AddDays(1).Date, out vsync_info);
            // If the call fails or returns no records, the else branch clears the list. If records
            // come back but none qualify, the early return further down leaves the current rows
            // untouched.
            if (lngRes > 0 && vsync_info.Length > 0)
            {
                for (int i = 0; i < vsync_info.Length; i++)
                {
                    // Records without a target form are skipped, because its description drives
                    // both the type filter and the first column.
                    if (vsync_info[i].m_objTarget_GUI != null)
                    {
                        // The trimmed form description must match the type chosen in cmbType; see
                        // m_mthFiter.
                        if (m_mthFiter(vsync_info[i].m_objTarget_GUI.m_strTarget_Form_Desc.Trim()))
                        {
                            ArrayList arlControlValue = new ArrayList();
                            //同步界面字段值
                            XmlParserContext xmlparsecontext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
                            // First pass reads the field layout from m_strSyncField and builds one
                            // ContorolValue per matching element, in document order.
                            XmlTextReader xmlread = new XmlTextReader(vsync_info[i].m_strSyncField, XmlNodeType.Element, xmlparsecontext);
                            xmlread.WhitespaceHandling = WhitespaceHandling.None;
                            while (xmlread.Read())
                            {
                                System.Xml.XmlNodeType nType = xmlread.NodeType;
                                switch (nType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            // IndexOf(..., 0) == 0 is a prefix test.
                                            // "ctlRichTextBox3" or "ctlDateTimePicker1" qualifies;
                                            // other control elements are ignored.
                                            if (xmlread.Name.IndexOf("ctlRichTextBox", 0) == 0 || xmlread.Name.IndexOf("ctlDateTimePicker", 0) == 0) //如果控件是RichTextbox
                                            {
                                                ContorolValue vctrl = new ContorolValue();
                                                vctrl.strControlID = xmlread.Name;
                                                vctrl.strFieldName = xmlread.GetAttribute("FIELDNAME");
                                                // CONTROLID is optional. Without it strMappingName
                                                // is left unset, so that entry cannot match any
                                                // column name when the rows are built.
                                                if (xmlread.GetAttribute("CONTROLID") != null)
                                                {
                                                    vctrl.strMappingName = xmlread.GetAttribute("CONTROLID");
                                                }
                                                arlControlValue.Add(vctrl);
                                            }
                                            break;
                                        }
                                }
                            }
                            //同步界面值
                            xmlparsecontext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
                            // Second pass reads m_strSyncData and copies each element's VALUE
                            // attribute into every entry whose control ID equals the element name
                            // after trimming both.
                            XmlTextReader xmlread2 = new XmlTextReader(vsync_info[i].m_strSyncData, XmlNodeType.Element, xmlparsecontext);
                            xmlread.WhitespaceHandling = WhitespaceHandling.None;
                            while (xmlread2.Read())
                            {
                                System.Xml.XmlNodeType nType = xmlread2.NodeType;
                                switch (nType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            for (int c = 0; c < arlControlValue.Count; c++)
                                            {
                                                ContorolValue vctl = (ContorolValue)arlControlValue[c];
                                                // The entry is taken out and put back at the same
                                                // index c, so the list keeps its count and order on
                                                // every pass.
                                                arlControlValue.RemoveAt(c);
                                                if (vctl.strControlID.Trim() == xmlread2.Name.Trim())
                                                {
                                                    vctl.strControlValue = xmlread2.GetAttribute("VALUE");
                                                }
                                                arlControlValue.Insert(c, vctl);
                                            }
                                            break;
                                        }
                                }
                            }
                            clsApplyVO vApplyVO = new clsApplyVO();
                            vApplyVO.objVoArr = arlControlValue;
                            // strType is "0" when the in-patient ID is blank and "1" otherwise.
                            if (vsync_info[i].m_strInPatientID.Trim() == "")
                            {
                                vApplyVO.strType = "0";
                            }
                            else
                            {
                                vApplyVO.strType = "1";
                            }
                            vApplyVO.strApplyType = vsync_info[i].m_objTarget_GUI.m_strTarget_Form_Desc;
                            vApplyVO.strApplyDate = vsync_info[i].m_dtmCreatedDate;
                            vApplyVO.intRecodeID = vsync_info[i].m_intRecordID;
                            vApplyVO.strPatientID = vsync_info[i].m_strPatientID; 
                            //增加验证符合条件才能加入
                            if (vApplyVO.strPatientID.Trim() != "")
                            {
                                arlApplyVO.Add(vApplyVO);
                            }
                        }
                    }
                }
                pacs = null;
                // With nothing qualifying the method returns before clearing, so the previous rows
                // stay visible.
                if (arlApplyVO.Count == 0)
                {
                    return;
                }
                m_lsvPatient.Items.Clear();
                for (int i = 0; i < arlApplyVO.Count; i++)
                {
                    clsApplyVO vApplyVO = (clsApplyVO)arlApplyVO[i];
                    // Column one is the form description and column two the creation time. Each
                    // further column takes the first control whose mapping name equals the
                    // matching entry of arlGetFiledName. A name with no match adds no sub-item,
                    // shifting later values one column left.
                    ListViewItem item = new ListViewItem(vApplyVO.strApplyType);
                    item.SubItems.Add(vApplyVO.strApplyDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    for (int c = 0; c < arlGetFiledName.Count; c++)
                    {
                        for (int v = 0; v < vApplyVO.objVoArr.Count; v++)
                        {
                            if (((ContorolValue)vApplyVO.objVoArr[v]).strMappingName == arlGetFiledName[c].ToString())
                            {
                                item.SubItems.Add(((ContorolValue)vApplyVO.objVoArr[v]).strControlValue);
                                break;
                            }
                        }
                    }
                    item.Tag = vApplyVO;
                    m_lsvPatient.Items.Add(item);
                }
            }
            else
            {
                m_lsvPatient.Items.Clear();
            }
        }

        private void m_cmdRegister_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection; only the first selected row is used.
            if (m_lsvPatient.SelectedItems.Count == 0)
            {
                return;
            }
            clsApplyRecord voItem = (clsApplyRecord)m_lsvPatient.SelectedItems[0].Tag;

            // The fast-track payment check is skipped entirely for RALSATEC running the Iedmain
            // derive version, and for EVLEREL below.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.RALSATEC &&
                clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.Iedmain))
            {
            }
            else
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.EVLEREL)
                {
                    // The payment check applies only to records with m_intSysFrom 1 and pay type
                    // "0012". RALSATEC on Iedmain and EVLEREL skip it through the branches above.
                    if (voItem.m_objAttachRelation.m_intSysFrom.Equals(1) && voItem.m_strPatientPayType.Equals("0012"))
                    {
                        // When bsvc reports the fast-track record as unpaid, a message asks for
                        // payment first and registration stops here.
                        if (bsvc.m_blnIsGreenPatienPay(voItem.m_objAttachRelation.m_intSysFrom, voItem.m_strOrderdID,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == false)
                        {
                            MessageBox.Show("此为绿通病人，先补交费后再登记！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_lsvPatient.Focus();
                            return;
                        }
                    }
                }
            }
            string strRisRightHjalririaID = ((clsControlPacsBookingManage)this.objController).m_strHjalririaID;
            // Mode 1 with the apply ID opens registration for this request. The add buttons pass 0
            // and empty IDs. The hjalriria ID comes from the controller here, while double-click
            // passes the record's own.
            frmEnregister frmEnreg = new frmEnregister(1, voItem.m_strApplyID, voItem.m_strExcuteDeptID, strRisRightHjalririaID, true, this, "");
            frmEnreg.m_blnCanEditPart = true;
            frmEnreg.ShowDialog();
            // On "OK" the list is refreshed through m_cmdQuery_Click. That refresh runs on the
            // loader thread and is skipped while another query is still marked as running.
            if (frmEnreg.m_strOKCancel == "OK")//是否已登记
            {
                this.m_cmdQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Null-safe string conversion: null gives "", anything else gives obj.ToString().
        /// </summary>
        private string m_mthConvertToString(object obj)
        {
            string strValue = "";
            if (obj != null)
            {
                strValue = obj.ToString();
            }
            return strValue;
        }

        private void m_lsvPatient_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvPatient.SelectedItems.Count == 0)
            {
                return;
            }
            clsApplyRecord voItem = (clsApplyRecord)m_lsvPatient.SelectedItems[0].Tag;
            jalmeDor.Pacs.Opr.Register.Svc.Inf_clsPACS_QuerySvc querySvc = null;
            // A query service proxy is created from the factory on each double-click.
            querySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

            //根据申请单号判断是否已经退费，如果已经退费，那么刷新本界面
            bool blnbackcharge = querySvc.m_blnIsRefund(voItem.m_strApplyID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (blnbackcharge)
            {
                MessageBox.Show("该申请单刚刚作了退费处理，请先刷新！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_cmdQuery_Click(null, null);
                return;
            }
            // Unlike the register button, double-click has no hjalriria exemption and never blocks;
            // an unpaid fast-track record only has its card number added to m_lstGreenFlag before
            // the dialog opens.
            if (voItem.m_objAttachRelation.m_intSysFrom.Equals(1) && voItem.m_strPatientPayType.Equals("0012"))
            {
                if (bsvc.m_blnIsGreenPatienPay(voItem.m_objAttachRelation.m_intSysFrom, voItem.m_strOrderdID,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == false)
                {
                    // The card number goes into m_lstGreenFlag and the dialog still opens below.
                    m_lstGreenFlag.Add(voItem.m_strCardNO);
                    m_lsvPatient.Focus();
                }
            }
            else
            {
                // For other records, entries equal to this card number are removed from
                // m_lstGreenFlag as the loop meets them.
                for (int i = 0; i < m_lstGreenFlag.Count; i++)
                {
                    if (m_lstGreenFlag[i] == voItem.m_strCardNO) m_lstGreenFlag.RemoveAt(i);
                }
            }
            frmEnregister frmEnreg = new frmEnregister(1, voItem.m_strApplyID, voItem.m_strExcuteDeptID, voItem.m_strHjalririaid_chr, true, this, "");
            frmEnreg.m_blnCanEditPart = true;
            frmEnreg.ShowDialog();
            if (frmEnreg.m_strOKCancel == "OK")//是否已登记
            {
                // This path refreshes with btRefurbish_Click, unlike the register button, which
                // uses m_cmdQuery_Click.
                this.btRefurbish_Click(null, null);
            }
        }

        /// <summary>
        /// 指定类型
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        private bool m_mthFiter(string strName)
        {
            // Index 0 accepts any of the three form descriptions, and indexes 1–3 accept one each.
            // Any other index, including -1 for no selection, returns false. For example, index 2
            // with "CT检查申请单" gives false.
            bool blnIs = false;
            if (cmbType.SelectedIndex == 0)
            {
                if (strName == "CT检查申请单" || strName == "MRI检查申请单" || strName == "DR检查申请单")
                {
                    blnIs = true;
                }
            }
            if (cmbType.SelectedIndex == 1)
            {
                if (strName == "CT检查申请单")
                {
                    blnIs = true;
                }
            }
            if (cmbType.SelectedIndex == 2)
            {
                if (strName == "MRI检查申请单")
                {
                    blnIs = true;
                }
            }
            if (cmbType.SelectedIndex == 3)
            {
                if (strName == "DR检查申请单")
                {
                    blnIs = true;
                }
            }
            return blnIs;
        }

        /// <summary>
        /// 加载检查申请单列表
        /// </summary>
        public void AddCheckOrderListEMR()
        {
            this.m_lsvPatient.Items.Clear();
            // m_strAllType is the department filter for index 0. Any later index looks up the
            // selected item's text in m_lstType.
            string strAPPLYDEPT = m_strAllType;
            if (this.cmbType.SelectedIndex > 0)
            {
                strAPPLYDEPT = m_lstType[this.cmbType.SelectedItem.ToString()];
            }
            // If card number, name or in-patient ID is filled in, the search overload that takes
            // those fields is used. Otherwise only the date range and department are queried.
            if (this.m_txtCardID.Text.Trim().Length > 0 || this.m_txtName.Text.Trim().Length > 0 || this.m_txtInPatientID.Text.Trim().Length > 0)
            {
                // Dates are sent as strings spanning whole days, from 00:00:00 on the start date
                // to 23:59:59 on the end date.
                bsvc.m_lngGetApplyInfo(m_dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00"), m_dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59"), m_txtCardID.Text, m_txtName.Text, m_txtInPatientID.Text, strAPPLYDEPT, m_strHjalririaID, out ReportArr);
            }
            else
            {
                string strHospId = string.Empty;
                // The hospital ID returned for the current hjalriria ID decides which date-range
                // query runs below.
                bsvc.m_lngGetHospId(out strHospId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // This hjalriria code uses the _pn variant of the date-range query.
                if (strHospId == "lormeto")
                {
                    // Formatting then parsing drops the time of day: the start becomes midnight
                    // and the end becomes 23:59:59.
                    bsvc.m_lngGetApplyInfo_pn(DateTime.Parse(m_dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00")), DateTime.Parse(
                        m_dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59")), strAPPLYDEPT, m_strHjalririaID, out ReportArr);
                }
                else
                {
                    bsvc.m_lngGetApplyInfo(DateTime.Parse(m_dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00")), DateTime.Parse(
                        m_dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59")), strAPPLYDEPT, m_strHjalririaID, out ReportArr);
                }
            }

            // With no result the list stays empty, because it was cleared at the top.
            if (ReportArr == null)
            {
                return;
            }

            // Filter binds ReportArr into the list, applying the patient-type filter.
            Filter();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // While m_blnIsQuerying is set, a click or timer tick starts no new loader thread.
            if (m_blnIsQuerying)
            {
                return;
            }
            // The thread is a background thread, so it does not keep the process alive. Its
            // reference is kept so FormClosing can wait on it.
            m_thrDataLoader = new Thread(new ThreadStart(m_mthQuery));
            m_thrDataLoader.IsBackground = true;
            m_thrDataLoader.Name = "Data Loader";
            m_thrDataLoader.Start();
        }

        private void m_mthQuery()
        {
            // The flag is set on the worker thread before marshalling, so it stays set while the
            // UI-thread call is queued.
            m_blnIsQuerying = true;
            // On the worker thread InvokeRequired is true: BeginInvoke queues this same method on
            // the UI thread and the worker ends. The load itself then runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(m_mthQuery));
                return;
            }
            try
            {
                // The timer is paused during the load so ticks do not pile up. The finally block
                // always turns it back on.
                timer1.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                AddCheckOrderListEMR();
            }
            catch (Exception ex)
            {
                // Errors are only written to the log with message and stack trace; the user sees
                // no message.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message + ex.StackTrace);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                timer1.Enabled = true;
                // The flag is cleared last, allowing the next click or tick to start a query.
                m_blnIsQuerying = false;
            }
        }

        string m_strGetTypeName(int p_intTypeId)
        {
            // Unknown type IDs return an empty string instead of throwing.
            if (m_lstTypeID.ContainsKey(p_intTypeId))
            {
                return m_lstTypeID[p_intTypeId];
            }
            else
            {
                return "";
            }
        }



        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means no stale rows of the old type stay visible while the refresh
            // runs.
            m_lsvPatient.Items.Clear();
            btRefurbish_Click(null, null);
        }


        private void BindListView(clsApplyRecord vo)
        {
            // m_strSTATUS_INT picks the image and visibility. "1" shows only when
            // m_cmdAlreadySummit is checked, "2" never shows, "3" uses image 0, "4" uses image 1
            // only when m_chkShowCancelConfirm is checked, and "5" uses image 2. Any other value
            // shows with no image (-1).
            int nImgIndex = -1;
            if (vo.m_strSTATUS_INT == "1")//提交
            {
                if (this.m_cmdAlreadySummit.Checked == false)//是否显示已提交
                {
                    return;
                }
            }
            else if (vo.m_strSTATUS_INT == "2")//删除
            {
                return;
            }
            else if (vo.m_strSTATUS_INT == "3")//未确认取消
            {
                nImgIndex = 0;
            }
            else if (vo.m_strSTATUS_INT == "4")//已经取消
            {
                if (this.m_chkShowCancelConfirm.Checked)
                {
                    nImgIndex = 1;
                }
                else
                {
                    return;
                }
            }
            else if (vo.m_strSTATUS_INT == "5")//已经取消
            {
                nImgIndex = 2;
            }

            ListViewItem item = new ListViewItem("", nImgIndex);
            item.SubItems.Add(vo.m_strApplyTitle);

            // Charge status 0 is unpaid and shown pink. Status 1 is paid. Status 2 is refunded and
            // shown only when m_chkBackCharge is checked. Any other value leaves the charge cell
            // empty.
            switch (Convert.ToInt32(vo.m_strStatus_int1))
            {
                default:
                    item.SubItems.Add("");
                    break;

                case 0://未缴费
                    // Records carrying m_strPEPATIENTID stay visible even when unpaid rows are
                    // hidden.
                    if (string.IsNullOrEmpty(vo.m_strPEPATIENTID))
                    {
                        if (m_chkShow.Checked == false)//是否显示未缴费
                        {
                            return;
                        }
                    }
                    item.SubItems.Add("未缴费");
                    item.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
                    break;

                case 1://已缴费
                    item.SubItems.Add("已缴费");
                    break;

                case 2://已退费

                    if (this.m_chkBackCharge.Checked == false)//是否显示退费
                    {
                        return;
                    }
                    item.SubItems.Add("已退费");
                    item.BackColor = m_BackColor;
                    break;
            }

            // Status colouring runs after the charge switch, so status "1" overrides the pink or
            // refund background.
            if (vo.m_strSTATUS_INT == "1")
                item.BackColor = Color.LightSteelBlue;
            else if (vo.m_strSTATUS_INT == "2")
                item.BackColor = Color.Goldenrod;


            // The sub-items follow a fixed order after title and charge: check number, name, sex,
            // age, BIH number, bed, part, diagnosis, department, doctor, apply date, charge detail
            // and source.
            item.SubItems.Add(vo.m_strCheckNO.Trim());
            item.SubItems.Add(vo.m_strName);
            item.SubItems.Add(vo.m_strSex);
            item.SubItems.Add(vo.m_strAge);
            item.SubItems.Add(vo.m_strBIHNO);
            item.SubItems.Add(vo.m_strBedNO);
            item.SubItems.Add(vo.m_strDiagnosePart);
            // Hovering shows the patient name and diagnosed part joined by a colon.
            item.ToolTipText = vo.m_strName + ":" + vo.m_strDiagnosePart;
            item.SubItems.Add(vo.m_strDiagnose);
            item.SubItems.Add(vo.m_strDepartment);
            item.SubItems.Add(vo.m_strDoctorName);
            item.SubItems.Add(vo.m_datApplyDate.ToString());
            item.SubItems.Add(vo.m_strChargeDetail.ToString().Trim());
            string laste = "";
            // Source codes 1–4 map to outpatient, inpatient, electronic record and physical exam
            // labels; any other code leaves the last column blank. Filter uses the same codes.
            switch (vo.m_objAttachRelation.m_intSysFrom)
            {
                case 1:
                    laste = "门诊";
                    break;
                case 2:
                    laste = "住院";
                    break;
                case 3:
                    laste = "电子病历";
                    break;
                case 4:
                    laste = "体检";
                    break;
            }
            item.SubItems.Add(laste);
            // The Tag holds the clsApplyRecord that the register, double-click and reply-form
            // handlers read back.
            item.Tag = vo;
            m_lsvPatient.Items.Add(item);
        }

        private void m_chkShow_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling re-runs the whole fetch rather than only rebinding ReportArr.
            AddCheckOrderListEMR();
        }

        private int m_intGetCharge(string p_strApplyID, int p_intChargeStatus)
        {
            // Status values -1 to 3 are returned unchanged, and any other value returns -1;
            // p_strApplyID is not used.
            int intCharge = -1;
            switch (p_intChargeStatus)
            {
                case -1:
                    intCharge = -1;
                    break;
                case 0:
                    intCharge = 0;
                    break;
                case 1:
                    intCharge = 1;
                    break;
                case 2:
                    intCharge = 2;
                    break;
                case 3:
                    intCharge = 3;
                    break;
            }
            return intCharge;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick goes through the same busy-flag guard as a manual query.
            m_cmdQuery_Click(null, null);
        }

        private void m_numbertime_ValueChanged(object sender, EventArgs e)
        {
            // The value is in seconds. Zero stops auto-refresh. Any other value restarts the timer
            // with value × 1000 ms, so 30 gives 30000, and counting starts over from the change.
            if (m_numbertime.Value == 0)
            {
                timer1.Stop();
            }
            else
            {
                timer1.Stop();
                timer1.Interval = Convert.ToInt32(m_numbertime.Value) * 1000;
                timer1.Start();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            int tabIndex = tabControl1.SelectedIndex;
            // Tab 0 shows the booking filters and buttons, then queries. m_chkShow stays hidden
            // when m_strNoPayVisible is "0". Other tabs hide the same set and call
            // m_cmdRefresh_Click.
            if (tabIndex == 0)//预约信息(绑定预约控件)
            {
                if (this.m_strNoPayVisible.Equals("0"))
                {
                    this.m_chkShow.Visible = false;
                }
                else
                this.m_chkShow.Visible = true;
                this.m_cmdAlreadySummit.Visible = true;
                this.m_bt1.Visible = true;
                label7.Visible = true;
                label10.Visible = true;
                this.button1.Visible = true;
                this.m_bt2.Visible = true;
                label8.Visible = true;
                this.m_bt3.Visible = true;
                label9.Visible = true;
                this.m_chkBackCharge.Visible = true;
                this.m_chkShowCancelConfirm.Visible = true;
                m_cmdQuery_Click(null, null);
            }
            else//门诊信息(绑定门诊控件)
            {
                this.m_chkShow.Visible = false;
                this.m_cmdAlreadySummit.Visible = false;
                this.m_bt1.Visible = false;
                label7.Visible = false;
                label10.Visible = false;
                this.button1.Visible = false;
                this.m_bt2.Visible = false;
                label8.Visible = false;
                this.m_bt3.Visible = false;
                label9.Visible = false;
                this.m_chkBackCharge.Visible = false;
                this.m_chkShowCancelConfirm.Visible = false;
                m_cmdRefresh_Click(null, null);
            }
        }

        private void m_cmdAlreadySummit_CheckedChanged(object sender, EventArgs e)
        {
            // IsDr is reset before the list is rebuilt.
            IsDr = false;
            AddCheckOrderListEMR();
        }

        private void Filter()
        {
            if (ReportArr == null)
            {
                return;
            }
            string strTypeID = "";
            // Patient-type text maps to the source codes used in BindListView: outpatient 1,
            // inpatient 2, physical exam 4.
            switch (this.cmbPatientType.Text)
            {
                case "门诊":
                    strTypeID = "1";
                    break;
                case "住院":
                    strTypeID = "2";
                    break;
                case "体检":
                    strTypeID = "4";
                    break;
                default:
                    break;
            }
            // Redrawing is suspended while rows are added and resumed at the end.
            m_lsvPatient.BeginUpdate();
            for (int i = 0; i < ReportArr.Length; i++)
            {

                // Blank text or "全部" shows every row. Any other text keeps only rows whose source
                // code matches. Text outside the three mapped names leaves strTypeID empty, and
                // then no row is shown.
                if (!string.IsNullOrEmpty(this.cmbPatientType.Text.Trim()) && this.cmbPatientType.Text.Trim() != "全部"
                    && strTypeID != ReportArr[i].m_objAttachRelation.m_intSysFrom.ToString() )
                {
                    continue;
                }

                BindListView(ReportArr[i]);
            }
            m_lsvPatient.EndUpdate();
        }

       

        private void m_cmdReplyForm_Click(object sender, EventArgs e)
        {
            string PACS_APP_ORDER_ID = "";
            // A selection in lsvPatient wins over m_lsvPatient. The two lists carry different Tag
            // types, clsPacsBookingOrder and clsApplyRecord.
            if (lsvPatient.SelectedItems.Count > 0)
            {
                clsPacsBookingOrder vo = (clsPacsBookingOrder)lsvPatient.SelectedItems[0].Tag;
                if (vo == null) return;
                PACS_APP_ORDER_ID = vo.m_strAPP_ORDER_ID_CHR;
            }
            else if (m_lsvPatient.SelectedItems.Count > 0)
            {
                jalmeDor.Pacs.ValueObject.clsApplyRecord vo = (jalmeDor.Pacs.ValueObject.clsApplyRecord)m_lsvPatient.SelectedItems[0].Tag;
                if (vo == null) return;
                PACS_APP_ORDER_ID = vo.m_strApplyID;
            }
            // With no application ID, a message says the patient was registered after the fact and
            // has no electronic form.
            if (!string.IsNullOrEmpty(PACS_APP_ORDER_ID))
            {
                //动态运行
                string strNewFile = Assembly.GetEntryAssembly().Location;
                // The interface assembly is looked for next to the entry executable. If the file
                // is missing the click does nothing.
                string PathString = System.IO.Path.GetDirectoryName(strNewFile) + "\\Mt.Interface.Client.dll";
                if (!System.IO.File.Exists(PathString))
                {
                    return;
                }
                Assembly assS = null;
                //动态加载调用目标程序集
                assS = Assembly.LoadFile(PathString);
                try
                {
                    // The type is created by name and m_mthOpenForm is called late-bound through
                    // dynamic. A missing type or method surfaces as an exception that is only
                    // logged.
                    Object obj = assS.CreateInstance("jalmeDor.Mt.Interface.Client.clsRisInterface");
                    dynamic dynamicObj = obj;
                    dynamicObj.m_mthOpenForm(PACS_APP_ORDER_ID);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(ex);
                }
            }
            else MessageBox.Show("该病人为补登记病人，没有电子申请单！");
            
        }

        private void m_ShowTips(string p_strTips)
        {
            try
            {
                // The active control is captured first so focus can be handed back after the tip
                // window appears at a fixed screen position. Any exception here is swallowed.
                System.Windows.Forms.Control control = base.ActiveControl;
                frmShowOverFlow fs = new frmShowOverFlow();
                fs.label1.Text = p_strTips;
                fs.BackColor = System.Drawing.Color.Yellow;
                fs.Left = 856;
                fs.Top = 668;
                fs.Show();
                control.Focus();
            }
            catch
            {
            }
        }

        private void m_bt2_Click(object sender, EventArgs e)
        {
            string strRisRightHjalririaID = ((clsControlPacsBookingManage)this.objController).m_strHjalririaID;
            // Mode 0 with empty IDs opens a blank registration under the controller's hjalriria
            // ID. No refresh follows.
            frmEnregister frmEnreg = new frmEnregister(0, "", "", strRisRightHjalririaID, true, this, "");
            frmEnreg.ShowDialog();
        }
        public void m_mthShowWarning(ListView txtBox, string strWaring)
        {
            // The 14.25-point font is created only to measure a row height for placing the
            // warning.
            float m_fltFontSize = float.Parse(Convert.ToString(14.25));
            Font m_fntContent = new Font("宋体", m_fltFontSize);
            int m_intRowHeight = m_fntContent.Height;
            frmShowWarning frmWarning = new frmShowWarning();
            frmWarning.m_GetWaring = strWaring;
            Point showWarningPnt = txtBox.Parent.PointToScreen(txtBox.Location);
            showWarningPnt.X = showWarningPnt.X + 80;
            if (txtBox.SelectedItems.Count > 0)
            {
                int m_intSelectedIndex = txtBox.SelectedItems[0].Index;
                // The offset is rowHeight × index + rowHeight/2 − 3 × rowHeight. For a row height
                // of 19 and index 5: 95 + 9 − 57 = 47 pixels below the list's top.
                int m_intOffset = m_intRowHeight * m_intSelectedIndex + m_intRowHeight / 2 - (m_intRowHeight * 3);
                showWarningPnt.Y += m_intOffset;
            }
            else
            {
                // Without a selection the warning goes at half the list's height. The X position
                // is always 80 pixels right of the list's left edge.
                showWarningPnt.Y += (txtBox.Height) / 2;
            }
            frmWarning.Location = showWarningPnt;
            frmWarning.Show();
        }

        private void cmdRepairBooking_Click(object sender, EventArgs e)
        {
            //用于单独提取补登记的权限
            clsPublic pub = new clsPublic();

            // The "补登记" right is checked for the logged-in employee. Without it a message is shown
            // and nothing opens.
            if (!pub.m_blnCheckPermission(base.LoginInfo.m_strEmpID, "补登记"))
            {
                MessageBox.Show("补登记功能需要有权限的人员才可以使用");
                return;
            }

            // Auto-refresh is off while the modal dialog is open and comes back only after it
            // closes.
            timer1.Enabled = false;
            string strRisRightHjalririaID = ((clsControlPacsBookingManage)this.objController).m_strHjalririaID;
            frmEnregister frmEnreg = new frmEnregister(0, "", "", strRisRightHjalririaID, true, this, "");
            frmEnreg.m_blnCanEditPart = true;
            // System setting "7007" for tmphjalririaid decides whether the dialog preselects the
            // work list; only the value "1" turns it on.
            string m_strApplyInformation = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7007", tmphjalririaid);
            if (m_strApplyInformation == "1")
            {
                frmEnreg.m_blnSetSelectWorkList = true;  
            }

            frmEnreg.m_chkIsWorklist.Visible = true;
            frmEnreg.ShowDialog();
            frmEnreg = null;
            timer1.Enabled = true;
        }

        /// <summary>
        /// 刷新发登记时查到的根据患者姓名身份证号或门诊号查到的患者申请单
        /// </summary>
        public void m_mthrefreshListview()
        {
            // Switches to tab 1, sets the end date to now and refreshes that tab. It then selects
            // the first application found, if any.
            this.tabControl1.SelectedIndex = 1;
            dtpEndDate.Value = DateTime.Now;
            m_cmdRefresh_Click(null, null);
            if (lsvPatient.Items.Count > 0) lsvPatient.Items[0].Selected = true;
        }

        private void frmPacsBookingManage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The timer stops first so no tick fires during closing. The current interval value is
            // handed to the controller's m_mthRepalceXML.
            timer1.Enabled = false;
            if (m_numbertime.Value.ToString().Trim() != "")
            {
                ((clsControlPacsBookingManage)this.objController).m_mthRepalceXML(m_numbertime.Value.ToString());
            }
        }

        private void m_chkBackCharge_CheckedChanged(object sender, EventArgs e)
        {
            AddCheckOrderListEMR();
        }

        private void m_cmdRevert_Click(object sender, EventArgs e)
        {
            if (this.m_lsvPatient.SelectedItems.Count < 1)
            {
                MessageBox.Show("您没有选中任何病人");
                return;
            }
            jalmeDor.Pacs.ValueObject.clsApplyRecord vo = (jalmeDor.Pacs.ValueObject.clsApplyRecord)this.m_lsvPatient.SelectedItems[0].Tag;

            if (vo != null)
            {
                DataTable dt = null;
                ((clsControlPacsBookingManage)this.objController).GetOrderBookByAPPLYID(vo.m_strApplyID.ToString(), out dt);

                DataView dv = new DataView(dt);

                if (dv.Count < 1)
                    return;
            }


        }

        private void frmPacsBookingManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_thrDataLoader != null)
            {
                // Join waits for the loader thread. That thread only queues work on the UI thread
                // and ends, so the wait is short.
                m_thrDataLoader.Join();
            }
        }

        private void frmPacsBookingManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null check lets this run safely after the timer has already been disposed and
            // cleared.
            if (timer1 != null)
            {
                timer1.Stop();
                timer1.Dispose();
                timer1 = null;
            }
        }
    }
    #endregion
}
