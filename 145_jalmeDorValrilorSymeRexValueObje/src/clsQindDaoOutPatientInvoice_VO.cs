/*
 * Serializable value object, derived from clsJALMEDOR_BaseVO, that pairs fifteen string properties
 * with a merlist of clsQindDaoOutPatientInvoiceItems_VO entries, giving a header with its items.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Valrilor.SymeRex.ValueObject
{
     [Serializable]
   public class clsQindDaoOutPatientInvoice_VO : clsJALMEDOR_BaseVO
    {
        public string seqid { get; set; }
        public string invoiceNo { get; set; }
        public string patientName { get; set; }
        public string patientCardNo { get; set; }

        public string mct_category { get; set; }
        public string mct_name { get; set; }
        public string mct_sub_name { get; set; }
        public string mct_oper_id { get; set; }
        public string mct_uscc { get; set; }
        public string mct_sin_id { get; set; }
        public string payType { get; set; }
        public string pay_num { get; set; }
        public string amt { get; set; }
        public string tra_time { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// No constructor is declared and merlist has no initializer, so it is null until assigned;
        /// callers must create the list before adding items.
        /// </summary>
        public System.Collections.Generic.List<clsQindDaoOutPatientInvoiceItems_VO> merlist { get; set; }
    }
}
