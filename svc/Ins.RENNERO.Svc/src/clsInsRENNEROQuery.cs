using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.RENNERO.Svc
{
    /// <summary>
    /// 工伤/商保医保中间层查询(183 Ins.RENNERO.Gui 的 Inf_InsRENNERO_Query): 医保接口配置(t_sys_config)、
    /// 住院医保登记(t_ins_rennero_register)、住院科室(t_bse_deptdesc)、床位(t_bse_bed).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public partial class clsInsRENNEROQuery : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsRENNEROQuery()
        {
        }

        /// <summary>
        /// 医保接口配置: t_sys_config 中类别 p_strTypes 的各项, 以小写的项目代码为列名放在一行里(如 userid, password, sessionid)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig, string p_strHjalririaID)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select code_vchr, value_vchr
                                                             from t_sys_config
                                                            where type_vchr = ? and hjalririaid_chr = ? and status_int = 1", out dtb, p_strTypes, p_strHjalririaID);
            p_dtConfig = new DataTable();
            if (lngRes < 0) return lngRes;
            DataRow drConfig = p_dtConfig.NewRow();
            foreach (DataRow dr in dtb.Rows)
            {
                string strCode = dr["code_vchr"].ToString().Trim().ToLower();
                if (strCode.Length == 0 || p_dtConfig.Columns.Contains(strCode)) continue;
                p_dtConfig.Columns.Add(strCode);
                drConfig[strCode] = dr["value_vchr"];
            }
            if (p_dtConfig.Columns.Count > 0) p_dtConfig.Rows.Add(drConfig);
            return lngRes;
        }

        /// <summary>
        /// 住院医保登记(未撤销的最新一条)及病人住院号、姓名、身份证; ybstatus 为登记状态
        /// </summary>
        [AutoComplete]
        public long m_lngGetZYYBRegister(string p_strRegisterId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select y.*, y.status_int as ybstatus, r.inpatientid_chr, p.lastname_vchr, p.idcard_chr
                                                      from t_ins_rennero_register y
                                                      left join t_opr_bih_register r
                                                        on r.registerid_chr = y.registerid_chr
                                                      left join t_bse_patient p
                                                        on p.patientid_chr = r.patientid_chr
                                                     where y.registerid_chr = ? and y.hjalririaid_chr = ? and y.status_int <> -1
                                                     order by y.oprecord_dat desc", out p_dtResult, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的住院科室(deptid_chr, code_vchr, deptname_vchr, pycode_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(string p_strHjalririaID, out DataTable p_dtDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, code_vchr, deptname_vchr, pycode_chr
                                                      from t_bse_deptdesc
                                                     where hjalririaid_chr = ? and status_int = 1
                                                     order by code_vchr, deptid_chr", out p_dtDept, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的床位(areaid_chr, bedid_chr, code_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBednoInfo(string p_strHjalririaID, out DataTable p_dtBedno)
        {
            return clsParameterSqlTool.s_lngQuery(@"select areaid_chr, bedid_chr, code_chr
                                                      from t_bse_bed
                                                     where hjalririaid_chr = ? and nvl(status_int, 1) <> 0
                                                     order by areaid_chr, code_chr", out p_dtBedno, p_strHjalririaID);
        }
    }
}
