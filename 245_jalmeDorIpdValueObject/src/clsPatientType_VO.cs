/*
 * Describes one patient charge type with its discount and limits. ToString returns the type name,
 * so a list that shows these objects as text shows their names.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 病人类型ValueObject
    /// </summary>
    [Serializable]
    public class clsPatientType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The discount starts at 1 rather than 0, and it is the only field in the class with a
        /// non-zero default.
        /// </summary>
        public decimal m_decDiscount = 1;
        public string m_strPayTypeID;
        public string m_strPayTypeName;
        public string m_strMemo;
        public decimal m_decRecipeLimit;
        public decimal m_decBedFeeLimit;
        /// <summary>
        /// 费用种类类型编码
        /// </summary>
        public string m_strPayTypeNo;
        #region Override Function
        /// <summary>
        /// 描述对象
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when no name has been set, because the field has no initializer.
            return this.m_strPayTypeName;
        }
        #endregion
    }
}
