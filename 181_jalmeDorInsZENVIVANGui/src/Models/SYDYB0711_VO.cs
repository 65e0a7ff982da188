using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0711 交易名称：账单明细分类删除查询交易
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0711_vo : SYDBaseVo
    {
        /// <summary>
        /// The smallest of the 07xx queries: no patient or ward filter, only medical category, unit
        /// and startrow. Null fields are omitted from the XML.
        /// </summary>
        public override string ToXml()
        {
            return XmlHelper.XmlSerialize(this);
        }

        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        public string transid { get; set; }

        /// <summary>
        /// 医疗类别
        /// </summary>
        public string aab299 { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string aab301 { get; set; }

        /// <summary>
        /// 起始行
        /// </summary>
        public string startrow { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0711";
    }
}
