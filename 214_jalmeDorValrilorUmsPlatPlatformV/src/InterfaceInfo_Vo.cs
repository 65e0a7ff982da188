using System.Collections.Generic;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    ///<summary>
    ///平台接口定义
    ///</summary>
    public class InterfaceInfo_Vo
    {
        /// <summary>
        /// 平台接口数据集
        /// </summary>
        public InterfaceInfoData_Vo Data { get; set; }

        /// <summary>
        ///平台接口字段列表
        /// </summary>
        public List<InterfaceInfoColumn_Vo> Columns { get; set; }

        /// <summary>
        ///平台接口
        /// </summary>
        public InterfaceInfoSql_Vo Sql { get; set; }

        ///<summary>
        ///平台报表筛选条件
        ///</summary>
        public List<ReportItemFilter_Vo> Filters { get; set; }

        /// <summary>
        /// 医疗机构ID  (HJALRIRIA_ID)
        /// </summary>
        public string HjalririaId { get; set; }
    }

    ///<summary>
    ///平台接口数据集
    ///</summary>
    public class InterfaceInfoData_Vo
    {
        /// <summary>
        /// 平台编码
        /// </summary>
        public string PlatId { get; set; }
        /// <summary>
        /// 接口编码
        /// </summary>
        public string InterfaceId { get; set; }

        /// <summary>
        /// 接口代码
        /// </summary>
        public string InterfaceCode { get; set; }

        /// <summary>
        /// 接口名称
        /// </summary>
        public string InterfaceName { get; set; }

        /// <summary>
        /// 接口类型
        /// </summary>
        public string InterfaceType { get; set; }

        /// <summary>
        /// 上层接口代码
        /// </summary>
        public string ParentId { get; set; }

        /// <summary>
        /// 医疗机构ID  (HJALRIRIA_ID)
        /// </summary>
        public string HjalririaId { get; set; }
    }

    ///<summary>
    ///平台接口
    ///</summary>
    public class InterfaceInfoSql_Vo
    {
        /// <summary>
        /// 默认为:True
        /// True:普通Sql,False：转行列sql
        /// </summary>
        public bool IsNomalSql { get; set; } = true;

        /// <summary>
        /// SQL语句
        /// </summary>
        public string SqlStr { get; set; }

        /// <summary>
        /// 作为列表头的列名
        /// </summary>
        /// <remarks>ReportAttributes.CrossColumnName</remarks>
        public string CrossColumnName { get; set; }

        /// <summary>
        /// 转为行的列名
        /// </summary>
        /// <remarks>ReportAttributes.CrossRowName</remarks>
        public string CrossRowName { get; set; }

        /// <summary>
        /// 统计的列名
        /// </summary>
        /// <remarks>ReportAttributes.GroupColumnName</remarks>
        public string GroupColumnName { get; set; }

        /// <summary>
        /// 统计的结果列表
        /// </summary>
        /// <remarks>ReportAttributes.GroupSumColumnName</remarks>
        public string GroupSumColumnName { get; set; }

       
    }

    ///<summary>
    ///平台接口字段列表
    ///</summary>
    public class InterfaceInfoColumn_Vo
    {
        /// <summary>
        /// 接口编码
        /// </summary>
        public string InterfaceId { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// 字段描述
        /// </summary>
        public string ColumnDec { get; set; }
        /// <summary>
        /// 列数据类型
        /// </summary>
        public string ColumnType { get; set; }

        /// <summary>
        /// 列类型的缩写
        /// </summary>
        public string ColumnTypeName { get; set; }

        /// <summary>
        /// 列数据长度
        /// </summary>
        public string ColumnLength { get; set; }
        /// <summary>
        /// SQL名称
        /// </summary>
        public string SqlFieldName { get; set; }
      
        ///<summary>
        ///数据字典(值域)
        ///</summary>
        public string DictId { get; set; }

        /// <summary>
        /// Plain string with no default, so it stays null until assigned. Nothing here keeps it in
        /// step with DictId.
        /// </summary>
        public string DictName { get; set; }

        ///<summary>
        ///是否输出列可见：0不可见、1：可见
        ///</summary>
        public int InputColumnVisible { get; set; }
    }
}
