/*
 * Describes one charge line item with every value held as a string, including price, quantity and
 * sum, plus one int flag. Nothing here computes m_strSum from m_strPrice and m_strAmount, so
 * whoever fills the item must keep them consistent.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    [System.Serializable()]
    public class clsXAYB_Item : clsJALMEDOR_BaseVO
    {
        public string m_strItemID = string.Empty;//项目编码
        public string m_strItemCode = string.Empty;//医院内部编码
        public string m_strYplb = string.Empty;  //药品类别        --Char(2)
        public string m_strYbbz = string.Empty;  //医保标志
        public string m_strYbdm = string.Empty;  //医保代码
        public string m_strItemName = string.Empty;//名称
        public string m_strSpec = string.Empty;  //规格
        public string m_strUnit = string.Empty;  //单位
        /// <summary>
        /// Parsing these numeric strings is left to callers, and decimal.Parse on the empty default
        /// throws FormatException.
        /// </summary>
        public string m_strPrice = string.Empty; //单价
        public string m_strAmount = string.Empty;//数量
        public string m_strSum = string.Empty;   //金额           --Decimal(14,2)
        public string m_strDoctName = string.Empty;//开具医生
        public string m_strDeptName = string.Empty;//科室名称
        public string m_strFreqTime = string.Empty;//用药次数
        public string m_strDosage = string.Empty;  //剂量
        public string m_strDosageUnit = string.Empty;//剂量单位
        public string m_strDayAmount = string.Empty; //每日数量
        public string m_strDays = string.Empty;    //用药天数
        /// <summary>
        /// Starts at 1, so an item that is never set to 0 reads as 1.
        /// </summary>
        public int m_intFlag = 1; //0成分上传1医院上传
    }

}
