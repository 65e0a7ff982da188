/*
 * Holds the settlement request for function bizh110103: the four identifying fields plus bka001.
 * toXML renders them into a program XML string after the session and function IDs.
 */
namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 西安特商保--商保住院结算VO
    /// </summary>
    public class BIZH110103_vo : BIZH_Base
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
        /// 病患自付费总额
        /// </summary>
        public string bka001 { get; set; }

        /// <summary>
        /// 功能ID
        /// </summary>
        public override string function_id { get; set; } = "bizh110103";

        /// <summary>
        /// bka001 is a string, so the amount is sent exactly as the caller formatted it, with no
        /// numeric check.
        /// </summary>
        public override string toXML()
        {
            // No XML declaration is prepended. bka001 is written last, in the same literal that
            // closes </program>, and a null value yields an empty element.
            string xml = "<program><session_id>" + session_id + "</session_id>" +
                "<function_id>" + function_id + "</function_id>" +
                "<bka895>" + bka895 + "</bka895>" +
                "<bka896>" + bka896 + "</bka896>" +
                "<akb020>" + akb020 + "</akb020>" +
                "<bka006>" + bka006 + "</bka006>" +
                "<bka001>" + bka001 + "</bka001></program>";

            return xml;
        }

    }
}
