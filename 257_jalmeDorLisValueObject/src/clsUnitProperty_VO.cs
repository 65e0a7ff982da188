/*
 * Unit property definition with ID, name, summary and priority, plus in-use, sample and
 * application flags held as ints.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsUnitProperty_VO :clsJALMEDOR_BaseVO
    {
        public string m_strPROPERTY_ID_CHR;
        public string m_strPROPERTY_NAME_VCHR;
        public string m_strSUMMARY_VCHR;
        public int m_intPROPERTY_PRIORITY_NUM;
        public int m_intINUSE_FLAG_NUM;
        public int m_intSample_Flag_Num;
        public int m_intAppl_Flag_Num;

        public clsUnitProperty_VO()
        { 
        }

        /// <summary>
        /// Shows the name, as clsApplyUnitProperty.ToString also does through PropertyVO.
        /// </summary>
        public override string ToString()
        {
            return m_strPROPERTY_NAME_VCHR;
        }
    }
}
