// 188 所用、树中别处没有的小工具类, 按调用处写出:
// ExtensionsHelper(空值判断), DataTableHelper(DataTable 按列名转值对象列表), clsInsPublic(分隔串拆分/金额舍入),
// YBDictManage(医保字典项: 类别+编码 -> 名称, 取自 clsDcl_Common.m_lngGetYBDictItems).
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public static class ExtensionsHelper
    {
        /// <summary>
        /// null、DBNull、空串, 或没有行的 DataTable
        /// </summary>
        public static bool IsNullOrEmpty(this object p_obj)
        {
            if (p_obj == null || p_obj == DBNull.Value)
                return true;
            DataTable dtb = p_obj as DataTable;
            if (dtb != null)
                return dtb.Rows.Count == 0;
            return string.IsNullOrEmpty(p_obj.ToString());
        }

        public static bool IsNullOrEmpty(this string p_str)
        {
            return string.IsNullOrEmpty(p_str);
        }
    }

    public static class DataTableHelper
    {
        /// <summary>
        /// 每行转为一个 T: 列名与属性名相同(不分大小写)的列赋给该属性
        /// </summary>
        public static List<T> ToList<T>(this DataTable p_dtb) where T : new()
        {
            List<T> lst = new List<T>();
            if (p_dtb == null)
                return lst;
            PropertyInfo[] arrProp = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (DataRow dr in p_dtb.Rows)
            {
                T obj = new T();
                foreach (PropertyInfo prop in arrProp)
                {
                    if (!prop.CanWrite || !p_dtb.Columns.Contains(prop.Name))
                        continue;
                    object val = dr[prop.Name];
                    if (val == null || val == DBNull.Value)
                        continue;
                    Type t = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    if (t == typeof(string))
                        prop.SetValue(obj, val.ToString(), null);
                    else if (t.IsPrimitive || t == typeof(decimal) || t == typeof(DateTime))
                        prop.SetValue(obj, Convert.ChangeType(val, t), null);
                }
                lst.Add(obj);
            }
            return lst;
        }
    }

    public class clsInsPublic
    {
        /// <summary>
        /// 按分隔符拆分(去空项)
        /// </summary>
        public static List<string> s_lstGettoken(string p_str, char p_chrSign)
        {
            List<string> lst = new List<string>();
            if (string.IsNullOrEmpty(p_str))
                return lst;
            foreach (string s in p_str.Split(p_chrSign))
            {
                if (s.Trim() != string.Empty)
                    lst.Add(s.Trim());
            }
            return lst;
        }

        /// <summary>
        /// 四舍五入
        /// </summary>
        public static decimal Round(decimal p_dec, int p_intDecimals)
        {
            return jalmeDor.Pub.Utility.clsCommon.Round(p_dec, p_intDecimals);
        }
    }

    /// <summary>
    /// 医保字典: GetInstance[类别] 该类别全部项, GetInstance[类别, 编码] 该项(没有时为空项)
    /// </summary>
    public class YBDictManage
    {
        private static YBDictManage instance = null;
        private Dictionary<string, List<YBDictItemInfo>> dictCollection = new Dictionary<string, List<YBDictItemInfo>>(StringComparer.OrdinalIgnoreCase);

        public static YBDictManage GetInstance
        {
            get
            {
                if (instance == null)
                    instance = new YBDictManage();
                return instance;
            }
        }

        public List<YBDictItemInfo> this[string p_strType]
        {
            get
            {
                if (!dictCollection.ContainsKey(p_strType))
                {
                    List<YBDictItemInfo> lst = new List<YBDictItemInfo>();
                    DataTable dt = null;
                    new clsDcl_Common().m_lngGetYBDictItems(p_strType, out dt);
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                            lst.Add(new YBDictItemInfo() { Code = dr["ybdictcode_chr"].ToString(), Name = dr["ybdictname_chr"].ToString() });
                    }
                    dictCollection[p_strType] = lst;
                }
                return dictCollection[p_strType];
            }
        }

        public YBDictItemInfo this[string p_strType, string p_strCode]
        {
            get
            {
                foreach (YBDictItemInfo info in this[p_strType])
                {
                    if (info.Code == p_strCode)
                        return info;
                }
                return new YBDictItemInfo();
            }
        }
    }
}
