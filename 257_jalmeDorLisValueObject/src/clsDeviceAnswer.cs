using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    ///回应报文实体
    /// </summary>
    [Serializable]
    public class clsDeviceAnswer : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 回应ID
        /// </summary>
        public string m_strDevice_AnswerID;
        /// <summary>
        /// 回应的仪器ID
        /// </summary>
        public string m_strDeviceModelID;
        /// <summary>
        /// 回应的接收
        /// </summary>
        public string m_strReceiveData_vchr;
        /// <summary>
        /// 仪器的输出
        /// </summary>
        public string m_strSendData_vchr;
        /// <summary>
        /// 触发条件
        /// </summary>
        public string m_strTrigger_Conditions_vchr;
        /// <summary>
        /// 判断类型
        /// </summary>
        public string m_strTrigger_Conditions_type_chr;

        /// <summary>
        /// 仪器名称
        /// </summary>
        public string m_strDeviceModelName;
    }
}
