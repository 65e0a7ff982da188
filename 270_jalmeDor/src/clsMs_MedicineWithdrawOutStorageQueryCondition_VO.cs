/*
 * Serializable set of query filters holding a date range as strings, several IDs and three int
 * codes.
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
            public class clsMs_MedicineWithdrawOutStorageQueryCondition_VO : clsJALMEDOR_BaseVO
            {
                #region 数据项		
                /// <summary>
                /// The dates are strings, so their format is whatever the caller puts in; nothing
                /// in this class parses or checks them.
                /// </summary>
                public string m_strQueryBeginDate;
                public string m_strQueryEndDate;
                public string m_strStorageID;
                public string m_strOutStorageID;
                public int m_intOutStorageType;
                public int m_intStatus;
                public int m_intFormType;
                public string m_strMedicineID;
                public string m_strLotNo;
                public string m_strASKDEPT_CHR;
                #endregion
            }
        }
    }
}
