/*
 * One picture record of an atlas item, linked by strAtlasItemID, with name, file path, begin date
 * and remark. Every field is a string that starts null.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 功能描述：医学数据库检验知识图谱具体见图VO
    /// </summary>
    [Serializable]
    public class clsKnowledgeAtlasPictruesForCheckLab
    {
        public string strPictruesID;
        public string strAtlasItemID;
        public string strPictrueName;
        public string strBeginDate;
        public string strPicPath;
        public string strRemark;
        public string strOperatorID;
    }
}
