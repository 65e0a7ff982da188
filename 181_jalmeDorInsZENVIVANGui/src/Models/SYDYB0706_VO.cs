using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0706 交易名称：账单明细分类上传查询交易
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0706_vo : SYDBaseVo
    {
        /// <summary>
        /// The same fields as 0705 apart from TransNo. Keep the two in step when adding fields.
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
        /// 社会保障号码
        /// </summary>
        public string aac002 { get; set; }
        /// <summary>
        /// 人员性质
        /// </summary>
        public string aac043 { get; set; }// new_add
        /// <summary>
        /// aac044 has no description. It serializes under this name and is dropped when null.
        /// </summary>
        public string aac044 { get; set; }

        /// <summary>
        /// startrow sets the first record returned, as in the other paged queries.
        /// </summary>
        public string startrow { get; set; }

        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0706";
    }
}
