/*
 * Describes one hospital department alongside its matching center department code and name, with
 * bed and staff counts, the person in charge, a contact number and the operator. These are ten
 * string properties numbered 1 to 10 by StringSortLength, with 30 as the second argument.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Ins.ValueObject
{
    [Serializable]
    public class WXYBHjalririaDeptInfo_VO : clsJALMEDOR_BaseVO
    {
        public WXYBHjalririaDeptInfo_VO() { }

        [StringSortLength(1, 30)]
        public string 服务机构编号 { get; set; }
        /// <summary>
        /// The property name 医院科室编码 also appears in WXYBHjalririaBedtInfo_VO, where it sits at
        /// position 3 rather than 2.
        /// </summary>
        [StringSortLength(2, 30)]
        public string 医院科室编码 { get; set; }
        [StringSortLength(3, 30)]
        public string 医院科室名称 { get; set; }
        [StringSortLength(4, 30)]
        public string 中心科室编码 { get; set; }
        [StringSortLength(5, 30)]
        public string 中心科室名称 { get; set; }
        [StringSortLength(6, 30)]
        public string 床位数 { get; set; }
        [StringSortLength(7, 30)]
        public string 职工数量 { get; set; }
        [StringSortLength(8, 30)]
        public string 负责人 { get; set; }
        [StringSortLength(9, 30)]
        public string 联系电话 { get; set; }
        [StringSortLength(10, 30)]
        public string 经办人 { get; set; }
    }
}
