using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声工作站控制器 (深圳版): the controller's state and the members that its other parts and the form call but no
    /// part holds (their meaning taken from those calls; several follow the same-named methods of the NoCaptor
    /// workstation's controller, 351 clsCtlBultrasoundWorkStation).
    /// </summary>
    public partial class clsCtlBultrasoundWorkStation_SZ
    {
        #region 状态
        /// <summary>"Add": the next save creates a report; "Edit": it modifies m_objViewer.m_strReportID</summary>
        private string m_strAddOrEdit = "Add";
        /// <summary>true while a request (申请单) is being registered</summary>
        private bool m_blnApply;
        /// <summary>当前超声号/申请号</summary>
        private string m_strPathologyID = string.Empty;
        private List<string> m_lstApplyID = new List<string>();
        private List<string> m_lstRptPath = new List<string>();
        /// <summary>打印图像: key (image key) to file</summary>
        private Dictionary<string, string> lstPath = new Dictionary<string, string>();
        /// <summary>插入采集图像(类型0)的位置</summary>
        internal int m_intDocImgIndex;
        private string _strExecDeptID = string.Empty;
        /// <summary>采集卡类型 (XmlConfig\SpecialSetting.xml BUltraSoundCaptureCardType)</summary>
        internal string m_strCaptureCardType = string.Empty;
        private static readonly string XMLFile = Application.StartupPath + "\\XmlConfig\\SpecialSetting.xml";
        internal DateTime finishDate = DateTime.Now;

        #region 打印
        internal clsUltraSoundReport m_objPrintReport;
        internal List<clsRISImageInfo> m_lstPrintImageInfo;
        internal int m_intTotalPrintPages = 1;
        internal int m_intCurrentPrintPage;
        #endregion

        public string m_StrAddOrEdit
        {
            get { return m_strAddOrEdit; }
            set { m_strAddOrEdit = value; }
        }
        #endregion

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmBultrasoundWorkStation_SZ)frmMDI_Child_Base_in;
            m_objDomain = new clsDomain_BultrasoundWorkStation();
            m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            m_objViewer.m_strHjalririaID = m_strHjalririaID;
            m_strDefaultArchiveFolder = m_objViewer.m_strDefaultArchiveFolder;
            m_lstImage = new List<clsRISImageInfo>();
            m_lstImageTemp = new List<clsRISImageInfo>();
        }

        #region 系统参数
        /// <summary>系统参数值 (t_sys_setting), "" when absent</summary>
        private string m_mthGetSysSetting(string p_strSettingID)
        {
            try
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue(p_strSettingID, m_strHjalririaID) ?? string.Empty;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
                return string.Empty;
            }
        }
        #endregion

        #region 列表与病人
        /// <summary>The number of the chosen list item: its request number (p_type 0, request list) or report number.</summary>
        private string m_strGetPathologyID(int p_type)
        {
            if (m_objViewer.m_objCurrentItem == null || m_objViewer.m_objCurrentItem.Tag == null) return string.Empty;
            if (p_type == 0)
            {
                clsBultraSoundApplyVO objApply = m_objViewer.m_objCurrentItem.Tag as clsBultraSoundApplyVO;
                return objApply == null ? string.Empty : (objApply.m_strApplyID ?? string.Empty);
            }
            clsUltraSoundReport objReport = m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport;
            return objReport == null ? string.Empty : (objReport.m_strReportID ?? string.Empty);
        }

        /// <summary>申请单 p_strApplyID 的病人资料写入界面; false when the request is not found.</summary>
        private bool m_mthSetPatientBaseInfo(string p_strApplyID)
        {
            List<clsBultraSoundApplyVO> lstApply = null;
            m_objDomain.m_lngGetApplyDataByApplyID(m_objViewer.m_strBSTypeID, p_strApplyID, out lstApply);
            if (lstApply == null || lstApply.Count == 0) return false;
            clsBultraSoundApplyVO objApply = lstApply[0];
            m_objViewer.m_txtApplyID.Text = objApply.m_strApplyID;
            m_objViewer.m_txtName.Text = objApply.m_strName;
            m_objViewer.m_cboSex.Text = objApply.m_strSex;
            m_objViewer.m_mthSetAge(objApply.m_strAge);
            m_objViewer.m_txtCardID.Text = objApply.m_strCardNo;
            m_objViewer.m_txtInPatientID.Text = objApply.m_strBihNo;
            m_objViewer.m_txtTel.Text = objApply.m_strTel;
            m_objViewer.m_txtAddress.Text = objApply.m_strAddress;
            m_objViewer.m_txtCheckPart.Text = objApply.m_strDiagnosepart;
            m_objViewer.m_dtpDeliverDate.Value = objApply.m_dtmApplyDate == DateTime.MinValue ? DateTime.Now : objApply.m_dtmApplyDate;
            m_mthSetApplyDeptAndDoctor(p_strApplyID);
            return true;
        }

        /// <summary>
        /// 申请科室与申请医师 from the request itself (as a saved report shows them in m_mthSetReport); a request without them leaves
        /// the boxes for the user.
        /// </summary>
        private void m_mthSetApplyDeptAndDoctor(string p_strApplyID)
        {
            string strSql = @"select a.deptid_chr, d.deptname_vchr, a.doctorid_chr, a.doctorname
            from ar_common_apply a
            left join t_bse_deptdesc d on d.deptid_chr = a.deptid_chr
            where a.applyid = ?";
            DataTable dtbResult = null;
            if (m_objDomain.m_lngGetDataByParmArr(strSql, ref dtbResult, new object[] { p_strApplyID }, false) <= 0 || dtbResult == null || dtbResult.Rows.Count == 0)
                return;
            DataRow dr = dtbResult.Rows[0];
            if (!string.IsNullOrEmpty(dr[0].ToString()))
            {
                m_objViewer.m_txtDept.SelectedText = dr[1].ToString();
                m_objViewer.m_txtDept.Tag = dr[0].ToString();
                m_objViewer.m_txtDept.SelectedValue = dr[0].ToString();
            }
            if (!string.IsNullOrEmpty(dr[2].ToString()))
            {
                m_objViewer.m_txtApplyDoctor.SelectedText = dr[3].ToString();
                m_objViewer.m_txtApplyDoctor.Tag = dr[2].ToString();
                m_objViewer.m_txtApplyDoctor.SelectedValue = dr[2].ToString();
            }
        }

        /// <summary>查到的病人资料写入界面</summary>
        public void m_mthSetPatientBaseInfo(clsPatientInfo_Value p_objPatient)
        {
            if (p_objPatient == null) return;
            clsPeopleInfo objPeople = p_objPatient.m_ObjPeopleInfo;
            m_objViewer.m_strPatientID = p_objPatient.m_StrPatientID;
            m_objViewer.m_txtCardID.Text = p_objPatient.m_StrPatientCardID;
            m_objViewer.m_txtInPatientID.Text = p_objPatient.m_StrInPatientID;
            if (objPeople != null)
            {
                m_objViewer.m_txtName.Text = objPeople.m_StrLastName;
                m_objViewer.m_cboSex.Text = objPeople.m_StrSex;
                m_objViewer.m_mthSetAge(objPeople.m_StrAge);
                m_objViewer.m_txtIDCard.Text = objPeople.m_StrIDCard;
                m_objViewer.m_txtTel.Text = string.IsNullOrEmpty(objPeople.m_StrMobile) ? objPeople.m_StrHomePhone : objPeople.m_StrMobile;
                m_objViewer.m_txtAddress.Text = objPeople.m_StrHomeAddress;
                if (objPeople.m_DtmBirth > DateTime.MinValue) m_objViewer.m_dtpBirth.Value = objPeople.m_DtmBirth;
            }
        }

        /// <summary>申请单的病人ID (by its card number)</summary>
        public string m_strGetPatientIdByApplyID(string p_strApplyID)
        {
            string strSql = @"select distinct b.patientid_chr
            from ar_common_apply a, t_bse_patientcard b
            where a.cardno = b.patientcardid_chr and a.applyid = ?";
            DataTable dtbResult = null;
            if (m_objDomain.m_lngGetDataByParmArr(strSql, ref dtbResult, new object[] { p_strApplyID }, false) > 0
                && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                return dtbResult.Rows[0][0].ToString();
            }
            return string.Empty;
        }

        /// <summary>院感提示 (nothing to update in this version, as in the NoCaptor workstation)</summary>
        public void m_mthUpdateWinInfection(string p_strPATIENTID_CHR, string p_strOUTPATRECIPEID_CHR)
        {
        }

        public void m_mthSaveObjectFormTag(object p_obj)
        {
            this.m_objViewer.m_btnSave.Tag = p_obj;
        }

        /// <summary>Takes the registered request off the request list.</summary>
        private void m_mthRemoveApplyListSelectedItem()
        {
            if (m_objViewer.m_objCurrentItem != null && m_objViewer.m_objCurrentItem.ListView == m_objViewer.lsvApplyList)
            {
                m_objViewer.lsvApplyList.Items.Remove(m_objViewer.m_objCurrentItem);
                m_objViewer.lsvApplyList.Refresh();
            }
        }

        /// <summary>清空界面 (controls whose AccessibleName starts with "0", as in the NoCaptor workstation)</summary>
        public void m_mthClearControlData(System.Windows.Forms.Control p_ctlControl)
        {
            if (p_ctlControl == null) return;
            if (p_ctlControl.AccessibleName != null && p_ctlControl.AccessibleName.Trim().StartsWith("0"))
            {
                if (p_ctlControl is jalmeDor.Base.Control.ctlRichTextBox) ((jalmeDor.Base.Control.ctlRichTextBox)p_ctlControl).m_mthClearText();
                else if (p_ctlControl is ListView) ((ListView)p_ctlControl).Items.Clear();
                else if (p_ctlControl is DateTimePicker) { ((DateTimePicker)p_ctlControl).Value = DateTime.Now; p_ctlControl.Enabled = true; }
                else if (p_ctlControl is CheckBox) ((CheckBox)p_ctlControl).Checked = false;
                else if (p_ctlControl is RadioButton) ((RadioButton)p_ctlControl).Checked = false;
                else if (p_ctlControl is PictureBox) { ((PictureBox)p_ctlControl).Image = null; p_ctlControl.Tag = null; }
                else if (p_ctlControl is TextBoxBase || p_ctlControl is ComboBox) p_ctlControl.Text = string.Empty;
            }
            foreach (System.Windows.Forms.Control objChild in p_ctlControl.Controls)
            {
                m_mthClearControlData(objChild);
            }
        }

        /// <summary>新建: clears the screen for a new report.</summary>
        public void m_mthClearAllInfo()
        {
            m_mthClearControlData(m_objViewer);
            if (m_objViewer.m_strStatus == "1")
            {
                m_mthClearControlData(m_objViewer.m_objForm);
            }
            m_objViewer.m_lblNewInfo.Visible = true;
            m_objViewer.m_strReportID = string.Empty;
            m_objViewer.m_objCurrentItem = null;
            m_strPathologyID = string.Empty;
            m_strAddOrEdit = "Add";
            m_blnApply = false;
            m_objViewer.m_txtBultraSoundID.Clear();
            m_mthResetBtnStatus(RISREPORT.New);
            m_objViewer.m_txtCardID.Focus();
        }
        #endregion

        #region 图像
        /// <summary>报告图像 (re)load: the report's image records, first page of each list.</summary>
        private void m_mthGetReportImageInfoByRptID()
        {
            List<clsRISImageInfo> lstInfo = null;
            if (m_objViewer.m_objManager == null) m_objViewer.m_objManager = new clsImageFileManager();
            if (!string.IsNullOrEmpty(m_objViewer.m_strReportID))
            {
                m_objViewer.m_objManager.m_lngRecordImage(m_objViewer.m_strReportID, "US", ref lstInfo);
            }
            m_lstImage = lstInfo ?? new List<clsRISImageInfo>();
            m_objViewer.m_intCurrentPage = 0;
            m_objViewer.RptGPage = 0;
            m_mthSetPage(0);
            m_mthSetRptGPage(0);
        }

        /// <summary>
        /// 图像处理页翻页: shows page p_intPage (9999: the last) of the images in listViewImage, ItemCount a page;
        /// m_lstImageTemp is the list the page indexes into.
        /// </summary>
        public void m_mthSetPage(int p_intPage)
        {
            m_lstImageTemp = new List<clsRISImageInfo>(m_lstImage ?? new List<clsRISImageInfo>());
            int intItemCount = Math.Max(1, m_objViewer.ItemCount);
            int intPageCount = Math.Max(1, (m_lstImageTemp.Count + intItemCount - 1) / intItemCount);
            int intPage = Math.Min(Math.Max(0, p_intPage), intPageCount - 1);
            m_objViewer.m_intCurrentPage = intPage;
            ListView lsv = m_objViewer.listViewImage;
            lsv.BeginUpdate();
            lsv.Items.Clear();
            if (lsv.LargeImageList == null) lsv.LargeImageList = new ImageList { ImageSize = new Size(96, 72), ColorDepth = ColorDepth.Depth24Bit };
            lsv.LargeImageList.Images.Clear();
            int intShown = 0;
            for (int i = intPage * intItemCount; i < m_lstImageTemp.Count && intShown < intItemCount; i++, intShown++)
            {
                clsRISImageInfo objInfo = m_lstImageTemp[i];
                ListViewItem lvi = new ListViewItem((i + 1).ToString());
                lvi.Tag = objInfo.m_strFileName;
                if (!string.IsNullOrEmpty(objInfo.m_strFileName) && File.Exists(objInfo.m_strFileName))
                {
                    try
                    {
                        using (Image img = Image.FromFile(objInfo.m_strFileName))
                        {
                            lsv.LargeImageList.Images.Add(new Bitmap(img, lsv.LargeImageList.ImageSize));
                            lvi.ImageIndex = lsv.LargeImageList.Images.Count - 1;
                        }
                    }
                    catch (Exception objEx)
                    {
                        new clsLogText().LogError(objEx.ToString());
                    }
                }
                lsv.Items.Add(lvi);
            }
            lsv.EndUpdate();
            m_objViewer.m_intCurrentPageItems = intShown;
            if (m_objViewer.nud_PageIndex != null)
            {
                m_objViewer.nud_PageIndex.Maximum = intPageCount;
                m_objViewer.nud_PageIndex.Value = intPage + 1;
            }
        }

        /// <summary>报告图像翻页: page p_intPage (9999: the last) of the report's images in flowLayoutPanel1, 12 a page.</summary>
        public void m_mthSetRptGPage(int p_intPage)
        {
            const int c_intPageSize = 12;
            List<clsRISImageInfo> lstInfo = m_lstImage ?? new List<clsRISImageInfo>();
            int intPageCount = Math.Max(1, (lstInfo.Count + c_intPageSize - 1) / c_intPageSize);
            int intPage = Math.Min(Math.Max(0, p_intPage), intPageCount - 1);
            m_objViewer.RptGPage = intPage;
            m_objViewer.flowLayoutPanel1.Controls.Clear();
            for (int i = intPage * c_intPageSize; i < lstInfo.Count && i < (intPage + 1) * c_intPageSize; i++)
            {
                clsRISImageInfo objInfo = lstInfo[i];
                clsUcl_ImageSelect ctl = new clsUcl_ImageSelect();
                ctl.p_objImageInfo = objInfo;
                ctl.pictureBox1.Tag = objInfo;
                ctl.linkLabel1.Tag = objInfo.m_strFileName;
                ctl.m_cboPrint.Checked = objInfo.m_blnIsChecked;
                ctl.m_cboPrint.CheckedChanged += m_EmgeChangeCheckState;
                if (!string.IsNullOrEmpty(objInfo.m_strFileName) && File.Exists(objInfo.m_strFileName))
                {
                    try
                    {
                        using (Image img = Image.FromFile(objInfo.m_strFileName)) { ctl.pictureBox1.Image = new Bitmap(img); }
                    }
                    catch (Exception objEx)
                    {
                        new clsLogText().LogError(objEx.ToString());
                    }
                }
                m_mthSavePrintImageToReport(ctl);
            }
            m_objViewer.clsUclPages.strText = string.Format("{0}/{1}", intPage + 1, intPageCount);
        }
        #endregion

        #region 报告操作
        /// <summary>基本资料检查 (as in the NoCaptor workstation): request number when registering a request, name, age,
        /// requesting department and doctor, check part.</summary>
        private bool m_blnCheckBaseInfo(bool blnReuse)
        {
            if (m_blnApply && m_objViewer.m_txtApplyID.Text.Trim() == string.Empty)
            {
                MessageBox.Show("申请单转为正式登记资料时，申请单号不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            if (m_objViewer.m_txtName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("姓名不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_objViewer.m_txtName.Focus();
                return false;
            }
            // The age may carry its unit ("56岁", as the birth date or a request gives it): its leading digits are checked.
            int intAge;
            string strAge = m_objViewer.m_txtAge.Text.Trim();
            int intDigits = 0;
            while (intDigits < strAge.Length && char.IsDigit(strAge[intDigits]))
            {
                intDigits++;
            }
            if (!int.TryParse(strAge.Substring(0, intDigits), out intAge) || intAge > 200 || intAge < 0)
            {
                MessageBox.Show("请输入正确的年龄。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtAge.Focus();
                return false;
            }
            if (m_objViewer.m_txtDept.Text.Trim() == string.Empty)
            {
                MessageBox.Show("申请科室不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_objViewer.m_txtDept.Focus();
                return false;
            }
            if (m_objViewer.m_txtApplyDoctor.Text.Trim() == string.Empty)
            {
                MessageBox.Show("申请医师不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_objViewer.m_txtApplyDoctor.Focus();
                return false;
            }
            if (m_objViewer.m_txtCheckPart.Text.Trim() == string.Empty)
            {
                MessageBox.Show("检查部位不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_objViewer.m_txtCheckPart.Focus();
                return false;
            }
            return true;
        }

        /// <summary>提交: saves the report, then commits it (status 1).</summary>
        public void m_mthCommit()
        {
            if (!m_mthSave(false) || string.IsNullOrEmpty(m_objViewer.m_strReportID)) return;
            if (clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>().m_lngCommit(m_objViewer.m_strReportID, m_strHjalririaID) > 0)
            {
                clsUltraSoundReport objReport = m_objViewer.m_objCurrentItem == null ? null : m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport;
                if (objReport != null) objReport.m_intStatus = (int)RISREPORT.Commit;
                m_mthResetBtnStatus(RISREPORT.Commit);
                m_objViewer.m_blnIsChanged = false;
            }
            else
            {
                MessageBox.Show("提交失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>复用: saves the shown report again as a new one.</summary>
        public void m_mthReUse()
        {
            if (MessageBox.Show("是否确认复用该份记录？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (string.IsNullOrEmpty(m_objViewer.m_strReportID))
            {
                MessageBox.Show("复用失败");
                return;
            }
            m_objViewer.m_txtBultraSoundID.Text = string.Empty;
            m_objViewer.m_txtBultraSoundID.Enabled = true;
            m_objViewer.m_strReportID = string.Empty;
            m_strAddOrEdit = "Add";
            m_objViewer.m_objCurrentItem = null;
            m_objViewer.m_btnSave.Enabled = true;
            m_objViewer.m_btnCommit.Enabled = true;
            m_objViewer.m_dtpRecordDate.Value = DateTime.Now;
            m_objViewer.m_dtpDeliverDate.Value = DateTime.Now;
            m_mthSave(true);
            m_objViewer.Cursor = Cursors.Default;
            m_objViewer.m_txtCardID.Focus();
        }

        /// <summary>报告提交时间 (the report's date; now when unknown)</summary>
        public DateTime m_mthGetSubmitDateByRecordid()
        {
            if (!string.IsNullOrEmpty(m_objViewer.m_strReportID))
            {
                List<clsUltraSoundReport> lstReport = null;
                m_objDomain.m_lngGetReportInfoByRptID(m_objViewer.m_strReportID, out lstReport);
                if (lstReport != null && lstReport.Count > 0 && lstReport[0].m_dtmReportDate > DateTime.MinValue)
                {
                    return lstReport[0].m_dtmReportDate;
                }
            }
            return DateTime.Now;
        }

        /// <summary>超声号可改: only while no report is shown, or with the modify role.</summary>
        public void m_mthSetEnabled()
        {
            m_objViewer.m_txtBultraSoundID.Enabled = string.IsNullOrEmpty(m_objViewer.m_strReportID) || m_objViewer.m_blnHasModifyReportRole;
        }

        /// <summary>查找 (F3): looks the typed ultrasound number / card number up in the registered and finished lists.</summary>
        public void m_mthFind()
        {
            string strKey = m_objViewer.m_txtQuickSearch.Text.Trim();
            if (strKey.Length == 0) strKey = m_objViewer.m_txtCardID.Text.Trim();
            if (strKey.Length == 0) return;
            m_mthQuickSearchByRegNO(strKey);
        }

        /// <summary>申请科室类别 (全院/门诊/住院) changed: reloads the request list.</summary>
        public void m_mthRefreshApply(int p_intDeptType)
        {
            ListViewItem[] arrItem;
            m_mthGetApplyList(out arrItem);
            m_objViewer.lsvApplyList.Items.Clear();
            m_mthListControlInvoke(m_objViewer.lsvApplyList, arrItem);
        }

        /// <summary>取消登记后: the request goes back to the request list.</summary>
        public void m_mthResetUnregisterApplyInfoByApplyID(string p_strApplyID, bool p_blnRefresh)
        {
            if (string.IsNullOrWhiteSpace(p_strApplyID)) return;
            ListViewItem[] arrItem = m_objGetApplyListByRegNO(p_strApplyID);
            if (arrItem != null && arrItem.Length > 0)
            {
                m_mthListControlInvoke(m_objViewer.lsvApplyList, arrItem);
            }
            if (p_blnRefresh) m_objViewer.lsvApplyList.Refresh();
        }
        #endregion

        #region 采集
        public void m_mthStartCapture()
        {
            if (m_objViewer.m_objOKCaptureView != null) m_objViewer.m_objOKCaptureView.m_mthStartCapture();
        }

        public void m_mthSetBoardParam()
        {
            if (m_objViewer.m_objOKCaptureView != null) m_objViewer.m_objOKCaptureView.m_mthSetBoardParam();
        }

        /// <summary>采集一帧 (DX card or the capture views)</summary>
        public void m_mthSaveImage()
        {
            if (m_objViewer.m_blnUseDXCaptureCard) m_mthDXCapture();
            else m_mthCapture();
        }

        /// <summary>The icon strip's current image: capture it.</summary>
        public void m_mthGetImageID(int p_intImage)
        {
            m_mthSaveImage();
        }

        /// <summary>另存图像: copies the report's images into a chosen folder.</summary>
        public void m_mthSaveImageToHardDisk()
        {
            if (m_lstImage == null || m_lstImage.Count == 0) return;
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(m_objViewer) != DialogResult.OK) return;
                foreach (clsRISImageInfo objInfo in m_lstImage)
                {
                    if (objInfo == null || string.IsNullOrEmpty(objInfo.m_strFileName) || !File.Exists(objInfo.m_strFileName)) continue;
                    File.Copy(objInfo.m_strFileName, Path.Combine(dlg.SelectedPath, Path.GetFileName(objInfo.m_strFileName)), true);
                }
            }
        }

        /// <summary>图像推送完成: the image joins the report's list.</summary>
        public void m_mthSendImageToReport(clsRISImageInfo p_objInfo)
        {
            if (p_objInfo == null) return;
            if (m_lstImage == null) m_lstImage = new List<clsRISImageInfo>();
            m_lstImage.Add(p_objInfo);
            m_mthSetPage(9999);
            m_mthSetRptGPage(9999);
        }

        /// <summary>加载图像文件 (null when it can't be read)</summary>
        private Image m_mthLoadImage(string p_strFilePath)
        {
            if (string.IsNullOrEmpty(p_strFilePath) || !File.Exists(p_strFilePath)) return null;
            try
            {
                using (Image img = Image.FromFile(p_strFilePath)) { return new Bitmap(img); }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
                return null;
            }
        }

        /// <summary>八格图像区 (panel2): removes the image in slot p_intKey.</summary>
        public void m_mthDeleteImage(int p_intKey)
        {
            System.Windows.Forms.Control[] arrPic = m_objViewer.Controls.Find("pic" + p_intKey, true);
            if (arrPic.Length > 0 && arrPic[0] is PictureBox)
            {
                ((PictureBox)arrPic[0]).Image = null;
                arrPic[0].Tag = null;
            }
        }

        /// <summary>八格图像区: the caption of slot p_intKey is edited.</summary>
        public void m_mthAlterName(int p_intKey)
        {
            System.Windows.Forms.Control[] arrLbl = m_objViewer.Controls.Find("lbl" + p_intKey, true);
            if (arrLbl.Length == 0) return;
            string strName = Microsoft.VisualBasic.Interaction.InputBox("图像名称", "修改名称", arrLbl[0].Text);
            if (!string.IsNullOrEmpty(strName)) arrLbl[0].Text = strName;
        }
        #endregion

        #region 打印
        /// <summary>打印报告一页 (the report and its images, the two-images layout)</summary>
        public void m_mthBUltraSoundReportPrintPage(PrintPageEventArgs e, bool p_blnPreview)
        {
            if (m_intCurrentPrintPage == 0)
            {
                m_mthInitialPrintDataByTwo();
                m_intCurrentpage = 1;
            }
            m_mthPrintPageByTwo(e);
            m_intCurrentPrintPage++;
            e.HasMorePages = m_intCurrentPrintPage < m_intTotalPrintPages;
        }

        public void m_mthEndPrint()
        {
            m_intCurrentPrintPage = 0;
            m_intTotalPrintPages = 1;
            m_objPrintReport = null;
            m_lstPrintImageInfo = null;
        }
        #endregion
    }
}
