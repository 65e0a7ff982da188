/*
 * Reads and writes mental-illness case data for residents through a pooled COM+ component whose
 * methods run in a required transaction. It uses three tables: a supplement record keyed by
 * resident code, visit records keyed by seqid_int, and drug rows that carry a visit's seqid_int
 * plus their own seqdrugid_int. Each public method runs the inherited privilege check before
 * touching the database and returns a non-positive result from it unchanged. Statements bind
 * positional ? markers in order through clsHRPTableService. Reads keep only rows with status_int =
 * 1, and deletes set status_int to 0. Adding a visit yields the seqid its drug rows must carry, so
 * visits are created before their drugs.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule_MentalIllnessSVC;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_MentalIllnessSVC
{
    /// <summary>
    /// 精神病信息补录
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsMentalIllnessInfoComplementServ : clsMiddleTierBase 
    {
        /// <summary>
        /// 获取精神病基本信息补录
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_strInhabitantCode">市民编码</param>
        /// <param name="p_objMentalIllnessInfoVO">输出参数市民基本信息</param>
        [AutoComplete]
        public long m_lngGetMentalIllnessInfoComplementRecorde(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsMentalIllnessInfo_VO p_objMentalIllnessInfoVO)
        {
            // Ends with at most one VO: the newest active supplement row for the resident, or null
            // when the query succeeds but finds nothing. The return value is the privilege-check
            // result, the table service's result, or -1 after a logged exception.
            long m_lngRes = 0;
            // Created before the privilege check, so a refused call or a failed query still hands
            // the caller an empty VO rather than null. Only the zero-row case below replaces it
            // with null.
            p_objMentalIllnessInfoVO = new clsMentalIllnessInfo_VO();
            // A result of zero or less ends the call at once with that value and no database
            // access. The two strings identify this class and method to the inherited check.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngGetMentalIllnessInfoComplementRecorde");
            if (m_lngRes <= 0)
                return m_lngRes;
            // Both status filters must be 1, so a supplement row whose resident record in
            // t_cs_inhabitantrecord_new is inactive is not returned. The Oracle (+) marker makes
            // the employee join outer, so rows whose recordeid_chr has no matching empid_chr still
            // come back, with a null lastname_vchr. Sorting ascending by recordedate_dat puts the
            // newest row last, which the multi-row branch relies on.
            string strSql = @"select t.inhabitantcode_chr,
                               t.guardianname_vchr,
                               t.relation_vchr,
                               t.guardianphone_vchr,
                               t.guardianaddr_vchr,
                               t.neighborhoodname_vchr,
                               t.jwhlxrname_vchr,
                               t.fristdate_dat,
                               t.jwzyjszz_vchr,
                               t.jwzyjszzqt_vchr,
                               t.jwmzzlqk_int,
                               t.jwjszkzytimes_chr,
                               t.jwdiagnosisname_vchr,
                               t.diagnosehjalriria_vchr,
                               t.diagnosedate_dat,
                               t.jwzlxglb_int,
                               t.fbdshjtyx_chr,
                               t.qdzscs_vchr,
                               t.zscs_vchr,
                               t.zhcs_vhcr,
                               t.zshcs_vchr,
                               t.zswscs_vchr,
                               t.gsqk_int,
                               t.recordedate_dat,
                               t.recordeid_chr,t.entryperson_vchr,t.type_int,e.lastname_vchr
                          from t_cs_mentalillnessinfo t,
                               t_cs_inhabitantrecord_new a,
                               t_bse_employee e
                         where a.inhabitantcode_chr = t.inhabitantcode_chr
                           and t.recordeid_chr = e.empid_chr(+)
                           and a.status_int = 1 
                           and t.status_int = 1
                           and t.inhabitantcode_chr = ?
                           order by recordedate_dat ";
            try
            {
                // A new table service is created for each call; CreateDatabaseParameter hands back
                // one positional parameter for the single ? marker.
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                // Trim keeps surrounding spaces in the code from affecting the match. A null code
                // throws NullReferenceException here, which the catch turns into -1.
                objParams[0].Value = p_strInhabitantCode.Trim();
                DataTable dtbResult = null;
                // A positive result means the query ran. Anything else skips the mapping and is
                // returned as is, leaving the empty VO from the start in place.
                m_lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                if (m_lngRes > 0)
                {
                    int iLen = dtbResult.Rows.Count;
                    if (iLen > 0)
                    {
                        // Both branches copy the same 28 columns into the same fields and differ
                        // only in the row they pick. With one row, index 0 is also the last row,
                        // so the result is what the else branch would give.
                        if (iLen == 1)
                        {
                            DataRow drRead = dtbResult.Rows[0];
                            p_objMentalIllnessInfoVO.m_strInhabitantCode_chr = drRead["inhabitantcode_chr"].ToString();
                            p_objMentalIllnessInfoVO.m_strguardianname_vchr = drRead["guardianname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strrelation_vchr = drRead["relation_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strguardianphone_vchr = drRead["guardianphone_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strguardianaddr_vchr = drRead["guardianaddr_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strneighborhoodname_vchr = drRead["neighborhoodname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strjwhlxrname_vchr = drRead["jwhlxrname_vchr"].ToString();
                            // Dates and integers are converted without a DBNull check.
                            // Convert.ToDateTime or Convert.ToInt32 on a null column throws
                            // InvalidCastException, so the catch returns -1 and the caller keeps a
                            // VO filled only up to that column.
                            p_objMentalIllnessInfoVO.m_dtfristdate_dat = Convert.ToDateTime( drRead["fristdate_dat"]);
                            p_objMentalIllnessInfoVO.m_strjwzyjszz_vchr = drRead["jwzyjszz_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strjwzyjszzqt_vchr = drRead["jwzyjszzqt_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_intjwmzzlqk_int = Convert.ToInt32(drRead["jwmzzlqk_int"]);
                            p_objMentalIllnessInfoVO.m_strjwjszkzytimes_chr = drRead["jwjszkzytimes_chr"].ToString();
                            p_objMentalIllnessInfoVO.m_strjwdiagnosisname_vchr = drRead["jwdiagnosisname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strdiagnosehjalriria_vchr = drRead["diagnosehjalriria_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_dtdiagnosedate_dat = Convert.ToDateTime(drRead["diagnosedate_dat"]);
                            p_objMentalIllnessInfoVO.m_intjwzlxglb_int = Convert.ToInt32(drRead["jwzlxglb_int"]);
                            p_objMentalIllnessInfoVO.m_strfbdshjtyx_chr = drRead["fbdshjtyx_chr"].ToString();
                            p_objMentalIllnessInfoVO.m_strqdzscs_vchr = drRead["qdzscs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzscs_vchr = drRead["zscs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzhcs_vhcr = drRead["zhcs_vhcr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzshcs_vchr = drRead["zshcs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzswscs_vchr = drRead["zswscs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_intgsqk_int = Convert.ToInt32(drRead["gsqk_int"]);
                            p_objMentalIllnessInfoVO.m_dtrecordedate_dat = Convert.ToDateTime(drRead["recordedate_dat"]);
                            p_objMentalIllnessInfoVO.m_strrecordeid_chr = drRead["recordeid_chr"].ToString();
                            // The entry person is read from entryperson_vchr as stored, while the
                            // next line takes the employee's lastname_vchr found through
                            // recordeid_chr. A missing employee yields an empty string because
                            // DBNull.ToString returns an empty string.
                            p_objMentalIllnessInfoVO.m_strEntryPersonName_vchr = drRead["entryperson_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strrecordename_vchr = drRead["lastname_vchr"].ToString();
                            // type_int is read here and set by m_lngUpdateRecord;
                            // m_lngAddNewRecord does not write it.
                            p_objMentalIllnessInfoVO.m_inttype_int = Convert.ToInt32(drRead["type_int"]);
                        }
                        else
                        {
                            // With several active rows the last one is taken, and because of the
                            // ascending sort it has the latest recordedate_dat. For example, three
                            // rows give iLen 3 and index 2, the newest of the three.
                            DataRow drRead = dtbResult.Rows[iLen - 1];
                            p_objMentalIllnessInfoVO.m_strInhabitantCode_chr = drRead["inhabitantcode_chr"].ToString();
                            p_objMentalIllnessInfoVO.m_strguardianname_vchr = drRead["guardianname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strrelation_vchr = drRead["relation_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strguardianphone_vchr = drRead["guardianphone_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strguardianaddr_vchr = drRead["guardianaddr_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strneighborhoodname_vchr = drRead["neighborhoodname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strjwhlxrname_vchr = drRead["jwhlxrname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_dtfristdate_dat = Convert.ToDateTime(drRead["fristdate_dat"]);
                            p_objMentalIllnessInfoVO.m_strjwzyjszz_vchr = drRead["jwzyjszz_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strjwzyjszzqt_vchr = drRead["jwzyjszzqt_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_intjwmzzlqk_int = Convert.ToInt32(drRead["jwmzzlqk_int"]);
                            p_objMentalIllnessInfoVO.m_strjwjszkzytimes_chr = drRead["jwjszkzytimes_chr"].ToString();
                            p_objMentalIllnessInfoVO.m_strjwdiagnosisname_vchr = drRead["jwdiagnosisname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strdiagnosehjalriria_vchr = drRead["diagnosehjalriria_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_dtdiagnosedate_dat = Convert.ToDateTime(drRead["diagnosedate_dat"]);
                            p_objMentalIllnessInfoVO.m_intjwzlxglb_int = Convert.ToInt32(drRead["jwzlxglb_int"]);
                            p_objMentalIllnessInfoVO.m_strfbdshjtyx_chr = drRead["fbdshjtyx_chr"].ToString();
                            p_objMentalIllnessInfoVO.m_strqdzscs_vchr = drRead["qdzscs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzscs_vchr = drRead["zscs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzhcs_vhcr = drRead["zhcs_vhcr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzshcs_vchr = drRead["zshcs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strzswscs_vchr = drRead["zswscs_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_intgsqk_int = Convert.ToInt32(drRead["gsqk_int"]);
                            p_objMentalIllnessInfoVO.m_dtrecordedate_dat = Convert.ToDateTime(drRead["recordedate_dat"]);
                            p_objMentalIllnessInfoVO.m_strrecordeid_chr = drRead["recordeid_chr"].ToString();
                            p_objMentalIllnessInfoVO.m_strEntryPersonName_vchr = drRead["entryperson_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_strrecordename_vchr = drRead["lastname_vchr"].ToString();
                            p_objMentalIllnessInfoVO.m_inttype_int = Convert.ToInt32(drRead["type_int"]);
                        }
                    }
                    else
                    {
                        // Reached only when the query succeeded with zero rows. Null here means no
                        // active record exists, which is distinct from a failure, where the empty
                        // VO is left in place.
                        p_objMentalIllnessInfoVO = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is swallowed here, so the method returns normally and AutoComplete
                // votes to commit the COM+ transaction. The caller learns of the failure only
                // through the return value, which is set to -1 here.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取精神病基本信息补录
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_strInhabitantCode">市民编码</param>
        /// <param name="p_dtbMentalIllnessInfo">输出参数市民基本信息</param>
        [AutoComplete]
        public long m_lngGetMentalIllnessInfoComplementRecorde(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref DataTable p_dtbMentalIllnessInfo)
        {
            // Returns every active supplement row for the resident as a raw DataTable, newest
            // first. DBNull values are not converted, so callers must handle nulls column by
            // column.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngGetMentalIllnessInfoComplementRecorde");
            if (m_lngRes <= 0)
                return m_lngRes;
            // Uses the same filters and outer employee join as the VO overload, but sorts
            // descending so row 0 is the newest; the employee table is aliased c here.
            string strSql = @"select t.inhabitantcode_chr,
                               t.guardianname_vchr,
                               t.relation_vchr,
                               t.guardianphone_vchr,
                               t.guardianaddr_vchr,
                               t.neighborhoodname_vchr,
                               t.jwhlxrname_vchr,
                               t.fristdate_dat,
                               t.jwzyjszz_vchr,
                               t.jwzyjszzqt_vchr,
                               t.jwmzzlqk_int,
                               t.jwjszkzytimes_chr,
                               t.jwdiagnosisname_vchr,
                               t.diagnosehjalriria_vchr,
                               t.diagnosedate_dat,
                               t.jwzlxglb_int,
                               t.fbdshjtyx_chr,
                               t.qdzscs_vchr,
                               t.zscs_vchr,
                               t.zhcs_vhcr,
                               t.zshcs_vchr,
                               t.zswscs_vchr,
                               t.gsqk_int,
                               t.recordedate_dat,
                               t.recordeid_chr,t.entryperson_vchr,t.type_int,
                               c.lastname_vchr
                          from t_cs_mentalillnessinfo t,
                               t_cs_inhabitantrecord_new a,
                               t_bse_employee c
                         where a.inhabitantcode_chr = t.inhabitantcode_chr
                           and t.recordeid_chr = c.empid_chr(+)
                           and a.status_int = 1
                           and t.status_int = 1 
                           and t.inhabitantcode_chr = ?
                           order by recordedate_dat desc";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                // A null code throws on Trim and is reported as -1 by the catch.
                objParams[0].Value = p_strInhabitantCode.Trim();
                DataTable dtbResult = null;
                m_lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                if (m_lngRes > 0)
                {
                    // The ref table is replaced only on success, even when the result has no rows.
                    // On a refused check or a failed query the caller's table is left untouched,
                    // so its earlier contents must not be taken as fresh data.
                    p_dtbMentalIllnessInfo = dtbResult;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取精神病随访记录
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_strInhabitantCode">市民编码</param>
        /// <param name="p_dtbMentalIllVisitRecord">输出参数精神病随访记录</param>
        [AutoComplete]
        public long m_lngGetMentalIllnessVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllVisitRecord_VO[] p_dtbMentalIllVisitRecord)
        {
            // Maps every active visit record of the resident into an array of VOs, newest first by
            // recorddate. On success with no rows the ref array becomes null; on a failed query it
            // keeps the caller's value.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngGetMentalIllnessVisitRecord");
            if (m_lngRes <= 0)
                return m_lngRes;
            // doctorname holds an employee id that the outer join resolves to lastname_vchr, so
            // visits whose doctor id has no employee row still appear. Only this table's
            // status_int is filtered; the resident record table is not joined here, unlike in the
            // supplement reads.
            string strSql = @"select a.seqid_int,
                                       a.inhabitantcode_chr,
                                       a.status_int,
                                       a.jszzdm_chr,
                                       a.jszzdmqt_vchr,
                                       a.zzlpjjg_int,
                                       a.smqk_int,
                                       a.ysqk_int,
                                       a.sygnqkfl_chr,
                                       a.grshll_int,
                                       a.jwld_int,
                                       a.scldjgz_int,
                                       a.xxnl_int,
                                       a.shrjjw_int,
                                       a.fbdshjtyx_chr,
                                       a.qdzscs_vchr,
                                       a.zscs_vchr,
                                       a.zhcs_vhcr,
                                       a.zshcs_vchr,
                                       a.zswscs_vchr,
                                       a.sysjc_vchr,
                                       a.hzfyycx_int,
                                       a.ywblfy_int,
                                       a.ywblfyy_cvhr,
                                       a.zlxg_int,
                                       a.ccsffl_int,
                                       a.zzbz_int,
                                       a.zzyy_vchr,
                                       a.zzjgjks_vchr,
                                       a.jskfcs_chr,
                                       a.jskfcsqt_vchr,
                                       a.recorddate,
                                       a.nextdate,
                                       a.doctorname,a.entryperson_vchr,
                                       c.lastname_vchr
                                  from t_cs_mentalillvisitrecord a,t_bse_employee c
                                 where a.doctorname = c.empid_chr(+)
                                   and a.inhabitantcode_chr = ?
                                   and a.status_int = 1
                                 order by recorddate desc";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantCode.Trim();
                DataTable dtbResult = null;
                m_lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                // The service is disposed before mapping because the rows already sit in the
                // disconnected DataTable.
                objHRPTableService.Dispose();
                objHRPTableService = null;
                if (m_lngRes > 0)
                {
                    int iLen = dtbResult.Rows.Count;
                    if (iLen > 0)
                    {
                        // The array is sized to the row count, so slot iRow holds row iRow and the
                        // newest visit sits at index 0.
                        p_dtbMentalIllVisitRecord = new clsMentalIllVisitRecord_VO[iLen];
                        DataRow m_drCurrent = null;
                        clsMentalIllVisitRecord_VO m_objCurrent = null; 
                        
                        for (int iRow = 0; iRow < iLen; iRow++)
                        {    
                            m_drCurrent = dtbResult.Rows[iRow];
                            m_objCurrent = new clsMentalIllVisitRecord_VO();
                            // Integer columns map DBNull to 0, and string columns use ToString,
                            // which turns DBNull into an empty string. As a result, a stored 0 and
                            // a missing value look the same in the VO.
                            m_objCurrent.m_intseqid_int = m_drCurrent["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["seqid_int"]);
                            m_objCurrent.m_strInhabitantCode_chr = m_drCurrent["inhabitantcode_chr"].ToString();
                            m_objCurrent.m_intstatus_int = m_drCurrent["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["status_int"]);
                            m_objCurrent.m_strjszzdm_chr = m_drCurrent["jszzdm_chr"].ToString();
                            m_objCurrent.m_strjszzdmqt_vchr = m_drCurrent["jszzdmqt_vchr"].ToString();
                            m_objCurrent.m_intzzlpjjg_int = m_drCurrent["zzlpjjg_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["zzlpjjg_int"]);
                            m_objCurrent.m_intsmqk_int = m_drCurrent["smqk_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["smqk_int"]);
                            m_objCurrent.m_intysqk_int = m_drCurrent["ysqk_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["ysqk_int"]);
                            m_objCurrent.m_strsygnqkfl_chr = m_drCurrent["sygnqkfl_chr"].ToString();
                            m_objCurrent.m_intgrshll_int = m_drCurrent["grshll_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["grshll_int"]);
                            m_objCurrent.m_intjwld_int = m_drCurrent["jwld_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["jwld_int"]);
                            m_objCurrent.m_intscldjgz_int = m_drCurrent["scldjgz_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["scldjgz_int"]);
                            m_objCurrent.m_intxxnl_int = m_drCurrent["xxnl_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["xxnl_int"]);
                            m_objCurrent.m_intshrjjw_int = m_drCurrent["shrjjw_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["shrjjw_int"]);
                            m_objCurrent.m_strfbdshjtyx_chr = m_drCurrent["fbdshjtyx_chr"].ToString();
                            m_objCurrent.m_strqdzscs_vchr = m_drCurrent["qdzscs_vchr"].ToString();
                            m_objCurrent.m_strzscs_vchr = m_drCurrent["zscs_vchr"].ToString();
                            m_objCurrent.m_strzhcs_vhcr = m_drCurrent["zhcs_vhcr"].ToString();
                            m_objCurrent.m_strzshcs_vchr = m_drCurrent["zshcs_vchr"].ToString();
                            m_objCurrent.m_strzswscs_vchr = m_drCurrent["zswscs_vchr"].ToString();
                            m_objCurrent.m_strsysjc_vchr = m_drCurrent["sysjc_vchr"].ToString();
                            m_objCurrent.m_inthzfyycx_int = m_drCurrent["hzfyycx_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["hzfyycx_int"]);
                            m_objCurrent.m_intywblfy_int = m_drCurrent["ywblfy_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["ywblfy_int"]);
                            m_objCurrent.m_strywblfyy_cvhr = m_drCurrent["ywblfyy_cvhr"].ToString();
                            m_objCurrent.m_intzlxg_int = m_drCurrent["zlxg_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["zlxg_int"]);
                            m_objCurrent.m_intccsffl_int = m_drCurrent["ccsffl_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["ccsffl_int"]);
                            m_objCurrent.m_intzzbz_int = m_drCurrent["zzbz_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["zzbz_int"]);
                            m_objCurrent.m_strzzyy_vchr = m_drCurrent["zzyy_vchr"].ToString();
                            m_objCurrent.m_strzzjgjks_vchr = m_drCurrent["zzjgjks_vchr"].ToString();
                            m_objCurrent.m_strjskfcs_chr = m_drCurrent["jskfcs_chr"].ToString();
                            m_objCurrent.m_strjskfcsqt_vchr = m_drCurrent["jskfcsqt_vchr"].ToString();
                            // The two dates have no DBNull guard. A null recorddate or nextdate
                            // throws InvalidCastException and the catch returns -1. By then the
                            // ref array has already been replaced, holding VOs for the rows before
                            // the failing one and null after it.
                            m_objCurrent.m_dtrecorddate_dat = Convert.ToDateTime(m_drCurrent["recorddate"]);
                            m_objCurrent.m_dtnextdate_dat = Convert.ToDateTime(m_drCurrent["nextdate"]);
                            // m_strdoctorname receives the joined employee's lastname_vchr rather
                            // than the doctorname id column. When no employee matches, it is an
                            // empty string.
                            m_objCurrent.m_strdoctorname = m_drCurrent["lastname_vchr"].ToString();
                            m_objCurrent.m_strEntryPersonName_vchr = m_drCurrent["entryperson_vchr"].ToString();
                            p_dtbMentalIllVisitRecord[iRow] = m_objCurrent;
                        }
                    }
                    else
                    {
                        // Null, not an empty array, marks a successful query with no active
                        // visits.
                        p_dtbMentalIllVisitRecord = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据SEQID查询随访记录的编辑用药
        /// </summary>
        /// <param name="p_objPrincipal">操作者</param>
        /// <param name="p_strSEQID">随访记录序列号</param>
        /// <param name="p_strInhabitantCode">市民编码</param>
        /// <param name="p_objVisitRecordEidtDrugArr">修改的用药记录</param>
        [AutoComplete]
        public long m_lngGetVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strSEQID, string p_strInhabitantCode, ref clsMentalIllVisitRecord_Drug_VO[] p_objVisitRecordEidtDrugArr)
        {
            // Loads the active drug rows of one visit for one resident. The array is sized to the
            // rows found, becomes null when there are none, and keeps the caller's value if the
            // query fails.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngGetVisitRecordEidtDrug");
            if (m_lngRes <= 0)
                return m_lngRes;
            // The first ? binds seqid_int and the second binds inhabitantcode_chr, so the
            // parameters below must follow this order.
            string strSql = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_vchr
                                  from t_cs_mentalillvisitrecord_drug t
                                  where t.seqid_int = ?
                                  and t.inhabitantcode_chr = ?
                                  and t.status_int = 1 ";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();

                IDataParameter[] objParams = null;
                // Two parameters, one for each ? marker in the statement.
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                // Callers pass the resident code first and the visit's seqid second, so
                // p_strInhabitantCode holds the seqid and p_strSEQID the resident code.
                objParams[0].DbType = DbType.Int64;
                objParams[0].Value = p_strInhabitantCode.Trim();
                // This value is bound as passed, without Trim, so it must match the stored
                // inhabitantcode_chr exactly, spaces included.
                objParams[1].Value = p_strSEQID;
                DataTable dtbResult = null;
                m_lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                if (m_lngRes > 0)
                {
                    int iLen = dtbResult.Rows.Count;
                    if (iLen > 0)
                    {
                        p_objVisitRecordEidtDrugArr = new clsMentalIllVisitRecord_Drug_VO[iLen];
                        DataRow m_drCurrent = null;
                        clsMentalIllVisitRecord_Drug_VO m_objCurrent = null;
                        for (int iRow = 0; iRow < iLen; iRow++)
                        {
                            m_drCurrent = dtbResult.Rows[iRow];
                            m_objCurrent = new clsMentalIllVisitRecord_Drug_VO();
                            // Convert.ToInt32 limits both ids to the int range. A stored id above
                            // 2,147,483,647 throws OverflowException, which the catch turns into
                            // -1.
                            m_objCurrent.m_lngseqid_int = m_drCurrent["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["seqid_int"]);
                            m_objCurrent.m_strInhabitantCode_chr = m_drCurrent["inhabitantcode_chr"].ToString();
                            m_objCurrent.m_intstatus_int = m_drCurrent["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["status_int"]);
                            m_objCurrent.m_lngseqdrugid_int = m_drCurrent["seqdrugid_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_drCurrent["seqdrugid_int"]);
                            m_objCurrent.m_strdrugname_vchr = m_drCurrent["drugname_vchr"].ToString();
                            m_objCurrent.m_strdrupfrequency_vchr = m_drCurrent["drupfrequency_vchr"].ToString();
                            m_objCurrent.m_strdrupdoseunit_vchr = m_drCurrent["drupdoseunit_vchr"].ToString();
                            m_objCurrent.m_strdrugdoseones_vchr = m_drCurrent["drugdoseones_vchr"].ToString();
                            m_objCurrent.m_strdrugdosetotal_vhcr = m_drCurrent["drugdosetotal_vhcr"].ToString();
                            m_objCurrent.m_strdruguseage_vchr = m_drCurrent["druguseage_vchr"].ToString();
                            m_objCurrent.m_strdrugreactions_vchr = m_drCurrent["drugreactions_vchr"].ToString();
                            p_objVisitRecordEidtDrugArr[iRow] = m_objCurrent;
                        }
                    }
                    else
                    {
                        // Null marks a successful query with no active drug rows for that visit.
                        p_objVisitRecordEidtDrugArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return m_lngRes;
        }


        /// <summary>
        /// 获取精神病已经随访的时间列表
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_strInhabitantID">市民编码</param>
        /// <param name="p_strVisitDateArr">输出参数精神病已经随访的时间列表</param>
        [AutoComplete()]
        public long m_lngGetJSBVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strVisitDateArr)
        {
            // Set first so that every early return, including the empty-input one, hands back
            // null.
            p_strVisitDateArr = null;
            long m_lngRes = 0;
            // A null or empty resident id returns 0 with a null array before any privilege check
            // or query.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngGetJSBVisitDateList");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            try
            {
                // Dates come back oldest first, and each belongs to a visit still marked active.
                string m_strSQL = @"select recorddate  from t_cs_mentalillvisitrecord t
                                    where t.inhabitantcode_chr = ?
                                      and t.status_int = 1
                                order by t.recorddate";
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objParams);
                // Unlike the other readers, this method does not trim the id, so it must match the
                // stored code exactly.
                m_objParams[0].Value = p_strInhabitantID;
                DataTable m_dtbVisitDate = null;
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out m_dtbVisitDate, m_objParams);
                m_objParams = null;
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
                // The null and row-count checks let an empty result leave the array null instead
                // of creating a zero-length one.
                if (m_lngRes > 0 && m_dtbVisitDate != null && m_dtbVisitDate.Rows.Count > 0)
                {
                    p_strVisitDateArr = new string[m_dtbVisitDate.Rows.Count];
                    DataRow m_drCurrent = null;
                    for (int i = 0; i < m_dtbVisitDate.Rows.Count; i++)
                    {
                        m_drCurrent = m_dtbVisitDate.Rows[i];
                        // The yyyy-MM-dd format drops the time part, so two visits on the same day
                        // yield two identical strings. These strings are the form that
                        // m_lngGetMentalIllnessVisitRecordByVisitDate parses back. A null
                        // recorddate throws InvalidCastException and is reported as -1.
                        p_strVisitDateArr[i] = Convert.ToDateTime(m_drCurrent[0]).ToString("yyyy-MM-dd");
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
                objLog = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据随访日期查询精神病随访信息
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_strInhabitantID">市民编码</param>
        /// <param name="p_strVisitDate">随访日期</param>
        /// <param name="p_objVisitRecord">输出参数</param>
        [AutoComplete()]
        public long m_lngGetMentalIllnessVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, out clsMentalIllVisitRecord_VO p_objVisitRecord)
        {
            // Null first, so a missing argument, a refused check, a failed query or an empty
            // result all leave the caller with null.
            p_objVisitRecord = null;
            long m_lngRes = 0;
            // If either argument is null or empty, the method returns 0 without a privilege check
            // or query.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strVisitDate))
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngGetMentalIllnessVisitRecordByVisitDate");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            // Uses the same columns and outer employee join as m_lngGetMentalIllnessVisitRecord,
            // but matches one resident and an exact recorddate. The statement has no ORDER BY, so
            // when several active visits share that exact value, the database decides which one
            // comes first.
            string strSql = @"select a.seqid_int,
                                       a.inhabitantcode_chr,
                                       a.status_int,
                                       a.jszzdm_chr,
                                       a.jszzdmqt_vchr,
                                       a.zzlpjjg_int,
                                       a.smqk_int,
                                       a.ysqk_int,
                                       a.sygnqkfl_chr,
                                       a.grshll_int,
                                       a.jwld_int,
                                       a.scldjgz_int,
                                       a.xxnl_int,
                                       a.shrjjw_int,
                                       a.fbdshjtyx_chr,
                                       a.qdzscs_vchr,
                                       a.zscs_vchr,
                                       a.zhcs_vhcr,
                                       a.zshcs_vchr,
                                       a.zswscs_vchr,
                                       a.sysjc_vchr,
                                       a.hzfyycx_int,
                                       a.ywblfy_int,
                                       a.ywblfyy_cvhr,
                                       a.zlxg_int,
                                       a.ccsffl_int,
                                       a.zzbz_int,
                                       a.zzyy_vchr,
                                       a.zzjgjks_vchr,
                                       a.jskfcs_chr,
                                       a.jskfcsqt_vchr,
                                       a.recorddate,
                                       a.nextdate,
                                       a.doctorname,a.entryperson_vchr,
                                       c.lastname_vchr
                                  from t_cs_mentalillvisitrecord a,t_bse_employee c
                                 where a.doctorname = c.empid_chr(+)
                                   and a.inhabitantcode_chr = ? and a.recorddate = ?
                                   and a.status_int = 1";
            try
            {
                // The date parameter gets an explicit DateTime type so the comparison is made
                // against a date value rather than text.
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objParams = null;
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objParams);
                m_objParams[0].Value = p_strInhabitantID;
                m_objParams[1].DbType = DbType.DateTime;
                // Convert.ToDateTime parses the string with the current culture, and text it
                // cannot read throws FormatException, reported as -1. A date-only string, such as
                // one from m_lngGetJSBVisitDateList, parses to midnight, so the = comparison finds
                // only visits whose recorddate holds exactly that midnight value.
                m_objParams[1].Value = Convert.ToDateTime(p_strVisitDate);
                DataTable dtbResult = null;
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbResult, m_objParams);
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
                if (m_lngRes > 0 && dtbResult !=null && dtbResult.Rows.Count > 0)
                {
                    // Only the first matching row is mapped; any further matches are ignored.
                    DataRow drRead = dtbResult.Rows[0];
                    p_objVisitRecord = new clsMentalIllVisitRecord_VO();
                    // This mapping repeats the one in m_lngGetMentalIllnessVisitRecord: DBNull
                    // becomes 0 for integers and an empty string for text, and unguarded dates
                    // throw on null. A change to one should be mirrored in the other.
                    p_objVisitRecord.m_intseqid_int = drRead["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["seqid_int"]);
                    p_objVisitRecord.m_strInhabitantCode_chr = drRead["inhabitantcode_chr"].ToString();
                    p_objVisitRecord.m_intstatus_int = drRead["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["status_int"]);
                    p_objVisitRecord.m_strjszzdm_chr = drRead["jszzdm_chr"].ToString();
                    p_objVisitRecord.m_strjszzdmqt_vchr = drRead["jszzdmqt_vchr"].ToString();
                    p_objVisitRecord.m_intzzlpjjg_int = drRead["zzlpjjg_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["zzlpjjg_int"]);
                    p_objVisitRecord.m_intsmqk_int = drRead["smqk_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["smqk_int"]);
                    p_objVisitRecord.m_intysqk_int = drRead["ysqk_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["ysqk_int"]);
                    p_objVisitRecord.m_strsygnqkfl_chr = drRead["sygnqkfl_chr"].ToString();
                    p_objVisitRecord.m_intgrshll_int = drRead["grshll_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["grshll_int"]);
                    p_objVisitRecord.m_intjwld_int = drRead["jwld_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["jwld_int"]);
                    p_objVisitRecord.m_intscldjgz_int = drRead["scldjgz_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["scldjgz_int"]);
                    p_objVisitRecord.m_intxxnl_int = drRead["xxnl_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["xxnl_int"]);
                    p_objVisitRecord.m_intshrjjw_int = drRead["shrjjw_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["shrjjw_int"]);
                    p_objVisitRecord.m_strfbdshjtyx_chr = drRead["fbdshjtyx_chr"].ToString();
                    p_objVisitRecord.m_strqdzscs_vchr = drRead["qdzscs_vchr"].ToString();
                    p_objVisitRecord.m_strzscs_vchr = drRead["zscs_vchr"].ToString();
                    p_objVisitRecord.m_strzhcs_vhcr = drRead["zhcs_vhcr"].ToString();
                    p_objVisitRecord.m_strzshcs_vchr = drRead["zshcs_vchr"].ToString();
                    p_objVisitRecord.m_strzswscs_vchr = drRead["zswscs_vchr"].ToString();
                    p_objVisitRecord.m_strsysjc_vchr = drRead["sysjc_vchr"].ToString();
                    p_objVisitRecord.m_inthzfyycx_int = drRead["hzfyycx_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["hzfyycx_int"]);
                    p_objVisitRecord.m_intywblfy_int = drRead["ywblfy_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["ywblfy_int"]);
                    p_objVisitRecord.m_strywblfyy_cvhr = drRead["ywblfyy_cvhr"].ToString();
                    p_objVisitRecord.m_intzlxg_int = drRead["zlxg_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["zlxg_int"]);
                    p_objVisitRecord.m_intccsffl_int = drRead["ccsffl_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["ccsffl_int"]);
                    p_objVisitRecord.m_intzzbz_int = drRead["zzbz_int"] == DBNull.Value ? 0 : Convert.ToInt32(drRead["zzbz_int"]);
                    p_objVisitRecord.m_strzzyy_vchr = drRead["zzyy_vchr"].ToString();
                    p_objVisitRecord.m_strzzjgjks_vchr = drRead["zzjgjks_vchr"].ToString();
                    p_objVisitRecord.m_strjskfcs_chr = drRead["jskfcs_chr"].ToString();
                    p_objVisitRecord.m_strjskfcsqt_vchr = drRead["jskfcsqt_vchr"].ToString();
                    p_objVisitRecord.m_dtrecorddate_dat = Convert.ToDateTime(drRead["recorddate"]);
                    p_objVisitRecord.m_dtnextdate_dat = Convert.ToDateTime(drRead["nextdate"]);
                    p_objVisitRecord.m_strdoctorname = drRead["lastname_vchr"].ToString();
                    p_objVisitRecord.m_strEntryPersonName_vchr = drRead["entryperson_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantID = null;
                p_strVisitDate = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 新增精神病基本信息补录
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRecord(IPrincipal p_objPrincipal, clsMentalIllnessInfo_VO p_objAddNewRecord)
        {
            // Inserts one supplement row with status_int set to 1. Nothing checks for an existing
            // active row, so a second insert for the same resident leaves two, and the VO reader
            // then returns the one with the later recordedate_dat.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngAddNewRecord");
            if (m_lngRes <= 0)
                return m_lngRes;
            // The column list and the values list each have 27 entries, and each objParams index
            // below fills the marker at the same position. Adding a column means inserting a
            // parameter at the matching index and raising the count passed to
            // CreateDatabaseParameter. type_int and modify_dat are not written here.
            string strSql = @"insert into t_cs_mentalillnessinfo
                                  (inhabitantcode_chr,
                                   guardianname_vchr,
                                   relation_vchr,
                                   guardianphone_vchr,
                                   guardianaddr_vchr,
                                   neighborhoodname_vchr,
                                   jwhlxrname_vchr,
                                   fristdate_dat,
                                   jwzyjszz_vchr,
                                   jwzyjszzqt_vchr,
                                   jwmzzlqk_int,
                                   jwjszkzytimes_chr,
                                   jwdiagnosisname_vchr,
                                   diagnosehjalriria_vchr,
                                   diagnosedate_dat,
                                   jwzlxglb_int,
                                   fbdshjtyx_chr,
                                   qdzscs_vchr,
                                   zscs_vchr,
                                   zhcs_vhcr,
                                   zshcs_vchr,
                                   zswscs_vchr,
                                   gsqk_int,
                                   recordedate_dat,
                                   recordeid_chr,
                                   status_int,entryperson_vchr)
                                values
                                (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(27, out objParams);
                // ToString on a string field adds nothing but throws NullReferenceException when
                // that field is null. Every field read this way must be set, or the insert is
                // skipped and -1 is returned.
                objParams[0].Value = p_objAddNewRecord.m_strInhabitantCode_chr.ToString().Trim();
                objParams[1].Value = p_objAddNewRecord.m_strguardianname_vchr.ToString();
                objParams[2].Value = p_objAddNewRecord.m_strrelation_vchr.ToString();
                objParams[3].Value = p_objAddNewRecord.m_strguardianphone_vchr.ToString();
                objParams[4].Value = p_objAddNewRecord.m_strguardianaddr_vchr.ToString();
                objParams[5].Value = p_objAddNewRecord.m_strneighborhoodname_vchr.ToString();
                objParams[6].Value = p_objAddNewRecord.m_strjwhlxrname_vchr.ToString();
                // Dates and integers get an explicit DbType before their value; the text
                // parameters set no DbType here.
                objParams[7].DbType = DbType.DateTime;
                objParams[7].Value = p_objAddNewRecord.m_dtfristdate_dat;
                objParams[8].Value = p_objAddNewRecord.m_strjwzyjszz_vchr.ToString();
                objParams[9].Value = p_objAddNewRecord.m_strjwzyjszzqt_vchr.ToString();
                objParams[10].DbType = DbType.Int32;
                objParams[10].Value = p_objAddNewRecord.m_intjwmzzlqk_int;
                objParams[11].Value = p_objAddNewRecord.m_strjwjszkzytimes_chr.ToString();
                objParams[12].Value = p_objAddNewRecord.m_strjwdiagnosisname_vchr.ToString();
                objParams[13].Value = p_objAddNewRecord.m_strdiagnosehjalriria_vchr.ToString();
                objParams[14].DbType = DbType.DateTime;
                objParams[14].Value = p_objAddNewRecord.m_dtdiagnosedate_dat;
                objParams[15].DbType = DbType.Int32;
                objParams[15].Value = p_objAddNewRecord.m_intjwzlxglb_int;
                objParams[16].Value = p_objAddNewRecord.m_strfbdshjtyx_chr.ToString();
                objParams[17].Value = p_objAddNewRecord.m_strqdzscs_vchr.ToString();
                objParams[18].Value = p_objAddNewRecord.m_strzscs_vchr.ToString();
                objParams[19].Value = p_objAddNewRecord.m_strzhcs_vhcr.ToString();
                objParams[20].Value = p_objAddNewRecord.m_strzshcs_vchr.ToString();
                objParams[21].Value = p_objAddNewRecord.m_strzswscs_vchr.ToString();
                objParams[22].DbType = DbType.Int32;
                objParams[22].Value = p_objAddNewRecord.m_intgsqk_int;
                objParams[23].DbType = DbType.DateTime;
                objParams[23].Value = p_objAddNewRecord.m_dtrecordedate_dat;
                objParams[24].Value = p_objAddNewRecord.m_strrecordeid_chr.ToString();
                // Marks the new row active so that the readers, which filter on status_int = 1,
                // will see it.
                objParams[25].Value = 1;
                // This field is assigned without ToString, so a null entry person does not throw
                // here, unlike the fields above.
                objParams[26].Value = p_objAddNewRecord.m_strEntryPersonName_vchr;
                long m_lngRowAffected = -1;
                // The affected-row count is not checked; success is judged only by the service's
                // return value.
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objAddNewRecord = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 新增精神病随访记录
        /// </summary>
        [AutoComplete]
        public long m_lngAddVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_VO p_objAddVisitRecord, out long p_lngSeqid)
        {
            // Inserts one visit record under a new id from the seq_cs_public sequence and reports
            // that id through p_lngSeqid. Drug rows for the visit are added afterwards with
            // m_lngAddEditDrugUsage, using this id.
            long m_lngRes = 0;
            // Stays zero until the insert succeeds, so a caller that sees 0 has no visit to attach
            // drugs to.
            p_lngSeqid = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngAddVisitRecord");
            if (m_lngRes <= 0)
                return m_lngRes;
            long m_lngMaxID = 0;
            // The statement has 35 columns and 35 ? markers, grouped ten per line; parameter
            // indexes 0 to 34 follow the column list order.
            string strSql = @"insert into t_cs_mentalillvisitrecord
                                      (seqid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       jszzdm_chr,
                                       jszzdmqt_vchr,
                                       zzlpjjg_int,
                                       smqk_int,
                                       ysqk_int,
                                       sygnqkfl_chr,
                                       grshll_int,
                                       jwld_int,
                                       scldjgz_int,
                                       xxnl_int,
                                       shrjjw_int,
                                       fbdshjtyx_chr,
                                       qdzscs_vchr,
                                       zscs_vchr,
                                       zhcs_vhcr,
                                       zshcs_vchr,
                                       zswscs_vchr,
                                       sysjc_vchr,
                                       hzfyycx_int,
                                       ywblfy_int,
                                       ywblfyy_cvhr,
                                       zlxg_int,
                                       ccsffl_int,
                                       zzbz_int,
                                       zzyy_vchr,
                                       zzjgjks_vchr,
                                       jskfcs_chr,
                                       jskfcsqt_vchr,
                                       recorddate,
                                       nextdate,
                                       doctorname,entryperson_vchr)
                                    values
                                      (?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?)";
            try
            {
                // The id is taken from the sequence before the insert, passing the caller's
                // principal. A zero or negative result returns at once from inside the try, with
                // p_lngSeqid still 0.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out m_lngMaxID);
                if (m_lngRes <= 0)
                    return m_lngRes;
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(35, out objParams);
                // The sequence value becomes seqid_int, the key that the update, delete and drug
                // methods later match on.
                objParams[0].Value = m_lngMaxID;
                objParams[1].Value = p_objAddVisitRecord.m_strInhabitantCode_chr.ToString().Trim();
                // status_int is set to 1 whatever the VO holds.
                objParams[2].Value = 1;
                // Trim throws on a null field, as does ToString further down. Those fields must be
                // non-null or the insert is skipped, logged and reported as failed.
                objParams[3].Value = p_objAddVisitRecord.m_strjszzdm_chr.Trim();
                objParams[4].Value = p_objAddVisitRecord.m_strjszzdmqt_vchr.Trim();
                objParams[5].Value = p_objAddVisitRecord.m_intzzlpjjg_int;
                objParams[6].Value = p_objAddVisitRecord.m_intsmqk_int;
                objParams[7].Value = p_objAddVisitRecord.m_intysqk_int;
                objParams[8].Value = p_objAddVisitRecord.m_strsygnqkfl_chr.ToString();
                objParams[9].Value = p_objAddVisitRecord.m_intgrshll_int;
                objParams[10].DbType = DbType.Int32;
                objParams[10].Value = p_objAddVisitRecord.m_intjwld_int;
                objParams[11].Value = p_objAddVisitRecord.m_intscldjgz_int;
                objParams[12].Value = p_objAddVisitRecord.m_intxxnl_int;
                objParams[13].Value = p_objAddVisitRecord.m_intshrjjw_int;
                // These two text fields are passed without Trim or ToString, so a null value here
                // raises no exception.
                objParams[14].Value = p_objAddVisitRecord.m_strfbdshjtyx_chr;
                objParams[15].Value = p_objAddVisitRecord.m_strqdzscs_vchr;
                objParams[16].Value = p_objAddVisitRecord.m_strzscs_vchr.ToString();
                objParams[17].Value = p_objAddVisitRecord.m_strzhcs_vhcr.ToString();
                objParams[18].Value = p_objAddVisitRecord.m_strzshcs_vchr.ToString();
                objParams[19].Value = p_objAddVisitRecord.m_strzswscs_vchr.ToString();
                objParams[20].Value = p_objAddVisitRecord.m_strsysjc_vchr.ToString();
                objParams[21].Value = p_objAddVisitRecord.m_inthzfyycx_int;
                objParams[22].DbType = DbType.Int32;
                objParams[22].Value = p_objAddVisitRecord.m_intywblfy_int;
                objParams[23].Value = p_objAddVisitRecord.m_strywblfyy_cvhr.Trim();
                objParams[24].Value = p_objAddVisitRecord.m_intzlxg_int;
                objParams[25].Value = p_objAddVisitRecord.m_intccsffl_int;
                objParams[26].Value = p_objAddVisitRecord.m_intzzbz_int;
                objParams[27].Value = p_objAddVisitRecord.m_strzzyy_vchr.ToString();
                objParams[28].Value = p_objAddVisitRecord.m_strzzjgjks_vchr.ToString();
                objParams[29].Value = p_objAddVisitRecord.m_strjskfcs_chr.ToString();
                objParams[30].Value = p_objAddVisitRecord.m_strjskfcsqt_vchr.ToString();
                objParams[31].DbType = DbType.DateTime;
                objParams[31].Value = p_objAddVisitRecord.m_dtrecorddate_dat;
                objParams[32].DbType = DbType.DateTime;
                objParams[32].Value = p_objAddVisitRecord.m_dtnextdate_dat;
                objParams[33].Value = p_objAddVisitRecord.m_strdoctorname.Trim();
                objParams[34].Value = p_objAddVisitRecord.m_strEntryPersonName_vchr;
                long m_lngRowAffected = -1;
                // As with the other writes, the affected-row count is not inspected.
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                if (m_lngRes > 0)
                {
                    // The id is handed out only after a positive insert result, so a non-zero id
                    // means the insert reported success.
                    p_lngSeqid = m_lngMaxID;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objAddVisitRecord = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 新增编辑用药
        /// </summary>
        /// <param name="p_objPrincipal">操作者</param>
        /// <param name="p_objAddEditDrug">编辑用药记录</param>
        /// <returns>状态值</returns>
        [AutoComplete]
        public long m_lngAddEditDrugUsage(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_Drug_VO p_objAddEditDrug, out long p_lngSeqid)
        {
            // Inserts one drug row for an existing visit, with a new seqdrugid_int from the
            // SEQ_CS_MentalIllEditDrug sequence, and returns that id through p_lngSeqid on
            // success.
            long m_lngRes = 0;
            p_lngSeqid = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngAddEditDrugUsage");
            if (m_lngRes <= 0)
                return m_lngRes;
            long m_lngMaxID = 0;
            // The statement has 11 columns and 11 ? markers; the parameter indexes below follow
            // this column order.
            string strSql = @"insert into t_cs_mentalillvisitrecord_drug
                                              (seqid_int,
                                               seqdrugid_int,
                                               inhabitantcode_chr,
                                               status_int,
                                               drugname_vchr,
                                               drupfrequency_vchr,
                                               drupdoseunit_vchr,
                                               drugdoseones_vchr,
                                               drugdosetotal_vhcr,
                                               druguseage_vchr,
                                               drugreactions_vchr)
                                            values
                                              (?,
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               ?,
                                               ?)";
            try
            {
                // A non-positive result returns from inside the try, with p_lngSeqid still 0.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "SEQ_CS_MentalIllEditDrug", out m_lngMaxID);
                if (m_lngRes <= 0)
                    return m_lngRes;
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(11, out objParams);
                // seqid_int comes from the VO and links the drug row to its visit.
                // m_lngGetVisitRecordEidtDrug finds drug rows by this value, so it is expected to
                // be the id returned by m_lngAddVisitRecord.
                objParams[0].Value = p_objAddEditDrug.m_lngseqid_int;
                objParams[1].Value = m_lngMaxID;
                objParams[2].Value = p_objAddEditDrug.m_strInhabitantCode_chr;
                // status_int is taken from the VO rather than set to 1. The readers return only
                // rows with status_int 1, so a VO carrying any other status inserts a row that
                // m_lngGetVisitRecordEidtDrug will not return.
                objParams[3].Value = p_objAddEditDrug.m_intstatus_int;
                // The text fields are passed without ToString or Trim, so nulls reach the service
                // unchanged instead of throwing.
                objParams[4].Value = p_objAddEditDrug.m_strdrugname_vchr;
                objParams[5].Value = p_objAddEditDrug.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objAddEditDrug.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objAddEditDrug.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objAddEditDrug.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objAddEditDrug.m_strdruguseage_vchr;
                objParams[10].Value = p_objAddEditDrug.m_strdrugreactions_vchr;
                long m_lngRowAffected = -1;
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                if (m_lngRes > 0)
                {
                    // The new seqdrugid_int is the key that m_lngDelEidtUsage and
                    // m_lngUpdateEditDrug later need.
                    p_lngSeqid = m_lngMaxID;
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
                p_objAddEditDrug = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 精神病基本信息补录修改
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecord(IPrincipal p_objPrincipal, clsMentalIllnessInfo_VO p_objUpdateRecord)
        {
            // Overwrites the active supplement row or rows of one resident with the VO's values
            // and stamps modify_dat with the database time.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngUpdateRecord");
            if (m_lngRes <= 0)
                return m_lngRes;
            // The WHERE clause matches only on resident code and status_int = 1, so when a
            // resident has several active rows, every one of them is overwritten with the same
            // values. The resident code is also rewritten, to the same value the WHERE clause
            // uses.
            string strSql = @"update t_cs_mentalillnessinfo
   set inhabitantcode_chr = ?,
       guardianname_vchr = ?,
       relation_vchr = ?,
       guardianphone_vchr = ?,
       guardianaddr_vchr = ?,
       neighborhoodname_vchr = ?,
       jwhlxrname_vchr = ?,
       fristdate_dat = ?,
       jwzyjszz_vchr = ?,
       jwzyjszzqt_vchr = ?,
       jwmzzlqk_int = ?,
       jwjszkzytimes_chr = ?,
       jwdiagnosisname_vchr = ?,
       diagnosehjalriria_vchr = ?,
       diagnosedate_dat = ?,
       jwzlxglb_int = ?,
       fbdshjtyx_chr = ?,
       qdzscs_vchr = ?,
       zscs_vchr = ?,
       zhcs_vhcr = ?,
       zshcs_vchr = ?,
       zswscs_vchr = ?,
       gsqk_int = ?,
       recordedate_dat = ?,
       recordeid_chr = ?,
       entryperson_vchr = ?,type_int = ?,modify_dat = sysdate
 where inhabitantcode_chr = ?
   and status_int = 1";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // 28 parameters: the first 27 fill the SET list in order, and the last fills the
                // WHERE code.
                objHRPTableService.CreateDatabaseParameter(28, out objParams);
                // Index 0 and index 27 are built from the same trimmed code, so the SET cannot
                // move the row to another resident.
                objParams[0].Value = p_objUpdateRecord.m_strInhabitantCode_chr.ToString().Trim();
                objParams[1].Value = p_objUpdateRecord.m_strguardianname_vchr.ToString();
                objParams[2].Value = p_objUpdateRecord.m_strrelation_vchr.ToString();
                objParams[3].Value = p_objUpdateRecord.m_strguardianphone_vchr.ToString();
                objParams[4].Value = p_objUpdateRecord.m_strguardianaddr_vchr.ToString();
                objParams[5].Value = p_objUpdateRecord.m_strneighborhoodname_vchr.ToString();
                objParams[6].Value = p_objUpdateRecord.m_strjwhlxrname_vchr.ToString();
                objParams[7].DbType = DbType.DateTime;
                objParams[7].Value = p_objUpdateRecord.m_dtfristdate_dat;
                objParams[8].Value = p_objUpdateRecord.m_strjwzyjszz_vchr.ToString();
                objParams[9].Value = p_objUpdateRecord.m_strjwzyjszzqt_vchr.ToString();
                objParams[10].DbType = DbType.Int32;
                objParams[10].Value = p_objUpdateRecord.m_intjwmzzlqk_int;
                objParams[11].Value = p_objUpdateRecord.m_strjwjszkzytimes_chr.ToString();
                objParams[12].Value = p_objUpdateRecord.m_strjwdiagnosisname_vchr.ToString();
                objParams[13].Value = p_objUpdateRecord.m_strdiagnosehjalriria_vchr.ToString();
                objParams[14].DbType = DbType.DateTime;
                objParams[14].Value = p_objUpdateRecord.m_dtdiagnosedate_dat;
                objParams[15].DbType = DbType.Int32;
                objParams[15].Value = p_objUpdateRecord.m_intjwzlxglb_int;
                objParams[16].Value = p_objUpdateRecord.m_strfbdshjtyx_chr.ToString();
                objParams[17].Value = p_objUpdateRecord.m_strqdzscs_vchr.ToString();
                objParams[18].Value = p_objUpdateRecord.m_strzscs_vchr.ToString();
                objParams[19].Value = p_objUpdateRecord.m_strzhcs_vhcr.ToString();
                objParams[20].Value = p_objUpdateRecord.m_strzshcs_vchr.ToString();
                objParams[21].Value = p_objUpdateRecord.m_strzswscs_vchr.ToString();
                objParams[22].DbType = DbType.Int32;
                objParams[22].Value = p_objUpdateRecord.m_intgsqk_int;
                objParams[23].DbType = DbType.DateTime;
                objParams[23].Value = p_objUpdateRecord.m_dtrecordedate_dat;
                objParams[24].Value = p_objUpdateRecord.m_strrecordeid_chr.ToString();
                objParams[25].Value = p_objUpdateRecord.m_strEntryPersonName_vchr;
                objParams[26].Value = p_objUpdateRecord.m_inttype_int;
                objParams[27].Value = p_objUpdateRecord.m_strInhabitantCode_chr.ToString().Trim();
                long m_lngRowAffected = -1;
                // The affected-row count is ignored, so this method reports the same way whether
                // or not an active row for the code was found.
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objUpdateRecord = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 修改精神病随访记录
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_VO p_objUpdateVisitRecord, long p_lngSqeID)
        {
            // Overwrites one active visit record matched by seqid and resident code, taking the
            // seqid from p_lngSqeID rather than from the VO.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngUpdateVisitRecord");
            if (m_lngRes <= 0)
                return m_lngRes;
            // seqid_int and inhabitantcode_chr appear in both SET and WHERE and are bound to the
            // same values, so the keys stay unchanged. The 37 markers are the 35 SET values
            // followed by the two WHERE keys.
            string strSql = @"update t_cs_mentalillvisitrecord t
   set seqid_int = ?,
       inhabitantcode_chr = ?,
       status_int = ?,
       jszzdm_chr = ?,
       jszzdmqt_vchr = ?,
       zzlpjjg_int = ?,
       smqk_int = ?,
       ysqk_int = ?,
       sygnqkfl_chr = ?,
       grshll_int = ?,
       jwld_int = ?,
       scldjgz_int = ?,
       xxnl_int = ?,
       shrjjw_int = ?,
       fbdshjtyx_chr = ?,
       qdzscs_vchr = ?,
       zscs_vchr = ?,
       zhcs_vhcr = ?,
       zshcs_vchr = ?,
       zswscs_vchr = ?,
       sysjc_vchr = ?,
       hzfyycx_int = ?,
       ywblfy_int = ?,
       ywblfyy_cvhr = ?,
       zlxg_int = ?,
       ccsffl_int = ?,
       zzbz_int = ?,
       zzyy_vchr = ?,
       zzjgjks_vchr = ?,
       jskfcs_chr = ?,
       jskfcsqt_vchr = ?,
       recorddate = ?,
       nextdate = ?,
       doctorname = ?,
       entryperson_vchr = ?  ,modify_dat = sysdate
 where t.seqid_int = ?
 and t.inhabitantcode_chr = ?
  and t.status_int =1 ";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(37, out objParams);
                objParams[0].Value = p_lngSqeID;
                objParams[1].Value = p_objUpdateVisitRecord.m_strInhabitantCode_chr.ToString().Trim();
                // status_int is written as 1, which the WHERE clause already requires, so this
                // update cannot deactivate a visit; m_lngDeleteVisitRecord does that.
                objParams[2].Value = 1;
                objParams[3].Value = p_objUpdateVisitRecord.m_strjszzdm_chr.Trim();
                objParams[4].Value = p_objUpdateVisitRecord.m_strjszzdmqt_vchr.Trim();
                objParams[5].Value = p_objUpdateVisitRecord.m_intzzlpjjg_int;
                objParams[6].Value = p_objUpdateVisitRecord.m_intsmqk_int;
                objParams[7].Value = p_objUpdateVisitRecord.m_intysqk_int;
                objParams[8].Value = p_objUpdateVisitRecord.m_strsygnqkfl_chr.ToString();
                objParams[9].Value = p_objUpdateVisitRecord.m_intgrshll_int;
                objParams[10].DbType = DbType.Int32;
                objParams[10].Value = p_objUpdateVisitRecord.m_intjwld_int;
                objParams[11].Value = p_objUpdateVisitRecord.m_intscldjgz_int;
                objParams[12].Value = p_objUpdateVisitRecord.m_intxxnl_int;
                objParams[13].Value = p_objUpdateVisitRecord.m_intshrjjw_int;
                objParams[14].Value = p_objUpdateVisitRecord.m_strfbdshjtyx_chr;
                objParams[15].Value = p_objUpdateVisitRecord.m_strqdzscs_vchr;
                objParams[16].Value = p_objUpdateVisitRecord.m_strzscs_vchr.ToString();
                objParams[17].Value = p_objUpdateVisitRecord.m_strzhcs_vhcr.ToString();
                objParams[18].Value = p_objUpdateVisitRecord.m_strzshcs_vchr.ToString();
                objParams[19].Value = p_objUpdateVisitRecord.m_strzswscs_vchr.ToString();
                objParams[20].Value = p_objUpdateVisitRecord.m_strsysjc_vchr.ToString();
                objParams[21].Value = p_objUpdateVisitRecord.m_inthzfyycx_int;
                objParams[22].DbType = DbType.Int32;
                objParams[22].Value = p_objUpdateVisitRecord.m_intywblfy_int;
                objParams[23].Value = p_objUpdateVisitRecord.m_strywblfyy_cvhr.Trim();
                objParams[24].Value = p_objUpdateVisitRecord.m_intzlxg_int;
                objParams[25].Value = p_objUpdateVisitRecord.m_intccsffl_int;
                objParams[26].Value = p_objUpdateVisitRecord.m_intzzbz_int;
                objParams[27].Value = p_objUpdateVisitRecord.m_strzzyy_vchr.ToString();
                objParams[28].Value = p_objUpdateVisitRecord.m_strzzjgjks_vchr.ToString();
                objParams[29].Value = p_objUpdateVisitRecord.m_strjskfcs_chr.ToString();
                objParams[30].Value = p_objUpdateVisitRecord.m_strjskfcsqt_vchr.ToString();
                objParams[31].DbType = DbType.DateTime;
                objParams[31].Value = p_objUpdateVisitRecord.m_dtrecorddate_dat;
                objParams[32].DbType = DbType.DateTime;
                objParams[32].Value = p_objUpdateVisitRecord.m_dtnextdate_dat;
                objParams[33].Value = p_objUpdateVisitRecord.m_strdoctorname.Trim();
                objParams[34].Value = p_objUpdateVisitRecord.m_strEntryPersonName_vchr;  
                // Indexes 35 and 36 repeat the keys from indexes 0 and 1 for the WHERE clause. The
                // resident code must match the stored one after trimming, or no row is updated.
                objParams[35].Value = p_lngSqeID;
                objParams[36].Value = p_objUpdateVisitRecord.m_strInhabitantCode_chr.ToString().Trim();
                long m_lngRowAffected = -1;
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_objUpdateVisitRecord = null;
                p_lngSqeID = 0;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 修改用药
        /// </summary>
        /// <param name="p_objPrincipal">操作者</param>
        /// <param name="p_objUpdateRecord">参数</param>
        [AutoComplete]
        public long m_lngUpdateEditDrug(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_Drug_VO p_objUpdateRecord)
        {
            // Overwrites one active drug row found by resident code, visit seqid and seqdrugid,
            // and stamps modify_dat.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngUpdateEditDrug");
            if (m_lngRes <= 0)
                return m_lngRes;
            // There are 14 markers: 11 SET values, then the three WHERE keys in the order code,
            // seqid, seqdrugid, which differs from the SET order.
            string strSql = @"update t_cs_mentalillvisitrecord_drug t
                                   set t.seqid_int = ?,
                                       t.seqdrugid_int = ?,
                                       t.inhabitantcode_chr = ?,
                                       t.status_int = ?,
                                       t.drugname_vchr = ?,
                                       t.drupfrequency_vchr = ?,
                                       t.drupdoseunit_vchr = ?,
                                       t.drugdoseones_vchr = ?,
                                       t.drugdosetotal_vhcr = ?,
                                       t.druguseage_vchr = ?,
                                       t.drugreactions_vchr = ?,t.modify_dat = sysdate
                                 where t.inhabitantcode_chr = ?
                                   and t.seqid_int = ?
                                   and t.status_int = 1
                                   and t.seqdrugid_int = ?";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(14, out objParams);
                // The keys in SET are bound to the same VO values as the WHERE keys below, so they
                // are rewritten unchanged.
                objParams[0].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[1].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                objParams[2].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                // status_int comes from the VO, so passing 0 here hides the row from
                // m_lngGetVisitRecordEidtDrug, just as m_lngDelEidtUsage would.
                objParams[3].Value = p_objUpdateRecord.m_intstatus_int;
                objParams[4].Value = p_objUpdateRecord.m_strdrugname_vchr;
                objParams[5].Value = p_objUpdateRecord.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objUpdateRecord.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objUpdateRecord.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objUpdateRecord.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objUpdateRecord.m_strdruguseage_vchr;
                objParams[10].Value = p_objUpdateRecord.m_strdrugreactions_vchr;
                // The WHERE keys follow the statement's order: resident code at 11, visit seqid at
                // 12, drug id at 13.
                objParams[11].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[12].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[13].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                long m_lngRowAffected = -1;
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objUpdateRecord = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除精神病基本信息补录
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_strInhabitantCode">市民编码</param>
        [AutoComplete]
        public long m_lngDeleteRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode)
        {
            // Soft-deletes the resident's supplement record by setting status_int to 0 on every
            // active row for the code. Visit records and drug rows are left as they are.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngDeleteRecord");
            if (m_lngRes <= 0)
                return m_lngRes;
            // This is an UPDATE rather than a DELETE, so the rows stay in the table, but no reader
            // in this class returns them, since every reader requires status_int = 1.
            string strSql = @"update t_cs_mentalillnessinfo a
set a.status_int = 0,modify_dat = sysdate
 where inhabitantcode_chr = ?
   and status_int = 1";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                // A null code throws on Trim; the catch logs it and returns -1.
                objParams[0].Value = p_strInhabitantCode.Trim();
                long m_lngRowAffected = -1;
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                p_strInhabitantCode = string.Empty;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除精神病随访记录
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_lngSeqID">随访记录序列号</param>
        [AutoComplete]
        public long m_lngDeleteVisitRecord(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            // Soft-deletes one visit by its seqid_int alone, without checking the resident code.
            // Drug rows carrying that seqid keep their status, because only
            // t_cs_mentalillvisitrecord is updated.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngDeleteVisitRecord");
            if (m_lngRes <= 0)
                return m_lngRes;
            // Rows already at status 0 are not matched, so repeating the call changes nothing
            // further.
            string strSql = @"update t_cs_mentalillvisitrecord a
set a.status_int = 0,modify_dat = sysdate
 where seqid_int = ?
   and status_int = 1";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                // The seqid is the value that m_lngAddVisitRecord returned through p_lngSeqid.
                objParams[0].Value = p_lngSeqID;
                long m_lngRowAffected = -1;
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_lngSeqID = 0;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除编辑用药
        /// </summary>
        /// <param name="p_objPrincipal">操作者</param>
        /// <param name="p_lngSeqID">用药记录序列号</param>
        [AutoComplete]
        public long m_lngDelEidtUsage(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            // Soft-deletes one drug row by its seqdrugid_int alone, the id returned by
            // m_lngAddEditDrugUsage.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplementServ", "m_lngDelEidtUsage");
            if (m_lngRes <= 0)
                return m_lngRes;
            // Only the drug id is matched, so the visit seqid and resident code play no part, and
            // an id already at status 0 matches nothing.
            string strSql = @"update t_cs_mentalillvisitrecord_drug a
                        set a.status_int = 0,a.modify_dat =sysdate
                         where seqdrugid_int = ?
                           and status_int = 1";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long m_lngRowAffected = -1;
                m_lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out m_lngRowAffected, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_lngSeqID = 0;
            }
            return m_lngRes;
        }
    }

}
