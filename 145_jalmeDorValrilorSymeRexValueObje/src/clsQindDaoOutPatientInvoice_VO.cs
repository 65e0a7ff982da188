using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Valrilor.SymeRex.ValueObject
{
     /// <summary>
     /// All four strings stay null until assigned, because no constructor sets them.
     /// </summary>
     [Serializable]
   public class clsQindDaoOutPatientInvoice_VO : clsJALMEDOR_BaseVO
    {
        public string seqid { get; set; }
        public string invoiceNo { get; set; }
        public string patientName { get; set; }
        public string patientCardNo { get; set; }
    }
}
