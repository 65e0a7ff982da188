using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// One category line of a workload report. Amounts are text and every field starts null.
    /// </summary>
    [System.Serializable]
    public class clsSingleWorkLoadSubItem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 类别名称
        /// </summary>
        public string m_strCatName;

        /// <summary>
        /// 类别金额
        /// </summary>
        public string m_strCatMoney;

        /// <summary>
        /// 入账金额
        /// </summary>
        public string m_strCatAcctMoney;

        /// <summary>
        /// 分组名称
        /// </summary>
        public string m_strGroupName;
    }

    /// <summary>
    /// Workload report header with its category lines.
    /// </summary>
    [System.Serializable]
    public class clsSingleWorkLoad_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        ///  标题
        /// </summary>
        public string m_strTitle;
        /// <summary>
        /// 医院名称
        /// </summary>
        public string m_strHjalririaName;
        /// <summary>
        /// 开始日期
        /// </summary>
        public string m_strBeginDate;
        /// <summary>
        /// 截止日期
        /// </summary>
        public string m_strEndDate;
        /// <summary>
        /// 划卡人姓名
        /// </summary>
        public string m_strOwnerName;

        /// <summary>
        /// 总金额
        /// </summary>
        public string strSumMoney;

        /// <summary>
        /// 子项目列表
        /// </summary>
        public clsSingleWorkLoadSubItem_VO[] objSubItmeArr;

    }
}
