/*
 * Holds two int flags, an int source and a string flag, all starting at 0 or null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 管理新办入院需要传递的参数
    /// </summary>
    [Serializable]
    public class clsRegisterParameterVO:clsJALMEDOR_BaseVO
    {
        public int m_intFlag;
        public string m_strHeardFlag;
        public int m_intSourse;
        public int m_intIsNewPatient;   
    }
}
