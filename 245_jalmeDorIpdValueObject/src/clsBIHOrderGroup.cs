using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 医嘱组套
    /// </summary>
    [Serializable]
    public class clsBIHOrderGroup
    {
        #region 公有字段
        /// <summary>
        /// 组套ID
        /// </summary>
        public string m_strGroupID = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string m_strName = "";
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDes = "";
        /// <summary>
        /// 共享类型
        /// </summary>
        public int m_intShareType = 0;
        /// <summary>
        /// 创建者ID
        /// </summary>
        public string m_strCreatorID = "";
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtCreate = clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// These start as empty text or 0, so a new group has an empty area, not null.
        /// </summary>
        public string m_strUSERCODE_VCHR = "";
        public string m_strAREAID_VCHR = "";
        /// <summary>
        /// This starts at 0, and this class reads no meaning into it.
        /// </summary>
        public int m_intISSAMERECIPENO_INT = 0;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCode = "";
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPYCode = "";
        #endregion
    }
}
