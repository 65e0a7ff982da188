/*
 * Holds the five identity-confirmation request fields for function bizh110001. toXML writes them,
 * after the session and function IDs, into one flat program XML string.
 */
namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 西安特商保--身份确认VO
    /// </summary>
    public class BIZH110001_vo : BIZH_Base
    {

        /// <summary>
        /// 医疗类别：0普通医疗 1门特
        /// </summary>
        public string aab301 { get; set; }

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
        public override string function_id { get; set; } = "bizh110001";

        /// <summary>
        /// Builds the request by plain string concatenation, so the element order is fixed here. A
        /// null property concatenates as an empty string, which gives an empty element such as
        /// &lt;bka006&gt;&lt;/bka006&gt;.
        /// </summary>
        public override string toXML()
        {
            // No XML declaration is prepended, so the string starts directly at <program>.
            // session_id comes from BIZH_Base.
            string xml = "<program><session_id>" + session_id + "</session_id>" +
                "<function_id>" + function_id + "</function_id>" +
                "<aab301>" + aab301 + "</aab301>" +
                "<bka895>" + bka895 + "</bka895>" +
                "<bka896>" + bka896 + "</bka896>" +
                "<akb020>" + akb020 + "</akb020>" +
                "<bka006>" + bka006 + "</bka006>" +
                "</program>";

            return xml;
        }

    }
}
