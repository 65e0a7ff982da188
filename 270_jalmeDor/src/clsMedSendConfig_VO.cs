/*
 * Serializable record that pairs two window IDs and names with an order value and a store ID and
 * name.
 */
using System;

namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            /// <summary>
            /// 窗口发药设置信息类
            /// </summary>
            [Serializable]
            public class clsMedSendConfig_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {
                #region 数据成员
                public int m_intSeq = 0;
                /// <summary>
                /// These four window fields start as null, while the store fields below start as
                /// empty strings, so the check for an unset value differs between the two groups.
                /// </summary>
                public string m_TreatWinID_chr = null;
                public string m_strConfigWinName = null;
                public string m_GiveWinID_chr = null;
                public string m_strGiveWinName = null;
                public int m_intOrder = 0;

                /// <summary>
                /// 门诊药房代码
                /// </summary>
                public string m_strMedStoreID = "";
                /// <summary>
                /// 门诊药房名称
                /// </summary>
                public string m_strMedStoreName = "";
                #endregion
            }
        }
    }
}
