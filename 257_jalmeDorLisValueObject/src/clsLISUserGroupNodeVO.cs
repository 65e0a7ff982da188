using System;
using System.Collections.Generic;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 用户组节点对象
    /// </summary>
    [Serializable]
    public class clsLISUserGroupNode
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        public string strName;

        /// <summary>
        /// 节点ID
        /// </summary>
        public string strID;

        /// <summary>
        /// 子节点
        /// </summary>
        public List<clsLISUserGroupNode> objChildNodes;

        /// <summary>
        /// 申请项目
        /// </summary>
        public List<clsLISApplyUnitNode> objUnitNodes;
    }

    /// <summary>
    /// 申请项目目录对象
    /// </summary>
    [Serializable]
    public class clsLISApplyUnitNode
    {
        /// <summary>
        /// ID of the application unit.
        /// </summary>
        public string strID;

        /// <summary>
        /// This field is Name, while clsLISCheckItemNode uses strName. Code that reads both node
        /// types must use each name.
        /// </summary>
        public string Name;

        /// <summary>
        /// Check items under this unit. Null until filled.
        /// </summary>
        public List<clsLISCheckItemNode> objItems;
    }

    /// <summary>
    /// 检测项目节点对象
    /// </summary>
    [Serializable]
    public class clsLISCheckItemNode
    {
        /// <summary>
        /// ID of the check item.
        /// </summary>
        public string strID;

        public string strName;
    }

}
