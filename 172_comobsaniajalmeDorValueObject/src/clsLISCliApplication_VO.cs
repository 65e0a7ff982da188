using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 项目信息树节点类
    /// </summary>
    [Serializable]
    public class clsLISCheckItemNode
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string strID;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string strName;
    }
    /// <summary>
    /// 申请单位信息类
    /// </summary>
    [Serializable]
    public class clsLISApplyUnitNode
    {
        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string strID;
        /// <summary>
        /// 申请单位名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 申请单位下所辖项目
        /// </summary>
        public List<clsLISCheckItemNode> objItems;
    }
    /// <summary>
    /// 用户组信息树节点类
    /// </summary>
    [Serializable]
    public class clsLISUserGroupNode
    {
        /// <summary>
        /// 用户组名
        /// </summary>
        public string strName;
        /// <summary>
        /// 用户组ID
        /// </summary>
        public string strID;
        /// <summary>
        /// 当前节点的子节点类集合
        /// </summary>
        public List<clsLISUserGroupNode> objChildNodes;
        /// <summary>
        /// 当前节点下的申请单位类集合
        /// </summary>
        public List<clsLISApplyUnitNode> objUnitNodes;
    }
}
