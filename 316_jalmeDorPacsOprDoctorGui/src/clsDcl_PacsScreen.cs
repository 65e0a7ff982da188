/*
 * Connects a doctor-side PACS screen to four remote service interfaces: Inf_clsSvc_PacsQuery for
 * reads, Inf_clsSvc_PacsRequired for writes, Inf_clsPACS_QuerySvc for pictures, check parts,
 * categories and the green-channel checks, and Inf_clsDicomSvc for image comments. Data moves one
 * way per call: arguments from the screen go out, and a code, a DataTable, a value object or a
 * string comes back through return and out parameters. The class declares no fields, so its shared
 * state is only the global hjalriria object read on each call and the inherited objPrincipal used
 * by one query. Report and picture IDs returned by the add, reuse and save methods are strings of
 * the same kind that the edit, submit, audit, image and delete methods take. Only
 * m_lngGetPacsRptRecordByOrderID reshapes data, turning the first returned row into a
 * clsImageReportInfo.
 */
using System;
using System.Data;
using System.IO;
using System.ServiceModel;


using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Opr.Doctor.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui;



namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// Client-side gateway to the PACS services. Each method creates a proxy through
    /// clsServiceProxyFactory, adds the current hjalriria ID, and turns any exception into a log
    /// entry instead of letting it reach the caller. Most long-returning methods start from -1 and
    /// return the service's own result once the call completes, so -1 can also mean the call never
    /// finished. Out parameters are reset before each call, so they hold null or empty unless the
    /// service assigned them.
    /// </summary>
    public class clsDcl_PacsScreen : clsDomainController_Base
    {
        /// <summary>
        /// Nothing is set up here and no state is kept between calls, so one instance can serve
        /// calls in any order.
        /// </summary>
        public clsDcl_PacsScreen()
        { }

        /// <summary>
        /// 获取Pacs窗口宽度
        /// </summary>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetPacsWinWidth(out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;
            Inf_clsSvc_PacsQuery objSVC = null;

            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // The window-width rows come back in p_dtbResult, which is reset to null first, so
                // a caller should test for null before touching Rows when the code is -1.
                lonRes = objSVC.m_lngGetPacsWinWidth(out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                // Only the exception message is logged here, without the stack trace;
                // m_lngGetPacsRptRecord, m_lngGetPacsRptRecordByOrderID and
                // m_lngGetPacsRptRecordByRegNO also log the whole exception.
                objFileLog.LogError("连接中间件clsSvc_PacsQuery)操作异常，" + objE.Message);
            }
            finally
            {
                // Setting the local to null only drops this method's reference to the proxy;
                // nothing in this method calls Close or Abort on it, and the same finally block
                // closes every method below.
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 增加Pacs窗口宽度记录
        /// </summary>
        /// <param name="p_strName">窗口名称</param>
        /// <param name="p_strWinWidth">窗口宽度</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngAddPacsWinWidth(string p_strName, string p_strWinWidth)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Writes go through Inf_clsSvc_PacsRequired, while the matching read,
                // m_lngGetPacsWinWidth, goes through Inf_clsSvc_PacsQuery. Records are keyed by
                // the window name p_strName, and the width is passed as a string with no numeric
                // check on this side, so text such as "abc" reaches the service unchanged.
                lonRes = objSVC.m_lngAddPacsWinWidth(p_strName, p_strWinWidth, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 修改Pacs窗口宽度记录
        /// </summary>
        /// <param name="p_strName">窗口名称</param>
        /// <param name="p_strWinWidth">窗口宽度</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngModifyPacsWinWidth(string p_strName, string p_strWinWidth)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Same argument shape as the add call. Whether an unknown name counts as an error
                // is up to the service, and its code comes straight back to the caller.
                lonRes = objSVC.m_lngModifyPacsWinWidth(p_strName, p_strWinWidth, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 删除Pacs窗口宽度记录
        /// </summary>
        /// <param name="p_strName">窗口名称</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngDeletePacsWinWidth(string p_strName)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Deletion is keyed by the window name alone, so no width is needed.
                lonRes = objSVC.m_lngDeletePacsWinWidth(p_strName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 取消报告
        /// </summary>
        /// <param name="p_strReportID">参数名称</param>
        /// <param name="p_intStatus">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngEditReportStatusByReportID(string p_strReportID, int p_intStatus)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // p_intStatus is forwarded as given, and no range check happens on the client, so
                // any int value reaches the service.
                lonRes = objSVC.m_lngEditReportStatusByReportID(p_strReportID, p_intStatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 获取技师姓名
        /// </summary>
        /// <param name="p_strReportID">参数名称</param>
        /// <param name="p_strTechnician">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetTechnicianName(string p_strReportID, out string p_strTechnician)
        {
            long lonRes = -1;
            // Reset to an empty string rather than null, so a caller can call string methods on it
            // even after a failed call.
            p_strTechnician = "";
            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // The report ID goes first and the out name second, before the hjalriria ID, so
                // the technician's name is looked up per report.
                lonRes = objSVC.m_lngGetTechnicianName(p_strReportID, out p_strTechnician, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsQuery)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 通过报告单ID获取图像
        /// </summary>
        /// <param name="p_strReportID">报告单ID</param>
        /// <param name="p_objImage">图像Image列表</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_mthGetPictureByReportID(string p_strReportID, out clsImageReportPicture[] p_objImage)
        {
            long lonRes = -1;
            p_objImage = null;

            Inf_clsPACS_QuerySvc objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                // This goes through Inf_clsPACS_QuerySvc, not Inf_clsSvc_PacsQuery, and gives an
                // array of clsImageReportPicture instead of a DataTable. The array stays null on
                // failure, so check it before looping over it.
                lonRes = objSVC.m_mthGetPictureByReportID(p_strReportID, out p_objImage, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }
        /// <summary>
        /// Reads a single clsImageReportInfo for one report ID by calling the service method
        /// m_lngGetBoneAgeReport, whose name differs from this wrapper's. p_objInfo stays null if
        /// proxy creation or the call throws.
        /// </summary>
        public long m_mthGetBoneAgeReportByReportID(string p_strReportID, out clsImageReportInfo p_objInfo)
        {
            long lonRes = -1;

            p_objInfo = null;

            Inf_clsPACS_QuerySvc objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                lonRes = objSVC.m_lngGetBoneAgeReport(p_strReportID, out p_objInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }

            return lonRes;
        }

        /// <summary>
        /// 获取Pacs报告单记录
        /// </summary>
        /// <param name="p_objPatInfo">病人信息</param>
        /// <param name="p_blnIsCheckDate">是否需要检查日期</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetPacsRptRecord(clsPatientInfoQuery p_objPatInfo, bool p_blnIsCheckDate, out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;
            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // The patient query object and p_blnIsCheckDate are forwarded untouched, and how
                // the date flag narrows the rows is decided by the service.
                lonRes = objSVC.m_lngGetPacsRptRecord(p_objPatInfo, p_blnIsCheckDate, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery)操作异常，" + objE.Message);
                // This second call logs the whole exception object, in addition to the message
                // line above it.
                objFileLog.LogError(objE);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// Looks up the rows for one order and maps only the first one into a new
        /// clsImageReportInfo, so the caller gets an object and not a table. With a null table or
        /// an empty table, p_objRptInfo stays null, even when the returned code is the service's
        /// own code and not -1.
        /// </summary>
        public long m_lngGetPacsRptRecordByOrderID(string p_strOrderID, out clsImageReportInfo p_objRptInfo)
        {
            long lonRes = -1;
            p_objRptInfo = null;
            // The table is kept local and never handed back, so callers see only the mapped
            // object.
            DataTable m_DtbResult = null;
            Inf_clsSvc_PacsQuery objSVC = null;

            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // From here on lonRes holds the service's code. A later failure while mapping is
                // caught and logged but does not change it, so the code alone does not show
                // whether mapping finished.
                lonRes = objSVC.m_lngGetPacsRptRecordByOrderID(p_strOrderID, out m_DtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (m_DtbResult != null)
                {
                    // Rows after the first are ignored: with two rows for one order, only Rows[0]
                    // is mapped.
                    if (m_DtbResult.Rows.Count > 0)
                    {
                        // Every field below is read from this one row by column name. A column the
                        // service did not return makes the DataRow indexer throw
                        // ArgumentException, which the catch at the end logs.
                        DataRow dtbRow = m_DtbResult.Rows[0];

                        // The object is created before any field is read, so an exception part-way
                        // through, such as a failed conversion, leaves p_objRptInfo pointing at a
                        // partly filled instance instead of null.
                        p_objRptInfo = new clsImageReportInfo();
                        p_objRptInfo.m_strOrderID = dtbRow["order_id_chr"].ToString();
                        // Convert.ToDateTime cannot turn DBNull into a date, so each date is
                        // copied only when present. Otherwise the field keeps whatever default
                        // clsImageReportInfo gives it.
                        if (dtbRow["modify_dat"] != DBNull.Value)
                        {
                            p_objRptInfo.m_dtModifyDate = Convert.ToDateTime(dtbRow["modify_dat"]);
                        }
                        if (dtbRow["aduitdate"] != DBNull.Value)
                        {
                            p_objRptInfo.m_dtAduitDate = Convert.ToDateTime(dtbRow["aduitdate"]);
                        }
                        if (dtbRow["check_date_dat"] != DBNull.Value)
                        {
                            p_objRptInfo.m_dtExamineDate = Convert.ToDateTime(dtbRow["check_date_dat"]);
                        }
                        if (dtbRow["reportdate"] != DBNull.Value)
                        {
                            p_objRptInfo.m_dtReportDate = Convert.ToDateTime(dtbRow["reportdate"]);
                        }

                        // The branch is chosen by this value: an empty or whitespace reportid
                        // reads order-side columns such as bedno_chr, part_vchr, age_chr and
                        // scheprostepid_chr, while a filled one reads report-side columns such as
                        // bedno, examinename, patientage and ctno. For a given reportid, the
                        // service must return the matching column set.
                        p_objRptInfo.m_strReportID = dtbRow["reportid"].ToString();
                        if (string.IsNullOrWhiteSpace(p_objRptInfo.m_strReportID))
                        {
                            // Convert.ToInt32 parses the string form, so "2" becomes 2. Text such
                            // as "2.0" or "" throws FormatException, which ends the mapping in the
                            // catch.
                            if (dtbRow["exampledoc_int"] != DBNull.Value)
                            {
                                p_objRptInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(dtbRow["exampledoc_int"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_intEXAMPLEDOC_INT = 0;
                            }
                            if (dtbRow["pstatus"] != DBNull.Value)
                            {
                                p_objRptInfo.m_intPSTATUS = Convert.ToInt32(dtbRow["pstatus"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_intPSTATUS = 0;
                            }
                            // With no report, the positive flag is always -1, whereas the report
                            // branch turns a null positive_int into 0. A caller can therefore tell
                            // this case apart from a report whose flag is missing.
                            p_objRptInfo.m_POSITIVE_INT = -1;
                            if (dtbRow["aduitdoctorid"] != DBNull.Value)
                            {
                                p_objRptInfo.m_strAduitDoctorID = dtbRow["aduitdoctorid"].ToString();
                            }
                            else
                            {
                                p_objRptInfo.m_strAduitDoctorID = "";
                            }
                            // A null status becomes -1 in both branches, while a null pstatus or
                            // exampledoc_int becomes 0, so -1 in m_strStatus marks a missing
                            // status.
                            if (dtbRow["status"] != DBNull.Value)
                            {
                                p_objRptInfo.m_strStatus = Convert.ToInt32(dtbRow["status"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_strStatus = -1;
                            }
                            // DBNull.ToString() gives an empty string, so the length test decides.
                            // For example, oprdoctorname_chr as DBNull and techdoctor_name_vchr
                            // "AB" gives "AB", and both empty gives "". A whitespace-only
                            // oprdoctorname_chr is not trimmed here, so it counts as filled and is
                            // kept. This branch sets no operator ID.
                            if (dtbRow["oprdoctorname_chr"] != null && dtbRow["oprdoctorname_chr"].ToString().Length != 0)
                            {
                                p_objRptInfo.m_strOPRDOCTORNAME_CHR = dtbRow["oprdoctorname_chr"].ToString();
                            }
                            else if (dtbRow["techdoctor_name_vchr"] != null && dtbRow["techdoctor_name_vchr"].ToString().Length != 0)
                            {
                                p_objRptInfo.m_strOPRDOCTORNAME_CHR = dtbRow["techdoctor_name_vchr"].ToString();
                            }
                            else
                            {
                                p_objRptInfo.m_strOPRDOCTORNAME_CHR = "";
                            }

                            // Most strings in this branch are trimmed, but category_id_chr,
                            // clinicdianose_vchr, examinedesc, examinedescxml, part_vchr,
                            // examineprompt, examinepromptxml, reportdoctorname, dept_name_vchr
                            // and doctor_name_vchr are copied as they are.
                            p_objRptInfo.m_strAduitDoctorName = dtbRow["aduitdoctorname"].ToString().Trim();
                            p_objRptInfo.m_strBedNO = dtbRow["bedno_chr"].ToString().Trim();
                            p_objRptInfo.m_strCategoryID = dtbRow["category_id_chr"].ToString();
                            p_objRptInfo.m_strCategoryName = dtbRow["category_name_vchr"].ToString().Trim();
                            p_objRptInfo.m_strClinicExamine = dtbRow["clinicdianose_vchr"].ToString();                  
                            p_objRptInfo.m_strExamineDesc = dtbRow["examinedesc"].ToString();
                            p_objRptInfo.m_strExamineDescXML = dtbRow["examinedescxml"].ToString();
                            p_objRptInfo.m_strExamineName = dtbRow["part_vchr"].ToString();
                            p_objRptInfo.m_strExaminePrompt = dtbRow["examineprompt"].ToString();
                            p_objRptInfo.m_strExaminePromptXML = dtbRow["examinepromptxml"].ToString();
                            p_objRptInfo.m_strIMAGING_SEQ_CHR = dtbRow["imaging_seq_chr"].ToString().Trim();
                            // The number comes from inpatient_no_chr here but from inhjalririano
                            // in the report branch.
                            p_objRptInfo.m_strInHjalririaNO = dtbRow["inpatient_no_chr"].ToString().Trim();
                            p_objRptInfo.m_strLayerDistance = dtbRow["layerdistance"].ToString().Trim();
                            p_objRptInfo.m_strLayerThickness = dtbRow["layerthickness"].ToString().Trim();                            
                            p_objRptInfo.m_strOrderNO = dtbRow["order_no_vchr"].ToString().Trim();
                            p_objRptInfo.m_strPatientAge = dtbRow["age_chr"].ToString().Trim();
                            p_objRptInfo.m_strPatientID = dtbRow["patient_id_chr"].ToString().Trim();
                            p_objRptInfo.m_strPatientName = dtbRow["patient_name_vchr"].ToString().Trim();
                            p_objRptInfo.m_strPatientNo = dtbRow["patient_no_chr"].ToString().Trim();
                            p_objRptInfo.m_strPatientSex = dtbRow["sex_chr"].ToString().Trim();
                            p_objRptInfo.m_strPicLayout = dtbRow["piclayout"].ToString().Trim();
                            p_objRptInfo.m_strReportDoctorID = dtbRow["reportdoctorid"].ToString().Trim();
                            p_objRptInfo.m_strReportDoctorName = dtbRow["reportdoctorname"].ToString();
                            p_objRptInfo.m_strReportType = dtbRow["reporttype"].ToString().Trim();
                            p_objRptInfo.m_strRequestOfficeID = dtbRow["dept_id_chr"].ToString().Trim();
                            p_objRptInfo.m_strRequestOfficeName = dtbRow["dept_name_vchr"].ToString();
                            p_objRptInfo.m_strRequestReportID = dtbRow["requestreportid"].ToString().Trim();
                            p_objRptInfo.m_strSendDoctor = dtbRow["doctor_name_vchr"].ToString();
                            // All three numbers are cleared first, so at most one of them gets
                            // filled below and the others stay "".
                            p_objRptInfo.m_strCTNO = "";
                            p_objRptInfo.m_strMRINO = "";
                            p_objRptInfo.m_strXRayNO = "";
                            // category_id_chr is not trimmed, so "0000" matches but "0000 "
                            // matches no case and leaves all three numbers empty. In this branch
                            // every number comes from the one column scheprostepid_chr: "0000"
                            // fills m_strCTNO, "0001" fills m_strMRINO, and both "0002" and "0003"
                            // fill m_strXRayNO. Any other ID fills none of them.
                            if (!string.IsNullOrWhiteSpace(p_objRptInfo.m_strCategoryID))
                            {
                                switch (p_objRptInfo.m_strCategoryID)
                                {
                                    case "0000":
                                        p_objRptInfo.m_strCTNO = dtbRow["scheprostepid_chr"].ToString().Trim();
                                        break;
                                    case "0001":
                                        p_objRptInfo.m_strMRINO = dtbRow["scheprostepid_chr"].ToString().Trim();
                                        break;
                                    case "0002":
                                    case "0003":
                                        p_objRptInfo.m_strXRayNO = dtbRow["scheprostepid_chr"].ToString().Trim();
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // On the report side the int defaults match the order side, and
                            // positive_int and subreporttype_int are added, both 0 when null.
                            // m_intSubReportType is set only in this branch, so on the order side
                            // it keeps the class default.
                            if (dtbRow["exampledoc_int"] != DBNull.Value)
                            {
                                p_objRptInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(dtbRow["exampledoc_int"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_intEXAMPLEDOC_INT = 0;
                            }
                            if (dtbRow["pstatus"] != DBNull.Value)
                            {
                                p_objRptInfo.m_intPSTATUS = Convert.ToInt32(dtbRow["pstatus"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_intPSTATUS = 0;
                            }
                            if (dtbRow["positive_int"] != DBNull.Value)
                            {
                                p_objRptInfo.m_POSITIVE_INT = Convert.ToInt32(dtbRow["positive_int"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_POSITIVE_INT = 0;
                            }
                            if (dtbRow["subreporttype_int"] != DBNull.Value)
                            {
                                p_objRptInfo.m_intSubReportType = Convert.ToInt32(dtbRow["subreporttype_int"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_intSubReportType = 0;
                            }
                            if (dtbRow["status"] != DBNull.Value)
                            {
                                p_objRptInfo.m_strStatus = Convert.ToInt32(dtbRow["status"].ToString());
                            }
                            else
                            {
                                p_objRptInfo.m_strStatus = -1;
                            }

                            // Here the same fields come from other columns than on the order side:
                            // bedno rather than bedno_chr, clinicexamine rather than
                            // clinicdianose_vchr, examinename rather than part_vchr, patientage
                            // and patientsex rather than age_chr and sex_chr, and requestofficeid
                            // and requestofficename rather than dept_id_chr and dept_name_vchr. A
                            // DBNull aduitdoctorid becomes "".
                            p_objRptInfo.m_strAduitDoctorID = dtbRow["aduitdoctorid"].ToString();
                            p_objRptInfo.m_strAduitDoctorName = dtbRow["aduitdoctorname"].ToString();
                            // Unlike the order-side branch, strings here are mostly untrimmed.
                            // Only bedno, doctor_name_vchr, the three category numbers and the
                            // fallback operator ID are trimmed.
                            p_objRptInfo.m_strBedNO = dtbRow["bedno"].ToString().Trim().Trim();
                            p_objRptInfo.m_strCategoryID = dtbRow["category_id_chr"].ToString();
                            p_objRptInfo.m_strCategoryName = dtbRow["category_name_vchr"].ToString();
                            p_objRptInfo.m_strClinicExamine = dtbRow["clinicexamine"].ToString();
                            p_objRptInfo.m_strExamineDesc = dtbRow["examinedesc"].ToString();
                            p_objRptInfo.m_strExamineDescXML = dtbRow["examinedescxml"].ToString();
                            p_objRptInfo.m_strExamineName = dtbRow["examinename"].ToString();
                            p_objRptInfo.m_strExaminePrompt = dtbRow["examineprompt"].ToString();
                            p_objRptInfo.m_strExaminePromptXML = dtbRow["examinepromptxml"].ToString();
                            p_objRptInfo.m_strIMAGING_SEQ_CHR = dtbRow["imaging_seq_chr"].ToString();
                            p_objRptInfo.m_strInHjalririaNO = dtbRow["inhjalririano"].ToString();
                            p_objRptInfo.m_strLayerDistance = dtbRow["layerdistance"].ToString();
                            p_objRptInfo.m_strLayerThickness = dtbRow["layerthickness"].ToString();
                            // This branch sets the operator ID as well as the name, while the
                            // order-side branch sets only the name.
                            p_objRptInfo.m_strOPRDOCTORID_CHR = dtbRow["oprdoctorid_chr"].ToString();
                            // Copied without a null check, so a DBNull name becomes "", which sets
                            // off the techdoctor fallback further down.
                            p_objRptInfo.m_strOPRDOCTORNAME_CHR = dtbRow["oprdoctorname_chr"].ToString();
                            p_objRptInfo.m_strOrderNO = dtbRow["order_no_vchr"].ToString();
                            p_objRptInfo.m_strPatientAge = dtbRow["patientage"].ToString();
                            p_objRptInfo.m_strPatientID = dtbRow["patient_id_chr"].ToString();
                            p_objRptInfo.m_strPatientName = dtbRow["patient_name_vchr"].ToString();
                            p_objRptInfo.m_strPatientNo = dtbRow["patient_no_chr"].ToString();
                            p_objRptInfo.m_strPatientSex = dtbRow["patientsex"].ToString();
                            p_objRptInfo.m_strPicLayout = dtbRow["piclayout"].ToString();
                            p_objRptInfo.m_strReportDoctorID = dtbRow["reportdoctorid"].ToString();
                            p_objRptInfo.m_strReportDoctorName = dtbRow["reportdoctorname"].ToString();
                            p_objRptInfo.m_strReportType = dtbRow["reporttype"].ToString();
                            p_objRptInfo.m_strRequestOfficeID = dtbRow["requestofficeid"].ToString();
                            p_objRptInfo.m_strRequestOfficeName = dtbRow["requestofficename"].ToString();
                            p_objRptInfo.m_strRequestReportID = dtbRow["requestreportid"].ToString();
                            p_objRptInfo.m_strSendDoctor = dtbRow["doctor_name_vchr"].ToString().Trim();
                            p_objRptInfo.m_strCTNO = "";
                            p_objRptInfo.m_strMRINO = "";
                            p_objRptInfo.m_strXRayNO = "";
                            // Here each category reads its own column, ctno, mrino or xrayno,
                            // instead of the shared scheprostepid_chr. The same exact, untrimmed
                            // match on category_id_chr applies.
                            if (!string.IsNullOrWhiteSpace(p_objRptInfo.m_strCategoryID))
                            {
                                switch (p_objRptInfo.m_strCategoryID)
                                {
                                    case "0000":
                                        p_objRptInfo.m_strCTNO = dtbRow["ctno"].ToString().Trim();
                                        break;
                                    case "0001":
                                        p_objRptInfo.m_strMRINO = dtbRow["mrino"].ToString().Trim();
                                        break;
                                    case "0002":
                                    case "0003":
                                        p_objRptInfo.m_strXRayNO = dtbRow["xrayno"].ToString().Trim();
                                        break;
                                }
                            }
                            // The fallback runs after the category numbers. If the operator name
                            // is empty or only whitespace, both ID and name are replaced from the
                            // techdoctor columns: oprdoctorname_chr "  " with techdoctor_name_vchr
                            // "AB" gives "AB". The ID is trimmed but the name is not, and a filled
                            // oprdoctorid_chr is overwritten too.
                            if (p_objRptInfo.m_strOPRDOCTORNAME_CHR.Trim().Length == 0)
                            {
                                p_objRptInfo.m_strOPRDOCTORID_CHR = dtbRow["techdoctor_id_chr"].ToString().Trim();
                                p_objRptInfo.m_strOPRDOCTORNAME_CHR = dtbRow["techdoctor_name_vchr"].ToString();
                            }
                        }

                    }
                    
                }

            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery)操作异常，" + objE.Message);
                // The full exception is logged as well, so a failed conversion or a missing column
                // leaves its stack trace in the log.
                objFileLog.LogError(objE);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }
        /// <summary>
        /// 通过病历号获取PACS中的病人ID
        /// </summary>
        /// <param name="p_strPatientCard">卡号或者病历号</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_mthGetPatientPacsIdByCard(string p_strPatientCard, out string p_strPatientID)
        {
            long lonRes = -1;
            // Reset to an empty string, not null, so a failed lookup gives an empty ID. Callers
            // that test only for null will not notice the failure.
            p_strPatientID = "";

            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // The card or record number is passed unchanged. Trimming or format checks, if
                // any, happen in the service.
                lonRes = objSVC.m_lngGetPatientPacsIdByCard(p_strPatientCard, out p_strPatientID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }
        /// <summary>
        /// 通过病人ID查询序列图像记录
        /// </summary>
        /// <param name="p_strCategory">参数名称</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_dtbResult">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetPacsDicomSerials(string p_strCategory, string p_strPatientID, out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;
            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // p_strCategory and p_strPatientID are both strings and go out in this order.
                // Swapping them at a call site would still compile, so argument order matters to
                // callers.
                lonRes = objSVC.m_lngGetPacsDicomSerials(p_strCategory, p_strPatientID, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }


        /// <summary>
        /// 查询该序列的缩略图图像
        /// </summary>
        /// <param name="p_strSerialsID">参数名称</param>
        /// <param name="p_strCategory">参数名称</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strImageNumber">序列图像编号</param>
        /// <param name="p_decUIDArr">参数名称</param>
        /// <param name="p_blnWithImage">参数名称</param>
        /// <param name="p_dtbResult">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetPacsThumbnail(string p_strSerialsID, string p_strCategory, string p_strPatientID, string p_strImageNumber, decimal[] p_decUIDArr, bool p_blnWithImage, out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;
            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // The seven arguments are forwarded by position. What p_blnWithImage and
                // p_decUIDArr change in the returned table is decided by the service, and
                // p_dtbResult stays null on failure.
                lonRes = objSVC.m_lngGetPacsThumbnail(p_strSerialsID, p_strCategory, p_strPatientID, p_strImageNumber, p_decUIDArr, p_blnWithImage, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }


        /// <summary>
        /// 查询PACS检查部位
        /// </summary>
        /// <param name="p_dtbResult">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetAllCheckPart(out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;
            Inf_clsPACS_QuerySvc objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                // The result table comes back in the middle argument position of this service
                // call, not the last.
                lonRes = objSVC.m_lngGetAllCheckPart(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }


            return lonRes;
        }

        /// <summary>
        /// 保存图片批注信息
        /// </summary>
        /// <param name="e">参数内容</param>
        public void m_mthHandleComment(jalmeDor.Pacs.Control.Dicom_Ex.Gui.CommentEventArgs e, string p_strEmpID)
        {
            Inf_clsDicomSvc objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDicomSvc>();
                // The code returned by m_lngAddComment is discarded and the method is void, so a
                // caller cannot tell whether the comment was saved; a failure shows only in the
                // log. A null e throws when its fields are read here, inside the try, so that case
                // is logged as well.
                objSVC.m_lngAddComment(e.m_strImageUID, e.m_strComment, p_strEmpID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsDicomSvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return;
        }
        /// <summary>
        /// 判断是不是绿色通道病人判断
        /// </summary>
        /// <param name="p_strOrderID">ORDERID</param>
        /// <returns>函数是否成功执行。</returns>
        public bool m_blnIsGreenPatient(string p_strOrderID)
        {
            bool lonRes = false;
            Inf_clsPACS_QuerySvc objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                // Returns a bool, not a code. A thrown exception leaves false, so "not a green
                // patient" and "could not ask the service" return the same value.
                lonRes = objSVC.m_blnIsGreenPatient(p_strOrderID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// Same shape as m_blnIsGreenPatient, but it calls the service's m_blnIsGreenPatientPay for
        /// the order. It also returns false on any exception, so false cannot be told apart from a
        /// failed call.
        /// </summary>
        public bool m_blnIsGreenPatientPay(string p_strOrderID)
        {
            bool lonRes = false;
            Inf_clsPACS_QuerySvc objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                lonRes = objSVC.m_blnIsGreenPatientPay(p_strOrderID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }


        /// <summary>
        /// 获取检查大类
        /// </summary>
        /// <param name="p_dtbResult">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetCheckCategory(out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;
            Inf_clsPACS_QuerySvc objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                // objPrincipal is not declared in this class, so it is inherited. This call takes
                // the hjalriria ID first and the result table last, unlike the other queries here.
                lonRes = objSVC.m_lngGetAllCheckCategory(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, out p_dtbResult);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 保存Pacs报告单
        /// </summary>
        /// <param name="p_objPic">参数名称</param>
        /// <param name="p_strPrctureID">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngSaveReportImages(clsImageReportPicture p_objPic, out string p_strPrctureID)
        {
            long lonRes = -1;
            // Starts as an empty string and stays so if the call throws. A filled value is the ID
            // the service gave the saved picture, and the delete methods take a parameter of the
            // same name.
            p_strPrctureID = "";
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // The picture object is sent whole, and the hjalriria ID goes alongside it without
                // being written onto p_objPic. m_lngSaveReportDicoms, by contrast, sets the ID on
                // its argument.
                lonRes = objSVC.m_lngSaveReportImages(p_objPic, out p_strPrctureID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 保存报告单关联Dicom图片
        /// </summary>
        public long m_lngSaveReportDicoms(clsImageReportDicom p_objPic)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Writes the current hjalriria ID onto the caller's object before sending it, so
                // the caller's instance is changed as a side effect. If proxy creation throws,
                // that field is left as it was.
                p_objPic.m_strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                lonRes = objSVC.m_lngSaveReportDicoms(p_objPic, p_objPic.m_strHjalririaID);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作m_lngSaveReportDicoms 异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 删除报告图片资料
        /// </summary>
        /// <param name="p_strReportID">参数名称</param>
        /// <param name="p_strPrctureID">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngDeleteReportImages(string p_strReportID, string p_strPrctureID)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Keyed by report ID and picture ID together. m_lngDeleteReportDicoms takes the
                // same two strings, so removing both the picture and its DICOM links takes two
                // separate calls, and either can fail while the other succeeds.
                lonRes = objSVC.m_lngDeleteReportImages(p_strReportID, p_strPrctureID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 删除报告图片相关的Dicom图片
        /// </summary>
        public long m_lngDeleteReportDicoms(string p_strReportID, string p_strPrctureID)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Failures here log the method name in the message, so they can be told apart from
                // m_lngDeleteReportImages in the log.
                lonRes = objSVC.m_lngDeleteReportDicoms(p_strReportID, p_strPrctureID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作 m_lngDeleteReportDicoms 异常，"
                    + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 获取该报告单中的图像资料
        /// </summary>
        /// <param name="p_strReportID">报表ID</param>
        /// <param name="p_dtbResult">图像资料列表</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetReportImages(string p_strReportID, out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;

            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // For the same report ID this gives a DataTable from Inf_clsSvc_PacsQuery, while
                // m_mthGetPictureByReportID gives an array of clsImageReportPicture from
                // Inf_clsPACS_QuerySvc.
                lonRes = objSVC.m_lngGetReportImages(p_strReportID, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsPACS_QuerySvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 增加报告数据
        /// </summary>
        /// <param name="p_objInfo">报告单数据信息对象</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngAddReportData(clsImageReportInfo p_objInfo, out string p_strReportID)
        {
            long lonRes = -1;
            // Starts as an empty string, so an empty ID after return means either that the call
            // threw or that the service supplied none. Check the return code to tell which.
            p_strReportID = "";

            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                lonRes = objSVC.m_lngAddReportData(p_objInfo, out p_strReportID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 编辑报告数据
        /// </summary>
        /// <param name="p_objInfo">参数名称</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngEditReportData(clsImageReportInfo p_objInfo)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // The whole clsImageReportInfo is sent, and the hjalriria ID is passed separately
                // rather than written onto the object.
                lonRes = objSVC.m_lngEditReportData(p_objInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 提交报告
        /// </summary>
        /// <param name="p_strReportID">参数名称</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngSubmitReportData(string p_strReportID)
        {
            long lonRes = -1;

            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Submission is keyed by report ID alone, and no report data is sent with it.
                lonRes = objSVC.m_lngSubmitReportData(p_strReportID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 报告单审核
        /// </summary>
        /// <param name="p_strReportID">参数名称</param>
        /// <param name="p_strOrderID">参数内容</param>
        /// <param name="p_strAduitDocID">参数内容</param>
        /// <param name="p_strAduitDocName">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngAduitReportData(string p_strReportID, string p_strOrderID,
            string p_strAduitDocID, string p_strAduitDocName)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // The report ID, order ID and the auditing doctor's ID and name are sent together.
                // Nothing on this side checks that the report belongs to the order or that the
                // name matches the ID.
                lonRes = objSVC.m_lngAduitReportData(p_strReportID, p_strOrderID, p_strAduitDocID, p_strAduitDocName,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 修改已审核报告单状态
        /// </summary>
        /// <param name="p_strReportID">参数名称</param>
        /// <param name="p_intReportStatus">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngEditAduitedReportStatus(string p_strReportID, int p_intReportStatus)
        {
            long lonRes = -1;
            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // Same argument shape as m_lngEditReportStatusByReportID, but it calls a different
                // service method, so choosing one or the other decides which server-side operation
                // runs for the same report ID and status.
                lonRes = objSVC.m_lngEditAduitedReportStatus(p_strReportID, p_intReportStatus,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// Pacs报告复用
        /// </summary>
        /// <param name="p_objInfo">参数名称</param>
        /// <param name="p_strOrderID">参数内容</param>
        /// <param name="p_strReportID">参数内容</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngReuseReportData(clsImageReportInfo p_objInfo, out string p_strOrderID,
          out string p_strReportID)
        {
            long lonRes = -1;
            // Both outputs are reset to empty strings, so after a failure neither the order ID nor
            // the report ID is null.
            p_strOrderID = "";
            p_strReportID = "";

            Inf_clsSvc_PacsRequired objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsRequired>();
                // p_objInfo is the report being reused and is sent as it is. The order ID and
                // report ID come back through the two out arguments, before the hjalriria ID.
                lonRes = objSVC.m_lngReuseReportData(p_objInfo, out p_strOrderID, out p_strReportID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsSvc_PacsRequired)操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 通过条码查询挂号信息
        /// </summary>
        /// <param name="p_strRegNO">条码</param>
        /// <param name="p_dtbResult">传出参数</param>
        public long m_lngGetRegDataWithRegNO(string p_strRegNO, out DataTable p_dtbResult)
        {
            // Starts from 0, not -1, so a call that throws returns 0. Check p_dtbResult for null
            // to catch that case.
            long lonRes = 0;
            p_dtbResult = null;
            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                lonRes = objSVC.m_lngGetRegDataWithRegNO(p_strRegNO, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                // objE.ToString() puts the exception type, message and stack trace into one log
                // entry.
                objFileLog.LogError("连接中间件(Inf_clsSvc_PacsQuery.m_lngGetRegDataWithRegNO)操作异常，" + objE.ToString());
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 获取Pacs报告单记录
        /// </summary>
        /// <param name="p_strRegNO">条码</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>函数是否成功执行。</returns>
        public long m_lngGetPacsRptRecordByRegNO(string p_strRegNO, out DataTable p_dtbResult)
        {
            long lonRes = -1;
            p_dtbResult = null;
            Inf_clsSvc_PacsQuery objSVC = null;

            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // Keyed by the same bar code string that m_lngGetRegDataWithRegNO takes. Here the
                // table stays null and the code stays -1 if anything throws.
                lonRes = objSVC.m_lngGetPacsRptRecordByRegNO(p_strRegNO, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery.m_lngGetPacsRptRecordByRegNO)操作异常，" + objE.Message);
                // The full exception is logged as well as the message line above.
                objFileLog.LogError(objE);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 获取PACS公共参数
        /// </summary>
        public long m_lngGetSysPublicParaValue(string p_strParmCode, string p_strHjalririaId, out string p_strParmValue)
        {
            // The hjalriria ID comes from the caller here, not from the global hjalriria object, so
            // a parameter of any hjalriria ID can be requested. p_strParmValue stays "" if the call
            // throws.
            long lonRes = -1;
            p_strParmValue = "";

            Inf_clsSvc_PacsQuery objSVC = null;

            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // The parameter code is forwarded as given, and the value comes back through the
                // last argument. What an unknown code returns is decided by the service.
                lonRes = objSVC.m_lngGetSysPublicParaValue(p_strParmCode, p_strHjalririaId, out p_strParmValue);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件 Inf_clsSvc_PacsQuery.m_lngGetSysPublicParaValue 操作异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }

            return lonRes;
        }

        /// <summary>
        /// 查询登录电脑是否是PACS工作站
        /// </summary>
        public long m_lngQueryComputerBelongsPACS(out DataTable p_dtResult)
        {
            // Assigned before the hjalriria lookup below, which can throw out of the method.
            p_dtResult = null;
            long lonRes = -1;
            // This is read before the try block, so an exception from the global hjalriria lookup
            // reaches the caller instead of being logged. The same applies to the other methods
            // that read the hjalriria ID into a local first.
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsSvc_PacsQuery objSVC = null;
      
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // The hjalriria ID goes first here and the result table last.
                lonRes = objSVC.m_lngQueryComputerBelongsPACS(strHjalririaID,out p_dtResult);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件clsDicomCstoreService_Svc)操作 m_lngQueryComputerBelongsPACS 异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 获取指定的检查类型的影像数量
        /// </summary>
        /// <param name="p_strCategory">检查类型</param>
        /// <param name="p_strPatientID">病人编号</param>
        /// <param name="p_strImageNumder">影像数量</param>
        public long m_lngGetPacsDicomImagesNumber(string p_strCategory, string p_strPatientID, out string p_strImageNumder)
        {
            // The image count comes back as a string, and stays empty if the call throws. The
            // hjalriria ID is passed before the out argument.
            p_strImageNumder = String.Empty;
            long lonRes = -1;
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsSvc_PacsQuery objSVC = null;

            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // Because the count is a string that may be empty after a failure, parse it with
                // int.TryParse rather than int.Parse, which throws on "".
                lonRes = objSVC.m_lngGetPacsDicomImagesNumber(p_strCategory, p_strPatientID, strHjalririaID, out p_strImageNumder);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery)操作 m_lngGetPacsDicomImagesNumber 异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }


        /// <summary>
        /// 获取影像曾经上传的哪个服务器有该检查日期或批次的影像
        /// </summary>
        /// <param name="p_strStudyDate">检查日期</param>
        /// <param name="p_strLikeSeriesUID">批次号</param>
        /// <param name="p_dtbArchive">Archive表</param>
        public long m_lngGetPacsDicomImagesArchive(string p_strStudyDate, string p_strLikeSeriesUID, out DataTable p_dtbArchive)
        {
            p_dtbArchive = null;
            long lonRes = -1;
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsSvc_PacsQuery objSVC = null;

            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // This overload takes a study date and a series UID, both as strings sent
                // unchanged, so the date's text format must be one the service accepts. The
                // hjalriria ID goes before the out table.
                lonRes = objSVC.m_lngGetPacsDicomImagesArchive(p_strStudyDate,
                    p_strLikeSeriesUID, strHjalririaID, out p_dtbArchive);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery：m_lngGetPacsDicomImagesArchive 异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 获取影像曾经上传的哪个服务器有该病人检查UID的影像
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strStudyUID">学习UID</param>
        /// <param name="p_strSeriesUID">批次UID</param>
        /// <param name="p_dtbArchive">Archive表</param>
        public long m_lngGetPacsDicomImagesArchive(string p_strPatientID, string p_strStudyUID, string p_strSeriesUID, out DataTable p_dtbArchive)
        {
            p_dtbArchive = null;
            long lonRes = -1;
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsSvc_PacsQuery objSVC = null;

            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // With three strings, patient ID, study UID and series UID, overload resolution
                // picks this method; with two strings, the date-based overload above runs. The
                // number of arguments therefore picks which archive query is made.
                lonRes = objSVC.m_lngGetPacsDicomImagesArchive(p_strPatientID, p_strStudyUID,
                    p_strSeriesUID, strHjalririaID, out p_dtbArchive);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery：m_lngGetPacsDicomImagesArchive 异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lonRes;
        }

        /// <summary>
        /// 查询是报告是否以及上传 非服务端全部上传。
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        public long m_lngGetPaceRecordUploadStatus(string p_strPatientID, out DataTable p_dtbResult,out bool p_isUploaded)
        {
            p_dtbResult = null;
            // Starts false, so a failed call reads as "not uploaded". Check the return code as
            // well before acting on it.
            p_isUploaded = false;
            long lonRes = -1;

            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            Inf_clsSvc_PacsQuery objSVC = null;
            try
            {
                objSVC = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PacsQuery>();
                // Both out arguments come before the hjalriria ID here. The table and the flag
                // come back together from one service call.
                lonRes = objSVC.m_lngGetPaceRecordUploadStatus(p_strPatientID, out p_dtbResult, out p_isUploaded, strHjalririaID);
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objFileLog = new jalmeDor.Pub.Utility.clsLogText();
                objFileLog.LogError("连接中间件Inf_clsSvc_PacsQuery)操作 m_lngGetPaceRecordUploadStatus 异常，" + objE.Message);
            }
            finally
            {
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }

            return lonRes;
        } 
    }
}
