/*
 * Serializable value object, derived from clsJALMEDOR_BaseVO, describing one entry of the merlist
 * collection on clsQindDaoOutPatientInvoice_VO. Each of its eighteen properties is a plain string
 * with no parsing or range checks, so any formatting or conversion happens in the code that fills
 * or reads it.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Valrilor.SymeRex.ValueObject
{
    [Serializable]
    public class clsQindDaoOutPatientInvoiceItems_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The empty constructor sets nothing, so every property starts as null.
        /// </summary>
        public clsQindDaoOutPatientInvoiceItems_VO()
        {

        }

        public string mer_type { get; set; }
        public string mer_pack { get; set; }
        public string std_doc_id { get; set; }
        public string pro_batch_id { get; set; }
        public string batch { get; set; }
        public string pro_enterprise { get; set; }
        public string gmp_cert_id { get; set; }
        public string mer_specification { get; set; }
        public string mer_name { get; set; }
        public string mer_name_short { get; set; }
        public string comm_name { get; set; }
        public string che_name { get; set; }
        public string mer_biz_code { get; set; }
        /// <summary>
        /// mer_num, mer_price and similar fields are strings here, so the caller must convert them
        /// before any calculation.
        /// </summary>
        public string mer_num { get; set; }
        public string mer_price { get; set; }
        public string dis_rate { get; set; }
        public string mer_total { get; set; }
        public string ret_price { get; set; }
    }
}
