/*
 * Two plain row holders for the hjalriria comparison report, one row per hjalriria and one per
 * department, with every count kept as a string.
 */
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 医院统计信息实体
    /// </summary>
    public class Athlete
    {
        public string 医院id { get; set; }
        public string 医院名称 { get; set; }
        public string 挂号人次 { get; set; }
        public string 处方数 { get; set; }
        public string 出院人数 { get; set; }
        public string 入院人数 { get; set; }
        public string 在院人数 { get; set; }
    }

    /// <summary>
    /// 科室统计信息实体
    /// </summary>
    public class Athlete2
    {
        /// <summary>
        /// This name must equal the 医院名称 of an Athlete row, because the DataSet relation built from
        /// these rows joins the two tables on it.
        /// </summary>
        public string 医院名称 { get; set; }
        public string 科室名称 { get; set; }
        public string 挂号人次 { get; set; }
        public string 处方数 { get; set; }
        public string 出院人数 { get; set; }
        public string 入院人数 { get; set; }
        public string 在院人数 { get; set; }
    }
}
