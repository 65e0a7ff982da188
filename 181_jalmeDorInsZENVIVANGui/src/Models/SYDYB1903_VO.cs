using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：1903  交易名称：医院结算方式查询
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB1903_vo : SYDBaseVo
    {
        /// <summary>
        /// Besides patient and institution fields, this record carries inpatient and outpatient
        /// numbers (aaz507, aaa254) and charge-item identifiers (aaa311 to aaa314). All are
        /// strings, and unset ones are omitted from the XML.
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
        /// 医药机构结算 ID
        /// </summary>
        public string yab600 { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string aab301 { get; set; }

        /// <summary>
        /// 医药机构编码
        /// </summary>
        public string yab060 { get; set; }

        /// <summary>
        /// 社会保障号码
        /// </summary>
        public string aac002 { get; set; }

        /// <summary>
        ///医院住院号
        /// </summary>
        public string aaz507 { get; set; }

        /// <summary>
        /// 医院门诊号
        /// </summary>
        public string aaa254 { get; set; }

        /// <summary>
        /// 外部经办机构代码
        /// </summary>
        public string aaz501 { get; set; }

        /// <summary>
        /// 医院目录
        /// </summary>
        public string aaa311 { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string aaa312 { get; set; }

        /// <summary>
        /// 外部收费项目编码
        /// </summary>
        public string aaa313 { get; set; }

        /// <summary>
        /// 外部收费项目名
        /// </summary>
        public string aaa314 { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "1903";
    }
}
