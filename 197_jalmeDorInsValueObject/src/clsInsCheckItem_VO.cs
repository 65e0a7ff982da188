/*
 * Pairs an item code with its name; both are strings that start empty rather than null.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{

    [Serializable()]
    public class clsInsCheckItem_VO : clsJALMEDOR_BaseVO
    {
        public string strItemCode = String.Empty;
        public string strItemName = String.Empty;
    }

}
