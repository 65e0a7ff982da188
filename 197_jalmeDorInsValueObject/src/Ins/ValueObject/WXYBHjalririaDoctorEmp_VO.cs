/*
 * Holds one physician's record as a serializable class derived from clsJALMEDOR_BaseVO. It covers
 * identity and contact details, administrative division, categories, department, education,
 * practice scope and title, certificate numbers and dates, a validity flag and the operator. Its
 * twenty-four string properties carry StringSortLength numbers 1 to 24 in declaration order, with
 * 30 as the second argument.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Ins.ValueObject
{
    [Serializable]
    public class WXYBHjalririaDoctorEmp_VO : clsJALMEDOR_BaseVO
    {
        public WXYBHjalririaDoctorEmp_VO() { }

        [StringSortLength(1, 30)]
        public string 服务机构编号 { get; set; }
        /// <summary>
        /// 医院医师内码 at position 2 is this class's own person key, where WXYBHjalririaOperEmp_VO puts
        /// 个人编号 instead.
        /// </summary>
        [StringSortLength(2, 30)]
        public string 医院医师内码 { get; set; }
        [StringSortLength(3, 30)]
        public string 姓名 { get; set; }
        [StringSortLength(4, 30)]
        public string 性别 { get; set; }
        [StringSortLength(5, 30)]
        public string 出生日期 { get; set; }
        [StringSortLength(6, 30)]
        public string 证件类型 { get; set; }
        [StringSortLength(7, 30)]
        public string 证件号码 { get; set; }
        [StringSortLength(8, 30)]
        public string 联系电话 { get; set; }
        [StringSortLength(9, 30)]
        public string 行政区划 { get; set; }
        [StringSortLength(10, 30)]
        public string 医师类别 { get; set; }
        [StringSortLength(11, 30)]
        public string 医师人员类别 { get; set; }
        /// <summary>
        /// The department is held under the name 科室编码, not the 医院科室编码 name used by the department
        /// and bed classes.
        /// </summary>
        [StringSortLength(12, 30)]
        public string 科室编码 { get; set; }
        [StringSortLength(13, 30)]
        public string 学历 { get; set; }
        [StringSortLength(14, 30)]
        public string 学位 { get; set; }
        [StringSortLength(15, 30)]
        public string 民族 { get; set; }
        [StringSortLength(16, 30)]
        public string 所学专业 { get; set; }
        [StringSortLength(17, 30)]
        public string 执业范围 { get; set; }
        [StringSortLength(18, 30)]
        public string 卫生技术人员专业技术职务 { get; set; }
        [StringSortLength(19, 30)]
        public string 资格证书编号 { get; set; }
        [StringSortLength(20, 30)]
        public string 注册证书编号 { get; set; }
        /// <summary>
        /// Dates such as 发证日期 and 出生日期 are plain strings, and this class enforces no format on
        /// them.
        /// </summary>
        [StringSortLength(21, 30)]
        public string 发证日期 { get; set; }
        [StringSortLength(22, 30)]
        public string 执业类别 { get; set; }
        [StringSortLength(23, 30)]
        public string 医院有效标识 { get; set; }
        [StringSortLength(24, 30)]
        public string 经办人 { get; set; }
    }
}
