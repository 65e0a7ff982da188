/*
 * Request with no inputs; its infno defaults to "read_card_qgyd".
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class read_card_qgyd_vo : IYBApiDataRequest {
        public string infno {
            get;
            set;
        } = "read_card_qgyd";
    }
}
