using System.Xml.Serialization;



namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// Serializes with Input as its root element name, because XmlType names the root when no
    /// XmlRoot is given. The field list matches 0216 exactly; only TransNo differs, so a change to
    /// one usually belongs in the other.
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0214_vo : SYDBaseVo
    {
        /// <summary>
        /// Each public property becomes a child element named exactly like the property, so
        /// renaming one changes what the platform receives. Null properties are left out of the
        /// XML, while empty strings still produce an empty element.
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
        /// 医药机构结算ID
        /// </summary>
        public string yab600 { get; set; }

        /// <summary>
        /// 医院经办机构代码
        /// </summary>
        public string akb026 { get; set; }

        /// <summary>
        /// 医院编码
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
        /// 社会保障号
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
        public override string TransNo { get; set; } = "0214";
    }
    /// <summary>
    /// All values here are strings, so the separate date (yzz088) and time (yzz089) fields, the
    /// admission date and the bed date are sent as given. Formatting them is the caller's job.
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0215_vo : SYDBaseVo
    {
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
        /// 医疗机构经办机构代码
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
        /// 个人编号
        /// </summary>
        public string akf002 { get; set; }

        /// <summary>
        /// 申请结算日期
        /// </summary>
        public string yzz088 { get; set; }

        /// <summary>
        /// 申请结算时间
        /// </summary>
        public string yzz089 { get; set; }

        /// <summary>
        /// 出院情况代码
        /// </summary>
        public string ykc016 { get; set; }

        /// <summary>
        /// 就诊标识
        /// </summary>
        public string akc185 { get; set; }

        /// <summary>
        /// 出院诊断 ICD10 代码
        /// </summary>
        public string akc196 { get; set; }

        /// <summary>
        /// 医师姓名
        /// </summary>
        public string akc188 { get; set; }

        /// <summary>
        /// 医师资格证件号
        /// </summary>
        public string akc189 { get; set; }

        /// <summary>
        /// 科室代码
        /// </summary>
        public string akc056 { get; set; }

        /// <summary>
        /// 床位号
        /// </summary>
        public string ake021 { get; set; }

        /// <summary>
        /// 入院日期
        /// </summary>
        public string ykc195 { get; set; }

        /// <summary>
        /// 社区卫生服务机构编码
        /// </summary>
        public string ykc683 { get; set; }

        /// <summary>
        /// 床位分配日期
        /// </summary>
        public string ykc702 { get; set; }

        /// <summary>
        /// 就诊凭证类型
        /// </summary>
        public string akb063 { get; set; }

        /// <summary>
        /// 医院内部就诊号
        /// </summary>
        public string yzz020 { get; set; }

        /// <summary>
        /// 险种类型
        /// </summary>
        public string aae011 { get; set; }

        /// <summary>
        /// 就诊 ID
        /// </summary>
        public string ykc018 { get; set; }

        /// <summary>
        /// TransNo is marked XmlIgnore, so the transaction code never appears in the XML body.
        /// Callers read it from the property instead.
        /// </summary>
        public override string ToXml()
        {
            return XmlHelper.XmlSerialize(this);
        }

        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0215";
    }
    /// <summary>
    /// The same fields as 0214 in the same order. Keep the two lists in step, because only TransNo
    /// tells the requests apart.
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0216_vo : SYDBaseVo
    {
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
        /// 医药机构结算ID
        /// </summary>
        public string yab600 { get; set; }

        /// <summary>
        /// 医院经办机构代码
        /// </summary>
        public string akb026 { get; set; }

        /// <summary>
        /// 医院编码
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
        /// 社会保障号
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
        public override string TransNo { get; set; } = "0216";
    }
}
