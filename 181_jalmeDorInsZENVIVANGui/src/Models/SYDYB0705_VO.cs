using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// The query narrows by ward (ykc700) and social security number (aac002). startrow sets the
    /// first record returned.
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0705_vo : SYDBaseVo
    {
        /// <summary>
        /// Null properties are left out of the output.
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
        /// 医疗经办机构代码
        /// </summary>
        public string akb026 { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string aab301 { get; set; }
        /// <summary>
        /// 病区编码
        /// </summary>
        public string ykc700 { get; set; }
        /// <summary>
        /// 社会保障号
        /// </summary>
        public string aac002 { get; set; }
        /// <summary>
        /// 人员性质
        /// </summary>
        public string aac043 { get; set; }// new_add
        /// <summary>
        /// aac044 has no description here. It still serializes as an aac044 element and is omitted
        /// when null.
        /// </summary>
        public string aac044 { get; set; }

        /// <summary>
        /// 标识起始记录数
        /// </summary>
        public string startrow { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0705";
    }
}
