/*
 * Builds a master-detail view that compares hjalririas over a time range. One service call returns
 * a hjalriria table and a department table. GetDataSource and GetDataSource2 copy their rows into
 * Athlete and Athlete2 lists, and Fill turns these back into tables by reflection. The two tables
 * are linked on 医院名称 inside a DataSet, and a new MasterControl over that set replaces the old one
 * in panel1. Set_GUI_Apperance must run first, and any failure is only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 医院对比统计
    /// </summary>
    public class clsCtl_AllHjalririaQuery : clsController_Base
    {
        /// <summary>
        /// The form whose pickers, selector and panel1 the query uses. It is set by
        /// Set_GUI_Apperance.
        /// </summary>
        private frmAllHjalririaQuery m_objViewer;

        /// <summary>
        /// 设置窗体控制界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmAllHjalririaQuery)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 查询统计
        /// </summary>
        public void m_mthQueryData()
        {
            // Each successful query replaces the MasterControl in panel1. The rows of the previous
            // one are cleared here first.
            if (m_objViewer.masterDetail != null)
            {
                m_objViewer.masterDetail.Rows.Clear();
            }
            //开始时间
            string strBeginTime = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            //结束时间
            string strEndTime = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            //医院标识
            string strHjalririaId = m_objViewer.ctlHjalririaSelected1.SelectedValue.ToString();
            //医院统计结果
            DataTable dtResult = new DataTable();
            //科室统计结果
            DataTable dtDeptResult = new DataTable();
            try
            {
                Inf_clsReport_Svc objOP_PAY_RECIPE = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                long lngRes = objOP_PAY_RECIPE.m_lngGetAllHjalririaData(strHjalririaId,
                    strBeginTime, strEndTime, out dtResult, out dtDeptResult);
                // Only a positive service result rebuilds the view. With zero or less, the old
                // control stays in panel1 with its rows already cleared.
                if (lngRes > 0)
                {
                    DataSet ds = new DataSet();
                    DataTable dtable = new DataTable();
                    // If the service returns no hjalriria rows, Fill gives null and setting
                    // TableName throws NullReferenceException. The catch below logs this, and the
                    // cleared old control stays in place.
                    dtable = Fill<Athlete>(GetDataSource(dtResult));            //得到数据源
                    dtable.TableName = "T1";
                    DataTable dtable2 = Fill<Athlete2>(GetDataSource2(dtDeptResult));            //得到数据源
                    dtable2.TableName = "T2";
                    ds.Tables.AddRange(new DataTable[] { dtable, dtable2 });
                    // Relation "1" links each department row in T2 to its hjalriria row in T1
                    // through 医院名称. Adding it puts a unique constraint on T1's 医院名称 and a foreign
                    // key on T2. Two hjalririas with the same name, or a department whose hjalriria
                    // name is not in T1, make this call throw.
                    ds.Relations.Add("1", ds.Tables["T1"].Columns["医院名称"],
                        ds.Tables["T2"].Columns["医院名称"]);
                    // The old control is held here so it can still be removed from panel1 and
                    // disposed after the field points at the new one.
                    MasterControl objOldDetail = m_objViewer.masterDetail;
                    m_objViewer.masterDetail = new MasterControl(ds,controlType.middle);
                    if (objOldDetail != null)
                    {
                        m_objViewer.panel1.Controls.Remove(objOldDetail);
                        // Disposing releases the removed control's window resources. It is no
                        // longer used after this line.
                        objOldDetail.Dispose();
                    }
                    m_objViewer.panel1.Controls.Add(m_objViewer.masterDetail);
                }
            }
            catch (Exception ex)
            {
                // The whole exception is logged, not only its message.
                new clsLogText().LogError(ex);
            }
        }

        /// <summary>
        /// 获取医院统计结果
        /// </summary>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        public List<Athlete> GetDataSource(DataTable dtSource)
        {
            // Copies the seven named columns of each row as text. A DBNull value becomes an empty
            // string, and a column missing from the table throws ArgumentException.
            List<Athlete> list = new List<Athlete>();
            foreach (DataRow row in dtSource.Rows)
            {
                list.Add(new Athlete()
                {

                    医院id = row["医院id"].ToString(),
                    医院名称 = row["医院名称"].ToString(),
                    挂号人次 = row["挂号人次"].ToString(),
                    处方数 = row["处方数"].ToString(),
                    出院人数 = row["出院人数"].ToString(),
                    入院人数 = row["入院人数"].ToString(),
                    在院人数 = row["在院人数"].ToString(),

                });
            }
            return list;
        }

        /// <summary>
        /// 获取科室统计结果
        /// </summary>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        public List<Athlete2> GetDataSource2(DataTable dtSource)
        {
            // Works like GetDataSource, but for department rows, which carry no 医院id.
            List<Athlete2> list = new List<Athlete2>();
            foreach (DataRow row in dtSource.Rows)
            {
                list.Add(new Athlete2()
                {
                    科室名称 = row["科室名称"].ToString(),
                    医院名称 = row["医院名称"].ToString(),
                    挂号人次 = row["挂号人次"].ToString(),
                    处方数 = row["处方数"].ToString(),
                    出院人数 = row["出院人数"].ToString(),
                    入院人数 = row["入院人数"].ToString(),
                    在院人数 = row["在院人数"].ToString(),
                });
            }
            return list;
        }

        /// <summary>
        /// 把一个转化list为Datatable
        /// </summary>
        /// <typeparam name="T">对应的实体</typeparam>
        /// <param name="objlist">可以为null</param>
        /// <returns></returns>
        public DataTable Fill<T>(List<T> objlist)
        {
            // A null or empty list gives null, not an empty table, so callers must check before
            // using the result.
            if (objlist == null || objlist.Count <= 0)
            {
                return null;
            }
            // The table is named after the type, for example "Athlete". The caller renames it
            // afterwards.
            DataTable dt = new DataTable(typeof(T).Name);
            DataColumn column;
            DataRow row;
            System.Reflection.PropertyInfo[] myPropertyInfo = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            foreach (T t in objlist)
            {
                // Null items are skipped. A list holding only nulls gives a table with no columns
                // and no rows.
                if (t == null)
                {
                    continue;
                }
                row = dt.NewRow();
                for (int i = 0, j = myPropertyInfo.Length; i < j; i++)
                {
                    System.Reflection.PropertyInfo pi = myPropertyInfo[i];
                    string name = pi.Name;
                    // Columns are added on the first non-null item, one per public instance
                    // property, with the property's type. For Athlete and Athlete2 every column is
                    // a string.
                    if (dt.Columns[name] == null)
                    {
                        column = new DataColumn(name, pi.PropertyType);
                        dt.Columns.Add(column);
                    }
                    row[name] = pi.GetValue(t, null);
                }
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
