/*
 * A response that pairs a string resultcode with a report string and has the same shape as
 * print_cyd_res.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class print_jsd_res : IYBApiDataResponse
    {
        public string resultcode
        {
            get;
            set;
        }

        public string report
        {
            get;
            set;
        }
    }
}
