namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 模块配置界面用到的字符串(列名、标记、提示信息)
    /// </summary>
    internal static class Resources
    {
        #region 模块表列名
        internal static string moduleid_int { get { return "moduleid_int"; } }
        internal static string modulename_vchr { get { return "modulename_vchr"; } }
        internal static string parent_int { get { return "parent_int"; } }
        internal static string index_int { get { return "index_int"; } }
        internal static string imageindex_int { get { return "imageindex_int"; } }
        internal static string tstatus_int { get { return "tstatus_int"; } }
        internal static string displaytype_int { get { return "displaytype_int"; } }
        internal static string ismenuitem_int { get { return "ismenuitem_int"; } }
        internal static string powercode_int { get { return "powercode_int"; } }
        internal static string description_vchr { get { return "description_vchr"; } }
        internal static string formid_int { get { return "formid_int"; } }
        internal static string formdesc_vchr { get { return "formdesc_vchr"; } }
        #endregion

        #region 标记
        /// <summary>
        /// 子节点已加载的节点的 StateImageKey
        /// </summary>
        internal static string end { get { return "end"; } }
        /// <summary>
        /// 列表当前装的是角色(AccessibleDescription)
        /// </summary>
        internal static string Roles { get { return "Roles"; } }
        #endregion

        #region 提示信息
        internal static string m_strAddSuss { get { return "保存成功！"; } }
        internal static string m_strAddFault { get { return "保存失败！"; } }
        internal static string m_strMoveFault { get { return "移动失败！"; } }
        internal static string m_strMoveMessage { get { return "请先选择模块节点！"; } }
        internal static string m_strModuleDeleteMess { get { return "删除该模块节点？"; } }
        #endregion
    }
}
