/*
 * Links inhabitant health records to hospital patient identity and lists a resident's checkup
 * dates, as part of a partial middle-tier service class. Each public method first rejects missing
 * key input by returning 0. It then asks m_lngCheckCallPrivilege for permission and stops on a
 * non-positive result. Next it builds a positional-parameter SQL statement through
 * clsHRPTableService and returns that service's result code. Exceptions are logged through
 * clsLogText and turned into 0, so callers see every failure as a result of 0 or less.
 */
using System;
using System.Data;
using System.Security.Principal;

using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {

        /// <summary>
        /// 同步档案信息（更新HIS病人ID、卡号信息）
        /// </summary>

        [AutoComplete]
        public long m_lngUpdateReWithHIS(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strPatientId, string p_strPatientCardId, int p_intIsIsReLevancy)
        {
            long lngRes = 0;
            // Returns 0 with no database work when the sequence id is not positive or the patient
            // id is null; an empty patient id string still passes here, unlike the by-ID variant.
            if (p_lngSeqId <= 0 || p_strPatientId == null)
            {
                return lngRes;
            }
            // The privilege check runs before the try, so an exception thrown from it is not
            // caught or logged in this method.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateReWithHIS");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = string.Empty;
                // The ? placeholders are bound by position, so parameter order must stay: patient
                // id, card id, relevancy flag, then the seqid key.
                strSql = @"update t_cs_inhabitantrecord
   set patientid_chr = ?, patientcardid_chr = ?, isrelevancy_int = ?
 where seqid_int = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // After this call objParams must hold four parameters before the index assignments
                // below.
                objHRPService.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strPatientId;
                objParams[1].Value = p_strPatientCardId;
                // Only the numeric parameters get an explicit DbType; the two string parameters
                // keep whatever type the created parameter has.
                objParams[2].DbType = DbType.Int32;
                objParams[2].Value = p_intIsIsReLevancy;
                objParams[3].DbType = DbType.Int64;
                objParams[3].Value = p_lngSeqId;
                long lngRowsAffected = 0;
                // The service's result code becomes the return value; lngRowsAffected is filled
                // but the returned code does not depend on how many rows matched.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objParams);
                objParams = null;
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
                // Any exception yields 0, the same value a rejected input returns.
                lngRes = 0;
            }
            finally
            {
                // Only the local copies of the arguments are nulled; the caller's strings are
                // unaffected.
                p_strPatientId = null;
                p_strPatientCardId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 同步档案信息（更新HIS病人ID、卡号信息，根据居民编号）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReWithHISByID(IPrincipal p_objPrincipal, string p_strInhabitantId, string p_strPatientId, string p_strPatientCardId, int p_intIsIsReLevancy)
        {
            long lngRes = 0;
            // Both keys must be non-empty here, stricter than the seqid variant; the card id may
            // still be null.
            if (string.IsNullOrEmpty(p_strInhabitantId) || string.IsNullOrEmpty(p_strPatientId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateReWithHISByID");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = string.Empty;
                strSql = @"update t_cs_inhabitantrecord
   set patientid_chr = ?, patientcardid_chr = ?, isrelevancy_int = ?
 where inhabitantcode_chr = ?";
                // Same statement as m_lngUpdateReWithHIS but keyed by inhabitantcode_chr, so every
                // row with that code is updated.
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPService.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strPatientId;
                objParams[1].Value = p_strPatientCardId;
                objParams[2].DbType = DbType.Int32;
                objParams[2].Value = p_intIsIsReLevancy;
                // The key parameter gets no explicit DbType because it is a string code rather
                // than the Int64 seqid.
                objParams[3].Value = p_strInhabitantId;
                long lngRowsAffected = 0;
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objParams);
                objParams = null;
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
                lngRes = 0;
            }
            finally
            {
                p_strInhabitantId = null;
                p_strPatientId = null;
                p_strPatientCardId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取随访日期列表
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckUpDateList(IPrincipal p_objPrincipal, String p_strInhabitantCode, out String[] p_strCheckUpDateArr)
        {
            // The out array is set to null first, so rejected input, a failed privilege check or
            // an empty result all leave it null rather than a zero-length array.
            p_strCheckUpDateArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            try
            {
                // Unlike the update methods, the privilege check sits inside the try, so its
                // exceptions are logged and turn into 0.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                         "clsInhabitantRecordServ",
                                        "m_lngGetCheckUpDateList");//表明访问方法。
                if (lngRes <= 0)
                {
                    return lngRes;
                }                
                String strSql = "";
                // Only rows with status_int 1 are read, in ascending date order, so the array
                // comes out oldest first.
                strSql = "select checkupdate_dat from t_cs_checkuprecord where inhabitantcode_chr = ? and status_int = 1 order by checkupdate_dat";
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTable.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strInhabitantCode;
                DataTable dtbResult = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPTable.Dispose();
                objHRPTable = null;
                // Dates are copied only when the query code is positive and at least one row came
                // back.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strCheckUpDateArr = new String[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // Each value goes through its string form back to DateTime and out in
                        // 24-hour form, so a 2:05 PM checkup is written with 14:05:00 after its
                        // yyyy-MM-dd date part.
                        p_strCheckUpDateArr[i] = (Convert.ToDateTime(dtbResult.Rows[i][0].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                // lngRes becomes 0, but if the failure came during the copy loop the out array may
                // already hold some entries.
                lngRes = 0;
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
    }
}
