// 国家医保药店进销存接口 35xx 入参/出参 (clsCtl_YBMedStoreDataUpdate 所用): 交易编号 info, 明细节点名与字段名按其调用写出.
using System.Collections.Generic;

namespace jalmeDor.Ins.ExamineAndRemind.ValueObject.APISetRemind
{
    /// <summary>
    /// 3501 交易入参: invinfo 节点
    /// </summary>
    public class API3501_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3501";
        public RequestApi3501_data_Vo invinfo { get; set; }
    }

    /// <summary>
    /// 3501 交易入参明细
    /// </summary>
    public class RequestApi3501_data_Vo
    {
        public string prod_stoin_id { get; set; }
        public string prod_type { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string ord_no { get; set; }
        public string fixmedins_bchno { get; set; }
        public string invdate { get; set; }
        public string inv_cnt { get; set; }
        public string pric { get; set; }
        public string manu_lotnum { get; set; }
        public string batch_number { get; set; }
        public string manu_date { get; set; }
        public string expy_end { get; set; }
        public string spler_code { get; set; }
        public string spler_name { get; set; }
        public string storageroomname { get; set; }
        public string stockstatus { get; set; }
        public string memo { get; set; }
        public string med_list_codg { get; set; }
    }

    /// <summary>
    /// 3502 交易入参: invinfo 节点
    /// </summary>
    public class API3502_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3502";
        public RequestApi3502_data_Vo invinfo { get; set; }
    }

    /// <summary>
    /// 3502 交易入参明细
    /// </summary>
    public class RequestApi3502_data_Vo
    {
        public string inv_chg_type { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string fixmedins_bchno { get; set; }
        public string pric { get; set; }
        public string cnt { get; set; }
        public string inv_chg_time { get; set; }
        public string inv_chg_opter_name { get; set; }
        public string prod_stoin_id { get; set; }
        public string memo { get; set; }
        public string med_list_codg { get; set; }
        public string trdn_flag { get; set; }
        public string inv_cnt { get; set; }
    }

    /// <summary>
    /// 3503 交易入参: purcinfo 节点
    /// </summary>
    public class APi3503_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3503";
        public RequestApi3503_data_Vo purcinfo { get; set; }
    }

    /// <summary>
    /// 3503 交易入参明细
    /// </summary>
    public class RequestApi3503_data_Vo
    {
        public string prod_stoin_id { get; set; }
        public string prod_type { get; set; }
        public string ord_no { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string fixmedins_bchno { get; set; }
        public string dynt_no { get; set; }
        public string manu_lotnum { get; set; }
        public string aprvno { get; set; }
        public string barcode { get; set; }
        public string manu_date { get; set; }
        public string expy_end { get; set; }
        public string finl_trns_pric { get; set; }
        public string purc_retn_cnt { get; set; }
        public string purc_invo_no_one { get; set; }
        public string invoiceseqno_one { get; set; }
        public string purc_invo_no_two { get; set; }
        public string invoiceseqno_two { get; set; }
        public string purc_retn_stoin_time { get; set; }
        public string purc_retn_opter_name { get; set; }
        public string prod_geay_flag { get; set; }
        public string inspperson { get; set; }
        public string inspdate { get; set; }
        public string spler_code { get; set; }
        public string spler_name { get; set; }
        public string spler_pmtno { get; set; }
        public string manufacturer { get; set; }
        public string memo { get; set; }
        public string med_list_codg { get; set; }
        public string prodentp_name { get; set; }
        public string purc_invo_codg { get; set; }
        public string purc_invo_no { get; set; }
        public string rx_flag { get; set; }
    }

    /// <summary>
    /// 3504 交易入参: purcinfo 节点
    /// </summary>
    public class API3504_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3504";
        public RequestApi3504_data_Vo purcinfo { get; set; }
    }

    /// <summary>
    /// 3504 交易入参明细
    /// </summary>
    public class RequestApi3504_data_Vo
    {
        public string prod_retn_id { get; set; }
        public string prod_stoin_id { get; set; }
        public string prod_type { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string ord_no { get; set; }
        public string fixmedins_bchno { get; set; }
        public string manu_date { get; set; }
        public string expy_end { get; set; }
        public string finl_trns_pric { get; set; }
        public string purc_retn_cnt { get; set; }
        public string purc_invo_codg { get; set; }
        public string purc_invo_no { get; set; }
        public string purc_retn_stoin_time { get; set; }
        public string purc_retn_opter_name { get; set; }
        public string manu_lotnum { get; set; }
        public string aprvno { get; set; }
        public string barcode { get; set; }
        public string spler_code { get; set; }
        public string spler_name { get; set; }
        public string spler_pmtno { get; set; }
        public string manufacturer { get; set; }
        public string sup_address { get; set; }
        public string checkperson { get; set; }
        public string checkdate { get; set; }
        public string memo { get; set; }
        public string medins_prod_purc_no { get; set; }
        public string med_list_codg { get; set; }
        public string rx_flag { get; set; }
    }

    /// <summary>
    /// 3505 交易入参: selinfo 节点
    /// </summary>
    public class API3505_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3505";
        public RequestApi3505_data_Vo selinfo { get; set; }
    }

    /// <summary>
    /// 3505 交易入参明细
    /// </summary>
    public class RequestApi3505_data_Vo
    {
        public string prod_sal_id { get; set; }
        public string prod_stoin_id { get; set; }
        public string prod_type { get; set; }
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
        public string trdn_flag { get; set; }
        public string finl_trns_pric { get; set; }
        public string rxno { get; set; }
        public string rx_circ_flag { get; set; }
        public string rtal_docno { get; set; }
        public string stoout_no { get; set; }
        public string bchno { get; set; }
        public string drug_trac_codg { get; set; }
        public string barcode { get; set; }
        public string shelf_posi { get; set; }
        public string sel_retn_cnt { get; set; }
        public string sel_retn_time { get; set; }
        public string sel_retn_opter_name { get; set; }
        public string memo { get; set; }
        public string rx_flag { get; set; }
        public string med_list_codg { get; set; }
    }

    /// <summary>
    /// 3506 交易入参: selinfo 节点
    /// </summary>
    public class API3506_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3506";
        public List<RequestApi3506_data_Vo> selinfo { get; set; }
    }

    /// <summary>
    /// 3506 交易入参明细
    /// </summary>
    public class RequestApi3506_data_Vo
    {
        public string prod_retn_id { get; set; }
        public string prod_stoin_id { get; set; }
        public string prod_type { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string fixmedins_bchno { get; set; }
        public string mdtrt_sn { get; set; }
        public string setl_id { get; set; }
        public string psn_no { get; set; }
        public string psn_cert_type { get; set; }
        public string certno { get; set; }
        public string psn_name { get; set; }
        public string manu_lotnum { get; set; }
        public string manu_date { get; set; }
        public string expy_end { get; set; }
        public string trdn_flag { get; set; }
        public string finl_trns_pric { get; set; }
        public string sel_retn_cnt { get; set; }
        public string sel_retn_time { get; set; }
        public string sel_retn_opter_name { get; set; }
        public string memo { get; set; }
        public string medins_prod_sel_no { get; set; }
        public string rx_flag { get; set; }
        public string med_list_codg { get; set; }
    }

    /// <summary>
    /// 3507 交易入参: data 节点
    /// </summary>
    public class API3507_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3507";
        public List<RequestApi3507_data_Vo> data { get; set; }
    }

    /// <summary>
    /// 3507 交易入参明细
    /// </summary>
    public class RequestApi3507_data_Vo
    {
        public string fixmedins_bchno { get; set; }
        public string inv_data_type { get; set; }
    }

    /// <summary>
    /// 3568 交易入参: invinfo 节点
    /// </summary>
    public class API3568_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3568";
        public RequestApi3568_data_Vo invinfo { get; set; }
    }

    /// <summary>
    /// 3568 交易入参明细
    /// </summary>
    public class RequestApi3568_data_Vo
    {
        public string prod_type { get; set; }
        public string fixmedins_code_std { get; set; }
        public string prod_stoin_id { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string ord_no { get; set; }
        public string fixmedins_bchno { get; set; }
        public string inv_cnt { get; set; }
        public string pric { get; set; }
        public string stockstatus { get; set; }
        public string indate { get; set; }
        public string indaynum { get; set; }
        public string expy_end { get; set; }
        public string manu_date { get; set; }
        public string manu_lotnum { get; set; }
        public string barcode { get; set; }
        public string spler_code { get; set; }
        public string spler_name { get; set; }
        public string storageroomname { get; set; }
        public string memo { get; set; }
        public string med_list_codg { get; set; }
        public string vali_flag { get; set; }
    }

    /// <summary>
    /// 3569 交易入参: entpbaseinfo 节点
    /// </summary>
    public class API3569_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3569";
        public RequestApi3569_data_Vo entpbaseinfo { get; set; }
    }

    /// <summary>
    /// 3569 交易入参明细
    /// </summary>
    public class RequestApi3569_data_Vo
    {
        public string fixmedins_hilist_id { get; set; }
        public string entp_code { get; set; }
        public string entp_name { get; set; }
        public string entp_type { get; set; }
        public string busilicperson { get; set; }
        public string manager { get; set; }
        public string telephone { get; set; }
        public string regaddress { get; set; }
        public string address { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string forg_flag { get; set; }
        public string city_flag { get; set; }
        public string openingbank { get; set; }
        public string accountnumber { get; set; }
        public string taxcode { get; set; }
        public string isreceipttype { get; set; }
        public string uscc { get; set; }
        public string busilicissue { get; set; }
        public string busilicexp { get; set; }
        public string busilicissuedate { get; set; }
        public string busiliccheckdate { get; set; }
        public string businessscope { get; set; }
        public string qaexpdate { get; set; }
        public string qcmanager { get; set; }
        public string licence { get; set; }
        public string licenceexp { get; set; }
        public string licenceissue { get; set; }
        public string licencescope { get; set; }
        public string licenceissuedate { get; set; }
    }

    /// <summary>
    /// 3570 交易入参: recipinfo 节点
    /// </summary>
    public class API3570_vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3570";
        public RequestApi3570_data_Vo recipinfo { get; set; }
    }

    /// <summary>
    /// 3570 交易入参明细
    /// </summary>
    public class RequestApi3570_data_Vo
    {
        public string prod_receive_id { get; set; }
        public string prod_stoin_id { get; set; }
        public string prod_type { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string receivedeptcode { get; set; }
        public string receivedeptname { get; set; }
        public string receiveusername { get; set; }
        public string receivetime { get; set; }
        public string receiveno { get; set; }
        public string med_list_codg { get; set; }
    }
}
