/*
 * Looks up patients in the t_tmp_* staging tables and returns them either as a filled
 * clsPatient_VO or as a DataTable of matches. Each public method takes the same path: reject empty
 * criteria with 0, call m_lngCheckCallPrivilege and return its value if it is not positive, build
 * SQL with positional ? markers, run it through a new clsHRPTableService, then map the result.
 * Every query skips master rows whose synchflag_chr is 1 and joins each patient only to the visit
 * with the highest visit_id. Exceptions are logged and not rethrown, so each call returns normally
 * with its last result code.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 患者登记服务类---从中间数据库中获取转移数据
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsRegisterFromMiddleTabSvc : clsMiddleTierBase
    {
        /// <summary>
        /// The class declares no fields, so a pooled instance carries nothing from one call to the
        /// next.
        /// </summary>
        public clsRegisterFromMiddleTabSvc()
        {
        }

        /// <summary>
        /// 根据住院号查询下患者资料
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_objPatientVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientByInPateitID(IPrincipal p_objPrincipal,
            string p_strInPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID)
        {
            // The out value is cleared first so that every early return below leaves it null.
            p_objPatientVO = null;
            long lngRes = 0;
            // An empty ID returns 0 before the privilege check or any database work.
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                return lngRes;
            }

            //权限控制判断
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
             "jalmeDor.Ipd.Patient.Svc.clsRegisterFromMiddleTabSvc", "m_lngGetPatientByInPateitID");
            // A non-positive privilege result is passed back to the caller unchanged, so the
            // caller sees the check's own code.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                // Subquery c finds the highest visit_id per patient, which is also reported as the
                // stay count. Join d then picks that one visit row for its insurance number. The
                // inner ORDER BY runs before the outer rownum = 1 filter, so when several master
                // rows share the same inp_no, only the one whose latest visit has the newest
                // admission_date_time is kept.
                string strSQL = @"select inpatientid, --中间表有住院号
       patientname,
       sex,
       birthdat,     
       birth_place,  --出生地
       citizenship,  --国籍
       nation,       --民族
       idcard,
       identity as pattype, --病人类别，1 普通，2 婴幼儿
       charge_type, --医疗付费方式 
       mailing_address, --通讯地址
       zip_code, --邮编
       phone_number_home, --家人电话
       next_of_kin, --联系人姓名
       relationship, --联系人关系
       next_of_kin_addr, --联系人地址
       next_of_kin_phone, --联系人电话       
       insurance_no as insuranceid, --医疗证号       
       inpatientcount --住院次数
  from (select t.inp_no as inpatientid,
               t.name as patientname,
               t.sex,
               t.date_of_birth birthdat,     
               t.birth_place,  --出生地
               t.citizenship,  --国籍
               t.nation,       --民族
               t.id_no as idcard,
               t.identity, --病人类别，1 普通，2 婴幼儿
               t.charge_type, --医疗付费方式 
               t.mailing_address, --通讯地址
               t.zip_code, --邮编
               t.phone_number_home, --家人电话
               t.next_of_kin, --联系人姓名
               t.relationship, --联系人关系
               t.next_of_kin_addr, --联系人地址
               t.next_of_kin_phone, --联系人电话          
               d.insurance_no,
               c.inpatientcount --住院次数
          from t_tmp_pat_master_index t
          left outer join (select b.patient_id, max(b.visit_id) as inpatientcount
                             from t_tmp_pat_visit b
                            group by b.patient_id) c on c.patient_id =
                                                        t.patient_id
          left outer join t_tmp_pat_visit d on t.patient_id = d.patient_id
                                           and d.visit_id = c.inpatientcount
         where t.synchflag_chr != 1
           and t.inp_no = ?
         order by d.admission_date_time desc)
 where rownum = 1";
                // The service creates the parameter array, and the single ? marker is bound to the
                // requested ID.
                IDataParameter[] objSQLParams = null;
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, out objSQLParams);
                objSQLParams[0].Value = p_strInPatientID;

                DataTable objDT = null;
                // From here lngRes holds the query's result code instead of the privilege result.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDT, objSQLParams);
                // The service is released before mapping, because mapping reads only the returned
                // DataTable.
                objHRPSvc.Dispose();

                // The VO is created only when a row came back. A successful query with no match
                // returns a positive lngRes and a null VO, so callers must test the VO as well as
                // the code.
                if (lngRes > 0 && objDT != null && objDT.Rows.Count > 0)
                {
                    DataRow dr = objDT.Rows[0];
                    p_objPatientVO = new clsPatient_VO();
                    p_objPatientVO.m_strINPATIENTID_CHR = dr["inpatientid"].ToString().Trim();
                    p_objPatientVO.m_strNAME_VCHR = dr["patientname"].ToString().Trim();
                    p_objPatientVO.m_strSEX_CHR = dr["sex"].ToString().Trim();
                    // A stored date is cut to its date part. For example, 1980-03-05 14:00 becomes
                    // "1980-03-05", and a null date becomes an empty string.
                    p_objPatientVO.m_strBIRTH_DAT = (dr["birthdat"] != DBNull.Value) ? Convert.ToDateTime(
                        dr["birthdat"]).ToString("yyyy-MM-dd") : "";
                    p_objPatientVO.m_strBIRTHPLACE_VCHR = dr["birth_place"].ToString().Trim();
                    p_objPatientVO.m_strNATIONALITY_VCHR =dr["citizenship"].ToString().Trim();
                    p_objPatientVO.m_strRACE_VCHR = dr["nation"].ToString().Trim();
                    p_objPatientVO.m_strIDCARD_CHR = dr["idcard"].ToString().Trim();

                    ((clsPatientVO)p_objPatientVO).strPatType = dr["pattype"].ToString().Trim();
                    p_objPatientVO.m_strPAYTYPEID_CHR = dr["charge_type"].ToString().Trim();
                    p_objPatientVO.m_strHOMEADDRESS_VCHR =dr["mailing_address"].ToString().Trim();
                    p_objPatientVO.m_strHOMEPC_CHR = dr["zip_code"].ToString().Trim();
                    p_objPatientVO.m_strHOMEPHONE_VCHR = dr["phone_number_home"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONFIRSTNAME_VCHR = dr["next_of_kin"].ToString().Trim();
                    p_objPatientVO.m_strPATIENTRELATION_VCHR = dr["relationship"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONADDRESS_VCHR = dr["next_of_kin_addr"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONPHONE_VCHR = dr["next_of_kin_phone"].ToString().Trim();
                    p_objPatientVO.m_strINSURANCEID_VCHR = dr["insuranceid"].ToString().Trim();

                    // A patient with no visit rows has a null count, which converts to "", fails
                    // to parse and leaves 0. A count of "3" gives 3.
                    int.TryParse(dr["inpatientcount"].ToString(), out p_objPatientVO.m_intOPTIMES_INT);
                }
            }
            catch (Exception objEx)
            {
                // The exception is only logged. lngRes keeps whatever value it last held, and the
                // VO may still be null.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                // These assignments change only local copies. Parameters are passed by value, so
                // the caller's strings are untouched.
                objHRPSvc = null;
                p_strInPatientID = null;
            }

            // The result is either the privilege code, 0 for empty input, or the query service's
            // result.
            return lngRes;
        }

        /// <summary>
        /// 根据病人编号查询下患者资料
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objPatientVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientByPateitID(IPrincipal p_objPrincipal,
            string p_strPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID)
        {
            // The out value is cleared first so that every early return below leaves it null.
            p_objPatientVO = null;
            long lngRes = 0;
            // An empty patient ID returns 0 before the privilege check or any database work.
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return lngRes;
            }

            //权限控制判断
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
             "jalmeDor.Ipd.Patient.Svc.clsRegisterFromMiddleTabSvc", "m_lngGetPatientBPateitID");
            // A non-positive privilege result is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                // Uses the same latest-visit joins as the lookup by inpatient number, but filters
                // on patient_id and has no rownum limit. The mapping below reads only the first
                // row. admission_date_time is selected but is not copied into the VO.
                string strSQL = @"select t.inp_no as inpatientid,
       t.name as patientname,
       t.sex,
       t.date_of_birth birthdat,     
       t.birth_place,  --出生地
       t.citizenship,  --国籍
       t.nation,       --民族
       t.id_no as idcard,
       t.identity as pattype, --病人类别，1 普通，2 婴幼儿
       t.charge_type, --医疗付费方式 
       t.mailing_address, --通讯地址
       t.zip_code, --邮编
       t.phone_number_home, --家人电话
       t.next_of_kin, --联系人姓名
       t.relationship, --联系人关系
       t.next_of_kin_addr, --联系人地址
       t.next_of_kin_phone, --联系人电话        
       d.insurance_no as insuranceid,
       d.admission_date_time,
       d.visit_id as inpatientcount --住院次数
  from t_tmp_pat_master_index t
  left outer join (select b.patient_id, max(b.visit_id) as inpatientcount
                     from t_tmp_pat_visit b
                    group by b.patient_id) c on c.patient_id = t.patient_id
  left outer join t_tmp_pat_visit d on t.patient_id = d.patient_id
                                   and d.visit_id = c.inpatientcount

 where t.synchflag_chr != 1
   and t.patient_id = ?";
                // There is one ? marker, and it is bound to the patient ID.
                IDataParameter[] objSQLParams = null;
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, out objSQLParams);
                objSQLParams[0].Value = p_strPatientID;

                DataTable objDT = null;
                // lngRes is replaced by the query's result code.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDT, objSQLParams);
                // The service is released before the row is mapped.
                objHRPSvc.Dispose();

                // A positive result with no rows still leaves the VO null.
                if (lngRes > 0 && objDT != null && objDT.Rows.Count > 0)
                {
                    // This column-to-field mapping is the same as the one in the lookup by
                    // inpatient number. A change to one should be made in both, or the two lookups
                    // will return differently filled VOs.
                    DataRow dr = objDT.Rows[0];
                    p_objPatientVO = new clsPatient_VO();
                    p_objPatientVO.m_strINPATIENTID_CHR = dr["inpatientid"].ToString().Trim();
                    p_objPatientVO.m_strNAME_VCHR = dr["patientname"].ToString().Trim();
                    p_objPatientVO.m_strSEX_CHR = dr["sex"].ToString().Trim();
                    // The birth date is formatted as yyyy-MM-dd, and a null date becomes an empty
                    // string.
                    p_objPatientVO.m_strBIRTH_DAT = (dr["birthdat"] != DBNull.Value) ? Convert.ToDateTime(
                        dr["birthdat"]).ToString("yyyy-MM-dd") : "";
                    p_objPatientVO.m_strBIRTHPLACE_VCHR = dr["birth_place"].ToString().Trim();
                    p_objPatientVO.m_strNATIONALITY_VCHR = dr["citizenship"].ToString().Trim();
                    p_objPatientVO.m_strRACE_VCHR = dr["nation"].ToString().Trim();
                    p_objPatientVO.m_strIDCARD_CHR = dr["idcard"].ToString().Trim();

                    ((clsPatientVO)p_objPatientVO).strPatType = dr["pattype"].ToString().Trim();
                    p_objPatientVO.m_strPAYTYPEID_CHR = dr["charge_type"].ToString().Trim();
                    p_objPatientVO.m_strHOMEADDRESS_VCHR = dr["mailing_address"].ToString().Trim();
                    p_objPatientVO.m_strHOMEPC_CHR = dr["zip_code"].ToString().Trim();
                    p_objPatientVO.m_strHOMEPHONE_VCHR = dr["phone_number_home"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONFIRSTNAME_VCHR = dr["next_of_kin"].ToString().Trim();
                    p_objPatientVO.m_strPATIENTRELATION_VCHR = dr["relationship"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONADDRESS_VCHR = dr["next_of_kin_addr"].ToString().Trim();
                    p_objPatientVO.m_strCONTACTPERSONPHONE_VCHR = dr["next_of_kin_phone"].ToString().Trim();
                    p_objPatientVO.m_strINSURANCEID_VCHR = dr["insuranceid"].ToString().Trim();

                    // This is the visit_id of the latest visit. It becomes 0 when the patient has
                    // no visits, because the null converts to "" and fails to parse.
                    int.TryParse(dr["inpatientcount"].ToString(), out p_objPatientVO.m_intOPTIMES_INT);
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, and lngRes keeps its last value.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                // These assignments clear only local references and do not affect the caller.
                objHRPSvc = null;
                p_strPatientID = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 按姓名和性别查询
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_strSex"></param>
        /// <param name="p_blnIsMatch"></param>
        /// <param name="p_strStartBirth"></param>
        /// <param name="p_strEndBirth"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal,
            string p_strName, string p_strSex,
            bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth,
            out System.Data.DataTable p_dtResult, string p_strHjalririaID)
        {
            // The out table is cleared first so that early returns yield null.
            p_dtResult = null;
            long lngRes = 0;
            // Both name and sex are required. If either is empty, 0 is returned with no query.
            if (string.IsNullOrEmpty(p_strName) || string.IsNullOrEmpty(p_strSex))
            {
                return lngRes;
            }

            //权限控制判断
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
             "jalmeDor.Ipd.Patient.Svc.clsRegisterFromMiddleTabSvc", "m_lngQuertPatientByNameAndSex");
            // A non-positive privilege result is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                // The columns are shaped as a registration list. registerid_chr, deptname_vchr,
                // code_chr and patientcardid_chr are empty strings, pstatus_int is always 1000,
                // feestatus_int is always 3 and inpatientnotype_int is always 1. The visit columns
                // come from each patient's highest visit_id and are null for a patient with no
                // visits.
                string strSQL = @"select '' as registerid_chr,
       b.patient_id as patientid_chr,
       b.inp_no as inpatientid_chr,
       1000 as pstatus_int,
       c.visit_id as inpatientcount_int,
       3 as feestatus_int,
       b.name as lastname_vchr,
       b.sex as sex_chr,
       b.date_of_birth as birth_dat,
       b.id_no as idcard_chr,
       c.admission_date_time as rysj,
       '' as deptname_vchr,
       '' as code_chr,
       discharge_date_time as cysj,
       1 as inpatientnotype_int,
       b.mailing_address as homeaddress_vchr,
       c.service_agency as employer_vchr,
       '' as patientcardid_chr
  from t_tmp_pat_master_index b
  left outer join (select t.patient_id, max(t.visit_id) as inpatientcount
                     from t_tmp_pat_visit t
                    group by t.patient_id) d on d.patient_id = b.patient_id
  left outer join t_tmp_pat_visit c on b.patient_id = c.patient_id
                                   and c.visit_id = d.inpatientcount
 where b.synchflag_chr != 1
   and b.name like ?
   and b.sex = ?";
                // With matching on, the name becomes a prefix pattern, so "Li" is sent as "Li%".
                // With matching off, LIKE compares against the name exactly as given.
                if (p_blnIsMatch)
                {
                    p_strName = p_strName + "%";
                }
                // The base SQL has two markers, name and sex, in that order.
                int intCnt = 2;
                // The birth range is applied only when both bounds are given. A single bound is
                // ignored.
                if (!string.IsNullOrEmpty(p_strStartBirth) && !string.IsNullOrEmpty(p_strEndBirth))
                {
                    // This condition is appended after the sex condition, so its two markers take
                    // positions 3 and 4.
                    strSQL += @"
and b.date_of_birth between ? and ?";
                    intCnt = 4;
                }
                IDataParameter[] objSQLParams = null;
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(intCnt, out objSQLParams);
                objSQLParams[0].Value = p_strName;
                objSQLParams[1].Value = p_strSex;
                if (intCnt == 4)
                {
                    // The bounds are typed as DateTime and parsed with Convert.ToDateTime under
                    // the current culture. Text that cannot be parsed throws, and the catch below
                    // logs it.
                    objSQLParams[2].DbType = DbType.DateTime;
                    objSQLParams[2].Value = Convert.ToDateTime(p_strStartBirth);
                    objSQLParams[3].DbType = DbType.DateTime;
                    objSQLParams[3].Value = Convert.ToDateTime(p_strEndBirth);
                }

                // The query fills the out table directly, and lngRes becomes the query's result
                // code.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtResult, objSQLParams);
                objHRPSvc.Dispose();
                // Whatever numeric types the provider returned, inpatientcount_int and pstatus_int
                // are turned into decimal columns here.
                if (lngRes > 0 && p_dtResult != null)
                {
                    if (p_dtResult.Rows.Count > 0)
                    {
                        // A DataTable column's DataType cannot be changed once it holds data. So a
                        // non-empty table gets new decimal columns, the values are copied into
                        // them, the old columns are dropped and the new ones take the old names.
                        p_dtResult.Columns.Add("inpatientcount", System.Type.GetType("System.Decimal"));
                        p_dtResult.Columns.Add("pstatus", System.Type.GetType("System.Decimal"));
                        DataRow drTmp = null;
                        decimal val = 0;
                        for (int i = 0; i < p_dtResult.Rows.Count; i++)
                        {
                            drTmp = p_dtResult.Rows[i];
                            // A null visit count converts to "", fails to parse and is stored as
                            // 0. TryParse also resets val to 0 on failure, so no earlier row's
                            // value carries over.
                            Decimal.TryParse(drTmp["inpatientcount_int"].ToString(), out val);
                            drTmp["inpatientcount"] = val;
                            Decimal.TryParse(drTmp["pstatus_int"].ToString(), out val);
                            drTmp["pstatus"] = val;
                        }
                        // The original columns are removed only after every row has been copied.
                        p_dtResult.Columns.Remove("inpatientcount_int");
                        p_dtResult.Columns.Remove("pstatus_int");

                        // After the rename, the two columns sit at the end of the column list
                        // instead of their SQL positions, so consumers should read them by name.
                        p_dtResult.Columns["inpatientcount"].ColumnName = "inpatientcount_int";
                        p_dtResult.Columns["pstatus"].ColumnName = "pstatus_int";
                    }
                    else
                    {
                        // In an empty table the columns hold no data, so their DataType can be set
                        // directly.
                        p_dtResult.Columns["inpatientcount_int"].DataType = System.Type.GetType("System.Decimal");
                        p_dtResult.Columns["pstatus_int"].DataType = System.Type.GetType("System.Decimal");
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. p_dtResult may be null or partly
                // converted, depending on where it was thrown.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                // These assignments clear only local references and do not affect the caller.
                objHRPSvc = null;
                p_strName = null;
                p_strSex = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 综合查询
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_strSex"></param>
        /// <param name="p_strIdCard"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal,  
            string p_strInPatientID, string p_strName, string p_strSex,
            string p_strIdCard,
            out System.Data.DataTable p_dtResult, string p_strHjalririaID)
        {
            // The out table is cleared first so that early returns yield null.
            p_dtResult = null;
            long lngRes = 0;
            // The hjalriria ID does not count as a criterion. With all four other criteria empty,
            // nothing is queried and 0 is returned.
            if (string.IsNullOrEmpty(p_strInPatientID) && string.IsNullOrEmpty(p_strName) && 
                string.IsNullOrEmpty(p_strSex) && string.IsNullOrEmpty(p_strIdCard))
            {
                return lngRes;
            }

            //权限控制判断
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
             "jalmeDor.Ipd.Patient.Svc.clsRegisterFromMiddleTabSvc", "m_lngQueryPatientByCondition");
            // A non-positive privilege result is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                // The builder is pre-sized because the base SQL alone runs to several hundred
                // characters.
                StringBuilder strSQL = new StringBuilder(512);
                // The hjalriria ID filters the master row and is also required on the visit join,
                // so a visit under another hjalriria leaves the visit columns null.
                strSQL.Append(@"select '' as registerid_chr,
       b.patient_id as patientid_chr,
       b.inp_no as inpatientid_chr,
       1000 as pstatus_int,
       c.visit_id as inpatientcount_int,
       3 as feestatus_int,
       b.name as lastname_vchr,
       b.sex as sex_chr,
       b.date_of_birth as birth_dat,
       b.id_no as idcard_chr,
       c.admission_date_time as rysj,
       '' as deptname_vchr,
       '' as code_chr,
       discharge_date_time as cysj,
       1 as inpatientnotype_int,
       b.mailing_address as homeaddress_vchr,
       c.service_agency as employer_vchr,
       '' as patientcardid_chr
  from t_tmp_pat_master_index b
  left outer join (select t.patient_id, max(t.visit_id) as inpatientcount
                     from t_tmp_pat_visit t
                    group by t.patient_id) d on d.patient_id = b.patient_id
  left outer join t_tmp_pat_visit c on b.patient_id = c.patient_id
                                   and c.visit_id = d.inpatientcount and b.hjalririaid_chr=c.hjalririaid_chr 
 where b.synchflag_chr != 1 and b.hjalririaid_chr=? ");

                // Values are bound by position, so this list must follow the order of the ? marks:
                // the hjalriria ID first, then each optional condition in the order appended below.
                IList<string> objParamsLst = new List<string>();
                // This value fills the first ? marker of the base SQL and is added even when it is
                // null or empty.
                objParamsLst.Add(p_strHjalririaID);

                // Each condition below is appended only when its value is non-empty, and each adds
                // one marker and one list entry together.
                if (!string.IsNullOrEmpty(p_strInPatientID))
                {
                    strSQL.Append(Environment.NewLine);
                    strSQL.Append("   and b.inp_no = ?");
                    objParamsLst.Add(p_strInPatientID);
                }
                if (!string.IsNullOrEmpty(p_strName))
                {
                    strSQL.Append(Environment.NewLine);
                    // No wildcard is added here, so LIKE matches only the pattern the caller
                    // supplies.
                    strSQL.Append("   and b.name like ?");
                    objParamsLst.Add(p_strName);
                }
                if (!string.IsNullOrEmpty(p_strSex))
                {
                    strSQL.Append(Environment.NewLine);
                    strSQL.Append("   and b.sex = ?");
                    objParamsLst.Add(p_strSex);
                }
                if (!string.IsNullOrEmpty(p_strIdCard))
                {
                    strSQL.Append(Environment.NewLine);
                    strSQL.Append("   and b.id_no = ?");
                    objParamsLst.Add(p_strIdCard);
                }

                IDataParameter[] objSQLParams = null;
                objHRPSvc = new clsHRPTableService();
                // The parameter count follows the list. For example, a name and sex with no ID or
                // card give three entries (the hjalriria ID, the name, the sex) and three
                // parameters.
                objHRPSvc.CreateDatabaseParameter(objParamsLst.Count, out objSQLParams);
                // Values are copied by index, which keeps each value aligned with its ? marker.
                for (int i = 0; i < objParamsLst.Count; i++)
                {
                    objSQLParams[i].Value = objParamsLst[i];
                }
               
                // Unlike the name-and-sex query, the result columns are returned as the provider
                // typed them, with no conversion to decimal.
                lngRes=objHRPSvc.lngGetDataTableWithParameters(strSQL.ToString(),out p_dtResult,objSQLParams);
                objHRPSvc.Dispose();
                // These clear only local references. The table already belongs to the caller
                // through the out parameter.
                objSQLParams = null;
                strSQL = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, and lngRes keeps its last value.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                // Clearing these parameters changes only local copies and does not affect the
                // caller.
                objHRPSvc = null;
                p_strInPatientID = null;
                p_strName = null;
                p_strSex = null;
                p_strIdCard = null;
            }

            // The result is either 0 for empty criteria, the privilege code, or the query
            // service's result.
            return lngRes;
        }
    }
}
