/*
 * Serializable value object, derived from clsJALMEDOR_BaseVO, carrying four string properties;
 * each stays null until a caller sets it.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Valrilor.SymeRex.ValueObject
{
    [Serializable]
    public class clsQinDaoOutput_VO : clsJALMEDOR_BaseVO
    {
        public clsQinDaoOutput_VO()
        {

        }

        public string msg_rsp_code { get; set; }
        public string msg_rsp_desc { get; set; }
        public string tranID { get; set; }
        public string remark { get; set; }
    }
}
