/*
 * Links an apply unit to a property and one of its values, with an int priority starting at 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsUnitPropertyRelate_VO :clsJALMEDOR_BaseVO
    {
        public string m_strAPPLY_UNIT_ID_CHR;
        public string m_strUNIT_PROPERTY_ID_CHR;
        public string m_strVALUE_ID_CHR;
        public int m_intPRIORITY_NUM;

        public clsUnitPropertyRelate_VO()
        {            
        }
    }
}
