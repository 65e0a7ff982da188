using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsLISInterface1_VO 数据抽取接口一代
    /// </summary>
    [Serializable]
    public class clsLISInterface1_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Every field is text starting empty, price and quantities included. Parse them before
        /// arithmetic.
        /// </summary>
        public string pat_name = "";          //病人姓名
        public string pat_sex = "";           //性别
        public string pat_age = "";           //年龄
        public string pat_dept_name = "";     //科室名称
        public string pat_dept_code = "";     //科室代码
        public string pat_bed_no = "";        //床位号
        public string pat_zyh = "";           //住院号
        public string pat_cardno = "";        //卡号
        public string pat_times = "";         //数量
        public string pat_itemcode = "";      //项目代码
        public string pat_itemprice = "";     //项目价格
        public string pat_itemname = "";      //项目名称
        public string pat_itemnum = "";       //项目数量
        public string pat_yzh = "";           //医嘱号(保留)
        /// <summary>
        /// The flags start as "0", text for not charged, not printed and not drug-sensitivity.
        /// </summary>
        public string pat_sf_flag = "0";      //是否收费(0未收费,1已收费)
        public string pat_exec_datetime = ""; //项目执行时间
        public string pat_print_flag = "0";   //是否打印(0未打印,1已打印)
        public string pat_doctor = "";        //医生姓名
        public string pat_doctor_code = "";   //医生代码
        public string pat_diag = "";          //诊断分类
        public string pat_fc_flag = "0";      //是否药敏(0不是,1是)
        public string pat_type = "";          //病人类别
        public string pat_sample = "";        //样本类别代码
        /// <summary>
        /// Per its note this holds the barcode, not a count.
        /// </summary>
        public string pat_sample_num = "";      //条码号
    }
}
