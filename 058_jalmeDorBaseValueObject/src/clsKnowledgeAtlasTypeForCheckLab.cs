/*
 * One atlas type node with a parent ID and a node flag, so types can form a hierarchy. Every field
 * is a string that starts null.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 功能描述：医学数据库检验知识图谱类型VO
    /// </summary>
    [Serializable]
    public class clsKnowledgeAtlasTypeForCheckLab
    {

        public string strAtlasTypeID;	
        public string strAtlasTypeName;	
        public string strBeginDate;
        public string strParentDeptID;	
        public string strNodeFlag;	
        public string strOperatorID;

    }
}
