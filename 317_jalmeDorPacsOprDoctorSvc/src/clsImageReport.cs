/*
 * Reads and writes imaging reports in Oracle SQL through clsHRPTableService, binding values to
 * positional ? placeholders whose array order must match each statement's column list. Creating a
 * report draws a seven-character ID from a sequence, inserts the imagereport row, adds a bone-age
 * score row for sub-report type 1, and then stamps the booking order with the new report ID.
 * Modify, audit, status and print methods rewrite imagereport and the booking, application and
 * attachment rows tied to it. Picture methods add or remove imagereport_picture rows. Reuse copies
 * a booking order under a new ID and creates a fresh report on the copy. Most methods create their
 * own service object, dispose it in finally, log errors through clsLogText and return the
 * service's long result code.
 */
using System;
using System.EnterpriseServices;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Text;

using System.IO;

using jalmeDor;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.Base.Common;

using System.Data;
using System.Data.OleDb;

using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
	/// <summary>
	/// Required makes each call join an existing COM+ transaction or start a new one. ObjectPooling
	/// means one instance can serve many callers in turn, so the class keeps no per-call state: its
	/// only fields are constant SQL strings, and every method works with locals and parameters.
	/// AutoComplete on each method lets COM+ complete the transaction when the method returns and
	/// abort it when an exception escapes. That is why the catch blocks that swallow exceptions
	/// call ContextUtil.SetAbort themselves wherever a rollback is wanted.
	/// </summary>
	[Transaction(TransactionOption.Required),ObjectPooling(Enabled=true)]
	public class clsImageReport : jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
        /// <summary>
        /// Lists 37 imagereport columns against 37 positional placeholders, ending with
        /// hjalririaid_chr. It does not include positive_int, oprdoctorid_chr, oprdoctorname_chr,
        /// exampledoc_int or subreporttype_int, which the add methods below write through their own
        /// 42-column statement.
        /// </summary>
        const string c_strSaveReportInfoSQL = @"
			insert into imagereport(reportid,patientid,patientname,patientsex,patientage,requestofficeid,requestofficename,
			inhjalririano,bedno,clinicexamine,examinename,examinedesc,examineprompt,examinedate,reportdate,reportdoctorid,reportdoctorname,status,
			order_no_chr,xrayno,mrino,layerthickness,layerdistance,reporttype,modifydate,examinedescxml,examinepromptxml,requestreportid,
			order_id_chr,aduitdoctorid,aduitdoctorname,aduitdate,piclayout,ctno,pstatus,imaging_seq_chr,hjalririaid_chr
			) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? ,?,?,?,? ) ";

        /// <summary>
        /// Shared by both picture-saving methods. Values bind by position in the order pictureid,
        /// reportid, indexno, picdata, pictureflag, hjalririaid_chr. Each caller fills its
        /// six-element parameter array in exactly that order, so reordering the columns here means
        /// changing both callers.
        /// </summary>
        const string c_strSendImageToReportSQL = @"
			insert into imagereport_picture(pictureid, reportid, indexno, picdata,pictureflag, hjalririaid_chr)
			values(?, ?, ?, ?, ?, ?) ";

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="p_objReportInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAuditing(clsImageReportInfo p_objReportInfo)
        {
            // Records the audit on a report and closes the requests behind it. The imagereport row
            // gets the auditing doctor, audit date and m_strStatus. Every application row linked
            // to the booking order is set to status 2 and given this report ID, and the booking
            // order's pstatus_int becomes 2. lngRes is overwritten by each statement, so the
            // returned value reflects only the last booking-order update. An exception is logged,
            // votes to abort the transaction and returns -1.
            long lngRes = 0;
            clsHRPTableService objService = new clsHRPTableService();
            string strSQL = @"update imagereport t
   set t.aduitdoctorid = ?, t.aduitdoctorname = ?, t.aduitdate = ?,
                          t.status = ?
 where t.reportid = ?";
            try
            {
                #region 更新审核&申请单状态

                long lngRowAffected = 0;
                IDataParameter[] objParm = null;
                DataTable dtbCATEGORY = null;

                // Read before the audit update so the loop below knows which application rows
                // belong to this booking order. If no rows come back, the loop is skipped, and
                // only imagereport and the booking order are changed.
                string strSQLCATEGORY = @"select a.app_order_id_chr
                            from t_opr_pacs_booking_order a
                           where a.order_id_chr = ?";
                objService.CreateDatabaseParameter(1, out objParm);
                objParm[0].Value = p_objReportInfo.m_strOrderID;
                lngRes = objService.lngGetDataTableWithParameters(strSQLCATEGORY, out dtbCATEGORY, objParm);
                // The parameter array is rebuilt for every statement because size and positions
                // differ. Positions 0 to 3 follow the SET order in strSQL, and reportid comes last
                // for the where clause.
                objService.CreateDatabaseParameter(5, out objParm);
                objParm[0].Value = p_objReportInfo.m_strAduitDoctorID;
                objParm[1].Value = p_objReportInfo.m_strAduitDoctorName;
                objParm[2].Value = p_objReportInfo.m_dtAduitDate;
                objParm[3].Value = p_objReportInfo.m_strStatus;
                objParm[4].Value = p_objReportInfo.m_strReportID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParm);
                // The null test matters when the select failed and left no table. With zero
                // matching application IDs, the audit still completes and only the two
                // application-side updates are skipped.
                if (dtbCATEGORY != null && dtbCATEGORY.Rows.Count > 0)
                {
                    foreach (DataRow row in dtbCATEGORY.Rows)
                    {
                        // sysdate stamps the database server's clock, not the caller's audit date.
                        // status_int 2 together with the report ID marks each application as
                        // answered by this report.
                        strSQL = @"update ar_common_apply t
                                       set t.status_int = 2, t.reportid = ?, t.finishdate = sysdate
                                     where t.applyid = ?";
                        objService.CreateDatabaseParameter(2, out objParm);
                        objParm[0].Value = p_objReportInfo.m_strReportID;
                        // ToString().Trim() strips any padding from the stored application ID
                        // before it is used as a key, so it matches applyid and attachid_vchr
                        // compared as plain text.
                        objParm[1].Value = row["app_order_id_chr"].ToString().Trim();
                        lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParm);
                        // The attachment relation is keyed by the same application ID and gets
                        // applystatus_int 2, so both application-side tables move to the same
                        // state for each row read above.
                        strSQL = @"update t_opr_attachrelation t
                                       set applystatus_int = 2
                                     where t.attachid_vchr = ?";
                        objService.CreateDatabaseParameter(1, out objParm);
                        objParm[0].Value = row["app_order_id_chr"].ToString().Trim();
                        lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParm);
                    }
                }
                #endregion

                #region 更新预约单
                // Runs whether or not any application rows existed. After a successful audit, the
                // booking order identified by m_strOrderID always ends at pstatus_int 2.
                strSQL = @"update t_opr_pacs_booking_order t
   set t.pstatus_int = 2
 where t.order_id_chr = ?";
                objService.CreateDatabaseParameter(1, out objParm);
                objParm[0].Value = p_objReportInfo.m_strOrderID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParm);
                #endregion
            }
            catch (Exception objError)
            {
                string strMessage = objError.Message;
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
                // Votes to abort the COM+ transaction, so the audit fields and status changes
                // written before the failure are meant to be rolled back rather than committed in
                // part.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objService.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 取报告唯一号
        /// </summary>
        /// <param name="p_strReportID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetReportID(out string p_strReportID)
        {
            // Draws the next value of seq_imagereportid and left-pads it with zeros to seven
            // characters. Example: a sequence value of 42 becomes "0000042". An eight-digit value
            // such as 12345678 stays as it is, because the pad count 7 - 8 is negative and the
            // loop does not run. If the query throws, the exception is logged and the out value is
            // still the empty string set on entry. The add methods test for that empty value
            // before inserting anything.
            long lngRes = 0;
            p_strReportID = string.Empty;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            string strSQL = @"select seq_imagereportid.nextval from dual";
            try
            {
                DataTable dtbResult = null;
                lngRes = objHRPServ.DoGetDataTable(strSQL, out dtbResult);
                // Rows[0] is read only when the service reported success and returned a table.
                // Indexing an empty table here would throw, which lands in the catch with the ID
                // still empty.
                if (lngRes > 0 && dtbResult != null)
                {
                    p_strReportID = dtbResult.Rows[0][0].ToString();
                }
                // The pad length comes from the string length, not the numeric value. It is
                // computed after the read, so it also applies to whatever text the branch above
                // left in p_strReportID.
                int intLength = 7 - p_strReportID.Length;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < intLength; i++)
                {
                    sb.Append("0");
                }
                sb.Append(p_strReportID);
                p_strReportID = sb.ToString();
            }
            catch (Exception objError)
            {
                string strMessage = objError.Message;
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 得到影像报告的基本信息
        /// </summary>
        /// <param name="p_strReportID"></param>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetReportInfo(string p_strReportID, out clsImageReportInfo p_objInfo)
        {
            // Loads one report into a new clsImageReportInfo. imagereport can hold several rows
            // with the same reportid and different modifydate values, and the subquery picks the
            // row whose modifydate is the latest. The DataTable is read after the service is
            // disposed, which works because a DataTable is an in-memory copy. A result is built
            // only when the service returns exactly 1 and at least one row came back; otherwise
            // p_objInfo stays null.
            long lngRes = 0;
            p_objInfo = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            DataTable dtbResult = null;
            try
            {
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(1, out objParm);
                objParm[0].Value = p_strReportID;
                // (reportid, modifydate) in (select reportid, max(modifydate) ...) returns every
                // row that shares the maximum date. If two versions have the same modifydate,
                // several rows come back and only Rows[0] is mapped below.
                string strSQL = @"select reportid,
       modifydate,
       patientid,
       patientname,
       patientsex,
       patientage,
       requestofficeid,
       requestofficename,
       inhjalririano,
       bedno,
       clinicexamine,
       examinename,
       examinedesc,
       examinedescxml,
       examineprompt,
       examinepromptxml,
       examinedate,
       reportdate,
       reportdoctorid,
       reportdoctorname,
       status,
       order_no_chr,
       xrayno,
       mrino,
       layerthickness,
       layerdistance,
       reporttype,
       requestreportid,
       aduitdoctorid,
       order_id_chr,
       aduitdoctorname,
       aduitdate,
       piclayout,
       ctno,
       pstatus,
       positive_int,
       imaging_seq_chr,
       oprdoctorname_chr,
       oprdoctorid_chr,
       exampledoc_int,
       subreporttype_int
  from imagereport
 where (reportid, modifydate) in
       (select reportid, max(modifydate)
          from imagereport
         where reportid = ?
         group by reportid)";
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objParm);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            // Checking lngRes == 1 first short-circuits the Rows access, so the null dtbResult
            // left by an exception in the query is never dereferenced.
            if (lngRes == 1 && dtbResult.Rows.Count > 0)
            {
                p_objInfo = new clsImageReportInfo();
                for (int intTemp = 0; intTemp < dtbResult.Columns.Count; intTemp++)
                {
                    if (dtbResult.Rows[0].ItemArray[intTemp] == DBNull.Value)
                    {
                        dtbResult.Rows[0].ItemArray[intTemp] = "";
                    }
                }
                // The lookups use mixed-case names while the SQL selects lower-case columns.
                // DataRow name lookup falls back to a case-insensitive match, so both spellings
                // find the column. A null text column becomes "" here because DBNull.ToString()
                // returns an empty string.
                p_objInfo.m_strReportID = dtbResult.Rows[0]["ReportID"].ToString().Trim();
                // A null or unparsable date leaves the field at DateTime.MinValue, because
                // TryParse writes its default on failure instead of throwing. The same holds for
                // ExamineDate, ReportDate and ADUITDATE below.
                DateTime.TryParse(dtbResult.Rows[0]["ModifyDate"].ToString().Trim(), out p_objInfo.m_dtModifyDate);
                p_objInfo.m_strPatientID = dtbResult.Rows[0]["PatientID"].ToString().Trim();
                p_objInfo.m_strPatientName = dtbResult.Rows[0]["PatientName"].ToString().Trim();
                p_objInfo.m_strPatientSex = dtbResult.Rows[0]["PatientSex"].ToString().Trim();
                p_objInfo.m_strPatientAge = dtbResult.Rows[0]["PatientAge"].ToString().Trim();
                p_objInfo.m_strRequestOfficeID = dtbResult.Rows[0]["RequestOfficeID"].ToString().Trim();
                p_objInfo.m_strRequestOfficeName = dtbResult.Rows[0]["RequestOfficeName"].ToString().Trim();
                p_objInfo.m_strInHjalririaNO = dtbResult.Rows[0]["InHjalririaNO"].ToString().Trim();
                p_objInfo.m_strBedNO = dtbResult.Rows[0]["BedNO"].ToString().Trim();
                p_objInfo.m_strClinicExamine = dtbResult.Rows[0]["ClinicExamine"].ToString().Trim();
                p_objInfo.m_strExamineName = dtbResult.Rows[0]["ExamineName"].ToString().Trim();
                p_objInfo.m_strExamineDesc = dtbResult.Rows[0]["ExamineDesc"].ToString().Trim();
                p_objInfo.m_strExamineDescXML = dtbResult.Rows[0]["ExamineDescXML"].ToString().Trim();
                p_objInfo.m_strExaminePrompt = dtbResult.Rows[0]["ExaminePrompt"].ToString().Trim();
                p_objInfo.m_strExaminePromptXML = dtbResult.Rows[0]["ExaminePromptXML"].ToString().Trim();
                DateTime.TryParse(dtbResult.Rows[0]["ExamineDate"].ToString().Trim(), out p_objInfo.m_dtExamineDate);
                DateTime.TryParse(dtbResult.Rows[0]["ReportDate"].ToString().Trim(), out p_objInfo.m_dtReportDate);
                p_objInfo.m_strReportDoctorID = dtbResult.Rows[0]["ReportDoctorID"].ToString().Trim();
                p_objInfo.m_strReportDoctorName = dtbResult.Rows[0]["ReportDoctorName"].ToString().Trim();
                // Status is guarded against null, but int.Parse still throws on non-numeric text.
                // This mapping runs after the try block, so such an exception leaves the method,
                // and AutoComplete then aborts the transaction.
                if (dtbResult.Rows[0]["Status"] != DBNull.Value)
                {
                    p_objInfo.m_strStatus = int.Parse(dtbResult.Rows[0]["Status"].ToString().Trim());
                }
                p_objInfo.m_strOrderNO = dtbResult.Rows[0]["ORDER_NO_CHR"].ToString().Trim();
                p_objInfo.m_strCTNO = dtbResult.Rows[0]["CTNO"].ToString().Trim();
                p_objInfo.m_strXRayNO = dtbResult.Rows[0]["XRayNO"].ToString().Trim();
                p_objInfo.m_strMRINO = dtbResult.Rows[0]["MRINO"].ToString().Trim();
                p_objInfo.m_strLayerThickness = dtbResult.Rows[0]["LayerThickness"].ToString().Trim();
                p_objInfo.m_strLayerDistance = dtbResult.Rows[0]["LayerDistance"].ToString().Trim();
                p_objInfo.m_strReportType = dtbResult.Rows[0]["ReportType"].ToString().Trim();
                p_objInfo.m_strRequestReportID = dtbResult.Rows[0]["RequestReportID"].ToString().Trim();
                p_objInfo.m_strOrderID = dtbResult.Rows[0]["ORDER_ID_CHR"].ToString().Trim();
                p_objInfo.m_strAduitDoctorID = dtbResult.Rows[0]["ADUITDOCTORID"].ToString().Trim();
                p_objInfo.m_strAduitDoctorName = dtbResult.Rows[0]["ADUITDOCTORNAME"].ToString().Trim();
                DateTime.TryParse(dtbResult.Rows[0]["ADUITDATE"].ToString().Trim(), out p_objInfo.m_dtAduitDate);
                p_objInfo.m_strPicLayout = dtbResult.Rows[0]["PICLAYOUT"].ToString().Trim();
                p_objInfo.m_strIMAGING_SEQ_CHR = dtbResult.Rows[0]["IMAGING_SEQ_CHR"].ToString().Trim();
                // A null SUBREPORTTYPE_INT leaves m_intSubReportType at whatever the new object
                // holds. The save methods treat 1 as a bone-age report, and the modify methods
                // treat any non-zero value that way.
                if (dtbResult.Rows[0]["SUBREPORTTYPE_INT"] != DBNull.Value)
                {
                    p_objInfo.m_intSubReportType = int.Parse(dtbResult.Rows[0]["SUBREPORTTYPE_INT"].ToString());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存影像报告的基本信息
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthAddReportInfoWithHjalririaid(clsImageReportInfo p_objInfo, out string strReportID,string p_strHjalririaid_chr)
        {
            // Creates a new report and returns its ID both through strReportID and in
            // p_objInfo.m_strReportID. The steps run in order: draw an ID, insert the imagereport
            // row, insert the bone-age row for sub-report type 1, then write the report ID,
            // examine name and operating doctor onto the booking order named by m_strOrderID.
            // Unlike m_mthAddReportInfo, this version also stores p_strHjalririaid_chr on the
            // bone-age row. The return value is the booking-order update's result, 0 when no ID
            // could be drawn, or -1 after an exception.
            strReportID = "";
            long lngRes = 0;
            // Has 42 columns and 42 placeholders. Each array index below is the column's position
            // in this list. Adding a column means changing the SQL text, the count passed to
            // CreateDatabaseParameter, and the index of every later value, all together.
            string strSQL = @"
			insert into imagereport(reportid,patientid,patientname,patientsex,patientage,requestofficeid,requestofficename,
			inhjalririano,bedno,clinicexamine,examinename,examinedesc,examineprompt,examinedate,reportdate,reportdoctorid,reportdoctorname,status,
			order_no_chr,xrayno,mrino,layerthickness,layerdistance,reporttype,modifydate,examinedescxml,examinepromptxml,requestreportid,
			order_id_chr,aduitdoctorid,aduitdoctorname,aduitdate,piclayout,ctno,pstatus,imaging_seq_chr,positive_int,oprdoctorid_chr,oprdoctorname_chr,exampledoc_int,subreporttype_int,HJALRIRIAID_CHR
			) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? ,?,?,?,?,?,?,?,?,?) ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // m_lngGetReportID uses its own service object and runs before this method's
                // insert. Its return code is not kept here; only the ID text it wrote into
                // p_objInfo is used.
                m_lngGetReportID(out p_objInfo.m_strReportID);
                strReportID = p_objInfo.m_strReportID;
                // An empty ID means the sequence read threw. The method then returns 0 without
                // writing anything, and finally still disposes the service.
                if (p_objInfo.m_strReportID.Trim() == "")
                {
                    return lngRes;
                }
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(42, out objParm);
                objParm[0].Value = p_objInfo.m_strReportID;
                objParm[1].Value = p_objInfo.m_strPatientID;
                objParm[2].Value = p_objInfo.m_strPatientName;
                objParm[3].Value = p_objInfo.m_strPatientSex;
                objParm[4].Value = p_objInfo.m_strPatientAge;
                objParm[5].Value = p_objInfo.m_strRequestOfficeID;
                objParm[6].Value = p_objInfo.m_strRequestOfficeName;
                objParm[7].Value = p_objInfo.m_strInHjalririaNO;
                objParm[8].Value = p_objInfo.m_strBedNO;
                objParm[9].Value = p_objInfo.m_strClinicExamine;
                objParm[10].Value = p_objInfo.m_strExamineName;
                objParm[11].Value = p_objInfo.m_strExamineDesc;
                objParm[12].Value = p_objInfo.m_strExaminePrompt;
                // The date parameters are typed explicitly as DateTime, so the provider binds them
                // as dates rather than inferring a type from the boxed value.
                objParm[13].DbType = DbType.DateTime;
                objParm[13].Value = p_objInfo.m_dtExamineDate;
                objParm[14].DbType = DbType.DateTime;
                objParm[14].Value = p_objInfo.m_dtReportDate;
                objParm[15].Value = p_objInfo.m_strReportDoctorID;
                objParm[16].Value = p_objInfo.m_strReportDoctorName;
                // Every new report starts at status 0. The audit and status methods move it on
                // later, and m_lngModifyReportInfo_SZ writes 1.
                objParm[17].Value = 0;
                objParm[18].Value = p_objInfo.m_strOrderNO;
                objParm[19].Value = p_objInfo.m_strXRayNO;
                objParm[20].Value = p_objInfo.m_strMRINO;
                objParm[21].Value = p_objInfo.m_strLayerThickness;
                objParm[22].Value = p_objInfo.m_strLayerDistance;
                objParm[23].Value = p_objInfo.m_strReportType;
                objParm[24].DbType = DbType.DateTime;
                objParm[24].Value = p_objInfo.m_dtModifyDate;
                objParm[25].Value = p_objInfo.m_strExamineDescXML;
                objParm[26].Value = p_objInfo.m_strExaminePromptXML;
                objParm[27].Value = p_objInfo.m_strRequestReportID;
                objParm[28].Value = p_objInfo.m_strOrderID;
                objParm[29].Value = p_objInfo.m_strAduitDoctorID;
                objParm[30].Value = p_objInfo.m_strAduitDoctorName;
                // At creation, aduitdate is filled from m_dtReportDate, not from m_dtAduitDate.
                // m_lngAuditing later overwrites it with the real audit date.
                objParm[31].DbType = DbType.DateTime;
                objParm[31].Value = p_objInfo.m_dtReportDate;
                objParm[32].Value = p_objInfo.m_strPicLayout;
                objParm[33].Value = p_objInfo.m_strCTNO;
                // pstatus is written as the literal 1 for every new report, whatever the caller's
                // object holds.
                objParm[34].Value = 1;
                objParm[35].Value = p_objInfo.m_strIMAGING_SEQ_CHR;
                objParm[36].Value = p_objInfo.m_POSITIVE_INT;
                objParm[37].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[38].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[39].Value = p_objInfo.m_intEXAMPLEDOC_INT;
                objParm[40].Value = p_objInfo.m_intSubReportType;
                objParm[41].Value = p_strHjalririaid_chr;
                long lngEffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);

                #region 保存骨龄报告信息
                // The bone-age row is written only for sub-report type 1, and only when the
                // imagereport insert returned a positive code. Its own result goes into
                // lngReportNo and does not change lngRes.
                if (p_objInfo.m_intSubReportType == 1 && lngRes > 0)
                {
                    // This form has 31 columns: reportid, level01 to level14, score01 to score14,
                    // totalscore_int and HJALRIRIAID_CHR. The array positions are 0 for reportid,
                    // 1 to 14 for levels, 15 to 28 for scores, 29 for the total and 30 for the
                    // last column.
                    strSQL = @"insert into t_opr_pacs_boneagereport(reportid,level01_int,level02_int,level03_int,level04_int,level05_int,level06_int,level07_int,level08_int,level09_int,level10_int,level11_int,level12_int,level13_int,level14_int,
                            score01_int,score02_int,score03_int,score04_int,score05_int,score06_int,score07_int,score08_int,score09_int,score10_int,score11_int,score12_int,score13_int,score14_int,totalscore_int,HJALRIRIAID_CHR)
                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    objParm = null;
                    objHRPServ.CreateDatabaseParameter(31, out objParm);
                    objParm[0].Value = p_objInfo.m_strReportID;
                    objParm[1].Value = p_objInfo.m_intLevel01;
                    objParm[2].Value = p_objInfo.m_intLevel02;
                    objParm[3].Value = p_objInfo.m_intLevel03;
                    objParm[4].Value = p_objInfo.m_intLevel04;
                    objParm[5].Value = p_objInfo.m_intLevel05;
                    objParm[6].Value = p_objInfo.m_intLevel06;
                    objParm[7].Value = p_objInfo.m_intLevel07;
                    objParm[8].Value = p_objInfo.m_intLevel08;
                    objParm[9].Value = p_objInfo.m_intLevel09;
                    objParm[10].Value = p_objInfo.m_intLevel10;
                    objParm[11].Value = p_objInfo.m_intLevel11;
                    objParm[12].Value = p_objInfo.m_intLevel12;
                    objParm[13].Value = p_objInfo.m_intLevel13;
                    objParm[14].Value = p_objInfo.m_intLevel14;
                    objParm[15].Value = p_objInfo.m_intScore01;
                    objParm[16].Value = p_objInfo.m_intScore02;
                    objParm[17].Value = p_objInfo.m_intScore03;
                    objParm[18].Value = p_objInfo.m_intScore04;
                    objParm[19].Value = p_objInfo.m_intScore05;
                    objParm[20].Value = p_objInfo.m_intScore06;
                    objParm[21].Value = p_objInfo.m_intScore07;
                    objParm[22].Value = p_objInfo.m_intScore08;
                    objParm[23].Value = p_objInfo.m_intScore09;
                    objParm[24].Value = p_objInfo.m_intScore10;
                    objParm[25].Value = p_objInfo.m_intScore11;
                    objParm[26].Value = p_objInfo.m_intScore12;
                    objParm[27].Value = p_objInfo.m_intScore13;
                    objParm[28].Value = p_objInfo.m_intScore14;
                    objParm[29].Value = p_objInfo.m_intTotalScore;
                    objParm[30].Value = p_strHjalririaid_chr;
                    long lngReportNo = 0;
                    long lngAffectedRows = 0;
                    lngReportNo = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParm);
                }
                #endregion
                // Runs for every sub-report type once the ID exists. part_vchr receives
                // m_strExamineName, and reportid links the booking order to the new report. This
                // is the statement whose result becomes the return value.
                strSQL = @"update t_opr_pacs_booking_order a
   set a.part_vchr            = ?,
       a.reportid             = ?,
       a.techdoctor_id_chr    = ?,
       a.techdoctor_name_vchr = ?
 where order_id_chr = ?";
                objHRPServ.CreateDatabaseParameter(5, out objParm);
                objParm[0].Value = p_objInfo.m_strExamineName;
                objParm[1].Value = strReportID;
                objParm[2].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[3].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[4].Value = p_objInfo.m_strOrderID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
                // Votes to abort the transaction, so the imagereport, bone-age and booking-order
                // writes already made are meant to roll back together rather than leave a report
                // without its booking link.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }
        /// <summary>
        /// 保存影像报告的基本信息
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthAddReportInfo(clsImageReportInfo p_objInfo, out string strReportID,string p_strHjalririaID )
        {
            // Creates a report with the same steps and parameter positions as
            // m_mthAddReportInfoWithHjalririaid. The difference is that its bone-age insert has 30
            // columns and no hospital column. m_lngReuseImageReport calls this method to create
            // the report for a copied booking order, after it has set m_strOrderID to the new
            // order.
            strReportID = "";
            long lngRes = 0;
            string strSQL = @"
			insert into imagereport(reportid,patientid,patientname,patientsex,patientage,requestofficeid,requestofficename,
			inhjalririano,bedno,clinicexamine,examinename,examinedesc,examineprompt,examinedate,reportdate,reportdoctorid,reportdoctorname,status,
			order_no_chr,xrayno,mrino,layerthickness,layerdistance,reporttype,modifydate,examinedescxml,examinepromptxml,requestreportid,
			order_id_chr,aduitdoctorid,aduitdoctorname,aduitdate,piclayout,ctno,pstatus,imaging_seq_chr,positive_int,oprdoctorid_chr,oprdoctorname_chr,exampledoc_int,subreporttype_int,hjalririaid_chr
			) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? ,?,?,?,?,?,?,?,?,?) ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // The drawn ID is written straight into the caller's object, so p_objInfo carries
                // the new ID even when a later statement fails.
                m_lngGetReportID(out p_objInfo.m_strReportID);
                strReportID = p_objInfo.m_strReportID;
                // Returns 0 with nothing written when the ID read threw. Callers that treat a
                // positive code as success will see this as a failure.
                if (p_objInfo.m_strReportID.Trim() == "")
                {
                    return lngRes;
                }
                IDataParameter[] objParm = null;
                // Array positions match the 42-column list in strSQL one to one. Position 41
                // carries p_strHjalririaID into hjalririaid_chr.
                objHRPServ.CreateDatabaseParameter(42, out objParm);
                objParm[0].Value = p_objInfo.m_strReportID;
                objParm[1].Value = p_objInfo.m_strPatientID;
                objParm[2].Value = p_objInfo.m_strPatientName;
                objParm[3].Value = p_objInfo.m_strPatientSex;
                objParm[4].Value = p_objInfo.m_strPatientAge;
                objParm[5].Value = p_objInfo.m_strRequestOfficeID;
                objParm[6].Value = p_objInfo.m_strRequestOfficeName;
                objParm[7].Value = p_objInfo.m_strInHjalririaNO;
                objParm[8].Value = p_objInfo.m_strBedNO;
                objParm[9].Value = p_objInfo.m_strClinicExamine;
                objParm[10].Value = p_objInfo.m_strExamineName;
                objParm[11].Value = p_objInfo.m_strExamineDesc;
                objParm[12].Value = p_objInfo.m_strExaminePrompt;
                objParm[13].DbType = DbType.DateTime;
                objParm[13].Value = p_objInfo.m_dtExamineDate;
                objParm[14].DbType = DbType.DateTime;
                objParm[14].Value = p_objInfo.m_dtReportDate;
                objParm[15].Value = p_objInfo.m_strReportDoctorID;
                objParm[16].Value = p_objInfo.m_strReportDoctorName;
                // Status 0 and pstatus 1 are fixed on creation. They are not taken from p_objInfo.
                objParm[17].Value = 0;
                objParm[18].Value = p_objInfo.m_strOrderNO;
                objParm[19].Value = p_objInfo.m_strXRayNO;
                objParm[20].Value = p_objInfo.m_strMRINO;
                objParm[21].Value = p_objInfo.m_strLayerThickness;
                objParm[22].Value = p_objInfo.m_strLayerDistance;
                objParm[23].Value = p_objInfo.m_strReportType;
                objParm[24].DbType = DbType.DateTime;
                objParm[24].Value = p_objInfo.m_dtModifyDate;
                objParm[25].Value = p_objInfo.m_strExamineDescXML;
                objParm[26].Value = p_objInfo.m_strExaminePromptXML;
                objParm[27].Value = p_objInfo.m_strRequestReportID;
                objParm[28].Value = p_objInfo.m_strOrderID;
                objParm[29].Value = p_objInfo.m_strAduitDoctorID;
                objParm[30].Value = p_objInfo.m_strAduitDoctorName;
                // aduitdate is seeded from the report date, the same value bound at position 14.
                objParm[31].DbType = DbType.DateTime;
                objParm[31].Value = p_objInfo.m_dtReportDate;
                objParm[32].Value = p_objInfo.m_strPicLayout;
                objParm[33].Value = p_objInfo.m_strCTNO;
                objParm[34].Value = 1;
                objParm[35].Value = p_objInfo.m_strIMAGING_SEQ_CHR;
                objParm[36].Value = p_objInfo.m_POSITIVE_INT;
                objParm[37].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[38].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[39].Value = p_objInfo.m_intEXAMPLEDOC_INT;
                objParm[40].Value = p_objInfo.m_intSubReportType;
                objParm[41].Value = p_strHjalririaID;
                long lngEffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);

                #region 保存骨龄报告信息
                // The condition is type exactly 1 and a successful main insert. Other non-zero
                // types create no bone-age row here, although the modify methods would later
                // insert one for them.
                if (p_objInfo.m_intSubReportType == 1 && lngRes > 0)
                {
                    // This form has 30 columns with no hospital column, so the array ends with
                    // totalscore_int at position 29.
                    strSQL = @"insert into t_opr_pacs_boneagereport(reportid,level01_int,level02_int,level03_int,level04_int,level05_int,level06_int,level07_int,level08_int,level09_int,level10_int,level11_int,level12_int,level13_int,level14_int,
                            score01_int,score02_int,score03_int,score04_int,score05_int,score06_int,score07_int,score08_int,score09_int,score10_int,score11_int,score12_int,score13_int,score14_int,totalscore_int)
                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    objParm = null;
                    objHRPServ.CreateDatabaseParameter(30, out objParm);
                    objParm[0].Value = p_objInfo.m_strReportID;
                    objParm[1].Value = p_objInfo.m_intLevel01;
                    objParm[2].Value = p_objInfo.m_intLevel02;
                    objParm[3].Value = p_objInfo.m_intLevel03;
                    objParm[4].Value = p_objInfo.m_intLevel04;
                    objParm[5].Value = p_objInfo.m_intLevel05;
                    objParm[6].Value = p_objInfo.m_intLevel06;
                    objParm[7].Value = p_objInfo.m_intLevel07;
                    objParm[8].Value = p_objInfo.m_intLevel08;
                    objParm[9].Value = p_objInfo.m_intLevel09;
                    objParm[10].Value = p_objInfo.m_intLevel10;
                    objParm[11].Value = p_objInfo.m_intLevel11;
                    objParm[12].Value = p_objInfo.m_intLevel12;
                    objParm[13].Value = p_objInfo.m_intLevel13;
                    objParm[14].Value = p_objInfo.m_intLevel14;
                    objParm[15].Value = p_objInfo.m_intScore01;
                    objParm[16].Value = p_objInfo.m_intScore02;
                    objParm[17].Value = p_objInfo.m_intScore03;
                    objParm[18].Value = p_objInfo.m_intScore04;
                    objParm[19].Value = p_objInfo.m_intScore05;
                    objParm[20].Value = p_objInfo.m_intScore06;
                    objParm[21].Value = p_objInfo.m_intScore07;
                    objParm[22].Value = p_objInfo.m_intScore08;
                    objParm[23].Value = p_objInfo.m_intScore09;
                    objParm[24].Value = p_objInfo.m_intScore10;
                    objParm[25].Value = p_objInfo.m_intScore11;
                    objParm[26].Value = p_objInfo.m_intScore12;
                    objParm[27].Value = p_objInfo.m_intScore13;
                    objParm[28].Value = p_objInfo.m_intScore14;
                    objParm[29].Value = p_objInfo.m_intTotalScore;
                    long lngReportNo = 0;
                    long lngAffectedRows = 0;
                    lngReportNo = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParm);
                }
                #endregion
                // Links the booking order to the report and records the operating doctor as the
                // technical doctor. Its result replaces lngRes, which is then returned.
                strSQL = @"update t_opr_pacs_booking_order a
   set a.part_vchr            = ?,
       a.reportid             = ?,
       a.techdoctor_id_chr    = ?,
       a.techdoctor_name_vchr = ?
 where order_id_chr = ?";
                objHRPServ.CreateDatabaseParameter(5, out objParm);
                objParm[0].Value = p_objInfo.m_strExamineName;
                objParm[1].Value = strReportID;
                objParm[2].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[3].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[4].Value = p_objInfo.m_strOrderID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
                // Votes to abort the transaction and returns -1, so a caller such as
                // m_lngReuseImageReport sees a non-positive result.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }
        /// <summary>
        /// 保存影像报告的基本信息
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthAddReportInfo_SZ(clsImageReportInfo p_objInfo, out string strReportID, string p_strHjalririaID)
        {
            // Creates a report with the same SQL, the same parameter positions and the same order
            // of steps as m_mthAddReportInfo. That means a 42-column imagereport insert, a
            // 30-column bone-age insert for sub-report type 1, and then the booking-order link. It
            // shares the same return rules: 0 without an ID, the booking update's result on
            // success, and -1 after an exception.
            strReportID = "";
            long lngRes = 0;
            string strSQL = @"
			insert into imagereport(reportid,patientid,patientname,patientsex,patientage,requestofficeid,requestofficename,
			inhjalririano,bedno,clinicexamine,examinename,examinedesc,examineprompt,examinedate,reportdate,reportdoctorid,reportdoctorname,status,
			order_no_chr,xrayno,mrino,layerthickness,layerdistance,reporttype,modifydate,examinedescxml,examinepromptxml,requestreportid,
			order_id_chr,aduitdoctorid,aduitdoctorname,aduitdate,piclayout,ctno,pstatus,imaging_seq_chr,positive_int,oprdoctorid_chr,oprdoctorname_chr,exampledoc_int,subreporttype_int,hjalririaid_chr
			) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? ,?,?,?,?,?,?,?,?,?) ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // The ID is taken from the sequence through m_lngGetReportID, so any ID already in
                // p_objInfo.m_strReportID is replaced.
                m_lngGetReportID(out p_objInfo.m_strReportID);
                strReportID = p_objInfo.m_strReportID;
                // Trim() here throws if m_strReportID is null. That cannot come from
                // m_lngGetReportID, which always assigns a string.
                if (p_objInfo.m_strReportID.Trim() == "")
                {
                    return lngRes;
                }
                IDataParameter[] objParm = null;
                // Position 41 receives p_strHjalririaID, the last column of the insert list.
                objHRPServ.CreateDatabaseParameter(42, out objParm);
                objParm[0].Value = p_objInfo.m_strReportID;
                objParm[1].Value = p_objInfo.m_strPatientID;
                objParm[2].Value = p_objInfo.m_strPatientName;
                objParm[3].Value = p_objInfo.m_strPatientSex;
                objParm[4].Value = p_objInfo.m_strPatientAge;
                objParm[5].Value = p_objInfo.m_strRequestOfficeID;
                objParm[6].Value = p_objInfo.m_strRequestOfficeName;
                objParm[7].Value = p_objInfo.m_strInHjalririaNO;
                objParm[8].Value = p_objInfo.m_strBedNO;
                objParm[9].Value = p_objInfo.m_strClinicExamine;
                objParm[10].Value = p_objInfo.m_strExamineName;
                objParm[11].Value = p_objInfo.m_strExamineDesc;
                objParm[12].Value = p_objInfo.m_strExaminePrompt;
                objParm[13].DbType = DbType.DateTime;
                objParm[13].Value = p_objInfo.m_dtExamineDate;
                objParm[14].DbType = DbType.DateTime;
                objParm[14].Value = p_objInfo.m_dtReportDate;
                objParm[15].Value = p_objInfo.m_strReportDoctorID;
                objParm[16].Value = p_objInfo.m_strReportDoctorName;
                // Fixed status 0 for a new report.
                objParm[17].Value = 0;
                objParm[18].Value = p_objInfo.m_strOrderNO;
                objParm[19].Value = p_objInfo.m_strXRayNO;
                objParm[20].Value = p_objInfo.m_strMRINO;
                objParm[21].Value = p_objInfo.m_strLayerThickness;
                objParm[22].Value = p_objInfo.m_strLayerDistance;
                objParm[23].Value = p_objInfo.m_strReportType;
                objParm[24].DbType = DbType.DateTime;
                objParm[24].Value = p_objInfo.m_dtModifyDate;
                objParm[25].Value = p_objInfo.m_strExamineDescXML;
                objParm[26].Value = p_objInfo.m_strExaminePromptXML;
                objParm[27].Value = p_objInfo.m_strRequestReportID;
                objParm[28].Value = p_objInfo.m_strOrderID;
                objParm[29].Value = p_objInfo.m_strAduitDoctorID;
                objParm[30].Value = p_objInfo.m_strAduitDoctorName;
                // aduitdate is seeded from the report date.
                objParm[31].DbType = DbType.DateTime;
                objParm[31].Value = p_objInfo.m_dtReportDate;
                objParm[32].Value = p_objInfo.m_strPicLayout;
                objParm[33].Value = p_objInfo.m_strCTNO;
                // Fixed pstatus 1.
                objParm[34].Value = 1;
                objParm[35].Value = p_objInfo.m_strIMAGING_SEQ_CHR;
                objParm[36].Value = p_objInfo.m_POSITIVE_INT;
                objParm[37].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[38].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[39].Value = p_objInfo.m_intEXAMPLEDOC_INT;
                objParm[40].Value = p_objInfo.m_intSubReportType;
                objParm[41].Value = p_strHjalririaID;
                long lngEffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
                 
                #region 保存骨龄报告信息
                // The bone-age row depends on the main insert having succeeded, so a failed
                // imagereport insert never leaves an orphan score row.
                if (p_objInfo.m_intSubReportType == 1 && lngRes > 0)
                {
                    strSQL = @"insert into t_opr_pacs_boneagereport(reportid,level01_int,level02_int,level03_int,level04_int,level05_int,level06_int,level07_int,level08_int,level09_int,level10_int,level11_int,level12_int,level13_int,level14_int,
                            score01_int,score02_int,score03_int,score04_int,score05_int,score06_int,score07_int,score08_int,score09_int,score10_int,score11_int,score12_int,score13_int,score14_int,totalscore_int)
                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    objParm = null;
                    objHRPServ.CreateDatabaseParameter(30, out objParm);
                    objParm[0].Value = p_objInfo.m_strReportID;
                    objParm[1].Value = p_objInfo.m_intLevel01;
                    objParm[2].Value = p_objInfo.m_intLevel02;
                    objParm[3].Value = p_objInfo.m_intLevel03;
                    objParm[4].Value = p_objInfo.m_intLevel04;
                    objParm[5].Value = p_objInfo.m_intLevel05;
                    objParm[6].Value = p_objInfo.m_intLevel06;
                    objParm[7].Value = p_objInfo.m_intLevel07;
                    objParm[8].Value = p_objInfo.m_intLevel08;
                    objParm[9].Value = p_objInfo.m_intLevel09;
                    objParm[10].Value = p_objInfo.m_intLevel10;
                    objParm[11].Value = p_objInfo.m_intLevel11;
                    objParm[12].Value = p_objInfo.m_intLevel12;
                    objParm[13].Value = p_objInfo.m_intLevel13;
                    objParm[14].Value = p_objInfo.m_intLevel14;
                    objParm[15].Value = p_objInfo.m_intScore01;
                    objParm[16].Value = p_objInfo.m_intScore02;
                    objParm[17].Value = p_objInfo.m_intScore03;
                    objParm[18].Value = p_objInfo.m_intScore04;
                    objParm[19].Value = p_objInfo.m_intScore05;
                    objParm[20].Value = p_objInfo.m_intScore06;
                    objParm[21].Value = p_objInfo.m_intScore07;
                    objParm[22].Value = p_objInfo.m_intScore08;
                    objParm[23].Value = p_objInfo.m_intScore09;
                    objParm[24].Value = p_objInfo.m_intScore10;
                    objParm[25].Value = p_objInfo.m_intScore11;
                    objParm[26].Value = p_objInfo.m_intScore12;
                    objParm[27].Value = p_objInfo.m_intScore13;
                    objParm[28].Value = p_objInfo.m_intScore14;
                    objParm[29].Value = p_objInfo.m_intTotalScore;
                    long lngReportNo = 0;
                    long lngAffectedRows = 0;
                    lngReportNo = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParm);
                }
                #endregion
                // Runs after the optional bone-age insert, and its result is what the method
                // returns.
                strSQL = @"update t_opr_pacs_booking_order a
   set a.part_vchr            = ?,
       a.reportid             = ?,
       a.techdoctor_id_chr    = ?,
       a.techdoctor_name_vchr = ?
 where order_id_chr = ?";
                objHRPServ.CreateDatabaseParameter(5, out objParm);
                objParm[0].Value = p_objInfo.m_strExamineName;
                objParm[1].Value = strReportID;
                objParm[2].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[3].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[4].Value = p_objInfo.m_strOrderID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
                // Marks the transaction for abort before returning -1.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }
        /// <summary>
        /// 保存影像报告的基本信息
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngModifyReportInfo_SZ(IPrincipal p_objPrincipal, clsImageReportInfo p_objInfo)
        {
            // Rewrites every stored field of an existing report in place, keyed by m_strReportID.
            // It then copies m_strExamineName to the booking order's part_vchr and, for any
            // non-zero sub-report type, updates or inserts the bone-age row. This version writes
            // status 1 whatever p_objInfo.m_strStatus holds, while m_lngModifyReportInfo writes
            // the caller's status. The return value is the booking-order update's result.
            long lngRes = 0;
            // The SET order differs from the insert column order: examinedescxml follows
            // examinedesc, and positive_int follows aduitdoctorid. The indices below therefore
            // follow this statement, not the insert. There are 39 SET values plus the reportid
            // key, making 40 parameters, and the key sits at position 39.
            string strSQL = @"update  imagereport a set a.modifydate = ?
							, a.patientid = ?
							, a.patientname = ?
							, a.patientsex = ?
							, a.patientage = ?
							, a.requestofficeid = ?
							, a.requestofficename = ?
							, a.inhjalririano = ?
							, a.bedno = ?
							, a.clinicexamine = ?
							, a.examinename = ?
							, a.examinedesc = ?
							, a.examinedescxml = ?
							, a.examineprompt = ?
							, a.examinepromptxml = ?
							, a.examinedate = ?
							, a.reportdate = ?
							, a.reportdoctorid = ?
							, a.reportdoctorname = ?
							, a.status = ?
							, a.order_no_chr = ?
							, a.xrayno = ?
							, a.mrino = ?
							, a.layerthickness = ?
							, a.layerdistance = ?
							, a.reporttype = ?
							, a.requestreportid = ?
							, a.order_id_chr = ?
							, a.aduitdoctorid = ?
							, a.positive_int = ?
							, a.oprdoctorid_chr = ?
							, a.oprdoctorname_chr = ?
							, a.exampledoc_int = ?
							, a.aduitdoctorname = ?
							, a.aduitdate = ?
							, a.piclayout = ?
                            , a.imaging_seq_chr=?
							, a.ctno = ?
                            ,a.subreporttype_int=?
							where  a.reportid = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(40, out objParm);
                // modifydate comes from the caller. Every row with this reportid is updated, so
                // all stored versions receive the same values, including the date that
                // m_lngGetReportInfo uses to choose among them.
                objParm[0].Value = p_objInfo.m_dtModifyDate;
                objParm[1].Value = p_objInfo.m_strPatientID;
                objParm[2].Value = p_objInfo.m_strPatientName;
                objParm[3].Value = p_objInfo.m_strPatientSex;
                objParm[4].Value = p_objInfo.m_strPatientAge;
                objParm[5].Value = p_objInfo.m_strRequestOfficeID;
                objParm[6].Value = p_objInfo.m_strRequestOfficeName;
                objParm[7].Value = p_objInfo.m_strInHjalririaNO;
                objParm[8].Value = p_objInfo.m_strBedNO;
                objParm[9].Value = p_objInfo.m_strClinicExamine;
                objParm[10].Value = p_objInfo.m_strExamineName;
                objParm[11].Value = p_objInfo.m_strExamineDesc;
                objParm[12].Value = p_objInfo.m_strExamineDescXML;
                objParm[13].Value = p_objInfo.m_strExaminePrompt;
                objParm[14].Value = p_objInfo.m_strExaminePromptXML;
                objParm[15].Value = p_objInfo.m_dtExamineDate;
                objParm[16].Value = p_objInfo.m_dtReportDate;
                objParm[17].Value = p_objInfo.m_strReportDoctorID;
                objParm[18].Value = p_objInfo.m_strReportDoctorName;
                // Status is written as the literal 1 on every save through this method.
                objParm[19].Value = 1;
                objParm[20].Value = p_objInfo.m_strOrderNO;
                objParm[21].Value = p_objInfo.m_strXRayNO;
                objParm[22].Value = p_objInfo.m_strMRINO;
                objParm[23].Value = p_objInfo.m_strLayerThickness;
                objParm[24].Value = p_objInfo.m_strLayerDistance;
                objParm[25].Value = p_objInfo.m_strReportType;
                objParm[26].Value = p_objInfo.m_strRequestReportID;
                objParm[27].Value = p_objInfo.m_strOrderID;
                objParm[28].Value = p_objInfo.m_strAduitDoctorID;
                objParm[29].Value = p_objInfo.m_POSITIVE_INT;
                objParm[30].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[31].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[32].Value = p_objInfo.m_intEXAMPLEDOC_INT;
                objParm[33].Value = p_objInfo.m_strAduitDoctorName;
                objParm[34].Value = p_objInfo.m_dtAduitDate;
                objParm[35].Value = p_objInfo.m_strPicLayout;
                objParm[36].Value = p_objInfo.m_strIMAGING_SEQ_CHR;
                objParm[37].Value = p_objInfo.m_strCTNO;
                objParm[38].Value = p_objInfo.m_intSubReportType;
                objParm[39].Value = p_objInfo.m_strReportID;
                // Starts at -1 so that a failed call which leaves the out value untouched is
                // distinguishable from zero rows.
                long lngEffectRows = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);

                //修改申请单部位信息
                strSQL = @"update t_opr_pacs_booking_order set part_vchr = ? where ORDER_ID_CHR = ?";
                objHRPServ.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_objInfo.m_strExamineName;
                objParm[1].Value = p_objInfo.m_strOrderID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);

                
                // Type 0 skips the bone-age table. Any other value, not only 1, goes through the
                // update-or-insert below, whereas the add methods write a bone-age row only for
                // type 1.
                if (p_objInfo.m_intSubReportType == 0)
                {
                   //非骨龄报告
                }
                else
                {
                    long lngAffectedRows = -1;
                    long lngRowNos = 0;
                    System.Data.DataTable dtbResult = new DataTable();
                    // The existence check chooses between update and insert. A report first saved
                    // with another type and later switched gets its bone-age row created here
                    // instead of an update that matches nothing.
                    strSQL = @"select a.reportid  from t_opr_pacs_boneagereport a where a.reportid =?";
                    objHRPServ.CreateDatabaseParameter(1, out objParm);
                    objParm[0].Value = p_objInfo.m_strReportID;
                    lngRowNos = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objParm);
                    if (dtbResult.Rows.Count > 0)
                    {
                        // In the update, reportid is the last parameter (position 29) because it
                        // is the where key. The insert below puts it first, so the two arrays are
                        // not interchangeable.
                        strSQL = @"update t_opr_pacs_boneagereport a 
                                   set a.level01_int=?,a.level02_int=?,a.level03_int=?,a.level04_int=?,a.level05_int=?,a.level06_int=?,a.level07_int=?,a.level08_int=?,a.level09_int=?,a.level10_int=?,a.level11_int=?,a.level12_int=?,a.level13_int=?,a.level14_int=?,
                                   a.score01_int=?, a.score02_int=?, a.score03_int=?, a.score04_int=?, a.score05_int=?, a.score06_int=?, a.score07_int=?, a.score08_int=?, a.score09_int=?, a.score10_int=?, a.score11_int=?, a.score12_int=?, a.score13_int=?, a.score14_int=?,a.totalscore_int=?
                                   where a.reportid =?";
                        objParm = null;
                        objHRPServ.CreateDatabaseParameter(30, out objParm);
                        objParm[0].Value = p_objInfo.m_intLevel01;
                        objParm[1].Value = p_objInfo.m_intLevel02;
                        objParm[2].Value = p_objInfo.m_intLevel03;
                        objParm[3].Value = p_objInfo.m_intLevel04;
                        objParm[4].Value = p_objInfo.m_intLevel05;
                        objParm[5].Value = p_objInfo.m_intLevel06;
                        objParm[6].Value = p_objInfo.m_intLevel07;
                        objParm[7].Value = p_objInfo.m_intLevel08;
                        objParm[8].Value = p_objInfo.m_intLevel09;
                        objParm[9].Value = p_objInfo.m_intLevel10;
                        objParm[10].Value = p_objInfo.m_intLevel11;
                        objParm[11].Value = p_objInfo.m_intLevel12;
                        objParm[12].Value = p_objInfo.m_intLevel13;
                        objParm[13].Value = p_objInfo.m_intLevel14;
                        objParm[14].Value = p_objInfo.m_intScore01;
                        objParm[15].Value = p_objInfo.m_intScore02;
                        objParm[16].Value = p_objInfo.m_intScore03;
                        objParm[17].Value = p_objInfo.m_intScore04;
                        objParm[18].Value = p_objInfo.m_intScore05;
                        objParm[19].Value = p_objInfo.m_intScore06;
                        objParm[20].Value = p_objInfo.m_intScore07;
                        objParm[21].Value = p_objInfo.m_intScore08;
                        objParm[22].Value = p_objInfo.m_intScore09;
                        objParm[23].Value = p_objInfo.m_intScore10;
                        objParm[24].Value = p_objInfo.m_intScore11;
                        objParm[25].Value = p_objInfo.m_intScore12;
                        objParm[26].Value = p_objInfo.m_intScore13;
                        objParm[27].Value = p_objInfo.m_intScore14;
                        objParm[28].Value = p_objInfo.m_intTotalScore;
                        objParm[29].Value = p_objInfo.m_strReportID;
                        lngRowNos = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParm);
                    }
                    else
                    {
                        // The insert has 30 columns and no hospital column, with reportid at
                        // position 0 followed by the 14 levels, the 14 scores and the total.
                        strSQL = @"insert into t_opr_pacs_boneagereport(reportid,level01_int,level02_int,level03_int,level04_int,level05_int,level06_int,level07_int,level08_int,level09_int,level10_int,level11_int,level12_int,level13_int,level14_int,
                            score01_int,score02_int,score03_int,score04_int,score05_int,score06_int,score07_int,score08_int,score09_int,score10_int,score11_int,score12_int,score13_int,score14_int,totalscore_int)
                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        objParm = null;
                        objHRPServ.CreateDatabaseParameter(30, out objParm);
                        objParm[0].Value = p_objInfo.m_strReportID;
                        objParm[1].Value = p_objInfo.m_intLevel01;
                        objParm[2].Value = p_objInfo.m_intLevel02;
                        objParm[3].Value = p_objInfo.m_intLevel03;
                        objParm[4].Value = p_objInfo.m_intLevel04;
                        objParm[5].Value = p_objInfo.m_intLevel05;
                        objParm[6].Value = p_objInfo.m_intLevel06;
                        objParm[7].Value = p_objInfo.m_intLevel07;
                        objParm[8].Value = p_objInfo.m_intLevel08;
                        objParm[9].Value = p_objInfo.m_intLevel09;
                        objParm[10].Value = p_objInfo.m_intLevel10;
                        objParm[11].Value = p_objInfo.m_intLevel11;
                        objParm[12].Value = p_objInfo.m_intLevel12;
                        objParm[13].Value = p_objInfo.m_intLevel13;
                        objParm[14].Value = p_objInfo.m_intLevel14;
                        objParm[15].Value = p_objInfo.m_intScore01;
                        objParm[16].Value = p_objInfo.m_intScore02;
                        objParm[17].Value = p_objInfo.m_intScore03;
                        objParm[18].Value = p_objInfo.m_intScore04;
                        objParm[19].Value = p_objInfo.m_intScore05;
                        objParm[20].Value = p_objInfo.m_intScore06;
                        objParm[21].Value = p_objInfo.m_intScore07;
                        objParm[22].Value = p_objInfo.m_intScore08;
                        objParm[23].Value = p_objInfo.m_intScore09;
                        objParm[24].Value = p_objInfo.m_intScore10;
                        objParm[25].Value = p_objInfo.m_intScore11;
                        objParm[26].Value = p_objInfo.m_intScore12;
                        objParm[27].Value = p_objInfo.m_intScore13;
                        objParm[28].Value = p_objInfo.m_intScore14;
                        objParm[29].Value = p_objInfo.m_intTotalScore;
                        lngRowNos = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParm);
                    }
                }
            }
            catch (Exception objError)
            {
                // Errors are logged, and lngRes keeps the result of the last statement that
                // completed before the exception.
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }
        

        /// <summary>
        /// 保存影像报告的基本信息
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngModifyReportInfo(IPrincipal p_objPrincipal, clsImageReportInfo p_objInfo)
        {
            // Rewrites the report with the same 40-parameter update, booking-order part update and
            // bone-age update-or-insert as m_lngModifyReportInfo_SZ. The one difference is that
            // status comes from p_objInfo.m_strStatus instead of a fixed 1, so callers can save an
            // edit without changing the report's stage.
            long lngRes = 0;
            string strSQL = @"update  imagereport a set a.modifydate = ?
							, a.patientid = ?
							, a.patientname = ?
							, a.patientsex = ?
							, a.patientage = ?
							, a.requestofficeid = ?
							, a.requestofficename = ?
							, a.inhjalririano = ?
							, a.bedno = ?
							, a.clinicexamine = ?
							, a.examinename = ?
							, a.examinedesc = ?
							, a.examinedescxml = ?
							, a.examineprompt = ?
							, a.examinepromptxml = ?
							, a.examinedate = ?
							, a.reportdate = ?
							, a.reportdoctorid = ?
							, a.reportdoctorname = ?
							, a.status = ?
							, a.order_no_chr = ?
							, a.xrayno = ?
							, a.mrino = ?
							, a.layerthickness = ?
							, a.layerdistance = ?
							, a.reporttype = ?
							, a.requestreportid = ?
							, a.order_id_chr = ?
							, a.aduitdoctorid = ?
							, a.positive_int = ?
							, a.oprdoctorid_chr = ?
							, a.oprdoctorname_chr = ?
							, a.exampledoc_int = ?
							, a.aduitdoctorname = ?
							, a.aduitdate = ?
							, a.piclayout = ?
                            , a.imaging_seq_chr=?
							, a.ctno = ?
                            ,a.subreporttype_int=?
							where  a.reportid = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(40, out objParm);
                objParm[0].Value = p_objInfo.m_dtModifyDate;
                objParm[1].Value = p_objInfo.m_strPatientID;
                objParm[2].Value = p_objInfo.m_strPatientName;
                objParm[3].Value = p_objInfo.m_strPatientSex;
                objParm[4].Value = p_objInfo.m_strPatientAge;
                objParm[5].Value = p_objInfo.m_strRequestOfficeID;
                objParm[6].Value = p_objInfo.m_strRequestOfficeName;
                objParm[7].Value = p_objInfo.m_strInHjalririaNO;
                objParm[8].Value = p_objInfo.m_strBedNO;
                objParm[9].Value = p_objInfo.m_strClinicExamine;
                objParm[10].Value = p_objInfo.m_strExamineName;
                objParm[11].Value = p_objInfo.m_strExamineDesc;
                objParm[12].Value = p_objInfo.m_strExamineDescXML;
                objParm[13].Value = p_objInfo.m_strExaminePrompt;
                objParm[14].Value = p_objInfo.m_strExaminePromptXML;
                objParm[15].Value = p_objInfo.m_dtExamineDate;
                objParm[16].Value = p_objInfo.m_dtReportDate;
                objParm[17].Value = p_objInfo.m_strReportDoctorID;
                objParm[18].Value = p_objInfo.m_strReportDoctorName;
                // The caller's status is written back as given. Passing the value just loaded by
                // m_lngGetReportInfo leaves the report's stage unchanged.
                objParm[19].Value = p_objInfo.m_strStatus;
                objParm[20].Value = p_objInfo.m_strOrderNO;
                objParm[21].Value = p_objInfo.m_strXRayNO;
                objParm[22].Value = p_objInfo.m_strMRINO;
                objParm[23].Value = p_objInfo.m_strLayerThickness;
                objParm[24].Value = p_objInfo.m_strLayerDistance;
                objParm[25].Value = p_objInfo.m_strReportType;
                objParm[26].Value = p_objInfo.m_strRequestReportID;
                objParm[27].Value = p_objInfo.m_strOrderID;
                objParm[28].Value = p_objInfo.m_strAduitDoctorID;
                objParm[29].Value = p_objInfo.m_POSITIVE_INT;
                objParm[30].Value = p_objInfo.m_strOPRDOCTORID_CHR;
                objParm[31].Value = p_objInfo.m_strOPRDOCTORNAME_CHR;
                objParm[32].Value = p_objInfo.m_intEXAMPLEDOC_INT;
                objParm[33].Value = p_objInfo.m_strAduitDoctorName;
                objParm[34].Value = p_objInfo.m_dtAduitDate;
                objParm[35].Value = p_objInfo.m_strPicLayout;
                objParm[36].Value = p_objInfo.m_strIMAGING_SEQ_CHR;
                objParm[37].Value = p_objInfo.m_strCTNO;
                objParm[38].Value = p_objInfo.m_intSubReportType;
                objParm[39].Value = p_objInfo.m_strReportID;
                long lngEffectRows = -1;
                // This update's result is replaced by the booking-order update's result two
                // statements later, and that later result is what the method returns.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);

                //修改申请单部位信息
                strSQL = @"update t_opr_pacs_booking_order set part_vchr = ? where ORDER_ID_CHR = ?";
                objHRPServ.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_objInfo.m_strExamineName;
                objParm[1].Value = p_objInfo.m_strOrderID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);


                // Any non-zero sub-report type is treated as a bone-age report and gets its score
                // row updated or created.
                if (p_objInfo.m_intSubReportType == 0)
                {
                    //非骨龄报告
                }
                else
                {
                    long lngAffectedRows = -1;
                    long lngRowNos = 0;
                    System.Data.DataTable dtbResult = new DataTable();
                    strSQL = @"select a.reportid  from t_opr_pacs_boneagereport a where a.reportid =?";
                    objHRPServ.CreateDatabaseParameter(1, out objParm);
                    objParm[0].Value = p_objInfo.m_strReportID;
                    // Only Rows.Count is tested. The table starts as a new empty DataTable, but
                    // the out parameter replaces it with whatever the service returns.
                    lngRowNos = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objParm);
                    if (dtbResult.Rows.Count > 0)
                    {
                        strSQL = @"update t_opr_pacs_boneagereport a 
                                   set a.level01_int=?,a.level02_int=?,a.level03_int=?,a.level04_int=?,a.level05_int=?,a.level06_int=?,a.level07_int=?,a.level08_int=?,a.level09_int=?,a.level10_int=?,a.level11_int=?,a.level12_int=?,a.level13_int=?,a.level14_int=?,
                                   a.score01_int=?, a.score02_int=?, a.score03_int=?, a.score04_int=?, a.score05_int=?, a.score06_int=?, a.score07_int=?, a.score08_int=?, a.score09_int=?, a.score10_int=?, a.score11_int=?, a.score12_int=?, a.score13_int=?, a.score14_int=?,a.totalscore_int=?
                                   where a.reportid =?";
                        objParm = null;
                        objHRPServ.CreateDatabaseParameter(30, out objParm);
                        objParm[0].Value = p_objInfo.m_intLevel01;
                        objParm[1].Value = p_objInfo.m_intLevel02;
                        objParm[2].Value = p_objInfo.m_intLevel03;
                        objParm[3].Value = p_objInfo.m_intLevel04;
                        objParm[4].Value = p_objInfo.m_intLevel05;
                        objParm[5].Value = p_objInfo.m_intLevel06;
                        objParm[6].Value = p_objInfo.m_intLevel07;
                        objParm[7].Value = p_objInfo.m_intLevel08;
                        objParm[8].Value = p_objInfo.m_intLevel09;
                        objParm[9].Value = p_objInfo.m_intLevel10;
                        objParm[10].Value = p_objInfo.m_intLevel11;
                        objParm[11].Value = p_objInfo.m_intLevel12;
                        objParm[12].Value = p_objInfo.m_intLevel13;
                        objParm[13].Value = p_objInfo.m_intLevel14;
                        objParm[14].Value = p_objInfo.m_intScore01;
                        objParm[15].Value = p_objInfo.m_intScore02;
                        objParm[16].Value = p_objInfo.m_intScore03;
                        objParm[17].Value = p_objInfo.m_intScore04;
                        objParm[18].Value = p_objInfo.m_intScore05;
                        objParm[19].Value = p_objInfo.m_intScore06;
                        objParm[20].Value = p_objInfo.m_intScore07;
                        objParm[21].Value = p_objInfo.m_intScore08;
                        objParm[22].Value = p_objInfo.m_intScore09;
                        objParm[23].Value = p_objInfo.m_intScore10;
                        objParm[24].Value = p_objInfo.m_intScore11;
                        objParm[25].Value = p_objInfo.m_intScore12;
                        objParm[26].Value = p_objInfo.m_intScore13;
                        objParm[27].Value = p_objInfo.m_intScore14;
                        objParm[28].Value = p_objInfo.m_intTotalScore;
                        objParm[29].Value = p_objInfo.m_strReportID;
                        lngRowNos = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParm);
                    }
                    else
                    {
                        // A missing bone-age row is inserted with all 14 levels, 14 scores and the
                        // total, keyed by the existing report ID.
                        strSQL = @"insert into t_opr_pacs_boneagereport(reportid,level01_int,level02_int,level03_int,level04_int,level05_int,level06_int,level07_int,level08_int,level09_int,level10_int,level11_int,level12_int,level13_int,level14_int,
                            score01_int,score02_int,score03_int,score04_int,score05_int,score06_int,score07_int,score08_int,score09_int,score10_int,score11_int,score12_int,score13_int,score14_int,totalscore_int)
                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        objParm = null;
                        objHRPServ.CreateDatabaseParameter(30, out objParm);
                        objParm[0].Value = p_objInfo.m_strReportID;
                        objParm[1].Value = p_objInfo.m_intLevel01;
                        objParm[2].Value = p_objInfo.m_intLevel02;
                        objParm[3].Value = p_objInfo.m_intLevel03;
                        objParm[4].Value = p_objInfo.m_intLevel04;
                        objParm[5].Value = p_objInfo.m_intLevel05;
                        objParm[6].Value = p_objInfo.m_intLevel06;
                        objParm[7].Value = p_objInfo.m_intLevel07;
                        objParm[8].Value = p_objInfo.m_intLevel08;
                        objParm[9].Value = p_objInfo.m_intLevel09;
                        objParm[10].Value = p_objInfo.m_intLevel10;
                        objParm[11].Value = p_objInfo.m_intLevel11;
                        objParm[12].Value = p_objInfo.m_intLevel12;
                        objParm[13].Value = p_objInfo.m_intLevel13;
                        objParm[14].Value = p_objInfo.m_intLevel14;
                        objParm[15].Value = p_objInfo.m_intScore01;
                        objParm[16].Value = p_objInfo.m_intScore02;
                        objParm[17].Value = p_objInfo.m_intScore03;
                        objParm[18].Value = p_objInfo.m_intScore04;
                        objParm[19].Value = p_objInfo.m_intScore05;
                        objParm[20].Value = p_objInfo.m_intScore06;
                        objParm[21].Value = p_objInfo.m_intScore07;
                        objParm[22].Value = p_objInfo.m_intScore08;
                        objParm[23].Value = p_objInfo.m_intScore09;
                        objParm[24].Value = p_objInfo.m_intScore10;
                        objParm[25].Value = p_objInfo.m_intScore11;
                        objParm[26].Value = p_objInfo.m_intScore12;
                        objParm[27].Value = p_objInfo.m_intScore13;
                        objParm[28].Value = p_objInfo.m_intScore14;
                        objParm[29].Value = p_objInfo.m_intTotalScore;
                        lngRowNos = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParm);
                    }
                }
            }
            catch (Exception objError)
            {
                // The error is logged and the method returns whatever lngRes last held.
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }


        /// <summary>
        /// 删除影像报告中的图象
        /// </summary>
        /// <param name="p_strReportID"></param>
        /// <param name="p_strPictureID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteImage(string p_strReportID, string p_strPictureID)
        {
            // Deletes one picture of one report, matched on both IDs after trimming, so padded
            // input still matches the stored keys. A null ID throws inside the try, which is
            // logged and returns 0. IDs that match no row delete nothing.
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                string strSQL = @"delete from imagereport_picture 
								where reportid = ? and pictureid = ?";
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_strReportID.Trim();
                objParm[1].Value = p_strPictureID.Trim();
                long lngEffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            finally
            {
                objHRPServ.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 发送影像至报告
        /// </summary>
        /// <param name="p_strReportID">报告单ID</param>
        /// <param name="p_bytImage">图片数据</param>
        /// <param name="p_intPictureFlag">图片类型</param>
        /// <param name="p_objReportPic">报告图片VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSendImageToReport(string p_strReportID,byte[] p_bytImage ,int p_intPictureFlag
                                                    ,out clsImageReportPicture p_objReportPic,string p_strHjalririaID)
        {
            // Stores raw image bytes as a new picture of a report and returns a picture VO holding
            // the decoded image. A null byte array returns 0 and leaves p_objReportPic null. The
            // picture ID comes from m_strGetNewID on ImageReport_Picture.PictureID with length
            // argument 7, and IndexNO comes from intGetNewNumericID; both are generated before the
            // insert. picdata receives the original bytes, while m_objImage holds the converted
            // image for the caller.
            long lngRes = 0;
            p_objReportPic = null;
            try
            {
                if (p_bytImage != null)
                {
                    p_objReportPic = new clsImageReportPicture();
                    clsHRPTableService objHRPServ = new clsHRPTableService();
                    // The ID is trimmed so the empty-string check below and the stored key are not
                    // affected by padding.
                    p_objReportPic.m_strPictureID = objHRPServ.m_strGetNewID("ImageReport_Picture", "PictureID", 7).Trim();
                    p_objReportPic.m_intIndexNO = objHRPServ.intGetNewNumericID("IndexNO", "ImageReport_Picture");
                    p_objReportPic.m_strReportID = p_strReportID;
                    p_objReportPic.m_intPictureFlag = p_intPictureFlag;
                    // The insert runs only when a non-empty picture ID came back. Otherwise the VO
                    // is still returned, with its IDs filled, and the result is 0.
                    if (p_objReportPic.m_intIndexNO.ToString() != "" && p_objReportPic.m_strPictureID != "")
                    {
                        // The bytes are converted before the insert. If they cannot be decoded as
                        // an image, the exception skips the insert, is logged, and the method
                        // returns 0 with a partly filled VO.
                        p_objReportPic.m_objImage = clsCommon.m_mthConvertByte2Image(p_bytImage);
                        IDataParameter[] objParm = null;
                        objHRPServ.CreateDatabaseParameter(6, out objParm);
                        objParm[0].Value = p_objReportPic.m_strPictureID;
                        objParm[1].Value = p_objReportPic.m_strReportID;
                        objParm[2].Value = p_objReportPic.m_intIndexNO;
                        objParm[3].Value = p_bytImage;
                        objParm[4].Value = p_intPictureFlag;
                        objParm[5].Value = p_strHjalririaID;
                        long lngEffectRows = 0;
                        // Uses the shared six-column statement. The result of this insert is the
                        // method's return value.
                        lngRes = objHRPServ.lngExecuteParameterSQL(c_strSendImageToReportSQL, out lngEffectRows, objParm);
                    }
                }
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存影像
        /// </summary>
        /// <param name="p_objReportPic"></param>
        /// <param name="strPictureID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthSaveImage(clsImageReportPicture p_objReportPic, out string strPictureID,string p_strHjalririaID)
        {
            // Uses the same insert as m_lngSendImageToReport but takes a prepared picture VO. The
            // m_objImage null test decides whether anything is saved, yet the bytes written to
            // picdata come from m_objByteArr, so callers must fill both. m_strReportID and
            // m_intPictureFlag are read from the VO. strPictureID is set as soon as an ID is
            // generated, even if the insert later fails or throws.
            strPictureID = "";
            long lngRes = 0;
            try
            {
                if (p_objReportPic.m_objImage != null)
                {

                    clsHRPTableService objHRPServ = new clsHRPTableService();
                    // New IDs are always generated here, so any PictureID or IndexNO already in
                    // the VO is replaced and written back into the caller's object.
                    p_objReportPic.m_strPictureID = objHRPServ.m_strGetNewID("ImageReport_Picture", "PictureID", 7).Trim();
                    strPictureID = p_objReportPic.m_strPictureID;
                    p_objReportPic.m_intIndexNO = objHRPServ.intGetNewNumericID("IndexNO", "ImageReport_Picture");
                    // Requires a non-empty picture ID before inserting. Without one, the method
                    // returns 0 and strPictureID is empty.
                    if (p_objReportPic.m_intIndexNO.ToString() != "" && p_objReportPic.m_strPictureID != "")
                    {
                        IDataParameter[] objParm = null;
                        objHRPServ.CreateDatabaseParameter(6, out objParm);
                        objParm[0].Value = p_objReportPic.m_strPictureID;
                        objParm[1].Value = p_objReportPic.m_strReportID;
                        objParm[2].Value = p_objReportPic.m_intIndexNO;
                        objParm[3].Value = p_objReportPic.m_objByteArr;
                        objParm[4].Value = p_objReportPic.m_intPictureFlag;
                        objParm[5].Value = p_strHjalririaID;
                        long lngEffectRows = 0;
                        lngRes = objHRPServ.lngExecuteParameterSQL(c_strSendImageToReportSQL, out lngEffectRows, objParm);
                    }
                }
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            return lngRes;
        }

        /// <summary>
        /// 发送影像至报告
        /// </summary>
        /// <param name="p_strReportID">报告单ID</param>
        /// <param name="p_strImageFilePath">图片绝对路径</param>
        /// <param name="p_intPictureFlag">图片类型</param>
        /// <param name="p_objReportPic">报告图片VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSendImageToReport(string p_strReportID, string p_strImageFilePath, int p_intPictureFlag
                                                      ,out clsImageReportPicture p_objReportPic,string p_strHjalririaID)
        {
            // Reads a whole image file into memory and passes the bytes to the byte-array
            // overload, which does the storing. A missing or unreadable file throws inside the
            // try, which is logged and returns 0 with p_objReportPic null.
            FileInfo fis = null;

            long lngRes = 0;
            p_objReportPic = null;
            try
            {
                // FileInfo.Length is read first, so a path that does not exist fails there with
                // FileNotFoundException before any stream is opened.
                fis = new FileInfo(p_strImageFilePath);
                //读取的文件大小，考虑到了多种文件类型，采用bit[]方式
                int FileSize = (int)fis.Length;
                //文件读取的引用类
                BinaryReader br = new BinaryReader(fis.OpenRead());
                // ReadBytes reads up to FileSize bytes. The length is cast to int, so the file
                // must be smaller than about 2 GB for the size to stay positive.
                byte[] b = br.ReadBytes(FileSize);
                br.Close();
                //文件读取完了，以下开始将文件写入数据库

                lngRes = m_lngSendImageToReport(p_strReportID, b, p_intPictureFlag, out p_objReportPic, p_strHjalririaID);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }

            return lngRes;
        }

        //提取影像检查数据
        [AutoComplete]
        public long m_lngFindImegReportList(IPrincipal p_objPrincipal, string p_strSql, out clsImageReportInfo[] p_objResultArr)
        {
            // Starts as an empty array so callers receive a non-null result when the privilege
            // check fails or no rows match.
            p_objResultArr = new clsImageReportInfo[0];

            //设定进行身分认证及构造CALLCONTEXT物件
            long lngRes = 0;
            // The base-class privilege check runs before any query. A negative result returns -1
            // at once, with the empty array already set.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                     "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc",
                     "m_lngFindImegReportList");
            
            if (lngRes < 0)
            {
                return -1;
            }
            //根据传入的参数组织SQL语句
            string strSQL = p_strSql;
            try
            {
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // Executes p_strSql exactly as passed. The result must expose the columns
                // ReportID, RequestOfficeID, RequestOfficeName, REPORTDATE, ReportDoctorID,
                // ReportDoctorName, REPORTTYPE, POSITIVE_INT, OPRDOCTORID_CHR, OPRDOCTORNAME_CHR
                // and TYPENAME. If one is missing, the row indexer throws, the error is logged,
                // and the array keeps the objects built so far with nulls in the remaining slots.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out dtbResult);
                // Disposed as soon as the query returns, because the mapping below works only on
                // the in-memory table.
                objHRPServ.Dispose();

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsImageReportInfo[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsImageReportInfo();
                        p_objResultArr[i].m_strReportID = dtbResult.Rows[i]["ReportID"].ToString().Trim();
                        p_objResultArr[i].m_strRequestOfficeID = dtbResult.Rows[i]["RequestOfficeID"].ToString().Trim();
                        p_objResultArr[i].m_strRequestOfficeName = dtbResult.Rows[i]["RequestOfficeName"].ToString().Trim();
                        DateTime.TryParse(dtbResult.Rows[i]["REPORTDATE"].ToString().Trim(), out p_objResultArr[i].m_dtReportDate);
                        p_objResultArr[i].m_strReportDoctorID = dtbResult.Rows[i]["ReportDoctorID"].ToString().Trim();
                        p_objResultArr[i].m_strReportDoctorName = dtbResult.Rows[i]["ReportDoctorName"].ToString().Trim();
                        p_objResultArr[i].m_strReportType = dtbResult.Rows[i]["REPORTTYPE"].ToString().Trim();
                        // Only the texts "0" and "1" are converted. A null, "2" or any other value
                        // leaves m_POSITIVE_INT at the object's initial value instead of throwing.
                        if (dtbResult.Rows[i]["POSITIVE_INT"].ToString().Trim() == "0" || dtbResult.Rows[i]["POSITIVE_INT"].ToString().Trim() == "1")
                        {
                            p_objResultArr[i].m_POSITIVE_INT = System.Convert.ToInt32(dtbResult.Rows[i]["POSITIVE_INT"].ToString().Trim());
                        }
                        p_objResultArr[i].m_strOPRDOCTORID_CHR = dtbResult.Rows[i]["OPRDOCTORID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strOPRDOCTORNAME_CHR = dtbResult.Rows[i]["OPRDOCTORNAME_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strReportType = dtbResult.Rows[i]["REPORTTYPE"].ToString().Trim();
                        // The TYPENAME column from the caller's query is carried back in
                        // m_strLayerDistance, so readers of this list must look for that text
                        // there.
                        p_objResultArr[i].m_strLayerDistance = dtbResult.Rows[i]["TYPENAME"].ToString().Trim();
                        
                    }
                }
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objEx);
            }

            return lngRes;
        }
        #region 2012-11-22
        /// <summary>
        /// 更新影像报告状态为3
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strREPORTID"></param>
        /// <param name="p_status"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateStatusThree(IPrincipal p_objPrincipal, string p_strREPORTID,string p_status)
        {
            // Sets status to whatever text p_status holds for one report. The where clause trims
            // the stored reportid, so padded keys in the table still match, but p_strREPORTID
            // itself is not trimmed and must be passed without padding.
            long lngRes = 0;
            string strSQL = @"update  imagereport a 
									set  a.status = ?
								where  trim(a.reportid) = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_status;
                objParm[1].Value = p_strREPORTID;
                long lngEffectRows = -1;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }


        #region 重取影像报告时使用,同时保存另外一张影像报告信息
        /// <summary>
        /// 保存影像报告的基本信息
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngReuseImageReport
            (IPrincipal p_objPrincipal, out string p_strReportIDNew, clsImageReportInfo p_objInfo, out string p_strOrderIDNew, string p_strOrderID, string p_strMODIFY_DAT, out string p_strMODIFY_DATNew, string p_strHjalririaID)
        {
            // Creates a second report on a copy of an existing booking order. It loads the booking
            // order by ID and modify date, inserts a copy under a new booking ID, points p_objInfo
            // at the copy, creates the report through m_mthAddReportInfo, and moves technician
            // sign-off rows from the old order to the new one. The outputs stay empty and the
            // lookup's code is returned when the original booking order is not found.
            p_strReportIDNew = "";
            p_strOrderIDNew = "";
            p_strMODIFY_DATNew = "";
            long lngRes = -1;
            string strSQL = string.Empty;
            clsPACS_PbulicQuerySvc objClsOne = new clsPACS_PbulicQuerySvc();
            System.Data.DataTable dtbResult = new System.Data.DataTable();
            clsPacsBookingOrder objClsTwo = null;
            // Both the order ID and its modify date are passed to the lookup. The copy goes ahead
            // only when the call returns a positive code and a non-null booking VO.
            lngRes = objClsOne.m_lngGetVOFromORDER_ID_CHR(p_strOrderID, p_strMODIFY_DAT, out objClsTwo, p_strHjalririaID);
            if (lngRes > 0 && objClsTwo != null)
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                clsPacsPbulicModfiySvc objClsThree = new clsPacsPbulicModfiySvc();
                // The new booking ID is written into the loaded VO, so every later field copy
                // carries the new key. This call's return code is replaced by the insert result.
                lngRes = objClsThree.m_lngGetBookingID(out objClsTwo.m_strORDER_ID_CHR);
                p_strOrderIDNew = objClsTwo.m_strORDER_ID_CHR;
                // The returned modify date is text at whole-second precision, while the row
                // receives a separate DateTime.Now at position 1. The two values can differ by a
                // fraction of a second.
                objClsTwo.m_strMODIFY_DAT = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                p_strMODIFY_DATNew = objClsTwo.m_strMODIFY_DAT;
                // Copies 33 booking-order columns. Every value except the new ID, the modify time
                // and hjalririaid_chr is taken from the loaded VO, including pstatus_int and the
                // application link.
                strSQL = @"insert into t_opr_pacs_booking_order
  (order_id_chr,
   modify_dat,
   category_id_chr,
   part_id_chr,
   seq_order_int,
   patient_id_chr,
   patient_no_chr,
   dept_id_chr,
   check_date_dat,
   check_flag_int,
   remark_vchr,
   pstatus_int,
   app_order_id_chr,
   app_order_flag_int,
   order_no_vchr,
   operator_id_chr,
   dept_name_vchr,
   patient_name_vchr,
   doctor_id_chr,
   doctor_name_vchr,
   inpatient_no_chr,
   sex_chr,
   bedno_chr,
   age_chr,
   studyuid,
   machine_id,
   clinicdianose_vchr,
   exposal_times,
   scheprostepid_chr,
   part_vchr,
   techdoctor_id_chr,
   techdoctor_name_vchr,hjalririaid_chr)
							VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(33, out objParm);
                objParm[0].Value = objClsTwo.m_strORDER_ID_CHR;
                objParm[1].Value = System.DateTime.Now;
                objParm[2].Value = objClsTwo.m_strCATEGORY_ID_CHR;
                objParm[3].Value = objClsTwo.m_strPART_ID_CHR;
                objParm[4].Value = objClsTwo.m_intSEQ_ORDER_INT;
                objParm[5].Value = objClsTwo.m_strPATIENT_ID_CHR;
                objParm[6].Value = objClsTwo.m_strPATIENT_NO_CHR;
                objParm[7].Value =objClsTwo.m_strDEPT_ID_CHR;
                // A null check-date string converts to DateTime.MinValue, but unparsable text
                // throws FormatException. There is no try block in this method, so the exception
                // leaves it, and AutoComplete aborts the transaction.
                objParm[8].Value =System.Convert.ToDateTime(objClsTwo.m_strCHECK_DATE_DAT);
                objParm[9].Value = objClsTwo.m_intCHECK_FLAG_INT;
                objParm[10].Value = objClsTwo.m_strREMARK_VCHR;
                objParm[11].Value = objClsTwo.m_intPSTATUS_INT;
                objParm[12].Value = objClsTwo.m_strAPP_ORDER_ID_CHR;
                objParm[13].Value = objClsTwo.m_intAPP_ORDER_FLAG_INT;
                objParm[14].Value = objClsTwo.m_strORDER_NO_VCHR;
                objParm[15].Value = objClsTwo.m_strOPERATOR_ID_CHR;
                objParm[16].Value = objClsTwo.m_strDEPT_NAME_VCHR;
                objParm[17].Value = objClsTwo.m_strPATIENT_NAME_VCHR;
                objParm[18].Value = objClsTwo.m_strDOCTOR_ID_CHR;
                objParm[19].Value = objClsTwo.m_strDOCTOR_NAME_VCHR;
                objParm[20].Value = objClsTwo.m_strINPATIENT_NO_CHR;
                objParm[21].Value = objClsTwo.m_strSEX_CHR;
                objParm[22].Value = objClsTwo.m_strBEDNO_CHR;
                objParm[23].Value = objClsTwo.m_strAGE_CHR;
                objParm[24].Value = objClsTwo.m_strStudyUID;
                objParm[25].Value = objClsTwo.m_strMACHINE_ID;
                objParm[26].Value = objClsTwo.m_strCLINICDIANOSE_VCHR;
                objParm[27].Value = objClsTwo.m_intEXPOSAL_TIMES; 
                objParm[28].Value = objClsTwo.m_strScheprostepId_CHR;
                objParm[29].Value = objClsTwo.m_strPartName;
                objParm[30].Value = objClsTwo.m_strTechDoctorID;
                objParm[31].Value = objClsTwo.m_strTechDoctorName;
                objParm[32].Value = p_strHjalririaID;

                long lngEffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
                // The report is created only after the booking copy is inserted, so the new report
                // always refers to an order that already exists in this transaction.
                if (lngRes > 0)
                {
                    p_objInfo.m_strOrderID = objClsTwo.m_strORDER_ID_CHR;
                    // m_mthAddReportInfo also writes the new report ID onto the copied booking
                    // order. Its result becomes this method's return value and fills
                    // p_strReportIDNew.
                    lngRes = m_mthAddReportInfo(p_objInfo, out p_strReportIDNew, p_strHjalririaID);
                    // Technician sign-off rows move to the new order, so the old order no longer
                    // has them. The result of this update is not kept.
                    strSQL = @"update t_ris_techniciansign set order_id_chr = ? where order_id_chr = ?";
                    objHRPServ.CreateDatabaseParameter(2, out objParm);
                    objParm[0].Value = p_strOrderIDNew;
                    objParm[1].Value = p_strOrderID;
                    objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
                }
            }
            return lngRes;
        }
        #endregion

        #region 更新打印状态值
        /// <summary>
        /// 316 工作站打印后按当前医院调用
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePrintStatus(string p_strREPORTID, int p_status, string p_strHjalririaID)
        {
            // Forwards to the two-argument overload. p_strHjalririaID is not passed on, so the
            // update matches on the report ID alone.
            return m_lngUpdatePrintStatus(p_strREPORTID, p_status);
        }

        /// <summary>
        /// Writes p_status into isprinted_int for one report. The reportid comparison is exact
        /// here, without the trim that m_lngUpdateStatusThree applies, so the stored key and the
        /// argument must match character for character.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePrintStatus(string p_strREPORTID, int p_status)
        {
            long lngRes = 0;
            string strSQL = @"update  imagereport a 
									set  a.isprinted_int = ?
								where  a.reportid = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParm = null;
                objHRPServ.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_status;
                objParm[1].Value = p_strREPORTID;
                long lngEffectRows = -1;

                // The service's result code is returned as is; the affected row count in
                // lngEffectRows is not checked.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objParm);
            }
            catch (Exception objError)
            {
                clsLogText objLogText = new clsLogText();
                bool objLogRes = objLogText.LogError(objError);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }
        #endregion
        #endregion
    }
}
