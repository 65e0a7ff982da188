/*
 * A plain data holder of four settable string properties, with no behaviour or validation.
 */
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class DiseInfo
    {
        public string diag_type { get; set; }
        public string maindiag_flag { get; set; }
        public string dise_code { get; set; }
        public string dise_name { get; set; }
    }
}
