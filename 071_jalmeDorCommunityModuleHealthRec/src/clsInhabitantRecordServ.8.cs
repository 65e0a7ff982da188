/*
 * Community health-record service methods that read and write a resident's related diseases, list
 * a patient's outpatient and inpatient diagnoses, browse and search the ICD-10 table, and read
 * family members, family disease history and the family history held in inpatient case records.
 * Each method checks the caller through m_lngCheckCallPrivilege with the class and method name,
 * and returns that result when it is zero or less. Queries use positional '?' parameters built by
 * clsHRPTableService.CreateDatabaseParameter, so values must be assigned in placeholder order.
 * Exceptions inside the try blocks are logged through clsLogText rather than thrown, and array
 * results stay null when nothing is found.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : Base.MiddleTier.clsMiddleTierBase
    {
        #region 居民相关疾病
        /// <summary>
        ///  获取居民相关疾病
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode">条件：编号</param>
        /// <param name="p_objRecordArr">该居民相关疾病</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMemberDisease(IPrincipal p_objPrincipal, string p_strInhabitantCode,
            out clsMemberMedical_VO[] p_objRecordArr)
        {
            // Both outputs start empty, so every early return leaves p_objRecordArr null and
            // lngRes 0. An empty code never reaches the database.
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            try
            {
                // A result of zero or less is passed straight back as the method's result before
                // any SQL runs.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetMemberDisease");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Only rows with status_int = 1 are returned, so records soft-deleted by
                // m_lngDelMemberDisease are hidden. The two left joins go from the resident code
                // to a patient id and then to the patient's name. A resident with no matching
                // record or patient still yields rows, with lastname_vchr null.
                string strSql = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.happendate_dat,
       t.diseasetype_int,
       t.diseasename_vchr,
       t.diseaseicd_vchr,
       t.healdate_dat,
       t.healeffect_vchr,
       t.remark_vchr,
       t.status_int,
       t.diagnosehjalriria_vchr,
       p.lastname_vchr
  from t_cs_membermedical t
  left outer join t_cs_inhabitantrecord_new a on a.inhabitantcode_chr =
                                             t.inhabitantcode_chr
   left outer join t_bse_patient p on a.patientid_chr =
                                             p.patientid_chr
 where t.status_int = 1
   and t.inhabitantcode_chr = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                // CreateDatabaseParameter allocates as many parameters as the SQL has '?'
                // placeholders. Index 0 binds the single inhabitantcode_chr condition.
                objHRPService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strInhabitantCode;

                DataTable dtbData = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbData, objParamArr);
                // With no rows, p_objRecordArr stays null rather than becoming an empty array, so
                // callers must test for null.
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsMemberMedical_VO[dtbData.Rows.Count];
                    DataRow dtrTmp = null;
                    clsMemberMedical_VO info = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        dtrTmp = dtbData.Rows[i];
                        info = new clsMemberMedical_VO();
                        // A null numeric column becomes 0. The text columns below go through
                        // ToString, which turns DBNull into an empty string.
                        info.m_lngSeqId_int = dtrTmp["seqid_int"] != DBNull.Value ? Convert.ToInt64(dtrTmp["seqid_int"]) : 0;
                        info.m_strDiseaseType_vchr = dtrTmp["diseasetype_int"].ToString();
                        // status_int is set to 1 directly because the query only returns rows with
                        // that status.
                        info.m_intStatus_int = 1;
                        info.m_strDiseaseICD_vchr = dtrTmp["diseaseicd_vchr"].ToString();
                        info.m_strDiseaseName_vchr = dtrTmp["diseasename_vchr"].ToString();
                        // Dates come back as display strings in the pattern yyyy年MM月dd日, and a
                        // null date becomes an empty string. The insert and update methods turn
                        // such strings back into DateTime with Convert.ToDateTime.
                        info.m_strHappenDate_dat = dtrTmp["happendate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dtrTmp["happendate_dat"]).ToString("yyyy年MM月dd日");
                        info.m_strHealDate_dat = dtrTmp["healdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dtrTmp["healdate_dat"]).ToString("yyyy年MM月dd日");
                        info.m_strHealEffect_vchr = dtrTmp["healeffect_vchr"].ToString();
                        info.m_strInhabitantCode_chr = dtrTmp["inhabitantcode_chr"].ToString();
                        // The resident's name comes from t_bse_patient through the joins, not from
                        // t_cs_membermedical.
                        info.m_strInhabitantName = dtrTmp["lastname_vchr"].ToString();
                        info.m_strRemark_vchr = dtrTmp["remark_vchr"].ToString();
                        // Only this field is trimmed; the other text fields keep any padding
                        // stored in the table.
                        info.m_strDIAGNOSEHJALRIRIA_VCHR = dtrTmp["diagnosehjalriria_vchr"].ToString().Trim();
                        p_objRecordArr[i] = info;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. lngRes keeps whatever value it held when the
                // exception was raised, and p_objRecordArr may be null or partly filled.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                // Nulling a by-value parameter changes only this method's local copy; the caller's
                // string is unaffected.
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        ///  获取居民相关疾病
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode">条件：编号</param>
        /// <param name="p_dtRecord">该居民相关疾病</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMemberDisease(IPrincipal p_objPrincipal, string p_strInhabitantCode, out DataTable p_dtRecord)
        {
            // Returns the same rows as the array overload, but as the raw DataTable. Dates
            // therefore keep their DateTime values instead of being formatted, and columns keep
            // their database names.
            long lngRes = 0;
            p_dtRecord = null;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetMemberDisease");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                string strSql = @"select t.seqid_int,
                                       t.inhabitantcode_chr,
                                       t.happendate_dat,
                                       t.diseasetype_int,
                                       t.diseasename_vchr,
                                       t.diseaseicd_vchr,
                                       t.healdate_dat,
                                       t.healeffect_vchr,
                                       t.remark_vchr,
                                       t.status_int,
                                       t.diagnosehjalriria_vchr,
                                       p.lastname_vchr
                                  from t_cs_membermedical t
                                  left outer join t_cs_inhabitantrecord_new a on a.inhabitantcode_chr =
                                                                             t.inhabitantcode_chr
                                   left outer join t_bse_patient p on a.patientid_chr =
                                                                             p.patientid_chr                                          
                                 where t.status_int = 1
                                   and t.inhabitantcode_chr = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strInhabitantCode;

                // p_dtRecord is filled directly by the table service. No rows are mapped or
                // checked here, so callers get whatever table the service produced.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out p_dtRecord, objParamArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 插入一条相关疾病
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertMemberDisease(IPrincipal p_objPrincipal, clsMemberMedical_VO p_objRecord, out long p_lngSeqId)
        {
            // p_lngSeqId is 0 unless a sequence value has been drawn. A null record returns 0
            // without checking privileges.
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertMemberDisease");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Placeholders are positional, so objParamArr indices 0 to 10 must follow the
                // column order in this list. Adding a column means inserting a parameter at the
                // matching index and raising the count passed to CreateDatabaseParameter.
                string strSql = @"insert into t_cs_membermedical
  (seqid_int,
   inhabitantcode_chr,
   happendate_dat,
   diseasetype_int,
   diseasename_vchr,
   diseaseicd_vchr,
   healdate_dat,
   healeffect_vchr,
   remark_vchr,
   status_int,
   diagnosehjalriria_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                // The new key is drawn before the insert and handed back through p_lngSeqId. The
                // caller needs it to address the record later in m_lngUpdateMemberDisease or
                // m_lngDelMemberDisease.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqId);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Resetting to 0 keeps the sequence call's positive result from being returned if
                // building parameters or the insert throws. In that case p_lngSeqId still holds
                // the drawn value.
                lngRes = 0;
                objHRPService.CreateDatabaseParameter(11, out objParamArr);
                objParamArr[0].Value = p_lngSeqId;
                objParamArr[1].Value = p_objRecord.m_strInhabitantCode_chr;
                // An empty date string is stored as NULL. Otherwise Convert.ToDateTime parses it
                // with the current culture and the parameter is typed DateTime. A string it cannot
                // parse throws, is logged, and the method returns 0.
                if (!string.IsNullOrEmpty(p_objRecord.m_strHappenDate_dat))
                {
                    objParamArr[2].DbType = DbType.DateTime;
                    objParamArr[2].Value = Convert.ToDateTime(p_objRecord.m_strHappenDate_dat);
                }
                else
                {
                    objParamArr[2].Value = DBNull.Value;
                }
                objParamArr[3].Value = p_objRecord.m_strDiseaseType_vchr;
                objParamArr[4].Value = p_objRecord.m_strDiseaseName_vchr;
                objParamArr[5].Value = p_objRecord.m_strDiseaseICD_vchr;
                if (!string.IsNullOrEmpty(p_objRecord.m_strHealDate_dat))
                {
                    objParamArr[6].DbType = DbType.DateTime;
                    objParamArr[6].Value = Convert.ToDateTime(p_objRecord.m_strHealDate_dat);
                }
                else
                {
                    objParamArr[6].Value = DBNull.Value;
                }
                objParamArr[7].Value = p_objRecord.m_strHealEffect_vchr;
                objParamArr[8].Value = p_objRecord.m_strRemark_vchr;
                // New records are always written active, with status_int 1.
                objParamArr[9].Value = 1;
                objParamArr[10].Value = p_objRecord.m_strDIAGNOSEHJALRIRIA_VCHR;
                long lngRecordNum = 0;
                // The affected-row count in lngRecordNum is not used; the result is the service's
                // return value.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRecordNum, objParamArr);

                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 更新一条相关疾病
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateMemberDisease(IPrincipal p_objPrincipal, clsMemberMedical_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateMemberDisease");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The row is found by seqid_int alone, bound at parameter index 10, and every
                // listed column is overwritten. Fields left empty on the record are therefore
                // written as empty text or NULL. modify_dat comes from the database clock, not
                // from a parameter.
                string strSql = @"update t_cs_membermedical
   set inhabitantcode_chr = ?,
       happendate_dat     = ?,
       diseasetype_int    = ?,
       diseasename_vchr   = ?,
       diseaseicd_vchr    = ?,
       healdate_dat       = ?,
       healeffect_vchr    = ?,
       remark_vchr        = ?,
       status_int         = ?,
       diagnosehjalriria_vchr = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                // Reset so that an exception while building parameters or executing returns 0
                // rather than the privilege result.
                lngRes = 0;
                objHRPService.CreateDatabaseParameter(11, out objParamArr);

                objParamArr[0].Value = p_objRecord.m_strInhabitantCode_chr;
                // Date handling matches the insert: an empty string becomes NULL, and anything
                // else must parse with Convert.ToDateTime.
                if (!string.IsNullOrEmpty(p_objRecord.m_strHappenDate_dat))
                {
                    objParamArr[1].DbType = DbType.DateTime;
                    objParamArr[1].Value = Convert.ToDateTime(p_objRecord.m_strHappenDate_dat);
                }
                else
                {
                    objParamArr[1].Value = DBNull.Value;
                }
                objParamArr[2].Value = p_objRecord.m_strDiseaseType_vchr;
                objParamArr[3].Value = p_objRecord.m_strDiseaseName_vchr;
                objParamArr[4].Value = p_objRecord.m_strDiseaseICD_vchr;
                if (!string.IsNullOrEmpty(p_objRecord.m_strHealDate_dat))
                {
                    objParamArr[5].DbType = DbType.DateTime;
                    objParamArr[5].Value = Convert.ToDateTime(p_objRecord.m_strHealDate_dat);
                }
                else
                {
                    objParamArr[5].Value = DBNull.Value;
                }
                objParamArr[6].Value = p_objRecord.m_strHealEffect_vchr;
                objParamArr[7].Value = p_objRecord.m_strRemark_vchr;
                // Writing 1 here means an update also reactivates a record that
                // m_lngDelMemberDisease had set to 0.
                objParamArr[8].Value = 1;
                objParamArr[9].Value = p_objRecord.m_strDIAGNOSEHJALRIRIA_VCHR; 
                objParamArr[10].Value = p_objRecord.m_lngSeqId_int;
                long lngRecordNum = 0;
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRecordNum, objParamArr);

                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 删除一条相关疾病,将状态置为0
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelMemberDisease(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // Only 0 is rejected. Any other id, including one that matches no row, goes to the
            // database.
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelMemberDisease");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // This is a soft delete. The row stays in t_cs_membermedical with status_int 0 and
                // a fresh modify_dat, and the read methods above skip it because they filter on
                // status_int = 1.
                string strSql = "update t_cs_membermedical set status_int = 0,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_lngSeqId;
                long lngRecordNum = 0;
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRecordNum, objParamArr);

                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }
        #endregion

        #region 门诊发病患者
        /// <summary>
        /// 获取患者的诊断信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetClinicDisease(IPrincipal p_objPrincipal, string p_strPatientId,
            out clsClinicDisease_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strPatientId))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetClinicDisease");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // A union takes its column names from the first select. The inpatient branch's
                // inpatientdate, maindiagnosis, diagnosis and dt are therefore read below by
                // position, as recorddate_dat, diagmain_vchr, diag_vchr and diagdr_chr. The union
                // also drops rows that are equal in every column.
                string strSql = @"select t.patientid_chr,
       t.recorddate_dat,
       t.diagmain_vchr,
       t.diag_vchr,
       t.diagdr_chr,
       a.lastname_vchr patientname,
       b.lastname_vchr doctorname,
       1
  from t_opr_outpatientcasehis t
 inner join t_bse_patient a on a.patientid_chr = t.patientid_chr
  left outer join t_bse_employee b on b.empid_chr = t.diagdr_chr
 where t.patientid_chr = ?
   and t.status_int = 1
union
select d.patientid_chr,
       c.inpatientdate,
       c.maindiagnosis,
       c.diagnosis,
       c.dt,
       e.lastname_vchr patientname,
       f.lastname_vchr doctorname,
       2
  from inhjalririamainrecord_content c
 inner join t_opr_bih_register d on d.inpatientid_chr = c.inpatientid
 inner join t_bse_patient e on e.patientid_chr = d.patientid_chr
 inner join t_bse_employee f on f.empid_chr = c.dt
 where d.patientid_chr = ?
   and c.status = 1";
                // The outpatient branch keeps rows whose doctor is not in t_bse_employee, with
                // doctorname null. The inpatient branch uses an inner join and drops such rows.
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(2, out objParamArr);
                // The same patient id fills both placeholders: first the outpatient branch's, then
                // the inpatient branch's.
                objParamArr[0].Value = p_strPatientId;
                objParamArr[1].Value = p_strPatientId;
                DataTable dtbData = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbData, objParamArr);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsClinicDisease_VO[dtbData.Rows.Count];
                    DataRow dtrData = null;
                    clsClinicDisease_VO objData = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objData = new clsClinicDisease_VO();
                        dtrData = dtbData.Rows[i];
                        objData.m_strPatientId = dtrData["patientid_chr"].ToString();
                        // recorddate_dat is turned into text with ToString, so its format follows
                        // the current culture, unlike the fixed pattern used for related diseases.
                        objData.m_strHappenDat_dat = dtrData["recorddate_dat"].ToString();
                        objData.m_strDiagmain_vchr = dtrData["diagmain_vchr"].ToString();
                        objData.m_strDiag_vchr = dtrData["diag_vchr"].ToString();
                        objData.m_strDiagDocID_chr = dtrData["diagdr_chr"].ToString();
                        objData.m_strPatientName = dtrData["patientname"].ToString();
                        objData.m_strDoctorName = dtrData["doctorname"].ToString();
                        // The eighth column is the unnamed literal from each select and is read by
                        // the name "1". A value of 1 marks the outpatient branch and becomes 门诊;
                        // any other value, here 2 from the inpatient branch, becomes 住院.
                        objData.m_strInOrNot = dtrData["1"].ToString() == "1" ? "门诊" : "住院";
                        p_objRecordArr[i] = objData;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strPatientId = null;
            }

            return lngRes;
        }
        #endregion

        #region ICD

        /// <summary>
        /// 一般性最大类型
        /// </summary>
        ///<param name="p_objPrincipal"></param>
        ///<param name="p_dtResult"></param>
        ///<returns></returns>
        [AutoComplete]
        public long m_lngGetICDMainType(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // With no input to check, the privilege check is the first step. It runs outside the
            // try block, so an exception from it reaches the caller instead of being logged. The
            // same holds for the other ICD methods below.
            p_dtResult = null;
            long lngRes = 0;
          
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetICDMainType");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // icd_path is a '>>'-separated path, and a top-level row has icd_path equal to its
                // own id; subquery p picks those. The first branch keeps rows whose path is a
                // top-level path plus '>>' with no further '>>' after it, tagged with the parent
                // path as icdtype. For parent path 5, row 5>>12 leaves 12 and is kept with icdtype
                // 5, while 5>>12>>40 leaves 12>>40 and is dropped. The second branch adds the
                // top-level rows themselves, tagged 'a'.
                string strSql = @"select t.id, t.icd_code, t.icd_name, t.icd_path, t.icd_desc, p.icd_path as icdtype
  from ticd10 t,
       (select icd_path from ticd10 where to_char(id) = icd_path) p
 where instr((substr(t.icd_path,
                     length(p.icd_path || '>>') + 1,
                     length(t.icd_path))),
             '>>',
             1) = 0
   and t.icd_path like p.icd_path || '>>%'
union
select id, icd_code, icd_name, icd_path, icd_desc, 'a'
  from ticd10
 where to_char(id) = icd_path
 order by icdtype";
                clsHRPTableService objHRPService = new clsHRPTableService();
                // No parameters are needed, so the parameterless query method is used. The rows
                // come back unmapped in p_dtResult.
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>呼吸系统疾病等
        /// 
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetICDSectionType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // p_strType is used as an icd_path prefix. An empty value returns 0 with p_dtResult
            // null.
            if (string.IsNullOrEmpty(p_strType))
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetICDSectionType");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = @"select id, icd_code, icd_name, icd_path, icd_desc
  from ticd10
 where instr((substr(icd_path, length(?) + 1, length(icd_path))), '>>', 1) = 0
   and icd_path like ?
 order by icd_path";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(2, out objParamArr);
                // The first parameter only supplies a length, so the prefix p_strType + '>>' is
                // skipped and a row is kept when the rest holds no further '>>'. With p_strType
                // 5>>12, the prefix 5>>12>> has length 7. Row 5>>12>>40 leaves 40 and is kept,
                // while 5>>12>>40>>3 leaves 40>>3 and is dropped, so the result is the direct
                // children sorted by icd_path.
                objParamArr[0].Value = p_strType + ">>";
                objParamArr[1].Value = p_strType + ">>%";
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out p_dtResult, objParamArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strType = null;
            }
            return lngRes;
        }


        /// <summary>呼吸系统疾病等
        /// 
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetICDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strType, string p_strDiseaseName, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // Both the path and the name are required; if either is empty, the method returns 0
            // with p_dtResult null.
            if (string.IsNullOrEmpty(p_strType) || string.IsNullOrEmpty(p_strDiseaseName))
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetICDByName");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = @"select icd_code, icd_name
  from ticd10
 where icd_path like ?
   and icd_name like ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(2, out objParamArr);
                // The path is matched as a plain prefix without '>>', so the node itself and its
                // descendants at every depth are searched, not only the direct children as in
                // m_lngGetICDSectionType. The name may match anywhere in icd_name.
                objParamArr[0].Value = p_strType + "%";
                objParamArr[1].Value = "%" + p_strDiseaseName + "%";
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out p_dtResult, objParamArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strType = null;
                p_strDiseaseName = null;
            }
            return lngRes;
        }

        /// <summary>呼吸系统疾病等
        /// 
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDiseaseName"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetICDByName(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strDiseaseName, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strDiseaseName))
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetICDByName");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Searches the whole ICD table by a name fragment, with no path restriction. Only
                // icd_code and icd_name are returned.
                string strSql = "select icd_code, icd_name from ticd10 where icd_name like ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = "%" + p_strDiseaseName + "%";
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out p_dtResult, objParamArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strDiseaseName = null;
            }
            return lngRes;
        }

        #endregion

        #region 获得家族病史
        /// <summary>
        /// 获取家庭成员的姓名和性别
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMemBerNameSex(IPrincipal p_objPrincipal, string p_strFamilyCode,
            out clsMinInhabitant_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetMemBerNameSex");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Reads active members of t_cs_inhabitantrecord by family code. The two left joins
                // to t_cs_dict turn the sex and relation-to-householder codes into display names.
                // A code with no dictionary entry still returns the member, with an empty name
                // after ToString.
                string strSql = @"select t.inhabitantcode_chr,
       t.inhabitantname_vchr,
       t.sex_int,
       t.rehouseholder_int,
       a.dictname_vchr sex,
       b.dictname_vchr rehouseholder
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.rehouseholder_int
 where t.familycode_chr = ?
   and t.status_int = 1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strFamilyCode;

                DataTable dtbData = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbData, objParamArr);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsMinInhabitant_VO[dtbData.Rows.Count];
                    DataRow dtrTmp = null;
                    clsMinInhabitant_VO info = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        dtrTmp = dtbData.Rows[i];
                        info = new clsMinInhabitant_VO();
                        // Null codes map to 0, so both int fields are always set.
                        info.m_intReHouseholder_int = dtrTmp["rehouseholder_int"] != DBNull.Value ? Convert.ToInt32(dtrTmp["rehouseholder_int"]) : 0;
                        info.m_intSex_int = dtrTmp["sex_int"] != DBNull.Value ? Convert.ToInt32(dtrTmp["sex_int"]) : 0;
                        info.m_strInhabitantCode_chr = dtrTmp["inhabitantcode_chr"].ToString();
                        info.m_strInhabitantName_vchr = dtrTmp["inhabitantname_vchr"].ToString();
                        info.m_strReHouseHolder = dtrTmp["rehouseholder"].ToString();
                        info.m_strSex = dtrTmp["sex"].ToString();
                        p_objRecordArr[i] = info;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strFamilyCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取某人的家族病史
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFamilyDiseases(IPrincipal p_objPrincipal, string p_strInhabitantCode,
            out clsFamilyMedical_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetFamilyDiseases");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Family-history rows are keyed by resident code and filtered to status_int 1,
                // like the related-disease query.
                string strSql = @"select t.seqid_int,
                                           t.inhabitantcode_chr,
                                           t.relation_vchr,
                                           t.diseasename_vchr,
                                           t.diseaseicd_vchr,
                                           t.remark_vchr,
                                           t.status_int
                                      from t_cs_familyhistory t
                                     where t.inhabitantcode_chr = ?
                                       and t.status_int = 1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strInhabitantCode;

                DataTable dtbData = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbData, objParamArr);

                // Disposing before the loop does not affect the mapping, which reads only from
                // dtbData.
                objHRPService.Dispose();
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyMedical_VO[dtbData.Rows.Count];
                    DataRow dtrTmp = null;
                    clsFamilyMedical_VO info = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        dtrTmp = dtbData.Rows[i];
                        info = new clsFamilyMedical_VO();

                        // These names are written in upper case while the SQL uses lower case.
                        // DataTable column lookup falls back to a case-insensitive match, so they
                        // still resolve.
                        info.m_lngSEQID_INT = dtrTmp["SEQID_INT"] != DBNull.Value ? Convert.ToInt64(dtrTmp["SEQID_INT"]):0;
                        info.m_strINHABITANTCODE_CHR = dtrTmp["INHABITANTCODE_CHR"].ToString();
                        info.m_strDISEASENAME_VCHR = dtrTmp["DISEASENAME_VCHR"].ToString();
                        info.m_strDISEASEICD_VCHR = dtrTmp["DISEASEICD_VCHR"].ToString();
                        info.m_strREMARK_VCHR = dtrTmp["REMARK_VCHR"].ToString();
                        info.m_intSTATUS_INT = 1;
                        info.m_strRELATION_VCHR = dtrTmp["RELATION_VCHR"].ToString();
                        p_objRecordArr[i] = info;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 从系统中添加病史
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strFamilyHistory"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFamilyHistory(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strFamilyHistory)
        {
            // p_strFamilyHistory starts as an empty string, which is what callers get when no
            // admission or no history is found.
            p_strFamilyHistory = string.Empty;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetFamilyHistory");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Finds the patient's active admissions that have a link in t_bse_hisemr_relation,
                // newest inpatient_dat first. Only the first row, the newest admission, is used
                // below.
                string strSql = @"select c.emrinpatientid,c.emrinpatientdate from t_bse_patient a,t_opr_bih_register b,t_bse_hisemr_relation c
                                    where a.patientid_chr = b.patientid_chr and
                                    b.registerid_chr = c.registerid_chr and
                                    a.patientid_chr = ? and
                                    b.status_int = 1 
                                    order by b.inpatient_dat desc";

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPService.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strPatientID;

                DataTable dtbData = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbData, objParamArr);
                string strEmrid = string.Empty;
                string strEmrdate = string.Empty;
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    // Columns are read by position: 0 is emrinpatientid and 1 is emrinpatientdate.
                    strEmrid = dtbData.Rows[0][0].ToString();
                    strEmrdate = dtbData.Rows[0][1].ToString();

                    //病史
                    strSql = @"select b.familyhistory
                                  from inpatientcasehistory_history a,ipcasehistory_historycontent b
                                  where a.inpatientid = ?
                                  and a.inpatientdate= ?
                                  and a.status=0
                                  and b.inpatientid=a.inpatientid                            
                                  and b.inpatientdate=a.inpatientdate
                                  and b.opendate=a.opendate 
                                  and b.lastmodifydate=(select max(lastmodifydate)
                                  from ipcasehistory_historycontent 
                                  where inpatientid=a.inpatientid 
                                  and inpatientdate=a.inpatientdate 
                                  and opendate=a.opendate)";
                    // The second query reads familyhistory from the revision with the greatest
                    // lastmodifydate of the case history for that inpatient id and date, where
                    // a.status is 0. CreateDatabaseParameter replaces objParamArr with a fresh
                    // two-element array for it.
                    objHRPService.CreateDatabaseParameter(2, out objParamArr);
                    objParamArr[0].Value = strEmrid;
                    objParamArr[1].DbType = DbType.DateTime;
                    // strEmrdate is the DateTime text from ToString, parsed back with the same
                    // culture. A null emrinpatientdate gives an empty string, which
                    // Convert.ToDateTime rejects; the exception is then logged and
                    // p_strFamilyHistory stays empty.
                    objParamArr[1].Value = Convert.ToDateTime(strEmrdate);
                    dtbData = null;
                    lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbData, objParamArr);
                    if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                    {
                        // Only the first row is used. If several rows share the latest
                        // lastmodifydate, the database's row order decides which one is returned.
                        p_strFamilyHistory = dtbData.Rows[0][0].ToString();
                    }
                }

                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strPatientID = null;
            }
            // When no admission is found, lngRes is the first query's result and
            // p_strFamilyHistory stays empty.
            return lngRes;
        }
        #endregion
    }
}
