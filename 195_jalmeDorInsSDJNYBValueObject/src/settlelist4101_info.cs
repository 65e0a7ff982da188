using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// 4101 结算清单信息(节点标识：setlinfo)
    /// </summary>
    [Serializable]
    public class settlelist4101_setlinfo
    {
        public string acct_pay { get; set; }
        public string acp_medins_name { get; set; }
        public string acp_optins_code { get; set; }
        public string act_ipt_days { get; set; }
        public string adm_caty { get; set; }
        public string adm_caty_name { get; set; }
        public string adm_time { get; set; }
        public string adm_way { get; set; }
        public string age { get; set; }
        public string bill_code { get; set; }
        public string bill_no { get; set; }
        public string biz_sn { get; set; }
        public string bld_amt { get; set; }
        public string bld_cat { get; set; }
        public string bld_unt { get; set; }
        public string brdy { get; set; }
        public string certno { get; set; }
        public string chfpdr_code { get; set; }
        public string chfpdr_code_std { get; set; }
        public string chfpdr_name { get; set; }
        public string coner_addr { get; set; }
        public string coner_name { get; set; }
        public string coner_tel { get; set; }
        public string curr_addr { get; set; }
        public string curr_addr_cotycode { get; set; }
        public string curr_addr_provcode { get; set; }
        public string curr_addr_rdgncode { get; set; }
        public string days_rinp_flag_31 { get; set; }
        public string days_rinp_pup_31 { get; set; }
        public string dcla_time { get; set; }
        public string diag_code_cnt { get; set; }
        public string dscg_caty { get; set; }
        public string dscg_caty_name { get; set; }
        public string dscg_time { get; set; }
        public string dscg_way { get; set; }
        public string emp_addr { get; set; }
        public string emp_name { get; set; }
        public string emp_tel { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_name { get; set; }
        public string gend { get; set; }
        public string hi_no { get; set; }
        public string hi_paymtd { get; set; }
        public string hi_setl_lv { get; set; }
        public string hi_type { get; set; }
        public string hsorg { get; set; }
        public string hsorg_code { get; set; }
        public string hsorg_opter { get; set; }
        public string hsorg_opter_code { get; set; }
        public string insuplc { get; set; }
        public string ipt_med_type { get; set; }
        public string lv1_nurscare_days { get; set; }
        public string lv3_nurscare_days { get; set; }
        public string mdtrt_sn { get; set; }
        public string medcasno { get; set; }
        public string medins_fill_dept { get; set; }
        public string medins_fill_psn { get; set; }
        public string naty { get; set; }
        public string ntly { get; set; }
        public string nwb_adm_type { get; set; }
        public string nwb_adm_wt { get; set; }
        public string nwb_age { get; set; }
        public string nwb_bir_wt { get; set; }
        public string oprn_oprt_code_cnt { get; set; }
        public string opsp_diag_caty { get; set; }
        public string opsp_mdtrt_date { get; set; }
        public string otp_tcm_dise { get; set; }
        public string otp_wm_dise { get; set; }
        public string patn_cert_type { get; set; }
        public string patn_rlts { get; set; }
        public string poscode { get; set; }
        public string prfs { get; set; }
        public string psn_cashpay { get; set; }
        public string psn_name { get; set; }
        public string psn_ownpay { get; set; }
        public string psn_selfpay { get; set; }
        public string pwcry_afadm_coma_dura { get; set; }
        public string pwcry_bfadm_coma_dura { get; set; }
        public string refldept_dept { get; set; }
        public string refldept_dept1 { get; set; }
        public string refldept_dept2 { get; set; }
        public string refldept_dept3 { get; set; }
        public string refldept_dept4 { get; set; }
        public string refldept_dept5 { get; set; }
        public string refldept_dept_name { get; set; }
        public string resp_nurs_code { get; set; }
        public string resp_nurs_code_std { get; set; }
        public string resp_nurs_name { get; set; }
        public string scd_nurscare_days { get; set; }
        public string setl_begn_date { get; set; }
        public string setl_end_date { get; set; }
        public string sp_psn_type { get; set; }
        public string spga_nurscare_days { get; set; }
        public string tcm_dise_code { get; set; }
        public string trt_type { get; set; }
        public string vent_used_dura { get; set; }
        public string wm_dise_code { get; set; }
    }

    /// <summary>
    /// 4101 基金支付信息(节点标识：payinfo)
    /// </summary>
    [Serializable]
    public class settlelist4101_payinfo
    {
        public string fund_pay_type { get; set; }
        public string fund_payamt { get; set; }
    }

    /// <summary>
    /// 4101 门诊慢特病诊断信息(节点标识：opspdiseinfo)
    /// </summary>
    [Serializable]
    public class settlelist4101_opspdiseinfo
    {
        public string diag_name { get; set; }
        public string diag_code { get; set; }
        public string oprn_oprt_name { get; set; }
        public string oprn_oprt_code { get; set; }
    }

    /// <summary>
    /// 4101 住院诊断信息(节点标识：diseinfo)
    /// </summary>
    [Serializable]
    public class settlelist4101_diseinfo
    {
        public string diag_type { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string adm_cond_type { get; set; }
        public string maindiag_flag { get; set; }
        public string tcm_dise_flag { get; set; }
    }

    /// <summary>
    /// 4101 收费项目信息(节点标识：iteminfo)
    /// </summary>
    [Serializable]
    public class settlelist4101_iteminfo
    {
        public string med_chrgitm { get; set; }
        public string amt { get; set; }
        public string claa_sumfee { get; set; }
        public string clab_amt { get; set; }
        public string fulamt_ownpay_amt { get; set; }
        public string oth_amt { get; set; }
    }

    /// <summary>
    /// 4101 手术操作信息(节点标识：oprninfo)
    /// </summary>
    [Serializable]
    public class settlelist4101_oprninfo
    {
        public string oprn_oprt_type { get; set; }
        public string oprn_oprt_name { get; set; }
        public string oprn_oprt_code { get; set; }
        public string oprn_oprt_date { get; set; }
        public string anst_way { get; set; }
        public string oper_dr_name { get; set; }
        public string oper_dr_code { get; set; }
        public string oper_dr_code_std { get; set; }
        public string anst_dr_name { get; set; }
        public string anst_dr_code { get; set; }
        public string anst_dr_code_std { get; set; }
        public string oprn_oprt_begn_date { get; set; }
        public string oprn_oprt_end_date { get; set; }
        public string anst_begn_date { get; set; }
        public string anst_end_date { get; set; }
    }

    /// <summary>
    /// 4101 重症监护信息(节点标识：icuinfo)
    /// </summary>
    [Serializable]
    public class settlelist4101_icuinfo
    {
        public string scs_cutd_ward_type { get; set; }
        public string scs_cutd_inpool_time { get; set; }
        public string scs_cutd_exit_time { get; set; }
        public string scs_cutd_sum_dura { get; set; }
    }
}
