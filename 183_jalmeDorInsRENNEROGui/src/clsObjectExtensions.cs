namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 取值扩展: 单元格等对象转文本, null/DBNull 为空串.
    /// </summary>
    public static class clsObjectExtensions
    {
        public static string toNString(this object p_objValue)
        {
            if (p_objValue == null || p_objValue == System.DBNull.Value) return string.Empty;
            return p_objValue.ToString();
        }
    }
}
