using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Every member is text, price and quantity included, so values must be parsed before doing
    /// arithmetic. For example, pat_itemprice "12.50" and pat_itemnum "2" give 25.00 only after
    /// both are parsed. pat_sf_flag, pat_print_flag and pat_fc_flag start at "0", and the rest
    /// start empty.
    /// </summary>
    [System.Serializable]
    public class clsLISInterface1_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string pat_name = "";
        /// <summary>
        /// 性别
        /// </summary>
        public string pat_sex = "";
        /// <summary>
        /// 年龄
        /// </summary>
        public string pat_age = "";
        /// <summary>
        /// 科室
        /// </summary>
        public string pat_dept_name = "";
        /// <summary>
        /// 科室编码
        /// </summary>
        public string pat_dept_code = "";
        /// <summary>
        /// 床位号
        /// </summary>
        public string pat_bed_no = "";
        /// <summary>
        /// 住院号
        /// </summary>
        public string pat_zyh = "";
        /// <summary>
        /// 就诊卡号
        /// </summary>
        public string pat_cardno = "";
        /// <summary>
        /// 序号
        /// </summary>
        public string pat_times = "";
        /// <summary>
        /// 项目编码
        /// </summary>
        public string pat_itemcode = "";
        /// <summary>
        /// 项目单价
        /// </summary>
        public string pat_itemprice = "";
        /// <summary>
        /// 项目名称
        /// </summary>
        public string pat_itemname = "";
        /// <summary>
        /// 数量
        /// </summary>
        public string pat_itemnum = "";
        /// <summary>
        /// 医嘱号
        /// </summary>
        public string pat_yzh = "";
        /// <summary>
        /// 上机标记
        /// </summary>
        public string pat_sf_flag = "0";
        /// <summary>
        /// 执行时间
        /// </summary>
        public string pat_exec_datetime = "";
        /// <summary>
        /// 申请标记
        /// </summary>
        public string pat_print_flag = "0";
        /// <summary>
        /// 申请医生
        /// </summary>
        public string pat_doctor = "";
        /// <summary>
        /// 申请医生编码
        /// </summary>
        public string pat_doctor_code = "";
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string pat_diag = "";
        /// <summary>
        /// 收费标记
        /// </summary>
        public string pat_fc_flag = "0";
        /// <summary>
        /// 病人类型
        /// </summary>
        public string pat_type = "";
        /// <summary>
        /// 样本
        /// </summary>
        public string pat_sample = "";
        /// <summary>
        /// 样本量
        /// </summary>
        public string pat_sample_num = "";
    }
}
