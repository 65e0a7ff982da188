using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 公共中间层(331 的 Inf_clsPublicMiddleTier, 110 病案首页的 Emr.IWcf.Inf_clsPublicMiddleTier): 住院病人的药物过敏
    /// (t_opr_patallergicmed 的有效记录 status_int 1, 按住院登记的病人, 药名取 t_bse_medicinestd 的标准名, 没有时取 t_bse_medicine 的名称).
    /// 职业字典: 类型字典 t_aid_dict 的种类 9 (门诊登记的职业框也取此种类).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPublicMiddleTier : clsMiddleTierBase
    {
        /// <summary>
        /// 住院登记(registerid)病人的过敏药物; 没有时为空数组. 110 的调用形式.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllergicInfo(string p_strHjalririaID, string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {
            p_objAllergicArr = new clsPatientAllergicInfo[0];
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return 0;
            }
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.patientid_chr, r.registerid_chr, t.allergicmedid_chr, t.resultdesc_vchr,
                       coalesce(c.medicinestdname_vchr, b.medicinename_vchr) as medname
                  from t_opr_bih_register r
                  join t_opr_patallergicmed t on t.patientid_chr = r.patientid_chr and t.status_int = 1 and t.hjalririaid_chr = ?
                  left join t_bse_medicinestd c on c.medicinestdid_chr = t.allergicmedstdid_chr and c.hjalririaid_chr = t.hjalririaid_chr
                  left join t_bse_medicine b on b.medicineid_chr = t.allergicmedid_chr and b.hjalririaid_chr = t.hjalririaid_chr
                 where r.registerid_chr = ?
                 order by t.moddatetime_dat, t.seqid_chr",
                out dtb, p_strHjalririaID, p_strRegisterID);
            if (lngRes <= 0 || dtb == null)
            {
                return lngRes;
            }
            List<clsPatientAllergicInfo> lst = new List<clsPatientAllergicInfo>();
            foreach (DataRow dr in dtb.Rows)
            {
                clsPatientAllergicInfo obj = new clsPatientAllergicInfo();
                obj.m_strPatientID = Convert.ToString(dr["patientid_chr"]);
                obj.m_strRegisterID = Convert.ToString(dr["registerid_chr"]);
                obj.m_strAllergicmedID = Convert.ToString(dr["allergicmedid_chr"]);
                obj.m_strAllergicdesc = Convert.ToString(dr["resultdesc_vchr"]);
                obj.m_strMedicinestdName = Convert.ToString(dr["medname"]);
                lst.Add(obj);
            }
            p_objAllergicArr = lst.ToArray();
            return 1;
        }

        /// <summary>
        /// 同上, 331 的调用形式
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr, string hjalririaid_chr)
        {
            return m_lngGetAllergicInfo(hjalririaid_chr, p_strRegisterID, out p_objAllergicArr);
        }

        /// <summary>
        /// 职业字典(病案首页的职业框): 编码、名称、拼音码. 110 的调用形式
        /// </summary>
        [AutoComplete]
        public long m_lngGetOccupationDict(string p_strHjalririaID, ref DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery(@"select dictid_chr, dictname_vchr, pycode_chr from t_aid_dict
                 where dictkind_chr = '9' and dictid_chr <> '0' and hjalririaid_chr = ? order by dictid_chr", out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 331 的调用形式
        /// </summary>
        [AutoComplete]
        public long m_lngGetOccupationDict(out DataTable p_dtbValue, string p_hjalririaID)
        {
            p_dtbValue = null;
            return m_lngGetOccupationDict(p_hjalririaID, ref p_dtbValue);
        }
    }
}
