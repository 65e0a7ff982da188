using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMedicinePrice_VO.
    /// </summary>
    [Serializable]
    public class clsMedicinePrice_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Medicine类
        /// </summary>
        public clsMedicine_VO m_objMedicineID;
        /// <summary>
        /// Unit类
        /// </summary>
        public clsUnit_VO m_objUnit;
        /// <summary>
        /// 修改日期
        /// </summary>
        public string m_strModifyDate = null;
        /// <summary>
        /// 开始日期
        /// </summary>
        public string m_strStartDate = null;
        /// <summary>
        /// 结束日期
        /// </summary>
        public string m_strEndDate = null;
        /// <summary>
        /// 最低进价
        /// </summary>
        public float m_fltLowInPrice = 0.0F;
        /// <summary>
        /// 最高进价
        /// </summary>
        public float m_fltHighInPrice = 0.0F;
        /// <summary>
        /// 最低售价
        /// </summary>
        public float m_fltLowOutPrice = 0.0F;
        /// <summary>
        /// 最高售价
        /// </summary>
        public float m_fltHighOutPrice = 0.0F;
        /// <summary>
        /// 现进价
        /// </summary>
        public float m_fltCurInPrice = 0.0F;
        /// <summary>
        /// 现售价
        /// </summary>
        public float m_fltCurOutPrice = 0.0F;
        /// <summary>
        /// 操作员
        /// </summary>
        public string m_strOpreatorID = null;
        /// <summary>
        /// 1启用,2停用
        /// </summary>
        public int m_intStatus = 1;
    }
}
