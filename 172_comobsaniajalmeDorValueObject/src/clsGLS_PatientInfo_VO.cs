using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Every field starts as an empty string, so a blank record holds no nulls.
    /// </summary>
    [Serializable]
    public class clsGLS_PatientInfo_VO:clsJALMEDOR_BaseVO
    {
         
        /// <summary>
        ///姓名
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
        /// 就诊卡号
        /// </summary>
        public string CardNo = "";
    }
}
