using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///仪器项目对应关系VO 对应表LIS_CHECK_APPUNIT
	/// </summary>
    [Serializable]
    public class clsLisCheckAppUnit : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 仪器编码
        /// </summary>
        public string m_strDeviceModelID;
        /// <summary>
        /// 医嘱项目编码
        /// </summary>
        public string m_strAppUnitID;
        /// <summary>
        /// 是否默认项目（1 是 0 否）
        /// </summary>
        public string m_strIsDefault_chr;
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string m_strAppUnitName;
        #endregion
    }
}
