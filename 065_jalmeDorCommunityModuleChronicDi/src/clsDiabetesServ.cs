/*
 * Supplies the t_aid_dict entries of selected kinds for the diabetes follow-up record. The method
 * builds an IN list sized to the kind array, checks the caller's privilege, binds each kind
 * positionally and loads the result into a DataTable via clsHRPTableService. It carries
 * AutoComplete, so COM+ votes to commit whenever it returns, and it returns on every path because
 * exceptions are caught and logged.
 */
using System;
using System.Linq;
using jalmeDor;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsDiabetesServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取糖尿病随访记录的系统常用字典
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetDiaRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult)
        {
            p_dtResult = null;
            Int64 m_lngRes = 0;
            // Null or empty kinds skip all work and return 0, leaving p_dtResult null.
            if (p_strKindArr == null || p_strKindArr.Length <= 0)
            {
                return m_lngRes;
            }

            // Select maps every kind to "?" and joins them with ", ". Three kinds give in (?, ?,
            // ?): the spacing differs from the other services, but the count still matches the
            // parameters.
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
   and a.dictkind_chr in (" + string.Join(", ", p_strKindArr.Select(k => "?").ToArray()) + @")
 order by a.dictkind_chr, to_number(dictid_chr)";
            try
            {
                // A result of zero or less from the privilege check is returned without touching
                // the database.
                m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsDiabetesServ", "m_lngGetDiaRecordDict");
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
                // Placeholders are positional, so the i-th "?" takes p_strKindArr[i]. Reordering
                // either side would pair kinds with the wrong slots.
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
