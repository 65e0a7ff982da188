/*
 * Carries five plain string fields for one register detail entry.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    /// <summary>
    /// Not derived from clsJALMEDOR_BaseVO.
    /// </summary>
    [Serializable]
    public class RegisterDetailVo
    {
        public string chargeid;
        public string cont;
        public string ment;
        public string payid;
        public string typeid;

        /// <summary>
        /// Starts every field as an empty string, so code reading a new instance never meets null.
        /// </summary>
        public RegisterDetailVo()
        {
            typeid = "";
            chargeid = "";
            payid = "";
            ment = "";
            cont = "";
        }
    }
}
