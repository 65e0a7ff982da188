using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Valrilor.SymeRex.ValueObject
{
    /// <summary>
    /// The attribute is not inherited, so this subclass needs its own.
    /// </summary>
    [Serializable]
    public class clsQindDaoInput_VO : clsJALMEDOR_BaseVO
    {
        public clsQindDaoInput_VO()
        {

        }
    }
}
