/*
 * Holds one inpatient admission registration. It covers the institution number, serial number,
 * medical category, admission date, operator and operating date, admission diagnosis code and
 * name, doctor code, bed and department. The eleven string properties are numbered 1 to 11 by
 * StringSortLength with 10 as the second argument, like WXYBChargeReturn_VO and unlike the 30 used
 * by the card and hospital-info classes.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Ins.ValueObject
{
    [Serializable]
    public class WXYBRegisterZY_VO : clsJALMEDOR_BaseVO
    {
        #region 无锡市医保中心住院登记信息vo
        public WXYBRegisterZY_VO() { }

        [StringSortLength(1, 10)]
        public string 服务机构编号 { get; set; }
        [StringSortLength(2, 10)]
        public string 流水号 { get; set; }
        [StringSortLength(3, 10)]
        public string 医疗类别 { get; set; }
        [StringSortLength(4, 10)]
        public string 入院日期 { get; set; }
        [StringSortLength(5, 10)]
        public string 经办人 { get; set; }
        [StringSortLength(6, 10)]
        public string 经办日期 { get; set; }
        [StringSortLength(7, 10)]
        public string 入院诊断疾病编码 { get; set; }
        [StringSortLength(8, 10)]
        public string 入院诊断疾病名称 { get; set; }
        [StringSortLength(9, 10)]
        public string 医生代码 { get; set; }
        [StringSortLength(10, 10)]
        public string 床号 { get; set; }
        [StringSortLength(11, 10)]
        public string 科室 { get; set; }

        #endregion
    }
}
