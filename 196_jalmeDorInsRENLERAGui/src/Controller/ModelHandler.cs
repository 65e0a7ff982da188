using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace jalmeDor.Ins.RENLERA.Gui.Controller
{
    /// <summary>
    /// 对象列表与数据表的转换：每个公共字段/属性一列（列名同成员名），每个对象一行
    /// </summary>
    public class ModelHandler<T> where T : class
    {
        public DataTable FillDataTable(List<T> p_lstModel)
        {
            DataTable dtb = new DataTable(typeof(T).Name);
            FieldInfo[] arrFields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
            PropertyInfo[] arrProps = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo fi in arrFields)
            {
                dtb.Columns.Add(fi.Name, typeof(string));
            }
            foreach (PropertyInfo pi in arrProps)
            {
                if (pi.CanRead && pi.GetIndexParameters().Length == 0 && !dtb.Columns.Contains(pi.Name))
                {
                    dtb.Columns.Add(pi.Name, typeof(string));
                }
            }
            if (p_lstModel == null)
            {
                return dtb;
            }
            foreach (T objModel in p_lstModel)
            {
                DataRow dr = dtb.NewRow();
                foreach (FieldInfo fi in arrFields)
                {
                    object objValue = fi.GetValue(objModel);
                    dr[fi.Name] = objValue == null ? string.Empty : objValue.ToString();
                }
                foreach (PropertyInfo pi in arrProps)
                {
                    if (pi.CanRead && pi.GetIndexParameters().Length == 0)
                    {
                        object objValue = pi.GetValue(objModel, null);
                        dr[pi.Name] = objValue == null ? string.Empty : objValue.ToString();
                    }
                }
                dtb.Rows.Add(dr);
            }
            return dtb;
        }
    }
}
