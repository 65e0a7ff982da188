/*
 * Builds a SQL query of booking orders joined with image reports and check categories from the
 * search controls on objFrmWSLeft, runs it, adds display-text columns to the result and binds it
 * to the patient grid. A fresh query starts a new parameter list and stores the filtered statement
 * in m_strReQuery; a re-query reuses both and only appends conditions whose control value differs
 * from what the last query recorded in that control's Tag. The `?` placeholders are positional, so
 * every SQL fragment that adds one is paired with exactly one m_lstQueryParam.Add, in the same
 * order. A re-query depends on a fresh query having run first, because it reuses the saved
 * statement, the parameter list and the Tag values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor;
using jalmeDor.Pacs.Opr.Doctor.Gui;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
	public partial class clsCtl_Pacs : jalmeDor.Base.Gui.clsController_Base
	{
        #region 查询病人列表方法
		/// <summary>
		/// 06-10-16 查询病人列表方法
		/// </summary>
		public void mthQueryPatientImageInfo()
		{
			 //获取使用医院的ID串
            m_strHjalririaID = objFrmWSLeft.m_strHjalririaID;

			//清除旧的病人信息
			this.ClearOldPatientInfo();

			// strSQL stays empty in the re-query branch, where it collects only the new conditions
			// before they are appended to m_strReQuery.
			string strSQL = "";
			PairCC ccitem = null;

			// A fresh statement is built when the re-query box is unchecked or no earlier
			// statement was saved; otherwise the saved statement is narrowed further.
			if(!objFrmWSLeft.ckbReQuery.Checked || m_strReQuery=="")
			{
                // A new list is needed here because the re-query branch keeps adding to the list
                // left by the previous query, so it must match the saved statement's placeholders.
                m_lstQueryParam = new List<object>();

                // The (+) marks are Oracle outer joins: bookings are kept even without a report or
                // category row, and rows with pstatus_int of -1 are excluded.
                strSQL = @"select topbo.order_id_chr,
       topbo.modify_dat,
       topbo.category_id_chr,
       topbo.part_vchr,
       topbo.seq_order_int,
       topbo.patient_id_chr,
       topbo.patient_no_chr,
       topbo.dept_id_chr,
       topbo.check_date_dat,
       topbo.check_flag_int,
       topbo.remark_vchr,
       topbo.pstatus_int,
       topbo.app_order_id_chr,
       topbo.app_order_flag_int,
       topbo.order_no_vchr,
       topbo.operator_id_chr,
       topbo.dept_name_vchr,
       topbo.patient_name_vchr,
       topbo.doctor_id_chr,
       topbo.doctor_name_vchr,
       topbo.inpatient_no_chr,
       topbo.sex_chr,
       topbo.bedno_chr,
       topbo.age_chr,
       topbo.studyuid,
       topbo.exposal_times,
       topbo.machine_id,
       topbo.reportid,
       topbo.clinicdianose_vchr,
       topbo.part_vchr,
       topbo.techdoctor_id_chr,
       topbo.techdoctor_name_vchr,
       topbo.imageprinted_int,--添加胶片打印状态@
       topbo.report_type_int,--添加报告类型，0普通，1图文，2图片
       topbo.scheprostepid_chr,
       topbo.order_id_chr,
       ip.reportid,
       ip.modifydate,
       ip.patientid,
       ip.patientname,
       ip.patientsex,
       ip.patientage,
       ip.requestofficeid,
       ip.requestofficename,
       ip.inhjalririano,
       ip.bedno,
       ip.clinicexamine,
       ip.examinename,
       ip.examinedesc,
       ip.examinedescxml,
       ip.examineprompt,
       ip.examinepromptxml,
       ip.examinedate,
       ip.reportdate,
       ip.reportdoctorid,
       ip.reportdoctorid,
       ip.reportdoctorname,
       ip.status,
       ip.order_no_chr,
       ip.xrayno,
       ip.mrino,
       ip.layerthickness,
       ip.layerdistance,
       ip.reporttype,
       ip.requestreportid,
       ip.order_id_chr,
       ip.aduitdoctorid,
       ip.aduitdoctorname,
       ip.aduitdate,
       ip.aduitdate,
       ip.piclayout,
       ip.ctno,
       ip.pstatus,
       ip.imaging_seq_chr,
       ip.imaging_seq_chr,
       ip.positive_int,
       ip.oprdoctorid_chr,
       ip.oprdoctorname_chr,
       ip.exampledoc_int,
       ip.subreporttype_int,
       ip.isprinted_int,
       bpcc.category_id_chr,
       bpcc.category_name_vchr,
       bpcc.order_no_name_vchr

  from t_opr_pacs_booking_order  topbo,
       imagereport               ip,
       t_bse_pacs_check_category bpcc

       where ip.reportid(+) = topbo.reportid
   and topbo.category_id_chr = bpcc.category_id_chr(+)
   and topbo.hjalririaid_chr = ?
   and bpcc.hjalririaid_chr(+) = ?
   and topbo.pstatus_int <> -1";
                // Two values bind the two hjalriria placeholders in the base statement, in the
                // order they appear; a null ID is passed as an empty string.
                m_lstQueryParam.Add(m_strHjalririaID ?? "");
                m_lstQueryParam.Add(m_strHjalririaID ?? "");
                if (objFrmWSLeft.tbtDiagnoseNo.Text.Trim().Length > 0)
                {
                    // Diagnosis and in-hjalriria numbers match by prefix, while image number, part
                    // and text fields below match anywhere in the value.
                    strSQL = strSQL + @" and topbo.patient_no_chr like ?";
                    // Each Tag records the value used in this query (or null when the filter is
                    // empty); the re-query branch compares against it to detect changed filters.
                    objFrmWSLeft.tbtDiagnoseNo.Tag = objFrmWSLeft.tbtDiagnoseNo.Text.Trim();
                    m_lstQueryParam.Add(objFrmWSLeft.tbtDiagnoseNo.Text.Trim() + "%");
                }
               else
               {
                  objFrmWSLeft.tbtDiagnoseNo.Tag = null;
               }

                // The name is upper-cased on both sides, so a search for "li" matches stored names
                // that start with "LI", "Li" or "li".
                if (objFrmWSLeft.tbtName.Text.Trim().Length > 0)
                {
                    strSQL = strSQL + @" and upper(topbo.patient_name_vchr) like ?";
                    objFrmWSLeft.tbtName.Tag = objFrmWSLeft.tbtName.Text.Trim();
                    m_lstQueryParam.Add(objFrmWSLeft.tbtName.Text.Trim().ToUpper() + "%");
                }
                else
                {
                    objFrmWSLeft.tbtName.Tag = null;
                }

                if (objFrmWSLeft.cboSex.Text.Trim().Length > 0)
                {
                    strSQL = strSQL + @" and topbo.sex_chr=?";
                    objFrmWSLeft.cboSex.Tag = objFrmWSLeft.cboSex.Text.Trim();
                    m_lstQueryParam.Add(objFrmWSLeft.cboSex.Text);
                }
                else
                {
                    objFrmWSLeft.cboSex.Tag = null;
                }

                if (objFrmWSLeft.tbtInHjalririaNo.Text.Trim().Length > 0)
                {
                    strSQL = strSQL + @" and topbo.inpatient_no_chr like ?";
                    objFrmWSLeft.tbtInHjalririaNo.Tag = objFrmWSLeft.tbtInHjalririaNo.Text.Trim();
                    m_lstQueryParam.Add(objFrmWSLeft.tbtInHjalririaNo.Text.Trim() + "%");
                }
                else
                {
                    objFrmWSLeft.tbtInHjalririaNo.Tag = null;
                }

                // strSQL is replaced by whatever m_mthSetReportStateSql returns, so that method
                // must hand back the statement it was given plus any report-state condition.
                strSQL = m_mthSetReportStateSql(strSQL);

                // The image number is wrapped in % on both sides, so "123" matches "A1234".
                if (objFrmWSLeft.m_txtImageNo.Text.Length > 0)
                {
                    strSQL = strSQL + @" and topbo.order_no_vchr like ?";
                    objFrmWSLeft.m_txtImageNo.Tag = objFrmWSLeft.m_txtImageNo.Text;
                    m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtImageNo.Text.Trim() + "%");
                }
                else
                {
                    objFrmWSLeft.m_txtImageNo.Tag = null;
                }

                // A part chosen from the list is matched by its ID; text typed without a selected
                // value is matched against the part name instead.
                if (objFrmWSLeft.m_cboCheckPart.Text != "")
                {
                    if (!string.IsNullOrEmpty(objFrmWSLeft.m_cboCheckPart.SelectedValue))
                    {
                        strSQL = strSQL + @" and  topbo.part_id_chr like ?";
                        m_lstQueryParam.Add("%" + objFrmWSLeft.m_cboCheckPart.SelectedValue + "%");

                    }
                    else
                    {
                        strSQL = strSQL + @" and  topbo.part_vchr like ?";
                        m_lstQueryParam.Add("%" + objFrmWSLeft.m_cboCheckPart.Text + "%");
                    }                   
                }
                else
                {
                    objFrmWSLeft.m_cboCheckPart.Tag = null;
                }

				// A selected item is assumed here, because Items[SelectedIndex] is read directly.
				if (objFrmWSLeft.cboImageType.Text != "")
				{
                    // An image-type text containing the plain X-ray label maps to a fixed set of
                    // three category IDs, and no parameter is added.
                    if (!objFrmWSLeft.cboImageType.Text.Contains("普通X线"))
                    {
                        // Text without a comma means a single category, which is bound as a
                        // parameter; with a comma, the item's ID is taken as a ready-made list.
                        if (!objFrmWSLeft.cboImageType.Text.Contains(","))
                        {
                            ccitem = (PairCC)objFrmWSLeft.cboImageType.Items[objFrmWSLeft.cboImageType.SelectedIndex];
                            strSQL = strSQL + @" and topbo.category_id_chr=?";
                            objFrmWSLeft.cboImageType.Tag = objFrmWSLeft.cboImageType.Text;
                            m_lstQueryParam.Add(ccitem.ID);
                        }
                        else
                        {
                            ccitem = (PairCC)objFrmWSLeft.cboImageType.Items[objFrmWSLeft.cboImageType.SelectedIndex];

                            // The ID is written into the statement text itself, so no parameter is
                            // added and the placeholder count stays matched to the list.
                            strSQL = strSQL + @" and topbo.category_id_chr in (" + ccitem.ID + ")" ;
                            objFrmWSLeft.cboImageType.Tag = objFrmWSLeft.cboImageType.Text;
                        }
                        
                    }
                    else
                    {
                        ccitem = (PairCC)objFrmWSLeft.cboImageType.Items[objFrmWSLeft.cboImageType.SelectedIndex];

                        strSQL = strSQL + @" and topbo.category_id_chr in ('0002','0005','0007')" ;
                            
                        objFrmWSLeft.cboImageType.Tag = objFrmWSLeft.cboImageType.Text;

                    }
				}
				else
				{
					objFrmWSLeft.cboImageType.Tag = null;
				}

				// Both this field and the prompt text box below filter ip.examineprompt; when both
				// are filled, each adds its own condition.
				if (objFrmWSLeft.tbDiseaseType.Text != "")
				{
					strSQL = strSQL + @" and ip.examineprompt like ?";
					objFrmWSLeft.tbDiseaseType.Tag = objFrmWSLeft.tbDiseaseType.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.tbDiseaseType.Text.Trim() + "%");
				}
				else
				{
					objFrmWSLeft.tbDiseaseType.Tag = null;
				}

				if (objFrmWSLeft.m_ctlDept.Text != "")
				{
                    strSQL = strSQL + @" and topbo.dept_id_chr=?";
					// The department filter binds the selected value, not the displayed text,
					// which is only checked for being empty.
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlDept.SelectedValue.Trim());
				}
				else
				{
					objFrmWSLeft.m_ctlDept.Tag = null;
				}

				if (objFrmWSLeft.m_ctlSendDoctor.Text != "")
				{
                    strSQL = strSQL + @" and topbo.doctor_name_vchr like ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlSendDoctor.Text + "%");
				}
				else
				{
					objFrmWSLeft.m_ctlSendDoctor.Tag = null;
				}

				if (objFrmWSLeft.m_ctlReportDoctor.Text != "")
				{
                    strSQL = strSQL + @" and ip.reportdoctorname like ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlReportDoctor.Text + "%");
				}
				else
				{
                    objFrmWSLeft.m_ctlReportDoctor.Tag = null;
				}

                // The Tag becomes the int 1 or 0 here; the re-query branch casts it to int, so it
                // must have been set by a fresh query first.
                if (objFrmWSLeft.chkCheckDate.Checked)
                {
                    objFrmWSLeft.chkCheckDate.Tag = 1;

                    // These two DateTime values bind the first "between ? and ?", covering whole
                    // days from 00:00:00 on the start day to 23:59:59 on the end day.
                    m_lstQueryParam.Add(DateTime.Parse(objFrmWSLeft.dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00")));
                    m_lstQueryParam.Add(DateTime.Parse(objFrmWSLeft.dtpTo.Value.ToString("yyyy-MM-dd 23:59:59")));

                    strSQL = strSQL + @" and topbo.check_date_dat between ? and ?";

                    // A second range on the same column follows, with two placeholders bound to
                    // the same bounds as strings in the yyyy-MM-dd HH:mm:ss form.
                    strSQL = strSQL + " and topbo.check_date_dat between to_date(?,'yyyy-mm-dd hh24-mi-ss') \r\n                                    and to_date(?,'yyyy-mm-dd hh24-mi-ss') ";
                    m_lstQueryParam.Add(objFrmWSLeft.dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00"));
                    m_lstQueryParam.Add(objFrmWSLeft.dtpTo.Value.ToString("yyyy-MM-dd 23:59:59"));
                }
                else
                {
                    objFrmWSLeft.chkCheckDate.Tag = 0;
                }

				if (objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Text != "")
				{
					strSQL = strSQL + @" and topbo.clinicdianose_vchr like ?";
					objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Tag = objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Text + "%");
				}
				else
				{
					objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Tag = null;
				}

				if (objFrmWSLeft.m_txtEXAMINEDESCNew.Text != "")
				{
					strSQL = strSQL + @" and ip.examinedesc like ?";
					objFrmWSLeft.m_txtEXAMINEDESCNew.Tag = objFrmWSLeft.m_txtEXAMINEDESCNew.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtEXAMINEDESCNew.Text + "%");
				}
				else
				{
					objFrmWSLeft.m_txtEXAMINEDESCNew.Tag = null;
				}

				if (objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Text != "")
				{
					strSQL = strSQL + @" and ip.examineprompt like ?";
					objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Tag = objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Text + "%");
				}
				else
				{
					objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Tag = null;
				}

                // When the ID is set, another equality on hjalririaid_chr is added with its own
                // parameter, after the two already bound in the base statement.
                if (!string.IsNullOrEmpty(m_strHjalririaID))
                {
                    strSQL = strSQL + @" and topbo.hjalririaid_chr = ? ";
                    m_lstQueryParam.Add(m_strHjalririaID);
                }
				// Only a selected confirming doctor filters results; typed text with no selected
				// value is ignored.
				if (!string.IsNullOrEmpty(objFrmWSLeft.m_ctlConfirmtDoctor.SelectedValue))
				{
					strSQL = strSQL + @" and ip.aduitdoctorid = ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlConfirmtDoctor.SelectedValue);
				}

				// Only the two listed report-source values add a check_flag_int condition (0 or
				// -1); any other text leaves the query unfiltered on it.
				if (!string.IsNullOrEmpty(objFrmWSLeft.cboReportFrom.Text))
				{
					switch (objFrmWSLeft.cboReportFrom.Text)
					{
						case "登记":
							strSQL = strSQL + @" and topbo.check_flag_int = 0";
							break;
						case "补登记":
							strSQL = strSQL + @" and topbo.check_flag_int = -1";
							break;
						default:
							break;
					}
				}

                if (objFrmWSLeft.m_ctlSignDoctor.Text != "")
				{
                    strSQL = strSQL + @" and topbo.techdoctor_name_vchr like ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlSignDoctor.Text + "%");
				}
				else
				{
					objFrmWSLeft.m_ctlSignDoctor.Tag = null;
				}

				// Outpatients are told apart by having no inpatient number, and inpatients by
				// having one; the physical-exam choice adds no condition.
				if (!string.IsNullOrEmpty(objFrmWSLeft.cboPatientFrom.Text))
				{
					switch (objFrmWSLeft.cboPatientFrom.Text)
					{
						case "门诊":
							strSQL = strSQL + @" and topbo.inpatient_no_chr is null ";
							break;
						case "住院":
							strSQL = strSQL + @" and topbo.inpatient_no_chr is not null ";
							break;
						case "体检":

							break;
						default:
							break;
					}
				}

                // The statement is saved before ORDER BY so a later re-query can append more
                // conditions to it.
                m_strReQuery = strSQL;

				strSQL = strSQL + @" order by topbo.check_date_dat desc";
			}
			else
			{ 
				// A condition is added when the field was empty last time and now has text, or
				// when its text differs from the stored Tag; a field cleared since then adds
				// nothing, so earlier conditions stay in force.
				if (objFrmWSLeft.tbtDiagnoseNo.Text.Trim().Length > 0 && objFrmWSLeft.tbtDiagnoseNo.Tag == null
					|| (objFrmWSLeft.tbtDiagnoseNo.Tag != null && (string)objFrmWSLeft.tbtDiagnoseNo.Tag != objFrmWSLeft.tbtDiagnoseNo.Text.Trim()))
				{
					strSQL = strSQL + @" and topbo.patient_no_chr like ?";
					objFrmWSLeft.tbtDiagnoseNo.Tag = objFrmWSLeft.tbtDiagnoseNo.Text.Trim();
					m_lstQueryParam.Add(objFrmWSLeft.tbtDiagnoseNo.Text.Trim() + "%");
				}

				if (objFrmWSLeft.tbtName.Text.Trim().Length > 0 && objFrmWSLeft.tbtName.Tag == null
					|| (objFrmWSLeft.tbtName.Tag != null && (string)objFrmWSLeft.tbtName.Tag != objFrmWSLeft.tbtName.Text.Trim()))
				{
					strSQL = strSQL + @" and topbo.patient_name_vchr like ?";
					objFrmWSLeft.tbtName.Tag = objFrmWSLeft.tbtName.Text.Trim();
					m_lstQueryParam.Add(objFrmWSLeft.tbtName.Text.Trim() + "%");
				}

				if (objFrmWSLeft.cboSex.Text.Trim().Length > 0 && objFrmWSLeft.cboSex.Tag == null
					|| (objFrmWSLeft.cboSex.Tag != null && (string)objFrmWSLeft.cboSex.Tag != objFrmWSLeft.cboSex.Text.Trim()))
				{
					strSQL = strSQL + @" and topbo.sex_chr=?";
					objFrmWSLeft.cboSex.Tag = objFrmWSLeft.cboSex.Text.Trim();
					m_lstQueryParam.Add(objFrmWSLeft.cboSex.Text);
				}

				if (objFrmWSLeft.tbtInHjalririaNo.Text.Trim().Length > 0 && objFrmWSLeft.tbtInHjalririaNo.Tag == null
					|| (objFrmWSLeft.tbtInHjalririaNo.Tag != null && (string)objFrmWSLeft.tbtInHjalririaNo.Tag != objFrmWSLeft.tbtInHjalririaNo.Text.Trim()))
				{
					strSQL = strSQL + @" and topbo.inpatient_no_chr like ?";
					objFrmWSLeft.tbtInHjalririaNo.Tag = objFrmWSLeft.tbtInHjalririaNo.Text.Trim();
					m_lstQueryParam.Add(objFrmWSLeft.tbtInHjalririaNo.Text.Trim() + "%");
				}

				// Index 0 of the report-state box is taken as no filter; any other state, or a
				// state that changed since the last query, adds the report-state condition again.
				if (objFrmWSLeft.cboReportState.SelectedIndex != 0 && objFrmWSLeft.cboReportState.Tag == null
					|| (objFrmWSLeft.cboReportState.Tag != null && (string)objFrmWSLeft.cboReportState.Tag != objFrmWSLeft.cboReportState.Text.Trim()))
				{
					strSQL = m_mthSetReportStateSql(strSQL);
					objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
				}

                if (objFrmWSLeft.m_txtImageNo.Text.Trim().Length > 0 && objFrmWSLeft.m_txtImageNo.Tag == null
					|| (objFrmWSLeft.m_txtImageNo.Tag != null && (string)objFrmWSLeft.m_txtImageNo.Tag != objFrmWSLeft.m_txtImageNo.Text.Trim()))
				{
					strSQL = strSQL + @" and topbo.order_no_vchr like ?";
					objFrmWSLeft.m_txtImageNo.Tag = objFrmWSLeft.m_txtImageNo.Text.Trim();
					m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtImageNo.Text.Trim() + "%");
				}

                // Unlike the other fields, the part filter is added on every re-query whenever it
                // has text, whether or not it changed.
                if (objFrmWSLeft.m_cboCheckPart.Text.Trim().Length != 0)
				{
                    if (!string.IsNullOrEmpty(objFrmWSLeft.m_cboCheckPart.SelectedValue))
                    {
                        strSQL = strSQL + @" and  topbo.part_id_chr like ?";
                        m_lstQueryParam.Add("%" + objFrmWSLeft.m_cboCheckPart.SelectedValue + "%");
                    }
                    else
                    {
                        strSQL = strSQL + @" and  topbo.part_vchr like ?";
                        m_lstQueryParam.Add("%" + objFrmWSLeft.m_cboCheckPart.Text + "%");
                    }

				}

				// The same three image-type cases as in the fresh query apply, but the Tag is
				// updated before the case is chosen.
				if (objFrmWSLeft.cboImageType.Text != "" && objFrmWSLeft.cboImageType.Tag == null
					|| (objFrmWSLeft.cboImageType.Tag != null && (string)objFrmWSLeft.cboImageType.Tag != objFrmWSLeft.cboImageType.Text))
				{
					ccitem = (PairCC)objFrmWSLeft.cboImageType.Items[objFrmWSLeft.cboImageType.SelectedIndex];
					objFrmWSLeft.cboImageType.Tag = objFrmWSLeft.cboImageType.Text;
					if (objFrmWSLeft.cboImageType.Text.Contains("普通X线"))
					{
						strSQL = strSQL + @" and topbo.category_id_chr in ('0002','0005','0007')";
					}
					else if (objFrmWSLeft.cboImageType.Text.Contains(","))
					{
						strSQL = strSQL + @" and topbo.category_id_chr in (" + ccitem.ID + ")";
					}
					else
					{
						strSQL = strSQL + @" and topbo.category_id_chr=?";
						m_lstQueryParam.Add(ccitem.ID);
					}
				}

				if (objFrmWSLeft.tbDiseaseType.Text != "" && objFrmWSLeft.tbDiseaseType.Tag == null
					|| (objFrmWSLeft.tbDiseaseType.Tag != null && (string)objFrmWSLeft.tbDiseaseType.Tag != objFrmWSLeft.tbDiseaseType.Text))
				{
					strSQL = strSQL + @" and ip.examineprompt like ?";
					objFrmWSLeft.tbDiseaseType.Tag = objFrmWSLeft.tbDiseaseType.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.tbDiseaseType.Text.Trim() + "%");
				}

				if (objFrmWSLeft.m_ctlDept.Text != "" && objFrmWSLeft.m_ctlDept.Tag == null
					|| (objFrmWSLeft.m_ctlDept.Tag != null && (string)objFrmWSLeft.m_ctlDept.Tag != objFrmWSLeft.m_ctlDept.Text))
				{
					strSQL = strSQL + @" and topbo.dept_id_chr=?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlDept.SelectedValue.Trim());
				}

				if (objFrmWSLeft.m_ctlSendDoctor.Text != "" && objFrmWSLeft.m_ctlSendDoctor.Tag == null
					|| (objFrmWSLeft.m_ctlSendDoctor.Tag != null && (string)objFrmWSLeft.m_ctlSendDoctor.Tag != objFrmWSLeft.m_ctlSendDoctor.Text))
				{
					strSQL = strSQL + @" and topbo.doctor_name_vchr like ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlSendDoctor.Text + "%");
				}

				if (objFrmWSLeft.m_ctlReportDoctor.Text != "" && objFrmWSLeft.m_ctlReportDoctor.Tag == null
					|| (objFrmWSLeft.m_ctlReportDoctor.Tag != null && (string)objFrmWSLeft.m_ctlReportDoctor.Tag != objFrmWSLeft.m_ctlReportDoctor.Text))
				{
					strSQL = strSQL + @" and ip.reportdoctorname like ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlReportDoctor.Text + "%");
				}

				// The date range is added only if the last query had it off and it is now on; a
				// changed date range with the box still checked adds nothing.
				if ((int)objFrmWSLeft.chkCheckDate.Tag == 0 && objFrmWSLeft.chkCheckDate.Checked)
				{
					strSQL = strSQL + @" and topbo.check_date_dat between ? and ?";
					objFrmWSLeft.chkCheckDate.Tag = 1;

					m_lstQueryParam.Add(DateTime.Parse(objFrmWSLeft.dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00")));
					m_lstQueryParam.Add(DateTime.Parse(objFrmWSLeft.dtpTo.Value.ToString("yyyy-MM-dd 23:59:59")));

					strSQL = strSQL + " and topbo.check_date_dat between to_date(?,'yyyy-mm-dd hh24-mi-ss') \r\n                                    and to_date(?,'yyyy-mm-dd hh24-mi-ss') ";
					m_lstQueryParam.Add(objFrmWSLeft.dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00"));
					m_lstQueryParam.Add(objFrmWSLeft.dtpTo.Value.ToString("yyyy-MM-dd 23:59:59"));
				}

				if (objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Text != "" && objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Tag == null
					|| (objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Tag != null && (string)objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Tag != objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Text))
				{
					strSQL = strSQL + @" and topbo.clinicdianose_vchr like ?";
					objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Tag = objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtCLINICDIANOSE_VCHR.Text + "%");
				}

				if (objFrmWSLeft.m_txtEXAMINEDESCNew.Text != "" && objFrmWSLeft.m_txtEXAMINEDESCNew.Tag == null
					|| (objFrmWSLeft.m_txtEXAMINEDESCNew.Tag != null && (string)objFrmWSLeft.m_txtEXAMINEDESCNew.Tag != objFrmWSLeft.m_txtEXAMINEDESCNew.Text))
				{
					strSQL = strSQL + @" and ip.examinedesc like ?";
					objFrmWSLeft.m_txtEXAMINEDESCNew.Tag = objFrmWSLeft.m_txtEXAMINEDESCNew.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtEXAMINEDESCNew.Text + "%");
				}

				if (objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Text != "" && objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Tag == null
					|| (objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Tag != null && (string)objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Tag != objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Text))
				{
					strSQL = strSQL + @" and ip.examineprompt like ?";
					objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Tag = objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Text;
					m_lstQueryParam.Add("%" + objFrmWSLeft.m_txtEXAMINEPROMPTSImple.Text + "%");
				}

                // This equality and its parameter are appended on each re-query when the ID is
                // set, even though the saved statement already contains one.
                if (!string.IsNullOrEmpty(m_strHjalririaID))
                {
                    strSQL = strSQL + @" and topbo.hjalririaid_chr = ?";
                    m_lstQueryParam.Add(m_strHjalririaID);
                }


				if (!string.IsNullOrEmpty(objFrmWSLeft.m_ctlConfirmtDoctor.SelectedValue))
				{
					strSQL = strSQL + @" and ip.aduitdoctorid = ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlConfirmtDoctor.SelectedValue);
				}

				if (!string.IsNullOrEmpty(objFrmWSLeft.cboReportFrom.Text))
				{
					switch (objFrmWSLeft.cboReportFrom.Text)
					{
						case "登记":
							strSQL = strSQL + @" and topbo.check_flag_int = 0";
							break;
						case "补登记":
							strSQL = strSQL + @" and topbo.check_flag_int = -1";
							break;
						default:
							break;
					}
				}

                // The signing-doctor, confirming-doctor, report-source and patient-source filters
                // are appended on every re-query whenever they are set.
                if (objFrmWSLeft.m_ctlSignDoctor.Text != "")
				{
                    strSQL = strSQL + @" and topbo.techdoctor_name_vchr like ?";
					m_lstQueryParam.Add(objFrmWSLeft.m_ctlSignDoctor.Text + "%");
				}
				else
				{
					objFrmWSLeft.m_ctlSignDoctor.Tag = null;
				}

				if (!string.IsNullOrEmpty(objFrmWSLeft.cboPatientFrom.Text))
				{
					switch (objFrmWSLeft.cboPatientFrom.Text)
					{
						case "门诊":
							strSQL = strSQL + @" and topbo.inpatient_no_chr is null ";
							break;
						case "住院":
							strSQL = strSQL + @" and topbo.inpatient_no_chr is not null ";
							break;
						case "体检":

							break;
						default:
							break;
					}
				}

                // The new conditions extend the saved statement, so the next re-query narrows from
                // this combined filter.
                m_strReQuery += strSQL;
                strSQL = m_strReQuery;
				strSQL = strSQL + @" order by topbo.check_date_dat desc";

			}

			clsDcl_PACS objDcl = new clsDcl_PACS();
			// The previous result table is released before the out parameter replaces it.
			if(dtPatientInfo!=null)
			{
				dtPatientInfo.Dispose();
				dtPatientInfo = null;
			}
            // The statement and the parameter list are passed together; the list order must match
            // the order of the placeholders.
            objDcl.m_lngQueryPatientImageInfo(strSQL, out dtPatientInfo, m_lstQueryParam);

			#region 对查询出来的数据进行 返回值的汉字解释
			// These text columns are added after the query, so they hold only the display labels
			// filled in by the loop below.
			dtPatientInfo.Columns.Add("Status_Msg", typeof(string));			//报告的状态的汉字解释
			dtPatientInfo.Columns.Add("PStatue_Msg", typeof(string));			//患者的流程状态，如已登记等
			dtPatientInfo.Columns.Add("POSITIVE_Msg", typeof(string));			//阴阳性状态的汉字解释
			dtPatientInfo.Columns.Add("ISPRINTED_Msg", typeof(string));			//打印状态的汉字解释
			dtPatientInfo.Columns.Add("IMAGEPRINTED_Msg", typeof(string));		//胶片打印状态的汉字解释
			dtPatientInfo.Columns.Add("REPORT_TYPE_Msg", typeof(string));		//报告类型
			DataRow objDR =null;
            for (int I = 0; I <dtPatientInfo.Rows.Count; I++)
			{

                objDR = dtPatientInfo.Rows[I];

                //将oprdoctorname_chr 字段（报告医师名称）的值赋值给 techdoctor_name_vchr 字段（报告医师名称）
                if (objDR["oprdoctorname_chr"] != null && objDR["oprdoctorname_chr"].ToString().Length != 0)
                {
                    // When the operating-doctor name is set it overwrites the technician-doctor
                    // name; otherwise the technician name is copied back, so both columns end up
                    // with the same value.
                    objDR["techdoctor_name_vchr"] = objDR["oprdoctorname_chr"].ToString().Trim();
                }
                else
                {
                    if (objDR["techdoctor_name_vchr"] != null && objDR["techdoctor_name_vchr"].ToString().Length != 0)
                    {
                        objDR["oprdoctorname_chr"] = objDR["techdoctor_name_vchr"].ToString().Trim();
                    }
                }

                if (objDR["aduitdoctorname"] != null)
                {
                    objDR["aduitdoctorname"] = objDR["aduitdoctorname"].ToString().Trim();
                }


				// A null status gets the pending-write label; its string form is empty, so the
				// checks below leave that label in place.
				if(objDR["STATUS"]==DBNull.Value)
				{
					objDR["Status_Msg"] = "待写";
				}
				// Status 2, 1, 0 and 4 each get their own label; 3 marks a void report.
				if(objDR["STATUS"].ToString()=="2")
				{
					objDR["Status_Msg"] = "审核";
				}
				else
				{
					if(objDR["STATUS"].ToString()=="1" || objDR["STATUS"].ToString()=="0")
					{
						if(objDR["STATUS"].ToString()=="0")
							objDR["Status_Msg"] = "保存";
						else
							objDR["Status_Msg"] = "待审";
					}
					else if(objDR["STATUS"].ToString()=="3")
					{
						objDR["Status_Msg"] = "作废";
						// Void reports are dropped from the table unless the form is in
						// double-screen mode, where they stay with their label.
						if(!objFrmWSLeft.IsDoubleScreen)
						{
							dtPatientInfo.Rows.Remove(objDR);
							I--;
							continue;
						}
					}
					else if(objDR["STATUS"].ToString()=="4")
					{
						objDR["Status_Msg"] = "退审";
					}
				}

				// Process status 0 (deleted) is removed in the same way outside double-screen
				// mode, skipping the remaining label steps for that row.
				if(objDR["PSTATUS_INT"].ToString()=="0")
				{
					objDR["PStatue_Msg"] = "删除";
					if(!objFrmWSLeft.IsDoubleScreen)
					{
						dtPatientInfo.Rows.Remove(objDR);
						I--;
						continue;
					}
				}
				else if(objDR["PSTATUS_INT"].ToString()=="1")
				{
					objDR["PStatue_Msg"] = "已登记";
				}
				else if(objDR["PSTATUS_INT"].ToString()=="2")
				{
					objDR["PStatue_Msg"] = "已完成";
				}
				else if(objDR["PSTATUS_INT"].ToString()=="3")
				{
					objDR["PStatue_Msg"] = "已拍";
				}

				// Only 0 and 1 get a negative or positive label; any other value, null included,
				// leaves it blank.
				if(objDR["POSITIVE_INT"].ToString()=="0")
				{
					objDR["POSITIVE_Msg"] = "阴性";
				}
				else if(objDR["POSITIVE_INT"].ToString()=="1")
				{
					objDR["POSITIVE_Msg"] = "阳性";
				}
				else
				{
					objDR["POSITIVE_Msg"] ="";
				}

				// A null report-print flag counts as not printed.
				if(objDR["ISPRINTED_INT"]==DBNull.Value || objDR["ISPRINTED_INT"].ToString() == "0")
				{
					objDR["ISPRINTED_Msg"] = "未打印";
				}
				else if(objDR["ISPRINTED_INT"].ToString()=="1")
				{
					objDR["ISPRINTED_Msg"] = "已打印";
				}

                // Report types other than 0, 1 and 2 leave the type label empty.
                switch (objDR["report_type_int"].ToString())
                {
                    case "0":
					{
						objDR["REPORT_TYPE_Msg"]="普通报告";
						break;
					}
                    case "2":
					{
						objDR["REPORT_TYPE_Msg"]="图片报告";
						break;
					}
                    case "1":
					{
						objDR["REPORT_TYPE_Msg"]="图文报告";
						break;
					}
                }

                // When the film-print flag is null or 0, only plain reports (type 0) are shown as
                // not printed; other types are labelled as not needing film.
                if (objDR["imageprinted_int"] == DBNull.Value || objDR["imageprinted_int"].ToString() == "0")
                {
                    if (objDR["report_type_int"].ToString() == "0")
                    {
                        objDR["IMAGEPRINTED_Msg"] = "未打印";
                    }
                    else
                    {
                        objDR["IMAGEPRINTED_Msg"] = "无需打印";
                    }
                }
                else if (objDR["imageprinted_int"].ToString() == "1")
                {
                    objDR["IMAGEPRINTED_Msg"] = "已打印";
                }

			}
			#endregion

			//点击查询时保存查询条件
			if(objFrmWSLeft.m_objPatientInfoQuery == null)
			{
				// The criteria object is created once and then reused; each field below is
				// overwritten only when its control has text, so an empty control keeps the value
				// from an earlier query.
				objFrmWSLeft.m_objPatientInfoQuery = new clsPatientInfoQuery();
			}
			if(objFrmWSLeft.tbtDiagnoseNo.Text.Trim().Length > 0)
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strDiagnoreNO = objFrmWSLeft.tbtDiagnoseNo.Text.Trim();
			}

			if(objFrmWSLeft.tbtName.Text.Trim().Length > 0)
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strPatientName = objFrmWSLeft.tbtName.Text.Trim();
			}
			if(objFrmWSLeft.cboSex.Text.Trim().Length > 0)
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strPatientSex  =objFrmWSLeft.cboSex.Text.Trim();
			}
			if(objFrmWSLeft.tbtInHjalririaNo.Text.Trim().Length > 0)
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strInHjalririaNo = objFrmWSLeft.tbtInHjalririaNo.Text.Trim();
			}
			if(objFrmWSLeft.m_txtImageNo.Text.Trim().Length > 0)
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strImageNO = objFrmWSLeft.m_txtImageNo.Text.Trim();
			}
			if(objFrmWSLeft.m_cboCheckPart.Text != "")
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strCheckPartName = objFrmWSLeft.m_cboCheckPart.Text.Trim();
			}
			if(objFrmWSLeft.cboImageType.Text != "")
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strImageTypeName  = objFrmWSLeft.cboImageType.Text.Trim();
			}
			if(objFrmWSLeft.tbDiseaseType.Text != "")
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strDiseaseType = objFrmWSLeft.tbDiseaseType.Text;
			}
			if(objFrmWSLeft.m_ctlDept.Text != "")
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strSDDepartmentName = objFrmWSLeft.m_ctlDept.Text.Trim();
			}
			if(objFrmWSLeft.m_ctlSendDoctor.Text != "")
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strSDDoctorName = objFrmWSLeft.m_ctlSendDoctor.Text.Trim();
			}
			if(objFrmWSLeft.m_ctlReportDoctor.Text != "")
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_strReportDoctorName = objFrmWSLeft.m_ctlReportDoctor.Text.Trim();
			}
			// The flag records whether the stored date range should be applied, since the two
			// dates are kept even when it is off.
			if(objFrmWSLeft.chkCheckDate.Checked)
			{
				objFrmWSLeft.m_objPatientInfoQuery.m_dtCheckDateBeg = objFrmWSLeft.dtpFrom.Value;
				objFrmWSLeft.m_objPatientInfoQuery.m_dtCheckDateEnd = objFrmWSLeft.dtpTo.Value;
				objFrmWSLeft.m_objPatientInfoQuery.bDateTimeIsAvalable = true;
			}
			else
			{
				objFrmWSLeft.m_objPatientInfoQuery.bDateTimeIsAvalable = false;
			}

			// Columns are not generated from the table, so the grid shows only the columns already
			// defined on it.
			objFrmWSLeft.dgvPatientInfo.AutoGenerateColumns = false;
			objFrmWSLeft.dgvPatientInfo.DataSource = dtPatientInfo;
		}
		#endregion

	}
}
