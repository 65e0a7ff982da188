using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 版本信息
    /// </summary>
    [Serializable]
    public class clsEMR_VaginalExaminationDataInfo : clsTransDataInfo
    {

        #region "属性"
        /// <summary>
        /// 记录内容
        /// </summary>
        public clsEMR_VaginalExaminationValue[] m_objRecordArr;
        #endregion
    }
}
