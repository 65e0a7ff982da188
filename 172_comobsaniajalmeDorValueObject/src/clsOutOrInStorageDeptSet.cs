/*
 * Serializable holder of a single department ID string for in/out storage settings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 出入库科室
    /// </summary>
    [Serializable]
    public class clsOutOrInStorageDeptSet : clsJALMEDOR_BaseVO
    {
        public string strDeptid;

    }
}
