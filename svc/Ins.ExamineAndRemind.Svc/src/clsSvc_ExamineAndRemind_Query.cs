using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Valrilor.ElecHealthCode.Svc;

namespace jalmeDor.Ins.ExamineAndRemind.Svc
{
    /// <summary>
    /// 医保智能监管/进销存上传查询中间件 (179 Inf_clsInExamineAndRemindQuery): 接口配置、本地医保字典、
    /// 药房/药库/出入库类型下拉、医生身份证号.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_ExamineAndRemind_Query : clsSvc_ElecHealthCodeBase
    {
        public clsSvc_ExamineAndRemind_Query()
            : base()
        {
            this.strObjectName = "clsSvc_ExamineAndRemind_Query";
        }

        /// <summary>
        /// 医保接口配置 (code_vchr, value_vchr): t_sys_config 中 type_vchr 为 JNFDYBAPI / JNFDShengFenvelioYBAPI 的项
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig)
        {
            return m_lngQuery(@"select code_vchr, value_vchr
                                  from t_sys_config
                                 where type_vchr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1", out p_dtConfig, p_strTypes, p_strHjalririaID);
        }

        /// <summary>
        /// 本地医保字典项 (code, content): yb_dictionary 中代码编号 dmbh 为 p_strType 的项
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable p_dtDictItems)
        {
            return m_lngQuery(@"select dmbh, code, content
                                  from yb_dictionary
                                 where dmbh = ?
                                   and hjalririaid_chr = ?
                                 order by code", out p_dtDictItems, p_strType, p_strHjalririaID);
        }

        /// <summary>
        /// 医生身份证号
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorIDCard(string p_strEmpID, string p_strHjalririaID, out string p_strIDCard)
        {
            p_strIDCard = string.Empty;
            DataTable dtbResult;
            long lngRes = m_lngQuery(@"select empidcard_chr
                                         from t_bse_employee
                                        where empid_chr = ?
                                          and hjalririaid_chr = ?", out dtbResult, p_strEmpID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                p_strIDCard = m_strValue(dtbResult.Rows[0], "empidcard_chr") ?? string.Empty;
            }
            return lngRes;
        }

        /// <summary>
        /// 药房 (id, name)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYF(string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQuery(@"select medstoreid_chr as id, medstorename_vchr as name
                                  from t_bse_medstore
                                 where hjalririaid_chr = ?
                                 order by medstoreid_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药库 (id, name)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYK(string p_strHjalririaID, out DataTable dt)
        {
            return m_lngQuery(@"select medicineroomid as id, medicineroomname as name
                                  from t_ms_medicinestoreroomset
                                 where hjalririaid_chr = ?
                                 order by medicineroomid", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 出入库类型 (typecode_vchr, typename_vchr, flag_int: 0 入库 1 出库)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCRKLX(string p_strHjalririaID, out DataTable dt)
        {
            return m_lngQuery(@"select typecode_vchr, typename_vchr, flag_int
                                  from t_aid_impexptype
                                 where hjalririaid_chr = ?
                                   and status_int = 1
                                 order by flag_int, typecode_vchr", out dt, p_strHjalririaID);
        }
    }
}
