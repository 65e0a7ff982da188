using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 门诊药局发药窗口
    /// </summary>
    [Serializable]
    public class clsOPMedStoreWin_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
       
        /// <summary>
        /// 药局编号
        /// </summary>
        public string m_strWindowID;

        /// <summary>
        /// 药局名称
        /// </summary>
        public string m_strWindowName;

        /// <summary>
        /// 发药药房
        /// </summary>
        public clsMedStore_VO m_objMedStore;

        /// <summary>
        /// 窗口类型
        /// 0-西药窗口 1-中药窗口(已废弃)
        /// </summary>
        public int m_intWindowType = 2;

        /// <summary>
        /// 优先发药中药窗口
        /// 0:联合窗口 1:西药窗口 2:中药窗口 
        /// </summary>
        public int m_intHerbal;

        /// <summary>
        /// 窗口状态
        /// 1 开放 2 关闭
        /// </summary>
        public int m_intWorkStatus = 2;

        /// <summary>
        /// 配药配置，为FALSE 西药，为TRUE 中药
        /// </summary>
        public string m_strWinprop="0";

        #endregion 成员变量
    }
}
