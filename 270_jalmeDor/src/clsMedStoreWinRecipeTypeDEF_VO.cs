/*
 * Serializable triple of a store ID, a window ID and an int type; the IDs are null and the type is
 * 0 until set.
 */
using System;

namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            /// <summary>
            /// 药房窗口对应处方类别
            /// </summary>
            [Serializable]
            public class clsMedStoreWinRecipeTypeDEF_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {
                #region 数据成员
                public string m_strMEDSTOREID_CHR;
                public string m_strWINDOWID_CHR;
                public int m_intRecipeType = 0;       
                #endregion
            }
        }
    }
}
