/*
 * One line of a printed outpatient recipe. It holds display-ready strings for the name, quantity,
 * price, usage, dosage, frequency and days, plus an optional list of clsMedicneDetail entries. It
 * implements IComparable, so an array or ArrayList of lines can be sorted into row order before
 * printing.
 */
using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Description of clsOutpatientPrintRecipeDetail_VO.
    /// </summary>
    [Serializable]
    public class clsOutpatientPrintRecipeDetail_VO : clsJALMEDOR_BaseVO, IComparable
    {
        public string m_strCount;
        public string m_strPrice;
        #region 处方明细必须按照rowno排序
        /// <summary>
        /// Compares row numbers as strings with culture-sensitive String.CompareTo, not as numbers.
        /// For example, "10" sorts before "9" because '1' precedes '9'. m_strRowNo starts as "", so
        /// it throws only if set to null on this object. An argument of another type, or null,
        /// compares as equal (0).
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is clsOutpatientPrintRecipeDetail_VO)
            {
                return this.m_strRowNo.CompareTo(((clsOutpatientPrintRecipeDetail_VO)obj).m_strRowNo);
            }
            else return 0;
        }
        #endregion
        public string m_strChargeName = "";
        public string m_strMEDNORMALNAME = "";
        public string m_strUnit = "";
        public string m_strUsage = "";
        public string m_strUsageDetail = "";
        /// <summary>
        /// Unlike its neighbours, which start as "", this field starts null.
        /// </summary>
        public string m_strSumPrice = null;
        public string m_strDosage = "";
        public string m_strDosageUnit = "";
        public string m_strFrequency = "";
        public string m_strDays = "";
        //中药多煎法
        /// <summary>
        /// 用频次和天数拼串在打印的时候显示 如  2     14  
        /// </summary>
        public string m_strFreqDays = null;
        /// <summary>
        /// 频次
        /// </summary>
        public string m_strFreqTimes = null;
        /// <summary>
        /// 单剂量
        /// </summary>
        public string m_strBasicDosage = null;
        /// <summary>
        /// 频次说明
        /// </summary>
        public string m_strOPFreqDesc = null;
        /// <summary>
        /// IP剂量单位
        /// </summary>
        public string m_strItemIPUnit_chr = null;
        public string m_strOPUsageDesc;
        /// <summary>
        /// 行序号[序号]
        /// </summary>
        public string m_strRowNo = "";
        public string m_strSpec = "";
        public string m_strInvoiceCat = ""; //诊疗类别
        public string m_strOrderID;         //医嘱类型
        public string m_strSinature = "";
        public string m_strINVOICENO = "";
        public string m_strDeptmedInfo = "";
        public int m_intPuted = 1;//1：已取药 ; 0：未取药
        public string m_strItemCode;
        public string m_strOPItemCode;
        public string m_strMedType = "";
        /// <summary>
        /// Starts null, so code that prints medicine details must check it before iterating.
        /// </summary>
        public System.Collections.Generic.List<clsMedicneDetail> m_objMedDetailList = null;
        #region Constructor
        public clsOutpatientPrintRecipeDetail_VO()
        {
        }
        #endregion

    }
}
