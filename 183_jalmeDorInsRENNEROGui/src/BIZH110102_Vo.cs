/*
 * Holds four patient and insurance fields for function bizh110102. toXML writes them, after the
 * session and function IDs, into a program XML string.
 */
namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 西安特商保--出院办理结算预处理VO
    /// </summary>
    public class BIZH110102_vo : BIZH_Base
    {
        /// <summary>
        /// 人员现姓名：中文
        /// </summary>
        public string bka895 { get; set; }

        /// <summary>
        /// 人员现证件号码：18位身份证号，门特为手工参保者可输入，医保库没有
        /// </summary>
        public string bka896 { get; set; }

        /// <summary>
        /// 险种类别：商业保险一级险种序号，在源头维护，为中心库中的一级险种序号
        /// </summary>
        public string akb020 { get; set; }

        /// <summary>
        /// 治疗类别
        /// </summary>
        public string bka006 { get; set; }

        /// <summary>
        /// 功能ID
        /// </summary>
        public override string function_id { get; set; } = "bizh110102";

        /// <summary>
        /// Same element shape as the bizh110001 request, but without aab301.
        /// </summary>
        public override string toXML()
        {
            // This request starts with a UTF-8 XML declaration before <program>. The fields follow
            // in fixed order, and any null property yields an empty element.
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<program><session_id>" + session_id + "</session_id>" +
                "<function_id>" + function_id + "</function_id>" +
                "<bka895>" + bka895 + "</bka895>" +
                "<bka896>" + bka896 + "</bka896>" +
                "<akb020>" + akb020 + "</akb020>" +
                "<bka006>" + bka006 + "</bka006>" +
                "</program>";

            return xml;
        }

    }
}
