/*
 * Controller for the sample-receive form. It reads input from the form's controls, calls the
 * matching m_objDomain method, and writes the results back into the form's text boxes, combo boxes
 * and list views. Domain calls return a long, and the code treats a value greater than 0 as
 * success. m_objViewer must be set through Set_GUI_Apperance before any other method runs. The
 * sample stored in m_txtBarCode.Tag is the one that accept and roll-back act on. Each
 * received-list row carries its clsSampleInfo in Tag for display, roll-back and printing. The
 * fields strAppID, DeviceID and DeviceNo carry values from one accept call to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;

using System.Windows.Forms;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using Sybase.DataWindow;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.Print.Tool.Gui;
using static jalmeDor.Base.Control.ctlTextBoxItemSelected;

namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    /// <summary>
    /// 用 途：clsCtl_SampleReceive
    /// </summary>
    public class clsCtl_SampleReceive : clsController_Base
    {
        /// <summary>
        /// Viewer属性
        /// </summary>
        private frmSampleReceive m_objViewer;

        /// <summary>
        /// Every query and update in this controller goes through this object, which the
        /// constructor creates.
        /// </summary>
        private clsDcl_SampleReceive m_objDomain;

        /// <summary>
        /// 获得系统时间
        /// </summary>
        private clsGetCurrentTime objCommon;

        /// <summary>
        /// 设置GUI外观。
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">引用GUI(Viewer)的指针。</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Every other method dereferences m_objViewer, so this cast must happen first. A form
            // of another type throws InvalidCastException here.
            m_objViewer = (frmSampleReceive)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 申请单主键
        /// </summary>
        private string strAppID = null;
        /// <summary>
        /// 仪器ID，如果有自动编号，将会第一次取出
        /// </summary>
        private string DeviceID = null;
        /// <summary>
        /// 仪器编号
        /// </summary>
        private string DeviceNo = null;

        /// <summary>
        /// 构造函数.
        /// </summary>
        public clsCtl_SampleReceive()
        {
            m_objDomain = new clsDcl_SampleReceive();
            objCommon = new clsGetCurrentTime();
        }

        /// <summary>
        /// 通过扫描的条码查询标本信息
        /// </summary>
        public void m_mthQuerySampleInfoByBarcode()
        {
            // The scanned text is trimmed first. A blank scan returns at once and leaves the form
            // untouched.
            string p_strSampleBarcode = m_objViewer.m_txtBarCode.Text.Trim();
            if (string.IsNullOrEmpty(p_strSampleBarcode))
            {
                return;
            }

            List<clsSampleInfo> p_lstSampleInfo = null;
            long intRes = 0;
            // The result counts as found only when the code is positive and the list is not null.
            // A positive code with an empty list changes nothing on the form.
            intRes = m_objDomain.m_lngQuerySampleInfoByBarcode(p_strSampleBarcode, out p_lstSampleInfo);
            if (intRes > 0 && p_lstSampleInfo != null)
            {
                // With several matches, each sample is appended to the received list, and
                // m_mthLoadListView skips duplicates. No detail fields are loaded and
                // m_txtBarCode.Tag is not changed, so accept still acts on the previously loaded
                // sample.
                if (p_lstSampleInfo.Count > 1)
                {
                    foreach (clsSampleInfo objSampleInfo in p_lstSampleInfo)
                    {
                        m_mthLoadListView(objSampleInfo);
                    }
                }
                else
                {
                    // With exactly one match, the details are shown and focus moves to the receive
                    // button. The sample is stored in Tag, where m_mthAcceptSample() and
                    // m_mthSampleBack() read it.
                    foreach (clsSampleInfo objSampleInfo in p_lstSampleInfo)
                    {
                        m_mthLoadSampleInfo(objSampleInfo);
                        this.m_objViewer.m_btnReceiveSample.Focus();
                        this.m_objViewer.m_txtBarCode.Tag = objSampleInfo;

                    }
                }


            }
            else
            {
                // On no match or a failed query, the box is cleared and refocused so the next scan
                // starts clean.
                m_objViewer.m_txtBarCode.Text = "";
                m_objViewer.m_txtBarCode.Focus();
            }

        }

        /// <summary>
        /// 通过扫描的条码查询标本信息
        /// </summary>
        public void m_mthQuerySampleInfoByBarcode(string p_strBarcode)
        {
            // Unlike the parameterless overload, this one does not trim the barcode.
            if (string.IsNullOrEmpty(p_strBarcode))
            {
                return;
            }

            List<clsSampleInfo> p_lstSampleInfo = null;
            long intRes = 0;
            intRes = m_objDomain.m_lngQuerySampleInfoByBarcode(p_strBarcode, out p_lstSampleInfo);
            if (intRes > 0 && p_lstSampleInfo != null)
            {
                // Every returned sample overwrites m_txtSampleBarcode.Tag, so with several matches
                // the last one wins. Nothing is shown in the detail fields.
                foreach (clsSampleInfo objSampleInfo in p_lstSampleInfo)
                {
                    this.m_objViewer.m_btnConfim.Focus();
                    this.m_objViewer.m_txtSampleBarcode.Tag = objSampleInfo;

                }

            }
            else
            {
                // On failure, the sample barcode box is cleared and refocused for another scan.
                m_objViewer.m_txtSampleBarcode.Text = "";
                m_objViewer.m_txtSampleBarcode.Focus();
            }

        }

        /// <summary>
        /// 标本核收查询
        /// </summary>
        public void m_mthQueryAcceptSampleInfo()
        {
            clsLISApplicationSchVO objLISApplicationSchVO = new clsLISApplicationSchVO();
            // The range covers whole days: midnight of the From date through 23:59:59 of the To
            // date, whatever times the pickers hold.
            objLISApplicationSchVO.m_strConfirmedDateBegin = m_objViewer.m_dtpDatFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            objLISApplicationSchVO.m_strConfirmedDateEnd = m_objViewer.m_dtpDatTo.Value.ToString("yyyy-MM-dd 23:59:59");
            // Setting "1203" gives the card number length for this hjalriria. Shorter entries are
            // left-padded with zeros, e.g. length 10 turns "12345" into "0000012345". A null
            // setting converts to 0, so no padding is applied.
            int length = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1203", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            // The padded card number is written back into the text box, so the user sees the same
            // value that is searched.
            string strPatientCardNO = this.m_objViewer.m_txtPatientCardID.Text.Trim();
            if (!string.IsNullOrEmpty(strPatientCardNO))
            {
                if (strPatientCardNO.Length < length)
                {
                    m_objViewer.m_txtPatientCardID.Text = strPatientCardNO.PadLeft(length, '0');
                }
                else
                {
                    m_objViewer.m_txtPatientCardID.Text = strPatientCardNO;
                }
            }
            // The criteria come from the text boxes as they stand. Empty boxes pass empty strings.
            objLISApplicationSchVO.m_strPatientCardNO = this.m_objViewer.m_txtPatientCardID.Text;
            objLISApplicationSchVO.m_strPatientName = this.m_objViewer.m_txtPatientNameForSearch.Text;
            objLISApplicationSchVO.m_strPatientCheckNO = this.m_objViewer.m_txtBarCodeForSearch.Text;
            objLISApplicationSchVO.m_strAcceptDoctorID = m_objViewer.m_txtQryReceiveEmp.SelectedValue;
            // Both combo values rely on a bound selection. Choosing the inserted 全部 row passes an
            // empty string.
            objLISApplicationSchVO.m_strAppCategory = m_objViewer.cboCheckCategory.SelectedValue.ToString();
            objLISApplicationSchVO.m_strSampleTypeID = m_objViewer.m_cboQrySampleType.SelectedValue.ToString();
            long intRes = 0;
            clsSampleInfo[] lssSampleInfo = null;
            // Results are appended without clearing the list first, so repeated searches add to
            // it. Rows whose barcode is already listed are skipped.
            intRes = m_objDomain.m_lngQueryAcceptSampleInfo(objLISApplicationSchVO, out lssSampleInfo);
            if (intRes > 0 && lssSampleInfo != null)
            {
                if (lssSampleInfo.Length > 0)
                {
                    for (int i = 0; i < lssSampleInfo.Length; i++)
                    {
                        m_mthLoadListView(lssSampleInfo[i]);
                    }
                }

            }

        }

        /// <summary>
        /// 将查询的信息添加到列表框中
        /// </summary>
        /// <param name="p_objSampleInfo"></param>
        public void m_mthLoadListView(clsSampleInfo p_objSampleInfo)
        {
            //如果列表中重复，不添加
            if (this.m_objViewer.m_lsvReceiveSampleList.Items.Count > 0)
            {
                // Duplicates are found by comparing the first column, the barcode, against each
                // existing row in turn.
                for (int i = 0; i < this.m_objViewer.m_lsvReceiveSampleList.Items.Count; i++)
                {
                    if (m_objViewer.m_lsvReceiveSampleList.Items[i].SubItems[0].Text.ToString() == p_objSampleInfo.m_strBarcode)
                    {
                        return;
                    }
                }
            }
            // Column order is barcode, patient name, sample type, check content, patient type,
            // accept date, emergency, special, acceptor. The duplicate check depends on the
            // barcode staying in column 0.
            ListViewItem item = new ListViewItem(p_objSampleInfo.m_strBarcode);
            item.SubItems.Add(p_objSampleInfo.m_strPatientName);
            item.SubItems.Add(p_objSampleInfo.m_strSampleType);
            item.SubItems.Add(p_objSampleInfo.m_strCheckContent);
            // An unknown patient type still adds an empty cell, so the later columns keep their
            // positions.
            switch (p_objSampleInfo.m_enuPatientType)
            {
                case LisPatientType.Inpatient:
                    item.SubItems.Add("住院");
                    break;

                case LisPatientType.Outpatient:
                    item.SubItems.Add("门诊");
                    break;

                case LisPatientType.PEpatient:
                    item.SubItems.Add("体检");
                    break;

                default:
                    item.SubItems.Add("");
                    break;
            }
            item.SubItems.Add(p_objSampleInfo.m_strAcceptDate);
            // An emergency flag of "1" marks the cell 是 and colours the whole row red. Any other
            // value gives black text.
            if (p_objSampleInfo.m_strIsEmergency == "1")
            {
                item.SubItems.Add("是");
                item.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                item.SubItems.Add("");
                item.ForeColor = System.Drawing.Color.Black;
            }
            if (p_objSampleInfo.m_strIsSpecial == "1")
            {
                item.SubItems.Add("是");
            }
            else
            {
                item.SubItems.Add("");
            }

            item.SubItems.Add(p_objSampleInfo.m_strAcceptName);
            // m_mthShowLsvSampleInfo, m_mthSampleBack and m_mthReport cast this Tag back to
            // clsSampleInfo.
            item.Tag = p_objSampleInfo;
            m_objViewer.m_lsvReceiveSampleList.Items.Add(item);
        }

        /// <summary>
        /// 查询系统中所有科室对应的项目类型
        /// </summary>
        public void m_mthGetAllCheckCategory()
        {
            long intRes = 0;
            DataTable dataTable = null;
            intRes = m_objDomain.m_lngGetAllCheckCategory(out dataTable);
            // On failure the combo box stays unbound.
            if (intRes > 0)
            {
                // A 全部 row with an empty id is put at position 0, so it is the first entry shown.
                DataRow row = dataTable.NewRow();
                row["check_category_id_chr"] = "";
                row["check_category_desc_vchr"] = "全部";

                dataTable.Rows.InsertAt(row, 0);
                // ValueMember and DisplayMember are set before DataSource, so the binding picks up
                // both column names.
                this.m_objViewer.cboCheckCategory.ValueMember = "check_category_id_chr";
                this.m_objViewer.cboCheckCategory.DisplayMember = "check_category_desc_vchr";
                this.m_objViewer.cboCheckCategory.DataSource = dataTable;
            }
        }

        /// <summary>
        /// 查询所有标本类型
        /// </summary>
        public void m_mthGetAllSampleType()
        {
            long intRes = 0;
            DataTable dataTable = null;
            intRes = m_objDomain.m_lngGetAllSampleType(out dataTable);
            if (intRes > 0)
            {
                // Same pattern as the check-category combo: a 全部 row with an empty id goes first.
                DataRow row = dataTable.NewRow();
                row["sample_type_id_chr"] = "";
                row["sample_type_desc_vchr"] = "全部";

                dataTable.Rows.InsertAt(row, 0);

                m_objViewer.m_cboQrySampleType.DisplayMember = "sample_type_desc_vchr";
                m_objViewer.m_cboQrySampleType.ValueMember = "sample_type_id_chr";
                m_objViewer.m_cboQrySampleType.DataSource = dataTable;
            }
        }

        /// <summary>
        /// 核收确认
        /// </summary>
        public void m_mthAcceptSample()
        {
            // Acts only on the sample last stored in Tag by a barcode scan or m_mthLoadSampleInfo.
            // Without one, nothing happens.
            clsSampleInfo objSampleInfo = (clsSampleInfo)(m_objViewer.m_txtBarCode.Tag);
            if (objSampleInfo == null) { return; }
            long intRes = 0;
            LisSampleStatus sampleStatus = LisSampleStatus.InitialStatus;
            LisReportStatus reStatus = LisReportStatus.InitialStatus;
            bool blnCharged = false;
            // Besides the statuses, this call fills the strAppID field, which the check-number
            // step below reads later in the same call.
            intRes = m_objDomain.m_QuerySampleStatus(objSampleInfo.m_strSampleID, out sampleStatus, out reStatus, out blnCharged, out strAppID);
            //指定医院不校验收费状态
            if (!(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LorleNo || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraveNo))
            {
                // For every hjalriria other than LorleNo and DraveNo, an uncharged sample stops
                // here with a message.
                if (!blnCharged)
                {
                    m_mthShowMessage("该标本未收费");
                    return;
                }
            }

            // The checks run in order: charge, then already received or further along, then rolled
            // back, then not yet collected. Only samples that pass all four reach the update.
            if (sampleStatus == LisSampleStatus.Acceptance ||
                sampleStatus == LisSampleStatus.ProcessingResult ||
                sampleStatus == LisSampleStatus.Commited)
            {
                m_mthShowMessage("该标本已核收");
                return;
            }
            if (sampleStatus == LisSampleStatus.SampleRollBack)
            {
                m_mthShowMessage("该标本已回退或已作废");
                return;
            }
            if (sampleStatus == LisSampleStatus.InitialStatus)
            {
                m_mthShowMessage("该标本尚未采集，请先采集");
                return;
            }

            intRes = 0;
            // The receive time comes from the picker and keeps seconds.
            string strReceiveDate = this.m_objViewer.m_dtpReceiveDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
           
            // Records the receive time, the receiving doctor's id and the sample's source item
            // ids. The result decides both the check-number step and the list update.
            intRes = m_objDomain.m_lngUpdateAccept(objSampleInfo.m_strSampleID, strReceiveDate, m_objViewer.m_strReceiveDoctorID, objSampleInfo.m_strSourceitemidArr);

            // 待测申请单ID不为空
            if (!string.IsNullOrEmpty(m_objViewer.txtCheckNo.Text) && !string.IsNullOrEmpty(strAppID) && intRes > 0)
            {
                // A check number splits into a two-character device number and the remaining
                // sequence part. For example, "0100123" gives "01" and "00123", so at least three
                // characters are needed.
                string checkNo = this.m_objViewer.txtCheckNo.Text.Trim();
                if (checkNo.Length > 2)
                {
                    string strDefaultId = null;
                    long lngRes = 0;

                    // 缓存的前一个主机编号为空，或，主机编号改变，则获取本次查询
                    if (DeviceNo != checkNo.Substring(0, 2) || string.IsNullOrEmpty(DeviceID))
                    {
                        this.DeviceNo = checkNo.Substring(0, 2);
                        lngRes = m_objDomain.m_lngQueryAppID(this.DeviceNo, checkNo.Substring(2), out this.DeviceID, out strDefaultId);
                    }
                    // lngRes is not checked. The check number is advanced and the list updated
                    // whatever this returns.
                    lngRes = m_objDomain.m_lngUpdateCheckNO(strAppID, DeviceID, checkNo.Substring(2), strDefaultId, this.m_objViewer.txtCheckNo.Text.Trim());

                    string nextNo = null;
                    // Prepares the next check number for the following sample. For example,
                    // "0100123" becomes "0100124".
                    m_mthGetNextID(checkNo, out nextNo);
                    this.m_objViewer.txtCheckNo.Text = nextNo;
                }
            }

            // intRes still holds the m_lngUpdateAccept result here, because the check-number calls
            // write to lngRes.
            if (intRes > 0)
            {
                // The in-memory sample is updated so the list row shows the new acceptor and time.
                // An already listed barcode is skipped, not refreshed.
                objSampleInfo.m_strAcceptor_id_chr = m_objViewer.m_strReceiveDoctorID;
                objSampleInfo.m_strAcceptName = m_objViewer.m_strReceiveDoctorName;
                objSampleInfo.m_strAcceptDate = strReceiveDate;
                m_mthLoadListView(objSampleInfo);
            }

        }

        /// <summary>
        /// 根据条码ID获得下一个条码
        /// </summary>
        /// <param name="p_strSampleID"></param>
        /// <param name="p_strNextID"></param>
        public void m_mthGetNextID(string p_strSampleID, out string p_strNextID)
        {
            // Keeps the first two characters, and then any first run of letters, and increments
            // the digits after them. For example, "01AB0099" gives head "01", letters "AB" and
            // digits "0099", so the result is "01AB0100".
            p_strNextID = null;
            // 带有字母的并且编号相同的
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[a-zA-Z]+");
            System.Text.RegularExpressions.Match m = r.Match(p_strSampleID);
            string s = null;
            // Substring throws for input shorter than two characters. m_mthAcceptSample() only
            // calls this with more than two.
            string strHead = p_strSampleID.Substring(0, 2);
            if (m.Success)
            {
                // The digit part is taken from just after the first letter run, so any text before
                // that run other than the two-character head is dropped.
                int index = p_strSampleID.IndexOf(m.Value);
                s = p_strSampleID.Substring(index + m.Length);
            }
            // 如果未检测到，则全部是数字
            else
            {
                // With no letters, m.Value is empty. For example, "0100123" gives "01" + "" +
                // "00124".
                s = p_strSampleID.Substring(2);
            }
            int intSampleIDNum = 0;
            int intIdLength = s.Length;
            // If the digit part does not parse, because it holds non-digits or exceeds int range,
            // the number stays 0 and the result has a zeroed tail.
            if (int.TryParse(s, out intSampleIDNum))
            {
                intSampleIDNum++;
            }
            s = intSampleIDNum.ToString();
            // Zero padding keeps the original width. A carry is not truncated: for example, "0199"
            // becomes "01100".
            if (s.Length < intIdLength)
            {
                s = s.PadLeft(intIdLength, '0');
            }
            p_strNextID = strHead + m.Value + s;
        }

        /// <summary>
        /// 核收确认
        /// </summary>
        public void m_mthAcceptSample(clsSampleInfo p_objSampleInfo)
        {
            // Overload used for the inventory list. It applies the same charge and status checks,
            // but the application id stays local and no check number is handled.
            if (p_objSampleInfo == null) { return; }
            long intRes = 0;
            LisSampleStatus sampleStatus = LisSampleStatus.InitialStatus;
            LisReportStatus reStatus = LisReportStatus.InitialStatus;
            bool blnCharged = false;
            string appId = null;
            intRes = m_objDomain.m_QuerySampleStatus(p_objSampleInfo.m_strSampleID, out sampleStatus, out reStatus, out blnCharged, out appId);
            //指定医院不校验收费状态
            if (!(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LorleNo || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraveNo))
            {
                if (!blnCharged)
                {
                    m_mthShowMessage("该标本未收费");
                    return;
                }
            }
            if (sampleStatus == LisSampleStatus.Acceptance ||
                sampleStatus == LisSampleStatus.ProcessingResult ||
                sampleStatus == LisSampleStatus.Commited)
            {
                m_mthShowMessage("该标本已核收");
                return;
            }
            if (sampleStatus == LisSampleStatus.SampleRollBack)
            {
                m_mthShowMessage("该标本已回退或已作废");
                return;
            }
            if (sampleStatus == LisSampleStatus.InitialStatus)
            {
                m_mthShowMessage("该标本尚未采集，请先采集");
                return;
            }

            intRes = 0;
            string strReceiveDate = this.m_objViewer.m_dtpReceiveDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
            intRes = m_objDomain.m_lngUpdateAccept(p_objSampleInfo.m_strSampleID, strReceiveDate, m_objViewer.m_strReceiveDoctorID, p_objSampleInfo.m_strSourceitemidArr);
            // Stops here if the accept update fails, so the inventory status is not changed.
            if (intRes <= 0)
            {
                return;
            }

            // The Tag is the request barcode stored by m_mthQueyInventoryBarcodeInfo() when its
            // query returned rows. Otherwise it may be null or left over from an earlier request.
            string reqID = ((System.Windows.Forms.TextBox)(this.m_objViewer.m_txtInvenBarcode)).Tag as string;
            intRes = m_objDomain.m_lngUpdateStatus(p_objSampleInfo.m_strBarcode, reqID);

            // Only after the status update succeeds are the sample's accept fields set and its
            // inventory icon switched.
            if (intRes > 0)
            {
                p_objSampleInfo.m_strAcceptor_id_chr = m_objViewer.m_strReceiveDoctorID;
                p_objSampleInfo.m_strAcceptName = m_objViewer.m_strReceiveDoctorName;
                p_objSampleInfo.m_strAcceptDate = strReceiveDate;
                for (int i = 0; i < m_objViewer.m_lstSampleBarcode.Items.Count; i++)
                {
                    // The match relies on the text format built in
                    // m_mthQueyInventoryBarcodeInfo(): barcode, CRLF, patient name. Image index 1
                    // is the same index used there for status "1".
                    if (m_objViewer.m_lstSampleBarcode.Items[i].Text == p_objSampleInfo.m_strBarcode + "\r\n" + p_objSampleInfo.m_strPatientName) 
                    {
                        m_objViewer.m_lstSampleBarcode.Items[i].ImageIndex = 1;
                    }
                }
            }

        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="p_strMessage"></param>
        public void m_mthShowMessage(string p_strMessage)
        {
            // All accept-related prompts use this single OK box with the 标本核收提示 caption.
            MessageBox.Show(p_strMessage, "标本核收提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Undoes the receipt of the sample in m_txtBarCode.Tag and removes its rows from the
        /// received list.
        /// </summary>
        public void m_mthSampleBack()
        {
            clsSampleInfo p_objSampleInfo = (clsSampleInfo)(m_objViewer.m_txtBarCode.Tag);
            if (p_objSampleInfo == null) { return; }
            long intRes = 0;
            LisSampleStatus sampleStatus = LisSampleStatus.InitialStatus;
            LisReportStatus reStatus = LisReportStatus.InitialStatus;
            bool blnCharged = false;
            // This four-output overload does not return an application id, so strAppID keeps its
            // value.
            intRes = m_objDomain.m_QuerySampleStatus(p_objSampleInfo.m_strSampleID, out sampleStatus, out reStatus, out blnCharged);
            // Only samples in Acceptance can be undone. SampleRollBack gets a message; every other
            // status returns silently.
            if (sampleStatus != LisSampleStatus.Acceptance)
            {
                if (sampleStatus == LisSampleStatus.SampleRollBack)
                {
                    MessageBox.Show("该标本已回退", "回退标本提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    return;
                }
            }
            // Once the report is being processed, committed or rolled back, the sample counts as
            // having results and cannot be undone.
            if (reStatus == LisReportStatus.ProcessingResult || reStatus == LisReportStatus.Commited ||
                reStatus == LisReportStatus.SampleRollBack)
            {
                MessageBox.Show("该标本已有结果，不能回退", "回退标本提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Source item ids are passed only for inpatients. Outpatient and physical-exam samples
            // pass null.
            intRes = m_objDomain.m_lngSampleBack(p_objSampleInfo.m_strSampleID, m_objViewer.m_strReceiveDoctorID, p_objSampleInfo.m_enuPatientType == LisPatientType.Inpatient ? p_objSampleInfo.m_strSourceitemidArr : null);
            if (intRes > 0)
            {
                // Rows are matched by sample id, not barcode, and matching rows are removed from
                // the received list.
                for (int i = 0; i < m_objViewer.m_lsvReceiveSampleList.Items.Count; i++)
                {
                    clsSampleInfo objSampleInfo = ((clsSampleInfo)(m_objViewer.m_lsvReceiveSampleList.Items[i].Tag));
                    if (objSampleInfo.m_strSampleID == p_objSampleInfo.m_strSampleID)
                    {
                        m_objViewer.m_lsvReceiveSampleList.Items[i].Remove();
                    }
                }
            }else MessageBox.Show("回退失败！请联系管理员查看系统操作日志。");
        }

        /// <summary>
        /// 鼠标单击后，显示标本信息
        /// </summary>
        public void m_mthShowLsvSampleInfo()
        {
            // Runs only when a row is selected, and uses the first selected row.
            if (m_objViewer.m_lsvReceiveSampleList.SelectedItems.Count <= 0)
            {
                return;
            }
            clsSampleInfo objSampleInfo = (clsSampleInfo)(m_objViewer.m_lsvReceiveSampleList.SelectedItems[0].Tag);

            long intRes = 0;
            string strPaystatus = null;
            // The charge status is fetched again from the domain and copied onto the sample, so
            // the charge box shows it after loading.
            intRes = m_objDomain.m_lngQueryCharge(objSampleInfo.m_strSampleID, out strPaystatus);

            string strCheckNo = null;
            intRes = m_objDomain.m_lngQueryChekNo(objSampleInfo.m_strSampleID, out strCheckNo);
            // Shows the stored check number in txtCheckNo, where the next accept reads it.
            this.m_objViewer.txtCheckNo.Text = strCheckNo.ToString();
            
            objSampleInfo.m_strPayStatus = strPaystatus;
            m_mthLoadSampleInfo(objSampleInfo);
        }

        /// <summary>
        /// 加载标本信息
        /// </summary>
        public void m_mthLoadSampleInfo(clsSampleInfo objSampleInfo)
        {
            // This initial value is overwritten by whichever branch below runs.
            DateTime dtmNow = System.DateTime.Now;
            this.m_objViewer.m_txtBarCode.Text = objSampleInfo.m_strBarcode;
            this.m_objViewer.m_txtPatientCardID.Text = objSampleInfo.m_strPatientCard;
            this.m_objViewer.m_txtPatientName.Text = objSampleInfo.m_strPatientName;
            // With no accept date, the time comes from objCommon. Otherwise the stored string is
            // parsed with the current culture.
            if (string.IsNullOrEmpty(objSampleInfo.m_strAcceptDate))
            {
                dtmNow = objCommon.m_dtmDateTimeNow();
            }
            else
            {
                dtmNow = DateTime.Parse(objSampleInfo.m_strAcceptDate);
            }
            m_objViewer.m_dtpReceiveDat.Value = dtmNow;
            // An unrecognised patient type leaves the previous text in the box.
            switch (objSampleInfo.m_enuPatientType)
            {
                case LisPatientType.Inpatient:
                    m_objViewer.m_txtPatientType.Text = "住院";
                    break;
                case LisPatientType.Outpatient:
                    m_objViewer.m_txtPatientType.Text = "门诊";
                    break;
                case LisPatientType.PEpatient:
                    m_objViewer.m_txtPatientType.Text = "体检";
                    break;
                default:
                    break;
            }
            // A sample not yet received shows the logged-in receiver's name instead.
            if (string.IsNullOrEmpty(objSampleInfo.m_strAcceptName))
            {
                this.m_objViewer.m_txtReceiveEmp.Text = this.m_objViewer.m_strReceiveDoctorName;
            }
            else
            {
                this.m_objViewer.m_txtReceiveEmp.Text = objSampleInfo.m_strAcceptName;
            }
            // Pay status "0" is uncharged, "1" charged and "2" refunded. Other values leave the
            // previous text.
            switch (objSampleInfo.m_strPayStatus)
            {
                case "0":
                    m_objViewer.m_txtChargeState.Text = "未收费";
                    break;
                case "1":
                    m_objViewer.m_txtChargeState.Text = "已收费";
                    break;
                case "2":
                    m_objViewer.m_txtChargeState.Text = "已退费";
                    break;
                default:
                    break;
            }
            m_objViewer.m_txtSampleType.Text = objSampleInfo.m_strSampleType;
            m_objViewer.m_txtFlagEmergency.Text = objSampleInfo.m_strIsEmergency == "1" ? "急诊" : "";
            m_objViewer.m_txtFlagSepcial.Text = objSampleInfo.m_strIsSpecial == "1" ? "是" : "";
            m_objViewer.m_txtCheckContent.Text = objSampleInfo.m_strCheckContent;
            // Storing the sample in Tag last makes it the target of the next accept or roll-back.
            m_objViewer.m_txtBarCode.Tag = objSampleInfo;

        }

        /// <summary>
        /// 报表打印
        /// </summary>
        public void m_mthReport()
        {
            //将查询出来的列表批量打印
            if (m_objViewer.m_lsvReceiveSampleList.Items.Count > 0)
            {
                // Builds the print data from the DataWindow object t_lis_samplereceive in the
                // "lis" library. The three Modify calls fill header texts with the date range and
                // category.
                DataStore dataStore = new DataStore();
                dataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
                dataStore.DataWindowObject = "t_lis_samplereceive";
                dataStore.Modify("t_datefrom.text = '" + m_objViewer.m_dtpDatFrom.Value.ToString("yyyy-MM-dd") + "'");

                dataStore.Modify("t_dateto.text = '" + m_objViewer.m_dtpDatTo.Value.ToString("yyyy-MM-dd") + "'");
                dataStore.Modify("t_category.text = '" + m_objViewer.cboCheckCategory.Text + "'");
                int rowCount = 0;
                // Each list row becomes one report row. InsertRow(0) appends after the last row,
                // and num_int gets the zero-based list index.
                for (int i = 0; i < m_objViewer.m_lsvReceiveSampleList.Items.Count; i++)
                {
                    clsSampleInfo objSampleInfo = (clsSampleInfo)(m_objViewer.m_lsvReceiveSampleList.Items[i].Tag);
                    rowCount = dataStore.InsertRow(0);
                    dataStore.SetItemDouble(rowCount, "num_int", Convert.ToDouble(i));

                    dataStore.SetItemString(rowCount, "barcode_vchr", objSampleInfo.m_strBarcode);
                    dataStore.SetItemString(rowCount, "patientcardid_chr", objSampleInfo.m_strPatientCard);

                    dataStore.SetItemString(rowCount, "patient_inhjalririano_chr", objSampleInfo.m_strInHjalririaNO);
                    dataStore.SetItemString(rowCount, "patient_name_vchr", objSampleInfo.m_strPatientName);
                    dataStore.SetItemString(rowCount, "sex_chr", objSampleInfo.m_strSex);
                    dataStore.SetItemString(rowCount, "age_chr", objSampleInfo.m_strAge);
                    dataStore.SetItemString(rowCount, "check_content_vchr", objSampleInfo.m_strCheckContent);
                    // Convert.ToDateTime turns a null accept date into DateTime.MinValue. The
                    // printed form keeps month, day and time, not the year.
                    DateTime dat = Convert.ToDateTime(objSampleInfo.m_strAcceptDate);
                    dataStore.SetItemString(rowCount, "accept_dat", dat.ToString("MM/dd HH:mm:ss"));


                }
                // The print dialog is modal, so this call returns only after it closes.
                frmPrintDialog frm = new frmPrintDialog(dataStore);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 急诊申请
        /// </summary>
        public void m_mthAppEmergency()
        {
            long intRes = 0;
            System.Data.DataTable dtbTable = null;
            // Shows the notice only when the query succeeds and returns at least one row.
            intRes = m_objDomain.m_lngAppEmergency(out dtbTable);
            if (intRes > 0 && dtbTable != null && dtbTable.Rows.Count > 0)
            {
                m_mthShowMessage("有急诊申请单，请尽快核收");
            }

        }

        /// <summary>
        /// 清空信息
        /// </summary>
        public void m_mthClearAll()
        {
            // Clearing the Tag means accept and roll-back do nothing until another sample is
            // loaded.
            this.m_objViewer.m_txtBarCode.Clear();
            this.m_objViewer.m_txtBarCode.Tag = null;
            this.m_objViewer.m_txtCheckContent.Clear();
            // The receiver search filter is also cleared. The card number and receive date are
            // not.
            this.m_objViewer.m_txtQryReceiveEmp.Clear();
            this.m_objViewer.m_txtSampleType.Clear();
            this.m_objViewer.m_txtFlagEmergency.Clear();
            this.m_objViewer.m_txtFlagSepcial.Clear();
            this.m_objViewer.m_txtPatientType.Clear();
            this.m_objViewer.m_txtChargeState.Clear();
            this.m_objViewer.m_txtPatientName.Clear();
            // The receiver box is reset to the logged-in receiver's name.
            m_objViewer.m_txtReceiveEmp.Text = this.m_objViewer.m_strReceiveDoctorName;
        }

        public void m_mthGetAllEmployee()
        {
            long intRes = 0;
            DataTable dataTable = null;
            intRes = m_objDomain.m_lngGetAllEmployee(out dataTable);
            if (intRes > 0 && dataTable != null)
            {
                // The employee id column is given width 0, so only the name and staff number are
                // visible. Selection returns empid_chr through ValueMember.
                m_objViewer.m_txtQryReceiveEmp.Columns.AddRange(new[] { new TextBoxFilterColumn("empid_chr", "员工ID", 0), new TextBoxFilterColumn("lastname_vchr", "员工名称", 120), new TextBoxFilterColumn("empno_chr", "员工工号", 120) });
                m_objViewer.m_txtQryReceiveEmp.DisplayMember = "lastname_vchr";
                m_objViewer.m_txtQryReceiveEmp.ValueMember = "empid_chr";
                m_objViewer.m_txtQryReceiveEmp.DataSource = dataTable;
            }
        }

        /// <summary>
        /// 查询待核收的标本
        /// </summary>
        public void m_mthQueyInventoryBarcodeInfo()
        {
            // The inventory list is cleared before the empty check, so a blank request barcode
            // leaves it empty.
            m_objViewer.m_lstSampleBarcode.Items.Clear();
            string reqBarcode = ((System.Windows.Forms.TextBox)(this.m_objViewer.m_txtInvenBarcode)).Text;
            if (string.IsNullOrEmpty(reqBarcode))
            {
                return;
            }
            DataTable p_dtbResult = null;
            // intRes is not checked. Only a non-null table with rows fills the list.
            long intRes = m_objDomain.m_lngQueyInventoryBarcodeInfo(reqBarcode, out p_dtbResult);
            if (p_dtbResult!=null && p_dtbResult.Rows.Count>0)
            {
                ((System.Windows.Forms.TextBox)(this.m_objViewer.m_txtInvenBarcode)).Tag = reqBarcode;
                // One tile per row. The clsSampleInfo holds only barcode and patient name, which
                // is enough for the text matching in m_mthAcceptSample(clsSampleInfo).
                foreach (DataRow row in p_dtbResult.Rows)
                {
                    clsSampleInfo objSampleInfo = new clsSampleInfo();
                    objSampleInfo.m_strBarcode = row["sample_barcode_vchr"].ToString();
                    objSampleInfo.m_strPatientName = row["patient_name_vchr"].ToString();
                    ListViewItem item = new ListViewItem();
                    // Status "1" shows image 1, the same icon set after a successful accept. Any
                    // other status shows image 0.
                    if (row["status_int"].ToString().Trim() == "1")
                    {
                        item.ImageIndex = 1;
                    }
                    else
                    {
                        item.ImageIndex = 0;
                    }
                    // This barcode-CRLF-name text is the key m_mthAcceptSample(clsSampleInfo)
                    // compares against, so both must stay in step.
                    item.Text = objSampleInfo.m_strBarcode + "\r\n" + objSampleInfo.m_strPatientName;
                    item.Tag = objSampleInfo;
                    m_objViewer.m_lstSampleBarcode.Items.Add(item);
                }

            }
        }
    }

}
