namespace jalmeDor.Pub.TempCharTool.Dom
{
    /// <summary>
    /// 体温单数据的领域定义
    /// </summary>
    public class clsTempCharDoMain
    {
        /// <summary>
        /// 一天一列数据（OneDateNColumnsData.ValueType）的类型：
        /// 0 为大单元格录入的数据（录入表格 configGrid 的列），1 为画在单元格上的病情符号，2 为写入单元格的文字
        /// </summary>
        public enum DataType
        {
            BigCellData = 0
        }
    }
}
