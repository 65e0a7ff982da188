/*
 * One item of a lab knowledge atlas, tied to its type by strAtlasTypeID. Every field, including
 * the begin date, is a string that starts null.
 */
using System;


namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 功能描述：医学数据库检验知识图谱项目VO
    /// </summary>
     [Serializable]
    public class clsKnowledgeAtlasItemForCheckLab
    {
         public string strAtlasItemID;
         public string strAtlasTypeID;
         public string strAtlasItemName;
         public string strBeginDate;
         public string strRemark;
         public string strOperatorID;

    }
}
