using System.Collections.Generic;
using System.Xml.Serialization;

namespace jalmeDor.Ins.ZENVIVAN.Gui.Models
{
    /// <summary>
    /// 账本查询:0521
    /// </summary>
    [XmlType(TypeName = "Input")]
    public class SYDYB0521_vo : SYDBaseVo
    {
        /// <summary>
        /// Paging rule from the field notes: yzz064 is the page size, and empty or 0 means no
        /// paging. yzz063, the current page, is required only when the size is above 0. For
        /// example, yzz064 = 20 with yzz063 = 2 asks for page 2 at 20 rows per page.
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
        /// 医疗机构经办机构代码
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
        /// 申请结算开始日期
        /// </summary>
        public string yzz041 { get; set; }

        /// <summary>
        /// 申请结算开始时间
        /// </summary>
        public string yzz042 { get; set; }

        /// <summary>
        /// 出院日期
        /// </summary>
        public string yzz062 { get; set; }
        /// <summary>
        /// 险种类型
        /// </summary>
        public string aae140 { get; set; }
        /// <summary>
        /// 院内一级科室编码
        /// </summary>
        public string yzz134 { get; set; }
        /// <summary>
        /// 院内二级科室编码
        /// </summary>
        public string yzz135 { get; set; }
        /// <summary>
        /// 院内三级科室编码
        /// </summary>
        public string yzz136 { get; set; }
        /// <summary>
        /// 一级科室编码
        /// </summary>
        public string yzz137 { get; set; }
        /// <summary>
        /// 二级科室编码
        /// </summary>
        public string yzz138 { get; set; }
        /// <summary>
        /// 当前页-YWLX=1时传30权限的医院编码权限，PAGESIZE>0时必填
        /// </summary>
        public string yzz063 { get; set; }
        /// <summary>
        /// 页面大小-YWLX=1时传30权限的医院编码-为空或0表示不分页
        /// </summary>
        public string yzz064 { get; set; }

        /// <summary>
        /// Unlike 0301, the item type has no XmlType, so each entry serializes as a
        /// SYDYB0521_detail_vo element inside detail. Renaming that class changes the element name
        /// sent. A null list omits detail.
        /// </summary>
        public List<SYDYB0521_detail_vo> detail { get; set; }
        /// <summary>
        /// 交易码
        /// </summary>
        [XmlIgnore]
        public override string TransNo { get; set; } = "0521";


    }

    /// <summary>
    /// Every field is a string and null ones are left out. aae013 here is described as personal
    /// number, while other records use aae036 for that.
    /// </summary>
    public class SYDYB0521_detail_vo
    {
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
        /// 人员姓名
        /// </summary>
        public string aac003 { get; set; }

        /// <summary>
        /// 医药机构编码
        /// </summary>
        public string aab301 { get; set; }

        /// <summary>
        /// 病区编号 
        /// </summary>
        public string ykc700 { get; set; }

        /// <summary>
        /// 自定义项目流水号 
        /// </summary>
        public string ykc618 { get; set; }

        /// <summary>
        /// 普通门诊医药机构编码 
        /// </summary>
        public string ykc701 { get; set; }

        /// <summary>
        /// 普通门诊病区编号 
        /// </summary>
        public string ykc702 { get; set; }

        /// <summary>
        /// 就诊凭证类型
        /// </summary>
        public string akb063 { get; set; }

        /// <summary>
        /// 医院内部就诊号
        /// </summary>
        public string akc194 { get; set; }

        /// <summary>
        /// 病历号 就诊 ID
        /// </summary>
        public string akc050 { get; set; }

        /// <summary>
        /// 就诊标识
        /// </summary>
        public string akc185 { get; set; }

        /// <summary>
        /// 医保目录费项等级
        /// </summary>
        public string akc264 { get; set; }

        /// <summary>
        /// 疾病病种值
        /// </summary>
        public string akb068 { get; set; }

        /// <summary>
        /// 签到卡号
        /// </summary>
        public string ykc630 { get; set; }

        /// <summary>
        /// DIP 编码
        /// </summary>
        public string aka130 { get; set; }

        /// <summary>
        /// 险种类型
        /// </summary>
        public string aae140 { get; set; }

        /// <summary>
        /// 残疾人证号
        /// </summary>
        public string yzz139 { get; set; }

        /// <summary>
        /// 个人编号
        /// </summary>
        public string aae013 { get; set; }
        /// <summary>
        /// 附加信息
        /// </summary>
        public string akc190 { get; set; }
    }
}
