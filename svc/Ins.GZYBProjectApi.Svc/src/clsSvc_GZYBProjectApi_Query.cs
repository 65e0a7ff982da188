using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.GZYBProjectApi.Svc
{
    /// <summary>
    /// 国家医保接口中间件查询(188 Inf_clsInsGZYBQuery): 医保配置、国家医保字典、科室/人员及其国家标准编码对照
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_GZYBProjectApi_Query : clsSvc_GDTraceCodeBase
    {
        public clsSvc_GZYBProjectApi_Query()
            : base()
        {
            this.strObjectName = "clsSvc_GZYBProjectApi_Query";
        }

        /// <summary>
        /// 医保配置中某一项(t_sys_config: 类别 + 编码), code_vchr, value_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strTypes, string p_strCode, string p_strHjalririaID, out DataTable p_dtConfig)
        {
            return m_lngQuery(@"select code_vchr, value_vchr
                                  from t_sys_config
                                 where type_vchr = ?
                                   and code_vchr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1", out p_dtConfig, p_strTypes, p_strCode, p_strHjalririaID);
        }

        /// <summary>
        /// 国家医保字典某类的全部项: ybdictcode_chr, ybdictname_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable p_dtDictItems)
        {
            return m_lngQuery(@"select ybdictcode_chr, ybdictname_chr
                                  from t_ins_gzyb_dict
                                 where upper(type_vchr) = upper(?)
                                   and hjalririaid_chr = ?
                                 order by ybdictcode_chr", out p_dtDictItems, p_strType, p_strHjalririaID);
        }

        /// <summary>
        /// 用户所属科室
        /// </summary>
        [AutoComplete]
        public long m_mthGetDepartmentByUserID(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select a.deptid_chr, a.modify_dat, a.deptname_vchr, a.inpatientoroutpatient_int
                                  from t_bse_deptdesc a
                                 inner join t_bse_deptemp b on b.deptid_chr = a.deptid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 where b.empid_chr = ?
                                   and a.hjalririaid_chr = ?
                                   and a.status_int = 1", out p_dtResult, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 在职人员及其默认科室、职称与国家标准编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpData(string p_strHjalririaID, out DataTable p_dtEmpData)
        {
            return m_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.pycode_chr,
                                       (select min(d.deptname_vchr)
                                          from t_bse_deptemp de
                                         inner join t_bse_deptdesc d on d.deptid_chr = de.deptid_chr and d.hjalririaid_chr = de.hjalririaid_chr
                                         where de.empid_chr = e.empid_chr and de.hjalririaid_chr = e.hjalririaid_chr and de.default_dept_int = 1) as defaltdeptname,
                                       e.technicalrank_chr as dictname_vchr,
                                       n.nationalcode_chr, n.nationalname_chr
                                  from t_bse_employee e
                                  left join t_ins_gzyb_empnational n on n.empid_chr = e.empid_chr and n.hjalririaid_chr = e.hjalririaid_chr
                                 where e.hjalririaid_chr = ?
                                 order by e.empno_chr", out p_dtEmpData, p_strHjalririaID);
        }

        /// <summary>
        /// 科室及其国家标准编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptData(string p_strHjalririaID, out DataTable p_dtDeptData)
        {
            return m_lngQuery(@"select d.deptid_chr as hosp_dept_codg, d.deptname_vchr as hosp_dept_name, d.code_vchr,
                                       n.nationalcode_chr, n.nationalname_chr
                                  from t_bse_deptdesc d
                                  left join t_ins_gzyb_deptnational n on n.deptid_chr = d.deptid_chr and n.hjalririaid_chr = d.hjalririaid_chr
                                 where d.hjalririaid_chr = ?
                                   and d.status_int = 1
                                 order by d.code_vchr", out p_dtDeptData, p_strHjalririaID);
        }

        /// <summary>
        /// 国家标准人员(医师)编码表: nationalcode, nationalname (字典类别 NATIONALEMP)
        /// </summary>
        [AutoComplete]
        public long m_lngLoadEmpNationalData(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select ybdictcode_chr as nationalcode, ybdictname_chr as nationalname
                                  from t_ins_gzyb_dict
                                 where type_vchr = 'NATIONALEMP'
                                   and hjalririaid_chr = ?
                                 order by ybdictcode_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 某人员的国家标准编码对照: nationalcode_chr, nationalname_chr
        /// </summary>
        [AutoComplete]
        public long m_lngLoadEmpNationalData(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select nationalcode_chr, nationalname_chr
                                  from t_ins_gzyb_empnational
                                 where empid_chr = ?
                                   and hjalririaid_chr = ?", out p_dtResult, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 某科室的国家标准编码对照: nationalcode_chr, nationalname_chr
        /// </summary>
        [AutoComplete]
        public long m_lngLoadDeptNationalData(string p_strDeptID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select nationalcode_chr, nationalname_chr
                                  from t_ins_gzyb_deptnational
                                 where deptid_chr = ?
                                   and hjalririaid_chr = ?", out p_dtResult, p_strDeptID, p_strHjalririaID);
        }
            /// <summary>
        /// 住院医保登记记录(未撤销): JYDJH_VCHR 就诊ID, AAC001 人员编号, BKA006 险种, AKA130 医疗类别, AKC193/AKC193_DEC 主诊断,
        /// AAE011/BKA015 病种编码/名称, RECIPENO_CHR 住院号, PSTATUS_INT 状态(1 入院登记 2 出院登记 3 出院结算), OPRECORD_DAT 登记时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetGZApiRegisterRecord(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select jydjh_vchr, aac001, bka006, aka130, akc193, akc193_dec, aae011, bka015, recipeno_chr, pstatus_int, oprecord_dat, insuplc_admdvs
                                  from t_ins_gzyb_register
                                 where registerid_chr = ?
                                   and hjalririaid_chr = ?
                                   and pstatus_int <> -1
                                 order by oprecord_dat desc", out p_dtResult, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 医保结算记录(有效): mdtrt_id, setl_id, psn_no, insuplc_admdvs 及结算金额; 就诊ID为空时取该单据全部有效结算
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBZYChargeRecord(string p_strRegisterID, string p_strMdtrtID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            string strSQL = @"select mdtrt_id, setl_id, psn_no, insuplc_admdvs, medfee_sumamt, psn_cash_pay, acct_pay, fund_pay_sumamt, setl_time, type_int
                                from t_ins_gzyb_charge
                               where id_chr = ?
                                 and hjalririaid_chr = ?
                                 and status_int = 1";
            if (string.IsNullOrEmpty(p_strMdtrtID))
                return m_lngQuery(strSQL + " order by setl_time desc", out p_dtResult, p_strRegisterID, p_strHjalririaID);
            return m_lngQuery(strSQL + " and mdtrt_id = ? order by setl_time desc", out p_dtResult, p_strRegisterID, p_strHjalririaID, p_strMdtrtID);
        }
    }
}
