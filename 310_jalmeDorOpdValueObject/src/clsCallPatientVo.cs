/*
 * Carries a patient name and a service number for calling a patient. Both strings start null.
 */
using System;
 

namespace jalmeDor.Opd.ValueObject
{
    [Serializable] 
    public class clsCallPatientVo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 患者名称
        /// </summary>
        public string m_strPatientName;

        /// <summary>
        /// 服务号
        /// </summary>
        public string m_strServerNo;
    }

}
