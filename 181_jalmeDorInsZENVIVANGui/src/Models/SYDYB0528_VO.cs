using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// Paged ledger query. startrow gives the first record to return, so a caller reads further
    /// results by sending the request again with a later start. Dates and times travel as separate
    /// strings.
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0528_vo : SYDBaseVo
    {
        /// <summary>
        /// Null properties are omitted from the XML, so an unset startrow is absent rather than
        /// zero.
        /// </summary>
        public override string ToXml()
        {
            return XmlHelper.XmlSerialize(this);
        }

        /// <summary>
        /// 签名信息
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
        /// 医疗经办机构代码
        /// </summary>
        public string akb026 { get; set; }

        /// <summary>
        /// 医疗机构编码
        /// </summary>
        public string akb021 { get; set; }

        /// <summary>
        /// 申请结算日期
        /// </summary>
        public string yzz060 { get; set; }

        /// <summary>
        /// 申请结算时间
        /// </summary>
        public string yzz061 { get; set; }

        /// <summary>
        /// 标识起始记录数
        /// </summary>
        public string startrow { get; set; }

        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0528";




    }

}
