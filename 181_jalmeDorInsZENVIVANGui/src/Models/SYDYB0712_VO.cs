using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0712
    /// 交易名称：账单明细分类账本查询交易
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0712_vo : SYDBaseVo
    {
        /// <summary>
        /// Filters by unit and patient (aac002, aac043, aac044) with startrow for the first record.
        /// No settlement ID or agency code is sent here.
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
        /// 起始行
        /// </summary>
        public string startrow { get; set; }

        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0712";
    }
}
