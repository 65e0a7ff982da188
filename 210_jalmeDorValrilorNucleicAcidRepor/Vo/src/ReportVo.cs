using System;

namespace Valrilor.NucleicAcidReport.Vo
{
    /// <summary>
    /// 报表(表单)信息
    /// </summary>
    [Serializable]
    public class FormReportInfo
    {
    }

    /// <summary>
    /// 报表单元格索引项
    /// </summary>
    [Serializable]
    public class CellIndexItem
    {
    }

    /// <summary>
    /// 查询条件参数(条件名 -> 参数)
    /// </summary>
    [Serializable]
    public class QueryParameter
    {
    }
}
