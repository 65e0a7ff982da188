using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// 检验结果值模板(253 Inf_clsValueTemplateQuery_Serv): lis_template_item 及其值 lis_template_detail
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsValueTemplateQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 检验项目的值模板: 项目相同, 检验类别与标本类型相同或模板未限定; 限定得多的优先
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllTemplateInfoByCheckItemID(IPrincipal p_objPrincipal, string p_strCHECK_CATEGORY_ID, string p_strSampleType, string p_strCheckItemID, string p_strHjalririaID, out clsLisTemplateItem_VO p_objTemplate, out clsLisTemplateDetail_VO[] p_objTemplateDetailArr)
        {
            p_objTemplate = null;
            p_objTemplateDetailArr = null;
            DataTable dtbTemplate;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select template_id_chr, template_name_vchr, check_category_id_chr, sample_type_id_chr, check_item_id_chr, summary_vchr
  from lis_template_item
 where check_item_id_chr = ? and hjalririaid_chr = ?
   and (check_category_id_chr is null or check_category_id_chr = ?) and (sample_type_id_chr is null or sample_type_id_chr = ?)
 order by check_category_id_chr nulls last, sample_type_id_chr nulls last", out dtbTemplate, p_strCheckItemID, p_strHjalririaID, p_strCHECK_CATEGORY_ID ?? "", p_strSampleType ?? "");
            if (lngRes <= 0 || dtbTemplate.Rows.Count == 0)
            {
                return lngRes;
            }
            DataRow dr = dtbTemplate.Rows[0];
            p_objTemplate = new clsLisTemplateItem_VO();
            p_objTemplate.m_strTEMPLATE_ID_CHR = dr["template_id_chr"].ToString().Trim();
            p_objTemplate.m_strTEMPLATE_NAME_VCHR = dr["template_name_vchr"].ToString().Trim();
            p_objTemplate.m_strCHECK_CATEGORY_ID_CHR = dr["check_category_id_chr"].ToString().Trim();
            p_objTemplate.m_strSAMPLE_TYPE_ID_CHR = dr["sample_type_id_chr"].ToString().Trim();
            p_objTemplate.m_strCHECK_ITEM_ID_CHR = dr["check_item_id_chr"].ToString().Trim();
            p_objTemplate.m_strSUMMARY_VCHR = dr["summary_vchr"].ToString();
            DataTable dtbDetail;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select index_int, seq_int, value_vchr, default_value_flag_int from lis_template_detail
 where template_id_chr = ? and hjalririaid_chr = ? order by seq_int, index_int", out dtbDetail, p_objTemplate.m_strTEMPLATE_ID_CHR, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLisTemplateDetail_VO> lstDetail = new List<clsLisTemplateDetail_VO>();
                foreach (DataRow drDetail in dtbDetail.Rows)
                {
                    clsLisTemplateDetail_VO objDetail = new clsLisTemplateDetail_VO();
                    objDetail.m_strTEMPLATE_ID_CHR = p_objTemplate.m_strTEMPLATE_ID_CHR;
                    objDetail.m_intINDEX_INT = Convert.ToInt32(drDetail["index_int"]);
                    objDetail.m_intSEQ_INT = Convert.ToInt32(drDetail["seq_int"]);
                    objDetail.m_strVALUE_VCHR = drDetail["value_vchr"].ToString();
                    objDetail.m_intDEFAULT_VALUE_FLAG_INT = Convert.ToInt32(drDetail["default_value_flag_int"]);
                    lstDetail.Add(objDetail);
                }
                p_objTemplateDetailArr = lstDetail.ToArray();
            }
            return lngRes;
        }
    }
}
