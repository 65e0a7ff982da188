/*
 * Holds the inpatient fee-detail upload request for function bizh110104: nineteen string fields
 * covering department, doctors, bed, admission and discharge data and a self-paid amount. toXML
 * writes them, after the session and function IDs, as elements of one program document headed by a
 * UTF-8 XML declaration.
 */
namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 西安特商保--住院病人费用明细上报接口VO
    /// </summary>
    public class BIZH110104_vo : BIZH_Base
    {

        /// <summary>
        /// 住院科室代码
        /// </summary>
        public string aaa027 { get; set; }

        /// <summary>
        /// 险种类别
        /// </summary>
        public string akb020 { get; set; }

        /// <summary>
        /// 人员编号
        /// </summary>
        public string aac001 { get; set; }

        /// <summary>
        /// 医疗人员类别(9外籍人员)
        /// </summary>
        public string aka130 { get; set; }

        /// <summary>
        /// 治疗类别(门诊特殊病11——12) 日间手术2
        /// </summary>
        public string bka006 { get; set; }

        /// <summary>
        /// 医生编码
        /// </summary>
        public string bka017 { get; set; }

        /// <summary>
        /// 住院医生编码
        /// </summary>
        public string bka014 { get; set; }

        /// <summary>
        /// 入院时间
        /// </summary>
        public string bka015 { get; set; }

        /// <summary>
        /// 病床号
        /// </summary>
        public string bka021 { get; set; }

        /// <summary>
        /// 患者所在区域
        /// </summary>
        public string bka022 { get; set; }

        /// <summary>
        /// 病例号
        /// </summary>
        public string bka019 { get; set; }

        /// <summary>
        /// 出院医生
        /// </summary>
        public string bka020 { get; set; }

        /// <summary>
        /// 出院科室
        /// </summary>
        public string bka026 { get; set; }

        /// <summary>
        /// 出院病区
        /// </summary>
        public string bka025 { get; set; }

        /// <summary>
        /// 出院时间
        /// </summary>
        public string bka070 { get; set; }

        /// <summary>
        /// 入院转归(1治愈2好转3未愈4死亡5其他)
        /// </summary>
        public string akc172 { get; set; }

        /// <summary>
        /// 处方医生(未维护的处方取医院医生对应)
        /// </summary>
        public string bka893 { get; set; }

        /// <summary>
        /// 自费金额
        /// </summary>
        public string aaz267 { get; set; }

        /// <summary>
        /// 所属病区
        /// </summary>
        public string bka042 { get; set; }

        /// <summary>
        /// 功能ID
        /// </summary>
        public override string function_id { get; set; } = "bizh110104";

        /// <summary>
        /// Each property is written exactly once, in declaration order, in an element named after
        /// the property; this concatenation, not reflection, fixes the order. function_id defaults
        /// to bizh110104 but has a setter, so a caller can replace it before calling toXML.
        /// </summary>
        public override string toXML()
        {
            // bka015, bka070 and aaz267 are plain strings, so they are sent in whatever format the
            // caller set, with no date or amount check. A null field concatenates as empty, giving
            // e.g. <bka070></bka070>.
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<program><session_id>" + session_id + "</session_id>" +
                "<function_id>" + function_id + "</function_id>" +
                "<aaa027>" + aaa027 + "</aaa027>" +
                "<akb020>" + akb020 + "</akb020>" +
                "<aac001>" + aac001 + "</aac001>" +
                "<aka130>" + aka130 + "</aka130>" +
                "<bka006>" + bka006 + "</bka006>" +
                "<bka017>" + bka017 + "</bka017>" +
                "<bka014>" + bka014 + "</bka014>" +
                "<bka015>" + bka015 + "</bka015>" +
                "<bka021>" + bka021 + "</bka021>" +
                "<bka022>" + bka022 + "</bka022>" +
                "<bka019>" + bka019 + "</bka019>" +
                "<bka020>" + bka020 + "</bka020>" +
                "<bka026>" + bka026 + "</bka026>" +
                "<bka025>" + bka025 + "</bka025>" +
                "<bka070>" + bka070 + "</bka070>" +
                "<akc172>" + akc172 + "</akc172>" +
                "<bka893>" + bka893 + "</bka893>" +
                "<aaz267>" + aaz267 + "</aaz267>" +
                "<bka042>" + bka042 + "</bka042></program>";

            // The returned string already holds the declaration and the program root.
            return xml;
        }

    }
}
