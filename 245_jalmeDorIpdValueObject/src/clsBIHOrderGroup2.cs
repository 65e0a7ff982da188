using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 医嘱组合vo
    /// </summary>
    [Serializable]
    public class clsBIHOrderGroup2
    {
        #region "                Properities                 "

        /// <summary>
        /// 组合ID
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
        /// 创建者ID
        /// </summary>
        public string m_strCreatorID = "";

        /// <summary>
        /// 修改或创建的时间
        /// </summary>
        public DateTime m_dtCreate = clsBIHOrder.m_dtNullDate;

        /// <summary>
        /// 共享：0个人级  1科室共享级 2全院共享
        /// </summary>
        public int m_intShareType;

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
