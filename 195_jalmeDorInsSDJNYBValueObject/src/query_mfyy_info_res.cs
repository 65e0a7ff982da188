/*
 * Response adding resultCode, mfyysm and mfyyye. Because C# names are case-sensitive, resultCode
 * is a separate property from the inherited resultcode.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;

    [Serializable]
    public class query_mfyy_info_res : IYBApiDataResponse
    {
        public string resultCode { get; set; }
        public string mfyysm { get; set; }
        public string mfyyye { get; set; }
    }
}
