using System;
using System.Data;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;

using System.Security.Principal;
using System.EnterpriseServices;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 社区档案服务(t_cs_community): 按社区编码取/改社区记录, 取社区全称, 取HIS病人的村居名称。
    /// (no file held this middle-tier class; written from the callers of Inf_clsCommunityRecordServ in CommunityModule_HealthRecord)
    /// </summary>
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    [System.EnterpriseServices.ObjectPooling(Enabled = true)]
    public class clsCommunityRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 根据社区编码获取社区记录(无此社区时 p_objVO 为 null)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCommunityRecordByCode(IPrincipal p_objPrincipal, string p_strCode, out clsCommunityBaseInfo_VO p_objVO)
        {
            long lngRes = 0;
            p_objVO = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCommunityRecordServ", "m_lngGetCommunityRecordByCode");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strSql = @"select t.seqid_int, t.communitycode_chr, t.communityname_vchr, t.parentcommunity_chr, t.postalcode_chr,
                                     t.communitylevel_int, t.geographyaddress_vchr, t.currentcs_int, t.communityfullname_vchr,
                                     t.communityarea_float, t.familycount_int, t.countryfamilycount_int, t.totalpeople_int,
                                     t.constantpeople_int, t.countrypeople_int, t.constantman_int, t.constantwoman_int,
                                     t.constantenfant_int, t.constantenfantyear_int, t.constantrearwoman_int, t.constantsixtypeople_int,
                                     t.status_int, t.regionalismcode_vchr
                                from t_cs_community t
                               where t.communitycode_chr = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objDataParameters);
                objDataParameters[0].Value = p_strCode;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objDataParameters);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    DataRow dr = dtbResult.Rows[0];
                    p_objVO = new clsCommunityBaseInfo_VO();
                    p_objVO.m_lngSeqId_int = m_lngToLong(dr["seqid_int"]);
                    p_objVO.m_strCOMMUNITYCODE_CHR = dr["communitycode_chr"].ToString();
                    p_objVO.m_strCOMMUNITYNAME_VCHR = dr["communityname_vchr"].ToString();
                    p_objVO.m_strPARENTCOMMUNITY_CHR = dr["parentcommunity_chr"].ToString();
                    p_objVO.m_strPOSTALCODE_CHR = dr["postalcode_chr"].ToString();
                    p_objVO.m_intCOMMUNITYLEVEL_INT = (int)m_lngToLong(dr["communitylevel_int"]);
                    p_objVO.m_strGEOGRAPHYADDRESS_VCHR = dr["geographyaddress_vchr"].ToString();
                    p_objVO.m_intCURRENTCS_INT = (int)m_lngToLong(dr["currentcs_int"]);
                    p_objVO.m_strCOMMUNITYFULLNAME_VCHR = dr["communityfullname_vchr"].ToString();
                    p_objVO.m_dblCOMMUNITYAREA_FLOAT = dr["communityarea_float"] == DBNull.Value ? 0 : Convert.ToDouble(dr["communityarea_float"]);
                    p_objVO.m_lngFAMILYCOUNT_INT = m_lngToLong(dr["familycount_int"]);
                    p_objVO.m_lngCOUNTRYFAMILYCOUNT_INT = m_lngToLong(dr["countryfamilycount_int"]);
                    p_objVO.m_lngTOTALPEOPLE_INT = m_lngToLong(dr["totalpeople_int"]);
                    p_objVO.m_lngCONSTANTPEOPLE_INT = m_lngToLong(dr["constantpeople_int"]);
                    p_objVO.m_lngCOUNTRYPEOPLE_INT = m_lngToLong(dr["countrypeople_int"]);
                    p_objVO.m_lngCONSTANTMAN_INT = m_lngToLong(dr["constantman_int"]);
                    p_objVO.m_lngCONSTANTWOMAN_INT = m_lngToLong(dr["constantwoman_int"]);
                    p_objVO.m_lngCONSTANTENFANT_INT = m_lngToLong(dr["constantenfant_int"]);
                    p_objVO.m_lngCONSTANTENFANTYEAR_INT = m_lngToLong(dr["constantenfantyear_int"]);
                    p_objVO.m_lngCONSTANTREARWOMAN_INT = m_lngToLong(dr["constantrearwoman_int"]);
                    p_objVO.m_lngCONSTANTSIXTYPEOPLE_INT = m_lngToLong(dr["constantsixtypeople_int"]);
                    p_objVO.m_intSTATUS_INT = (int)m_lngToLong(dr["status_int"]);
                    p_objVO.m_strREGIONALISMCODE_VCHR = dr["regionalismcode_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 按社区编码更新社区记录的户数和人口数
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCommunityRecord(IPrincipal p_objPrincipal, clsCommunityBaseInfo_VO p_objVO)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCommunityRecordServ", "m_lngUpdateCommunityRecord");
            if (lngRes <= 0 || p_objVO == null)
            {
                return lngRes;
            }
            string strSql = @"update t_cs_community
                                 set familycount_int = ?,
                                     countryfamilycount_int = ?,
                                     totalpeople_int = ?,
                                     constantpeople_int = ?,
                                     countrypeople_int = ?,
                                     constantman_int = ?,
                                     constantwoman_int = ?,
                                     constantenfant_int = ?,
                                     constantenfantyear_int = ?,
                                     constantrearwoman_int = ?,
                                     constantsixtypeople_int = ?
                               where communitycode_chr = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                objHRPSvc.CreateDatabaseParameter(12, ref objDataParameters);
                long[] lngValueArr = new long[] { p_objVO.m_lngFAMILYCOUNT_INT, p_objVO.m_lngCOUNTRYFAMILYCOUNT_INT, p_objVO.m_lngTOTALPEOPLE_INT,
                    p_objVO.m_lngCONSTANTPEOPLE_INT, p_objVO.m_lngCOUNTRYPEOPLE_INT, p_objVO.m_lngCONSTANTMAN_INT, p_objVO.m_lngCONSTANTWOMAN_INT,
                    p_objVO.m_lngCONSTANTENFANT_INT, p_objVO.m_lngCONSTANTENFANTYEAR_INT, p_objVO.m_lngCONSTANTREARWOMAN_INT, p_objVO.m_lngCONSTANTSIXTYPEOPLE_INT };
                for (int i = 0; i < lngValueArr.Length; i++)
                {
                    objDataParameters[i].DbType = DbType.Int64;
                    objDataParameters[i].Value = lngValueArr[i];
                }
                objDataParameters[11].Value = p_objVO.m_strCOMMUNITYCODE_CHR;
                long lngRowsEffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowsEffected, objDataParameters);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据社区编码获取社区全称(无全称时取社区名称)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCSFullNameByCSCode(string p_strCSCode, out string p_strCSFullName)
        {
            long lngRes = 0;
            p_strCSFullName = string.Empty;
            string strSql = @"select nvl(t.communityfullname_vchr, t.communityname_vchr) fullname
                                from t_cs_community t
                               where t.communitycode_chr = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objDataParameters);
                objDataParameters[0].Value = p_strCSCode;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objDataParameters);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strCSFullName = dtbResult.Rows[0]["fullname"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取HIS病人资料中登记过的村居(t_bse_patient.villageaddress_vchr, 去重排序)
        /// </summary>
        [AutoComplete]
        public long m_lngGetHisCommunityRecord(IPrincipal p_objPrincipal, out string[] p_strRecordArr)
        {
            long lngRes = 0;
            p_strRecordArr = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCommunityRecordServ", "m_lngGetHisCommunityRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strSql = @"select distinct p.villageaddress_vchr
                                from t_bse_patient p
                               where p.villageaddress_vchr is not null
                               order by p.villageaddress_vchr";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    List<string> lstValue = new List<string>();
                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        lstValue.Add(dr[0].ToString());
                    }
                    p_strRecordArr = lstValue.ToArray();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        private static long m_lngToLong(object p_objValue)
        {
            if (p_objValue == null || p_objValue == DBNull.Value || p_objValue.ToString().Trim() == string.Empty)
                return 0;
            return Convert.ToInt64(p_objValue);
        }
    }
}
