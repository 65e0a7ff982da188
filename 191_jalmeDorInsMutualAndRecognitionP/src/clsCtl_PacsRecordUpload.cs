/*
 * Loads one imaging examination from the hospital database and turns it into a check-record
 * request. It then sends that request to the mutual-recognition platform, or withdraws it from
 * there. m_mthGetData4JCJL runs the lookups in a fixed order (report, patient, order, item
 * relation, DICOM series, report images, machine) and stores each result in the controller's
 * fields. m_strUploadJCJL and m_strCancelJCJL read those same fields, build the request through
 * m_mthConvertPacsReport2JCJL from the first loaded series, call the platform through a cached
 * provider, and on success save or delete the upload record. Each lookup returns the data layer's
 * code, maps the first row or every row of its DataTable, and logs errors instead of throwing
 * them. Loading must therefore come before upload, cancel or m_mthSaveDicomUploadInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;


namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    /// <summary>
    /// Controller behind the upload form. Its private fields carry one loaded examination from
    /// m_mthGetData4JCJL to the upload, cancel and save methods, so each new load replaces
    /// everything the previous one set.
    /// </summary>
    public class clsCtl_PacsRecordUpload : clsController_Base
    {
        /// <summary>
        /// Set true by a load once both the report and patient queries return a positive code.
        /// Upload and cancel reset it and set it again to mean that a request was actually built
        /// from the loaded data.
        /// </summary>
        bool m_blnDataIsReady;
        /// <summary>
        /// Assigned only in Set_GUI_Apperance; nothing else in this class reads it.
        /// </summary>
        public frmPacsRecordUpload m_objViewer;
        /// <summary>
        /// Logger used by conversion, upload and cancel; the lookup methods and the load create
        /// their own clsLogText in their catch blocks instead.
        /// </summary>
        clsLogText m_glog;
        /// <summary>
        /// Filled by m_mthGetData4JCJL. Each lookup sets its out value to null before querying, so
        /// after a load any of these fields can be null even though it was first reset to an empty
        /// object.
        /// </summary>
        clsImageReportInfo m_objRptInfo;
        clsPatientInfo m_objPatientInfo;
        /// <summary>
        /// Only the first entry of this list is used when building the request; it supplies the
        /// study UID sent as the examination number.
        /// </summary>
        List<clsDicomSeriesInfo> m_lstObjDcmSeriesInfo;
        List<clsImageReportDicom> m_lstObjImageReportDicom;
        /// <summary>
        /// Stays null after loading when no machine name contains the report's category name.
        /// </summary>
        clsPacsMachine m_objPacsMachine;
        clsOrderDicInfo m_objOrderDicInfo;
        clsItemRelationPacs m_objItemRelationPacs;

        /// <summary>
        /// Written by the conversion. When present it holds one record in its JCJL list, and the
        /// first entry's examination number and record ID are what get saved or deleted.
        /// </summary>
        clsPacsUpload_request m_objJCJL; // 检查记录

        /// <summary>
        /// Built only by m_strCancelJCJL, from the first entry of the request that was converted
        /// just before.
        /// </summary>
        clsPacsCancel_request m_objJCJLCancel; // 检查记录撤销

        /// <summary>
        /// Data-layer gateway behind every lookup and behind the save and delete calls. The public
        /// setters let another instance replace the one the constructor creates.
        /// </summary>
        public clsDcl_DomainControler m_objDcl { get; set; }
        /// <summary>
        /// Helper for the report UID, the sex, type and outpatient/inpatient codes, and
        /// m_strNonNullProc, which every mapped text value in the conversion passes through.
        /// </summary>
        public clsDcl_Common m_objDclComm { get; set; }

        /// <summary>
        /// Exposes the order from the latest load; it is null when the order query returned no row.
        /// </summary>
        public clsOrderDicInfo m_objOrderDic_public { get { return m_objOrderDicInfo; } }
        
        /// <summary>
        /// Exposes only report images whose status is 0; it is null when the image query returned
        /// no rows.
        /// </summary>
        public List<clsImageReportDicom> m_lstObjReportDicom_public { get { return m_lstObjImageReportDicom; } }


        /// <summary>
        /// The base setup runs first, then the cast; passing any form other than
        /// frmPacsRecordUpload throws InvalidCastException after the base call has already taken
        /// effect.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPacsRecordUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Both providers are built on first use and reused by later calls. When Build returns null
        /// the field stays null, so the next upload or cancel tries to build it again.
        /// </summary>
        YBProjectApiProvider m_providerUpload = null;
        YBProjectApiProvider m_providerUnUpload = null;

        /// <summary>
        /// Each instance gets its own data-layer objects and logger, so two controllers share no
        /// loaded state.
        /// </summary>
        public clsCtl_PacsRecordUpload()
        {
            m_objDclComm = new clsDcl_Common();
            m_objDcl = new clsDcl_DomainControler();
            m_glog = new clsLogText();
        }

        #region 获取报告

        /// <summary>
        /// 获取一个Pacs报告
        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_objRptInfo"></param>
        /// <returns></returns>
        public long m_mthGetAPacsReport(string p_strOrderID, out clsImageReportInfo p_objRptInfo)
        {
            // -1 remains the result only if the data-layer call itself throws. Otherwise the
            // caller receives that call's code even when the mapping below fails.
            long lngRes = -1;
            p_objRptInfo = null;
            try
            {
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetAPacsReport(p_strOrderID, out dtbData);
                // An empty or null table leaves the out value null while still returning the
                // data-layer code, so a positive code does not by itself guarantee a report
                // object.
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    var rowdata = dtbData.Rows[0];

                    // The object is assigned before any column is read, so an exception during
                    // mapping hands the caller a partly filled report rather than null.
                    p_objRptInfo = new clsImageReportInfo();
                    p_objRptInfo.m_strOrderID = rowdata["order_id_chr"].ToString();
                    // A DBNull date column is skipped, and the field keeps whatever value the
                    // class gives it when created.
                    if (rowdata["modify_dat"] != DBNull.Value)
                    {
                        p_objRptInfo.m_dtModifyDate = Convert.ToDateTime(rowdata["modify_dat"]);
                    }
                    if (rowdata["aduitdate"] != DBNull.Value)
                    {
                        p_objRptInfo.m_dtAduitDate = Convert.ToDateTime(rowdata["aduitdate"]);
                    }
                    if (rowdata["check_date_dat"] != DBNull.Value)
                    {
                        p_objRptInfo.m_dtExamineDate = Convert.ToDateTime(rowdata["check_date_dat"]);
                    }
                    if (rowdata["reportdate"] != DBNull.Value)
                    {
                        p_objRptInfo.m_dtReportDate = Convert.ToDateTime(rowdata["reportdate"]);
                    }
                    p_objRptInfo.m_strReportID = rowdata["reportid"].ToString();


                    // A blank report ID selects the branch that reads order-side columns such as
                    // part_vchr, inpatient_no_chr and age_chr. A present report ID reads
                    // report-side columns such as examinename, inhjalririano and patientage. The
                    // two branches also use different defaults.
                    if (string.IsNullOrWhiteSpace(p_objRptInfo.m_strReportID))
                    {
                        if (rowdata["exampledoc_int"] != DBNull.Value)
                        {
                            // Convert.ToInt32 throws FormatException on non-numeric text, which
                            // ends the mapping; the error is logged in the catch at the end of
                            // this method.
                            p_objRptInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(rowdata["exampledoc_int"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_intEXAMPLEDOC_INT = 0;
                        }
                        if (rowdata["pstatus"] != DBNull.Value)
                        {
                            p_objRptInfo.m_intPSTATUS = Convert.ToInt32(rowdata["pstatus"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_intPSTATUS = 0;
                        }
                        // Without a report, the positive flag is always -1, whereas the report
                        // branch uses 0 when the column is missing.
                        p_objRptInfo.m_POSITIVE_INT = -1;
                        if (rowdata["aduitdoctorid"] != DBNull.Value)
                        {
                            p_objRptInfo.m_strAduitDoctorID = rowdata["aduitdoctorid"].ToString();
                        }
                        else
                        {
                            p_objRptInfo.m_strAduitDoctorID = "";
                        }
                        // A missing status becomes -1 in both branches.
                        if (rowdata["status"] != DBNull.Value)
                        {
                            p_objRptInfo.m_strStatus = Convert.ToInt32(rowdata["status"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_strStatus = -1;
                        }
                        // The null test does not match DBNull. DBNull.ToString() gives an empty
                        // string, though, so the length check still falls through to the
                        // technician name, and the empty string at the end covers both columns
                        // being empty.
                        if (rowdata["oprdoctorname_chr"] != null && rowdata["oprdoctorname_chr"].ToString().Length > 0)
                        {
                            p_objRptInfo.m_strOPRDOCTORNAME_CHR = rowdata["oprdoctorname_chr"].ToString();
                        }
                        else if (rowdata["techdoctor_name_vchr"] != null && rowdata["techdoctor_name_vchr"].ToString().Length > 0)
                        {
                            p_objRptInfo.m_strOPRDOCTORNAME_CHR = rowdata["techdoctor_name_vchr"].ToString();
                        }
                        else
                        {
                            p_objRptInfo.m_strOPRDOCTORNAME_CHR = "";
                        }

                        // Unlike most columns in the other branch, these values are trimmed, so
                        // names and numbers from the order side carry no padding.
                        p_objRptInfo.m_strAduitDoctorName = rowdata["aduitdoctorname"].ToString().Trim();
                        p_objRptInfo.m_strBedNO = rowdata["bedno_chr"].ToString().Trim();
                        p_objRptInfo.m_strCategoryID = rowdata["category_id_chr"].ToString();
                        p_objRptInfo.m_strCategoryName = rowdata["category_name_vchr"].ToString().Trim();
                        p_objRptInfo.m_strClinicExamine = rowdata["clinicdianose_vchr"].ToString();
                        p_objRptInfo.m_strExamineDesc = rowdata["examinedesc"].ToString();
                        p_objRptInfo.m_strExamineDescXML = rowdata["examinedescxml"].ToString();
                        p_objRptInfo.m_strExamineName = rowdata["part_vchr"].ToString();
                        p_objRptInfo.m_strExaminePrompt = rowdata["examineprompt"].ToString();
                        p_objRptInfo.m_strExaminePromptXML = rowdata["examinepromptxml"].ToString();
                        p_objRptInfo.m_strIMAGING_SEQ_CHR = rowdata["imaging_seq_chr"].ToString().Trim();
                        p_objRptInfo.m_strInHjalririaNO = rowdata["inpatient_no_chr"].ToString().Trim();
                        p_objRptInfo.m_strLayerDistance = rowdata["layerdistance"].ToString().Trim();
                        p_objRptInfo.m_strLayerThickness = rowdata["layerthickness"].ToString().Trim();
                        p_objRptInfo.m_strOrderNO = rowdata["order_no_vchr"].ToString().Trim();
                        p_objRptInfo.m_strPatientAge = rowdata["age_chr"].ToString().Trim();
                        p_objRptInfo.m_strPatientID = rowdata["patient_id_chr"].ToString().Trim();
                        p_objRptInfo.m_strPatientName = rowdata["patient_name_vchr"].ToString().Trim();
                        p_objRptInfo.m_strPatientNo = rowdata["patient_no_chr"].ToString().Trim();
                        p_objRptInfo.m_strPatientSex = rowdata["sex_chr"].ToString().Trim();
                        p_objRptInfo.m_strPicLayout = rowdata["piclayout"].ToString().Trim();
                        p_objRptInfo.m_strReportDoctorID = rowdata["reportdoctorid"].ToString().Trim();
                        p_objRptInfo.m_strReportDoctorName = rowdata["reportdoctorname"].ToString();
                        p_objRptInfo.m_strReportType = rowdata["reporttype"].ToString().Trim();
                        p_objRptInfo.m_strRequestOfficeID = rowdata["dept_id_chr"].ToString().Trim();

                        p_objRptInfo.m_strRequestOfficeName = rowdata["dept_name_vchr"].ToString();
                        p_objRptInfo.m_strRequestReportID = rowdata["requestreportid"].ToString().Trim();
                        p_objRptInfo.m_strSendDoctor = rowdata["doctor_name_vchr"].ToString();


                        // All three numbers are cleared first, so at most the one matching the
                        // category is filled.
                        p_objRptInfo.m_strCTNO = "";
                        p_objRptInfo.m_strMRINO = "";
                        p_objRptInfo.m_strXRayNO = "";

                        if (!string.IsNullOrWhiteSpace(p_objRptInfo.m_strCategoryID))
                        {
                            // The single scheprostepid_chr column feeds whichever number the
                            // category selects; 0002 and 0003 both fill the X-ray number. Any
                            // other code, or a blank category, leaves all three empty.
                            switch (p_objRptInfo.m_strCategoryID)
                            {
                                case "0000": // ct
                                    p_objRptInfo.m_strCTNO = rowdata["scheprostepid_chr"].ToString().Trim();
                                    break;
                                case "0001": //MRI
                                    p_objRptInfo.m_strMRINO = rowdata["scheprostepid_chr"].ToString().Trim();
                                    break;
                                case "0002": // XRAY 透视摄影
                                case "0003": // XRAY 胃肠造影
                                    p_objRptInfo.m_strXRayNO = rowdata["scheprostepid_chr"].ToString().Trim();
                                    break;
                            }
                        }
                        
                    }
                    else
                    {
                        // Report branch: the two status values keep the same defaults as the order
                        // branch.
                        if (rowdata["exampledoc_int"] != DBNull.Value)
                        {
                            p_objRptInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(rowdata["exampledoc_int"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_intEXAMPLEDOC_INT = 0;
                        }
                        if (rowdata["pstatus"] != DBNull.Value)
                        {
                            p_objRptInfo.m_intPSTATUS = Convert.ToInt32(rowdata["pstatus"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_intPSTATUS = 0;
                        }

                        // A missing positive flag defaults to 0 here, not -1 as in the order
                        // branch.
                        if (rowdata["positive_int"] != DBNull.Value)
                        {
                            p_objRptInfo.m_POSITIVE_INT = Convert.ToInt32(rowdata["positive_int"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_POSITIVE_INT = 0;
                        }
                        // Only this branch sets the sub-report type; reports without one default
                        // to 0.
                        if (rowdata["subreporttype_int"] != DBNull.Value)
                        {
                            p_objRptInfo.m_intSubReportType = Convert.ToInt32(rowdata["subreporttype_int"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_intSubReportType = 0;
                        }

                        if (rowdata["status"] != DBNull.Value)
                        {
                            p_objRptInfo.m_strStatus = Convert.ToInt32(rowdata["status"].ToString());
                        }
                        else
                        {
                            p_objRptInfo.m_strStatus = -1;
                        }

                        p_objRptInfo.m_strAduitDoctorID = rowdata["aduitdoctorid"].ToString();
                        p_objRptInfo.m_strAduitDoctorName = rowdata["aduitdoctorname"].ToString();
                        // The bed number read here later decides the encounter type and the
                        // outpatient/inpatient flag of the uploaded record.
                        p_objRptInfo.m_strBedNO = rowdata["bedno"].ToString().Trim().Trim();
                        p_objRptInfo.m_strCategoryID = rowdata["category_id_chr"].ToString();
                        p_objRptInfo.m_strCategoryName = rowdata["category_name_vchr"].ToString();
                        p_objRptInfo.m_strClinicExamine = rowdata["clinicexamine"].ToString();
                        p_objRptInfo.m_strExamineDesc = rowdata["examinedesc"].ToString();
                        p_objRptInfo.m_strExamineDescXML = rowdata["examinedescxml"].ToString();
                        p_objRptInfo.m_strExamineName = rowdata["examinename"].ToString();
                        p_objRptInfo.m_strExaminePrompt = rowdata["examineprompt"].ToString();
                        p_objRptInfo.m_strExaminePromptXML = rowdata["examinepromptxml"].ToString();
                        p_objRptInfo.m_strIMAGING_SEQ_CHR = rowdata["imaging_seq_chr"].ToString();
                        p_objRptInfo.m_strInHjalririaNO = rowdata["inhjalririano"].ToString();
                        p_objRptInfo.m_strLayerDistance = rowdata["layerdistance"].ToString();
                        p_objRptInfo.m_strLayerThickness = rowdata["layerthickness"].ToString();
                        p_objRptInfo.m_strOPRDOCTORID_CHR = rowdata["oprdoctorid_chr"].ToString();
                        p_objRptInfo.m_strOPRDOCTORNAME_CHR = rowdata["oprdoctorname_chr"].ToString();
                        p_objRptInfo.m_strOrderNO = rowdata["order_no_vchr"].ToString();
                        p_objRptInfo.m_strPatientAge = rowdata["patientage"].ToString();
                        p_objRptInfo.m_strPatientID = rowdata["patient_id_chr"].ToString();
                        p_objRptInfo.m_strPatientName = rowdata["patient_name_vchr"].ToString();
                        p_objRptInfo.m_strPatientNo = rowdata["patient_no_chr"].ToString();
                        p_objRptInfo.m_strPatientSex = rowdata["patientsex"].ToString();
                        p_objRptInfo.m_strPicLayout = rowdata["piclayout"].ToString();
                        p_objRptInfo.m_strReportDoctorID = rowdata["reportdoctorid"].ToString();
                        p_objRptInfo.m_strReportDoctorName = rowdata["reportdoctorname"].ToString();
                        p_objRptInfo.m_strReportType = rowdata["reporttype"].ToString();
                        // The requesting office comes from the report's own columns here, not from
                        // the order's department columns.
                        p_objRptInfo.m_strRequestOfficeID = rowdata["requestofficeid"].ToString();

                        p_objRptInfo.m_strRequestOfficeName = rowdata["requestofficename"].ToString();
                        p_objRptInfo.m_strRequestReportID = rowdata["requestreportid"].ToString();
                        p_objRptInfo.m_strSendDoctor = rowdata["doctor_name_vchr"].ToString().Trim();

                        p_objRptInfo.m_strCTNO = "";
                        p_objRptInfo.m_strMRINO = "";
                        p_objRptInfo.m_strXRayNO = "";

                        if (!string.IsNullOrWhiteSpace(p_objRptInfo.m_strCategoryID))
                        {
                            // Unlike the order branch, each category reads its own column (ctno,
                            // mrino or xrayno).
                            switch (p_objRptInfo.m_strCategoryID)
                            {
                                case "0000":
                                    p_objRptInfo.m_strCTNO = rowdata["ctno"].ToString().Trim();
                                    break;
                                case "0001":
                                    p_objRptInfo.m_strMRINO = rowdata["mrino"].ToString().Trim();
                                    break;
                                case "0002":
                                case "0003":
                                    p_objRptInfo.m_strXRayNO = rowdata["xrayno"].ToString().Trim();
                                    break;
                            }
                        }

                        // The operator from the report is kept when present; only a blank operator
                        // name is replaced, and then both ID and name come from the technician
                        // columns, so the pair stays consistent.
                        if (p_objRptInfo.m_strOPRDOCTORNAME_CHR.Trim().Length == 0)
                        {
                            p_objRptInfo.m_strOPRDOCTORID_CHR = rowdata["techdoctor_id_chr"].ToString().Trim();
                            p_objRptInfo.m_strOPRDOCTORNAME_CHR = rowdata["techdoctor_name_vchr"].ToString();
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown; the caller gets the data-layer code and
                // whatever object had been built.
                clsLogText lobjErr = new clsLogText();
                lobjErr.LogError("DomainControler.m_lngGetAPacsReport 异常: " + e.Message);
            }
            return lngRes;
        }




        /// <summary>
        /// 获取患者信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objPatientInfo"></param>
        /// <returns></returns>
        public long m_mthGetPatientInfo(string p_strPatientID, out clsPatientInfo p_objPatientInfo)
        {
            // Same contract as the report lookup: data-layer code returned, out value null when
            // there are no rows.
            long lngRes = -1;
            p_objPatientInfo = null;
            try
            {
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetPatientInfo(p_strPatientID, out dtbData);
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    var rowdata = dtbData.Rows[0];
                    // Assigned before mapping, so a failure on a later column leaves a partly
                    // filled patient.
                    p_objPatientInfo = new clsPatientInfo();
                    p_objPatientInfo.m_strHjalririaID = rowdata["HJALRIRIAID_CHR"].ToString();
                    p_objPatientInfo.m_strPatientID = rowdata["PATIENTID_CHR"].ToString();
                    p_objPatientInfo.m_strPatientName = rowdata["LASTNAME_VCHR"].ToString();
                    p_objPatientInfo.m_strPatientSex = rowdata["SEX_CHR"].ToString();
                    p_objPatientInfo.m_strPatientCardID = rowdata["IDCARD_CHR"].ToString();
                    p_objPatientInfo.m_strPatientCardType = rowdata["CARDTYPE_CHR"].ToString();
                    // Convert.ToDateTime throws InvalidCastException on DBNull. The caller then
                    // gets this object with every other field filled and the birth date unset, and
                    // the conversion later computes the age from that value.
                    p_objPatientInfo.m_datBirth_dat = Convert.ToDateTime(rowdata["BIRTH_DAT"]);
                }
            }
            catch (Exception e)
            {
                clsLogText lobjErr = new clsLogText();
                // Logged and swallowed like the other lookups.
                lobjErr.LogError("DomainControler.m_lngGetPatientInfo 异常: " + e.Message);
            }
            return lngRes;
        }


        /// <summary>
        /// 获取序列影像
        /// </summary>
        /// <param name="p_strCategory"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_lstObjDicomSeriesInfo"></param>
        /// <returns></returns>
        public long m_mthGetPacsDicomSerials(string p_strCategory, string p_strPatientID, out List<clsDicomSeriesInfo> p_lstObjDicomSeriesInfo)
        {
            long lngRes = -1;
            p_lstObjDicomSeriesInfo = null;
            try
            {
                // The second argument is named as a patient ID, but m_mthGetData4JCJL passes the
                // patient number first and the order number on retry.
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetPacsDicomSerials(p_strCategory, p_strPatientID, out dtbData);
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    // The list is created only when rows exist. No rows therefore yields null,
                    // which the load treats as the cue to retry with the order number.
                    p_lstObjDicomSeriesInfo = new List<clsDicomSeriesInfo>();
                    foreach (DataRow rowdata in dtbData.Rows)
                    {
                        clsDicomSeriesInfo objDicomSeriesInfo = new clsDicomSeriesInfo();
                        // Patient ID and category on every item are copied from the arguments, not
                        // read from the row.
                        objDicomSeriesInfo.m_strPatientID = p_strPatientID;
                        objDicomSeriesInfo.m_strCategory = p_strCategory;
                        objDicomSeriesInfo.m_strHjalririaID = rowdata["HJALRIRIAID_CHR"].ToString();
                        objDicomSeriesInfo.m_strStudyuid = rowdata["STUDYUID"].ToString(); //检查影像的 dicom 序列
                        objDicomSeriesInfo.m_strSeriesuid = rowdata["SERIESUID"].ToString(); //检查影像的 dicom 序列
                        objDicomSeriesInfo.m_strSeriesdescription = rowdata["SERIESDESCRIPTION"].ToString(); //检查影像的 dicom 序列
                        // A missing load status becomes 0; any other value goes through int.Parse,
                        // which throws on non-numeric text.
                        objDicomSeriesInfo.m_intLoadstatus = rowdata["LOADSTATUS"] == DBNull.Value ? 0 : int.Parse(rowdata["LOADSTATUS"].ToString()); //检查影像的 dicom 序列
                        objDicomSeriesInfo.m_strSeriesnumber = rowdata["SERIESNUMBER"].ToString(); //检查影像的 dicom 序列
                        // STUDYDATE keeps only its year and month digits, six characters, while
                        // the next line keeps year, month and day of STUDYTIME. A DBNull in either
                        // column throws InvalidCastException.
                        objDicomSeriesInfo.m_dtStudydate = Convert.ToDateTime(rowdata["STUDYDATE"]).ToString("yyyyMM"); //检查影像的 dicom 序列
                        objDicomSeriesInfo.m_dtStudytime = Convert.ToDateTime(rowdata["STUDYTIME"]).ToString("yyyyMMdd"); //检查影像的 dicom 序列

                        p_lstObjDicomSeriesInfo.Add(objDicomSeriesInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception partway through the loop leaves the items already added in the out
                // list.
                clsLogText lobjErr = new clsLogText();
                lobjErr.LogError("DomainControler.m_lngGetPacsDicomSerials 异常: " + e.Message);
            }
            // The code returned reflects the query, not how many rows were mapped.
            return lngRes;
        }

        /// <summary>
        /// 获取报告关联的影像序列
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strReportID"></param>
        /// <param name="p_lstObjReportDicom"></param>
        /// <returns></returns>
        public long m_mthGetReportDicoms(string p_strPatientID, string p_strReportID, out List<clsImageReportDicom> p_lstObjReportDicom)
        {
            long lngRes = -1;
            p_lstObjReportDicom = null;
            try
            {
                // Images are selected by patient ID and report ID together; the load passes the
                // report's patient ID and report ID.
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetReportDicoms(p_strPatientID, p_strReportID, out dtbData);
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    p_lstObjReportDicom = new List<clsImageReportDicom>();
                    foreach (DataRow rowdata in dtbData.Rows)
                    {
                        clsImageReportDicom objRptDicom = new clsImageReportDicom();

                        objRptDicom.m_strHjalririaID = rowdata["HJALRIRIAID_CHR"].ToString();
                        objRptDicom.m_strPatientID = rowdata["PATIENTID_CHR"].ToString();
                        objRptDicom.m_strReportID = rowdata["REPORTID_VCHR"].ToString();
                        objRptDicom.m_strModality = rowdata["MODALITY_CHR"].ToString();
                        objRptDicom.m_strStudyuid = rowdata["STUDYUID_VCHAR"].ToString();
                        objRptDicom.m_strSeriesuid = rowdata["SERIESUID_VCHAR"].ToString();
                        objRptDicom.m_strFileName = rowdata["FILENAME_VCHAR"].ToString();
                        objRptDicom.m_strFileFullPath = rowdata["FILEFULLPATH_VCHAR"].ToString();
                        objRptDicom.m_strFileRelPath = rowdata["FILEREFPATH_VCHAR"].ToString();
                        objRptDicom.m_strFromIP = rowdata["SERIES_FROM_IP_VCHAR"].ToString();
                        objRptDicom.m_strMotherboard = rowdata["MOTHERBOARD_VCHAR"].ToString();
                        // A DBNull create or modify date throws InvalidCastException and stops the
                        // loop, keeping only the images accepted so far.
                        objRptDicom.m_dtCreate = Convert.ToDateTime(rowdata["CREATEDATE_DAT"]);
                        objRptDicom.m_dtModify = Convert.ToDateTime(rowdata["MODIFYDATE_DAT"]);
                        // A missing status defaults to 1, so those rows are dropped by the filter
                        // below.
                        objRptDicom.m_intStatus = rowdata["STATUS_INT"] == DBNull.Value ? 1 : int.Parse(rowdata["STATUS_INT"].ToString());

                        // Only status 0 is kept. If every row has another status, the caller
                        // receives an empty list rather than null.
                        if (objRptDicom.m_intStatus == 0)
                            p_lstObjReportDicom.Add(objRptDicom);
                    }
                }
            }
            catch (Exception e)
            {
                clsLogText lobjErr = new clsLogText();
                lobjErr.LogError("DomainControler.m_mthGetReportDicoms 异常: " + e.Message);
            }
            return lngRes;
        }


        /// <summary>
        /// 构建一个设备信息
        /// </summary>
        /// <param name="p_strCategory">pacs的 category</param>
        /// <param name="p_ObjPacsMachineInfo"></param>
        /// <returns></returns>
        public long m_mthGetPacsMachine(string p_strCategory, out clsPacsMachine p_ObjPacsMachineInfo)
        {
            long lngRes = -1;
            p_ObjPacsMachineInfo = null;
            try
            {
                // The machine query takes no argument; matching against the category happens in
                // memory below.
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetPacsMachine(out dtbData);
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    var lstPacsMachines = new List<clsPacsMachine>();
                    foreach (DataRow rowdata in dtbData.Rows)
                    {
                        var pacsMachine = new clsPacsMachine();
                        pacsMachine.m_strMachine_id_chr = rowdata["MACHINE_ID_CHR"].ToString(); //医学影像设备维护数据 
                        pacsMachine.m_strMachine_name_vhar = rowdata["MACHINE_NAME_VHAR"].ToString(); //医学影像设备维护数据 
                        pacsMachine.m_strCategory_id_chr = rowdata["CATEGORY_ID_CHR"].ToString(); //医学影像设备维护数据 
                        pacsMachine.m_strShort_name_chr = rowdata["SHORT_NAME_CHR"].ToString(); //医学影像设备维护数据 
                        pacsMachine.m_strHjalririaid_chr = rowdata["HJALRIRIAID_CHR"].ToString(); //医学影像设备维护数据 
                        pacsMachine.m_strMachine_applytype_id = rowdata["MACHINE_APPLYTYPE_ID"].ToString(); //医学影像设备维护数据 
                        pacsMachine.m_strAe_title_chr = rowdata["AE_TITLE_CHR"].ToString(); //医学影像设备维护数据 
                        pacsMachine.m_strOrderbyid = rowdata["ORDERBYID"].ToString(); //医学影像设备维护数据 

                        lstPacsMachines.Add(pacsMachine);
                    }

                    // Picks the first machine, in table order, whose name contains the category
                    // text; for example category "CT" matches a machine named "CT1". An empty
                    // category matches every machine, and a null one throws ArgumentNullException,
                    // which is logged.
                    List<clsPacsMachine> matchmachines = lstPacsMachines.Where(m => m.m_strMachine_name_vhar.Contains(p_strCategory)).ToList();
                    // Without a match the out value stays null while the query's code is still
                    // returned.
                    if (matchmachines?.Count > 0)
                    {
                        p_ObjPacsMachineInfo = matchmachines[0];
                    }
                }
            }
            catch (Exception e)
            {
                clsLogText lobjErr = new clsLogText();
                lobjErr.LogError("DomainControler.m_mthGetPacsMachine 异常: " + e.Message);
            }
            return lngRes;
        }


        /// <summary>
        /// 查询报告关联的医嘱
        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objOrderDicInfo"></param>
        /// <returns></returns>
        public long m_mthGetOrderDicInfo(string p_strOrderID, string p_strPatientID, out clsOrderDicInfo p_objOrderDicInfo)
        {
            long lngRes = -1;
            p_objOrderDicInfo = null;
            try
            {
                // The order is looked up by order ID and patient ID together.
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetOrderDicInfo(p_strOrderID, p_strPatientID, out dtbData);
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    // Only the first row is used. Its application ID becomes the first half of the
                    // record ID and the key stored after upload.
                    var rowData = dtbData.Rows[0];
                    p_objOrderDicInfo = new clsOrderDicInfo();

                    // m_strApplyID is read from APP_ORDER_ID_CHR; it is sent as the request number
                    // and is the key for saving and deleting the upload record.
                    p_objOrderDicInfo.m_strApplyID = rowData["APP_ORDER_ID_CHR"].ToString();
                    p_objOrderDicInfo.m_strSourceitemid_vchr = rowData["SOURCEITEMID_VCHR"].ToString();
                    p_objOrderDicInfo.m_strOrderdicid_chr = rowData["ORDERDICID_CHR"].ToString();
                    p_objOrderDicInfo.m_strUsercode_chr = rowData["USERCODE_CHR"].ToString();
                    p_objOrderDicInfo.m_strName_chr = rowData["NAME_CHR"].ToString();
                    p_objOrderDicInfo.m_strCommname_vchr = rowData["COMMNAME_VCHR"].ToString();
                }

            }
            catch (Exception e)
            {
                clsLogText lobjErr = new clsLogText();
                lobjErr.LogError("DomainControler.m_lngGetOrderDicInfo 异常: " + e.Message);
            }
            return lngRes;
        }



        /// <summary>
        /// 查询医学影像医嘱扩展信息
        /// </summary>
        /// <param name="p_strOrderdicid"></param>
        /// <param name="p_objItemRelationPacs"></param>
        /// <returns></returns>
        public long m_mthGetItemRelation(string p_strOrderdicid, out clsItemRelationPacs p_objItemRelationPacs)
        {
            long lngRes = -1;
            p_objItemRelationPacs = null;
            try
            {
                // Called by the load only when the order has a dictionary ID.
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetItemRelation(p_strOrderdicid, out dtbData);
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    var rowData = dtbData.Rows[0];

                    p_objItemRelationPacs = new clsItemRelationPacs();
                    // The platform code and name feed the request's item code, item name and
                    // insurance code, while the local item name feeds the main-findings field of
                    // the report block.
                    p_objItemRelationPacs.m_strItemcode_vchr = rowData["ITEMCODE_VCHR"].ToString();
                    p_objItemRelationPacs.m_strItemname_vchr = rowData["ITEMNAME_VCHR"].ToString();
                    p_objItemRelationPacs.m_strPlatitemcode_vchr = rowData["PLATITEMCODE_VCHR"].ToString();
                    p_objItemRelationPacs.m_strPlatitemname_vchr = rowData["PLATITEMNAME_VCHR"].ToString();
                    p_objItemRelationPacs.m_strHjalririaID = rowData["HJALRIRIAID_CHR"].ToString();

                }
            }
            catch (Exception e)
            {
                clsLogText lobjErr = new clsLogText();
                lobjErr.LogError("DomainControler.m_lngGetItemRelation 异常: " + e.Message);
            }
            return lngRes;
        }


        /// <summary>
        /// 查询医学影像平台互认检查登记记录
        /// </summary>
        /// <param name="p_strApplyID"></param>
        /// <param name="p_objPacsUploadedJCJL"></param>
        /// <returns></returns>
        public long m_mthGetUploadedPaceRecord(string p_strApplyID, out clsPacsUploadedJCJL p_objPacsUploadedJCJL)
        {
            // Reads back a stored platform record by application ID; only the first row is mapped.
            long lngRes = -1;
            p_objPacsUploadedJCJL = null;
            try
            {
                DataTable dtbData; lngRes = this.m_objDcl.m_lngGetUploadedPaceRecord(p_strApplyID, out dtbData);
                if (dtbData != null && dtbData?.Rows.Count > 0)
                {
                    var rowData = dtbData.Rows[0];

                    // The existing comments name each column. A DBNull upload time throws
                    // InvalidCastException, which leaves the object with every earlier field set.
                    p_objPacsUploadedJCJL = new clsPacsUploadedJCJL();

                    // 检查号
                    p_objPacsUploadedJCJL.m_strJCH_CHR = rowData["JCH_CHR"].ToString();
                    // 检查记录唯一ID
                    p_objPacsUploadedJCJL.m_strJCJLID_CHR = rowData["JCJLID_CHR"].ToString();
                    // 医嘱主键
                    p_objPacsUploadedJCJL.m_strAPPLICATION_ID_CHR = rowData["APPLICATION_ID_CHR"].ToString();
                    // 医院ID
                    p_objPacsUploadedJCJL.m_strHJALRIRIAID_CHR = rowData["HJALRIRIAID_CHR"].ToString();
                    // 上传人员代码
                    p_objPacsUploadedJCJL.m_strUPLOADEMPID_CHR = rowData["UPLOADEMPID_CHR"].ToString();
                    // 上传人员姓名
                    p_objPacsUploadedJCJL.m_strUPLOADEMPNAME_CHR = rowData["UPLOADEMPNAME_CHR"].ToString();
                    // 上传时间
                    p_objPacsUploadedJCJL.m_dtUPLOADTIME_DAT = Convert.ToDateTime(rowData["UPLOADTIME_DAT"]);

                }
            }
            catch (Exception e)
            {
                clsLogText lobjErr = new clsLogText();
                // Logged and swallowed; the code from the query is still returned.
                lobjErr.LogError("DomainControler.m_mthGetUploadedPaceRecord 异常: " + e.Message);
            }
            return lngRes;
        }
        #endregion 获取报告


        #region 转换检查记录

        /// <summary>
        /// 转换检查记录
        /// </summary>
        /// <param name="p_objRptInfo"></param>
        /// <param name="p_objPatientInfo"></param>
        /// <param name="p_objDcmSeriesInfo"></param>
        /// <param name="p_objPacsMachine"></param>
        /// <param name="p_objOrderDicInfo"></param>
        /// <param name="p_objItemRelationPacs"></param>
        /// <param name="YBAPIProvider"></param>
        /// <param name="p_strBGBase64"></param>
        /// <param name="p_objRequest"></param>
        public void m_mthConvertPacsReport2JCJL(clsImageReportInfo p_objRptInfo, clsPatientInfo p_objPatientInfo, clsDicomSeriesInfo p_objDcmSeriesInfo, clsPacsMachine p_objPacsMachine, clsOrderDicInfo p_objOrderDicInfo, clsItemRelationPacs p_objItemRelationPacs, YBProjectApiProvider YBAPIProvider, string p_strBGBase64, out clsPacsUpload_request p_objRequest)
        {
            // The out value is assigned only in the finally block, and only when objRequest
            // survived the conversion.
            p_objRequest = null;
            // Declared outside the try so the catch can clear it and the finally block can read
            // it.
            clsPaceUploadJCJL objRequest = new clsPaceUploadJCJL();
            try
            {
                // A null order, report, patient, series, machine or item argument throws
                // NullReferenceException here or below, which the catch turns into a null request.
                string strOrderID = p_objOrderDicInfo.m_strApplyID;
                string strRptUID = this.m_objDclComm.m_strRptUID(p_objRptInfo);
                // The record ID joins the application ID and the report UID with an underscore:
                // application "A1" and UID "R9" give "A1_R9". m_mthSaveDicomUploadInfo builds the
                // same string, so both stored records share this key.
                string strPacsUploadedID = strOrderID + "_" + strRptUID;

                objRequest.JCJLID = m_objDclComm.m_strNonNullProc(strPacsUploadedID);// 检查记录唯一ID 医院根据自己规范提供
                // The organisation code comes from whichever provider is passed in, so upload and
                // cancel each use their own provider's configuration.
                objRequest.YLJG_DM = YBAPIProvider.GetOrganCode();// 医疗机构编码
                objRequest.XM = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strPatientName);// 姓名
                objRequest.XB_DM = m_objDclComm.m_strNonNullProc(m_objDclComm.m_strXBDM(p_objRptInfo.m_strPatientSex));// 性别代码
                objRequest.XB_MC = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strPatientSex);// 性别名称
                int intAgeYears;
                // The age runs from the birth date, formatted as text, to the report's modify
                // date. Only the whole-year out value is used; the returned string is not. The
                // unit is then fixed to years.
                var ages = UtilHelper.s_strCalAge(p_objPatientInfo.m_datBirth_dat.ToString("yyyy-MM-dd HH:mm:ss"), p_objRptInfo.m_dtModifyDate, out intAgeYears);
                objRequest.NL = intAgeYears.ToString();
                objRequest.NLDW_DM = "1";// 年龄单位代码
                objRequest.NLDM = "岁";//年龄代码
                var PaCardType = p_objPatientInfo.m_strPatientCardType;
                // A blank card type defaults to "01", while the type name is sent as 居民身份证
                // whatever the code is.
                if (string.IsNullOrWhiteSpace(PaCardType)) PaCardType = "01";
                objRequest.SFBSLB_DM = m_objDclComm.m_strNonNullProc(PaCardType);
                objRequest.SFBSLB_MC = "居民身份证";
                // The encounter type depends only on the bed number: empty or whitespace gives
                // "01", anything else "09". MZZYBZ below is derived from the same bed number by
                // the helper.
                objRequest.JZLX = string.IsNullOrWhiteSpace(p_objRptInfo.m_strBedNO) ? "01" : "09"; // 01 门急诊 09 住院
                objRequest.KH = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strPatientNo);// 门诊号/住院号
                objRequest.KLX = "3";// 数据接口 3
                objRequest.DZJKK = m_objDclComm.m_strNonNullProc("-");// 电子健康卡
                objRequest.WJZZT = "0";// 无法暂提供 默认0
                objRequest.JCXM_MC = m_objDclComm.m_strNonNullProc(p_objItemRelationPacs.m_strPlatitemname_vchr);
                objRequest.JCXM_DM = m_objDclComm.m_strNonNullProc(p_objItemRelationPacs.m_strPlatitemcode_vchr);
                objRequest.JCXMYBBM = m_objDclComm.m_strNonNullProc(p_objItemRelationPacs.m_strPlatitemcode_vchr);
                objRequest.JCXMYNBM = m_objDclComm.m_strNonNullProc(p_objOrderDicInfo.m_strOrderdicid_chr);
                objRequest.JCXMYNZWMC = m_objDclComm.m_strNonNullProc(p_objOrderDicInfo.m_strName_chr);
                objRequest.SQYY_BM = YBAPIProvider.GetOrganCode();//// 医院编码
                objRequest.SQYY_MC = YBAPIProvider.GetOrganName();//// 医院名称
                // The report file is sent exactly as passed. Upload rejects an empty one before
                // this point, while cancel passes an empty string here.
                objRequest.BGWJ = m_objDclComm.m_strNonNullProc(p_strBGBase64); // 文件转为字节流base64

                // The report UID is reused as the file number and, below, as the imaging
                // examination ID.
                objRequest.FILENUMBER = m_objDclComm.m_strNonNullProc(m_objDclComm.m_strRptUID(p_objRptInfo));
                objRequest.SFBSHM = m_objDclComm.m_strNonNullProc(p_objPatientInfo.m_strPatientCardID);
                objRequest.JZLSH = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strOrderID);
                objRequest.MZZYBZ = m_objDclComm.m_strMZZYBZ(p_objRptInfo.m_strBedNO);
                objRequest.BRDH = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strPatientNo);
                objRequest.KSDMYN = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strRequestOfficeID);
                objRequest.KSMCYN = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strRequestOfficeName);
                objRequest.SQKS_DM = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strRequestOfficeID);
                objRequest.SQKS_MC = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strRequestOfficeName);
                objRequest.SQYSGH = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strOPRDOCTORID_CHR);
                objRequest.SQYSXM = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strOPRDOCTORNAME_CHR);
                objRequest.SQDH= m_objDclComm.m_strNonNullProc(p_objOrderDicInfo.m_strApplyID);
                // yyyy-MM-dd HH:mm:ss 格式
                objRequest.SQSJ = p_objRptInfo.m_dtModifyDate.ToString("yyyy-MM-dd HH:mm:ss");
                // The application time and the order time both come from the modify date; the
                // report date and the print date both come from the report date.
                objRequest.KDSJ = p_objRptInfo.m_dtModifyDate.ToString("yyyy-MM-dd HH:mm:ss");
                objRequest.BGRQ = p_objRptInfo.m_dtReportDate.ToString("yyyy-MM-dd HH:mm:ss");
                objRequest.JCBGDYRQ = p_objRptInfo.m_dtReportDate.ToString("yyyy-MM-dd HH:mm:ss");


                EXAMTYPE eXAMTYPE;
                // m_strEXAMTYPE returns the type code and also the enum, which this line and JCMC
                // below turn into the type name.
                objRequest.EXAMTYPE = m_objDclComm.m_strNonNullProc(m_objDclComm.m_strEXAMTYPE(p_objRptInfo, out eXAMTYPE));
                objRequest.JCLXMC = m_objDclComm.m_strNonNullProc(m_objDclComm.m_strJCLXMC(eXAMTYPE));
                objRequest.BGRXM = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strReportDoctorName);
                objRequest.JCBW = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strExamineName);
                

                // Nested report block: its examination number is the chosen series' study UID, the
                // same value later saved and cancelled as JCH.
                objRequest.YXJCBG = new clsPacsUploadYXJCBG();
                objRequest.YXJCBG.YXJCID = m_objDclComm.m_strNonNullProc(m_objDclComm.m_strRptUID(p_objRptInfo));
                objRequest.YXJCBG.JCH = m_objDclComm.m_strNonNullProc(p_objDcmSeriesInfo.m_strStudyuid);
                objRequest.YXJCBG.JCJG_DM = YBAPIProvider.GetOrganCode();//检查机构代码
                objRequest.YXJCBG.ZYJCXX1 = m_objDclComm.m_strNonNullProc(p_objItemRelationPacs.m_strItemname_vchr);
                // The equipment category field receives the machine name and the instrument number
                // the machine ID; a null machine from the lookup throws here and voids the whole
                // record.
                objRequest.YXJCBG.SBLB_BM = m_objDclComm.m_strNonNullProc(p_objPacsMachine.m_strMachine_name_vhar);
                objRequest.YXJCBG.JCYQBH = m_objDclComm.m_strNonNullProc(p_objPacsMachine.m_strMachine_id_chr);
                objRequest.YXJCBG.JCYQMC = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strCategoryName);
                objRequest.YXJCBG.JCKS_DM = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strRequestOfficeID);
                objRequest.YXJCBG.JCKS_MC = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strRequestOfficeName);
                objRequest.YXJCBG.JCRYXM = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strReportDoctorName);
                objRequest.YXJCBG.JCMC= m_objDclComm.m_strNonNullProc(m_objDclComm.m_strJCLXMC(eXAMTYPE));
                objRequest.YXJCBG.JCJGMS = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strExamineDesc);
                objRequest.YXJCBG.SHYSXM = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strAduitDoctorName);
                // The registration time uses the modify date and the audit time the audit date,
                // both in the same text format as the times above.
                objRequest.YXJCBG.DJRQ = p_objRptInfo.m_dtModifyDate.ToString("yyyy-MM-dd HH:mm:ss");
                objRequest.YXJCBG.SHSJ = p_objRptInfo.m_dtAduitDate.ToString("yyyy-MM-dd HH:mm:ss");
                objRequest.YXJCBG.YXBXHJCSJ = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strExaminePrompt);
                objRequest.YXJCBG.JCZDHTS = m_objDclComm.m_strNonNullProc(p_objRptInfo.m_strClinicExamine);
            }
            catch (Exception e)
            {
                // Clearing objRequest here keeps the finally block from wrapping a half-built
                // record.
                objRequest = null;
                m_glog.LogError("m_mthConvertPacsReport2JCJL 异常: " + e.Message);
            }
            finally
            {
                // This block runs even after an exception. When conversion fails, p_objRequest
                // stays null.
                if (objRequest != null)
                {
                    // A successful conversion always yields exactly one record in the list, which
                    // is why callers can index JCJL[0].
                    p_objRequest = new clsPacsUpload_request();
                    p_objRequest.JCJL = new List<clsPaceUploadJCJL>();
                    p_objRequest.JCJL.Add(objRequest);
                }
            }
        }
        #endregion 转换检查记录





        #region 上传

        // 加载获取数据
        internal bool m_mthGetData4JCJL(string p_strOrderID)
        {
            // Every field is reset so nothing from the previous examination survives. The out
            // calls below then overwrite them, possibly with null.
            m_objRptInfo = new clsImageReportInfo();
            m_objPatientInfo = new clsPatientInfo();
            m_lstObjDcmSeriesInfo = new List<clsDicomSeriesInfo>();
            m_lstObjImageReportDicom = new List<clsImageReportDicom>();
            m_objPacsMachine = new clsPacsMachine();
            m_objOrderDicInfo = new clsOrderDicInfo();
            m_objItemRelationPacs = new clsItemRelationPacs();
            m_objJCJL = new clsPacsUpload_request();
            m_blnDataIsReady = false;
            try
            {
                // The lookups run inside the wait dialog's callback, with the message shown while
                // they run.
                WaittingUI.WaittingForWork(o =>
                {
                    o.UpdateMessage("正在查询HIS检查数据，构建平台互认记录，请稍后...");
                    // Only a positive code from the report query lets the other lookups run;
                    // otherwise the flag stays false.
                    long lngRes = this.m_mthGetAPacsReport(p_strOrderID, out m_objRptInfo);
                    if (lngRes > 0)
                    {
                        lngRes = this.m_mthGetPatientInfo(m_objRptInfo.m_strPatientID, out m_objPatientInfo);
                        if (lngRes > 0)
                        {
                            // Its code is overwritten by the following calls, so an order query
                            // that finds nothing does not stop the load.
                            lngRes = this.m_mthGetOrderDicInfo(p_strOrderID, m_objRptInfo.m_strPatientID, out m_objOrderDicInfo);

                            // When the order has no dictionary ID, the item relation keeps the
                            // empty object created above instead of becoming null.
                            if (!string.IsNullOrWhiteSpace(m_objOrderDicInfo?.m_strOrderdicid_chr))
                                lngRes = this.m_mthGetItemRelation(m_objOrderDicInfo?.m_strOrderdicid_chr, out m_objItemRelationPacs);
                            // Series are searched first by patient number. A negative code or no
                            // rows triggers a retry with the order number, and the second result
                            // is kept even if it is also empty.
                            lngRes = this.m_mthGetPacsDicomSerials(m_objRptInfo.m_strCategoryName, m_objRptInfo.m_strPatientNo, out m_lstObjDcmSeriesInfo);
                            if (lngRes < 0 || m_lstObjDcmSeriesInfo == null)
                                lngRes = this.m_mthGetPacsDicomSerials(m_objRptInfo.m_strCategoryName, m_objRptInfo.m_strOrderNO, out m_lstObjDcmSeriesInfo);
                            // A blank report ID is passed through unchanged.
                            lngRes = this.m_mthGetReportDicoms(m_objRptInfo.m_strPatientID, m_objRptInfo.m_strReportID, out m_lstObjImageReportDicom);

                            // The category name, not the category ID, selects the machine.
                            lngRes = this.m_mthGetPacsMachine(m_objRptInfo.m_strCategoryName, out m_objPacsMachine);
                            // Readiness depends only on the report and patient codes; the later
                            // lookups may still have left null or empty fields.
                            m_blnDataIsReady = true;
                        }
                    }
                });
            }
            catch (Exception e)
            {
                // Exceptions outside the lookups' own handlers are logged, and the flag keeps the
                // value it had when the exception occurred.
                var log = new clsLogText();
                log.LogError(e);
            }
            return m_blnDataIsReady;
        }


        /// <summary>
        /// Sends the loaded record to the platform. It needs a non-empty report file in base64 and
        /// at least one loaded series, and only the first series is used. Returns "" on success,
        /// otherwise the platform message, the exception message, or 未生成检查记录 when no record
        /// was built.
        /// </summary>
        internal string m_strUploadJCJL(string p_strBGBase64 = "")
        {
            // Becomes true only after the platform reports success; the finally block uses it to
            // save the upload record.
            bool flag = false;
            try
            {
                // An empty file stops here before any provider is built. The outer finally still
                // runs but saves nothing.
                if (string.IsNullOrWhiteSpace(p_strBGBase64))
                    return "未生成报告文件base64";

                try
                {
                    if (this.m_providerUpload == null)
                        m_providerUpload = YBProjectApiProvider.Build(methodName: "uploadJCJL");
                    // A failed build only warns. The flag then stays false, and the method returns
                    // 未生成检查记录.
                    if (this.m_providerUpload == null)
                        UtilHelper.ShowWarn("uploadJCJL 接口配置失败");

                    // Cleared here so that the send below depends on this conversion and not on
                    // the earlier load.
                    this.m_blnDataIsReady = false;
                    // No loaded series also leaves the flag false, even when the report and
                    // patient data are present.
                    if (this.m_providerUpload != null && this.m_lstObjDcmSeriesInfo?.Count > 0)
                    {
                        clsDicomSeriesInfo objDcmSeriesInfo = this.m_lstObjDcmSeriesInfo[0];

                        // The conversion writes straight into the shared request field, replacing
                        // any earlier request, including one left by a cancel.
                        this.m_mthConvertPacsReport2JCJL(this.m_objRptInfo, this.m_objPatientInfo, objDcmSeriesInfo, this.m_objPacsMachine, this.m_objOrderDicInfo, this.m_objItemRelationPacs, this.m_providerUpload, p_strBGBase64, out this.m_objJCJL);

                        if (this.m_objJCJL != null)
                        {
                            this.m_blnDataIsReady = true;
                        }
                    }

                    if (this.m_blnDataIsReady)
                    {
                        // The provider's Excute is called with the upload request. CODE 1 counts
                        // as success, and any other value returns the platform message to the
                        // caller.
                        ResponseYBApiData<ResponseWithJCDetails> result = this.m_providerUpload.Excute<clsPacsUpload_request, ResponseWithJCDetails>(this.m_objJCJL); //ResponseWithJCDetails 为bgwj的64转znj的file
                        if (result.CODE != 1)
                        {
                            UtilHelper.ShowWarn(this.m_objJCJL.info + "上传检查记录失败：" + result.MESSAGE);
                            return result.MESSAGE;
                        }
                        else
                        {
                            // Success is also shown through ShowWarn, with the platform message
                            // appended to the record's info.
                            UtilHelper.ShowWarn(this.m_objJCJL.info + "上传检查记录成功：" + result.MESSAGE);
                            flag = true;
                        }
                    }
                    else
                        return "未生成检查记录";

                }
                catch (Exception e)
                {
                    // Returning here still passes through the outer finally, where flag is still
                    // false.
                    this.m_glog.LogError(e);
                    return e.Message;
                }
            }
            finally
            {
                // Saves the study UID, record ID and application ID taken from the request just
                // sent, so a later cancel can find the same values.
                if (flag)
                    this.m_objDcl.m_lngSavePacsUploadInfo(m_objJCJL.JCJL[0].YXJCBG.JCH, m_objJCJL.JCJL[0].JCJLID, m_objOrderDicInfo.m_strApplyID);
            }
            // An empty string is the success result.
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the record that upload would send from the loaded fields, then sends a
        /// withdrawal carrying only its examination number, record ID, report date and organisation
        /// code. The file argument only goes into the rebuilt record and is never sent. On success
        /// the stored upload record is deleted. Returns "" on success, otherwise the platform
        /// message, the exception message or 未生成检查记录.
        /// </summary>
        internal string m_strCancelJCJL(string p_strBGBase64 = "")
        {
            bool flag = false;
            try
            {
                // The cancel provider is built and cached separately from the upload provider.
                if (this.m_providerUnUpload == null)
                    m_providerUnUpload = YBProjectApiProvider.Build(methodName: "cancelJCJL");
                if (this.m_providerUnUpload == null)
                    UtilHelper.ShowWarn("cancelJCJL 接口配置失败");

                // Reset so a withdrawal is sent only if this call produces a record.
                this.m_blnDataIsReady = false;
                if (this.m_providerUnUpload != null && this.m_lstObjDcmSeriesInfo?.Count > 0)
                {
                    clsDicomSeriesInfo objDcmSeriesInfo = this.m_lstObjDcmSeriesInfo[0];

                    // The cancel provider supplies the organisation code, so YLJG_DM follows that
                    // provider's configuration.
                    this.m_mthConvertPacsReport2JCJL(this.m_objRptInfo, this.m_objPatientInfo, objDcmSeriesInfo, this.m_objPacsMachine, this.m_objOrderDicInfo, this.m_objItemRelationPacs, this.m_providerUnUpload, p_strBGBase64, out this.m_objJCJL);

                    if (this.m_objJCJL != null)
                    {
                        // The four values come from the single record the conversion adds, so they
                        // match what upload sends for the same loaded data.
                        this.m_objJCJLCancel = new clsPacsCancel_request();
                        this.m_objJCJLCancel.JCH = m_objJCJL.JCJL[0].YXJCBG.JCH;
                        this.m_objJCJLCancel.JCJLID = m_objJCJL.JCJL[0].JCJLID;
                        this.m_objJCJLCancel.BGRQ = m_objJCJL.JCJL[0].BGRQ;
                        this.m_objJCJLCancel.YLJG_DM = m_objJCJL.JCJL[0].YLJG_DM;

                        this.m_blnDataIsReady = true;
                    }
                }

                if (this.m_blnDataIsReady)
                {
                    // CODE 1 counts as success; any other value returns the platform message.
                    ResponseYBApiData<ResponseWithJCDetails> result = this.m_providerUnUpload.Excute<clsPacsCancel_request, ResponseWithJCDetails>(this.m_objJCJLCancel); //ResponseWithJCDetails 为bgwj的64转znj的file
                    if (result.CODE != 1)
                    {
                        UtilHelper.ShowWarn(this.m_objJCJL.info + "撤销检查记录失败：" + result.MESSAGE);
                        return result.MESSAGE;
                    }
                    else
                    {
                        UtilHelper.ShowWarn(this.m_objJCJL.info + "撤销检查记录成功：" + result.MESSAGE);
                        flag = true;
                    }
                }
                else
                    return "未生成检查记录";

            }
            catch (Exception e)
            {
                this.m_glog.LogError(e);
                return e.Message;
            }
            finally
            {
                // Deletes using the same three values that upload saved.
                if (flag)
                    this.m_objDcl.m_lngDeletePacsUploadInfo(m_objJCJL.JCJL[0].YXJCBG.JCH, m_objJCJL.JCJL[0].JCJLID, m_objOrderDicInfo.m_strApplyID);
            }
            // An empty string means the withdrawal succeeded.
            return string.Empty;
        }

        /// <summary>
        /// Records one report image against the current examination. It needs a prior load: a null
        /// order field throws NullReferenceException. Unlike the record ID in the conversion, this
        /// key is not passed through m_strNonNullProc.
        /// </summary>
        internal void m_mthSaveDicomUploadInfo(clsImageReportDicom p_objRptDicom)
        {
            string strOrderID = m_objOrderDicInfo.m_strApplyID;
            string strRptUID = m_objDclComm.m_strRptUID(m_objRptInfo);
            string strPacsUploadedID = strOrderID + "_" + strRptUID;

            // The image's own study UID serves as the examination number, not the first series'
            // UID used in the request.
            string strJCH = p_objRptDicom.m_strStudyuid;

            // Saves the image's study, series, file name and both paths under the examination
            // number, record key and application ID.
            this.m_objDcl.m_lngSaveDicomUploadInfo(strJCH, strPacsUploadedID, strOrderID,
                        p_objRptDicom.m_strStudyuid,
                        p_objRptDicom.m_strSeriesuid,
                        p_objRptDicom.m_strFileName,
                        p_objRptDicom.m_strFileFullPath,
                        p_objRptDicom.m_strFileRelPath);
        }

        #endregion 上传
    }
}
