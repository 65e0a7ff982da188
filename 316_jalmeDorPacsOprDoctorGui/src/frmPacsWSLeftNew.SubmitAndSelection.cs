/*
 * Handles menu, button and list events of a report editing form: opening an external report viewer
 * through reflection, reopening a series for comparison, undoing and making a report submission,
 * and keeping image selections in step with a checked series list. The submit and undo-submit
 * handlers drive the clsCtl_Pacs controller. They set the report status on IRInfo_VO, switch which
 * commands are enabled, and choose whose ID and name the two rich text boxes stamp on edits and in
 * which colour. Image selection state lives on the controller in lstFilePathNew (instance UID to
 * file path) and lstImageUIDNew (instance UID to patient info). m_lsvSerial_ItemCheck adds to or
 * removes from both through the two image helpers, which change those dictionaries in place. The
 * add helper also keeps a running array of built paths indexed by the field i, and sets K to -1
 * when a path repeats, which stops the patient info step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmPacsWSLeftNew : frmMDI_Child_Base
    {
        /// <summary>
        /// Loads the report viewer assembly from the application folder by file path and shows it
        /// for the patient number in txtPatientNo; when the DLL is missing the menu item does
        /// nothing.
        /// </summary>
        private void mniShowHisReport_Click(object sender, EventArgs e)
        {
            string str = Application.StartupPath + "\\Base.PatientReport.Gui.dll";
            if (!File.Exists(str))
            {
                return;
            }
            Assembly objAssebly = null;
            // LoadFile sits outside the try, so a load failure reaches the caller rather than the
            // log; only type creation and the show call are logged.
            objAssebly = Assembly.LoadFile(str);
            try
            {
                // CreateInstance matches the type name ignoring case and passes the patient number
                // as the single constructor argument; the result is dynamic, so m_mthSetShow is
                // bound at run time and a null instance or missing method raises an exception that
                // is caught below.
                dynamic objShow = objAssebly.CreateInstance("jalmeDor.Base.PatientReport.Gui.frmShowReports", true, BindingFlags.Default | BindingFlags.CreateInstance, null, new object[] { this.txtPatientNo.Text }, null, null);
                objShow.m_mthSetShow();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }

        }

        /// <summary>
        /// When a right-hand view is open (intWSRightNumber non-zero), its change flag and
        /// m_bolIsClearPreview are cleared, it is closed, and the counter is reset to 0; the
        /// double-click handler is then replayed with m_bolIsCompare set to true.
        /// </summary>
        public void m_cmdCompareSerial_Click(object sender, EventArgs e)
        {
            if (intWSRightNumber != 0)
            {
                m_objWSRight.MainFrmControl.m_blnIsChange = false;
                m_bolIsClearPreview = false;
                m_objWSRight.Close();
                intWSRightNumber = 0;
            }
            m_bolIsCompare = true;
            // The double-click handler receives null sender and event arguments on this path, so
            // it must not dereference them.
            dgvPatientInfo_CellDoubleClick(null, null);
        }

        #region   控件事件处理

        /// <summary>
        /// Acts only while the checkbox is visible: checked gives the diagnose number box the card
        /// tool's maximum length, unchecked resets it to 16, and a hidden checkbox leaves MaxLength
        /// as it is.
        /// </summary>
        private void chkPatientCard_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPatientCard.Visible && chkPatientCard.Checked)
            {
                tbtDiagnoseNo.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }
            else if (chkPatientCard.Visible && !chkPatientCard.Checked)
            {
                tbtDiagnoseNo.MaxLength = 16;
            }
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// 撤销提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The result of m_mthTuiShen decides everything: zero or less leaves the form
            // untouched, and above zero sets status 4, makes the report editable and leaves Save
            // as the only enabled command among those listed.
            long lngRtn = ((clsCtl_Pacs)this.objController).m_mthTuiShen();
            if (lngRtn > 0)
            {
                ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strStatus = 4;
                ((clsCtl_Pacs)this.objController).m_mthSetReadOnly(false);
                this.m_cmdSave.Enabled = true;
                this.m_cmdHandin.Enabled = false;
                this.m_cmdAuditing.Enabled = false;
                this.m_cmdPrint.Enabled = false;
                this.m_cmdPrintPreview.Enabled = false;
                this.m_cmdUnpass.Enabled = false;
                this.m_cmdCancellation.Enabled = false;
                this.m_txtExamineDesc.Enabled = true;
                this.m_txtExaminePrompt.Enabled = true;

                this.m_cmdSave.Focus();
                // When the logged-in user is the report doctor, edits are stamped with the report
                // doctor's ID and name, each only if non-empty, and the last entry may be changed;
                // unlike the submit handler, this branch also colours the text red.
                if (LoginInfo.m_strEmpID == ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID)
                {
                    if (!string.IsNullOrEmpty(((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID))
                    {
                        this.m_txtExamineDesc.m_StrUserID = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID;
                        this.m_txtExaminePrompt.m_StrUserID = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID;
                    }
                    if (!string.IsNullOrEmpty(((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorName))
                    {
                        this.m_txtExamineDesc.m_StrUserName = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorName;
                        this.m_txtExaminePrompt.m_StrUserName = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorName;
                    }
                    this.m_txtExamineDesc.m_BlnCanModifyLast = true;
                    this.m_txtExaminePrompt.m_BlnCanModifyLast = true;

                    ((clsCtl_Pacs)this.objController).m_mthSetRichTextModifyColor(this, Color.Red);
                }
                else
                {
                    // Text from other users is coloured red. The version flag or hjalriria check
                    // below turns that back to black.
                    this.m_txtExamineDesc.m_StrUserID = LoginInfo.m_strEmpID;
                    this.m_txtExamineDesc.m_StrUserName = LoginInfo.m_strEmpName;

                    this.m_txtExaminePrompt.m_StrUserID = LoginInfo.m_strEmpID;
                    this.m_txtExaminePrompt.m_StrUserName = LoginInfo.m_strEmpName;

                    ((clsCtl_Pacs)this.objController).m_mthSetRichTextModifyColor(this, Color.Red);
                    //最后修改用户与所属医生一致照常显示，其余的转换颜色
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.gzDoNotInkRichText) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.gzHjalriria)
                    {
                        ((clsCtl_Pacs)this.objController).m_mthSetRichTextModifyColor(this, Color.Black);
                    }
                }
            }
        }

        /// <summary>
        /// Starts the screen control class with mode "0" and then removes the third tab page;
        /// tabControl1 must hold at least three pages or RemoveAt throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void m_mthShowEx()
        {
            //0 是导医报到,// 1是拿予约单列表   
            StratupClassByScreenControl("0");
            this.tabControl1.TabPages.RemoveAt(2);
        }

        /// <summary>
        /// 提交未审按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1(object sender, EventArgs e)
        {
            ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strStatus = 1;
            // Status 1 and blnIsHandIn are set before m_lngSave runs; when the save returns zero
            // or less, the handler stops there with both still set and no buttons changed.
            blnIsHandIn = true;
            if (this.m_lngSave() <= 0)
                return;
            // The cancellation button's Tag, when set, holds a string array whose first element is
            // the order ID; the first grid row whose trimmed ORDER_ID_CHR matches is relabelled
            // "待审" and the search stops.
            if (this.m_cmdCancellation.Tag != null)
            {
                string[] p_strWorkSerial = (string[])this.m_cmdCancellation.Tag;
                int intCount = this.dgvPatientInfo.RowCount;
                for (int i = 0; i < intCount; i++)
                {
                    if (p_strWorkSerial[0].Trim() == this.dgvPatientInfo["ORDER_ID_CHR", i].Value.ToString().Trim())
                    {
                        this.dgvPatientInfo["Status_Msg", i].Value = "待审";
                        break;
                    }
                }
            }
            this.m_cmdAuditing.Enabled = true;
            this.m_cmdAuditing.Focus();
            this.m_txtExamineDesc.Enabled = true;
            this.m_txtExaminePrompt.Enabled = true;
            this.m_cmdCancellation.Enabled = false;
            jalmeDor.Pacs.Base.Gui.clsPublic objPub = new jalmeDor.Pacs.Base.Gui.clsPublic();
            // Audit stays enabled only for users with the 审核 or 科主任 permission, but a non-empty
            // m_strSubmitDoctorId on the controller enables it again regardless of permission.
            if (!objPub.m_blnCheckPermission(LoginInfo.m_strEmpID, "审核") && !objPub.m_blnCheckPermission(LoginInfo.m_strEmpID, "科主任"))
                this.m_cmdAuditing.Enabled = false;
            if (!string.IsNullOrEmpty(((clsCtl_Pacs)this.objController).m_strSubmitDoctorId))
                this.m_cmdAuditing.Enabled = true;
            // If the user owns the report, edits are stamped with the report doctor's ID and name
            // and shown in black; otherwise they carry the current user's ID and name and are red,
            // unless the version flag or hjalriria setting turns them back to black.
            if (LoginInfo.m_strEmpID == ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID)
            {
                if (!string.IsNullOrEmpty(((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID))
                {
                    this.m_txtExamineDesc.m_StrUserID = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID;
                    this.m_txtExaminePrompt.m_StrUserID = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorID;
                }
                if (!string.IsNullOrEmpty(((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorName))
                {
                    this.m_txtExamineDesc.m_StrUserName = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorName;
                    this.m_txtExaminePrompt.m_StrUserName = ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strReportDoctorName;
                }

                this.m_txtExamineDesc.m_BlnCanModifyLast = true;
                this.m_txtExaminePrompt.m_BlnCanModifyLast = true;

                ((clsCtl_Pacs)this.objController).m_mthSetRichTextModifyColor(this, Color.Black);
            }
            else
            {
                this.m_txtExamineDesc.m_StrUserID = LoginInfo.m_strEmpID;
                this.m_txtExamineDesc.m_StrUserName = LoginInfo.m_strEmpName;

                this.m_txtExaminePrompt.m_StrUserID = LoginInfo.m_strEmpID;
                this.m_txtExaminePrompt.m_StrUserName = LoginInfo.m_strEmpName;

                ((clsCtl_Pacs)this.objController).m_mthSetRichTextModifyColor(this, Color.Red);
                //最后修改用户与所属医生一致照常显示，其余的转换颜色
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.gzDoNotInkRichText) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.gzHjalriria)
                {
                    ((clsCtl_Pacs)this.objController).m_mthSetRichTextModifyColor(this, Color.Black);
                }
            }
            ((clsCtl_Pacs)this.objController).m_thUpadteIsWritten2();
            //非同步状态定义 提交未审的状态为1
            string P_OutPutParameters = string.Empty;
            // Only an SC longer than three characters triggers UpdateStatus, so a three-character
            // value skips it; the output parameter is not read, and the success message is shown
            // either way.
            if (((clsCtl_Pacs)this.objController).SC.Length > 3)
                //判断检查流水号是否为空
                ((clsCtl_Pacs)this.objController).UpdateStatus(((clsCtl_Pacs)this.objController).SC, out P_OutPutParameters);

            MessageBox.Show("提交成功!");
        }
        /// <summary>
        /// 取得需要显示的预览图片
        /// </summary>
        /// <param name="lstPreviewImage">listview控件</param>
        /// <returns>\\dcmimagearchive\\yyMMdd\\Modality\\instanceuid.dcm</returns>
        internal Dictionary<string, clsPatientInfo> m_lstGetSelectedImage(ListView lstPreviewImage, out Dictionary<string, string> p_lstFilePath)
        {
            // For every item in the preview list, builds a file path from the DataRow in its Tag:
            // the executable folder, m_strFilePath, the study date as yyyyMM, the study time as
            // yyyyMMdd, then patient, study, modality and series folders and finally
            // instanceuid.dcm.
            DataRow tmpRow = null;
            clsPatientInfo tmpClsPatientInfo = null;
            StringBuilder strFilePath = null;           
            foreach (ListViewItem itmSub in lstPreviewImage.Items)
            {
                tmpRow = (DataRow)itmSub.Tag;
                tmpClsPatientInfo = tmpRow["PatientInfo"] as clsPatientInfo;
                strFilePath = new StringBuilder();
                String strExePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                strFilePath.Append(strExePath).Append(m_strFilePath).Append(Convert.ToDateTime(tmpRow["studydate"]).ToString("yyyyMM")).Append("\\");
                strFilePath.Append(Convert.ToDateTime(tmpRow["studytime"]).ToString("yyyyMMdd")).Append("\\");
                strFilePath.Append(tmpRow["patientid"]).Append("\\");
                strFilePath.Append(tmpRow["studyuid"]).Append("\\").Append(tmpRow["modality"]).Append("\\").Append(tmpRow["seriesuid"]).Append("\\");
                strFilePath.Append(tmpRow["instanceuid"]).Append(".dcm");
                // Each path goes into strpath_temp at the field index i, which is not reset here,
                // so i keeps growing across calls and the array must have room for every path ever
                // added.
                this.strpath_temp[i++] = strFilePath.ToString();
                int j;
                // Scans the stored paths for the first equal one; j ends at i-1 only when the path
                // just stored has no earlier copy. Example: with i now 4, a path also held at slot
                // 1 stops j at 1, not 3, so K becomes -1; a new path runs on to slot 3 and is
                // added to lstFilePathNew under its instance UID, where Add throws if that UID is
                // already a key.
                for ( j = 0; j < i; j++)
                {
                    if (strFilePath.ToString().Equals(this.strpath_temp[j])) {
               
                            break;
                        }
                    
                }
                if (j == i-1)
                {
                    ((clsCtl_Pacs)this.objController).lstFilePathNew.Add(tmpRow["instanceuid"].ToString(), strFilePath.ToString());
                }
                else
                {
                    // Nothing here sets K back from -1, so once a repeated path has been seen,
                    // later calls skip the patient info step below.
                    this.K = -1;
                }
            }
            // The path dictionary handed back is the controller's own lstFilePathNew, not a copy.
            p_lstFilePath = ((clsCtl_Pacs)this.objController).lstFilePathNew;

            // With no repeated path, each listed item's instance UID is mapped to its
            // clsPatientInfo in lstImageUIDNew, where Add throws on a UID already present;
            // lstImageUIDNew is returned in either case.
            if (this.K != -1)
            {
                Dictionary<string, clsPatientInfo> k = new Dictionary<string, clsPatientInfo>(p_lstFilePath.Count);
                foreach (ListViewItem item in lstPreviewImage.Items)
                {
                    tmpRow = (DataRow)item.Tag;
                    tmpClsPatientInfo = tmpRow["PatientInfo"] as clsPatientInfo;
                    ((clsCtl_Pacs)this.objController).lstImageUIDNew.Add(tmpRow["instanceuid"].ToString(), tmpClsPatientInfo);
                }
            }
            return ((clsCtl_Pacs)this.objController).lstImageUIDNew;
        }
        /// <summary>
        /// 取得需要显示的预览图片
        /// </summary>
        /// <param name="lstPreviewImage">listview控件</param>
        /// <returns>Dictionary<instanceUid, strFilePath>,, strFilePath = imageDisk\\RISPACS\\DcmImageArchive\\yyMM\\yyyyMMdd\\patientId\\studyUid\\modality\\seriesUid\\instanceUid.dcm</returns>
        internal Dictionary<string, clsPatientInfo> m_lstRemovetSelectedImage(ListView lstPreviewImage, out Dictionary<string, string> p_lstFilePath)
        {
            // Removes every item in the preview list from both controller dictionaries by its
            // instanceuid; Remove on an absent key returns false and leaves the dictionary
            // unchanged, so items never added cause no error.
            DataRow tmpRow = null;
            clsPatientInfo tmpClsPatientInfo = null;
            StringBuilder strFilePath;
            foreach (ListViewItem itmSub in lstPreviewImage.Items)
            {
                tmpRow = (DataRow)itmSub.Tag;
                tmpClsPatientInfo = tmpRow["PatientInfo"] as clsPatientInfo;
                strFilePath = new StringBuilder();
                strFilePath.Append(tmpRow["imagedisk"]).Append(m_strFilePath).Append(Convert.ToDateTime(tmpRow["studydate"]).ToString("yyyyMM")).Append("\\");
                strFilePath.Append(Convert.ToDateTime(tmpRow["studytime"]).ToString("yyyyMMdd")).Append("\\");
                strFilePath.Append(tmpRow["patientid"]).Append("\\");
                strFilePath.Append(tmpRow["studyuid"]).Append("\\").Append(tmpRow["modality"]).Append("\\").Append(tmpRow["seriesuid"]).Append("\\");
                strFilePath.Append(tmpRow["instanceuid"]).Append(".dcm");
                ((clsCtl_Pacs)this.objController).lstFilePathNew.Remove(tmpRow["instanceuid"].ToString());
            }
            // p_lstFilePath and the return value are the controller's lstFilePathNew and
            // lstImageUIDNew after the removals.
            p_lstFilePath = ((clsCtl_Pacs)this.objController).lstFilePathNew;
            Dictionary<string, clsPatientInfo> k = new Dictionary<string, clsPatientInfo>(p_lstFilePath.Count);
            foreach (ListViewItem item in lstPreviewImage.Items)
            {
                tmpRow = (DataRow)item.Tag;
                tmpClsPatientInfo = tmpRow["PatientInfo"] as clsPatientInfo;
                ((clsCtl_Pacs)this.objController).lstImageUIDNew.Remove(tmpRow["instanceuid"].ToString());
            }
            return ((clsCtl_Pacs)this.objController).lstImageUIDNew;
        }
        /// <summary>
        /// ItemCheck is raised before the checked state changes, so Checked being false means the
        /// item is being checked: checknum goes up and the images now listed in m_lsvImages are
        /// added; otherwise checknum goes down and those images are removed.
        /// </summary>
        private void m_lsvSerial_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int inx = e.Index;
            // The item is selected and its index is kept in intInxCheck before the image
            // dictionaries are updated.
            this.m_lsvSerial.Items[inx].Selected = true;
            this.intInxCheck = inx;
            // The out argument and the assignment target are the same controller fields that the
            // helpers change in place, so both end up referring to the updated dictionaries.
            if (this.m_lsvSerial.Items[inx].Checked == false)
            {
                checknum++;
                this.checks = true;
                ((clsCtl_Pacs)this.objController).lstImageUIDNew = this.m_lstGetSelectedImage(m_lsvImages, out ((clsCtl_Pacs)this.objController).lstFilePathNew);
            }
            else
            {
                checknum--;
                checks = false;
                ((clsCtl_Pacs)this.objController).lstImageUIDNew = m_lstRemovetSelectedImage(m_lsvImages, out ((clsCtl_Pacs)this.objController).lstFilePathNew);
            }
        }

        #endregion
    }
}
