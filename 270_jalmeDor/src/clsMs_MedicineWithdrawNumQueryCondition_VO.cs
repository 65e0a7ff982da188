/*
 * Serializable set of five string filters (store, drug, batch, inbound form ID and outbound form
 * ID), each null until set.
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
            public class clsMs_MedicineWithdrawNumQueryCondition_VO : clsJALMEDOR_BaseVO
            {
                #region 数据项
                public string m_strStorageID;
                public string m_strMedicineID;
                public string m_strLotNo;
                public string m_strInStorageID;
                public string m_strOutStorageID;
                #endregion
            }
        }
    }
}
