/*
 * Describes one order category. Beyond its plain text fields, it offers IsMedicineCate, which
 * checks the category ID against the constant "01".
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 医嘱分类
    /// </summary>
    [Serializable]
    public class clsBIHOrderCate
    {
        /// <summary>
        /// 药品分类ID
        /// </summary>
        public const string c_strMedicineCateID = "01";

        #region 公有字段
        /// <summary>
        /// 医嘱分类ID
        /// </summary>
        public string m_strOrderCateID = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string m_strName = "";
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDes = "";
        /// <summary>
        /// These undocumented strings start empty and the int starts at 0.
        /// </summary>
        public string m_strSourceTable = "";
        public string m_strTABLEPK_VCHR = "";
        public string m_strDLLNAME_VCHR = "";
        public string m_strCLASSNAME_VCHR = "";
        public string m_strOPRADD_VCHR = "";
        public string m_strOPRUPD_VCHR = "";
        public int m_intISATTACH_INT = 0;
        #endregion

        /// <summary>
        /// 是否药品分类
        /// </summary>
        public bool IsMedicineCate
        {
            get
            {
                // Trims first, so " 01 " matches. The comparison is exact and case-sensitive, so
                // "1" or "001" give false. m_strOrderCateID must not be null, or Trim throws
                // NullReferenceException.
                return m_strOrderCateID.Trim() == c_strMedicineCateID;
            }
        }
    }
}
