using System.Collections.Generic;

namespace jalmeDor.Ins.RENNERO.Gui
{
    // 工伤/商保医保交易的请求对象: 字段按控制类的写法列出, 报文由 BIZH_Base.toXML 生成(费用明细逐条输出为 feeinfo 节点).

    /// <summary>
    /// 门诊结算(试算)(bizh110105)
    /// </summary>
    public class BIZH110105_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh110105";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string bka014 { get; set; }
        public string bka015 { get; set; }
        public string bka893 { get; set; }
        public List<BIZH110105_feeinfo_vo> feeinfo { get; set; }
    }

    /// <summary>
    /// 门诊结算撤销(bizh110106)
    /// </summary>
    public class BIZH110106_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh110106";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string bka014 { get; set; }
        public string bka015 { get; set; }
    }

    /// <summary>
    /// 住院身份确认(bizh120001)
    /// </summary>
    public class BIZH120001_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120001";
        public string akb020 { get; set; }
        public string aab301 { get; set; }
        public string bka895 { get; set; }
        public string bka896 { get; set; }
        public string aka130 { get; set; }
        public string bka006 { get; set; }
        public string bka017 { get; set; }
        public string bka042 { get; set; }
        public string bka912 { get; set; }
        public string amc029 { get; set; }
        public string amc050 { get; set; }
    }

    /// <summary>
    /// 住院费用上传(bizh120002)
    /// </summary>
    public class BIZH120002_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120002";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public List<BIZH120002_feeinfo_vo> feeinfo { get; set; }
    }

    /// <summary>
    /// 住院预结算/结算(bizh120003)
    /// </summary>
    public class BIZH120003_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120003";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string bka438 { get; set; }
    }

    /// <summary>
    /// 住院费用撤销(bizh120004)
    /// </summary>
    public class BIZH120004_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120004";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
    }

    /// <summary>
    /// 住院登记(bizh120103)
    /// </summary>
    public class BIZH120103_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120103";
        public string akb020 { get; set; }
        public string aac001 { get; set; }
        public string aka130 { get; set; }
        public string bka006 { get; set; }
        public string bka014 { get; set; }
        public string bka015 { get; set; }
        public string bka017 { get; set; }
        public string bka019 { get; set; }
        public string bka020 { get; set; }
        public string bka021 { get; set; }
        public string bka022 { get; set; }
        public string bka023 { get; set; }
        public string bka024 { get; set; }
        public string bka025 { get; set; }
        public string bka026 { get; set; }
        public string bka043 { get; set; }
        public string bka503 { get; set; }
        public string aae009 { get; set; }
        public string aae010 { get; set; }
        public string aaz065 { get; set; }
        public string bkc500 { get; set; }
        public string ykc679 { get; set; }
        public string ykc680 { get; set; }
    }

    /// <summary>
    /// 住院登记修改(bizh120104)
    /// </summary>
    public class BIZH120104_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120104";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string bka019 { get; set; }
        public string bka020 { get; set; }
        public string bka021 { get; set; }
        public string bka022 { get; set; }
        public string bka023 { get; set; }
        public string bka025 { get; set; }
        public string bka503 { get; set; }
        public string ykc679 { get; set; }
        public string ykc680 { get; set; }
    }

    /// <summary>
    /// 出院登记(bizh120106)
    /// </summary>
    public class BIZH120106_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120106";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string bka046 { get; set; }
        public string bka047 { get; set; }
    }

    /// <summary>
    /// 住院信息查询(bizh120109)
    /// </summary>
    public class BIZH120109_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120109";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
    }

    /// <summary>
    /// 个人年度信息查询(bizh410004)
    /// </summary>
    public class BIZH410004_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh410004";
        public string akb020 { get; set; }
        public string aac001 { get; set; }
        public string aae001 { get; set; }
        public string aae140 { get; set; }
        public string baa027 { get; set; }
    }

    /// <summary>
    /// 个人就诊信息查询(bizh410005)
    /// </summary>
    public class BIZH410005_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh410005";
        public string akb020 { get; set; }
        public string aac001 { get; set; }
        public string aae030 { get; set; }
        public string aae031 { get; set; }
        public string aae140 { get; set; }
        public string bka977 { get; set; }
    }

    /// <summary>
    /// 费用明细(feeinfo 节点)
    /// </summary>
    public class BIZH110105_feeinfo_vo
    {
        public string ake005 { get; set; }
        public string ake006 { get; set; }
        public string bka051 { get; set; }
        public string bka052 { get; set; }
        public string bka053 { get; set; }
        public string bka054 { get; set; }
        public string bka055 { get; set; }
        public string bka056 { get; set; }
        public string bka057 { get; set; }
        public string bka058 { get; set; }
        public string aaz213 { get; set; }
        public string bka070 { get; set; }
        public string bka071 { get; set; }
        public string bka074 { get; set; }
        public string bka075 { get; set; }
        public string aka036 { get; set; }
    }

    /// <summary>
    /// 费用明细(feeinfo 节点)
    /// </summary>
    public class BIZH120002_feeinfo_vo
    {
        public string ake005 { get; set; }
        public string ake006 { get; set; }
        public string bka051 { get; set; }
        public string bka052 { get; set; }
        public string bka053 { get; set; }
        public string bka054 { get; set; }
        public string bka055 { get; set; }
        public string bka056 { get; set; }
        public string bka057 { get; set; }
        public string bka058 { get; set; }
        public string bka061 { get; set; }
        public string bka063 { get; set; }
        public string bka064 { get; set; }
        public string aaz213 { get; set; }
        public string aaz267 { get; set; }
        public string bka070 { get; set; }
        public string bka074 { get; set; }
        public string bka075 { get; set; }
    }
}
