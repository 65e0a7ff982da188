/*
 * Serializable holder of the application ID, recipe ID, item code and operator ID, all kept as
 * plain public strings.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsInfInvalidApplication_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strApplicationID;
        public string m_strOutPatrecipeID;
        public string m_strItemCode;
        public string m_strOperatorID;
    }
}
