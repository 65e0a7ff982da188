/*
 * A serializable response that pairs a string resultcode with cxlsh; both are reference-type
 * properties and stay null until assigned.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class destroy_mz_res : IYBApiDataResponse
    {
        public string resultcode
        {
            get;
            set;
        }

        public string cxlsh
        {
            get;
            set;
        }
    }
}
