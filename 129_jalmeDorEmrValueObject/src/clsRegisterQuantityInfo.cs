/*
 * Holds one intake and output entry of a doctor record sheet. It carries paging and status
 * metadata, eight intake and eight output slots each with an XML twin, custom column names,
 * subtotals, a signer and HIS identifiers. clsRegisterQuantity_VODataInfo carries an array of
 * these plus one main record on top of clsTransDataInfo. Neither class has logic: strings default
 * to string.Empty, dates to DateTime.MinValue and ints to 0.
 */
using System;
using jalmeDor;

namespace jalmeDor.Emr.ValueObject
{
    #region 医生记录单
    [Serializable]
    public class clsRegisterQuantity_VO
    {
        #region 页码
        /// <summary>
        /// Page counters start at 0, and nothing here checks that m_intCurrentPage stays within
        /// m_intTotalPage.
        /// </summary>
        public int m_intCurrentPage;//当前经过总页数
        public int m_intTotalPage;//总页数
        /// <summary>
        /// m_bytStatus and m_intStatus are two independent int fields, and nothing here derives one
        /// from the other.
        /// </summary>
        public int m_bytStatus;//有效标志
        public string m_strRegisterID = string.Empty;//医生记录单ID
        public string m_strInPatientID = string.Empty;//住院ID
        public string m_strInPatientName = string.Empty;//姓名
        public string m_strBedName = string.Empty;//床号
        public string m_strDeptName = string.Empty;//科室名称
        public string m_strSex = string.Empty;//性别
        public DateTime m_dtmInPatientDate = DateTime.MinValue;//住院日期
        public DateTime m_dtmOpenDate = DateTime.MinValue;//建档日期
        public DateTime m_dtmCreateDate = DateTime.MinValue;//创建时间
        public string m_strCreateUserID = string.Empty;//操作员ID
        /// <summary>
        /// Starts at 0, as do m_intPeriodID and m_intStatus, since these ints have no initializer.
        /// </summary>
        public int m_intRegID;//数据库表自动增加主键值
        public int m_intPeriodID;//主记录档次值
        public int m_intStatus;//开启状态
        /// <summary>
        /// The target page is kept as text, so a caller must parse it before comparing it with the
        /// int page counters.
        /// </summary>
        public string m_strGoPage = string.Empty;//跳转页码
        public DateTime m_dtmRegDate = DateTime.MinValue;//记录日期
        public DateTime m_dtmModifyDate = DateTime.MinValue;//修改日期
        public string m_strModifyUserID = string.Empty;//修改操作员ID
        public string m_strModifyUserName = string.Empty;//修改操作员姓名
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;//首次打印时间
        public DateTime m_dtmDeActivedDate = DateTime.MinValue;//作废时间
        /// <summary>
        /// m_strDeActivedOperatorID and m_strDeActivedUserID are distinct fields, and nothing
        /// copies one into the other.
        /// </summary>
        public string m_strDeActivedOperatorID = string.Empty;//作废操作人ID
        public string m_strRowsNumber = string.Empty;//每页行号
        public string m_strDeActivedUserID = string.Empty;//作废操作员ID
        /// <summary>
        /// A single bool despite the Arr suffix, defaulting to false.
        /// </summary>
        public bool m_blnIsFirstPrintArr;//是否首次打印
        #endregion

        #region
        /// <summary>
        /// Intake items 1 to 8 and output items 1 to 8 are fixed slots, each plain field paired
        /// with a field of the same name plus XML. There is no collection, so a ninth item needs
        /// new fields.
        /// </summary>
        public string m_strInItem1 = string.Empty;//内容
        public string m_strInItem1XML = string.Empty;//内容XML
        public string m_strInItem2 = string.Empty;
        public string m_strInItem2XML = string.Empty;
        public string m_strInItem3 = string.Empty;
        public string m_strInItem3XML = string.Empty;
        public string m_strInItem4 = string.Empty;
        public string m_strInItem4XML = string.Empty;
        public string m_strInItem5 = string.Empty;
        public string m_strInItem5XML = string.Empty;
        public string m_strInItem6 = string.Empty;
        public string m_strInItem6XML = string.Empty;
        public string m_strInItem7 = string.Empty;
        public string m_strInItem7XML = string.Empty;
        public string m_strInItem8 = string.Empty;
        public string m_strInItem8XML = string.Empty;
        public string m_strOutItem1 = string.Empty;//内容
        public string m_strOutItem1XML = string.Empty;//内容XML
        public string m_strOutItem2 = string.Empty;
        public string m_strOutItem2XML = string.Empty;
        public string m_strOutItem3 = string.Empty;
        public string m_strOutItem3XML = string.Empty;
        public string m_strOutItem4 = string.Empty;
        public string m_strOutItem4XML = string.Empty;
        public string m_strOutItem5 = string.Empty;
        public string m_strOutItem5XML = string.Empty;
        public string m_strOutItem6 = string.Empty;
        public string m_strOutItem6XML = string.Empty;
        public string m_strOutItem7 = string.Empty;
        public string m_strOutItem7XML = string.Empty;
        public string m_strOutItem8 = string.Empty;
        public string m_strOutItem8XML = string.Empty;
        /// <summary>
        /// Names one user-defined intake column and one output column, each with its own XML twin.
        /// </summary>
        public string m_strCustomInComumnName = string.Empty;//入量自定义列名称
        public string m_strCustomInComumnNameXML = string.Empty;//入量自定义列名称XML
        public string m_strCustomOutComumnName = string.Empty;
        public string m_strCustomOutComumnNameXML = string.Empty;
        /// <summary>
        /// The subtotal strings are stored values, not computed from the item fields, so they stay
        /// as set even if items change.
        /// </summary>
        public string m_strOutSummary = string.Empty;//小计
        public string m_strOutSummaryXML = string.Empty;//小计XML
        public string m_strInSummary = string.Empty;//小计
        public string m_strInSummaryXML = string.Empty;//小计XML
        public string m_strOutUrineSummary = string.Empty;//小计
        public string m_strOutUrineSummaryXML = string.Empty;//小计XML
        /// <summary>
        /// Kept as text like every other measured value in this class.
        /// </summary>
        public string m_strOutSummaryRate = string.Empty;//尿比重
        public string m_strOutSummaryRateXML = string.Empty;//尿比重XML
        public string m_strRecordersignID = string.Empty;//录入者签名ID
        public string m_strRecordersignName = string.Empty;//录入者签名姓名
        /// <summary>
        /// Holds a string despite the dtm prefix and Arr suffix, and it is separate from the
        /// DateTime m_dtmFirstPrintDate.
        /// </summary>
        public string m_dtmFirstPrintDateArr = string.Empty;//首次打印时间
        public string m_strHISInPatientID = string.Empty;//HISID
        public DateTime m_dtmHISInDate = DateTime.MinValue;//入院日期
        #endregion
    }
    [Serializable]
    public class clsRegisterQuantity_VODataInfo : clsTransDataInfo
    {
        /// <summary>
        /// m_objRecordArr and m_objMainRecord are independent references that both start null.
        /// Nothing here requires the main record to appear in the array.
        /// </summary>
        public clsRegisterQuantity_VO[] m_objRecordArr;
        public clsRegisterQuantity_VO m_objMainRecord;
    }
    #endregion
}
