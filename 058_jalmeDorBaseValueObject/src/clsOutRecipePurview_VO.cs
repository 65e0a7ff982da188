using System;
using System.Collections;


namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 处方权限
    /// </summary>
    [Serializable]
    public class clsOutRecipePurview_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 开单人
        /// </summary>
        public string EmpID = "";

        /// <summary>
        /// Temp DoctorPurview_VO
        /// </summary>
        public ArrayList PurviewArr = new ArrayList();
    }
}
