using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0302  交易名称：住院费用明细撤销上传
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0302_vo : SYDBaseVo
    {
        /// <summary>
        /// Sends both transid and otransid, and ykc610 picks out the fee line to cancel within the
        /// visit. Unset fields are null and are simply absent from the XML, not sent empty.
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
        /// 交易流水号
        /// </summary>
        public string otransid { get; set; }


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
        /// 病区编号
        /// </summary>
        public string ykc700 { get; set; }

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
        /// 民族
        /// </summary>
        public string aac044 { get; set; }
        /// <summary>
        /// 自定义项目流水号
        /// </summary>
        public string ykc610 { get; set; }
        /// <summary>
        /// 保险类型
        /// </summary>
        public string aae011 { get; set; }

        /// <summary>
        /// 个人编号
        /// </summary>
        public string aae036 { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0302";
    }
}
