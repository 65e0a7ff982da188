using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 医嘱对象执行科室关系表
    /// </summary>
    [Serializable]
    public class clsT_bse_bih_orderdic_execdept_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医院
        /// </summary>
        public string m_strHjalririaId = string.Empty;

        /// <summary>
        /// 医院名称
        /// </summary>
        public string m_strHjalririaName = string.Empty;

        /// <summary>
        /// 医嘱对象
        /// </summary>
        public string m_strOrderdicId = string.Empty;

        /// <summary>
        /// 医嘱对象名称
        /// </summary>
        public string m_strOrderdicName = string.Empty;

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecdeptId = string.Empty;

        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecdeptName = string.Empty;

        /// <summary>
        /// 设备类别
        /// </summary>
        public string m_strDeviceCategoryId = string.Empty;

        /// <summary>
        /// 设备类别名称
        /// </summary>
        public string m_strDeviceCategoryName = string.Empty;

        /// <summary>
        /// 标志
        /// </summary>
        public int m_intFlag = 1;
    }
}
