/*
 * Serializable link from a user group ID to an apply-unit ID, with an integer order.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsApplUserGroupDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string strUserGroupID;
        public string strApplUnitID;
        public int m_intOrder;
    }
}
