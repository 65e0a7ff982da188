// The project's own column attribute of the SelvaZa.DbCore layer (no file of the tree held it):
// [Entity(columnName, order, isFill, IsPrimaryKey = .., IsIdentity = ..)] on every Models/ property.
using System;

namespace SelvaZa.DbCore.Entitys
{
    /// <summary>
    /// 实体属性对应的列
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class EntityAttribute : Attribute
    {
        public EntityAttribute(string fieldName, int order, bool isFill = false)
        {
            this.FieldName = fieldName;
            this.Order = order;
            this.IsFill = isFill;
        }

        /// <summary>
        /// 列名
        /// </summary>
        public string FieldName { get; private set; }

        /// <summary>
        /// 列序号
        /// </summary>
        public int Order { get; private set; }

        /// <summary>
        /// 是否必填
        /// </summary>
        public bool IsFill { get; private set; }

        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsPrimaryKey { get; set; }

        /// <summary>
        /// 是否自增列（由数据库生成，插入时不传）
        /// </summary>
        public bool IsIdentity { get; set; }
    }
}
