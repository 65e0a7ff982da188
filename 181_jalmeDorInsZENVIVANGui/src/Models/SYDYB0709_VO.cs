using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号0709
    /// 交易名称:账单明细分类上传修改查询
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0709_vo : SYDBaseVo
    {
        /// <summary>
        /// Unlike the other 07xx records, this one also sends the hjalriria code (akb021) and the
        /// visit fields akc194 and yzz021. startrow sets the first record returned. Null properties
        /// are omitted.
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
        /// 人员性质
        /// </summary>
        public string aac043 { get; set; }// new_add

        /// <summary>
        ///民族
        /// </summary>
        public string aac044 { get; set; }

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
        /// 医疗机构编码
        /// </summary>
        public string akb021 { get; set; }

        /// <summary>
        /// 就诊标识
        /// </summary>
        public string akc194 { get; set; }

        /// <summary>
        /// 医院内部就诊号
        /// </summary>
        public string yzz021 { get; set; }

        /// <summary>
        /// 起始行
        /// </summary>
        public string startrow { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0709";
    }
}
