using System;
using System.Data;
using System.EnterpriseServices;
using System.Reflection;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX.Svc
{
    /// <summary>
    /// 东莞医保中间件查询（178 Inf_clsYBCSQuerySVC）
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsYBCSQuerySVC : clsSvc_GDTraceCodeBase
    {
        public clsYBCSQuerySVC()
            : base()
        {
            this.strObjectName = "clsYBCSQuerySVC";
        }

        /// <summary>
        /// 医保字典（JZLB 就诊类别 / BQDM 科室 / BZDM 病种 ...）：code_vchr, name_vchr, pycode_vchr 及结算类别 jsyblb_vchr/yjsyblb_vchr/zsjsyblb_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDicData(string p_strDicType, string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = m_lngQuery(@"select code_vchr, name_vchr, pycode_vchr, jsyblb_vchr, yjsyblb_vchr, zsjsyblb_vchr
                                         from t_ins_dgcs_dic where dictype_vchr = ? and hjalririaid_chr = ? order by code_vchr",
                                     out dtResult, p_strDicType, p_strHjalririaID);
            if (dtResult == null)
            {
                dtResult = m_dtEmpty("code_vchr", "name_vchr", "pycode_vchr", "jsyblb_vchr", "yjsyblb_vchr", "zsjsyblb_vchr");
            }
            return lngRes;
        }

        /// <summary>
        /// ICD10 诊断字典
        /// </summary>
        [AutoComplete]
        public long m_lngGetICD10Data(string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = m_lngQuery("select icdcode_chr, icdname_vchr, pycode_chr, wbcode_chr from t_aid_icd10 order by icdcode_chr", out dtResult);
            if (dtResult == null)
            {
                dtResult = m_dtEmpty("icdcode_chr", "icdname_vchr", "pycode_chr", "wbcode_chr");
            }
            return lngRes;
        }

        /// <summary>
        /// 出院登记信息（住院登记号 + 就诊记录号）；没有记录时 objDgzycydjVo 为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetZYYBCydj(string strRegisterId, string strJZJLH, out clsDGZycydj_VO objDgzycydjVo, string strHjalririaID)
        {
            objDgzycydjVo = null;
            DataTable dt;
            long lngRes = m_lngQuery(@"select gmsfhm_vchr as GMSFHM, jzjlh_vchr as JZJLH, shbzh_vchr as SHBZH, sylb_vchr as SYLB, xm_vchr as XM, ztjsbz_vchr as ZTJSBZ
                                         from t_ins_dgcs_zycydj where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ?",
                                     out dt, strRegisterId, strJZJLH, strHjalririaID);
            if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
            {
                objDgzycydjVo = new clsDGZycydj_VO();
                foreach (DataColumn dc in dt.Columns)
                {
                    FieldInfo fi = typeof(clsDGZycydj_VO).GetField(dc.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (fi != null && fi.FieldType == typeof(string))
                    {
                        fi.SetValue(objDgzycydjVo, Convert.ToString(dt.Rows[0][dc]));
                    }
                }
            }
            return lngRes;
        }
    }
}
