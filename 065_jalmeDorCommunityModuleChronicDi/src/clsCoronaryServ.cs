/*
 * Fetches dictionary rows of the given kinds from t_aid_dict for the coronary heart disease
 * record. Unlike the similar services, it writes the placeholder list into the query through a {0}
 * format slot. It then checks the caller's privilege and binds one parameter per kind in array
 * order before clsHRPTableService fills the table. Every outcome, including errors, is reported
 * through the returned Int64.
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
    public class clsCoronaryServ : clsMiddleTierBase
    {

        /// <summary>
        /// 获取冠心病常用的系统字典
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
         public Int64 m_lngGetChdRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult)
         {
             p_dtResult = null;
             Int64 m_lngRes = 0;
             // This guard also keeps string.Format from producing an empty in () list. Null or
             // empty input returns 0 with no table.
             if (p_strKindArr == null || p_strKindArr.Length <= 0)
             {
                 return m_lngRes;
             }

             // The query contains no braces besides {0}, so the format call below inserts only the
             // placeholder list.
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
   and a.dictkind_chr in ({0})
 order by a.dictkind_chr, to_number(dictid_chr)";
             // For two kinds, {0} becomes ?,? and the clause reads in (?,?). The number of "?"
             // always equals the number of parameters created below.
             strSql = string.Format(strSql, string.Join(",", Enumerable.Repeat("?", p_strKindArr.Length).ToArray()));
             try
             {
                 // A refused or failed check of zero or less returns immediately with p_dtResult
                 // null. An exception here falls to the catch and yields 0.
                 m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCoronaryServ", "m_lngGetChdRecordDict");
                 if (m_lngRes <= 0)
                 {
                     return m_lngRes;
                 }
                 clsHRPTableService objHRPSvc = new clsHRPTableService();
                 IDataParameter[] objKeys = null;

                 objHRPSvc.CreateDatabaseParameter(p_strKindArr.Length, out objKeys);
                 // Each kind in the array is bound to its own placeholder.
                 for (int i = 0; i < p_strKindArr.Length; i++)
                 {
                     objKeys[i].Value = p_strKindArr[i];
                 }
                 m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtResult,
                                                                     objKeys);
             }
             catch (Exception ex)
             {
                 // The error is logged and swallowed, and the method returns 0.
                 m_lngRes = 0;
                 clsLogText objLogger = new clsLogText();

                 objLogger.LogError(ex);
             }
             p_strKindArr = null;
             return m_lngRes;
         }

    }
}
