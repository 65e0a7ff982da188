/*
 * Print_jsfp response: the base result fields plus a report string.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;

    [Serializable]
    public class print_jsfp_res : IYBApiDataResponse
    {
        public string report { get; set; }
    }
}
