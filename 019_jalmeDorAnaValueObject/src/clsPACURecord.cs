using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 功能：PACU记录信息实体类
    /// </summary>	
    [Serializable()]
    public class clsPACURecord :  clsRecordContentBase
    {
        /// <summary>
        /// 体重
        /// </summary>
        public string m_strWeight;
        /// <summary>
        /// 身高
        /// </summary>
        public string m_strHeight;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPulse;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTemperature;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBreath;
        /// <summary>
        /// 舒张压
        /// </summary>
        public string m_strDBP;
        /// <summary>
        /// 收缩压
        /// </summary>
        public string m_strSBP;
        /// <summary>
        /// 血型
        /// </summary>
        public string m_strBlodType;
        /// <summary>
        /// 精神状态
        /// </summary>
        public string m_strMind;
        /// <summary>
        /// 失血量
        /// </summary>
        public string m_strBlood;   
        /// <summary>
        /// 尿量
        /// </summary>
        public string m_strUrine;   
        /// <summary>
        /// 其他出量
        /// </summary>
        public string m_strOther;   
        /// <summary>
        /// 麻醉用药
        /// </summary>
        public string m_strPreAnaDrug;
        /// <summary>
        /// 麻醉效果
        /// </summary>
        public string m_strAnaEffect;
        /// <summary>
        /// 特殊情况
        /// </summary>
        public string m_strSpeicalCase;
        /// <summary>
        /// 麻醉方式
        /// </summary>
        public string m_strAnaMode;
        /// <summary>
        /// 术前诊断
        /// </summary>
        public string m_strPreOperationName;
        /// <summary>
        /// 病患ASA级别
        /// </summary>
        public string m_strASALevel;
    }
}
