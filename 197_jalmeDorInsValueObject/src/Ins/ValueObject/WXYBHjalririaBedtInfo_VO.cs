/*
 * Describes one hospital bed for exchange with the insurance side, as a serializable class derived
 * from clsJALMEDOR_BaseVO. It holds the institution number, bed and department codes, an extra-bed
 * flag, the ward, start and end dates and the operator. These are nine string properties numbered
 * 1 to 9 by StringSortLength, with 30 as the second argument.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Ins.ValueObject
{
    [Serializable]
    public class WXYBHjalririaBedtInfo_VO : clsJALMEDOR_BaseVO
    {
        public WXYBHjalririaBedtInfo_VO() { }

        [StringSortLength(1, 30)]
        public string 服务机构编号 { get; set; }
        [StringSortLength(2, 30)]
        public string 床位号 { get; set; }
        [StringSortLength(3, 30)]
        public string 医院科室编码 { get; set; }
        [StringSortLength(4, 30)]
        public string 是否加床 { get; set; }
        [StringSortLength(5, 30)]
        public string 病区编码 { get; set; }
        [StringSortLength(6, 30)]
        public string 病区名称 { get; set; }
        [StringSortLength(7, 30)]
        public string 开始日期 { get; set; }
        [StringSortLength(8, 30)]
        public string 终止日期 { get; set; }
        [StringSortLength(9, 30)]
        public string 经办人 { get; set; }
    }
}
