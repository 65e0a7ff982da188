using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 根据ICD名称获取ICD代码 (t_aid_icd10); an unknown name leaves the code empty.
        /// </summary>
        [AutoComplete]
        public long m_lngGetICDCodeByName(string p_stICDName, string p_strHjalririaID, out string p_strICDCode)
        {
            p_strICDCode = string.Empty;
            long lngRes = 0;
            try
            {
                string strSql = "select icdcode_chr from t_aid_icd10 where icdname_vchr = ? order by icdcode_chr";
                IDataParameter[] objParam = null;
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_stICDName == null ? "" : p_stICDName.Trim();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParam);
                objHRPServ.Dispose();
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_strICDCode = dtbResult.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                lngRes = 0;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取诊断ICD10码: the codes of the diagnosis names, in their order, joined by ';' as the names are;
        /// a name without a code is left out.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnoseICD10(IPrincipal p_objPrincipal, List<string> listDiagnose, out string p_strICD10, string p_strHjalririaID)
        {
            p_strICD10 = string.Empty;
            long lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetDiagnoseICD10");
            if (lngRes < 0)
            {
                return -1;
            }
            List<string> lstCode = new List<string>();
            foreach (string strName in listDiagnose)
            {
                if (string.IsNullOrEmpty(strName) || strName.Trim() == "")
                {
                    continue;
                }
                string strCode;
                lngRes = this.m_lngGetICDCodeByName(strName, p_strHjalririaID, out strCode);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                if (strCode != "")
                {
                    lstCode.Add(strCode);
                }
            }
            p_strICD10 = string.Join(";", lstCode.ToArray());
            return 1;
        }

        /// <summary>
        /// 获取出院诊断: the discharge diagnoses the order entry wrote (t_opr_bih_outdiagnose), in their order,
        /// key the ICD code, value the diagnosis name.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutDiagList(string p_strRegisterID, out List<KeyValuePair<string, string>> p_lstDiag, string p_strHjalririaID)
        {
            p_lstDiag = new List<KeyValuePair<string, string>>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select icdcode_chr, diagnose_vchr from t_opr_bih_outdiagnose where registerid_chr = ? and hjalririaid_chr = ? order by seq_int",
                out dtbResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_lstDiag.Add(new KeyValuePair<string, string>(dr["icdcode_chr"].ToString().Trim(), dr["diagnose_vchr"].ToString().Trim()));
                }
            }
            return lngRes;
        }

        /// <summary>
        /// ICD10 字典(236 clsDcl_ICD10Dic): p_totalNum 大于 0 时只取前 p_totalNum 条, 否则全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetICDDic(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID, int p_totalNum)
        {
            long lngRes = m_lngGetICDDic(p_objPrincipal, out p_dtResult, p_strHjalririaID);
            while (lngRes > 0 && p_totalNum > 0 && p_dtResult.Rows.Count > p_totalNum)
            {
                p_dtResult.Rows.RemoveAt(p_dtResult.Rows.Count - 1);
            }
            return lngRes;
        }
    }
}
