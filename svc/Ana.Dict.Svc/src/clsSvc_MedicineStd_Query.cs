using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉药物树(012 UCMedTree): 根节点(西药/中药/中成药, 级别0)下为本院的麻醉药物分类 t_ana_drugcategory(级别2),
    /// 分类下为其在用药品 t_ana_drug(级别3, 叶子)。分类表没有上级列, 故每个根节点下列出全部分类
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_MedicineStd_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 分类 level 下的药品
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineNodes(string level, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaId)
        {
            return m_lngGetTreeNodes(@"select drugid_chr as id, categoryid_chr as pid, drugname_vchr as name, englishname_vchr as ename
  from t_ana_drug where categoryid_chr = ? and hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by drugid_chr", level, 3, out p_objResultArr, level, p_strHjalririaId);
        }

        /// <summary>
        /// 根节点 level 下的药物分类
        /// </summary>
        [AutoComplete]
        public long m_lngGetNodes(string level, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaId)
        {
            return m_lngGetTreeNodes(@"select categoryid_chr as id, categoryname_vchr as name, '' as ename
  from t_ana_drugcategory where hjalririaid_chr = ? order by categoryid_chr", level, 2, out p_objResultArr, p_strHjalririaId);
        }

        private static long m_lngGetTreeNodes(string p_strSql, string p_strParentID, int p_intLevel, out clsMedicineSTDCAT[] p_objResultArr, params object[] p_objValues)
        {
            p_objResultArr = new clsMedicineSTDCAT[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbResult, p_objValues);
            if (lngRes <= 0 || dtbResult == null)
            {
                return lngRes;
            }
            List<clsMedicineSTDCAT> lstNode = new List<clsMedicineSTDCAT>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsMedicineSTDCAT objNode = new clsMedicineSTDCAT();
                objNode.m_strMEDICINESTDCATID_CHR = dr["id"].ToString().Trim();
                objNode.m_strPMEDICINESTDCATID_CHR = p_strParentID;
                objNode.m_strMEDICINESTDCATNAME_VCHR = dr["name"].ToString().Trim();
                objNode.m_strMEDICINESTDCATENAME_VCHR = dr["ename"].ToString().Trim();
                objNode.m_intLEVEL_INT = p_intLevel;
                lstNode.Add(objNode);
            }
            p_objResultArr = lstNode.ToArray();
            return lngRes;
        }
    }
}
