using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 数据版本信息
    /// </summary>
    [Serializable]
    public class clsGastNurse_DataInfo : clsTransDataInfo
    {

        #region "属性"
        /// <summary>
        /// 记录内容
        /// </summary>
        public clsGastNurse_VO[] m_objRecordArr;

        /// <summary>
        /// 胃肠功能锻炼详细内容
        /// </summary>
        public clsGastNurse_VO[] m_objDetailArr;
        #endregion

    }
}
