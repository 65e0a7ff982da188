using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>	
    /// 功能摘要:电子病历获取患者的基本信息
    /// 创建时间:2009-9-11
    /// 文件名称:clsGLS_PatientInfo_VO.cs
    /// </summary>  
    [Serializable]
    public class clsGLS_PatientInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All four fields start as empty strings rather than null.
        /// </summary>
        public clsGLS_PatientInfo_VO()
        {
        }

        #region 基本信息
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string Name = "";

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex = "";

        /// <summary>
        /// 年龄
        /// </summary>
        public string Age = "";

        /// <summary>
        /// Card number; empty until set, like the other fields.
        /// </summary>
        public string CardNo = "";

        #endregion

    }
}
