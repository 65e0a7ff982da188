// The project's own entity writer of the SelvaZa.DbCore layer (EmDbContextMethod.Insert): builds a
// parameterised INSERT from the [Entity] columns of a Models/ class (table = class name, identity
// columns left to the database) and runs it through an IDbHelper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using SelvaZa.DbCore.DBHelper;
using SelvaZa.DbCore.Entitys;

namespace SelvaZa.DbCore
{
    /// <summary>
    /// 实体数据库操作
    /// </summary>
    public class DbContext
    {
        private readonly IDbHelper m_objDbHelper;

        public DbContext(IDbHelper dbHelper)
        {
            m_objDbHelper = dbHelper;
        }

        /// <summary>
        /// 实体的列（按序号）
        /// </summary>
        public static List<KeyValuePair<EntityAttribute, PropertyInfo>> GetColumns(Type entityType)
        {
            List<KeyValuePair<EntityAttribute, PropertyInfo>> lst = new List<KeyValuePair<EntityAttribute, PropertyInfo>>();
            foreach (PropertyInfo prop in entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                EntityAttribute att = (EntityAttribute)Attribute.GetCustomAttribute(prop, typeof(EntityAttribute));
                if (att != null)
                {
                    lst.Add(new KeyValuePair<EntityAttribute, PropertyInfo>(att, prop));
                }
            }
            return lst.OrderBy(p => p.Key.Order).ToList();
        }

        /// <summary>
        /// 插入一个实体，返回影响行数
        /// </summary>
        public int Insert(EntityBase entity)
        {
            Type t = entity.GetType();
            StringBuilder sbCols = new StringBuilder();
            StringBuilder sbVals = new StringBuilder();
            Dictionary<string, object> dbParam = new Dictionary<string, object>();
            int i = 0;
            foreach (KeyValuePair<EntityAttribute, PropertyInfo> col in GetColumns(t))
            {
                if (col.Key.IsIdentity)
                {
                    continue;
                }
                if (i > 0)
                {
                    sbCols.Append(", ");
                    sbVals.Append(", ");
                }
                string paramName = "p" + i;
                sbCols.Append(col.Key.FieldName.ToLower());
                sbVals.Append("@" + paramName);
                dbParam[paramName] = col.Value.GetValue(entity, null);
                i++;
            }
            string sql = "insert into " + t.Name.ToLower() + " (" + sbCols + ") values (" + sbVals + ")";
            int ret = m_objDbHelper.ExecuteNonQuery(sql, dbParam);
            entity.ClearChangedFields();
            return ret;
        }
    }
}
