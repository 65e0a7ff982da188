using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.SDJNYB.Svc
{
    /// <summary>
    /// 济南医保查询 (Inf_clsInsSDJNYBQuery).
    /// </summary>
    public class clsInsSDJNYBQuerySvc : clsSvc_GDTraceCodeBase
    {
        public clsInsSDJNYBQuerySvc()
            : base()
        {
            this.strObjectName = "clsInsSDJNYBQuerySvc";
        }

        /// <summary>
        /// 医保接口配置: t_sys_config 中该类别 (JNFDYBAPI / JNFDShengFenvelioYBAPI) 的各项 (code_vchr, value_vchr).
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
        /// 院内科室与其医保备案状态 (deptid_chr, hosp_dept_codg, hosp_dept_name, uploadstatus: 1 已上传).
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptData(string p_strHjalririaID, out DataTable p_dtDeptData)
        {
            return m_lngQuery(@"select d.deptid_chr,
                                       d.code_vchr as hosp_dept_codg,
                                       d.deptname_vchr as hosp_dept_name,
                                       nvl(u.uploadstatus_int, 0) as uploadstatus
                                  from t_bse_deptdesc d
                                  left join t_ins_sdjnyb_deptupload u
                                    on u.deptid_chr = d.deptid_chr
                                   and u.hjalririaid_chr = d.hjalririaid_chr
                                 where d.hjalririaid_chr = ?
                                   and d.status_int = 1
                                 order by d.code_vchr", out p_dtDeptData, p_strHjalririaID);
        }
    }
}
