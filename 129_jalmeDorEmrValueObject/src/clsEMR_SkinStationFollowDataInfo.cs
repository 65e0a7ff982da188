using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 版本信息
    /// </summary>
    [Serializable]
    public class clsEMR_SkinStationFollowDataInfo : clsTransDataInfo
    {

        #region "属性"
        /// <summary>
        /// 记录内容
        /// </summary>
        public clsEMR_SkinStationFollowValue[] m_objRecordArr;
        #endregion
    }
}
