/*
 * Holds a medicine preparation type code and name with two int flags starting at 0. ToString
 * returns the name, which is "" until set.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMEDICINEPREPTYPE_VO 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsMEDICINEPREPTYPE_VO : clsJALMEDOR_BaseVO
	{
        
        public string m_strMEDICINEPREPTYPE_CHR = "";
        public string m_strMEDICINEPREPTYPENAME_VCHR = ""; 
        public int m_intFLAGA_INT =  0 ;
        public int m_intPIECEFLAG_INT = 0;
        public override string ToString()
        {
            //由于LIST的原因，当不能显示时，其返回对象的类型，当展开时调用该方法显示
            return m_strMEDICINEPREPTYPENAME_VCHR;
        }
        


        
	}
}
