/*
 * Bundles query filters into one serializable object: a date range kept as strings, several IDs, a
 * form type and a state.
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
            public class clsMs_InMedicineWithdrawQueryCondition_VO : clsJALMEDOR_BaseVO
            {
                #region 数据项		       
                public string m_strQueryBeginDate;
                public string m_strQueryEndDate;
                public string m_strStorageID;
                public string m_strVendorID;
                public string m_strMedicineID;
                public string m_strMedicineTypeID;
                public string m_strInStorageID;
                /// <summary>
                /// Ints start at 0 and strings at null, so a filter left unset cannot be told apart
                /// from a deliberate 0.
                /// </summary>
                public int m_intFormType;
                public int m_intState;
                public string m_strMakeBillPeopleID;
                public string m_strReturnDeptID;
                #endregion
            }
        }
    }
}
