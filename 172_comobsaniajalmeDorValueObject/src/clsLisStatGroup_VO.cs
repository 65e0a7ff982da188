using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsLisStatGroup_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsLisStatGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 统计组ID
        /// </summary>
        public string m_strSTAT_GROUP_ID_CHR;

        /// <summary>
        /// 统计组名称
        /// </summary>		
        public string m_strSTAT_GROUP_NAME_VCHR;

        /// <summary>
        /// 打印出来的名称
        /// </summary>		
        public string m_strPRINT_NAME_VCHR;

        /// <summary>
        /// 工作量系数
        /// </summary>
        public float m_fltWORK_COEFFICIENT_NUM;

        /// <summary>
        /// 拼音代码
        /// </summary>
        public string m_strPY_CODE_CHR;

        /// <summary>
        /// 辅助码
        /// </summary>
        public string m_strASSIST_CODE01_CHR;

        /// <summary>
        /// 五笔代码
        /// </summary>
        public string m_strWB_CODE_CHR;

        /// <summary>
        /// 辅助码
        /// </summary>
        public string m_strASSIST_CODE02_CHR;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 摘要
        /// </summary>
        public string m_strSUMMARY_VCHR;

        /// <summary>
        /// 统计组工作组ID
        /// </summary>
        public string m_strWORK_GROUP_ID_CHR;

    }
}
