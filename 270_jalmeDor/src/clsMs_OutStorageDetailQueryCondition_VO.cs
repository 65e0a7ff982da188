/*
 * Serializable set of filters for outbound detail lines: one form ID, two series values (one int
 * and one string), a store ID and a status.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            [Serializable]
            public class clsMs_OutStorageDetailQueryCondition_VO : clsJALMEDOR_BaseVO
            {
                #region 数据项
                public string m_strOutStorageID;
                public int m_intSERIESID2_INT;
                public string m_intSERIESID_INT;
                public string m_strStorageID;
                public int m_intStatus;
                #endregion
            }
        }
    }
}
