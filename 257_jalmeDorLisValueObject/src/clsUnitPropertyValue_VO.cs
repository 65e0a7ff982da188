/*
 * One allowed value of a unit property: property ID, value ID, value text and an in-use flag.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsUnitPropertyValue_VO :clsJALMEDOR_BaseVO
    {
        public string m_strPROPERTY_ID_CHR;
        public string m_strVLAUE_VCHR;
        public int m_intINUSE_FLAG_NUM;

        public string m_strVALUE_ID_CHR;

        public clsUnitPropertyValue_VO()
        { 
        }

        /// <summary>
        /// Returns the value text, which is null if it was never set.
        /// </summary>
        public override string ToString()
        {
            return m_strVLAUE_VCHR;
        }
    }
}
