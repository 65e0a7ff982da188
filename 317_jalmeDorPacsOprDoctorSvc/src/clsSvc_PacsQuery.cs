/*
 * Runs read-only database queries for a PACS doctor workstation and returns the rows or single
 * values through out parameters, together with a long result code. The queries cover window
 * presets, technician names, image thumbnails, booking and report records, DICOM series and
 * archive records, system parameters, upload status and department computers. Most methods either
 * create their own clsHRPTableService, bind values by position to the "?" marks and dispose it in
 * finally, or pass the SQL and values to clsParameterSqlTool.s_lngQuery. Several methods insert
 * optional clauses into the SQL with String.Format, so the values must be added in exactly the
 * order their marks appear in the finished text. Queries on the image tables (patients, studies,
 * series, images and images_archive) set m_bytSetOtherDSN to 1 first, and the other queries use
 * the default source. No state is kept between calls, and exceptions are logged and turned into a
 * return code instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.ValueObject;
using System.Text;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
    /// <summary>
    /// Pacs基本查询服务
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_PacsQuery : clsMiddleTierBase
    {
        /// <summary>
        /// 获取窗宽窗位
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPacsWinWidth(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Returns the preset names and widths for one hjalriria. Instances are pooled by COM+,
            // so every method keeps its state in locals. With AutoComplete, COM+ votes to commit
            // when a method returns normally, and the query exceptions here are caught and logged
            // rather than rethrown. On an exception this method returns 0 and the table may stay
            // null.
            long lngRes = 0;
            // The out table is set before anything can fail, so it has a value on every path,
            // including when the service constructor throws.
            p_dtbResult = null;

            // The single mark takes the hjalriria ID. The query has no ORDER BY, so the presets
            // come back in whatever order the database returns them.
            string strSql = @"select t.name_vchr, t.width_vchr from t_bse_pacs_winwidth t where t.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                // The count passed here must equal the number of "?" marks in strSql, because
                // values are matched to marks by position and not by name.
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                // The return code comes straight from the table service and is passed back to the
                // caller unchanged.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                // The whole exception is logged and swallowed, so the caller sees only lngRes,
                // which is still 0 if the failure happened before the query returned.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // The service is null only when its constructor threw. Otherwise it is disposed on
                // every path, including after a logged exception.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 查询当前报告单的实际技师
        /// </summary>
        /// <param name="p_stReportID"></param>
        /// <param name="p_strTechnician"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTechnicianName(string p_stReportID, out string p_strTechnician, string p_strHjalririaID)
        {
            // Both tables must carry the same hjalriria ID and order. The first "?" is the report
            // ID and the second is the hjalriria ID, so the values below are bound in that order.
            string strSql = @"select t1.technicianname_chr
                                from t_ris_techniciansign t1, imagereport t2
                               where t1.order_id_chr = t2.order_id_chr
                                 and t2.reportid = ?
                                 and t1.hjalririaid_chr = t2.hjalririaid_chr
                                 and t1.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;

            long lngRes = 0;
            // Starts as an empty string rather than null so that Contains and += work from the
            // first row, and so the caller gets an empty string when nothing matches or the query
            // fails.
            p_strTechnician = "";
            try
            {
                objHRPSvc = new clsHRPTableService();
                // Two values in mark order: report ID first, then hjalriria ID.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_stReportID;
                objParams[1].Value = p_strHjalririaID;

                DataTable dtbTemp = null;
                // One report can have several signing rows through its order, which is why the
                // result is built up as a list.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbTemp, objParams);
                // Rows are read only when the result code is positive. Otherwise p_strTechnician
                // stays empty and the code is returned as it is.
                if (lngRes > 0)
                {
                    String strTechnician = null;
                    // Names are joined with commas, and a name already found in the text built so
                    // far is skipped. For example, rows AB, AB, CD build "AB,CD," before the
                    // trailing comma is cut.
                    foreach (DataRow dr in dtbTemp.Rows)
                    {
                        // Column 0 is the only selected column. A database null turns into an
                        // empty string here, which Contains always finds, so that row is skipped.
                        strTechnician = dr[0].ToString();
                        if (p_strTechnician.Contains(strTechnician))
                        {
                            continue;
                        }
                        p_strTechnician += strTechnician + ",";
                    }
                    // Removes the one trailing separator the loop leaves behind. If every row was
                    // skipped, the string is still empty and nothing is removed.
                    if (p_strTechnician.EndsWith(","))
                    {
                        p_strTechnician = p_strTechnician.Remove(p_strTechnician.Length - 1);
                    }

                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取缩略图
        /// </summary>
        /// <param name="p_strSerialsID">系列号</param>
        /// <param name="p_strCategory">检查类别</param>
        /// <param name="p_strPatientID">病人id</param>
        /// <param name="p_strImageNumber">图像号</param>
        /// <param name="p_blnWithImage">是否返回图像</param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPacsThumbnail(
            string p_strSerialsID,
            string p_strCategory,
            string p_strPatientID,
            string p_strImageNumber,
            decimal[] p_decUIDArr,
            bool p_blnWithImage,
            out DataTable p_dtbResult,
            string p_strHjalririaID)
        {
            long lngRes = 0;
            // Assigned before the SQL is built, so the out table is null if building or querying
            // throws.
            p_dtbResult = null;

            // {0} receives the optional image column and {1} the optional filter clauses. The
            // inserted column text ends with a comma because d.printstatus follows it. Only images
            // with status 1 are returned, and all four tables must share the hjalriria ID. The
            // hjalriria "?" is the last placeholder, so its value must be the last parameter bound.
            string strSql =
                @"select d.imagedisk,
                                       a.patientid,
                                       b.studyuid,
                                       b.studydate,
                                       b.studytime,
                                       c.seriesuid,
                                       c.modality,
                                       d.instanceuid,
                                       {0}
                                       d.printstatus,
                                       to_number(d.imagenumber) as imagenumber
                                  from patients a, series c, studies b, images d
                                 where a.patientid = b.patientid
                                   and b.studyuid = c.studyuid
                                   and c.seriesuid = d.seriesuid
                                   {1}
                                   and d.status = 1
                                   and a.hjalririaid_chr = b.hjalririaid_chr
                                   and b.hjalririaid_chr = c.hjalririaid_chr
                                   and c.hjalririaid_chr = d.hjalririaid_chr
                                   and a.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;

            try
            {
                #region autonumber

                // Template for the UID filter. The brackets keep the OR chain grouped, so it
                // cannot loosen the AND conditions around it.
                String strAutoNumber = @" and ([autonumber]) ";
                // A null or empty array means there is no UID filter at all.
                if (p_decUIDArr != null && p_decUIDArr.Length > 0)
                {
                    StringBuilder sbTemp = new StringBuilder();
                    foreach (Decimal decUID in p_decUIDArr)
                    {
                        // Zero entries are ignored, so an array holding only zeros also ends with
                        // no UID clause.
                        if (decUID == 0)
                        {
                            continue;
                        }
                        // The first UID kept has no leading "or". For example, {0, 5, 7} gives "
                        // and (d.numberuid = 5 or d.numberuid = 7 ) " after the replace below.
                        if (sbTemp.Length <= 0)
                        {
                            // UIDs are written into the SQL text as numbers instead of being
                            // bound, so they add no entry to lstSqlParam and no "?" mark.
                            sbTemp.Append(String.Format("d.numberuid = {0} ", decUID));
                        }
                        else
                        {
                            sbTemp.Append(String.Format("or d.numberuid = {0} ", decUID));
                        }

                    }
                    // If every UID was zero, the builder is empty and the clause becomes an empty
                    // string instead of an empty "and ()".
                    strAutoNumber = sbTemp.Length > 0 ? strAutoNumber.Replace("[autonumber]", sbTemp.ToString()) : "";
                }
                else
                {
                    strAutoNumber = "";
                }

                #endregion

                #region 非autonumber
                // With p_blnWithImage false, {0} is filled with nothing, and the column list goes
                // straight from d.instanceuid to d.printstatus, leaving out the small image data.
                String strImages = "";
                if (p_blnWithImage)
                {
                    strImages = "d.smallimage,";
                }

                StringBuilder sbSql = new StringBuilder();
                // Holds the values for the optional "?" clauses in the order they are appended.
                // The hjalriria ID is added after all of them.
                List<String> lstSqlParam = new List<string>();

                // The UID clause goes first in sbSql. Because it has no marks, it does not move
                // any parameter position.
                sbSql.Append(strAutoNumber);

                // Whitespace-only strings count as absent, so "  " adds no patient filter and
                // binds no value.
                if (!String.IsNullOrWhiteSpace(p_strPatientID))
                {
                    sbSql.Append(" and a.patientid = ? ");
                    lstSqlParam.Add(p_strPatientID);
                }
                if (!String.IsNullOrWhiteSpace(p_strCategory))
                {
                    sbSql.Append(" and c.modality = ? ");
                    lstSqlParam.Add(p_strCategory);
                }
                if (!String.IsNullOrWhiteSpace(p_strSerialsID))
                {
                    sbSql.Append(" and c.seriesuid = ? ");
                    lstSqlParam.Add(p_strSerialsID);
                }
                if (!String.IsNullOrWhiteSpace(p_strImageNumber))
                {
                    // The bound text is compared with the raw imagenumber column, while the select
                    // list returns that column through to_number.
                    sbSql.Append(" and d.imagenumber = ? ");
                    lstSqlParam.Add(p_strImageNumber);
                }
                // Added last because the hjalriria placeholder comes after the {1} insertion point
                // in the query.
                lstSqlParam.Add(p_strHjalririaID);
                #endregion

                // Both slots are filled in one call. When no filter applies, sbSql is empty and
                // the WHERE clause keeps only the joins, the status test and the hjalriria checks.
                strSql = String.Format(strSql, strImages, sbSql.ToString());

                objHRPSvc = new clsHRPTableService();
                // The same setting that s_lngQueryPacsArchive uses, because this query reads the
                // same image tables. It is set before the parameters are created.
                objHRPSvc.m_bytSetOtherDSN = 1;
                // With no optional filters the count is 1, for the hjalriria ID. With patient and
                // modality set it is 3, bound in the order patient, modality, hjalriria.
                objHRPSvc.CreateDatabaseParameter(lstSqlParam.Count, out objParams);
                for (int iIndex = 0; iIndex < lstSqlParam.Count; iIndex++)
                {
                    // Values are bound as they stand in the list, with no explicit DbType set,
                    // unlike the record query below.
                    objParams[iIndex].Value = lstSqlParam[iIndex];
                }

                // The query has no ORDER BY, so callers get the images in database order. The
                // numeric imagenumber column is there for sorting afterwards.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 记录查询
        /// </summary>
        /// <param name="p_objPatInfo"></param>
        /// <param name="p_blnIsCheckDate"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPacsRptRecord(clsPatientInfoQuery p_objPatInfo, Boolean p_blnIsCheckDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Starts at -1, unlike the methods above, so a failure before the query returns is
            // reported as -1 and not as 0.
            long lngRes = -1;
            StringBuilder sbSql = null;
            List<object> objList = null;
            List<DbType> objSqlTypeList = null;
            p_dtbResult = null;

            // The (+) outer joins keep bookings that have no report or no category row; their
            // report and category columns are then null. nvl(..., 99) turns such nulls into 99 so
            // each decode falls through to its default label. The two nvl chains let the
            // technician and operator name columns each fall back to the other when one is
            // missing. rowindex numbers rows in the same order as the final ORDER BY. Rows whose
            // pstatus_int is -1 are excluded, and so are rows where it is null, because a
            // comparison with null is never true. The hjalriria "?" comes before {0}, which is why
            // the hjalriria ID is bound first.
            string strSql = @"select row_number() over(order by topbo.check_date_dat) as rowindex,
                                     topbo.order_id_chr,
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
                                     nvl(topbo.techdoctor_name_vchr, nvl(ip.oprdoctorname_chr, topbo.techdoctor_name_vchr)) as techdoctor_name_vchr,
                                     topbo.imageprinted_int, --添加胶片打印状态
                                     topbo.report_type_int, --添加报告类型，0普通，1图文，2图片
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
                                     nvl(ip.oprdoctorname_chr, nvl(topbo.techdoctor_name_vchr, ip.oprdoctorname_chr)) as oprdoctorname_chr,
                                     ip.exampledoc_int,
                                     ip.subreporttype_int,
                                     ip.isprinted_int,
                                     bpcc.category_id_chr,
                                     bpcc.category_name_vchr,
                                     bpcc.order_no_name_vchr,
                                     decode(nvl(ip.status, 99), 0, '保存', 1, '待审', 2, '审核', 3, '作废', 4, '退审', '待写') as Status_Msg,
                                     decode(nvl(topbo.pstatus_int, 99), 0, '删除', 1, '已登记', 2, '已完成', 3, '已拍', '') as PStatue_Msg,
                                     decode(nvl(ip.positive_int, 99), 0, '阴性', 1, '阳性', '') as POSITIVE_Msg,
                                     decode(nvl(ip.isprinted_int, 99), 0, '未打印', 1, '已打印', '未打印') as ISPRINTED_Msg,
                                     decode(nvl(topbo.imageprinted_int, 99), 1, '已打印', (decode(nvl(topbo.report_type_int, 99),  0, '未打印', '无需打印'))) as IMAGEPRINTED_Msg,
                                     decode(nvl(topbo.report_type_int, 99), 0, '普通报告', 1, '图文报告', 2, '图片报告', '') as REPORT_TYPE_Msg
                                from t_opr_pacs_booking_order  topbo,
                                     imagereport               ip,
                                     t_bse_pacs_check_category bpcc
                               where topbo.reportid = ip.reportid(+)
                                 and topbo.category_id_chr = bpcc.category_id_chr(+)
                                 and topbo.hjalririaid_chr = ip.hjalririaid_chr(+)
                                 and topbo.hjalririaid_chr = bpcc.hjalririaid_chr(+)
                                 and topbo.hjalririaid_chr = ?
                                 and topbo.pstatus_int <> -1
                                 {0}
                               order by topbo.check_date_dat";

            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;
            // The two lists run in parallel: the entry at index i of objSqlTypeList gives the
            // DbType for the value at index i of objList.
            objList = new List<object>();
            objSqlTypeList = new List<DbType>();

            // The hjalriria ID is always parameter 0. Each filter below appends its type and value
            // after it, in the same order as its "?" in the appended text. The two lists must stay
            // the same length.
            objSqlTypeList.Add(DbType.String);
            objList.Add(p_strHjalririaID);

            // A null filter object leaves sbSql null, and that later selects the branch that binds
            // only the hjalriria ID.
            if (p_objPatInfo != null)
            {
                sbSql = new StringBuilder();
                if (p_blnIsCheckDate)// 检查日期
                {
                    // BETWEEN includes both ends. The begin date is added before the end date,
                    // matching the two marks from left to right.
                    sbSql.AppendLine("and topbo.check_date_dat between ? and ?");
                    objSqlTypeList.Add(DbType.DateTime);
                    objList.Add(p_objPatInfo.m_dtCheckDateBeg);
                    objSqlTypeList.Add(DbType.DateTime);
                    objList.Add(p_objPatInfo.m_dtCheckDateEnd);
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strDiagnoreNO))
                {
                    // Each LIKE value is wrapped in % on both sides, so a search for 123 matches
                    // any stored number that contains 123 anywhere.
                    sbSql.AppendLine("and topbo.patient_no_chr like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strDiagnoreNO));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strPatientName))
                {
                    sbSql.AppendLine("and upper(topbo.patient_name_vchr) like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strPatientName));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strPatientSex))
                {
                    // Sex is matched exactly, with no wildcards added.
                    sbSql.AppendLine("and topbo.sex_chr = ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(p_objPatInfo.m_strPatientSex);
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strInHjalririaNo))
                {
                    sbSql.AppendLine("and topbo.inpatient_no_chr like ?");
                    objSqlTypeList.Add(DbType.String);
                    // Also a contains-match, with % on both sides of the given number.
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strInHjalririaNo));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strImageNO))
                {
                    sbSql.AppendLine("and topbo.order_no_vchr like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strImageNO));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strCheckPartNO))
                {
                    sbSql.AppendLine("and topbo.part_id_chr like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strCheckPartNO));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strCheckPartName))
                {
                    sbSql.AppendLine("and topbo.part_vchr like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strCheckPartName));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strImageTypeNO))
                {
                    // Several categories arrive as one string separated by '*'. For example,
                    // "CT*MR" adds "in (?, ?)" and binds CT then MR. Every piece gets its own
                    // mark, including empty pieces made by a leading, trailing or doubled '*'.
                    string[] strTypeArr = p_objPatInfo.m_strImageTypeNO.Split('*');
                    List<string> lstMarks = new List<string>();
                    foreach (string strType in strTypeArr)
                    {
                        lstMarks.Add("?");
                        objSqlTypeList.Add(DbType.String);
                        objList.Add(strType);
                    }
                    // string.Join puts ", " between the marks. A value with no '*' gives a single
                    // mark, "in (?)".
                    sbSql.AppendLine("and topbo.category_id_chr in (" + string.Join(", ", lstMarks.ToArray()) + ")");
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strDiseaseType))
                {
                    // This value is bound without added % signs, so any wildcards have to be in it
                    // already.
                    sbSql.AppendLine("and ip.examineprompt like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(p_objPatInfo.m_strDiseaseType);
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strSDDepartmentName))
                {
                    // Compared for equality with topbo.dept_id_chr.
                    sbSql.AppendLine("and topbo.dept_id_chr = ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(p_objPatInfo.m_strSDDepartmentName);
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strSDDoctorName))
                {
                    sbSql.AppendLine("and topbo.doctor_name_vchr like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strSDDoctorName));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strReportDoctorName))
                {
                    sbSql.AppendLine("and ip.reportdoctorname like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strReportDoctorName));
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strConfirmtDoctorName))
                {
                    // Compared for equality with ip.aduitdoctorid.
                    sbSql.AppendLine("and ip.aduitdoctorid = ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(p_objPatInfo.m_strConfirmtDoctorName);
                }

                // 99 means no check-flag filter. A value other than 0, 1 or 99 also adds nothing,
                // because the switch has no default branch.
                if (p_objPatInfo.m_intCheckFlag != 99)
                {
                    switch (p_objPatInfo.m_intCheckFlag)
                    {
                        case 0:// 预约
                            sbSql.AppendLine("and topbo.check_flag_int = 0");
                            break;
                        case 1:// 登记
                            // Case 1 keeps rows whose check_flag_int is -1, not 1.
                            sbSql.AppendLine("and topbo.check_flag_int = -1");
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(p_objPatInfo.m_strSignDoctor))
                {
                    sbSql.AppendLine("and topbo.techdoctor_name_vchr like ?");
                    objSqlTypeList.Add(DbType.String);
                    objList.Add(string.Format("%{0}%", p_objPatInfo.m_strSignDoctor));
                }

                // 0 keeps rows with no inpatient number and 1 keeps rows that have one. Case 2 and
                // any other value add no clause, so both kinds are returned.
                if (p_objPatInfo.m_intPatientFrom != 99)
                {
                    switch (p_objPatInfo.m_intPatientFrom)
                    {
                        case 0:// 门诊病人
                            sbSql.AppendLine("and topbo.inpatient_no_chr is null");
                            break;
                        case 1:// 住院病人
                            sbSql.AppendLine("and topbo.inpatient_no_chr is not null");
                            break;
                        case 2:// 体检病人
                            break;
                    }
                }
            }

            try
            {
                // Created inside try, so a constructor failure is logged and the method returns
                // -1.
                objHRPSvc = new clsHRPTableService();
                // This branch is also taken when only literal clauses were added. The lists then
                // hold just the hjalriria ID, and one parameter is bound.
                if (sbSql != null && sbSql.Length > 0)
                {
                    // The count includes parameter 0. With a date range and a name filter it is 4:
                    // hjalriria, begin date, end date, name.
                    objHRPSvc.CreateDatabaseParameter(objSqlTypeList.Count, out objParams);
                    for (int intIndex = 0; intIndex < objSqlTypeList.Count; intIndex++)
                    {
                        switch (objSqlTypeList[intIndex])
                        {
                            case DbType.String:
                                objParams[intIndex].DbType = DbType.String;
                                // String values go through ToString, so a null entry here, such as
                                // a null hjalriria ID, throws. That exception is logged and the
                                // method returns -1.
                                objParams[intIndex].Value = objList[intIndex].ToString();
                                break;
                            case DbType.DateTime:
                                objParams[intIndex].DbType = DbType.DateTime;
                                // Dates are bound as DateTime, so check_date_dat is compared with
                                // date values and not with text.
                                objParams[intIndex].Value = Convert.ToDateTime(objList[intIndex]);
                                break;
                        }
                    }

                    // {0} is filled after binding. The clause text was appended in the same order
                    // as the values, so the marks and positions line up.
                    strSql = string.Format(strSql, sbSql.ToString());
                }
                else
                {
                    // With no filter object or no clauses, only the hjalriria ID is bound, matching
                    // the single "?" in the base query.
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    strSql = string.Format(strSql, "");
                }

                // On success lngRes takes the service's code and replaces the initial -1.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Only the exception message is logged here, while the first three methods log the
                // exception object.
                objLogger.LogError(objEx.Message); ;
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetPacsRptRecordByOrderID(String p_strOrderID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Starts at -1, so both a blank order ID and a failure before the query returns give
            // -1.
            long lngRes = -1;
            p_dtbResult = null;
            // Uses the same joins and status labels as the record query. Here the report is also
            // matched on order ID, and the order ID limits the result to one booking. The hjalriria
            // "?" comes before the order "?", so parameter 0 is the hjalriria ID and parameter 1 is
            // the order ID.
            string strSql = @"select row_number() over(order by topbo.check_date_dat) as rowindex,
                                     topbo.order_id_chr,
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
                                     --topbo.part_vchr,
                                     topbo.techdoctor_id_chr,
                                     nvl(topbo.techdoctor_name_vchr, nvl(ip.oprdoctorname_chr, topbo.techdoctor_name_vchr)) as techdoctor_name_vchr,
                                     topbo.imageprinted_int, --添加胶片打印状态
                                     topbo.report_type_int, --添加报告类型，0普通，1图文，2图片
                                     topbo.scheprostepid_chr,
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
                                     --ip.reportdoctorid,
                                     ip.reportdoctorname,
                                     ip.status,
                                     ip.order_no_chr,
                                     ip.xrayno,
                                     ip.mrino,
                                     ip.layerthickness,
                                     ip.layerdistance,
                                     ip.reporttype,
                                     ip.requestreportid,
                                     --ip.order_id_chr,
                                     ip.aduitdoctorid,
                                     ip.aduitdoctorname,
                                     ip.aduitdate,
                                     ip.piclayout,
                                     ip.ctno,
                                     ip.pstatus,
                                     ip.imaging_seq_chr,
                                     ip.positive_int,
                                     ip.oprdoctorid_chr,
                                     nvl(ip.oprdoctorname_chr, nvl(topbo.techdoctor_name_vchr, ip.oprdoctorname_chr)) as oprdoctorname_chr,
                                     ip.exampledoc_int,
                                     ip.subreporttype_int,
                                     ip.isprinted_int,
                                     bpcc.category_id_chr,
                                     bpcc.category_name_vchr,
                                     bpcc.order_no_name_vchr,
                                     decode(nvl(ip.status, 99), 0, '保存', 1, '待审', 2, '审核', 3, '作废', 4, '退审', '待写') as Status_Msg,
                                     decode(nvl(topbo.pstatus_int, 99), 0, '删除', 1, '已登记', 2, '已完成', 3, '已拍', '') as PStatue_Msg,
                                     decode(nvl(ip.positive_int, 99), 0, '阴性', 1, '阳性', '') as POSITIVE_Msg,
                                     decode(nvl(ip.isprinted_int, 99), 0, '未打印', 1, '已打印', '未打印') as ISPRINTED_Msg,
                                     decode(nvl(topbo.imageprinted_int, 99), 1, '已打印', (decode(nvl(topbo.report_type_int, 99),  0, '未打印', '无需打印'))) as IMAGEPRINTED_Msg,
                                     decode(nvl(topbo.report_type_int, 99), 0, '普通报告', 1, '图文报告', 2, '图片报告', '') as REPORT_TYPE_Msg
                                from t_opr_pacs_booking_order  topbo,
                                     imagereport               ip,
                                     t_bse_pacs_check_category bpcc
                               where topbo.reportid = ip.reportid(+)
                                 and topbo.category_id_chr = bpcc.category_id_chr(+)
                                 and topbo.hjalririaid_chr = ip.hjalririaid_chr(+)
                                 and topbo.hjalririaid_chr = bpcc.hjalririaid_chr(+)
                                 and topbo.hjalririaid_chr = ?
                                 and topbo.pstatus_int <> -1
                                 and topbo.order_id_chr = ip.order_id_chr(+)
                                 and topbo.order_id_chr = ?
                               order by topbo.check_date_dat";
            // A null, empty or whitespace order ID returns -1 before any service is created, and
            // p_dtbResult stays null.
            if (String.IsNullOrWhiteSpace(p_strOrderID))
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;

            try
            {
                objHRPSvc = new clsHRPTableService();

                // Exactly two marks: the hjalriria ID comes first in the WHERE clause and the
                // order ID last.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strOrderID;


                // Runs on the default source. m_bytSetOtherDSN is not set here, since these tables
                // are not the image tables.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Logs only the message, as the record query does.
                objLogger.LogError(objEx.Message); ;
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取病人序列号信息
        /// </summary>
        /// <param name="p_strCategory"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPacsDicomSerials(string p_strCategory, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Lists the series of one patient for one modality in a hjalriria, with the latest
            // study time first. loadstatus is a constant 0 in every row. Parameters follow the
            // placeholder order: patient, modality, hjalriria. As in the thumbnail query,
            // m_bytSetOtherDSN is set to 1 before the parameters are created.
            long lngRes = 0;
            // Set to null first, so the out table is assigned even when the service constructor
            // throws.
            p_dtbResult = null;
            string strSql =
                @"select 0 as loadstatus,
                                     a.patientid,
                                     c.modality,
                                     b.studyuid,
                                     b.studydate,
                                     b.studytime,
                                     c.seriesuid,
                                     c.seriesdescription,
                                     c.seriesnumber
                                from patients a, series c, studies b
                               where a.patientid = b.patientid
                                 and b.studyuid = c.studyuid
                                 and a.patientid = ?
                                 and c.modality = ?
                                 and a.hjalririaid_chr = b.hjalririaid_chr
                                 and a.hjalririaid_chr = c.hjalririaid_chr
                                 and a.hjalririaid_chr = ?
                               order by b.studytime desc";

            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.m_bytSetOtherDSN = 1;
                // The three values are set right after creation, in the order the marks appear in
                // the WHERE clause.
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strCategory;
                objParams[2].Value = p_strHjalririaID;

                // The result is ordered by studytime in descending order, so the first row belongs
                // to the study with the latest time.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    // Disposed on every path where construction succeeded.
                    objHRPSvc.Dispose();
                }
            }

            return lngRes;
        }

        #region 报告图片、系统参数、病人、互认上传状态、按登记号检索 (316 影像诊断工作站)
        /// <summary>
        /// 报告的图片(Base64 文本), 按序号
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportImages(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Values are passed in mark order: report ID, then hjalriria ID. Pictures are sorted
            // by indexno, and pictureid comes back under the name pictureid_vchr.
            return clsParameterSqlTool.s_lngQuery(@"select pictureid as pictureid_vchr, picturedata_clob, indexno
  from imagereport_picture
 where reportid = ? and hjalririaid_chr = ?
 order by indexno", out p_dtbResult, p_strReportID, p_strHjalririaID);
        }

        /// <summary>
        /// 取启用的系统参数值(t_bse_sysparm), 无则为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysPublicParaValue(string p_strParmCode, string p_strHjalririaId, out string p_strParmValue)
        {
            // Stays empty when the query fails, returns no row, or the parameter is not enabled,
            // meaning status_int is not 1.
            p_strParmValue = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = ? and t.hjalririaid_chr = ? and t.status_int = 1",
                out dtbResult, p_strParmCode, p_strHjalririaId);
            // lngRes is tested first, so Rows is not read when the query has not reported success.
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                // Only the first row is used if several enabled rows share the code and hjalriria.
                p_strParmValue = dtbResult.Rows[0]["parmvalue_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 按诊疗卡号取病人ID(312 的按卡取病人)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientPacsIdByCard(string p_strPatientCardNo, out string p_strPatientid, string p_strHjalririaID)
        {
            // The return value is always 1, whatever the lookup finds. The patient ID comes only
            // from the other query service.
            p_strPatientid = new jalmeDor.Pacs.Base.Common.clsPACS_PbulicQuerySvc().m_mthGetPatientIDByCardID(p_strPatientCardNo, p_strHjalririaID);
            return 1;
        }

        /// <summary>
        /// 病人的检查记录是否已上传互认平台(该病人登记单的申请单在 t_ins_hr_pacsupload 中)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPaceRecordUploadStatus(string p_strPatientID, out DataTable p_dtbResult, out bool p_isUploaded, string p_strHjalririaID)
        {
            // The hjalriria ID is passed twice, once for the upload table and once inside the
            // subquery, so three values fill three marks in the order hjalriria, patient,
            // hjalriria.
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select u.jch_chr, u.jcjlid_chr, u.application_id_chr, u.uploadempname_chr, u.uploadtime_dat
  from t_ins_hr_pacsupload u
 where u.hjalririaid_chr = ?
   and u.application_id_chr in (select b.app_order_id_chr from t_opr_pacs_booking_order b where b.patient_id_chr = ? and b.hjalririaid_chr = ?)",
                out p_dtbResult, p_strHjalririaID, p_strPatientID, p_strHjalririaID);
            // lngRes is tested first, so Rows is not read after a failed query. The flag is true
            // only when at least one upload row matches one of the patient's application IDs.
            p_isUploaded = lngRes > 0 && p_dtbResult.Rows.Count > 0;
            return lngRes;
        }

        /// <summary>
        /// 按登记号(检查号)取登记单
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegDataWithRegNO(string p_strRegNO, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Returns every column of the matching bookings. Rows with pstatus_int -1 are left
            // out, as in the record queries.
            return clsParameterSqlTool.s_lngQuery("select * from t_opr_pacs_booking_order where order_no_vchr = ? and hjalririaid_chr = ? and pstatus_int <> -1",
                out p_dtbResult, p_strRegNO, p_strHjalririaID);
        }

        /// <summary>
        /// 按登记号(检查号)检索报告记录: 列同 m_lngGetPacsRptRecord, 不限检查日期
        /// </summary>
        [AutoComplete]
        public long m_lngGetPacsRptRecordByRegNO(string p_strRegNO, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Reuses the record query through its filter object. The fields not set here keep the
            // values the new object starts with.
            clsPatientInfoQuery objQuery = new clsPatientInfoQuery();
            // The record query matches m_strImageNO with LIKE %value% on order_no_vchr, so booking
            // numbers that contain the given number also match.
            objQuery.m_strImageNO = p_strRegNO;
            // 99 turns off the check-flag filter and the patient-source filter. The false passed
            // below skips the date range.
            objQuery.m_intCheckFlag = 99;
            objQuery.m_intPatientFrom = 99;
            return m_lngGetPacsRptRecord(objQuery, false, out p_dtbResult, p_strHjalririaID);
        }
        #endregion

        #region 影像归档库(bytPACS, 影像归档监听服务写入)的查询与影像科电脑
        /// <summary>
        /// 在影像归档库(另一数据源 1)上按参数查询; 该库不在时记日志并返回 -1
        /// </summary>
        private static long s_lngQueryPacsArchive(string p_strSql, out DataTable p_dtbResult, params object[] p_objValues)
        {
            // Assigned first, so the out table is null on every failure path.
            p_dtbResult = null;
            // Created outside try, so finally can dispose it without a null check. If the
            // constructor itself throws, that exception leaves this method without being logged.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;
                IDataParameter[] objParams;
                // One parameter for each value, bound by position, so callers must list their
                // values in the order of the marks.
                objHRPSvc.CreateDatabaseParameter(p_objValues.Length, out objParams);
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    objParams[i].Value = p_objValues[i];
                }
                return objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                // Any failure during setup or the query is logged and turned into -1 for the
                // caller.
                new clsLogText().LogError(objEx);
                return -1;
            }
            finally
            {
                objHRPSvc.Dispose();
            }
        }

        /// <summary>
        /// 病人在某检查类别(modality)下归档的影像数
        /// </summary>
        [AutoComplete]
        public long m_lngGetPacsDicomImagesNumber(string p_strCategory, string p_strPatientID, string p_strHjalririaID, out string p_strImageNumder)
        {
            // Defaults to "0", so callers get a numeric string even when the query fails or
            // returns no row.
            p_strImageNumder = "0";
            DataTable dtbResult;
            // count always returns exactly one row. On success the cell holds the number of
            // archived instances, which may be 0. Values follow mark order: patient, modality,
            // hjalriria.
            long lngRes = s_lngQueryPacsArchive(@"select count(d.instanceuid) as cnt
  from patients a, studies b, series c, images d
 where a.patientid = b.patientid and b.studyuid = c.studyuid and c.seriesuid = d.seriesuid
   and a.patientid = ? and c.modality = ? and a.hjalririaid_chr = ?", out dtbResult, p_strPatientID, p_strCategory, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strImageNumder = dtbResult.Rows[0]["cnt"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 序列的归档记录(images_archive: instanceuid, seriesuid, studyuid, patientid, studydate, filename_vchr, uploadstatus_int)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPacsDicomImagesArchive(string p_strPatientID, string p_strStudyUID, string p_strSeriesUID, string p_strHjalririaID, out DataTable p_dtbArchive)
        {
            // All four keys must match. Values follow mark order: patient, study, series,
            // hjalriria.
            return s_lngQueryPacsArchive(@"select instanceuid, seriesuid, studyuid, patientid, studydate, filename_vchr, uploadstatus_int
  from images_archive where patientid = ? and studyuid = ? and seriesuid = ? and hjalririaid_chr = ?", out p_dtbArchive, p_strPatientID, p_strStudyUID, p_strSeriesUID,
                p_strHjalririaID);
        }

        /// <summary>
        /// 无检查 UID 的历史归档记录: 按检查日期(yyyyMMdd)与序列 UID 的前段
        /// </summary>
        [AutoComplete]
        public long m_lngGetPacsDicomImagesArchive(string p_strStudyDate, string p_strLikeSeriesUID, string p_strPatientID, out DataTable p_dtbArchive)
        {
            // A null or empty patient ID binds "*" to the third mark, which makes the bracketed
            // test true for every row. Otherwise that test is false and patientid must equal the
            // fourth value. The series UID gets a trailing %, so "1.2.3" matches every series UID
            // that starts with it. This overload has no hjalriria filter.
            return s_lngQueryPacsArchive(@"select instanceuid, seriesuid, studyuid, patientid, studydate, filename_vchr, uploadstatus_int
  from images_archive where studydate = ? and seriesuid like ? and (? = '*' or patientid = ?)", out p_dtbArchive, p_strStudyDate, p_strLikeSeriesUID + "%",
                string.IsNullOrEmpty(p_strPatientID) ? "*" : p_strPatientID, p_strPatientID);
        }

        /// <summary>
        /// 属于影像科(优先从本地归档监听服务器取影像)的电脑: computer_ip_vchr, computer_name_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngQueryComputerBelongsPACS(string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Runs on the default source with the hjalriria ID as the only bound value, and the
            // rows are sorted by computer_ip_vchr.
            return clsParameterSqlTool.s_lngQuery("select computer_ip_vchr, computer_name_vchr from t_bse_pacs_computer where hjalririaid_chr = ? order by computer_ip_vchr",
                out p_dtResult, p_strHjalririaID);
        }
        #endregion
    }
}
