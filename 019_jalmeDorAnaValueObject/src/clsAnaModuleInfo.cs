/*
 * Serializable menu module node that holds its own ID, parent ID, caption, target class, method,
 * assembly and display settings, plus its child nodes, so a set of these can form a menu tree.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 模块表VO
	/// </summary>

	[Serializable]
    public class clsAnaModuleInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 菜单属性

        public int m_intModuleID;                           // 菜单ID
        public int m_intParentID;                           // 父菜单ID
        public string m_strCaptionName;                     // 菜单名称
        public string m_strClassName;                       // 菜单类
        public int m_intIconIndex;                          // 菜单图片所在索引
        public int m_intStatus;                             // 菜单状态
        public int m_intType;                               // 菜单类型
        public string m_strMethod;                          // 菜单调用方法
        public int m_intDisplayType;                        // 窗体打开方式
        public string m_strAssembly;                        // 窗体dll文件名

        public bool m_blnIsNew;                             //上一版本是否存在该模块

        /// <summary>
        /// Created per instance, so a new node has an empty, non-null child list; it is not tied to
        /// m_intParentID, so callers keep both in step.
        /// </summary>
        public  List<clsAnaModuleInfo> m_lstChildModule = new List<clsAnaModuleInfo>(); // 下一级子菜单

        #endregion
    }
}
