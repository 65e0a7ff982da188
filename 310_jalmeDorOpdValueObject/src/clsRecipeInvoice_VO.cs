using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// <br>[Create Date] = 2011/07/14</br>
    /// <br>[Description] = 费用清单类</br>
    /// </summary>
    [Serializable]
    public class clsRecipeInvoice_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string strPatName = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string strSex = string.Empty;

        /// <summary>
        /// 医保类型
        /// </summary>
        public string strPayTypeName = string.Empty;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string strDeptName = string.Empty;

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string strDoctName = string.Empty;
        
        /// <summary>
        /// 费用清单总和
        /// </summary>
        public string strTotalSum = string.Empty;
        
        /// <summary>
        /// 医保支付
        /// </summary>
        public string strSbSum = string.Empty;
        
        /// <summary>
        /// 个人账户支付/自费
        /// </summary>
        public string strAcctSum = string.Empty; 
        

        /// <summary>
        /// 支付类型一名称
        /// </summary>
        public string strPayment1Name = string.Empty;
        
        /// <summary>
        /// 支付类型一金额
        /// </summary>
        public string strPayment1Sum = string.Empty;
        
        /// <summary>
        /// 支付类型二名称
        /// </summary>
        public string strPayment2Name = string.Empty;

        /// <summary>
        /// 支付类型二金额
        /// </summary>
        public string strPayment2Sum = string.Empty;

        /// <summary>
        /// 退款金额
        /// </summary>
        public string strRefSum = string.Empty;

        /// <summary>
        /// 处方号
        /// </summary>
        public string strRecipeID = string.Empty;

        /// <summary>
        /// 发票号
        /// </summary>
        public string strInvoNo = string.Empty;

    }
}
