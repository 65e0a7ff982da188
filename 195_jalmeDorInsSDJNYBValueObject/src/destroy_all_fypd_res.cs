/*
 * A serializable response that carries a single string resultcode.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class destroy_all_fypd_res : IYBApiDataResponse
    {
        public string resultcode
        {
            get;
            set;
        }
    }
}
