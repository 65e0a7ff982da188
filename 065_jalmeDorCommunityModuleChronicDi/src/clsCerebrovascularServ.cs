/*
 * Reads the t_aid_dict entries of the requested kinds for the cerebrovascular record and returns
 * them as a DataTable. The query text gets one "?" per kind, and the call must pass the privilege
 * check before a parameter array of the same length is filled and run through clsHRPTableService.
 * Empty input, a refused check and exceptions all end in a returned code, not a thrown error.
 */
using System;
using System.Linq;
using jalmeDor;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;


namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCerebrovascularServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取系统常用的字典（脑血管记录用）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strKindArr">系统常用字典表的字典kind</param>
        /// <param name="p_dtResult">字典数据</param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetCerRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, 
                                                    out DataTable p_dtResult)
        {
            p_dtResult = null;
            Int64 m_lngRes = 0;
            // No kinds means nothing to query, so 0 comes back with p_dtResult null before any
            // database work.
            if (p_strKindArr == null || p_strKindArr.Length <= 0)
            {
                return m_lngRes;
            }

            // Three kinds give in (?,?,?). Kind '0' rows are left out, and ordering is by kind
            // first, then by the id read as a number rather than as text.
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
                // The check sits inside the try, so an exception it raises is logged and turned
                // into 0. A result of zero or less is passed back as is, with p_dtResult still
                // null.
                m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCerebrovascularServ", "m_lngGetCerRecordDict");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objKeys = null;

                // Each parameter fills one "?" placeholder in the query, one per requested kind.
                objHRPSvc.CreateDatabaseParameter(p_strKindArr.Length, out objKeys);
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
