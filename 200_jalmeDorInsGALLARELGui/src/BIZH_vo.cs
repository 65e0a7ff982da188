namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保预结算
    /// </summary>
    public class BIZH120003_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120003";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string bka438 { get; set; }
    }

    /// <summary>
    /// 业务信息查询
    /// </summary>
    public class BIZH120102_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120102";
        public string bka895 { get; set; }
        public string bka896 { get; set; }
        public string akb020 { get; set; }
        public string aka130 { get; set; }
        public string bka891 { get; set; }
        public string aae030 { get; set; }
        public string aae031 { get; set; }
    }

    /// <summary>
    /// 医保结算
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
    /// 撤销医保结算（功能号由调用方给出）
    /// </summary>
    public class BIZH120109_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120109";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
    }

    /// <summary>
    /// 费用清单查询
    /// </summary>
    public class BIZH120113_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh120113";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string Operate { get; set; }
        public string Secfalg { get; set; }
        public string aac002 { get; set; }
    }

    /// <summary>
    /// 医疗费用业务疑点
    /// </summary>
    public class BIZH200201_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh200201";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
    }

    /// <summary>
    /// 业务数据查询
    /// </summary>
    public class BIZH200202_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh200202";
        public string akb020 { get; set; }
        public string aae030 { get; set; }
        public string aae031 { get; set; }
        public string aae140 { get; set; }
        public string aka130 { get; set; }
    }

    /// <summary>
    /// 医疗费用申诉反馈
    /// </summary>
    public class BIZH200203_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh200203";
        public string akb020 { get; set; }
        public string aaz218 { get; set; }
        public string aaa027 { get; set; }
        public string bpd402 { get; set; }
        public string ape145 { get; set; }
        public string ake001 { get; set; }
        public string ake002 { get; set; }
        public string ake005 { get; set; }
        public string ake006 { get; set; }
        public string ape138 { get; set; }
    }

    /// <summary>
    /// 累计信息查询
    /// </summary>
    public class BIZH410004_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh410004";
        public string akb020 { get; set; }
        public string aac001 { get; set; }
        public string baa027 { get; set; }
        public string aae001 { get; set; }
        public string aae140 { get; set; }
    }

    /// <summary>
    /// 基金状态查询
    /// </summary>
    public class BIZH410005_vo : BIZH_Base
    {
        public override string function_id { get; set; } = "bizh410005";
        public string akb020 { get; set; }
        public string aac001 { get; set; }
        public string bka977 { get; set; }
        public string aae030 { get; set; }
        public string aae031 { get; set; }
        public string aae140 { get; set; }
    }
}
