using System.Collections.Generic;


using System.Xml.Serialization;


namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 交易编号：0301  交易名称：住院费用明细上传
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0301_vo : SYDBaseVo
    {

        /// <summary>
        /// detail serializes as one detail element holding a row element per item, because the item
        /// type is named row. A null list drops detail entirely. An empty list writes an empty
        /// detail element.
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
        /// 参保人员信息
        /// </summary>
        public List<SYDYB0301_detail_vo> detail { get; set; }

        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0301";
    }

    /// <summary>
    /// Named row so each fee line appears as row inside detail. Quantity (ake006), unit price
    /// (akc226) and ratio (akc225) are strings, so the text is sent as given. Number formatting and
    /// rounding belong to whoever fills them.
    /// </summary>
    [XmlType(TypeName = "row")]
    public class SYDYB0301_detail_vo
    {
        /// <summary>
        /// 医院内部费项代码
        /// </summary>
        public string akc220 { get; set; }

        /// <summary>
        /// 自定义项目序号
        /// </summary>
        public string ykc610 { get; set; }

        /// <summary>
        /// 医院项目名称
        /// </summary>
        public string yka111 { get; set; }

        /// <summary>
        /// 医院项目规格
        /// </summary>
        public string yka112 { get; set; }

        /// <summary>
        /// 剂型
        /// </summary>
        public string ake001 { get; set; }

        /// <summary>
        /// 厂家
        /// </summary>
        public string ake002 { get; set; }

        /// <summary>
        /// 包装材料
        /// </summary>
        public string ake114 { get; set; }

        /// <summary>
        /// 批准文号
        /// </summary>
        public string aka185 { get; set; }

        /// <summary>
        /// 商品批次
        /// </summary>
        public string yke230 { get; set; }

        /// <summary>
        /// 医院机构批次
        /// </summary>
        public string yke231 { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string ake005 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public string ake006 { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public string akc226 { get; set; }

        /// <summary>
        /// 自付比例系数
        /// </summary>
        public string akc225 { get; set; }

        /// <summary>
        /// 医保目录费项等级
        /// </summary>
        public string akc264 { get; set; }

        /// <summary>
        /// 诊疗项目内部编码
        /// </summary>
        public string ykc611 { get; set; }

        /// <summary>
        /// 医院目录编码
        /// </summary>
        public string ykc615 { get; set; }

        /// <summary>
        /// 医保目录 GB 编码
        /// </summary>
        public string aka074 { get; set; }

        /// <summary>
        /// 医保目录名称
        /// </summary>
        public string aka067 { get; set; }

        /// <summary>
        /// 医保目录 GB 规格
        /// </summary>
        public string aka070 { get; set; }

        /// <summary>
        /// 科室编码
        /// </summary>
        public string akc056 { get; set; }

        /// <summary>
        /// 明细项目发生日期
        /// </summary>
        public string akc273 { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string aae386 { get; set; }
        /// <summary>
        /// 标志
        /// </summary>
        public string akc221 { get; set; }

        /// <summary>
        /// 险种类型
        /// </summary>
        public string aae011 { get; set; }

        /// <summary>
        /// 个人编号
        /// </summary>
        public string aae036 { get; set; }
    }
}
