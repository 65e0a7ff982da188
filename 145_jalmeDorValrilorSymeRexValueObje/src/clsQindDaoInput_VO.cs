/*
 * Serializable value object, derived from clsJALMEDOR_BaseVO, holding ten string properties with
 * no validation or defaults, so every one is null until assigned.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Valrilor.SymeRex.ValueObject
{
    [Serializable]
    public class clsQindDaoInput_VO : clsJALMEDOR_BaseVO
    {
        public clsQindDaoInput_VO()
        {

        }

        public string msg_type { get; set; }
        public string msg_txn_code { get; set; }
        public string msg_crrltn_id { get; set; }
        public string msg_flg { get; set; }
        public string msg_sender { get; set; }
        public string msg_time { get; set; }
        public string msg_sys_sn { get; set; }
        public string msg_ver { get; set; }
        public string msg_sign { get; set; }
        /// <summary>
        /// body is a single string, unlike the typed list that clsQindDaoOutPatientInvoice_VO uses
        /// for its item entries.
        /// </summary>
        public string body { get; set; }
    }
}
