/*
 * A request whose infno defaults to "add_dept". Its four p_ inputs are plain strings with no
 * validation or conversion.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class add_dept_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "add_dept";
        public string p_ksbm
        {
            get;
            set;
        }

        public string p_ksmc
        {
            get;
            set;
        }

        public string p_zxrq
        {
            get;
            set;
        }

        public string p_zxbz
        {
            get;
            set;
        }
    }
}
