/*
 * Returns the t_aid_dict rows for the dictionary kinds the caller asks for, as used by the COPD
 * record. The one method first rejects an empty kind list, then builds an IN list with one
 * positional "?" per kind and checks the caller's privilege. It then binds the kinds in the same
 * order as the placeholders and fills the out DataTable through clsHRPTableService. No path throws
 * to the caller: each outcome comes back as the Int64 code, and p_dtResult stays null unless the
 * query runs.
 */
using System;
using System.Linq;
using jalmeDor;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCOPDServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取COPD记录要用的字典数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public Int64 m_lngGetCopdRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult)
        {
            p_dtResult = null;
            Int64 m_lngRes = 0;
            // A null or empty array returns 0 at once, with no privilege check or database call,
            // because an IN list with no placeholders is not valid SQL.
            if (p_strKindArr == null || p_strKindArr.Length <= 0)
            {
                return m_lngRes;
            }

            // With kinds {"A","B","C"} the clause becomes in (?,?,?). Rows whose dictid_chr is '0'
            // are excluded, and to_number sorts ids numerically within each kind, so '10' follows
            // '9'.
            string strSql = @"select a.jxcode_chr,
       a.wbcode_chr,
       a.pycode_chr,
       a.dictname_vchr,
       a.dictid_chr,
       a.dictkind_chr,
       a.dictseqid_chr,
       a.dictdefinecode_vchr
  from t_aid_dict a
 where dictid_chr != '0'
   and a.dictkind_chr in (" + string.Join(",", Enumerable.Repeat("?", p_strKindArr.Length).ToArray()) + @")
 order by a.dictkind_chr, to_number(dictid_chr)";
            try
            {
                m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCOPDServ", "m_lngGetCopdRecordDict");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objKeys = null;

                objHRPSvc.CreateDatabaseParameter(p_strKindArr.Length, out objKeys);
                // Each requested kind is bound to its own placeholder.
                for (int i = 0; i < p_strKindArr.Length; i++)
                {
                    objKeys[i].Value = p_strKindArr[i];
                }
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtResult,
                                                                    objKeys);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();

                objLogger.LogError(ex);
                m_lngRes = 0;
            }
            p_strKindArr = null;
            return m_lngRes;
        }
    }
}
