/*
 * Request that sends one settlement ID, p_jshid, with infno preset to print_jsfp.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class print_jsfp_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 结算ID
        /// </summary>
        public string p_jshid { get; set; }

        public string infno { get; set; } = "print_jsfp";
    }
}
