using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 结算凭证号查询
    /// 交易编号：1904
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB1904_vo : SYDBaseVo
    {
        /// <summary>
        /// aaz500 is optional per its note, so leaving it null drops the element entirely. The
        /// patient is identified by aac002 and aac003. aaz501 is an outside agency code.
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
        /// 结算凭证号 aaa238 非必传
        /// </summary>
        public string aaz500 { get; set; }

        /// <summary>
        /// 外部经办机构代码
        /// </summary>
        public string aaz501 { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string aac003 { get; set; }

        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "1904";

    }
}
