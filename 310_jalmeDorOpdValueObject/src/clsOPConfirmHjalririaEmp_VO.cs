/*
 * Carries one employee's confirmation summary as a serializable value object: medicine and
 * non-medicine amounts, employee and department details, an occurrence date, and who confirmed it
 * and when.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsOPConfirmHjalririaEmp_VO : clsJALMEDOR_BaseVO
    {
        #region fields
        /// <summary> 药品处方金额
        /// 
        /// </summary>
        public decimal m_decMedSum;

        /// <summary> 非药品处方金额
        /// 
        /// </summary>
        public decimal m_decOthSum;

        /// <summary> 工号
        /// 
        /// </summary>
        public string m_strEmpNO = string.Empty;

        public string m_strEmpName = string.Empty;

        /// <summary>
        /// Age is held as text, so no numeric range is enforced here.
        /// </summary>
        public string m_strAge = string.Empty;

        public string m_strDeptName = string.Empty;

        /// <summary> 发生日期
        /// 
        /// </summary>
        public DateTime m_dtInvDate;

        /// <summary> 认证人ID
        /// 
        /// </summary>
        public string m_strConfirmEmpID = string.Empty;


        /// <summary> 认证人姓名
        /// 
        /// </summary>
        public string m_strConfirmEmpName = string.Empty;


        /// <summary> 认证时间
        /// 
        /// </summary>
        public string m_strConfirmDate = string.Empty;

        /// <summary>
        /// Invoice number starts as string.Empty, while m_dtInvDate has no initializer and so falls
        /// back to DateTime.MinValue.
        /// </summary>
        public string m_strInvoiceno = string.Empty;
        #endregion
    }
}
