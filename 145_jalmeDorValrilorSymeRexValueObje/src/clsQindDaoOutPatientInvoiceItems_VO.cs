using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Valrilor.SymeRex.ValueObject
{
    /// <summary>
    /// Declares no item fields yet, but stays marked serializable like its siblings.
    /// </summary>
    [Serializable]
    public class clsQindDaoOutPatientInvoiceItems_VO : clsJALMEDOR_BaseVO
    {
        public clsQindDaoOutPatientInvoiceItems_VO()
        {

        }
    }
}
