/*
 * Loads the dictionary rows of the requested kinds from t_aid_dict for the tumor record into a
 * DataTable. After an empty-input guard, it sizes an IN list of "?" to the kind array and checks
 * the caller's privilege. It then binds one parameter per kind in order and runs the query through
 * clsHRPTableService. The caller learns the outcome only from the returned code; p_dtResult is
 * null unless the query step is reached.
 */
using System;
using System.Linq;
using jalmeDor;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsTumorServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取常用的字典（肿瘤记录用）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public Int64 m_lngGetTumRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult)
        {
            p_dtResult = null;
            Int64 m_lngRes = 0;
            // An empty or null array returns 0 right away, since an IN list needs at least one
            // value.
            if (p_strKindArr == null || p_strKindArr.Length <= 0)
            {
                return m_lngRes;
            }

            // Two kinds yield in (?,?). Ids of '0' are skipped, and within each kind rows sort by
            // the numeric value of dictid_chr, so '2' precedes '10'.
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
                // The privilege check runs inside the try, so if it throws, the catch logs the
                // error and returns 0. Any result of zero or less is returned before the database
                // is queried.
                m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsTumorServ", "m_lngGetTumRecordDict");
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
                // The parameters match the "?" marks one to one, in array order.
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtResult,
                                                                    objKeys);
            }
            catch (Exception ex)
            {
                // Exceptions end here after logging, and the method returns 0.
                clsLogText objLogger = new clsLogText();

                objLogger.LogError(ex);
                m_lngRes = 0;
            }
            p_strKindArr = null;
            return m_lngRes;
        }
    }
}
