using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 医保6000接口数据
	/// </summary>
	[Serializable]
    public class clsYB_VO : clsJALMEDOR_BaseVO
    {
        /*医保住院结算，门诊结算，发票打印保存的数据
         */
        public string Hoscode = "";//医院代码
        public string Billno = "";//单据流水号
        public string ZYNo = "";//住院号
        /// <summary>
        /// Starts at 1, so an unset record reads as the first stay rather than 0.
        /// </summary>
        public int ZYSno = 1;//住院次数
        public string XMCode = "";//医保编码
        public string Asssign = "";//自编编码
        public string XMDes = ""; //项目描述
        public string XMUnt = ""; //单位
        /// <summary>
        /// Quantity, price and amount are decimal; nothing here keeps amount equal to quantity
        /// times price, for example 3 × 2.50 = 7.50.
        /// </summary>
        public decimal XMQnt = 0; //总数量
        public decimal XMPrc = 0; //单价
        public decimal XMAmt = 0; //金额
        public string Trndate = ""; //交易日期
        /// <summary>
        /// Holds a single code whose meaning depends on the column of the table below; the same
        /// character, such as "9", appears in several columns.
        /// </summary>
        public string Trnflag = "";//交易类型-- 0发票打印 1 挂号 2退号 3 费用索引 O T表示门诊VO
        //       类型  发票打印    转科     出院              退款              挂号 门特
        //      “1”医保药品    “a”医保药品同   “4”医保药品同表                 “1”医保药品同表    “7”医保药品同表
        //      “C”医保诊疗项目“c”医保诊疗项目同”G”医保诊疗项目同表             “A”医保诊疗项目同  “8”医保诊疗项目同表
        //      “9”医保结转项目“d”医保结转项目同”H”医保结转项目对应表到医保    “9”医保结转项目同  “9”医保结转项目同表
        //      “L”医保费用类别”f”医保费用类别费用”医保费用类别”              D”医保费用类别表同  “I”医保费用类别表同
        //      “B”医保自费项目”e”医保自费项目同”I”医保自费项目                “B”医保自费项目    “F”医保自费项目
        //      “J”退款类别     ”G”退款类别                                   “J”退款类别
        //      “K”退款项目
        //      “S”特殊服务项目
        //      “T”统收统支
        //      “U”统筹上限项目
        //      “P”未医保限制项目
        //      “Q”特殊病种类型 
        //      “R”特殊病种项目
        //      “M”材料项目
        //      “N”医保错误项目
        public string Memoa = "";
        public string UVersion = "";//医保客户端版本号,用于上传上传

    }
}
