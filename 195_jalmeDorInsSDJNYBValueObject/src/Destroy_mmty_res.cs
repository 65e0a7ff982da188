/*
 * A serializable response whose single resultcode is kept as a string rather than an int.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class destroy_mmty_res : IYBApiDataResponse
    {
        public string resultcode
        {
            get;
            set;
        }
    }
}
