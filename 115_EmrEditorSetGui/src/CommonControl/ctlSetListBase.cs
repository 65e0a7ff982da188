using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Controls;

namespace Emr.EditorSet.Gui.CommonControl
{
    /// <summary>
    /// 配置列表页的公共部分：一个只读表格，m_mthLoadData 从业务域读出记录并列出
    /// (值对象的公有字段、属性各成一列)
    /// </summary>
    public abstract class ctlSetListBase : UserControl
    {
        protected DataGrid m_dgList = new DataGrid();

        protected ctlSetListBase()
        {
            m_dgList.IsReadOnly = true;
            m_dgList.AutoGenerateColumns = true;
            this.Content = m_dgList;
        }

        /// <summary>读出本页的记录 (没有记录时可返回 null)</summary>
        protected abstract IEnumerable m_objLoadRows();

        /// <summary>重新读取并列出；读取出错时记日志，列表为空</summary>
        public void m_mthLoadData()
        {
            IEnumerable objRows = null;
            try
            {
                objRows = m_objLoadRows();
            }
            catch (System.Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(this.GetType().Name + " 读取数据异常，" + objEx.Message);
            }
            m_dgList.ItemsSource = m_dtbToTable(objRows).DefaultView;
        }

        /// <summary>
        /// 值对象列表转为表：列为第一条记录类型的公有字段和属性
        /// </summary>
        public static DataTable m_dtbToTable(IEnumerable p_objRows)
        {
            DataTable dtbResult = new DataTable();
            if (p_objRows == null) return dtbResult;
            if (p_objRows is DataTable) return (DataTable)p_objRows;
            FieldInfo[] arrFields = null;
            PropertyInfo[] arrProps = null;
            foreach (object objRow in p_objRows)
            {
                if (objRow == null) continue;
                if (arrFields == null)
                {
                    arrFields = objRow.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                    arrProps = objRow.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    foreach (FieldInfo objField in arrFields) dtbResult.Columns.Add(objField.Name, typeof(string));
                    foreach (PropertyInfo objProp in arrProps) if (objProp.GetIndexParameters().Length == 0 && !dtbResult.Columns.Contains(objProp.Name)) dtbResult.Columns.Add(objProp.Name, typeof(string));
                }
                DataRow dr = dtbResult.NewRow();
                foreach (FieldInfo objField in arrFields) dr[objField.Name] = System.Convert.ToString(objField.GetValue(objRow));
                foreach (PropertyInfo objProp in arrProps) if (objProp.GetIndexParameters().Length == 0) dr[objProp.Name] = System.Convert.ToString(objProp.GetValue(objRow, null));
                dtbResult.Rows.Add(dr);
            }
            return dtbResult;
        }
    }
}
