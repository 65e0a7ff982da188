// 济南医保模块在界面与中间层间传递的对象: 参保人/结算数据 (UserSettlementData) 与编码对照项 (YBMatchItemInfo),
// 由 Ins.SDJNYB.Gui 的 clsDcl_Common 交给 Ins.SDJNYB.Svc 保存.
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// 济南医保读卡/登记后参保人的信息与本次结算数据 (各窗体的 UserData): 读卡出参的同名字段由控制器写入,
    /// 结算、打印、费用上传时读出.
    /// </summary>
    [Serializable]
    public class UserSettlementData
    {
        /// <summary>已医保结算</summary>
        public bool YBChargeFlag { get; set; } = false;
        /// <summary>无卡(电子凭证/身份证)办理</summary>
        public bool IsNoCard { get; set; } = false;
        /// <summary>处方总金额</summary>
        public decimal RecipeTotalMny { get; set; }
        public string BLH { get; set; }
        public string CardNo { get; set; }
        public string RecipeID { get; set; }
        public string bcrylb { get; set; }
        public string cbdsbh { get; set; }
        public string cbjgmc { get; set; }
        public string csrq { get; set; }
        public string dwmc { get; set; }
        public string dwxzmc { get; set; }
        public string ectoken { get; set; }
        public string gjzhye { get; set; }
        public string grbh { get; set; }
        public string gsjcxx { get; set; }
        public string jzrylb { get; set; }
        public string kh { get; set; }
        public string kyhzh { get; set; }
        public string med_type { get; set; }
        public string mzdbbz { get; set; }
        public string mzdbjbs { get; set; }
        public string mzddbz { get; set; }
        public string mzddsm { get; set; }
        public string p_jshid { get; set; }
        public string pkrkbz { get; set; }
        public string rqlb { get; set; }
        public string sbjgbh { get; set; }
        public string sbkydbz { get; set; }
        public string sbm { get; set; }
        public string sfzhm { get; set; }
        public string xb { get; set; }
        public string xm { get; set; }
        public string xzbz { get; set; }
        public string xzqh { get; set; }
        public string ydbz { get; set; }
        public string yfdxbz { get; set; }
        public string yfdxlb { get; set; }
        public string ylrylb { get; set; }
        public string ylrylbcode { get; set; }
        public string zccyrq { get; set; }
        public string zcyymc { get; set; }
        public string zfbz { get; set; }
        public string zfsm { get; set; }
        public string zhye { get; set; }
        public string zhzybz { get; set; }
        public string zhzysm { get; set; }
        public string zylsh { get; set; }
    }

    /// <summary>
    /// 院内编码与医保编码的对照项 (ICDMatchedManage 按 code/name/ybcode/ybname/sybcode/sybname 填写).
    /// </summary>
    [Serializable]
    public class YBMatchItemInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string YBCode { get; set; }
        public string YBName { get; set; }
        public string SYBCode { get; set; }
        public string SYBName { get; set; }
    }
}
