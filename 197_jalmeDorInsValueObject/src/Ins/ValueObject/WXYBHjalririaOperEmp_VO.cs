/*
 * Holds one staff record as thirteen string properties numbered 1 to 13 by StringSortLength, with
 * 30 as the second argument. The fields are the institution number, personal number, name, sex, ID
 * number, title, department, school, birth date, staff code, post, function and operator.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Ins.ValueObject
{
    [Serializable]
    public class WXYBHjalririaOperEmp_VO : clsJALMEDOR_BaseVO
    {
        public WXYBHjalririaOperEmp_VO() { }

        [StringSortLength(1, 30)]
        public string 服务机构编号 { get; set; }
        [StringSortLength(2, 30)]
        public string 个人编号 { get; set; }
        [StringSortLength(3, 30)]
        public string 姓名 { get; set; }
        [StringSortLength(4, 30)]
        public string 性别 { get; set; }
        [StringSortLength(5, 30)]
        public string 身份证号 { get; set; }
        [StringSortLength(6, 30)]
        public string 职称 { get; set; }
        [StringSortLength(7, 30)]
        public string 科别 { get; set; }
        [StringSortLength(8, 30)]
        public string 毕业院校 { get; set; }
        [StringSortLength(9, 30)]
        public string 出生日期 { get; set; }
        /// <summary>
        /// 工作人员编码 at position 10 is separate from 个人编号 at position 2, and this class does not tie
        /// the two together.
        /// </summary>
        [StringSortLength(10, 30)]
        public string 工作人员编码 { get; set; }
        [StringSortLength(11, 30)]
        public string 行政职务 { get; set; }
        [StringSortLength(12, 30)]
        public string 岗位职能 { get; set; }
        [StringSortLength(13, 30)]
        public string 经办人 { get; set; }
    }
}
