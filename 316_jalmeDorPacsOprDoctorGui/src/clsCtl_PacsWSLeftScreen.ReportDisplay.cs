/*
 * Moves an image report between its value object (m_objViewer.CurrentVO) and the left-screen
 * report controls, and loads the pictures and DICOM references that belong to it. m_mthFillData
 * pushes the VO into the form. On the way it fills in the patient ID from the card number, loads
 * the stored report pictures either at once or posted to the UI synchronization context, and shows
 * bone-age scores and the upload status. m_mthGetDataFromControls reads the same controls back
 * into the VO. The patient ID travels between those two methods through m_txtName.Tag, and the
 * kind of PACS number travels as the text of m_lblPacsNO, so both methods must agree on those. A
 * grid double-click rebuilds the right-hand viewer window, whose selected series and DICOM lists
 * m_mthDicomRptIndex and m_mthGenerateDicomRptObj then read by image index.
 */
using System;
using jalmeDor.Pub.Template.Gui;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Threading.Tasks;
using jalmeDor;
using jalmeDor.Pub;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Base.Gui;
using static jalmeDor.Base.Gui.clsBasePublicFunc;
using static jalmeDor.Base.Control.ctlRichTextBox;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class clsCtl_PacsWSLeftScreen : clsController_Base
    {
        /// <summary>
        /// Copies the report fields of CurrentVO into the left-screen controls and resets the
        /// editing state; it does nothing when CurrentVO is null. It also writes back into
        /// CurrentVO: the patient ID looked up by card, the technician name re-read by report ID,
        /// and the bone-age levels and scores. It ends by marking the report as not being edited.
        /// </summary>
        public void m_mthFillData()
        {
            if (m_objViewer.CurrentVO != null)
            {
                if (!string.IsNullOrWhiteSpace(m_objViewer.CurrentVO.m_strReportID))
                {
                    m_objViewer.m_txtRptID.Text = m_objViewer.CurrentVO.m_strReportID;
                }
                else
                {
                    m_objViewer.m_txtRptID.Text = "";
                }
                // Only one PACS number is shown, chosen in priority order CT, then X-ray, then MR.
                // The label text set here is what m_mthGetDataFromControls later uses to decide
                // which VO field gets the edited number. If all three are empty, neither
                // m_txtPacsID nor m_lblPacsNO is touched, so both keep the values of the
                // previously shown report.
                if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strCTNO))
                {
                    m_objViewer.m_txtPacsID.Text = m_objViewer.CurrentVO.m_strCTNO;
                    m_objViewer.m_lblPacsNO.Text = $"CT号:";
                }
                else if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strXRayNO))
                {
                    m_objViewer.m_txtPacsID.Text = m_objViewer.CurrentVO.m_strXRayNO;
                    m_objViewer.m_lblPacsNO.Text = $"X光号:";
                }
                else if (!string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strMRINO))
                {
                    m_objViewer.m_txtPacsID.Text = m_objViewer.CurrentVO.m_strMRINO;
                    m_objViewer.m_lblPacsNO.Text = $"MR号:";
                }
                m_objViewer.m_txtName.Text = m_objViewer.CurrentVO.m_strPatientName;

                string strTempRtg, strTempIdx;

                if (m_objViewer.CurrentVO != null)
                {
                    // A report without a patient ID gets one from the domain layer, using the
                    // patient card number (m_strPatientNo). The result is stored in the VO so that
                    // the Tag assignment below and the upload-status lookup at the end see it.
                    // When the card number is empty too, the ID is left as it is.
                    if (string.IsNullOrEmpty(m_objViewer.CurrentVO.m_strPatientID))
                    {
                        var patientCardNO = m_objViewer.CurrentVO.m_strPatientNo;
                        if (!string.IsNullOrEmpty(patientCardNO))
                        {
                            var patientPacsID = "";
                            m_objDomain.m_mthGetPatientPacsIdByCard(patientCardNO, out patientPacsID);
                            m_objViewer.CurrentVO.m_strPatientID = patientPacsID;
                        }
                    }
                }

                // The patient ID is kept in the name box's Tag rather than in a visible control;
                // m_mthGetDataFromControls reads it back from there and turns a null Tag into an
                // empty string.
                m_objViewer.m_txtName.Tag = m_objViewer.CurrentVO.m_strPatientID;
                m_objViewer.m_txtSex.Text = m_objViewer.CurrentVO.m_strPatientSex;
                m_objViewer.m_txtAge.Text = m_objViewer.CurrentVO.m_strPatientAge;

                m_objViewer.m_txtPatientNo.Text = m_objViewer.CurrentVO.m_strPatientNo;
                m_objViewer.m_txtInHjalririaID.Text = m_objViewer.CurrentVO.m_strInHjalririaNO;
                m_objViewer.m_txtDept.Text = m_objViewer.CurrentVO.m_strRequestOfficeName;
                m_objViewer.m_txtBed.Text = m_objViewer.CurrentVO.m_strBedNO;

                // The VO's integer is used directly as the combo index, so it must be -1 or a
                // valid index into m_cboExample's items; an out-of-range value makes this
                // assignment throw.
                m_objViewer.m_cboExample.SelectedIndex = m_objViewer.CurrentVO.m_intEXAMPLEDOC_INT;

                m_objViewer.m_txtExamineName.Text = m_objViewer.CurrentVO.m_strExamineName;

                //【表示技师】lbl更新
                m_objViewer.m_txtTechnicianName.Text = m_objViewer.CurrentVO.m_strOPRDOCTORNAME_CHR;

                m_objViewer.m_txtAduitDoctor.Text = m_objViewer.CurrentVO.m_strAduitDoctorName;

                //明确示报告医师
                m_objViewer.m_txtReportDoctor.Text = m_objViewer.CurrentVO.m_strReportDoctorName;
                m_objViewer.m_txtReportDoctor.SelectedValue = m_objViewer.CurrentVO.m_strReportDoctorID;
                m_objViewer.m_dtpExamineDate.Value = m_objViewer.CurrentVO.m_dtExamineDate;
                m_objViewer.m_dtpRptDate.Value = m_objViewer.CurrentVO.m_dtReportDate;
                m_objViewer.m_dtpAduitDate.Value = m_objViewer.CurrentVO.m_dtAduitDate;
                // With no audit doctor shown, the audit date picker is set to the current time,
                // overriding the VO's stored audit date just assigned above.
                if (String.IsNullOrEmpty(m_objViewer.m_txtAduitDoctor.Text.Trim()))
                {
                    m_objViewer.m_dtpAduitDate.Value = DateTime.Now;
                }
                m_objViewer.m_txtImageSeq.Text = m_objViewer.CurrentVO.m_strIMAGING_SEQ_CHR;
                m_objViewer.m_txtClinicExamine.Text = m_objViewer.CurrentVO.m_strClinicExamine;
                // The clinical examination text is shown twice, once in the clinic box and once in
                // the simple description box.
                m_objViewer.m_txtExamineDescSimple.Text = m_objViewer.CurrentVO.m_strClinicExamine;
                // Only the two known values change the checkboxes; any other value leaves both as
                // the previous report set them.
                if (m_objViewer.CurrentVO.m_POSITIVE_INT == (int)EnumPositive.NEGATIVE)
                {
                    m_objViewer.m_chkNegative.Checked = true;
                    m_objViewer.m_chkPositive.Checked = false;
                }
                else if (m_objViewer.CurrentVO.m_POSITIVE_INT == (int)EnumPositive.POSITIVE)
                {
                    m_objViewer.m_chkNegative.Checked = false;
                    m_objViewer.m_chkPositive.Checked = true;
                }
                m_objViewer.m_txtLayerThickness.Text = m_objViewer.CurrentVO.m_strLayerThickness;
                m_objViewer.m_txtLayerDistance.Text = m_objViewer.CurrentVO.m_strLayerDistance;
                // The technician name is fetched again by report ID but stored only in the VO.
                // m_txtTechnicianName was filled from the older VO value before this step, so this
                // call does not update the box.
                if (!String.IsNullOrEmpty(m_objViewer.CurrentVO.m_strReportID))
                {
                    m_objViewer.CurrentVO.m_strOPRDOCTORNAME_CHR = m_strGetTechnicianNameByReportID(m_objViewer.CurrentVO.m_strReportID);//获取技师姓名
                }
                // The two main rich text boxes get the plain text together with its XML form. The
                // secondary boxes below get instead the pair of strings that
                // clsXmlTool.s_strGetRightandSuper derives from that same text and XML.
                m_objViewer.m_txtExaminePrompt.m_mthSetNewText(m_objViewer.CurrentVO.m_strExaminePrompt, m_objViewer.CurrentVO.m_strExaminePromptXML);
                m_objViewer.m_txtExamineDesc.m_mthSetNewText(m_objViewer.CurrentVO.m_strExamineDesc, m_objViewer.CurrentVO.m_strExamineDescXML);
                // The prompt text and its XML are turned into strTempRtg and strTempIdx, and that
                // pair goes to both ctlRichTextBox4 and m_txtDiagnosticReference.
                clsXmlTool.s_strGetRightandSuper(m_objViewer.CurrentVO.m_strExaminePrompt, m_objViewer.CurrentVO.m_strExaminePromptXML, out strTempRtg, out strTempIdx);
                m_objViewer.ctlRichTextBox4.m_mthSetNewText(strTempRtg, strTempIdx);
                m_objViewer.m_txtDiagnosticReference.m_mthSetNewText(strTempRtg, strTempIdx);
                // The same conversion runs for the description and overwrites the two temporary
                // strings; the new pair feeds ctlRichTextBox3 and m_txtImageInfo.
                clsXmlTool.s_strGetRightandSuper(m_objViewer.CurrentVO.m_strExamineDesc, m_objViewer.CurrentVO.m_strExamineDescXML, out strTempRtg, out strTempIdx);
                m_objViewer.ctlRichTextBox3.m_mthSetNewText(strTempRtg, strTempIdx);
                m_objViewer.m_txtImageInfo.m_mthSetNewText(strTempRtg, strTempIdx);
                // m_BlnCanModifyLast is cleared on both main boxes only after their new text has
                // been set.
                m_objViewer.m_txtExamineDesc.m_BlnCanModifyLast = false;
                m_objViewer.m_txtExaminePrompt.m_BlnCanModifyLast = false;
                //报告撤销
                m_objViewer.m_btnRptCancel.Enabled = false;
                m_objViewer.m_btnRptRequisition.Enabled = true;
                // The controls are made editable for the newly loaded report, and after that
                // m_mthSetFunctionBtn updates the function buttons.
                this.m_mthSetReadOnly(false);
                this.m_mthSetFunctionBtn();
                // The picture list is emptied before loading, so images of the previous report are
                // not mixed with the new ones. m_mthGetPictureByReportID clears it again only when
                // the new report actually has pictures.
                m_objViewer.m_ctlBlackImageList.m_mthClearImage();
                //勾选了该选项后 关闭线程加载
                if (intFlat == 1)
                {
                    if (m_objViewer.m_txtRptID.Text.Trim() != "")
                    {
                        m_mthGetPictureByReportID(m_objViewer.m_txtRptID.Text.Trim());
                    }
                    else
                    {
                        m_objViewer.m_dtpRptDate.Value = DateTime.Now;
                    }

                }
                else
                {
                    Task.Factory.StartNew(() =>
                    {
                        if (m_objViewer.m_txtRptID.Text.Trim() != "")
                        {
                            m_mthGetPictureByReportID(m_objViewer.m_txtRptID.Text.Trim());
                        }
                        else
                        {
                            m_objViewer.m_dtpRptDate.Value = DateTime.Now;
                        }

                    }, System.Threading.CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
                }


                // The cancel button carries a two-element string array: index 0 is the order ID
                // and index 1 is the VO's modification time, formatted by DateTime.ToString with
                // the current culture.
                m_objViewer.m_btnRptCancel.Tag = new string[]{m_objViewer.CurrentVO.m_strOrderID,
                                                       m_objViewer.CurrentVO.m_dtModifyDate.ToString()};


                #region 骨龄评分表
                // Bone-age details load only for sub-report type 1, and only if the domain returns
                // a record. If it returns null, m_chkBoneAgeRpt and the level and score boxes keep
                // whatever the previous report left in them. The fourteen levels, fourteen scores
                // and the total are copied into the VO before they are displayed.
                if (m_objViewer.CurrentVO.m_intSubReportType == 1)
                {
                    clsImageReportInfo objReportInfo = null;
                    // The bone-age record is looked up by the VO's report ID, which may be empty
                    // for a report that has not been saved.
                    m_objDomain.m_mthGetBoneAgeReportByReportID(m_objViewer.CurrentVO.m_strReportID, out objReportInfo);
                    if (objReportInfo != null)
                    {
                        // The bone-age checkbox is only ever set to true here, never cleared.
                        m_objViewer.m_chkBoneAgeRpt.Checked = true;
                        m_objViewer.CurrentVO.m_intLevel01 = objReportInfo.m_intLevel01;
                        m_objViewer.CurrentVO.m_intLevel02 = objReportInfo.m_intLevel02;
                        m_objViewer.CurrentVO.m_intLevel03 = objReportInfo.m_intLevel03;
                        m_objViewer.CurrentVO.m_intLevel04 = objReportInfo.m_intLevel04;
                        m_objViewer.CurrentVO.m_intLevel05 = objReportInfo.m_intLevel05;
                        m_objViewer.CurrentVO.m_intLevel06 = objReportInfo.m_intLevel06;
                        m_objViewer.CurrentVO.m_intLevel07 = objReportInfo.m_intLevel07;
                        m_objViewer.CurrentVO.m_intLevel08 = objReportInfo.m_intLevel08;
                        m_objViewer.CurrentVO.m_intLevel09 = objReportInfo.m_intLevel09;
                        m_objViewer.CurrentVO.m_intLevel10 = objReportInfo.m_intLevel10;
                        m_objViewer.CurrentVO.m_intLevel11 = objReportInfo.m_intLevel11;
                        m_objViewer.CurrentVO.m_intLevel12 = objReportInfo.m_intLevel12;
                        m_objViewer.CurrentVO.m_intLevel13 = objReportInfo.m_intLevel13;
                        m_objViewer.CurrentVO.m_intLevel14 = objReportInfo.m_intLevel14;

                        m_objViewer.CurrentVO.m_intScore01 = objReportInfo.m_intScore01;
                        m_objViewer.CurrentVO.m_intScore02 = objReportInfo.m_intScore02;
                        m_objViewer.CurrentVO.m_intScore03 = objReportInfo.m_intScore03;
                        m_objViewer.CurrentVO.m_intScore04 = objReportInfo.m_intScore04;
                        m_objViewer.CurrentVO.m_intScore05 = objReportInfo.m_intScore05;
                        m_objViewer.CurrentVO.m_intScore06 = objReportInfo.m_intScore06;
                        m_objViewer.CurrentVO.m_intScore07 = objReportInfo.m_intScore07;
                        m_objViewer.CurrentVO.m_intScore08 = objReportInfo.m_intScore08;
                        m_objViewer.CurrentVO.m_intScore09 = objReportInfo.m_intScore09;
                        m_objViewer.CurrentVO.m_intScore10 = objReportInfo.m_intScore10;
                        m_objViewer.CurrentVO.m_intScore11 = objReportInfo.m_intScore11;
                        m_objViewer.CurrentVO.m_intScore12 = objReportInfo.m_intScore12;
                        m_objViewer.CurrentVO.m_intScore13 = objReportInfo.m_intScore13;
                        m_objViewer.CurrentVO.m_intScore14 = objReportInfo.m_intScore14;
                        m_objViewer.CurrentVO.m_intTotalScore = objReportInfo.m_intTotalScore;

                        #region 赋值给界面控件
                        // A zero level or score is shown as an empty box instead of "0": a level
                        // of 3 shows as "3", a level of 0 as blank. The same rule applies to all
                        // 28 level and score boxes.
                        if (objReportInfo.m_intLevel01 == 0)
                        {
                            m_objViewer.tbLevel1.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel1.Text = objReportInfo.m_intLevel01.ToString();
                        }

                        if (objReportInfo.m_intLevel02 == 0)
                        {
                            m_objViewer.tbLevel2.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel2.Text = objReportInfo.m_intLevel02.ToString();
                        }

                        if (objReportInfo.m_intLevel03 == 0)
                        {
                            m_objViewer.tbLevel3.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel3.Text = objReportInfo.m_intLevel03.ToString();
                        }

                        if (objReportInfo.m_intLevel04 == 0)
                        {
                            m_objViewer.tbLevel4.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel4.Text = objReportInfo.m_intLevel04.ToString();
                        }

                        if (objReportInfo.m_intLevel05 == 0)
                        {
                            m_objViewer.tbLevel5.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel5.Text = objReportInfo.m_intLevel05.ToString();
                        }

                        if (objReportInfo.m_intLevel06 == 0)
                        {
                            m_objViewer.tbLevel6.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel6.Text = objReportInfo.m_intLevel06.ToString();
                        }

                        if (objReportInfo.m_intLevel07 == 0)
                        {
                            m_objViewer.tbLevel7.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel7.Text = objReportInfo.m_intLevel07.ToString();
                        }
                        if (objReportInfo.m_intLevel08 == 0)
                        {
                            m_objViewer.tbLevel8.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel8.Text = objReportInfo.m_intLevel08.ToString();
                        }

                        if (objReportInfo.m_intLevel09 == 0)
                        {
                            m_objViewer.tbLevel9.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel9.Text = objReportInfo.m_intLevel09.ToString();
                        }

                        if (objReportInfo.m_intLevel10 == 0)
                        {
                            m_objViewer.tbLevel10.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel10.Text = objReportInfo.m_intLevel10.ToString();
                        }
                        if (objReportInfo.m_intLevel11 == 0)
                        {
                            m_objViewer.tbLevel11.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel11.Text = objReportInfo.m_intLevel11.ToString();
                        }

                        if (objReportInfo.m_intLevel12 == 0)
                        {
                            m_objViewer.tbLevel12.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel12.Text = objReportInfo.m_intLevel12.ToString();
                        }

                        if (objReportInfo.m_intLevel13 == 0)
                        {
                            m_objViewer.tbLevel13.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel13.Text = objReportInfo.m_intLevel13.ToString();
                        }

                        if (objReportInfo.m_intLevel14 == 0)
                        {
                            m_objViewer.tbLevel14.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbLevel14.Text = objReportInfo.m_intLevel14.ToString();
                        }

                        if (objReportInfo.m_intScore01 == 0)
                        {
                            m_objViewer.tbScore1.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore1.Text = objReportInfo.m_intScore01.ToString();
                        }

                        if (objReportInfo.m_intScore02 == 0)
                        {
                            m_objViewer.tbScore2.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore2.Text = objReportInfo.m_intScore02.ToString();
                        }

                        if (objReportInfo.m_intScore03 == 0)
                        {
                            m_objViewer.tbScore3.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore3.Text = objReportInfo.m_intScore03.ToString();
                        }

                        if (objReportInfo.m_intScore04 == 0)
                        {
                            m_objViewer.tbScore4.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore4.Text = objReportInfo.m_intScore04.ToString();
                        }

                        if (objReportInfo.m_intScore05 == 0)
                        {
                            m_objViewer.tbScore5.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore5.Text = objReportInfo.m_intScore05.ToString();
                        }

                        if (objReportInfo.m_intScore06 == 0)
                        {
                            m_objViewer.tbScore6.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore6.Text = objReportInfo.m_intScore06.ToString();
                        }

                        if (objReportInfo.m_intScore07 == 0)
                        {
                            m_objViewer.tbScore7.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore7.Text = objReportInfo.m_intScore07.ToString();
                        }


                        if (objReportInfo.m_intScore08 == 0)
                        {
                            m_objViewer.tbScore8.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore8.Text = objReportInfo.m_intScore08.ToString();
                        }

                        if (objReportInfo.m_intScore09 == 0)
                        {
                            m_objViewer.tbScore9.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore9.Text = objReportInfo.m_intScore09.ToString();
                        }

                        if (objReportInfo.m_intScore10 == 0)
                        {
                            m_objViewer.tbScore10.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore10.Text = objReportInfo.m_intScore10.ToString();
                        }

                        if (objReportInfo.m_intScore11 == 0)
                        {
                            m_objViewer.tbScore11.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore11.Text = objReportInfo.m_intScore11.ToString();
                        }

                        if (objReportInfo.m_intScore12 == 0)
                        {
                            m_objViewer.tbScore12.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore12.Text = objReportInfo.m_intScore12.ToString();
                        }

                        if (objReportInfo.m_intScore13 == 0)
                        {
                            m_objViewer.tbScore13.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore13.Text = objReportInfo.m_intScore13.ToString();
                        }


                        if (objReportInfo.m_intScore14 == 0)
                        {
                            m_objViewer.tbScore14.Text = "";
                        }
                        else
                        {
                            m_objViewer.tbScore14.Text = objReportInfo.m_intScore14.ToString();
                        }


                        // The total score follows the same rule, so a total of 0 leaves lblScore
                        // blank.
                        if (objReportInfo.m_intTotalScore == 0)
                        {
                            m_objViewer.lblScore.Text = "";
                        }
                        else
                        {
                            m_objViewer.lblScore.Text = objReportInfo.m_intTotalScore.ToString();
                        }
                        #endregion
                    }


                }
                #endregion

                // The edit flag is cleared only after all controls have been filled, since filling
                // them is not an edit.
                m_objViewer.RptEditStatus = false;

                //报告发布后，自动映射确认焦点(当焦点不在图文区时)
                m_mthReportSwitchFocusOnImagesRpt(false);

                //查看病历上传平台状态
                DataTable dtPaceRecord;
                bool blnUploadStatus;
                // The upload status is looked up by the patient ID resolved above. The label turns
                // green with "uploaded to the mutual-recognition platform" when the flag is true,
                // and red with "not uploaded" otherwise.
                m_objDomain.m_lngGetPaceRecordUploadStatus(m_objViewer.CurrentVO.m_strPatientID,out dtPaceRecord,out blnUploadStatus);
                if (blnUploadStatus)
                {
                    m_objViewer.label_JCJL.ForeColor = Color.Green;
                    m_objViewer.label_JCJL.Text = "已上传互认平台";
                }
                else
                {
                    m_objViewer.label_JCJL.ForeColor = Color.Red;
                    m_objViewer.label_JCJL.Text = "未上传互认平台";
                }

            }
        }

        /// <summary>
        /// Copies the control values back into CurrentVO, the reverse of m_mthFillData, and first
        /// creates an empty clsImageReportInfo if none is set. Only the fields assigned below are
        /// written; all others keep their earlier VO values.
        /// </summary>
        private void m_mthGetDataFromControls()
        {


            if (m_objViewer.CurrentVO == null)
                m_objViewer.CurrentVO = new clsImageReportInfo();
            // The report ID is trimmed, so an ID made only of spaces is stored as an empty string.
            m_objViewer.CurrentVO.m_strReportID = m_objViewer.m_txtRptID.Text.Trim();

            // The PACS number goes to the field chosen by the label text, tested in this order:
            // "CT", "X光", "MR" or "CR", then "DX". For example, the label "MR号:" set by
            // m_mthFillData stores the number in m_strMRINO. A label matching none of these leaves
            // all three number fields unchanged.
            if (m_objViewer.m_lblPacsNO.Text.Contains("CT"))
                m_objViewer.CurrentVO.m_strCTNO = m_objViewer.m_txtPacsID.Text.Trim();
            else if (m_objViewer.m_lblPacsNO.Text.Contains("X光"))
                m_objViewer.CurrentVO.m_strXRayNO = m_objViewer.m_txtPacsID.Text.Trim();
            else if (m_objViewer.m_lblPacsNO.Text.Contains("MR") || m_objViewer.m_lblPacsNO.Text.Contains("CR"))
                m_objViewer.CurrentVO.m_strMRINO = m_objViewer.m_txtPacsID.Text.Trim();
            else if (m_objViewer.m_lblPacsNO.Text.Contains("DX"))
                m_objViewer.CurrentVO.m_strXRayNO = m_objViewer.m_txtPacsID.Text.Trim();

            m_objViewer.CurrentVO.m_strPatientName = m_objViewer.m_txtName.Text;
            m_objViewer.CurrentVO.m_strPatientAge = m_objViewer.m_txtAge.Text;
            m_objViewer.CurrentVO.m_strAduitDoctorName = m_objViewer.m_txtAduitDoctor.Text;
            m_objViewer.CurrentVO.m_strPatientNo = m_objViewer.m_txtPatientNo.Text;
            m_objViewer.CurrentVO.m_strBedNO = m_objViewer.m_txtBed.Text;
            m_objViewer.CurrentVO.m_strRequestOfficeName = m_objViewer.m_txtDept.Text;
            m_objViewer.CurrentVO.m_strReportDoctorName = m_objViewer.m_txtReportDoctor.Text;
            // The report doctor's ID comes from the box's SelectedValue and the name from its
            // displayed text, mirroring how m_mthFillData set both.
            m_objViewer.CurrentVO.m_strReportDoctorID = m_objViewer.m_txtReportDoctor.SelectedValue;
            m_objViewer.CurrentVO.m_strExamineName = m_objViewer.m_txtExamineName.Text;
            m_objViewer.CurrentVO.m_strLayerThickness = m_objViewer.m_txtLayerThickness.Text;//将对应切片厚度赋值	XML
            m_objViewer.CurrentVO.m_strLayerDistance = m_objViewer.m_txtLayerDistance.Text;//将对应切片间距赋值	XML
            m_objViewer.CurrentVO.m_strIMAGING_SEQ_CHR = m_objViewer.m_txtImageSeq.Text;
            m_objViewer.CurrentVO.m_strOPRDOCTORNAME_CHR = m_objViewer.m_txtTechnicianName.Text;
            // If neither checkbox is ticked, the VO keeps its previous positive flag.
            if (m_objViewer.m_chkNegative.Checked)
                m_objViewer.CurrentVO.m_POSITIVE_INT = (int)EnumPositive.NEGATIVE;
            else if (m_objViewer.m_chkPositive.Checked)
                m_objViewer.CurrentVO.m_POSITIVE_INT = (int)EnumPositive.POSITIVE;
            // SelectedIndex is -1 when nothing is chosen, and that value is stored as it is.
            m_objViewer.CurrentVO.m_intEXAMPLEDOC_INT = m_objViewer.m_cboExample.SelectedIndex;
            // The audit date always comes from the picker, which m_mthFillData set to the current
            // time when no audit doctor was shown.
            m_objViewer.CurrentVO.m_dtAduitDate = m_objViewer.m_dtpAduitDate.Value;
            m_objViewer.CurrentVO.m_dtExamineDate = m_objViewer.m_dtpExamineDate.Value;
            m_objViewer.CurrentVO.m_strClinicExamine = m_objViewer.m_txtClinicExamine.Text;
            m_objViewer.CurrentVO.m_strExamineDesc = m_objViewer.m_txtExamineDesc.Text;
            m_objViewer.CurrentVO.m_strExaminePrompt = m_objViewer.m_txtExaminePrompt.Text;
            // The modification time is stamped on every read-back, whether or not anything
            // changed.
            m_objViewer.CurrentVO.m_dtModifyDate = DateTime.Now;
            // The XML forms are taken from the rich boxes right after their plain text, so both
            // describe the same content.
            m_objViewer.CurrentVO.m_strExamineDescXML = m_objViewer.m_txtExamineDesc.m_strGetXmlText();
            m_objViewer.CurrentVO.m_strExaminePromptXML = m_objViewer.m_txtExaminePrompt.m_strGetXmlText();

            //捞取患者ID，否则报告患者ID为null
            m_objViewer.CurrentVO.m_strPatientID = m_objViewer.m_txtName.Tag == null ? "" : m_objViewer.m_txtName.Tag.ToString().Trim();
            m_objViewer.CurrentVO.m_dtReportDate = m_objViewer.m_dtpRptDate.Value;
            #region richTextBox界面
            // Only ctlRichTextBox4 and ctlRichTextBox3 are refreshed from the text just read back.
            // m_txtDiagnosticReference and m_txtImageInfo, which m_mthFillData also fills, are not
            // touched here.
            string strTempRtg="";
            string strTempIdx = "";
            clsXmlTool.s_strGetRightandSuper(m_objViewer.CurrentVO.m_strExaminePrompt, m_objViewer.CurrentVO.m_strExaminePromptXML, out strTempRtg, out strTempIdx);
            m_objViewer.ctlRichTextBox4.m_mthSetNewText(strTempRtg, strTempIdx);

            clsXmlTool.s_strGetRightandSuper(m_objViewer.CurrentVO.m_strExamineDesc, m_objViewer.CurrentVO.m_strExamineDescXML, out strTempRtg, out strTempIdx);
            m_objViewer.ctlRichTextBox3.m_mthSetNewText(strTempRtg, strTempIdx);
            #endregion
        }

        /// <summary>
        /// 获取报告图像
        /// </summary>
        public void m_mthGetPictureByReportID(string p_strRptID)
        {
            // Loads the stored pictures of report p_strRptID and adds each decoded one to
            // m_ctlBlackImageList. Only the returned table decides what happens: a null or empty
            // table changes nothing, not even the existing list.
            long lngRes = 0;
            DataTable dgvReportPic = null;
            lngRes = this.m_objDomain.m_lngGetReportImages(p_strRptID, out dgvReportPic);
            if (dgvReportPic != null && dgvReportPic.Rows.Count > 0)
            {
                m_objViewer.m_ctlBlackImageList.m_mthClearImage();
                clsImageReportPicture objReportPic = null;
                Bitmap bmpImg = null;
                // i counts every row, including rows where m_mthConvertBase64ToBitmap returns null
                // and the row is skipped, so index numbers can have gaps. With three rows where
                // the second fails, the pictures get m_intIndexNO 1 and 3.
                int i = 0;
                foreach (DataRow dr in dgvReportPic.Rows)
                {
                    i++;
                    bmpImg = null;
                    // Each row's picturedata_clob column holds the image as base64 text, and
                    // pictureid_vchr holds its picture ID.
                    bmpImg = m_mthConvertBase64ToBitmap(dr["picturedata_clob"].ToString());
                    if (bmpImg != null)
                    {
                        objReportPic = new clsImageReportPicture();
                        objReportPic.m_strReportID = p_strRptID;
                        objReportPic.m_strPictureID = dr["pictureid_vchr"].ToString();
                        objReportPic.m_intIndexNO = i;
                        objReportPic.m_intPictureFlag = 0;
                        objReportPic.m_objImage = bmpImg;
                        // Height and width are the bitmap's pixel dimensions, stored as floats.
                        objReportPic.m_fltHeight = bmpImg.Height;
                        objReportPic.m_fltWidth = bmpImg.Width;
                        if (m_objViewer.m_ctlBlackImageList != null)
                        {
                            m_objViewer.m_ctlBlackImageList.AddThreading(objReportPic);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same loading as m_mthGetPictureByReportID, but takes the report ID from
        /// m_txtRptID and returns the pictures in p_objReportPic instead of adding them to the list
        /// control. p_objReportPic is null when the ID is blank, when no rows come back, or when an
        /// exception occurs before the list is created. An exception after that point leaves the
        /// partly filled list in it. The image list control is still cleared whenever rows are
        /// found.
        /// </summary>
        public void m_mthLoadPicByReportIDThread(out List<clsImageReportPicture> p_objReportPic)
        {
            long lngRes = -1;
            p_objReportPic = null;
            // The report ID is read from the text box at call time, so callers must set it before
            // calling.
            string p_strRptID = m_objViewer.m_txtRptID.Text.Trim();
            try
            {
                if (!String.IsNullOrWhiteSpace(p_strRptID))
                {
                    DataTable dgvReportPic = null;
                    lngRes = this.m_objDomain.m_lngGetReportImages(p_strRptID, out dgvReportPic);
                    if (dgvReportPic != null && dgvReportPic.Rows.Count > 0)
                    {
                        m_objViewer.m_ctlBlackImageList.m_mthClearImage();
                        p_objReportPic = new List<clsImageReportPicture>();
                        clsImageReportPicture objReportPic = null;
                        Bitmap bmpImg = null;
                        int i = 0;
                        foreach (DataRow dr in dgvReportPic.Rows)
                        {
                            i++;
                            bmpImg = null;
                            bmpImg = m_mthConvertBase64ToBitmap(dr["picturedata_clob"].ToString());
                            if (bmpImg != null)
                            {
                                objReportPic = new clsImageReportPicture();
                                objReportPic.m_strReportID = p_strRptID;
                                objReportPic.m_strPictureID = dr["pictureid_vchr"].ToString();
                                objReportPic.m_intIndexNO = i;
                                objReportPic.m_intPictureFlag = 0;
                                objReportPic.m_objImage = bmpImg;
                                objReportPic.m_fltHeight = bmpImg.Height;
                                objReportPic.m_fltWidth = bmpImg.Width;
                                p_objReportPic.Add(objReportPic);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is written to the text log and swallowed, so the caller sees
                // only the out value.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Colours each patient-grid row by its Status_Msg cell. "审核" (audited) gets a fixed RGB
        /// colour, "待审" (awaiting audit) orange, "保存" (saved) silver, and "退审" (returned) red. A
        /// row whose status matches none of these keeps its current back colour.
        /// </summary>
        public void m_mthResetDataRowBackColor()
        {
            // The four status tests are separate ifs, but a cell value can match at most one of
            // them.
            foreach (DataGridViewRow dr in m_objViewer.m_dgvPatientInfo.Rows)
            {
                if (dr.Cells["Status_Msg"].Value.ToString() == "审核")
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(124, 252, 0);
                }
                //重置已审核记录行背景色
                if (dr.Cells["Status_Msg"].Value.ToString() == "待审")
                {
                    dr.DefaultCellStyle.BackColor = Color.Orange;
                }
                // Saved and returned rows also get a matching selection background, so selecting
                // them does not change their colour; audited and pending rows keep the grid's
                // default selection colour.
                if (dr.Cells["Status_Msg"].Value.ToString() == "保存")
                {
                    dr.DefaultCellStyle.BackColor = Color.Silver;
                    dr.DefaultCellStyle.SelectionBackColor = Color.Silver;
                }

                if (dr.Cells["Status_Msg"].Value.ToString() == "退审")
                {
                    dr.DefaultCellStyle.BackColor = Color.Red;
                    dr.DefaultCellStyle.SelectionBackColor = Color.Red;
                }

                // Every row gets black selection text, whatever its status.
                dr.DefaultCellStyle.SelectionForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Opens the current report in a newly created right-hand viewer window. Any existing
        /// window is closed and dropped first, so the next condition is always true, and each
        /// double-click builds a new frmPacsWSRightScreen. When no report is selected, only a log
        /// entry is written; any exception is logged and swallowed.
        /// </summary>
        public void m_mthOnDataGridDoubleClick()
        {
            try
            {
                if (m_objViewer.CurrentVO != null)
                {
                    if (m_objViewer.m_objWSRight != null) { m_objViewer.m_objWSRight.Close(); m_objViewer.m_objWSRight = null; }
                    if (m_objViewer.m_objWSRight == null || m_objViewer.m_objWSRight.IsDisposed)
                    {
                        m_objViewer.m_objWSRight = new frmPacsWSRightScreen();
                        // The new window's send-report button is wired to
                        // m_mthSendImageToReportClick on each creation, so images can be sent back
                        // to this report.
                        m_objViewer.m_objWSRight.m_ctlViewBox.m_cmdSendReport.Click += m_mthSendImageToReportClick;
                        
                        // With more than one screen, the window is placed at the top-left corner
                        // of Screen.AllScreens[1], the second screen in the system's list. With a
                        // single screen, its default location is kept.
                        var screens = Screen.AllScreens;
                        if (screens.Length > 1)
                        {
                            Screen currentScreen = Screen.FromControl(m_objViewer);
                            m_objViewer.m_objWSRight.Location = new Point(screens[1].Bounds.Location.X, screens[1].Bounds.Location.Y);
                        }
                    }

                    List<string> serials;

                    Dictionary<string, Tuple<int, string>> dic;
                    // m_mGetSerialsData supplies a dictionary with a string key and an (int,
                    // string) tuple per entry. Only this dictionary is passed on to ShowReport,
                    // together with the current VO.
                    m_mGetSerialsData(out serials, out dic);

                    m_objViewer.m_objWSRight.ShowReport(m_objViewer.CurrentVO,dic);

                    // After the viewer is shown, the main tab control is switched to the tab named
                    // m_tbpReport.
                    m_objTabControlInvoke(m_objViewer.m_ctcMain, "m_tbpReport");
                }
                else
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("所选病人信息为空");
                }

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the study and series UID of the image at position p_idx in the right-hand
        /// viewer. Without a selected series, the index is taken in the value of the first entry
        /// returned by DicList4DicomUnzipInSeries.First(); that throws if the collection is empty
        /// or the index is out of range. With a selected series, it is taken in m_LstDWISelected.
        /// If that list is null or empty, the UIDs come from a newly constructed DicomWithIdx,
        /// overwriting the string.Empty values set first.
        /// </summary>
        public void m_mthDicomRptIndex(int p_idx,
                                                 out string p_strStudyUID,
                                                 out string p_strSeriesUID)
        {
            p_strStudyUID = string.Empty;
            p_strSeriesUID = string.Empty;
            // The selection state lives on m_objWSRight, so the viewer window must have been
            // created, as m_mthOnDataGridDoubleClick does.
            var strSelectedSeriesUID = m_objViewer.m_objWSRight.m_strSelectedSeriesUID;
            frmPacsWSRightScreen.DicomWithIdx dwi = new frmPacsWSRightScreen.DicomWithIdx();
            if (string.IsNullOrWhiteSpace(strSelectedSeriesUID))
            {
                dwi = m_objViewer.m_objWSRight.DicList4DicomUnzipInSeries.First().Value[p_idx];
            }
            else
            {
                if (m_objViewer.m_objWSRight.m_LstDWISelected?.Count > 0)
                {
                    dwi = m_objViewer.m_objWSRight.m_LstDWISelected[p_idx];
                }
            }

            p_strStudyUID = dwi.strStudyUID;
            p_strSeriesUID = dwi.strSeriesUID;
        }

        /// <summary>
        /// Builds the DICOM reference for picture p_strPicID of report p_strRptID from the image at
        /// index p_idx, chosen the same way as in m_mthDicomRptIndex. Patient ID and modality come
        /// from CurrentVO, which must not be null.
        /// </summary>
        public clsImageReportDicom m_mthGenerateDicomRptObj(string p_strRptID,
                                                                                  string p_strPicID,
        int p_idx,
        string p_strSeriesUID = "")//格式刷传入的SeriesUid，其余使用选中的SeriesUid;
        {
            // A non-blank p_strSeriesUID only makes the code take the m_LstDWISelected branch
            // below. The entry is still picked by p_idx, not looked up by that UID.
            var strSelectedSeriesUID = p_strSeriesUID;
            if (string.IsNullOrWhiteSpace(strSelectedSeriesUID))
                strSelectedSeriesUID = m_objViewer.m_objWSRight.m_strSelectedSeriesUID;

            frmPacsWSRightScreen.DicomWithIdx dwi = new frmPacsWSRightScreen.DicomWithIdx();
            if (string.IsNullOrWhiteSpace(strSelectedSeriesUID))
            {
                dwi = m_objViewer.m_objWSRight.DicList4DicomUnzipInSeries.First().Value[p_idx];
            }
            else
            {
                if (m_objViewer.m_objWSRight.m_LstDWISelected?.Count > 0)
                {
                    dwi = m_objViewer.m_objWSRight.m_LstDWISelected[p_idx];
                }
            }
            // The file name is the last segment of the full path; for example, a full path ending
            // in \a\b.dcm gives b.dcm. m_strMotherboard is always empty here.
            clsImageReportDicom objReportDicom = new clsImageReportDicom()
            {
                m_strModality = m_objViewer.CurrentVO.m_strCategoryName,
                m_strPatientID = m_objViewer.CurrentVO.m_strPatientID,
                m_strReportID = p_strRptID,
                m_strPictureID = p_strPicID,
                m_strStudyuid = dwi.strStudyUID,
                m_strSeriesuid = dwi.strSeriesUID,
                m_strFileName = Path.GetFileName(dwi.strFileFullPath),
                m_strFileFullPath = dwi.strFileFullPath,
                m_strFileRelPath = dwi.strFileRelPath,
                m_strFromIP = dwi.strFromIP,
                m_strMotherboard = "",
            };

            // A new object is returned on each call; nothing is stored on the controller.
            return objReportDicom;
        }

    }
}
