/*
 * Serializable wrapper around a single department ID string, null until set.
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
            public class clsOutOrInStorageDeptSet : clsJALMEDOR_BaseVO
            {
                public string strDeptid;
            }
        }
    }
}
