using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 门诊公用查询 (续): 公费群体门诊限量 (t_opr_govquota), 血库科室 (t_bse_blooddept), 医保特殊病种与其可用项目 (t_ins_ybspecdisease,
    /// t_ins_ybspecchargeitem) — clsOpdBase 的查询
    /// </summary>
    public partial class clsSvc_OpdPublic_Query
    {
        /// <summary>
        /// 公费限量: 限量类型 1 人员 (ID 为职称, 按职称类别) 2 疾病 (ID 为 ICD10), 处方类型 1 西成药 2 中成药 3 中草 4 中药饮片 5 限制用药,
        /// 是否群体门诊; 没有限量时返回 0 条, 限量 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetGovQuota_sollavio(int p_intQuotaType, int p_intRecipeType, bool p_blnIsQuota_Q, string ID, string p_strTechnicalRank, string p_strHjalririaID, out decimal decQuota)
        {
            decQuota = 0;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.quota_dec from t_opr_govquota a
                                                            where a.quotatype_int = ? and a.recipetype_int = ? and a.isgroup_int = ? and a.quotaid_vchr = ?
                                                              and (a.quotatype_int = 2 or a.technicalrank_chr = ?) and a.hjalririaid_chr = ?",
                out dt, (decimal)p_intQuotaType, (decimal)p_intRecipeType, p_blnIsQuota_Q ? 1m : 0m, ID, string.IsNullOrEmpty(p_strTechnicalRank) ? " " : p_strTechnicalRank, p_strHjalririaID);
            if (lngRes <= 0 || dt.Rows.Count == 0)
                return 0;
            decQuota = dt.Rows[0]["quota_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0]["quota_dec"]);
            return lngRes;
        }

        /// <summary>
        /// 诊断中有群体门诊的疾病 (有按疾病的群体门诊限量的 ICD10) 时为 true
        /// </summary>
        [AutoComplete]
        public bool m_blnIsGovQuotaMb_sollavio(List<string> p_lstQuotaMbIcdCode, string p_strHjalririaID)
        {
            if (p_lstQuotaMbIcdCode == null || p_lstQuotaMbIcdCode.Count == 0)
                return false;
            List<object> lstParam = new List<object> { p_strHjalririaID };
            StringBuilder sbIn = new StringBuilder();
            foreach (string strIcd in p_lstQuotaMbIcdCode)
            {
                sbIn.Append(sbIn.Length == 0 ? "?" : ", ?");
                lstParam.Add(strIcd);
            }
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select 1 from t_opr_govquota a where a.hjalririaid_chr = ? and a.quotatype_int = 2 and a.isgroup_int = 1 and a.quotaid_vchr in (" + sbIn + ")",
                out dt, lstParam.ToArray());
            return lngRes > 0 && dt.Rows.Count > 0;
        }

        /// <summary>
        /// 血库科室 (t_bse_blooddept), 操作员所在的在前: deptid_chr, deptname_vchr, code_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetBloodDept(string p_strHjalririaId, string p_strOperID, out DataTable p_dtRecord)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.deptname_vchr, d.code_vchr
                                                     from t_bse_blooddept b, t_bse_deptdesc d
                                                    where b.deptid_chr = d.deptid_chr and b.hjalririaid_chr = d.hjalririaid_chr and b.hjalririaid_chr = ? and d.status_int = 1
                                                    order by (select count(1) from t_bse_deptemp e where e.deptid_chr = d.deptid_chr and e.empid_chr = ? and e.hjalririaid_chr = d.hjalririaid_chr) desc,
                                                             d.code_vchr", out p_dtRecord, p_strHjalririaId, p_strOperID);
        }

        /// <summary>
        /// ICD10 对应的医保特殊病种: deacode_vchr, deaname_vchr, icd10_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBSpeciaTypeDiseaseByICD10(string icd10_id, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select a.deacode_vchr, a.deaname_vchr, a.icd10_vchr from t_ins_ybspecdisease a where a.icd10_vchr = ? and a.hjalririaid_chr = ? order by a.deacode_vchr",
                out dt, icd10_id, p_strHjalririaID);
        }

        /// <summary>
        /// 特殊病种可用的收费项目: itemid_chr, itemname_vchr, itemcode_vchr, itemspec_vchr, itemprice_mny
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBSpecChargeItemByDeacode(string deacode, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.itemid_chr, c.itemname_vchr, c.itemcode_vchr, c.itemspec_vchr, c.itemprice_mny
                                                     from t_ins_ybspecchargeitem a, t_bse_chargeitem c
                                                    where a.itemid_chr = c.itemid_chr and a.hjalririaid_chr = c.hjalririaid_chr and a.deacode_vchr = ? and a.hjalririaid_chr = ?
                                                    order by c.itemcode_vchr", out dt, deacode, p_strHjalririaID);
        }
    }
}
