/*
 * Serializable pair of strings that relates a user group ID to a child user group ID.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsApplUserGroupRelation_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string strUserGroupID;
        public string strChildUserGroupID;
    }
}
