/*
 * A serializable response that carries a single string resultcode.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class delete_fypd_res : IYBApiDataResponse
    {
        public string resultcode
        {
            get;
            set;
        }
    }
}
