using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// Matches 0304 up to akc264. 0304 adds insurance type, personal number and three more fields,
    /// so edit the shared part of both together.
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0303_vo : SYDBaseVo
    {
        /// <summary>
        /// Null properties are omitted from the output. ykc675 must be set, or the request reaches
        /// the platform without a line identifier.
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
        public string ykc675 { get; set; }

        /// <summary>
        /// 医保目录费项等级
        /// </summary>
        public string akc264 { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0303";
    }
}
