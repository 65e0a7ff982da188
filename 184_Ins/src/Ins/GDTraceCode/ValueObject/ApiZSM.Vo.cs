using System.Collections.Generic;

namespace jalmeDor.Ins.GDTraceCode.ValueObject
{
    /// <summary>
    /// 追溯码明细(drugtracinfo)
    /// </summary>
    public class DrugTracInfo_Vo
    {
        public string drug_trac_codg { get; set; }
    }

    /// <summary>
    /// 3505 商品销售 / 3506 商品销售退货 入参: 放在 selinfo
    /// </summary>
    public class RequestApi3505_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "3505";
        public string insuplc_admdvs { get; set; }
        public RequestApi3505_selinfo_Vo selinfo { get; set; }
    }

    /// <summary>
    /// 3505/3506 销售(退货)明细
    /// </summary>
    public class RequestApi3505_selinfo_Vo
    {
        public string med_list_codg { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string fixmedins_bchno { get; set; }
        public string psn_name { get; set; }
        public string rtal_docno { get; set; }
        public string sel_retn_cnt { get; set; }
        public string sel_retn_time { get; set; }
        public string sel_retn_opter_name { get; set; }
        public string trdn_flag { get; set; }
        public string memo { get; set; }
        public List<DrugTracInfo_Vo> drugtracinfo { get; set; }
    }

    /// <summary>
    /// 3501 商品盘存 / 3502 商品库存变更 入参: 放在 invinfo
    /// </summary>
    public class RequestApi3502_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "3502";
        public string insuplc_admdvs { get; set; }
        public RequestApi3502_invinfo_Vo invinfo { get; set; }
    }

    /// <summary>
    /// 3501/3502 库存(变更)明细: inv_chg_type 即出入库类型(101 调拨入库 ... 108 初始化入库)
    /// </summary>
    public class RequestApi3502_invinfo_Vo
    {
        public string med_list_codg { get; set; }
        public string inv_chg_type { get; set; }
        public string fixmedins_hilist_id { get; set; }
        public string fixmedins_hilist_name { get; set; }
        public string fixmedins_bchno { get; set; }
        public string cnt { get; set; }
        public string inv_chg_time { get; set; }
        public string inv_chg_opter_name { get; set; }
        public string memo { get; set; }
        public List<DrugTracInfo_Vo> drugtracinfo { get; set; }
    }

    /// <summary>
    /// 35xx 上传出参(只看 infcode/err_msg)
    /// </summary>
    public class ResponseApiZSMUpload_Vo : IYBApiDataResponse
    {
        public string retRslt { get; set; }
        public string msgRslt { get; set; }
    }

    /// <summary>
    /// 3513 药品信息下载 入参: 交易号以 ZSM_ 开头, 走下载通道(ExcuteDownLoad)
    /// </summary>
    public class RequestApi3513_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "ZSM_3513";
        public string insuplc_admdvs { get; set; }
        public RequestApi3513_data_Vo data { get; set; }
    }

    /// <summary>
    /// 3513 下载条件
    /// </summary>
    public class RequestApi3513_data_Vo
    {
        public string begntime { get; set; }
        public string endtime { get; set; }
    }
}
