/*
 * Looks up one row of child growth reference values for a given month age, sex and measurement
 * type, and copies its seven columns into a clsAppraise_VO. The caller's privilege is checked
 * first, and the query runs only if that check passes. The query goes through clsHRPTableService
 * with three positional parameters. The method returns a long status code, where a value above
 * zero means success.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 社区, 儿童评价服务层
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsAppraiseServ : clsMiddleTierBase
    {
        [AutoComplete(true)]
        #region 取评价表数据
        /// <summary>
        /// 取评价表数据
        /// </summary>
        /// <param name="p_objPrincipal">角色</param>
        /// <param name="p_intMonthAge">月龄数</param>
        /// <param name="p_intSex">1-男性，2-女性</param>
        /// <param name="p_intType">1-身高/月龄，身高，月龄 2-体重/月龄，体重，月龄 3-体重/身高，体重，身高</param>
        /// <param name="p_objAppraise">输出取到的数据</param>
        /// <returns>大于0，函数执行成功；小于0，函数执行失败</returns>
        public long m_lngGetAppraiseData(IPrincipal p_objPrincipal, int p_intMonthAge, int p_intSex, int p_intType, out clsAppraise_VO p_objAppraise)
        {
            long m_lngRes = 0;
            // The out object is created before the privilege check, so the caller gets a non-null
            // object on every path, including early returns.
            p_objAppraise = new clsAppraise_VO();
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsAppraiseServ", "m_lngGetAppraiseData");
            if(m_lngRes <= 0)
            {
                // The privilege code is passed back unchanged, and no query runs.
                return m_lngRes;
            }

            string strSql;
            clsHRPTableService objService = new clsHRPTableService();
            IDataParameter[] p_objParameter = null;
            System.Data.DataTable m_dtbResult = null;
            try
            {
                strSql = "select fsd3, fsd2, fsd1, sd, zsd1, zsd2, zsd3" +
                    "\r\n" + "                  from t_cs_childappraise t" +                    "\r\n" + "                 where t.monthage = ?" +                    "\r\n" + "                   and t.sex = ?" +                    "\r\n" + "                   and t.type = ?";
                // The parameters are bound by position, so their order must match the ?
                // placeholders in the query: monthage, sex, type.
                objService.CreateDatabaseParameter(3, out p_objParameter);
                m_dtbResult = null;
                p_objParameter[0].Value = p_intMonthAge;
                p_objParameter[1].Value = p_intSex;
                p_objParameter[2].Value = p_intType;
                m_lngRes = objService.lngGetDataTableWithParameters(strSql, out m_dtbResult, p_objParameter);
                if (m_lngRes <= 0) { return m_lngRes; }
                // Only a result of exactly one row is copied. Zero or several matching rows leave
                // the object with its default field values, and the method still returns the
                // query's result code.
                if (m_dtbResult != null && m_dtbResult.Rows.Count == 1)
                {
                    // Convert.ToSingle throws on a DBNull column value, which ends in the catch
                    // block below with the fields copied so far kept.
                    p_objAppraise.m_fltFSD3 = Convert.ToSingle(m_dtbResult.Rows[0]["fsd3"]);
                    p_objAppraise.m_fltFSD2 = Convert.ToSingle(m_dtbResult.Rows[0]["fsd2"]);
                    p_objAppraise.m_fltFSD1 = Convert.ToSingle(m_dtbResult.Rows[0]["fsd1"]);
                    p_objAppraise.m_fltSD = Convert.ToSingle(m_dtbResult.Rows[0]["sd"]);
                    p_objAppraise.m_fltZSD1 = Convert.ToSingle(m_dtbResult.Rows[0]["zsd1"]);
                    p_objAppraise.m_fltZSD2 = Convert.ToSingle(m_dtbResult.Rows[0]["zsd2"]);
                    p_objAppraise.m_fltZSD3 = Convert.ToSingle(m_dtbResult.Rows[0]["zsd3"]);
                }
                else
                {
                    return m_lngRes;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the method returns whatever
                // m_lngRes held when the failure happened.
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            return m_lngRes;
        }
        #endregion
    }
}
