/*
 * Drives the report workstation form objFrmWSLeft. It fills the left-hand query fields from a
 * clsPatientInfoQuery and then runs the form's own query and double-click handlers. It copies the
 * report editor's controls into the shared IRInfo_VO, then uses objSvc to add or update the
 * report, save new pictures and delete the picture IDs queued in DelArr. Auditing asks once for an
 * auditor's password, keeps that auditor in m_strSubmitDoctorId and m_strSubmitDoctorName, sets
 * status 2 and sends the value object to a separate image-report service. m_mthGetDataFromControls
 * runs before each of these service calls, so the value object matches the screen. Smaller helpers
 * turn Enter into Tab, reject non-numeric text and load picture files into the two image list
 * views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using jalmeDor;
using jalmeDor.Pacs.Opr.Doctor.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.ValueObject;
using System.IO;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Print.Gui;
using System.ServiceModel;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class clsCtl_Pacs : clsController_Base
    {
        #region  单击左侧病人信息列表根据报告单号获取对应服务端带过来的数据

        /// <summary>
        /// 单击左侧病人信息列表根据报告单号获取对应服务端带过来的数据
        /// </summary>
        /// <param name="p_PatientInfo"></param>
        public void m_mthQuerySpecifyPatientInfo(clsPatientInfoQuery p_PatientInfo)
        {
            // Each field is copied only when it is not null, so a null field leaves whatever the
            // form already shows rather than clearing it.
            if (p_PatientInfo.m_strDiagnoreNO != null)
            {
                objFrmWSLeft.tbtDiagnoseNo.Text = p_PatientInfo.m_strDiagnoreNO.Trim(); //单据号
            }
            if (p_PatientInfo.m_strPatientName != null)
            {
                objFrmWSLeft.tbtName.Text = p_PatientInfo.m_strPatientName.Trim();       //病人姓名
            }
            if (p_PatientInfo.m_strPatientSex != null)
            {
                // "男" selects index 1 and "女" index 2. Any other text, including an empty string
                // after Trim, selects index 0. A null sex leaves the combo box unchanged.
                if (p_PatientInfo.m_strPatientSex.Trim() == "男")
                {
                    objFrmWSLeft.cboSex.SelectedIndex = 1;  //sex
                }
                else if (p_PatientInfo.m_strPatientSex.Trim() == "女")
                {
                    objFrmWSLeft.cboSex.SelectedIndex = 2;  //sex
                }
                else
                {
                    objFrmWSLeft.cboSex.SelectedIndex = 0;  //sex
                }
            }
            if (p_PatientInfo.m_strInHjalririaNo != null)
            {
                objFrmWSLeft.tbtInHjalririaNo.Text = p_PatientInfo.m_strInHjalririaNo.Trim(); //PACS 病人ID
            }
            if (p_PatientInfo.m_strImageNO != null)
            {
                objFrmWSLeft.m_txtImageNo.Text = p_PatientInfo.m_strImageNO.Trim(); //图像编号
            }
            int i = 0;
            if (p_PatientInfo.m_strCheckPartName != null)
            {
                // Unlike the other fields, the check part name is assigned without Trim.
                objFrmWSLeft.m_cboCheckPart.Text = p_PatientInfo.m_strCheckPartName;
            }
            //检查部位
            i = 0;
            if (p_PatientInfo.m_strImageTypeName != null)
            {
                if (objFrmWSLeft.cboImageType.Items.Count != 0)
                {
                    // This is a linear search for an item whose trimmed text equals the trimmed
                    // type name. When nothing matches, i ends equal to Items.Count.
                    for (i = 0; i < objFrmWSLeft.cboImageType.Items.Count; i++)
                    {
                        if (objFrmWSLeft.cboImageType.Items[i].ToString().Trim() == p_PatientInfo.m_strImageTypeName.Trim())
                            break;
                    }
                }
                // With three items and no match, i is 3 and 3 >= 3, so the current selection is
                // kept. With an empty list the loop is skipped and 0 >= 0 also keeps it.
                if (!(i >= objFrmWSLeft.cboImageType.Items.Count))
                {
                    objFrmWSLeft.cboImageType.SelectedIndex = i; //--影像类型
                }
            }
            if (p_PatientInfo.m_strDiseaseType != null)
            {
                objFrmWSLeft.tbDiseaseType.Text = p_PatientInfo.m_strDiseaseType.Trim(); //病种类型
            }
            if (p_PatientInfo.m_strSDDepartmentName != null)
            {
                objFrmWSLeft.m_ctlDept.Text = p_PatientInfo.m_strSDDepartmentName.Trim();  //送检科室
            }

            if (p_PatientInfo.m_strSDDoctorName != null)
            {
                objFrmWSLeft.m_ctlSendDoctor.Text = p_PatientInfo.m_strSDDoctorName.Trim();  //送检医生
            }
            if (p_PatientInfo.m_strReportDoctorName != null)
            {
                objFrmWSLeft.m_ctlReportDoctor.Text = p_PatientInfo.m_strReportDoctorName.Trim();  //报告医生
            }

            // The dates are written only when bDateTimeIsAvalable is set; otherwise the existing
            // picker values stay and only the check box is cleared.
            if (p_PatientInfo.bDateTimeIsAvalable)
            {
                //设置查询时间是选择指定时间，检查时间的起始值；
                objFrmWSLeft.dtpFrom.Value = p_PatientInfo.m_dtCheckDateBeg;
                objFrmWSLeft.dtpTo.Value = p_PatientInfo.m_dtCheckDateEnd;
                objFrmWSLeft.chkCheckDate.Checked = true;
            }
            else
            {
                objFrmWSLeft.chkCheckDate.Checked = false;
            }

            //设置完查询时间后，开始查询并载入数据
            objFrmWSLeft.m_cmdQuery_Click(null, null);

            // dtPatientInfo is read after the query handler returns, so its row count is whatever
            // that call left in it; with no rows nothing is selected or loaded.
            if (dtPatientInfo.Rows.Count > 0)
            {
                //---默认选中第一行，并加载序列信息；
                objFrmWSLeft.dgvPatientInfo.CurrentCell = objFrmWSLeft.dgvPatientInfo[1, 0];


                if (objFrmWSLeft.m_lsvSerial.Items.Count > 0)
                {
                    //添加检查序列单击事件 不能选中 开始查询并载入数据 (选中操作 是重新查询的) 
                    for (int j = 0; j < objFrmWSLeft.m_lsvSerial.Items.Count; j++)
                    {
                        // Every serial item is selected, not only the first, before the
                        // double-click handler loads the data.
                        objFrmWSLeft.m_lsvSerial.Items[j].Selected = true;
                    }
                }
                //载入数据 双击
                objFrmWSLeft.dgvPatientInfo_CellDoubleClick(null, null);

            }
        }
        #endregion



        /// <summary>
        /// Reads the report editor into IRInfo_VO. It then shows the prompt and description just
        /// read in ctlRichTextBox4 and ctlRichTextBox3. m_mthSaveData and m_mthAuditing call it
        /// before any service call.
        /// </summary>
        private void m_mthGetDataFromControls()
        {
            // An empty report ID is the test m_mthSaveData uses to choose between adding and
            // updating.
            IRInfo_VO.m_strReportID = objFrmWSLeft.m_lblReportID.Text.Trim();
            //CT编号
            if (objFrmWSLeft.lblPACSNo.Text.Contains("CT"))
            {
                // The label text decides which number field gets txtPACSNo. "CT" goes to
                // m_strCTNO, "X光" or "DX" to m_strXRayNO, and "CR" to m_strMRINO. Tests run in
                // this order, so a label containing both "CT" and "CR" goes to CT; no match leaves
                // all three unchanged.
                IRInfo_VO.m_strCTNO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            else if (objFrmWSLeft.lblPACSNo.Text.Contains("X光"))
            {
                IRInfo_VO.m_strXRayNO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            else if (objFrmWSLeft.lblPACSNo.Text.Contains("CR"))
            {
                IRInfo_VO.m_strMRINO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            else if (objFrmWSLeft.lblPACSNo.Text.Contains("DX"))
            {
                IRInfo_VO.m_strXRayNO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }

            IRInfo_VO.m_strPatientName = objFrmWSLeft.txtName.Text;
            IRInfo_VO.m_strPatientAge = objFrmWSLeft.txtAge.Text;
            IRInfo_VO.m_strAduitDoctorName = objFrmWSLeft.txtAduitDoctor.Text;
            IRInfo_VO.m_strPatientNo = objFrmWSLeft.txtPatientNo.Text;
            IRInfo_VO.m_strBedNO = objFrmWSLeft.txtBed.Text;
            IRInfo_VO.m_strRequestOfficeName = objFrmWSLeft.txtOffice.Text;
            IRInfo_VO.m_strReportDoctorName = objFrmWSLeft.txtReportDoctor.Text;
            IRInfo_VO.m_strReportDoctorID = objFrmWSLeft.txtReportDoctor.SelectedValue;
            IRInfo_VO.m_strExamineName = objFrmWSLeft.txtExamineName.Text;
            IRInfo_VO.m_strLayerThickness = objFrmWSLeft.txtLayerThickness.Text;
            IRInfo_VO.m_strLayerDistance = objFrmWSLeft.txtLayerDistance.Text;
            IRInfo_VO.m_strIMAGING_SEQ_CHR = objFrmWSLeft.txtImageSeq.Text;
            IRInfo_VO.m_strOPRDOCTORNAME_CHR = objFrmWSLeft.m_txtTechnicianName.Text;
            //是否阳性
            if (objFrmWSLeft.m_chkNegative.Checked)
            {
                // Negative wins if both boxes are checked. If neither is checked, m_POSITIVE_INT
                // keeps its old value, which is the case m_blnValidate rejects.
                IRInfo_VO.m_POSITIVE_INT = 0;
            }
            else
                if (objFrmWSLeft.m_chkPositive.Checked)
                {
                    IRInfo_VO.m_POSITIVE_INT = 1;
                }


            // SelectedIndex is -1 when no example is chosen, and that value is stored as is.
            IRInfo_VO.m_intEXAMPLEDOC_INT = objFrmWSLeft.cmbExample.SelectedIndex;
            IRInfo_VO.m_dtAduitDate = objFrmWSLeft.m_dtpAduitDate.Value;
            IRInfo_VO.m_dtExamineDate = objFrmWSLeft.m_dtpExamine.Value;
            IRInfo_VO.m_strClinicExamine = objFrmWSLeft.txtClinicExamine.Text;
            //原始表达信息提示描述
            IRInfo_VO.m_strExamineDesc = objFrmWSLeft.m_txtExamineDesc.Text;
            //新增信息提示描述
            IRInfo_VO.m_strExaminePrompt = objFrmWSLeft.m_txtExaminePrompt.Text;
            //设置物理逻辑结构xml
            IRInfo_VO.m_dtModifyDate = DateTime.Now;
            // The XML of each rich text box is read next to its plain text; the two form the pairs
            // passed to s_strGetRightandSuper below and stored by the service.
            IRInfo_VO.m_strExamineDescXML = objFrmWSLeft.m_txtExamineDesc.m_strGetXmlText();
            IRInfo_VO.m_strExaminePromptXML = objFrmWSLeft.m_txtExaminePrompt.m_strGetXmlText();

            // The patient ID travels in txtName.Tag; a null Tag gives an empty string instead of
            // throwing.
            IRInfo_VO.m_strPatientID = objFrmWSLeft.txtName.Tag == null?"":objFrmWSLeft.txtName.Tag.ToString().Trim();
            IRInfo_VO.m_dtReportDate = objFrmWSLeft.dateTimePicker1.Value;
            ////信息提示的原始控件的颜色改变
            string strLeft, strRight;
            // s_strGetRightandSuper splits each text/XML pair into two strings for
            // m_mthSetNewText: the prompt goes to ctlRichTextBox4 and the description to
            // ctlRichTextBox3.
            jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightandSuper(IRInfo_VO.m_strExaminePrompt, IRInfo_VO.m_strExaminePromptXML, out strLeft, out strRight);
            objFrmWSLeft.ctlRichTextBox4.m_mthSetNewText(strLeft, strRight);

            jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightandSuper(IRInfo_VO.m_strExamineDesc, IRInfo_VO.m_strExamineDescXML, out strLeft, out strRight);
            objFrmWSLeft.ctlRichTextBox3.m_mthSetNewText(strLeft, strRight);
        }

        /// <summary>
        /// Only the positive/negative choice is checked. If neither box is ticked, it shows a
        /// message, moves focus to the negative box and returns false.
        /// </summary>
        public bool m_blnValidate()
        {
            if (!objFrmWSLeft.m_chkPositive.Checked && !objFrmWSLeft.m_chkNegative.Checked)
            {
                MessageBox.Show("请选择是否阳性");
                objFrmWSLeft.m_chkNegative.Focus();
                return false;
            }
            return true;
        }

        #region 设置只读模式
        /// <summary>
        /// true makes the text fields read-only and disables the check boxes, example combo, three
        /// buttons and two date pickers; false reverses every one. txtName and m_dtpExamine are not
        /// touched.
        /// </summary>
        public void m_mthSetReadOnly(bool parameter)
        {
            objFrmWSLeft.txtExamineName.ReadOnly = parameter;
            objFrmWSLeft.txtClinicExamine.ReadOnly = parameter;
            objFrmWSLeft.m_txtExamineDesc.ReadOnly = parameter;
            objFrmWSLeft.m_txtExaminePrompt.ReadOnly = parameter;
            objFrmWSLeft.txtAduitDoctor.ReadOnly = parameter;
            objFrmWSLeft.txtReportDoctor.ReadOnly = parameter;
            objFrmWSLeft.txtLayerThickness.ReadOnly = parameter;
            objFrmWSLeft.txtLayerDistance.ReadOnly = parameter;
            objFrmWSLeft.m_txtTechnicianName.ReadOnly = parameter;
            objFrmWSLeft.m_chkNegative.Enabled = !parameter;
            objFrmWSLeft.m_chkPositive.Enabled = !parameter;
            objFrmWSLeft.cmbExample.Enabled = !parameter;
            objFrmWSLeft.m_cmdClear.Enabled = !parameter;
            objFrmWSLeft.m_cmdDescMenu.Enabled = !parameter;
            objFrmWSLeft.m_cmdPromptDesc.Enabled = !parameter;
            objFrmWSLeft.dateTimePicker1.Enabled = !parameter;
            objFrmWSLeft.m_dtpAduitDate.Enabled = !parameter;
        }

        #endregion

        #region 保存报告数据
        /// <summary>
        /// Saves in this order: read the controls, add or update the report, save new pictures
        /// under the report ID, send pending deletions, set the cancellation button, then refresh
        /// the cached row and the display boxes.
        /// </summary>
        public void m_mthSaveData()
        {
            m_mthGetDataFromControls();
            #region 新增保存数据
            // When adding, the service writes the new ID into m_lblReportID. m_mthSaveImage and
            // m_mthUpdateDelImage read that label afterwards, so the add must come first.
            if (objFrmWSLeft.m_lblReportID.Text.Trim() == "")
            {
                if (blnIsSZ)
                {
                    m_mthAddNewData_SZ();
                }
                else {
                    m_mthAddNewData();
                }
                
            }
            #endregion

            #region 更新数据
            else
            {
                // The _SZ update runs only when both blnIsSZ and blnIsHandIn are true; with
                // blnIsSZ alone the plain update is used.
                if (blnIsSZ == true && objFrmWSLeft.blnIsHandIn == true)
                {
                    m_mthUpdateData_SZ();
                }
                else
                {
                    m_mthUpdateData();
                }
            }
            #endregion
            // The label is read again here, so a report added a moment ago already has its new ID.
            m_mthSaveImage(objFrmWSLeft.m_lblReportID.Text.Trim());
            m_mthUpdateDelImage();

            string m_strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            //// 保存数据后，如果不是签字状态，则添加权限；
            if (IRInfo_VO.m_strStatus != 2)
            {
                ////取消审核功能；增加权限和时间限制；
                clsPublic obj = new clsPublic();
                // The cancellation button is enabled only when the login user has "审核" permission
                // and the audit date plus m_intMaxCancelTime hours is still ahead. For example,
                // audit 10:00 with 24 hours stays enabled until 10:00 the next day. With status 2
                // the button is left unchanged.
                if (obj.m_blnCheckPermission(objFrmWSLeft.LoginInfo.m_strEmpID, "审核") &&
                    IRInfo_VO.m_dtAduitDate.AddHours(m_intMaxCancelTime) > DateTime.Now)
                {
                    objFrmWSLeft.m_cmdCancellation.Enabled = true;
                }
                else
                {
                    objFrmWSLeft.m_cmdCancellation.Enabled = false;
                }
            }
            //更新left的datatable数据
            foreach (DataRow dr in dtPatientInfo.Rows)
            {
                // Only the first row whose ORDER_ID_CHR matches m_strOrderID is updated. Its text
                // and XML columns get the saved values, so the cached patient table carries what
                // was just saved.
                if (dr["ORDER_ID_CHR"].ToString() == IRInfo_VO.m_strOrderID)
                {
                    dr["EXAMINEDESC"] = IRInfo_VO.m_strExamineDesc;
                    dr["EXAMINEDESCXML"] = IRInfo_VO.m_strExamineDescXML;
                    dr["EXAMINEPROMPT"] = IRInfo_VO.m_strExaminePrompt;
                    dr["EXAMINEPROMPTXML"] = IRInfo_VO.m_strExaminePromptXML;
                    break;
                }
            }
            ////信息提示的原始控件的颜色改变
            string strLeft, strRight;
            // After saving, the description is shown in ctlRichTextBox1 and the prompt in
            // ctlRichTextBox2, using the same split as in m_mthGetDataFromControls.
            jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightandSuper(IRInfo_VO.m_strExamineDesc, IRInfo_VO.m_strExamineDescXML, out strLeft, out strRight);
            objFrmWSLeft.ctlRichTextBox1.m_mthSetNewText(strLeft, strRight);

            jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightandSuper(IRInfo_VO.m_strExaminePrompt, IRInfo_VO.m_strExaminePromptXML, out strLeft, out strRight);
            objFrmWSLeft.ctlRichTextBox2.m_mthSetNewText(strLeft, strRight); 
        }
        #endregion

        #region 保存影像数据
        public void m_mthSaveImageData()
        {
            // A fresh booking-service proxy is created on each call, separate from objSvc.
            Inf_clsPacsBookingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
            //保存影像那边对应图像信息，新增计费用
            Dictionary<string, string> bodypartcode = null;
            // m_lstGetSelectedImage returns the selected images keyed by ID and fills
            // bodypartcode. Each key of dl must also be in bodypartcode, or the indexer below
            // throws.
            Dictionary<string, clsPatientInfo> dl = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages,out bodypartcode);
            int iLen = dl.Keys.Count;
            string studyno = objFrmWSLeft.m_lblReportID.Text;
            string imagetype = objFrmWSLeft.ReportDataInfo.m_strCategoryName;
            //影像类型
            long llngRes = 0;
            // One service call is made per selected image, using the report label text, the
            // report's category name and the field m_strHjalririaID. llngRes keeps only the last
            // result.
            foreach (string key in dl.Keys)
            {
                //报告ID 影像类型 图像编码 图像ID 医院ID
                llngRes = objSvc.m_lngAddNewImageData(key, studyno, imagetype,bodypartcode[key], m_strHjalririaID);
            }
        }
        #endregion

        #region 新增报告数据_SZ
        /// <summary>
        /// 新增报告数据_SZ
        /// </summary>
        private void m_mthAddNewData_SZ()
        {
            string reportId;
            // A result above zero counts as success; zero or less shows the error box.
            long lngRes = objSvc.m_mthAddNewData_SZ(IRInfo_VO, out reportId);
            if (lngRes > 0)
            {
            }
            else
            {
                MessageBox.Show("对不起,保存失败!", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The label is overwritten with whatever reportId the service returned, whether or not
            // the add succeeded.
            objFrmWSLeft.m_lblReportID.Text = reportId;
        }
        #endregion 新增报告数据_SZ

        #region 新增报告数据_非SZ
        private void m_mthAddNewData()
        {
            string reportId;
            // Same contract as the _SZ add: a positive result is success, and the returned
            // reportId is written to the label in both cases.
            long lngRes = objSvc.m_mthAddNewData(IRInfo_VO, out reportId);

            if (lngRes > 0)
            {
            }
            else
            {
                MessageBox.Show("对不起,保存失败!", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objFrmWSLeft.m_lblReportID.Text = reportId;
        }
        #endregion 新增报告数据_非SZ

        #region 跳跃控制
        /// <summary>
        /// 跳跃控制
        /// </summary>
        /// <param name="p_Controls">按照tab优先层次次序排列的控件</param>
        public void m_mthControlsJump(System.Windows.Forms.Control[] p_Controls)
        {
            // Each call adds another KeyDown handler, so wiring the same control twice would send
            // two Tabs per Enter.
            for (int i = 0; i < p_Controls.Length; i++)
            {
                p_Controls[i].KeyDown += new KeyEventHandler(m_mthSendKey);
            }
        }
        #endregion

        #region 窗体初始化
        public void m_mthFormLoad()
        {
            // The array only chooses which controls get the Enter-to-Tab handler; where focus goes
            // next still comes from the form's tab order.
            m_mthControlsJump(new System.Windows.Forms.Control[] { 
                objFrmWSLeft.txtPACSNo, 
                objFrmWSLeft.txtName,
                objFrmWSLeft.txtSex, 
                objFrmWSLeft.txtAge, 
                objFrmWSLeft.txtPatientNo, 
                objFrmWSLeft.txtBed, 
                objFrmWSLeft.txtOffice, 
                objFrmWSLeft.txtInHjalririaNO, 
                objFrmWSLeft.txtExamineName, 
                objFrmWSLeft.txtLayerThickness, 
                objFrmWSLeft.txtLayerDistance, 
                objFrmWSLeft.txtImageSeq,
                
                objFrmWSLeft.m_chkNegative, 
                objFrmWSLeft.m_chkPositive,
                objFrmWSLeft.cmbExample, 
                objFrmWSLeft.m_dtpExamine, 
                objFrmWSLeft.dateTimePicker1, 
                objFrmWSLeft.m_dtpAduitDate
			});
        }
        #endregion

        #region 设置修改的颜色
        /// <summary>
        /// 设置RichTextBox控件的新文本颜色
        /// </summary>
        /// <param name="p_ctlControl">控件</param>
        /// <param name="p_clrColor">新加入的文本的前景颜色</param>
        public void m_mthSetRichTextModifyColor(System.Windows.Forms.Control p_ctlControl, Color p_clrColor)
        {
            //处理
            String strControlType = p_ctlControl.GetType().FullName;

            // The runtime type's full name is compared, so only exact ctlRichTextBox instances get
            // the colour, not derived types.
            if (strControlType == "jalmeDor.Base.Control.ctlRichTextBox") ((jalmeDor.Base.Control.ctlRichTextBox)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;
            else if (strControlType == "jalmeDor.Base.Control.ctlRichTextBox")
                ((jalmeDor.Base.Control.ctlRichTextBox)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;

            //递归
            if (p_ctlControl.HasChildren && strControlType != "System.Windows.Forms.DataGrid")
            {
                // Recurses depth-first through every child except inside a DataGrid, so one call
                // on a form colours every matching box on it.
                foreach (System.Windows.Forms.Control v in p_ctlControl.Controls)
                {
                    m_mthSetRichTextModifyColor(v, p_clrColor);
                }
            }//if

        } 
        #endregion

        // 更新报告
        private void m_mthUpdateData_SZ()
        {
            // A count of zero or less shows the failure message; a positive count ends with no
            // further action.
            var updCount = objSvc.m_mthUpdateData_SZ(IRInfo_VO);
            if (updCount > 0)
            {
                if (IRInfo_VO.m_strStatus == 2) //判断签字的不予执行
                {

                }
            }
            else
            {
                MessageBox.Show("对不起,保存失败!", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 更新报告
        /// </summary>
        private void m_mthUpdateData()
        {

            // Same as the _SZ update: only a non-positive count is reported to the user.
            var updCount = objSvc.m_mthUpdateData(IRInfo_VO);
            if (updCount > 0)
            {
                if (IRInfo_VO.m_strStatus == 2) //判断签字的不予执行
                {

                }
            }
            else
            {
                MessageBox.Show("对不起,保存失败!", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 审核
        /// <summary>
        /// Returns 1 when the audit call returns without throwing. It returns -1 when the report is
        /// unsaved, the password dialog is cancelled, the user lacks permission, or an exception
        /// occurs.
        /// </summary>
        public int m_mthAuditing()
        {
            string m_strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            int m_intType = -1;
            // An unsaved report shows a message, skips the audit and falls through to the focus
            // change with -1.
            if (objFrmWSLeft.m_lblReportID.Text.Trim() == "")
            {
                MessageBox.Show("请先保存数据才能审核!");
            }
            else
            {
                try
                {
                    #region 输入审核人员密码
                    // The password prompt appears only while m_strSubmitDoctorId is empty. Once an
                    // auditor passes, the stored ID and name are reused by later audits without
                    // asking again.
                    if (string.IsNullOrEmpty(m_strSubmitDoctorId))
                    {
                        jalmeDor.Base.Login.frmVerifyEmpByPwd frm = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            return -1;
                        }
                        clsPublic publicObj = new clsPublic();
                        // Either "审核" or "科主任" permission is enough to audit.
                        bool blnIsAuditor = publicObj.m_blnCheckPermission(frm.m_StrEmpID, "审核") || publicObj.m_blnCheckPermission(frm.m_StrEmpID, "科主任"); 
                        //权限判断
                        if (blnIsAuditor)
                        {
                            m_strSubmitDoctorId = frm.m_StrEmpID;
                            objFrmWSLeft.m_lblSubmitDoctor.Text = frm.m_StrEmpName;
                            m_strSubmitDoctorName = frm.m_StrEmpName;
                        }
                        else
                        {
                            MessageBox.Show("登录人员没有审核权限");
                            return -1;
                        }
                    }
                    #endregion
                    // The controls are read first, then the audit doctor, audit time and status 2
                    // overwrite what was read. The time comes from clsGetCurrentTime, not
                    // DateTime.Now.
                    m_mthGetDataFromControls();
                    objFrmWSLeft.txtAduitDoctor.Text = m_strSubmitDoctorName;
                    IRInfo_VO.m_strAduitDoctorName = m_strSubmitDoctorName;
                    IRInfo_VO.m_strAduitDoctorID = m_strSubmitDoctorId;
                    jalmeDor.Base.Global.Info.clsGetCurrentTime clsTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                    IRInfo_VO.m_dtAduitDate = clsTime.m_dtmDateTimeNow();
                    IRInfo_VO.m_strStatus = 2;
                    // 审核成功模式
                    Inf_clsImageReport objImageReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsImageReport>();
                    // m_intType becomes 1 once m_lngAuditing returns without throwing; its return
                    // value is not examined.
                    objImageReport.m_lngAuditing(IRInfo_VO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    m_intType = 1;
                }
                catch (Exception ex)
                {
                    // The exception is logged and no message is shown. IRInfo_VO may already hold
                    // status 2 and the new audit fields at this point.
                    clsLogText log = new clsLogText();
                    bool blnFlag = log.LogDetailError(ex, false);
                }
            }
            // Focus moves to the print button on every path except the early returns inside the
            // try.
            objFrmWSLeft.m_cmdPrint.Focus();
            return m_intType;
        }
        #endregion



        #region 获取一个值，确保num是数字类型
        public void m_mthInitialInput()
        {
            // All fourteen level boxes get the same numeric check on TextChanged.
            m_mthMakeSureInputNumber(new System.Windows.Forms.Control[] { 
                objFrmWSLeft.tbLevel1,
                objFrmWSLeft.tbLevel2,
                objFrmWSLeft.tbLevel3,
                objFrmWSLeft.tbLevel4,
                objFrmWSLeft.tbLevel5,
                objFrmWSLeft.tbLevel6,
                objFrmWSLeft.tbLevel7,
                objFrmWSLeft.tbLevel8,
                objFrmWSLeft.tbLevel9,
                objFrmWSLeft.tbLevel10,
                objFrmWSLeft.tbLevel11,
                objFrmWSLeft.tbLevel12,
                objFrmWSLeft.tbLevel13,
                objFrmWSLeft.tbLevel14
			});
        }
        #endregion

        #region 让某些TEXTBOX只能输入数字

        /// <param name="p_Controls">按照tab优先层次次序排列的控件</param>
        public void m_mthMakeSureInputNumber(System.Windows.Forms.Control[] p_Controls)
        {
            for (int i = 0; i < p_Controls.Length; i++)
            {
                // Like m_mthControlsJump, each call adds one more handler to every control passed.
                p_Controls[i].TextChanged += new System.EventHandler(m_mthShowWarning);
            }
        }
        #endregion

        #region 是数字
        /// <summary>
        /// 不是数字的时候报错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthShowWarning(object sender, System.EventArgs e)
        {
            try
            {
                // Blank or whitespace-only text is accepted. Anything int.Parse rejects shows the
                // warning and clears the box, such as letters, "1.5" or "3000000000", which is
                // beyond int range. Clearing raises TextChanged again, which passes because the
                // text is then empty.
                int number = 0;
                if (((TextBox)sender).Text.Trim() != "")
                {
                    number = int.Parse(((TextBox)sender).Text);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((TextBox)sender).Text = "";
            }
        }
        #endregion

        #region 发送TAB键
        /// <summary>
        /// 发送TAB键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthSendKey(object sender, KeyEventArgs e)
        {
            ////当是回车键时-发送TAB建，把焦点传递出去
            if (e.KeyData == Keys.Return)
            {
                //对于审核医生，放射科主任，报告医生等，值有两个，不能跳跃
                if (sender == objFrmWSLeft.txtAduitDoctor || sender == objFrmWSLeft.txtReportDoctor
                    ||sender == objFrmWSLeft.m_txtTechnicianName)
                {
                    return;
                }
                //////描述 提示阳性领域是 Richtextbox 控件，跳跃过去，避免ctrl j 这个格式 不能使用
                if (sender == objFrmWSLeft.m_txtExaminePrompt || sender == objFrmWSLeft.m_txtExamineDesc)
                {
                    return;
                }
                // KeyData equals Return only with no modifier, so Shift+Enter or Ctrl+Enter never
                // reaches this Tab.
                SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #region 加载图片
        /// <summary>
        /// A missing file returns silently. Otherwise the file is read and wrapped in a
        /// clsImageReportPicture with empty IDs, then added to imageListReport and to one of two
        /// list views. A read or conversion error shows a message and adds nothing.
        /// </summary>
        public void m_mthGetImage(string strFilePath)
        {
            if (!System.IO.File.Exists(strFilePath)) return;
            ////读取文件流，生成图像类clsImageReportPicture
            clsImageReportPicture oblReportPicture = new clsImageReportPicture();
            try
            {
                oblReportPicture.m_strPictureID = "";
                oblReportPicture.m_strReportID = "";
                FileInfo File = null;
                File = new FileInfo(strFilePath);
                // The file length is cast to int, and ReadBytes reads that many bytes in one call.
                int lens = (int)File.Length;
                BinaryReader oBinaryReader = new BinaryReader(File.OpenRead());
                Byte[] oBytes = oBinaryReader.ReadBytes(lens);
                oBinaryReader.Close();
                System.Drawing.Image img = m_mthConvertByte2Image(oBytes);
                oblReportPicture.m_objImage = img;
                oblReportPicture.m_intIndexNO = 0;
                // m_rdo1 decides both the flag, 0 or 1, and which list view gets the item below.
                oblReportPicture.m_intPictureFlag = objFrmWSLeft.m_rdo1.Checked ? 0 : 1;
 
            }
            catch (Exception e)
            {
                MessageBox.Show("加载图片错误!\r\n错误信息:"+e.Message.ToString());
                return;

            }
            if (oblReportPicture != null)
            {
                // The name is made before the image is added. With two images already present, the
                // item is named "003" and uses image index 2.
                string m_strItemName = m_strCreateNewItemName();
                objFrmWSLeft.imageListReport.Images.Add(oblReportPicture.m_objImage);
                int index = objFrmWSLeft.imageListReport.Images.Count - 1;
                ListViewItem item ;
                if (objFrmWSLeft.m_rdo1.Checked)
                {
                    item = objFrmWSLeft.m_lvwImage1.Items.Add(m_strItemName, index);    
                }
                else{
                   item = objFrmWSLeft.m_lvwImage2.Items.Add(m_strItemName, index);  
                }
              
                // The picture object is kept in the item's Tag, which m_mthDelImageFromListView
                // reads back.
                item.Tag = oblReportPicture;
            }

        }

        #endregion

        #region 创建新列表项的名称

        /// <summary>
        /// 创建新列表项的名称
        /// </summary>
        /// <returns></returns>
        internal string m_strCreateNewItemName()
        {
            // Image count plus one, left-padded to three digits: 0 images gives "001" and 41 gives
            // "042". PadLeft never truncates, so 999 images give "1000".
            return (objFrmWSLeft.imageListReport.Images.Count + 1).ToString().PadLeft(3,'0');
        }
        #endregion

        #region 保存图像
        /// <summary>
        /// Only pictures with a blank m_strPictureID are sent. The ID returned by the service is
        /// stored on the picture, so later saves skip it.
        /// </summary>
        private void m_mthSaveImage(string strReportID)
        {
            //保存图像

            //从纸张图像工具类组合控件控件的图像管理控件中将图像保存到数据库
            foreach (clsImageReportPicture oblImageData in objFrmWSLeft.m_ctlBlackImageList.Pictures)
            {
                // On failure the picture ID stays blank, so the same picture is tried again on the
                // next save.
                if (oblImageData.m_strPictureID.Trim() == "")
                {
                    oblImageData.m_strReportID = strReportID;
                    //将图像转化为字节数组
                    oblImageData.m_objByteArr = clsCommon.m_mthConvertImage2Byte(oblImageData.m_objImage);
                    string m_strPictureNO;
                    long llngRes = objSvc.m_mthSaveImage(oblImageData, out m_strPictureNO);
                    if (llngRes > 0)
                    {
                        oblImageData.m_strPictureID = m_strPictureNO;
                    }
                    else
                    {
                        MessageBox.Show("保存图像失败!");
                    }
                }
            }
            // Same loop for the colour image list, using the same report ID.
            foreach (clsImageReportPicture oblImageData in objFrmWSLeft.m_ctlColorImageList.Pictures)
            {
                if (oblImageData.m_strPictureID.Trim() == "")
                {
                    oblImageData.m_strReportID = strReportID;
                    //将图像转化为字节数组
                    oblImageData.m_objByteArr = clsCommon.m_mthConvertImage2Byte(oblImageData.m_objImage);
                    string m_strPictureNO;
                    long llngRes = objSvc.m_mthSaveImage(oblImageData, out m_strPictureNO);
                    if (llngRes > 0)
                    {
                        oblImageData.m_strPictureID = m_strPictureNO;
                    }
                    else
                    {
                        MessageBox.Show("保存图像失败!");
                    }
                }
            }
        } 
        #endregion
        #region DWT

        #region//< 删除当前列表项及数据库中的对应项
        /// <summary>
        /// The first selected item is removed from the list view chosen by the radio buttons. If
        /// its picture has both a picture ID and a report ID, that ID is queued in DelArr. The
        /// database delete happens only when m_mthUpdateDelImage runs during save.
        /// </summary>
        public void m_mthDelImageFromListView()
        {
            clsImageReportPicture m_clsRecord;
            if (objFrmWSLeft.m_rdo1.Checked)
            {
                if (objFrmWSLeft.m_lvwImage1.SelectedItems.Count > 0)//< 如果列表中有选中项
                {
                  
                    if (objFrmWSLeft.m_lvwImage1.SelectedItems[0].Tag != null)//< 如果Tag值不为空，说明此项录入数据中有对应记录
                    {
                         m_clsRecord = ((clsImageReportPicture)objFrmWSLeft.m_lvwImage1.SelectedItems[0].Tag);

                         if (m_clsRecord.m_strPictureID.Trim() != "" && m_clsRecord.m_strReportID.Trim() != "")//< 如果记录的COMPONENT_ID和REPORT_ID不为空，则认为此记录在数据库中存在，需要删除数据库中的相关记录
                         {
                             //< 将待删除列表加上此记录
                             DelArr.Add(m_clsRecord.m_strPictureID);
                         }
                    }
                    //< 删除列表项
                    objFrmWSLeft.m_lvwImage1.SelectedItems[0].Remove();
                }
            }
            // This is a separate if, not else, so each radio button's list is handled on its own.
            if (objFrmWSLeft.m_rdo2.Checked)
            {
                if (objFrmWSLeft.m_lvwImage2.SelectedItems.Count>0)//< 如果列表中有选中项
                {
                    if (objFrmWSLeft.m_lvwImage2.SelectedItems[0].Tag != null)//< 如果Tag值不为空，说明此项录入数据中有对应记录
                    {
                        m_clsRecord = ((clsImageReportPicture)objFrmWSLeft.m_lvwImage2.SelectedItems[0].Tag);

                        if (m_clsRecord.m_strPictureID.Trim() != "" && m_clsRecord.m_strReportID.Trim() != "")//< 如果记录的COMPONENT_ID和REPORT_ID不为空，则认为此记录在数据库中存在，需要删除数据库中的相关记录
                        {
                            //< 将待删除列表加上此记录
                            DelArr.Add(m_clsRecord.m_strPictureID);
                        }
                    }
                    //< 删除列表项
                    objFrmWSLeft.m_lvwImage2.SelectedItems[0].Remove();
                }
            }
        }
        #endregion

        #region//< 删除数据库中的对应项

        /// <summary>
        /// 删除数据库中的对应项
        /// </summary>
        public void m_mthDeleteImage(string p_strImageID)
        {
            //< 将待删除列表加上此记录
            DelArr.Add(p_strImageID);
        }
        #endregion



        #region//< 更新数据库中的待删除记录

        /// <summary>
        /// 更新数据库中的待删除记录
        /// </summary>
        private void m_mthUpdateDelImage()
        {
            // The loop runs backwards so RemoveAt(i) never shifts entries not yet visited. For
            // example, with three entries it removes index 2, then 1, and index 0 stays valid.
            // Failed deletions stay queued and are retried on the next save with the current
            // report label.
            for(int i=DelArr.Count-1;i>=0;i--)
            {
                long llngRes = objSvc.m_mthDeleteImage(objFrmWSLeft.m_lblReportID.Text.Trim(),DelArr[i].ToString());

                if (llngRes > 0)
                {
                    DelArr.RemoveAt(i);                   
                }
                else
                {
                    MessageBox.Show("删除图像失败!");
                }
            }
        }
        #endregion

        #region//< 获取医生报告的姓名和id use

        /// <summary>
        /// 获取医生报告的姓名和id
        /// </summary>
        private void m_mthGetReportDocID()
        {
            // Only the text of txtReportDoctor is stored; no ID is read here.
            strReportDocName = objFrmWSLeft.txtReportDoctor.Text;
        }
        #endregion

        #endregion
    }
}
