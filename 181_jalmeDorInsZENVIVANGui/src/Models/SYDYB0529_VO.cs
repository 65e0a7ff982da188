using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0529 交易名称：住院费用明细账本查询
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0529_vo : SYDBaseVo
    {
        /// <summary>
        /// startrow gives the first record for this call, and the caller advances it to read
        /// further results. This query picks the patient by aac002 and ykc618 together with the
        /// settlement date yzz060 and time yzz061.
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
        /// 交易流水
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
        /// 医疗机构编号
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
        /// 社会保障号码
        /// </summary>
        public string aac002 { get; set; }

        /// <summary>
        /// 人员性质
        /// </summary>
        public string aac043 { get; set; }// new_add

        /// <summary>
        /// 姓名
        /// </summary>
        public string aac044 { get; set; }

        /// <summary>
        /// 病区编号
        /// </summary>
        public string ykc618 { get; set; }

        /// <summary>
        /// 标识起始记录数
        /// </summary>
        public string startrow { get; set; }


        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0529";
    }
}
