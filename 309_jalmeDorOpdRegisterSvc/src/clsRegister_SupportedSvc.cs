/*
 * Looks up outpatient registration data for a front end: patient records by card, phone or ID,
 * payment types and their charge scale, register-type flags, and a patient's earlier registrations
 * for a day or month. The class is pooled and does not keep state between calls. Every method
 * creates its own clsHRPTableService, binds positional values to the ? marks in a fixed SQL
 * string, runs it with lngGetDataTableWithParameters, and disposes the service in finally.
 * Exceptions are logged through clsLogText and not rethrown, so a caller sees only the long result
 * code and whatever the out values held when the failure came. Methods that take an IPrincipal run
 * m_lngCheckCallPrivilege first and return its negative code before any query runs.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Collections.Generic;

using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// 挂号信息用Service组件。业务处理逻辑的实现部分写在该类
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {

        /// <summary>
        /// Reads one patient row from pat_master_index by hjalriria and patient ID. p_dtRecord
        /// starts as an empty table, so an early failure still leaves a non-null table.
        /// </summary>
        [AutoComplete]
        public long m_lngFindOldSysPatient(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtRecord)
        {
            long lngRes = 0;
            p_dtRecord = new DataTable();
            // This query reads pat_master_index, not the t_bse_patient tables that the other
            // lookups here use. Its columns are returned unchanged to the caller.
            string strSQL = @"select  t.patient_id,
                                   t.name,
                                   t.sex,
                                   t.date_of_birth,
                                   t.nation,
                                   t.id_no,
                                   t.mailing_address,
                                   t.zip_code,
                                   t.phone_number_home,
                                   t.phone_number_business,
                                   t.next_of_kin,
                                   t.next_of_kin_addr,
                                   t.next_of_kin_phone,
                                   t.next_of_kin_zip_code,
                                   t.paytypeid_vchr,
                                   t.paytypeno_vchr   
                              from pat_master_index t
                             where t.hjalririaid_chr = ? and t.patient_id = ?";
            // The service is created before try so that finally can always reach it and dispose
            // it, even when binding or the query throws.
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                // Positional values: hjalriria first, then patient, matching the order of the ?
                // marks.
                clsHRPTableService.CreateDatabaseParameter(2, ref objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = p_strPatientID;

                // The helper's code is the method's result. p_dtRecord goes by ref, so the table
                // the caller receives is whatever the helper leaves there.
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref p_dtRecord, objparams);
            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed. If the throw came before the query returned,
                // lngRes is still 0 and p_dtRecord is the empty table made at the start.
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the charge percent of one active payment type in one hjalriria through
        /// p_decRegScale, which the caller passes by ref.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeRegScale(string p_strPayTypeID, string p_strHjalririaID, ref decimal p_decRegScale)
        {
            long lngRes = 0;
            // 100 is the fallback. It stays when the query fails, finds no active row, or the
            // column is blank or null.
            p_decRegScale = 100;
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                string strSQL = @"select  a.chargepercent_dec
                                  from t_bse_patientpaytype a
                                 where a.isusing_num = 1 
                                   and a.hjalririaid_chr = ?
                                   and a.paytypeid_chr = ?";
                clsHRPTableService.CreateDatabaseParameter(2, ref objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = p_strPayTypeID;

                DataTable dtbSource = new DataTable();
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);
                // Both a positive helper code and at least one row are needed before the scale is
                // read. Only the first row is used if several match.
                if (lngRes > 0 && dtbSource.Rows.Count > 0)
                {
                    // A null column turns into an empty string through ToString. This check keeps
                    // that case at the fallback instead of sending "" to Convert.ToDecimal.
                    if (dtbSource.Rows[0][0].ToString().Trim() != "")
                    {
                        // For example, a stored value of 85 sets p_decRegScale to 85. Text that
                        // cannot be parsed throws, the catch logs it, and the fallback 100 stays
                        // while lngRes keeps the positive query code.
                        p_decRegScale = Convert.ToDecimal(dtbSource.Rows[0][0].ToString());
                    }
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 如果把卡号也作为条件会有问题(如：卡号已进行软删除过再启用)
        /// </summary>
        /// <param name="CardID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="clsResult"></param>
        /// <returns>成功返回大于等于0的数字，失败返回小于0的数字</returns>
        [AutoComplete]
        public long m_lngGetPatByCardID(bool isGH, IPrincipal objPri, string CardID, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsPatient_VO clsResult, string registerDate, out string DepName, out string doctorName, out int reCordtime)
        {
            // All out values get defaults before the privilege check, so an early negative return
            // still hands back a blank patient object, null names and a count of 0.
            DepName = null;
            doctorName = null;
            reCordtime = 0;
            clsResult = new jalmeDor.Opd.ValueObject.clsPatient_VO();
            // A negative result from the privilege check is returned at once and no query runs.
            long lngRes = this.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPatByCardID");
            if (lngRes < 0) return lngRes;

            // CardID is tried against each column in this order: cellphone, card number, ID card,
            // insurance ID, difficulty and gov card. The first filter that returns rows wins. For
            // example, a value that matches a patient's cellphone stops at the first filter, and
            // the card number is never checked.
            List<string> strwhere = new List<string>();
            strwhere.Add(" and  b.cellphone_chr = ?  ");
            strwhere.Add(" and  b.patientcardid_chr = ?  ");
            strwhere.Add(" and  f.idcard_chr=?  ");
            strwhere.Add(" and  f.insuranceid_vchr= ?  ");
            strwhere.Add(" and  f.difficulty_vchr=?  ");
            strwhere.Add(" and  f.govcard_chr= ?   ");

            // The card table has no status condition here, so a card in any status can match. Pay
            // types c and d are outer-joined with (+). The plain condition on c.hjalririaid_chr
            // still needs the patient's pay type row in c to exist under this hjalriria.
            string strSQLTemp = @" select  a.govcard_chr, a.difficulty_vchr, a.insuranceid_vchr, a.birth_dat,b.patientcardid_chr,
                                       a.name_vchr, a.patientid_chr, a.homeaddress_vchr, a.sex_chr, a.paytypeid_chr,a.registertypeid, a.idcard_chr,
                                       a.insuranceid_vchr, a.optimes_int, a.employer_vchr, c.paytypename_vchr paytypename_vchr,
                                       c.internalflag_int internalflag_int,d.paytypename_vchr paytypename,
                                       d.internalflag_int internalflag,b.status_int,isvip_int
                                  from t_bse_patient a, t_bse_patientcard b, t_bse_patientidx f,t_bse_patientpaytype c,t_bse_patientpaytype d
                                 where a.patientid_chr = b.patientid_chr
                                   and a.paytypeid_chr = c.paytypeid_chr(+)
                                   and a.registertypeid = d.paytypeid_chr(+)
                                   and a.patientid_chr=f.patientid_chr  and a.hjalririaid_chr=f.hjalririaid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ? and a.hjalririaid_chr=d.hjalririaid_chr(+)
                                   {0}";

            string strSQL = null;
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                DataTable dtbSource = null;
                // After the loop, lngRes and dtbSource hold the last query run. That is either the
                // first one with rows, or the gov-card query when no filter matched.
                foreach (string where in strwhere)
                {
                    strSQL = string.Format(strSQLTemp, where);
                    // Resetting the array makes CreateDatabaseParameter build a fresh set of four
                    // for each filter.
                    objparams = null;
                    // Parameters are positional. The three hjalriria IDs fill the template's three
                    // ? marks and CardID fills the fourth, which comes from the filter put in {0},
                    // so every filter in the list must hold exactly one ?.
                    clsHRPTableService.CreateDatabaseParameter(4, ref objparams);
                    objparams[0].Value = p_strHjalririaID;
                    objparams[1].Value = p_strHjalririaID;
                    objparams[2].Value = p_strHjalririaID;
                    objparams[3].Value = CardID;
                    lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);
                    if (dtbSource != null && dtbSource.Rows.Count > 0)
                    {
                        break;
                    }
                }

                // A patient is filled in only when the final query both reported success and
                // returned rows. Otherwise clsResult stays the blank object made at the start.
                if (lngRes > 0 && dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    //审批加号，可以自主加号次数
                    clsResult.m_blnIsVip = dtbSource.Rows[0]["isvip_int"].ToString().Trim() == "1";
                    clsResult.m_strGOVCARD_CHR = dtbSource.Rows[0]["GOVCARD_CHR"].ToString().Trim();
                    clsResult.m_strDIFFICULTY_VCHR = dtbSource.Rows[0]["DIFFICULTY_VCHR"].ToString().Trim();
                    clsResult.m_strINSURANCEID_VCHR = dtbSource.Rows[0]["INSURANCEID_VCHR"].ToString().Trim();
                    clsResult.m_strBIRTH_DAT = dtbSource.Rows[0]["BIRTH_DAT"].ToString().Trim();
                    clsResult.m_strNAME_VCHR = dtbSource.Rows[0]["NAME_VCHR"].ToString().Trim();
                    clsResult.m_strPatientCardID = dtbSource.Rows[0]["patientcardid_chr"].ToString().Trim();
                    clsResult.m_strPATIENTID_CHR = dtbSource.Rows[0]["PATIENTID_CHR"].ToString().Trim();
                    clsResult.m_strHOMEADDRESS_VCHR = dtbSource.Rows[0]["homeaddress_vchr"].ToString().Trim();
                    clsResult.m_strSEX_CHR = dtbSource.Rows[0]["SEX_CHR"].ToString().Trim();
                    clsResult.objPatType = new ValueObject.clsPatientType_VO();
                    clsResult.m_strIDCARD_CHR = dtbSource.Rows[0]["IDCARD_CHR"].ToString().Trim();
                    // A null flag from pay type c sets the flag to -1, and the pay type ID and
                    // name on objPatType stay unset.
                    if (!dtbSource.Rows[0].IsNull("INTERNALFLAG_INT"))
                    {
                        // The flag from c is set first. In the isGH branch it is replaced by the
                        // flag of the register type in d. TryParse gives 0 when d has no row or
                        // its flag is blank. For example, c's flag 1 with no d row gives 0 when
                        // isGH is true and 1 when it is false.
                        clsResult.m_intERNALFLAG_INT = Convert.ToInt16(dtbSource.Rows[0]["INTERNALFLAG_INT"].ToString().Trim());
                        if (isGH)
                        {
                            int intInternalFlag = 0;
                            int.TryParse(dtbSource.Rows[0]["internalflag"].ToString().Trim(), out intInternalFlag);
                            clsResult.m_intERNALFLAG_INT = intInternalFlag;
                            // When isGH is true, objPatType describes the patient's register type
                            // (registertypeid and d's name), not the pay type.
                            clsResult.objPatType.m_strPayTypeID = dtbSource.Rows[0]["registertypeid"].ToString().Trim();
                            clsResult.objPatType.m_strPayTypeName = dtbSource.Rows[0]["paytypename"].ToString().Trim();
                        }
                        else
                        {
                            // When isGH is false, objPatType takes the patient's own pay type ID
                            // and c's name.
                            clsResult.objPatType.m_strPayTypeID = dtbSource.Rows[0]["PAYTYPEID_CHR"].ToString().Trim();
                            clsResult.objPatType.m_strPayTypeName = dtbSource.Rows[0]["paytypename_vchr"].ToString().Trim();
                        }
                    }
                    else
                    {
                        clsResult.m_intERNALFLAG_INT = -1;
                    }
                    // These fields are set whatever happened with the flag. m_strPAYTYPEID_CHR
                    // always holds the patient's pay type, even when objPatType holds the register
                    // type.
                    clsResult.m_strPAYTYPEID_CHR = dtbSource.Rows[0]["PAYTYPEID_CHR"].ToString().Trim();
                    clsResult.m_strINSURANCEID_VCHR = dtbSource.Rows[0]["INSURANCEID_VCHR"].ToString().Trim();
                    clsResult.m_strEMPLOYER_VCHR = dtbSource.Rows[0]["employer_vchr"].ToString().Trim();
                    clsResult.m_intSTATUS_INT = Convert.ToInt32(dtbSource.Rows[0]["status_int"]);
                    if (dtbSource.Rows[0]["OPTIMES_INT"] == DBNull.Value)
                    {
                        clsResult.m_strOPTIMES_INT = "0";
                    }
                    else
                    {
                        clsResult.m_strOPTIMES_INT = dtbSource.Rows[0]["OPTIMES_INT"].ToString().Trim();
                    }

                    //重复挂号？
                    strSQL = @" select a.recorddate_dat, a.registerid_chr, b.deptname_vchr, c.lastname_vchr
                          from t_opr_patientregister a, t_bse_deptdesc b, t_bse_employee c
                         where a.diagdept_chr = b.deptid_chr(+)
                           and a.diagdoctor_chr = c.empid_chr(+)
                           and not exists
                                 (select 1
                                          from t_opr_patientregister ta
                                         where a.invno_chr = ta.invno_chr
                                           and ta.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                           and ta.hjalririaid_chr = ?
                                           and ta.flag_int = 3)
                           and a.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                           and a.patientcardid_chr = ?
                         order by a.recorddate_dat desc"; 
                    // Nine positional values, in the order the ? marks appear: the day range and
                    // hjalriria for the subquery, then the day range and three hjalriria IDs for the
                    // outer query, then the card. registerDate must be "yyyy-mm-dd" so that the
                    // appended times fit the to_date mask, giving the whole day from 00:00:00 to
                    // 23:59:59. The subquery leaves out any registration whose invoice number has
                    // a same-day row with flag_int = 3 in this hjalriria.
                    clsHRPTableService.CreateDatabaseParameter(9, ref objparams);
                    objparams[0].Value = registerDate + " 00:00:00";
                    objparams[1].Value = registerDate + " 23:59:59";
                    objparams[2].Value = p_strHjalririaID;
                    objparams[3].Value = registerDate + " 00:00:00";
                    objparams[4].Value = registerDate + " 23:59:59";
                    objparams[5].Value = p_strHjalririaID;
                    objparams[6].Value = p_strHjalririaID;
                    objparams[7].Value = p_strHjalririaID;
                    objparams[8].Value = CardID;
                    // Clearing the reference means the helper does not get the patient table from
                    // the card lookup. dtbSource then holds only registration rows.
                    dtbSource = null;
                    lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);
                    if (dtbSource != null && dtbSource.Rows.Count > 0)
                    {
                        // Rows are ordered by recorddate_dat descending, so row 0 is the latest
                        // registration that day. The department and doctor names come from that
                        // row.
                        if (dtbSource.Rows[0]["registerid_chr"] != DBNull.Value)
                        {
                            //门诊挂号提示该病人已在科室坐诊医生
                            if (dtbSource.Rows[0]["deptname_vchr"] != DBNull.Value)
                            {
                                DepName = dtbSource.Rows[0]["deptname_vchr"].ToString();
                            }
                            else
                            {
                                // The department and doctor are outer-joined. When either is
                                // missing, these fixed placeholder texts are returned instead of
                                // null.
                                DepName = "没有科室";
                            }
                            if (dtbSource.Rows[0]["lastname_vchr"] != DBNull.Value)
                            {
                                doctorName = dtbSource.Rows[0]["lastname_vchr"].ToString();
                            }
                            else
                            {
                                doctorName = "没有医生";
                            }
                            // The count covers every matching registration on the day, not just
                            // the latest one. For example, two registrations that day give 2, and
                            // the names come from the newer one.
                            reCordtime = dtbSource.Rows.Count;
                        }
                    }

                    // m_strOPTIMES_INT is always replaced by the same-day registration count, so
                    // the caller gets 0 when there is none. The stored visit count read above is
                    // not kept.
                    clsResult.m_strOPTIMES_INT = reCordtime.ToString();
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                // There is no null check here, unlike the other methods. The service is always
                // created before try, and nothing in try sets it to null.
                clsHRPTableService.Dispose();
                clsHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Counts a card's registrations from the first day of the current month up to the end of
        /// registerDate. The query is the same one m_lngGetPatByCardID uses for a single day, so it
        /// leaves out invoices that have a flag_int = 3 row in the same range. Only the number of
        /// rows is used.
        /// </summary>
        public long m_lngGetPatientMonthRegCount(string p_strCardID, string registerDate, string p_strHjalririaID, out int p_intRegcounts)
        {
            long lngRes = 0;
            p_intRegcounts = 0;

            DataTable dtbSource = new DataTable();
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                string strSQL = @" select a.recorddate_dat, a.registerid_chr, b.deptname_vchr, c.lastname_vchr
                          from t_opr_patientregister a, t_bse_deptdesc b, t_bse_employee c
                         where a.diagdept_chr = b.deptid_chr(+)
                           and a.diagdoctor_chr = c.empid_chr(+)
                           and not exists
                                 (select 1
                                          from t_opr_patientregister ta
                                         where a.invno_chr = ta.invno_chr
                                           and ta.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                           and ta.hjalririaid_chr = ?
                                           and ta.flag_int = 3)
                           and a.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                           and a.patientcardid_chr = ?
                         order by a.recorddate_dat desc";
                clsHRPTableService.CreateDatabaseParameter(9, ref objparams);
                // The start of the range comes from the server clock, not from registerDate. For
                // example, on day 15 of the current month with registerDate set to that day, the
                // range is day 1 at 00:00:00 to day 15 at 23:59:59. If registerDate is in another
                // month, the range may be empty or cover more than one month.
                objparams[0].Value = System.DateTime.Now.ToString("yyyy-MM-01") + " 00:00:00";
                objparams[1].Value = registerDate + " 23:59:59";
                objparams[2].Value = p_strHjalririaID;
                objparams[3].Value = System.DateTime.Now.ToString("yyyy-MM-01") + " 00:00:00";
                objparams[4].Value = registerDate + " 23:59:59";
                objparams[5].Value = p_strHjalririaID;
                objparams[6].Value = p_strHjalririaID;
                objparams[7].Value = p_strHjalririaID;
                objparams[8].Value = p_strCardID;
                // The subquery range (values 0 and 1) and the outer range (values 3 and 4) are
                // bound to the same bounds, so the exclusion and the count cover the same period.
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);
                if (dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    p_intRegcounts = dtbSource.Rows.Count;
                }
                else
                {
                    // A failed query with no table also gives 0 here. An exception skips this, but
                    // the count already started at 0.
                    p_intRegcounts = 0;
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据挂号类型ID查询是否特诊
        /// </summary>
        /// <param name="strTypeid">挂号类型ID</param>
        /// <param name="command"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindType(IPrincipal objPri, string strTypeid, string p_strHjalririaID, out string command)
        {
            command = "";
            long lngRes = this.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngFindType");
            if (lngRes < 0) return lngRes;

            // strTypeid is matched against registertypename_vchr, the type's name column. The
            // caller must pass the name for a match.
            string strSQL = @"select isdoctor_num
                              from t_bse_registertype
                              where hjalririaid_chr = ? and registertypename_vchr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                DataTable dtbSource = new DataTable();
                IDataParameter[] objparams = null;
                clsHRPTableService.CreateDatabaseParameter(2, ref objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = strTypeid;
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);

                // command stays "" when the privilege check passes but no row matches or the query
                // fails.
                if (lngRes > 0 && dtbSource.Rows.Count > 0)
                {
                    // The raw text of isdoctor_num is returned unparsed. A null column gives "".
                    command = dtbSource.Rows[0]["ISDOCTOR_NUM"].ToString();
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the active payment types of a hjalriria, leaving out payflag_dec = 2. Two system
        /// settings can narrow the list further. One hides a named type during a weekday time
        /// window, and the other keeps only types whose payflag_dec is not 0, 1 or 2.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatType(IPrincipal objPri, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsPatientType_VO[] clsResult)
        {
            // An empty array, not null, is the result on a privilege failure, an empty list or an
            // exception.
            clsResult = new ValueObject.clsPatientType_VO[0];
            long lngRes = this.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPatType");
            if (lngRes < 0) return lngRes;
            string strSQL = "";
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                DataTable dtbSource = new DataTable();
                // Each setting counts as on only when its value is exactly "1". Any other value,
                // including a missing setting, means off.
                bool blnIsLimit = clsHRPTableService.m_strGetSysSettingValue("0063", p_strHjalririaID) == "1"; //药品限制时间段
                bool isTeBie = clsHRPTableService.m_strGetSysSettingValue("1210", p_strHjalririaID) == "1"; //设置不显示特殊病种挂号类型
                if (blnIsLimit)
                {
                    // Maps the English weekday name from DayOfWeek to weekno_int, with Monday as 1
                    // and Sunday as 7. For example, on a Sunday the lookup key is "sunday" and the
                    // value used is "7". DayOfWeek.ToString gives the same English names whatever
                    // the culture.
                    Dictionary<string, string> dicTemp = new Dictionary<string, string>();
                    dicTemp.Add("monday", "1");
                    dicTemp.Add("tuesday", "2");
                    dicTemp.Add("wednesday", "3");
                    dicTemp.Add("thursday", "4");
                    dicTemp.Add("friday", "5");
                    dicTemp.Add("saturday", "6");
                    dicTemp.Add("sunday", "7");
                    // Once the setting is on, the flag is cleared and set again only when the
                    // current time falls inside that weekday's stored window.
                    blnIsLimit = false;
                    string strNowWeekNo = dicTemp[DateTime.Now.DayOfWeek.ToString().ToLower()].ToString();
                    strSQL = "select timespan_vchr from t_opr_ybtimespan where hjalririaid_chr = ? and weekno_int = ?";
                    IDataParameter[] objTemp = null;
                    clsHRPTableService.CreateDatabaseParameter(2, ref objTemp);
                    objTemp[0].Value = p_strHjalririaID;
                    objTemp[1].Value = strNowWeekNo;
                    lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objTemp);
                    // Only exactly one row for the hjalriria and weekday is used. No row, or
                    // several, leaves the list unrestricted.
                    if (dtbSource.Rows.Count == 1)
                    {
                        string strTimeSpan = dtbSource.Rows[0]["timespan_vchr"].ToString().Trim();
                        // timespan_vchr must look like "HH:mm-HH:mm". The first five characters
                        // are the start and the text from index 6 is the end. For example,
                        // "08:00-12:00" gives a window from 08:00:01 to 12:00:59 today. A shorter
                        // string throws, and the method returns the empty array.
                        DateTime dtbStart = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " " + strTimeSpan.Substring(0, 5) + ":01");
                        DateTime dtbEnd = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " " + strTimeSpan.Substring(6) + ":59");
                        // Both bounds are inclusive, and both comparisons read the clock again, so
                        // the window is checked at the moment of the call.
                        if (DateTime.Now >= dtbStart && DateTime.Now <= dtbEnd)
                        {
                            blnIsLimit = true;
                        }
                    }
                }

                // Inside the window, the restricted query also drops the one payment type with
                // that fixed name. Outside the window, the full active list is used.
                if (blnIsLimit)
                {
                    strSQL = @"select paytypeid_chr, paytypename_vchr, payflag_dec, paytypeno_vchr
                                 from t_bse_patientpaytype
                                where isusing_num = 1 and payflag_dec <> 2
                                      and hjalririaid_chr = ?
                                      and paytypename_vchr <> '特定医保'
                             order by paytypeno_vchr";
                }
                else
                {
                    strSQL = @"select paytypeid_chr, paytypename_vchr, payflag_dec, paytypeno_vchr
                                 from t_bse_patientpaytype
                                where isusing_num = 1 and payflag_dec <> 2
                                      and hjalririaid_chr = ?
                             order by paytypeno_vchr";
                }

                // This setting replaces whichever query came before it. The name exclusion from
                // the time window is lost, and types with payflag_dec 0, 1 or 2 are dropped.
                if (isTeBie)
                {
                    strSQL = @"select paytypeid_chr, paytypename_vchr, payflag_dec, paytypeno_vchr
                                 from t_bse_patientpaytype
                                where isusing_num = 1 and payflag_dec <> 2 and payflag_dec <> 1 and payflag_dec <> 0
                                      and hjalririaid_chr = ?
                             order by paytypeno_vchr";
                }

                IDataParameter[] objparams = null;
                clsHRPTableService.CreateDatabaseParameter(1, ref objparams);
                objparams[0].Value = p_strHjalririaID;
                // The same dtbSource table, which may already hold the time-span rows, is passed
                // by ref to the helper for the pay-type query.
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);
                if (lngRes > 0 && dtbSource.Rows.Count > 0)
                {
                    // One object per row, kept in paytypeno_vchr order. A failed query or zero
                    // rows leaves the empty array.
                    clsResult = new ValueObject.clsPatientType_VO[dtbSource.Rows.Count];
                    for (int i = 0; i < dtbSource.Rows.Count; i++)
                    {
                        clsResult[i] = new ValueObject.clsPatientType_VO();
                        clsResult[i].m_strPayTypeID = dtbSource.Rows[i]["paytypeid_chr"].ToString().Trim();
                        clsResult[i].m_strPayTypeName = dtbSource.Rows[i]["paytypename_vchr"].ToString().Trim();
                        clsResult[i].m_strPayTypeNo = dtbSource.Rows[i]["paytypeno_vchr"].ToString().Trim();
                        // payflag_dec is stored in m_decDiscount, and null becomes 0.
                        // decimal.Parse uses the current culture.
                        if (dtbSource.Rows[i]["payflag_dec"] != DBNull.Value)
                            clsResult[i].m_decDiscount = decimal.Parse(dtbSource.Rows[i]["payflag_dec"].ToString().Trim());
                        else
                            clsResult[i].m_decDiscount = 0;
                    }
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                clsHRPTableService.Dispose();
                clsHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Finds the card number of a patient by cellphone. Only cards with status_int above 0 in
        /// the hjalriria count.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCardIDByPhone(string p_strPhone, string p_strHjalririaID, out string p_strCardID)
        {
            long lngRes = 0;
            // Null is returned when no active card has the phone, or when the query fails or
            // throws.
            p_strCardID = null;
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                string strSQL = @"select  a.patientid_chr, a.lastname_vchr, a.sex_chr,b.Cellphone_Chr,b.patientcardid_chr
                                  from t_bse_patient a, t_bse_patientcard b
                                 where a.patientid_chr = b.patientid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and b.status_int > 0
                                   and b.Cellphone_Chr = ?";
                clsHRPTableService.CreateDatabaseParameter(3, ref objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = p_strHjalririaID;
                objparams[2].Value = p_strPhone;
                DataTable dtbSource = null;
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);
                // Only the first row is used. The query has no order by, so when several active
                // cards share a phone, which card comes back is not fixed.
                if (dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    p_strCardID = dtbSource.Rows[0]["patientcardid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the patient ID, surname and sex for an active card. Unlike the card search in
        /// m_lngGetPatByCardID, cards with status_int of 0 or less are left out.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByCardID(string p_strCardID, string p_strHjalririaID, out DataTable p_dtRecord)
        {
            long lngRes = 0;
            p_dtRecord = new DataTable();
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                string strSQL = @"select  a.patientid_chr, a.lastname_vchr, a.sex_chr
                                  from t_bse_patient a, t_bse_patientcard b
                                 where a.patientid_chr = b.patientid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and b.status_int > 0
                                   and b.patientcardid_chr = ?";
                // Two hjalriria IDs for the two table filters, then the card number, in ? order.
                clsHRPTableService.CreateDatabaseParameter(3, ref objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = p_strHjalririaID;
                objparams[2].Value = p_strCardID;

                // p_dtRecord goes by ref. The caller gets the helper's table, or the empty table
                // made at the start if the query throws first.
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref p_dtRecord, objparams);
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据挂号ID 获取信息
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="strRegisterID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtbSource"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCurRegisterByID(IPrincipal objPri, string strRegisterID,
            string p_strHjalririaID, out DataTable dtbSource)
        {
            // An empty table is in place before the privilege check, so a negative return never
            // hands back null.
            dtbSource = new DataTable();
            // The check uses the privilege entry named m_lngDoUpdPatientRegisterByID. A negative
            // result returns at once with the empty table.
            long lngRes = this.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngDoUpdPatientRegisterByID");
            if (lngRes < 0) return lngRes;

            // Every join is inner. A registration missing its wait-list, doctor-plan, type, card,
            // patient-index or department row, or whose row sits under another hjalriria, returns
            // no rows. In SQL, a null in diagpay_mny or registerpay_mny makes payinall_mny null.
            string strSQL = @"select distinct a.registerid_chr, a.patientcardid_chr, a.registerdate_dat,
                                     a.diagdept_chr, a.diagdoctor_chr, a.registeremp_chr,
                                     a.pstatus_int, a.registertypeid_chr, a.paytypeid_chr,
                                     a.registerno_chr, a.flag_int, a.returnemp_chr,
                                     a.returndate_dat, a.recorddate_dat, a.planperiod_chr,
                                     a.patientid_chr, a.paytype_int, a.balance_dat, a.invno_chr,
                                     a.balanceemp_chr, a.bespeakdate_dat, a.datespace,
                                     a.confirmemp_chr, a.confirmdate_dat, a.takedoctor_chr,
                                     b.order_int, c.opaddress_vchr, c.planperiod_chr,
                                     d.registertypename_vchr, f.name_vchr,
                                     a.diagpay_mny + a.registerpay_mny as payinall_mny,
                                     g.deptname_vchr
                                from t_opr_patientregister a inner join t_opr_waitdiaglist b on a.registerid_chr =
                                                                                                  b.registerid_chr
                                     inner join t_opr_opdoctorplan c on a.diagdoctor_chr =
                                                                                     c.opdcotor_chr
                                     inner join t_bse_registertype d on a.registertypeid_chr =
                                                                               d.registertypeid_chr
                                     inner join t_bse_patientcard e on a.patientcardid_chr =
                                                                               e.patientcardid_chr
                                     inner join t_bse_patientidx f on e.patientid_chr =
                                                                                    f.patientid_chr
                                     inner join t_bse_deptdesc g on a.diagdept_chr = g.deptid_chr
                               where a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?
                                 and g.hjalririaid_chr = ?
                                 and a.registerid_chr = ?";
            // Created after the SQL text so that only the query and binding need the try, and
            // disposed in finally.
            jalmeDor.Base.HRPService.clsHRPTableService clsHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                // Seven hjalriria IDs for the seven table filters, then the registration ID last,
                // in ? order.
                clsHRPTableService.CreateDatabaseParameter(8, ref objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = p_strHjalririaID;
                objparams[2].Value = p_strHjalririaID;
                objparams[3].Value = p_strHjalririaID;
                objparams[4].Value = p_strHjalririaID;
                objparams[5].Value = p_strHjalririaID;
                objparams[6].Value = p_strHjalririaID;
                objparams[7].Value = strRegisterID;
                // The doctor plan is joined on doctor only. A doctor with several plan rows can
                // yield several rows for one registration, and distinct removes only rows that are
                // fully identical.
                lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbSource, objparams);
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                jalmeDor.Pub.Utility.clsLogText clsLogText = new jalmeDor.Pub.Utility.clsLogText();
                bool blnIsSucceed = clsLogText.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            // The helper's code is returned. It stays at the privilege-check value if an exception
            // comes before the query returns.
            return lngRes;
        }
    }
}
