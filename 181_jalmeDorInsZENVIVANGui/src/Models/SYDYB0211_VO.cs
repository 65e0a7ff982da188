using System.Xml.Serialization;

namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0211  交易名称：参保人员身份信息查询(字段为控制器所设)
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0211_vo : SYDBaseVo
    {
        public override string ToXml()
        {
            return XmlHelper.XmlSerialize(this);
        }

        public string sign { get; set; }
        public string transid { get; set; }
        public string aab299 { get; set; }
        public string yab600 { get; set; }
        public string akb026 { get; set; }
        public string aab301 { get; set; }
        public string yab060 { get; set; }
        public string aac002 { get; set; }
        public string aac043 { get; set; }
        public string aac044 { get; set; }
        public string ake007 { get; set; }

        [XmlIgnore]
        public override string TransNo { get; set; } = "0211";
    }

    /// <summary>
    /// 交易编号：0212  交易名称：入院登记(字段为控制器所设)
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0212_vo : SYDBaseVo
    {
        public override string ToXml()
        {
            return XmlHelper.XmlSerialize(this);
        }

        public string sign { get; set; }
        public string transid { get; set; }
        public string aab299 { get; set; }
        public string yab600 { get; set; }
        public string akb026 { get; set; }
        public string akb021 { get; set; }
        public string aab301 { get; set; }
        public string yab060 { get; set; }
        public string aac002 { get; set; }
        public string aac043 { get; set; }
        public string aac044 { get; set; }
        public string aka130 { get; set; }
        public string ykc009 { get; set; }
        public string akc190 { get; set; }
        public string akf001 { get; set; }
        public string yzz018 { get; set; }
        public string yzz019 { get; set; }
        public string ykc012 { get; set; }
        public string akc050 { get; set; }
        public string ykc679 { get; set; }
        public string ykc680 { get; set; }
        public string akc193 { get; set; }
        public string ykc601 { get; set; }
        public string ykc602 { get; set; }
        public string akc056 { get; set; }
        public string ake022 { get; set; }
        public string ykc701 { get; set; }
        public string aae011 { get; set; }
        public string aae036 { get; set; }
        public string aae004 { get; set; }
        public string aae005 { get; set; }
        public string aae013 { get; set; }

        [XmlIgnore]
        public override string TransNo { get; set; } = "0212";
    }

    /// <summary>
    /// 交易编号：0213  交易名称：入院登记信息修改(字段为控制器所设)
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0213_vo : SYDBaseVo
    {
        public override string ToXml()
        {
            return XmlHelper.XmlSerialize(this);
        }

        public string sign { get; set; }
        public string transid { get; set; }
        public string aab299 { get; set; }
        public string yab600 { get; set; }
        public string akb026 { get; set; }
        public string akb021 { get; set; }
        public string aab301 { get; set; }
        public string ykc700 { get; set; }
        public string yab060 { get; set; }
        public string aac002 { get; set; }
        public string aac043 { get; set; }
        public string aac044 { get; set; }
        public string aka130 { get; set; }
        public string akc190 { get; set; }
        public string akf001 { get; set; }
        public string yzz018 { get; set; }
        public string yzz019 { get; set; }
        public string ykc012 { get; set; }
        public string akc050 { get; set; }
        public string ykc679 { get; set; }
        public string ykc680 { get; set; }
        public string akc193 { get; set; }
        public string ykc601 { get; set; }
        public string ykc602 { get; set; }
        public string akc056 { get; set; }
        public string ake022 { get; set; }
        public string ykc701 { get; set; }
        public string aae011 { get; set; }
        public string aae036 { get; set; }
        public string aae004 { get; set; }
        public string aae005 { get; set; }
        public string aae013 { get; set; }

        [XmlIgnore]
        public override string TransNo { get; set; } = "0213";
    }

}
