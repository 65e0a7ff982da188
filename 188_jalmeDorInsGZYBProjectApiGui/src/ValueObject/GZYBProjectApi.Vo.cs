// 国家医保(广州)接口交易的入参/出参值对象: 交易报文 JSON 的字段名即属性名;
// 每个交易入参(RequestApiNNNN_Vo)带自己的交易编号 infno. 成员按 188 各调用处所用写出.
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.GZYBProjectApi.ValueObject
{
    [Serializable]
    public class Api4201Amemo_Vo
    {
        public string memo { get; set; }
        public string hosp_appr_flag { get; set; }
        public string invoice_no { get; set; }
    }
    [Serializable]
    public class CardInfo
    {
        public string pOutBuff { get; set; }
        public string pSignBuff { get; set; }
        public string IDCard { get; set; }
        public string Card_sn { get; set; }
        public string CBDBM { get; set; }
        public string Name { get; set; }
    }
    [Serializable]
    public class InsUploadLog_Vo
    {
        public string Type { get; set; }
        public string Key { get; set; }
        public int Status { get; set; }
        public int MZZY { get; set; }
    }
    [Serializable]
    public class RequestApi1101_Data_Vo
    {
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string card_sn { get; set; }
        public string certno { get; set; }
        public string psn_cert_type { get; set; }
        public string psn_name { get; set; }
        public string begntime { get; set; }
    }
    [Serializable]
    public class RequestApi1101_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "1101";
        public string insuplc_admdvs { get; set; }
        public RequestApi1101_Data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi1160_Data_Vo
    {
        public string med_type { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
        public string psn_no { get; set; }
        public string begntime { get; set; }
    }
    [Serializable]
    public class RequestApi1160_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "1160";
        public string insuplc_admdvs { get; set; }
        public RequestApi1160_Data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi2201_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2201";
        public string insuplc_admdvs { get; set; }
        public RequestApi2201_mdtrtinfo_Vo mdtrtinfo { get; set; }
        public RequestApi2201_agnterinfo_Vo agnterinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2201_agnterinfo_Vo
    {
        public string agnter_name { get; set; }
        public string agnter_rlts { get; set; }
        public string agnter_cert_type { get; set; }
        public string agnter_certno { get; set; }
        public string agnter_tel { get; set; }
        public string agnter_addr { get; set; }
        public string agnter_photo { get; set; }
    }
    [Serializable]
    public class RequestApi2201_mdtrtinfo_Vo
    {
        public string psn_no { get; set; }
        public string insutype { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string begntime { get; set; }
        public string ipt_otp_no { get; set; }
        public string dept_code { get; set; }
        public string dept_name { get; set; }
        public string atddr_no { get; set; }
        public string dr_name { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
        public string caty { get; set; }
    }
    [Serializable]
    public class RequestApi2202_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2202";
        public string insuplc_admdvs { get; set; }
        public RequestApi2202_mdtrtinfo_Vo mdtrtinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2202_mdtrtinfo_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string ipt_otp_no { get; set; }
    }
    [Serializable]
    public class RequestApi2203_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2203";
        public string insuplc_admdvs { get; set; }
        public RequestApi2203_mdtrtinfo_Vo mdtrtinfo { get; set; }
        public List<RequestApi2203_diseinfo_Vo> diseinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2203_diseinfo_Vo
    {
        public string diag_type { get; set; }
        public string diag_srt_no { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string diag_dept { get; set; }
        public string dise_dor_no { get; set; }
        public string dise_dor_name { get; set; }
        public string diag_time { get; set; }
        public string vali_flag { get; set; }
        public string maindiag_flag { get; set; }
    }
    [Serializable]
    public class RequestApi2203_mdtrtinfo_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string med_type { get; set; }
        public string begntime { get; set; }
        public string main_cond_dscr { get; set; }
        public string dise_codg { get; set; }
        public string dise_name { get; set; }
        public string birctrl_type { get; set; }
        public string birctrl_matn_date { get; set; }
        public string ttp_resp { get; set; }
        public string expi_gestation_nub_of_m { get; set; }
    }
    [Serializable]
    public class RequestApi2204_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2204";
        public string insuplc_admdvs { get; set; }
        public List<RequestApi2204_feedetail_Vo> feedetail { get; set; }
    }
    [Serializable]
    public class RequestApi2204_feedetail_Vo
    {
        public string feedetl_sn { get; set; }
        public string psn_no { get; set; }
        public string mdtrt_id { get; set; }
        public string chrg_bchno { get; set; }
        public string dise_codg { get; set; }
        public string rxno { get; set; }
        public string rx_circ_flag { get; set; }
        public string fee_ocur_time { get; set; }
        public string cnt { get; set; }
        public string pric { get; set; }
        public string det_item_fee_sumamt { get; set; }
        public string sin_dos_dscr { get; set; }
        public string used_frqu_dscr { get; set; }
        public string prd_days { get; set; }
        public string medc_way_dscr { get; set; }
        public string med_list_codg { get; set; }
        public string medins_list_codg { get; set; }
        public string bilg_dept_codg { get; set; }
        public string bilg_dept_name { get; set; }
        public string bilg_dr_codg { get; set; }
        public string bilg_dr_name { get; set; }
        public string acord_dept_codg { get; set; }
        public string acord_dept_name { get; set; }
        public string orders_dr_code { get; set; }
        public string orders_dr_name { get; set; }
        public string hosp_appr_flag { get; set; }
        public string tcmdrug_used_way { get; set; }
        public string etip_flag { get; set; }
        public string etip_hosp_code { get; set; }
        public string dscg_tkdrug_flag { get; set; }
        public string matn_fee_flag { get; set; }
        public string unchk_flag { get; set; }
        public string unchk_memo { get; set; }
    }
    [Serializable]
    public class RequestApi2205_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2205";
        public string insuplc_admdvs { get; set; }
        public RequestApi2205_data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi2205_data_Vo
    {
        public string psn_no { get; set; }
        public string mdtrt_id { get; set; }
        public string feedetl_sn { get; set; }
    }
    [Serializable]
    public class RequestApi2206_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2206";
        public string insuplc_admdvs { get; set; }
        public RequestApi2206_mdtrtinfo_Vo mdtrtinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2206_mdtrtinfo_Vo
    {
        public string psn_no { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string med_type { get; set; }
        public string medfee_sumamt { get; set; }
        public string psn_setlway { get; set; }
        public string mdtrt_id { get; set; }
        public string chrg_bchno { get; set; }
        public string acct_used_flag { get; set; }
        public string insutype { get; set; }
        public string order_no { get; set; }
        public string mdtrt_mode { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2207_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2207";
        public string insuplc_admdvs { get; set; }
        public RequestApi2207_mdtrtinfo_Vo mdtrtinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2207_mdtrtinfo_Vo
    {
        public string psn_no { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string mdtrt_mode { get; set; }
        public string medfee_sumamt { get; set; }
        public string mdtrt_id { get; set; }
        public string chrg_bchno { get; set; }
        public string insutype { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
        public string med_type { get; set; }
        public string acct_used_flag { get; set; }
        public string psn_setlway { get; set; }
        public string minpacunt_drug_trac_cnt { get; set; }
    }
    [Serializable]
    public class RequestApi2208_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2208";
        public string insuplc_admdvs { get; set; }
        public RequestApi2208_mdtrtinfo_Vo mdtrtinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2208_mdtrtinfo_Vo
    {
        public string setl_id { get; set; }
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_mode { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2301_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2301";
        public string insuplc_admdvs { get; set; }
        public List<RequestApi2301_feedetail_Vo> feedetail { get; set; }
    }
    [Serializable]
    public class RequestApi2301_feedetail_Vo
    {
        public string feedetl_sn { get; set; }
        public string init_feedetl_sn { get; set; }
        public string mdtrt_id { get; set; }
        public string drord_no { get; set; }
        public string psn_no { get; set; }
        public string med_type { get; set; }
        public string fee_ocur_time { get; set; }
        public string cnt { get; set; }
        public string pric { get; set; }
        public string det_item_fee_sumamt { get; set; }
        public string med_list_codg { get; set; }
        public string medins_list_codg { get; set; }
        public string bilg_dept_codg { get; set; }
        public string bilg_dept_name { get; set; }
        public string bilg_dr_codg { get; set; }
        public string bilg_dr_name { get; set; }
        public string acord_dept_codg { get; set; }
        public string acord_dept_name { get; set; }
        public string orders_dr_code { get; set; }
        public string orders_dr_name { get; set; }
        public string hosp_appr_flag { get; set; }
        public string tcmdrug_used_way { get; set; }
        public string etip_flag { get; set; }
        public string etip_hosp_code { get; set; }
        public string dscg_tkdrug_flag { get; set; }
        public string matn_fee_flag { get; set; }
        public string frqu_dscr { get; set; }
        public string prd_days { get; set; }
        public string medc_way_dscr { get; set; }
        public string sin_dos { get; set; }
        public string sin_dosunt { get; set; }
        public string used_days { get; set; }
        public string dismed_amt { get; set; }
        public string dismed_unt { get; set; }
        public string unchk_flag { get; set; }
        public string unchk_memo { get; set; }
        public string memo { get; set; }
    }
    [Serializable]
    public class RequestApi2302_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2302";
        public string insuplc_admdvs { get; set; }
        public RequestApi2302_feeinfo_Vo feeinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2302_feeinfo_Vo
    {
        public string feedetl_sn { get; set; }
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
    }
    [Serializable]
    public class RequestApi2303_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2303";
        public string insuplc_admdvs { get; set; }
        public RequestApi2303_mdtrtinfo_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi2303_mdtrtinfo_Vo
    {
        public string psn_no { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string medfee_sumamt { get; set; }
        public string mdtrt_id { get; set; }
        public string insutype { get; set; }
        public string med_type { get; set; }
        public string acct_used_flag { get; set; }
        public string psn_setlway { get; set; }
        public string mid_setl_flag { get; set; }
        public string order_no { get; set; }
        public string mdtrt_mode { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2304_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2304";
        public string insuplc_admdvs { get; set; }
        public RequestApi2304_mdtrtinfo_Vo mdtrtinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2304_mdtrtinfo_Vo
    {
        public string psn_no { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string medfee_sumamt { get; set; }
        public string mdtrt_id { get; set; }
        public string insutype { get; set; }
        public string med_type { get; set; }
        public string acct_used_flag { get; set; }
        public string psn_setlway { get; set; }
        public string mid_setl_flag { get; set; }
        public string invono { get; set; }
        public string order_no { get; set; }
        public string mdtrt_mode { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
        public string minpacunt_drug_trac_cnt { get; set; }
    }
    [Serializable]
    public class RequestApi2305_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2305";
        public string insuplc_admdvs { get; set; }
        public RequestApi2305_mdtrtinfo_Vo mdtrtinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2305_mdtrtinfo_Vo
    {
        public string mdtrt_id { get; set; }
        public string setl_id { get; set; }
        public string psn_no { get; set; }
    }
    [Serializable]
    public class RequestApi2401_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2401";
        public string insuplc_admdvs { get; set; }
        public RequestApi2401_mdtrtinfo_Vo mdtrtinfo { get; set; }
        public RequestApi2401_agnterinfo_Vo agnterinfo { get; set; }
        public List<RequestApi2401_diseinfo_Vo> diseinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2401_agnterinfo_Vo
    {
        public string agnter_name { get; set; }
        public string agnter_rlts { get; set; }
        public string agnter_cert_type { get; set; }
        public string agnter_certno { get; set; }
        public string agnter_tel { get; set; }
        public string agnter_addr { get; set; }
        public string agnter_photo { get; set; }
    }
    [Serializable]
    public class RequestApi2401_diseinfo_Vo
    {
        public string psn_no { get; set; }
        public string maindiag_flag { get; set; }
        public string diag_type { get; set; }
        public string diag_srt_no { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string adm_cond { get; set; }
        public string diag_dept { get; set; }
        public string dise_dor_no { get; set; }
        public string dise_dor_name { get; set; }
        public string diag_time { get; set; }
    }
    [Serializable]
    public class RequestApi2401_mdtrtinfo_Vo
    {
        public string psn_no { get; set; }
        public string insutype { get; set; }
        public string coner_name { get; set; }
        public string tel { get; set; }
        public string begntime { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string med_type { get; set; }
        public string ipt_otp_no { get; set; }
        public string medrcdno { get; set; }
        public string atddr_no { get; set; }
        public string chfpdr_name { get; set; }
        public string adm_diag_dscr { get; set; }
        public string adm_dept_codg { get; set; }
        public string adm_dept_name { get; set; }
        public string adm_bed { get; set; }
        public string dscg_maindiag_code { get; set; }
        public string dscg_maindiag_name { get; set; }
        public string main_cond_desc { get; set; }
        public string clnc_flag { get; set; }
        public string er_flag { get; set; }
        public string dise_codg { get; set; }
        public string dise_name { get; set; }
        public string oprn_oprt_code { get; set; }
        public string oprn_oprt_name { get; set; }
        public string fpsc_no { get; set; }
        public string matn_type { get; set; }
        public string birctrl_type { get; set; }
        public string latechb_flag { get; set; }
        public string geso_val { get; set; }
        public string fetts { get; set; }
        public string fetus_cnt { get; set; }
        public string pret_flag { get; set; }
        public string birctrl_matn_date { get; set; }
        public string advpay { get; set; }
        public string repeat_ipt_flag { get; set; }
        public string hcard_basinfo { get; set; }
        public string hcard_chkinfo { get; set; }
        public string ttp_resp { get; set; }
        public string merg_setl_flag { get; set; }
    }
    [Serializable]
    public class RequestApi2402_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2402";
        public string insuplc_admdvs { get; set; }
        public RequestApi2402_mdtrtinfo_Vo mdtrtinfo { get; set; }
        public List<RequestApi2402_diseinfo_Vo> diseinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2402_diseinfo_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string diag_type { get; set; }
        public string maindiag_flag { get; set; }
        public string diag_srt_no { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string diag_dept { get; set; }
        public string dise_dor_no { get; set; }
        public string dise_dor_name { get; set; }
        public string diag_time { get; set; }
    }
    [Serializable]
    public class RequestApi2402_mdtrtinfo_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string insutype { get; set; }
        public string endtime { get; set; }
        public string dise_codg { get; set; }
        public string dise_name { get; set; }
        public string oprn_oprt_code { get; set; }
        public string oprn_oprt_name { get; set; }
        public string fpsc_no { get; set; }
        public string matn_type { get; set; }
        public string birctrl_type { get; set; }
        public string latechb_flag { get; set; }
        public string geso_val { get; set; }
        public string fetts { get; set; }
        public string fetus_cnt { get; set; }
        public string pret_flag { get; set; }
        public string birctrl_matn_date { get; set; }
        public string cmplct_flag { get; set; }
        public string dscg_dept_code { get; set; }
        public string dscg_dept_name { get; set; }
        public string dscg_bed { get; set; }
        public string dscg_way { get; set; }
        public string die_date { get; set; }
        public string expi_gestation_nub_of_m { get; set; }
    }
    [Serializable]
    public class RequestApi2403_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2403";
        public string insuplc_admdvs { get; set; }
        public RequestApi2403_mdtrtinfo_Vo mdtrtinfo { get; set; }
        public RequestApi2403_agnterinfo_Vo agnterinfo { get; set; }
        public List<RequestApi2403_diseinfo_Vo> diseinfo { get; set; }
    }
    [Serializable]
    public class RequestApi2403_agnterinfo_Vo
    {
        public string agnter_name { get; set; }
        public string agnter_rlts { get; set; }
        public string agnter_cert_type { get; set; }
        public string agnter_certno { get; set; }
        public string agnter_tel { get; set; }
        public string agnter_addr { get; set; }
        public string agnter_photo { get; set; }
    }
    [Serializable]
    public class RequestApi2403_diseinfo_Vo
    {
        public string psn_no { get; set; }
        public string maindise_flag { get; set; }
        public string dise_type { get; set; }
        public string dise_srt_no { get; set; }
        public string dise_code { get; set; }
        public string dise_name { get; set; }
        public string adm_cond { get; set; }
        public string dise_dept { get; set; }
        public string dise_dor_no { get; set; }
        public string dise_dor_name { get; set; }
        public string dise_time { get; set; }
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class RequestApi2403_mdtrtinfo_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string insutype { get; set; }
        public string coner_name { get; set; }
        public string tel { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string med_type { get; set; }
        public string ipt_otp_no { get; set; }
        public string medrcdno { get; set; }
        public string atddr_no { get; set; }
        public string chfpdr_name { get; set; }
        public string adm_diag_dscr { get; set; }
        public string adm_dept_codg { get; set; }
        public string adm_dept_name { get; set; }
        public string adm_bed { get; set; }
        public string dscg_maindiag_code { get; set; }
        public string dscg_maindiag_name { get; set; }
        public string main_cond_dscr { get; set; }
        public string clnc_flag { get; set; }
        public string dise_codg { get; set; }
        public string dise_name { get; set; }
        public string oprn_oprt_code { get; set; }
        public string oprn_oprt_name { get; set; }
        public string fpsc_no { get; set; }
        public string matn_type { get; set; }
        public string birctrl_type { get; set; }
        public string latechb_flag { get; set; }
        public string geso_val { get; set; }
        public string fetts { get; set; }
        public string fetus_cnt { get; set; }
        public string pret_flag { get; set; }
        public string birctrl_matn_date { get; set; }
        public string advpay { get; set; }
    }
    [Serializable]
    public class RequestApi2404_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2404";
        public string insuplc_admdvs { get; set; }
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
    }
    [Serializable]
    public class RequestApi2405_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "2405";
        public string insuplc_admdvs { get; set; }
        public string psn_no { get; set; }
        public string mdtrt_id { get; set; }
    }
    [Serializable]
    public class RequestApi3102_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "3102";
        public string insuplc_admdvs { get; set; }
        public RequestApi3102_data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi3102_data_Vo
    {
        public string psn_no { get; set; }
        public string mdtrt_id { get; set; }
        public string insutype { get; set; }
        public string med_type { get; set; }
        public string medfee_sumamt { get; set; }
        public string endtime { get; set; }
    }
    [Serializable]
    public class RequestApi3505_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "3505";
        public string insuplc_admdvs { get; set; }
        public RequestApi3505_selinfo selinfo { get; set; }
    }
    [Serializable]
    public class RequestApi3505_selinfo
    {
        public string drug_prod_barc { get; set; }
        public string shelf_posi { get; set; }
        public string sel_retn_cnt { get; set; }
        public string sel_retn_time { get; set; }
        public string sel_retn_opter_name { get; set; }
        public string memo { get; set; }
        public string med_list_codg { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string fixmedins_bchno { get; set; }
        public string prsc_dr_cert_type { get; set; }
        public string prsc_dr_certno { get; set; }
        public string prsc_dr_name { get; set; }
        public string phar_cert_type { get; set; }
        public string phar_certno { get; set; }
        public string phar_name { get; set; }
        public string phar_prac_cert_no { get; set; }
        public string hi_feesetl_type { get; set; }
        public string setl_id { get; set; }
        public string mdtrt_sn { get; set; }
        public string psn_no { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string psn_name { get; set; }
        public string manu_lotnum { get; set; }
        public string manu_date { get; set; }
        public string expy_end { get; set; }
        public string rx_flag { get; set; }
        public string trdn_flag { get; set; }
        public string finl_trns_pric { get; set; }
        public string rxno { get; set; }
        public string rx_circ_flag { get; set; }
        public string rtal_docno { get; set; }
        public string stoout_no { get; set; }
        public string bchno { get; set; }
        public string drug_trac_codg { get; set; }
    }
    [Serializable]
    public class RequestApi3506_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "3506";
        public string insuplc_admdvs { get; set; }
        public RequestApi3506_selinfo selinfo { get; set; }
    }
    [Serializable]
    public class RequestApi3506_selinfo
    {
        public string med_list_codg { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string fixmedins_bchno { get; set; }
        public string setl_id { get; set; }
        public string psn_no { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string psn_name { get; set; }
        public string manu_lotnum { get; set; }
        public string manu_date { get; set; }
        public string expy_end { get; set; }
        public string rx_flag { get; set; }
        public string trdn_flag { get; set; }
        public string finl_trns_pric { get; set; }
        public string sel_retn_cnt { get; set; }
        public string sel_retn_time { get; set; }
        public string sel_retn_opter_name { get; set; }
        public string memo { get; set; }
        public string medins_prod_sel_no { get; set; }
    }
    [Serializable]
    public class RequestApi3507_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "3507";
        public string insuplc_admdvs { get; set; }
        public RequestApi3507_data data { get; set; }
    }
    [Serializable]
    public class RequestApi3507_data
    {
        public string fixmedins_bchno { get; set; }
        public string inv_data_type { get; set; }
    }
    [Serializable]
    public class RequestApi4101A_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4101A";
        public string insuplc_admdvs { get; set; }
    }
    [Serializable]
    public class RequestApi4101A_bldinfo
    {
    }
    [Serializable]
    public class RequestApi4101A_diseinfo
    {
    }
    [Serializable]
    public class RequestApi4101A_icuinfo
    {
    }
    [Serializable]
    public class RequestApi4101A_oprninfo
    {
    }
    [Serializable]
    public class RequestApi4101A_opspdiseinfo
    {
    }
    [Serializable]
    public class RequestApi4101A_setlinfo
    {
    }
    [Serializable]
    public class RequestApi4101_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4101";
        public string insuplc_admdvs { get; set; }
        public RequestApi4101_setlinfo setlinfo { get; set; }
        public List<RequestApi4101_payinfo> payinfo { get; set; }
        public List<RequestApi4101_opspdiseinfo> opspdiseinfo { get; set; }
        public List<RequestApi4101_diseinfo> diseinfo { get; set; }
        public List<RequestApi4101_iteminfo> iteminfo { get; set; }
        public List<RequestApi4101_oprninfo> oprninfo { get; set; }
        public List<RequestApi4101_icuinfo> icuinfo { get; set; }
    }
    [Serializable]
    public class RequestApi4101_diseinfo
    {
        public string maindiag_flag { get; set; }
        public string adm_cond_type { get; set; }
        public string diag_type { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
    }
    [Serializable]
    public class RequestApi4101_icuinfo
    {
    }
    [Serializable]
    public class RequestApi4101_iteminfo
    {
        public string med_chrgitm { get; set; }
        public string amt { get; set; }
        public string claa_sumfee { get; set; }
        public string clab_amt { get; set; }
        public string fulamt_ownpay_amt { get; set; }
        public string oth_amt { get; set; }
    }
    [Serializable]
    public class RequestApi4101_oprninfo
    {
    }
    [Serializable]
    public class RequestApi4101_opspdiseinfo
    {
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string oprn_oprt_code { get; set; }
        public string oprn_oprt_name { get; set; }
    }
    [Serializable]
    public class RequestApi4101_payinfo
    {
        public string fund_payamt { get; set; }
        public string fund_pay_type { get; set; }
    }
    [Serializable]
    public class RequestApi4101_setlinfo
    {
        public string mdtrt_id { get; set; }
        public string setl_id { get; set; }
        public string fixmedins_name { get; set; }
        public string fixmedins_code { get; set; }
        public string hi_setl_lv { get; set; }
        public string hi_no { get; set; }
        public string medcasno { get; set; }
        public string dcla_time { get; set; }
        public string psn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string age { get; set; }
        public string ntly { get; set; }
        public string nwb_age { get; set; }
        public string naty { get; set; }
        public string patn_cert_type { get; set; }
        public string certno { get; set; }
        public string prfs { get; set; }
        public string curr_addr { get; set; }
        public string emp_name { get; set; }
        public string emp_addr { get; set; }
        public string emp_tel { get; set; }
        public string poscode { get; set; }
        public string coner_name { get; set; }
        public string patn_rlts { get; set; }
        public string coner_addr { get; set; }
        public string coner_tel { get; set; }
        public string hi_type { get; set; }
        public string insuplc { get; set; }
        public string sp_psn_type { get; set; }
        public string nwb_adm_type { get; set; }
        public string nwb_bir_wt { get; set; }
        public string nwb_adm_wt { get; set; }
        public string opsp_diag_caty { get; set; }
        public string opsp_mdtrt_date { get; set; }
        public string ipt_med_type { get; set; }
        public string adm_way { get; set; }
        public string trt_type { get; set; }
        public string adm_time { get; set; }
        public string adm_caty { get; set; }
        public string refldept_dept { get; set; }
        public string dscg_time { get; set; }
        public string dscg_caty { get; set; }
        public string act_ipt_days { get; set; }
        public string otp_wm_dise { get; set; }
        public string wm_dise_code { get; set; }
        public string otp_tcm_dise { get; set; }
        public string tcm_dise_code { get; set; }
        public string diag_code_cnt { get; set; }
        public string oprn_oprt_code_cnt { get; set; }
        public string vent_used_dura { get; set; }
        public string pwcry_bfadm_coma_dura { get; set; }
        public string pwcry_afadm_coma_dura { get; set; }
        public string bld_cat { get; set; }
        public string bld_amt { get; set; }
        public string bld_unt { get; set; }
        public string spga_nurscare_days { get; set; }
        public string lv1_nurscare_days { get; set; }
        public string scd_nurscare_days { get; set; }
        public string lv3_nurscare_days { get; set; }
        public string dscg_way { get; set; }
        public string acp_medins_name { get; set; }
        public string acp_optins_code { get; set; }
        public string bill_code { get; set; }
        public string bill_no { get; set; }
        public string biz_sn { get; set; }
        public string days_rinp_flag_31 { get; set; }
        public string days_rinp_pup_31 { get; set; }
        public string chfpdr_name { get; set; }
        public string chfpdr_code { get; set; }
        public string setl_begn_date { get; set; }
        public string setl_end_date { get; set; }
        public string psn_selfpay { get; set; }
        public string psn_ownpay { get; set; }
        public string acct_pay { get; set; }
        public string psn_cashpay { get; set; }
        public string hi_paymtd { get; set; }
        public string hsorg { get; set; }
        public string hsorg_opter { get; set; }
        public string medins_fill_dept { get; set; }
        public string medins_fill_psn { get; set; }
    }
    [Serializable]
    public class RequestApi4201A_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4201A";
        public string insuplc_admdvs { get; set; }
        public List<RequestApi4201A_feedetail> fsiOwnpayPatnFeeListDDTO { get; set; }
    }
    [Serializable]
    public class RequestApi4201A_feedetail
    {
        public string fixmedins_mdtrt_id { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_name { get; set; }
        public string bkkp_sn { get; set; }
        public string med_type { get; set; }
        public string fee_ocur_time { get; set; }
        public string cnt { get; set; }
        public string pric { get; set; }
        public string det_item_fee_sumamt { get; set; }
        public string med_list_codg { get; set; }
        public string medins_list_codg { get; set; }
        public string medins_list_name { get; set; }
        public string med_chrgitm_type { get; set; }
        public string prodname { get; set; }
        public string bilg_dept_codg { get; set; }
        public string bilg_dept_name { get; set; }
        public string bilg_dr_codg { get; set; }
        public string bilg_dr_name { get; set; }
        public string acord_dept_codg { get; set; }
        public string acord_dept_name { get; set; }
        public string acord_dr_code { get; set; }
        public string acord_dr_name { get; set; }
        public string tcmdrug_used_way { get; set; }
        public string etip_flag { get; set; }
        public string etip_hosp_code { get; set; }
        public string dscg_tkdrug_flag { get; set; }
        public Api4201Amemo_Vo memo { get; set; }
    }
    [Serializable]
    public class RequestApi4201_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4201";
        public string insuplc_admdvs { get; set; }
        public RequestApi4201_feedetail feedetail { get; set; }
    }
    [Serializable]
    public class RequestApi4201_feedetail
    {
        public string orders_dr_name { get; set; }
        public string tcmdrug_used_way { get; set; }
        public string etip_flag { get; set; }
        public string etip_hosp_code { get; set; }
        public string dscg_tkdrug_flag { get; set; }
        public string memo { get; set; }
        public string mdtrt_sn { get; set; }
        public string ipt_otp_no { get; set; }
        public string med_type { get; set; }
        public string chrg_bchno { get; set; }
        public string feedetl_sn { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string psn_name { get; set; }
        public string fee_ocur_time { get; set; }
        public string cnt { get; set; }
        public string pric { get; set; }
        public string det_item_fee_sumamt { get; set; }
        public string med_list_codg { get; set; }
        public string medins_list_codg { get; set; }
        public string medins_list_name { get; set; }
        public string med_chrgitm_type { get; set; }
        public string prodname { get; set; }
        public string bilg_dept_codg { get; set; }
        public string bilg_dept_name { get; set; }
        public string bilg_dr_codg { get; set; }
        public string bilg_dr_name { get; set; }
        public string acord_dept_codg { get; set; }
        public string acord_dept_name { get; set; }
        public string orders_dr_code { get; set; }
    }
    [Serializable]
    public class RequestApi4201_feedetail_Vo
    {
    }
    [Serializable]
    public class RequestApi4202_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4202";
        public string insuplc_admdvs { get; set; }
        public RequestApi4202_mdtrtinfo ownPayPatnMdtrtD { get; set; }
        public List<RequestApi4202_diaginfo> ownPayPatnDiagListD { get; set; }
    }
    [Serializable]
    public class RequestApi4202_diaginfo
    {
    }
    [Serializable]
    public class RequestApi4202_mdtrtinfo
    {
        public string tel { get; set; }
        public string addr { get; set; }
        public string begntime { get; set; }
        public string endtime { get; set; }
        public string med_type { get; set; }
        public string ipt_otp_no { get; set; }
        public string medrcdno { get; set; }
        public string chfpdr_code { get; set; }
        public string chfpdr_name { get; set; }
        public string adm_diag_dscr { get; set; }
        public string adm_dept_codg { get; set; }
        public string adm_dept_name { get; set; }
        public string adm_bed { get; set; }
        public string wardarea_bed { get; set; }
        public string traf_dept_flag { get; set; }
        public string dscg_maindiag_code { get; set; }
        public string dscg_dept_codg { get; set; }
        public string dscg_dept_name { get; set; }
        public string dscg_bed { get; set; }
        public string dscg_way { get; set; }
        public string main_cond_dscr { get; set; }
        public string inhosp_stas { get; set; }
        public string medfee_sumamt { get; set; }
        public string elec_bill_code { get; set; }
        public string elec_billno_code { get; set; }
        public string vali_flag { get; set; }
        public string fixmedins_mdtrt_id { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_name { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string psn_name { get; set; }
        public string gend { get; set; }
        public string naty { get; set; }
        public string age { get; set; }
        public string coner_name { get; set; }
    }
    [Serializable]
    public class RequestApi4203_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4203";
        public string insuplc_admdvs { get; set; }
        public string cplt_flag { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_mdtrt_id { get; set; }
    }
    [Serializable]
    public class RequestApi4205_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4205";
        public string insuplc_admdvs { get; set; }
        public RequestApi4205_mdtrtinfo mdtrtinfo { get; set; }
        public List<RequestApi4205_diseinfo> diseinfo { get; set; }
        public List<RequestApi4205_feedetail> feedetail { get; set; }
    }
    [Serializable]
    public class RequestApi4205_diseinfo
    {
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string diag_type { get; set; }
        public string diag_dept { get; set; }
        public string diag_dr_code { get; set; }
        public string diag_dr_name { get; set; }
        public string diag_srt_no { get; set; }
        public string diag_time { get; set; }
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class RequestApi4205_diseinfo_Vo
    {
        public string adm_cond { get; set; }
    }
    [Serializable]
    public class RequestApi4205_feedetail
    {
        public string fixmedins_mdtrt_id { get; set; }
        public string bkkp_sn { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_name { get; set; }
        public string med_type { get; set; }
        public string fee_ocur_time { get; set; }
        public string cnt { get; set; }
        public string pric { get; set; }
        public string det_item_fee_sumamt { get; set; }
        public string med_list_codg { get; set; }
        public string medins_list_codg { get; set; }
        public string medins_list_name { get; set; }
        public string med_chrgitm_type { get; set; }
        public string prodname { get; set; }
        public string bilg_dept_codg { get; set; }
        public string bilg_dept_name { get; set; }
        public string bilg_dr_code { get; set; }
        public string bilg_dr_name { get; set; }
        public string acord_dept_codg { get; set; }
        public string acord_dept_name { get; set; }
        public string acord_dr_code { get; set; }
        public string acord_dr_name { get; set; }
        public string tcmdrug_used_way { get; set; }
        public string etip_flag { get; set; }
        public string etip_hosp_code { get; set; }
        public string dscg_tkdrug_flag { get; set; }
        public Api4201Amemo_Vo memo { get; set; }
    }
    [Serializable]
    public class RequestApi4205_feedetail_Vo
    {
    }
    [Serializable]
    public class RequestApi4205_mdtrtinfo
    {
        public string dise_name { get; set; }
        public string birctrl_matn_date { get; set; }
        public string matn_type { get; set; }
        public string geso_val { get; set; }
        public string elec_bill_code { get; set; }
        public string elec_billno_code { get; set; }
        public string elec_bill_chkcode { get; set; }
        public string fixmedins_mdtrt_id { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_name { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string psn_name { get; set; }
        public string gend { get; set; }
        public string naty { get; set; }
        public string brdy { get; set; }
        public string age { get; set; }
        public string coner_name { get; set; }
        public string tel { get; set; }
        public string addr { get; set; }
        public string begntime { get; set; }
        public string endtime { get; set; }
        public string med_type { get; set; }
        public string main_cond_dscr { get; set; }
        public string dise_codg { get; set; }
    }
    [Serializable]
    public class RequestApi4205_mdtrtinfo_Vo
    {
        public string dise_name { get; set; }
        public string birctrl_matn_date { get; set; }
        public string matn_type { get; set; }
        public string geso_val { get; set; }
        public string elec_bill_code { get; set; }
        public string elec_billno_code { get; set; }
        public string elec_bill_chkcode { get; set; }
        public string fixmedins_mdtrt_id { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_name { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string psn_name { get; set; }
        public string gend { get; set; }
        public string naty { get; set; }
        public string brdy { get; set; }
        public string age { get; set; }
        public string coner_name { get; set; }
        public string tel { get; set; }
        public string addr { get; set; }
        public string begntime { get; set; }
        public string endtime { get; set; }
        public string med_type { get; set; }
        public string main_cond_dscr { get; set; }
        public string dise_codg { get; set; }
    }
    [Serializable]
    public class RequestApi4301_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4301";
        public string insuplc_admdvs { get; set; }
        public List<RequestApi4301_diseinfo> diseinfo { get; set; }
        public List<RequestApi4301_rxinfo> rxinfo { get; set; }
        public RequestApi4301_rgstinfo rgstinfo { get; set; }
        public List<RequestApi4301_caseinfo> caseinfo { get; set; }
    }
    [Serializable]
    public class RequestApi4301_caseinfo
    {
    }
    [Serializable]
    public class RequestApi4301_diseinfo
    {
    }
    [Serializable]
    public class RequestApi4301_diseinfo_Vo
    {
        public string adm_cond { get; set; }
    }
    [Serializable]
    public class RequestApi4301_rgstinfo
    {
        public string mdtrt_sn { get; set; }
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string rgst_type_code { get; set; }
        public string rgst_way_code { get; set; }
        public string rgst_serv_fee { get; set; }
        public string ordr_way_code { get; set; }
        public string retnr_flag { get; set; }
        public string fstdiag_flag { get; set; }
        public string mdtrt_flag { get; set; }
        public string rgst_retnr_time { get; set; }
        public string medfee_paymtd_code { get; set; }
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class RequestApi4301_rxinfo
    {
    }
    [Serializable]
    public class RequestApi4401_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4401";
        public string insuplc_admdvs { get; set; }
        public List<ReuqestApi4401_oprninfo_Vo> oprninfo { get; set; }
        public List<ReuqestApi4401_icuinfo_Vo> icuinfo { get; set; }
        public ReuqestApi4401_baseinfo_Vo baseinfo { get; set; }
        public List<ReuqestApi4401_diseinfo_Vo> diseinfo { get; set; }
    }
    [Serializable]
    public class RequestApi4701_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4701";
        public string insuplc_admdvs { get; set; }
        public RequestApi4701_adminfo_Vo adminfo { get; set; }
        public List<RequestApi4701_diseinfo_Vo> diseinfo { get; set; }
        public RequestApi4701_coursrinfo_Vo coursrinfo { get; set; }
        public List<RequestApi4701_oprninfo_Vo> oprninfo { get; set; }
        public List<RequestApi4701_rescinfo_Vo> rescinfo { get; set; }
        public RequestApi4701_dieinfo_Vo dieinfo { get; set; }
        public RequestApi4701_dscginfo_Vo dscginfo { get; set; }
    }
    [Serializable]
    public class RequestApi4701_adminfo_Vo
    {
        public string mdtrt_sn { get; set; }
        public string mdtrtsn { get; set; }
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string gend { get; set; }
        public string vali_flag { get; set; }
        public string adm_rec_no { get; set; }
        public string psn_adm_no { get; set; }
        public string illhis_stte_name { get; set; }
        public string illhis_stte_rltl { get; set; }
    }
    [Serializable]
    public class RequestApi4701_coursrinfo_Vo
    {
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class RequestApi4701_dieinfo_Vo
    {
        public string vali_flag { get; set; }
        public string die_dise_code { get; set; }
    }
    [Serializable]
    public class RequestApi4701_diseinfo_Vo
    {
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class RequestApi4701_dscginfo_Vo
    {
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class RequestApi4701_oprninfo_Vo
    {
        public string vali_flag { get; set; }
        public string oprn_anst_dept_code { get; set; }
    }
    [Serializable]
    public class RequestApi4701_rescinfo_Vo
    {
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class RequestApi4861_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "4861";
        public string insuplc_admdvs { get; set; }
        public RequestApi4861_elecbill_Vo elecbill { get; set; }
    }
    [Serializable]
    public class RequestApi4861_elecbill_Vo
    {
        public string mdtrt_id { get; set; }
        public string setl_id { get; set; }
        public string chrg_bchno { get; set; }
        public string e_bills_no { get; set; }
    }
    [Serializable]
    public class RequestApi5163_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "5163";
        public string insuplc_admdvs { get; set; }
        public RequestApi5163_catalog_Vo catalog { get; set; }
    }
    [Serializable]
    public class RequestApi5163_catalog_Vo
    {
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string list_type { get; set; }
        public string med_list_codg { get; set; }
        public string chk_stas { get; set; }
        public string begnrow { get; set; }
    }
    [Serializable]
    public class RequestApi5201_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "5201";
        public string insuplc_admdvs { get; set; }
        public RequestApi5201_data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi5201_data_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string begntime { get; set; }
        public string endtime { get; set; }
        public string med_type { get; set; }
    }
    [Serializable]
    public class RequestApi5202_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "5202";
        public string insuplc_admdvs { get; set; }
        public RequestApi5202_data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi5202_data_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
    }
    [Serializable]
    public class RequestApi5203_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "5203";
        public string insuplc_admdvs { get; set; }
        public RequestApi5203_data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi5203_data_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string setl_id { get; set; }
    }
    [Serializable]
    public class RequestApi5204GZ_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "5204GZ";
        public string insuplc_admdvs { get; set; }
    }
    [Serializable]
    public class RequestApi5204GZ_data_Vo
    {
    }
    [Serializable]
    public class RequestApi5260_Data_Vo
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string setl_id { get; set; }
    }
    [Serializable]
    public class RequestApi5260_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "5260";
        public string insuplc_admdvs { get; set; }
        public RequestApi5260_Data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi5262_Data_Vo
    {
        public string psn_no { get; set; }
        public string setl_id { get; set; }
        public string mdtrt_id { get; set; }
        public string begnrow { get; set; }
        public string setl_stas { get; set; }
    }
    [Serializable]
    public class RequestApi5262_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "5262";
        public string insuplc_admdvs { get; set; }
        public RequestApi5262_Data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi9001_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "9001";
        public string insuplc_admdvs { get; set; }
        public RequestApi9001_data_Vo data { get; set; }
    }
    [Serializable]
    public class RequestApi9001_data_Vo
    {
        public string ip { get; set; }
        public string mac { get; set; }
        public string userid { get; set; }
        public string opter_no { get; set; }
        public string password { get; set; }
        public string currenttime { get; set; }
    }
    [Serializable]
    public class ResponseApi1101_Vo : IYBApiDataResponse
    {
        public ResponseApi1101_baseinfo_Vo baseinfo { get; set; }
        public List<ResponseApi1101_insuinfo_Vo> insuinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi1101_baseinfo_Vo : IYBApiDataResponse
    {
        public string psn_no { get; set; }
        public string psn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string certno { get; set; }
        public string naty { get; set; }
        public string age { get; set; }
    }
    [Serializable]
    public class ResponseApi1101_insuinfo_Vo : IYBApiDataResponse
    {
        public string insutype { get; set; }
        public string insuplc_admdvs { get; set; }
        public string balc { get; set; }
        public string psn_type { get; set; }
        public string psn_insu_stas { get; set; }
        public string psn_insu_date { get; set; }
        public string paus_insu_date { get; set; }
        public string cvlserv_flag { get; set; }
        public string emp_name { get; set; }
    }
    [Serializable]
    public class ResponseApi1160_Spinfo_Vo : IYBApiDataResponse
    {
        public string dise_no { get; set; }
        public string dise_name { get; set; }
        public string psn_trt_no { get; set; }
        public string psn_med_trt_type { get; set; }
        public string psn_med_trt_type_name { get; set; }
        public string begntime { get; set; }
        public string endtime { get; set; }
    }
    [Serializable]
    public class ResponseApi1160_Vo : IYBApiDataResponse
    {
        public List<ResponseApi1160_Spinfo_Vo> spinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi2201_Vo : IYBApiDataResponse
    {
        public ResponseApi2201_data_Vo data { get; set; }
    }
    [Serializable]
    public class ResponseApi2201_data_Vo : IYBApiDataResponse
    {
        public string setl_list_id { get; set; }
        public string mdtrt_id { get; set; }
    }
    [Serializable]
    public class ResponseApi2204_Vo : IYBApiDataResponse
    {
        public List<ResponseApi2204_result_Vo> result { get; set; }
    }
    [Serializable]
    public class ResponseApi2204_result_Vo : IYBApiDataResponse
    {
        public string memo { get; set; }
        public string feedetl_sn { get; set; }
        public string sign_no { get; set; }
    }
    [Serializable]
    public class ResponseApi2206_Vo : IYBApiDataResponse
    {
        public ResponseApi2207_setlinfo_Vo setlinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi2207_Vo : IYBApiDataResponse
    {
        public ResponseApi2207_setlinfo_Vo setlinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi2207_setlinfo_Vo : IYBApiDataResponse
    {
        public string mdtrt_id { get; set; }
        public string setl_id { get; set; }
        public string psn_no { get; set; }
        public string psn_name { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string gend { get; set; }
        public string naty { get; set; }
        public string brdy { get; set; }
        public string age { get; set; }
        public string insutype { get; set; }
        public string psn_type { get; set; }
        public string cvlserv_flag { get; set; }
        public string setl_time { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string med_type { get; set; }
        public string medfee_sumamt { get; set; }
        public string fulamt_ownpay_amt { get; set; }
        public string overlmt_selfpay { get; set; }
        public string preselfpay_amt { get; set; }
        public string inscp_scp_amt { get; set; }
        public string med_sumfee { get; set; }
        public string act_pay_dedc { get; set; }
        public string hifp_pay { get; set; }
        public string pool_prop_selfpay { get; set; }
        public string cvlserv_pay { get; set; }
        public string hifes_pay { get; set; }
        public string hifmi_pay { get; set; }
        public string hifob_pay { get; set; }
        public string maf_pay { get; set; }
        public string oth_pay { get; set; }
        public string fund_pay_sumamt { get; set; }
        public string acct_pay { get; set; }
        public string psn_cash_pay { get; set; }
        public string acct_mulaid_pay { get; set; }
        public string balc { get; set; }
        public string clr_optins { get; set; }
        public string clr_way { get; set; }
        public string clr_type { get; set; }
        public string medins_setl_id { get; set; }
    }
    [Serializable]
    public class ResponseApi2208_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi2301_Vo : IYBApiDataResponse
    {
        public List<ResponseApi2301_result_Vo> result { get; set; }
    }
    [Serializable]
    public class ResponseApi2301_result_Vo : IYBApiDataResponse
    {
        public string memo { get; set; }
        public string feedetl_sn { get; set; }
        public string catalogmatchinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi2302_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi2303_Vo : IYBApiDataResponse
    {
        public ResponseApi2207_setlinfo_Vo setlinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi2304_Vo : IYBApiDataResponse
    {
        public ResponseApi2207_setlinfo_Vo setlinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi2305_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi2401_Vo : IYBApiDataResponse
    {
        public ResponseApi2401_result_Vo result { get; set; }
    }
    [Serializable]
    public class ResponseApi2401_result_Vo : IYBApiDataResponse
    {
        public string sign_no { get; set; }
        public string mdtrt_id { get; set; }
    }
    [Serializable]
    public class ResponseApi2402_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi2403_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi2404_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi2405_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi3505_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi3506_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi3507_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4101A_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4101_Vo : IYBApiDataResponse
    {
        public ResponseApi4101_data_Vo data { get; set; }
    }
    [Serializable]
    public class ResponseApi4101_data_Vo : IYBApiDataResponse
    {
        public string setl_list_id { get; set; }
    }
    [Serializable]
    public class ResponseApi4201A_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4201_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4202_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4203_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4205_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4301_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi4861_Vo : IYBApiDataResponse
    {
        public ResponseApi4861_otherinfo_Vo otherinfo { get; set; }
        public string billinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi4861_otherinfo_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi5163_Vo : IYBApiDataResponse
    {
        public ResponseApi5163_result_Vo result { get; set; }
    }
    [Serializable]
    public class ResponseApi5163_catalogmatchinfo_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi5163_result_Vo : IYBApiDataResponse
    {
        public List<ResponseApi5163_catalogmatchinfo_Vo> catalogmatchinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi5201_Vo : IYBApiDataResponse
    {
        public List<ResponseApi5201_mdtrtinfo_Vo> mdtrtinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi5201_mdtrtinfo_Vo : IYBApiDataResponse
    {
        public string dise_name { get; set; }
        public string mdtrt_id { get; set; }
        public string psn_cert_type { get; set; }
        public string insu_optins { get; set; }
        public string adm_dept_codg { get; set; }
        public string dscg_dept_codg { get; set; }
        public string begntime { get; set; }
        public string endtime { get; set; }
        public string chfpdr_name { get; set; }
        public string dise_codg { get; set; }
    }
    [Serializable]
    public class ResponseApi5202_Vo : IYBApiDataResponse
    {
        public List<ResponseApi5202_diseinfo_Vo> diseinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi5202_diseinfo_Vo : IYBApiDataResponse
    {
        public string adm_cond { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string maindiag_flag { get; set; }
    }
    [Serializable]
    public class ResponseApi5203_Vo : IYBApiDataResponse
    {
        public ResponseApi5203_setlinfo_Vo setlinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi5203_setlinfo_Vo : IYBApiDataResponse
    {
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string psn_name { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string gend { get; set; }
        public string naty { get; set; }
        public string brdy { get; set; }
        public string age { get; set; }
        public string insutype { get; set; }
        public string psn_type { get; set; }
        public string cvlserv_flag { get; set; }
        public string setl_time { get; set; }
        public string mdtrt_cert_type { get; set; }
        public string med_type { get; set; }
        public string medfee_sumamt { get; set; }
        public string fulamt_ownpay_amt { get; set; }
        public string overlmt_selfpay { get; set; }
        public string preselfpay_amt { get; set; }
        public string inscp_scp_amt { get; set; }
        public string act_pay_dedc { get; set; }
        public string hifp_pay { get; set; }
        public string pool_prop_selfpay { get; set; }
        public string cvlserv_pay { get; set; }
        public string hifes_pay { get; set; }
        public string hifmi_pay { get; set; }
        public string hifob_pay { get; set; }
        public string maf_pay { get; set; }
        public string oth_pay { get; set; }
        public string fund_pay_sumamt { get; set; }
        public string acct_pay { get; set; }
        public string cash_payamt { get; set; }
        public string acct_mulaid_pay { get; set; }
        public string balc { get; set; }
        public string clr_optins { get; set; }
        public string clr_way { get; set; }
        public string clr_type { get; set; }
        public string medins_setl_id { get; set; }
        public string begintime { get; set; }
        public string setl_id { get; set; }
        public string fixmedins_name { get; set; }
        public string fixmedins_code { get; set; }
        public string hosp_live { get; set; }
        public string ipt_op_no { get; set; }
        public string emp_name { get; set; }
        public string endtime { get; set; }
        public string ownpay_amt { get; set; }
        public string opter { get; set; }
    }
    [Serializable]
    public class ResponseApi5204GZ_Vo : IYBApiDataResponse
    {
    }
    [Serializable]
    public class ResponseApi5260_Vo : IYBApiDataResponse
    {
        public ResponseApi5203_setlinfo_Vo setlinfo { get; set; }
        public List<ResponseApi5260_funddetail_Vo> funddetail { get; set; }
        public List<ResponseApi5260_setldetail> setldetail { get; set; }
    }
    [Serializable]
    public class ResponseApi5260_funddetail_Vo : IYBApiDataResponse
    {
        public string fund_payamt { get; set; }
        public string fund_pay_type { get; set; }
    }
    [Serializable]
    public class ResponseApi5260_setldetail : IYBApiDataResponse
    {
        public string med_chrgitm_type { get; set; }
        public string item_sumamt { get; set; }
        public string item_claa_amt { get; set; }
        public string item_clab_amt { get; set; }
        public string item_ownpay_amt { get; set; }
        public string item_oth_amt { get; set; }
    }
    [Serializable]
    public class ResponseApi5262_Vo : IYBApiDataResponse
    {
        public ResponseApi5262_result_Vo result { get; set; }
    }
    [Serializable]
    public class ResponseApi5262_result_Vo : IYBApiDataResponse
    {
        public string catalogmatchinfo { get; set; }
        public List<ResponseApi5262_result_feeinfo_Vo> feeinfo { get; set; }
    }
    [Serializable]
    public class ResponseApi5262_result_feeinfo_Vo : IYBApiDataResponse
    {
        public string setl_id { get; set; }
    }
    [Serializable]
    public class ResponseApi9001_Vo : IYBApiDataResponse
    {
        public ResponseApi9001_result_Vo result { get; set; }
    }
    [Serializable]
    public class ResponseApi9001_result_Vo : IYBApiDataResponse
    {
        public string sign_no { get; set; }
    }
    [Serializable]
    public class ReuqestApi4401_baseinfo_Vo
    {
        public string mdtrt_sn { get; set; }
        public string mdtrt_id { get; set; }
        public string psn_no { get; set; }
        public string patn_ipt_cnt { get; set; }
        public string ipt_otp_no { get; set; }
        public string medcasno { get; set; }
        public string psn_name { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string ntly { get; set; }
        public string ntly_name { get; set; }
        public string nwb_bir_wt { get; set; }
        public string nwb_adm_wt { get; set; }
        public string birplc { get; set; }
        public string napl { get; set; }
        public string naty_name { get; set; }
        public string naty { get; set; }
        public string certno { get; set; }
        public string prfs { get; set; }
        public string mrg_name { get; set; }
        public string mrg_stas { get; set; }
        public string curr_addr_poscode { get; set; }
        public string curr_addr { get; set; }
        public string psn_tel { get; set; }
        public string resd_addr_prov { get; set; }
        public string resd_addr_city { get; set; }
        public string resd_addr_coty { get; set; }
        public string resd_addr_subd { get; set; }
        public string resd_addr_vil { get; set; }
        public string resd_addr_housnum { get; set; }
        public string resd_addr_poscode { get; set; }
        public string resd_addr { get; set; }
        public string empr_tel { get; set; }
        public string empr_poscode { get; set; }
        public string empr_addr { get; set; }
        public string coner_tel { get; set; }
        public string coner_name { get; set; }
        public string coner_addr { get; set; }
        public string coner_rlts_code { get; set; }
        public string adm_way_name { get; set; }
        public string adm_way_code { get; set; }
        public string trt_type_name { get; set; }
        public string trt_type { get; set; }
        public string adm_caty { get; set; }
        public string adm_ward { get; set; }
        public string adm_date { get; set; }
        public string dscg_date { get; set; }
        public string dscg_caty { get; set; }
        public string refldept_caty_name { get; set; }
        public string dscg_ward { get; set; }
        public string ipt_days { get; set; }
        public string drug_dicm_flag { get; set; }
        public string dicm_drug_name { get; set; }
        public string die_autp_flag { get; set; }
        public string abo_code { get; set; }
        public string abo_name { get; set; }
        public string rh_code { get; set; }
        public string rh_name { get; set; }
        public string die_code { get; set; }
        public string deptdrt_name { get; set; }
        public string chfdr_Name { get; set; }
        public string atddr_name { get; set; }
        public string chfpdr_name { get; set; }
        public string ipt_dr_name { get; set; }
        public string resp_nurs_name { get; set; }
        public string train_dr_name { get; set; }
        public string intn_dr_name { get; set; }
        public string codr_name { get; set; }
        public string qltctrl_dr_name { get; set; }
        public string qltctrl_nurs_name { get; set; }
        public string medcas_qlt_name { get; set; }
        public string medcas_qlt_code { get; set; }
        public string medcas_qlt_date { get; set; }
        public string dscg_way_name { get; set; }
        public string dscg_way { get; set; }
        public string acp_medins_code { get; set; }
        public string acp_medins_name { get; set; }
        public string dscg_31days_rinp_flag { get; set; }
        public string dscg_31days_rinp_pup { get; set; }
        public string damg_intx_ext_rea { get; set; }
        public string damg_intx_ext_rea_disecode { get; set; }
        public string brn_damg_bfadm_coma_dura { get; set; }
        public string brn_damg_afadm_coma_dura { get; set; }
        public string vent_used_time { get; set; }
        public string cnfm_date { get; set; }
        public string patn_dise_diag_crsp { get; set; }
        public string patn_dise_diag_crsp_code { get; set; }
        public string ipt_patn_diag_inscp { get; set; }
        public string ipt_patn_diag_inscp_code { get; set; }
        public string dscg_trt_rslt { get; set; }
        public string dscg_trt_rslt_code { get; set; }
        public string medins_orgcode { get; set; }
        public string age { get; set; }
        public string aise { get; set; }
        public string pote_intn_dr_name { get; set; }
        public string hbsag { get; set; }
        public string hcv_ab { get; set; }
        public string hiv_ab { get; set; }
        public string resc_cnt { get; set; }
        public string resc_succ_cnt { get; set; }
        public string hosp_dise_fsttime { get; set; }
        public string hif_pay_way_name { get; set; }
        public string hif_pay_way_code { get; set; }
        public string med_fee_paymtd_name { get; set; }
        public string medfee_paymtd_code { get; set; }
        public string selfpay_amt { get; set; }
        public string medfee_sumamt { get; set; }
        public string ordn_med_servfee { get; set; }
        public string ordn_trt_oprt_fee { get; set; }
        public string nurs_fee { get; set; }
        public string com_med_serv_oth_fee { get; set; }
        public string palg_diag_fee { get; set; }
        public string lab_diag_fee { get; set; }
        public string rdhy_diag_fee { get; set; }
        public string clnc_dise_fee { get; set; }
        public string nsrgtrt_item_fee { get; set; }
        public string clnc_phys_trt_fee { get; set; }
        public string rgtrt_trt_fee { get; set; }
        public string anst_fee { get; set; }
        public string rgtrt_fee { get; set; }
        public string rhab_fee { get; set; }
        public string tcm_trt_fee { get; set; }
        public string wm_fee { get; set; }
        public string abtl_medn_fee { get; set; }
        public string tcmpat_fee { get; set; }
        public string tcmherb_fee { get; set; }
        public string blo_fee { get; set; }
        public string albu_fee { get; set; }
        public string glon_fee { get; set; }
        public string clotfac_fee { get; set; }
        public string cyki_fee { get; set; }
        public string exam_dspo_matl_fee { get; set; }
        public string trt_dspo_matl_fee { get; set; }
        public string oprn_dspo_matl_fee { get; set; }
        public string oth_fee { get; set; }
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class ReuqestApi4401_diseinfo_Vo
    {
        public string palg_no { get; set; }
        public string ipt_patn_disediag_type_code { get; set; }
        public string disediag_type { get; set; }
        public string maindiag_flag { get; set; }
        public string diag_code { get; set; }
        public string diag_name { get; set; }
        public string inhosp_diag_code { get; set; }
        public string inhosp_diag_name { get; set; }
        public string adm_dise_cond_name { get; set; }
        public string adm_dise_cond_code { get; set; }
        public string adm_cond { get; set; }
        public string adm_cond_code { get; set; }
        public string high_diag_evid { get; set; }
        public string bkup_deg { get; set; }
        public string bkup_deg_code { get; set; }
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class ReuqestApi4401_icuinfo_Vo
    {
        public string icu_codeid { get; set; }
        public string inpool_icu_time { get; set; }
        public string out_icu_time { get; set; }
        public string medins_orgcode { get; set; }
        public string nurscare_lv_code { get; set; }
        public string nurscare_lv_name { get; set; }
        public string nurscare_days { get; set; }
        public string back_icu { get; set; }
        public string vali_flag { get; set; }
    }
    [Serializable]
    public class ReuqestApi4401_oprninfo_Vo
    {
        public string oprn_oprt_date { get; set; }
        public string oprn_oprt_code { get; set; }
        public string oprn_oprt_name { get; set; }
        public string oprn_oprt_sn { get; set; }
        public string oprn_lv_code { get; set; }
        public string oprn_lv_name { get; set; }
        public string oper_name { get; set; }
        public string asit_1_name { get; set; }
        public string asit_name2 { get; set; }
        public string sinc_heal_lv { get; set; }
        public string sinc_heal_lv_code { get; set; }
        public string anst_mtd_name { get; set; }
        public string anst_mtd_code { get; set; }
        public string anst_dr_name { get; set; }
        public string vali_flag { get; set; }
        public string oprn_oper_part { get; set; }
        public string oprn_oper_part_code { get; set; }
        public string oprn_con_time { get; set; }
        public string anst_lv_name { get; set; }
        public string anst_lv_code { get; set; }
        public string oprn_patn_type { get; set; }
        public string oprn_patn_type_code { get; set; }
        public string main_oprn_flag { get; set; }
        public string anst_asa_lv_code { get; set; }
        public string anst_asa_lv_name { get; set; }
        public string anst_medn_code { get; set; }
        public string anst_medn_name { get; set; }
        public string anst_medn_dos { get; set; }
        public string unt { get; set; }
        public string anst_begntime { get; set; }
        public string anst_endtime { get; set; }
        public string anst_copn_code { get; set; }
        public string anst_copn_name { get; set; }
        public string anst_copn_dscr { get; set; }
        public string pacu_begntime { get; set; }
        public string pacu_endtime { get; set; }
        public string canc_oprn_flag { get; set; }
    }
    [Serializable]
    public class response3103
    {
        public int infcode { get; set; }
        public string err_msg { get; set; }
        public string signtype { get; set; }
        public string cainfo { get; set; }
        public string inf_refmsgid { get; set; }
        public string refmsg_time { get; set; }
        public string respond_time { get; set; }
        public string warn_msg { get; set; }
    }
}
