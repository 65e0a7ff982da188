using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0304  交易名称：住院费用结算明细修改
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0304_vo : SYDBaseVo
    {
        /// <summary>
        /// Same leading fields as 0303. Everything is a string, and a property left null produces
        /// no element, so an empty akc194 note must be set to "" to be sent at all.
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
        /// 险种类型
        /// </summary>
        public string aae011 { get; set; }

        /// <summary>
        /// 个人编号
        /// </summary>
        public string aae036 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string akc194 { get; set; }

        /// <summary>
        /// yzz021 and aae013 carry no description. They still serialize as elements with these
        /// exact names and are dropped when null.
        /// </summary>
        public string yzz021 { get; set; }

        public string aae013 { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0304";
    }
}
