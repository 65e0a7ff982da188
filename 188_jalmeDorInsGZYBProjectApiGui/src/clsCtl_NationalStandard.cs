/*
 * Links this hospital's employees and departments to national-standard codes and names through a
 * form that has one pair of lists for employees and another for departments. For each side, a load
 * call fetches the local list from the domain object behind a waiting dialog and keeps it in a
 * field. A filter step then narrows that list by the search box text and rebuilds the grid from
 * the matching rows. A second list holds the national reference entries, which are filtered the
 * same way and bound to their own grid. Saving writes the code and name text boxes against the
 * selected local row. Set_GUI_Apperance must run before any other method, because every method
 * reaches the form through m_objViewer.
 */
using jalmeDor;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ValueObject;
using Ins.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// 以下为采集国家标准字段UI类
    /// </summary>
    public class clsCtl_NationalStandard : clsController_Base
    {
        #region -Set_GUI_Apperance-
        /// <summary>
        /// Casts the base form to frmNationalStandard, so passing any other form type throws at the
        /// cast.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmNationalStandard)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// Stays null until Set_GUI_Apperance has run, and every load, filter and save method
        /// dereferences it.
        /// </summary>
        private frmNationalStandard m_objViewer = null;
        private clsDcl_Common m_objDomain = null;
        /// <summary>
        /// Holds the full employee reference list; the filter methods return early while it is
        /// null, and the fill method clones its schema.
        /// </summary>
        DataTable dtEmpNationalData = null;
        DataTable dtDeptNationalData = null;
        // 本院员工/科室列表, 载入时取得, 查找框改动时按其过滤
        DataTable m_dtEmpData = null;
        DataTable m_dtDeptData = null;

        #region -构造函数-
        /// <summary>
        /// 采集国家标准字段UI类 构造函数
        /// </summary>
        public clsCtl_NationalStandard()
        {
            // One domain object serves all loads and saves for the lifetime of this controller.
            m_objDomain = new clsDcl_Common();
        }
        #endregion

        #region -转义过滤值-
        /// <summary>
        /// 转义过滤表达式中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string m_strEscapeFilterValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                // Wraps [ ] * and % in brackets so DataTable LIKE treats them as literal
                // characters, and doubles a single quote so it cannot end the string literal; for
                // example 50%' becomes 50[%]'' and an empty input returns an empty string.
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
        #endregion

        #region -加载员工数据-
        /// <summary>
        /// 加载员工数据
        /// </summary>
        internal void m_mthLoadEmpData()
        {
            DataTable dtEmpData = null;
            // Clears the grid, the detail boxes and the search text before loading, so the filter
            // step afterwards sees no filter and shows every row.
            m_objViewer.dgvEmpList.Rows.Clear();
            m_objViewer.txtEmpNationalCode.Text = "";
            m_objViewer.txtEmpNationalName.Text = "";
            m_objViewer.txtFilter.Text = "";


            // dtEmpData is read as soon as this call returns; lngRes is not used, so success is
            // judged only by whether the table has rows.
            WaittingUI.WaittingForWork("正在加载员工数据，请稍等...", (o) =>
            {
                long lngRes = m_objDomain.m_lngGetEmpData(out dtEmpData);
            });

            // On a null or empty result only a warning is shown, the grid stays cleared, and
            // m_dtEmpData keeps whatever it held before.
            if (ExtensionsHelper.IsNullOrEmpty(dtEmpData))
            {
                UtilHelper.ShowWarn("没有查询到数据");
                return;
            }
            else
            {
                // Cached so that changes to the search box can refilter with m_mthFilterEmpList
                // without another fetch.
                m_dtEmpData = dtEmpData;
                m_mthFilterEmpData(dtEmpData);
            }
        }
        #endregion

        #region -过滤员工数据-
        /// <summary>
        /// 过滤员工数据
        /// </summary>
        /// <param name="dtEmpData"></param>
        internal void m_mthFilterEmpData(DataTable dtEmpData)
        {
            string filterStr = m_objViewer.txtFilter.Text.Trim();
            if (!ExtensionsHelper.IsNullOrEmpty(filterStr))
            {
                filterStr = m_strEscapeFilterValue(filterStr);
                // A contains-match on name, employee number or pinyin code; typing zh builds
                // lastname_vchr like '%zh%' or empno_chr like '%zh%' or pycode_chr like '%zh%'.
                DataRow[] drs = dtEmpData.Select("lastname_vchr like '%" + filterStr + "%' or empno_chr like '%" + filterStr + "%' or pycode_chr like '%" + filterStr + "%'");
                m_mthFillDataGridViewEmpList(drs);
            }
            else
            {
                // With a blank search box, every row of the table is passed to the grid.
                m_mthFillDataGridViewEmpList(dtEmpData.AsEnumerable().ToArray());

            }
        }
        #endregion

        #region -填充 员工明细-
        /// <summary>
        /// 填充 员工明细
        /// </summary>
        /// <param name="drArr"></param>
        private void m_mthFillDataGridViewEmpList(DataRow[] drArr)
        {
            // Each call rebuilds the grid from scratch, so a null or empty array leaves it empty.
            m_objViewer.dgvEmpList.Rows.Clear();
            if (drArr != null && drArr.Length > 0)
            {
                for (int i = 0; i < drArr.Length; i++)
                {
                    int rowIndex= m_objViewer.dgvEmpList.Rows.Add();
                    // Columns are read by name, so each of these source columns must exist in the
                    // fetched table; DBNull values become empty strings.
                    m_objViewer.dgvEmpList.Rows[rowIndex].Cells["colEmpno"].Value = drArr[i]["empno_chr"].ToString();
                    m_objViewer.dgvEmpList.Rows[rowIndex].Cells["colEmpname"].Value = drArr[i]["lastname_vchr"].ToString();
                    m_objViewer.dgvEmpList.Rows[rowIndex].Cells["colDefaultDept"].Value = drArr[i]["defaltdeptname"].ToString();
                    m_objViewer.dgvEmpList.Rows[rowIndex].Cells["coltechlevel"].Value = drArr[i]["DICTNAME_VCHR"].ToString();
                    m_objViewer.dgvEmpList.Rows[rowIndex].Cells["colEmpNationalCode"].Value = drArr[i]["nationalcode_chr"].ToString();
                    m_objViewer.dgvEmpList.Rows[rowIndex].Cells["colEmpNationalName"].Value = drArr[i]["nationalname_chr"].ToString();
                    // The employee id is stored in the grid because the save method reads its key
                    // from this cell.
                    m_objViewer.dgvEmpList.Rows[rowIndex].Cells["colEmpid"].Value = drArr[i]["empid_chr"].ToString();
                }
            }
        }
        #endregion

        #region -加载员工医师资格-
        /// <summary>
        /// 加载员工医师资格
        /// </summary>
        internal void m_mthLoadEmpNationalData()
        {
            // The return code is not checked; if the table stays null, the filter below returns
            // without touching the grid.
            m_objDomain.m_lngLoadEmpNationalData(out dtEmpNationalData);
            m_mthFilterEmpNationalData();
        }
        #endregion

        #region -过滤员工医师资格-
        /// <summary>
        /// 过滤员工医师资格
        /// </summary>
        internal void m_mthFilterEmpNationalData()
        {
            if (dtEmpNationalData == null)
                return;
            string filterStr = m_objViewer.txtEmpNationalFilter.Text.Trim();
            if (!ExtensionsHelper.IsNullOrEmpty(filterStr))
            {
                filterStr = m_strEscapeFilterValue(filterStr);
                // The reference table is searched on its NATIONALCODE and NATIONALNAME columns.
                DataRow[] drs = dtEmpNationalData.Select("NATIONALCODE like '%" + filterStr + "%' or NATIONALNAME like '%" + filterStr + "%'");
                m_mthFillDataGridViewNationalEmpList(drs);
            }
            else
            {
                m_mthFillDataGridViewNationalEmpList(dtEmpNationalData.AsEnumerable().ToArray());

            }
        }
        #endregion

        #region -填充 员工医师资格-
        /// <summary>
        /// 填充 员工医师资格
        /// </summary>
        /// <param name="drArr"></param>
        private void m_mthFillDataGridViewNationalEmpList(DataRow[] drArr)
        {
            // Unbinds first, so when nothing matches, the grid is left with no data source.
            m_objViewer.dgvEmpNationalList.DataSource = null;
            if (drArr.Length > 0)
            {
                // Clone copies only the schema and ImportRow copies each matched row into it, so
                // the bound table is separate from dtEmpNationalData and later filters still start
                // from the full reference list.
                DataTable dt = dtEmpNationalData.Clone();
                foreach (DataRow dr in drArr)
                {
                    dt.ImportRow(dr);
                }
                m_objViewer.dgvEmpNationalList.DataSource = dt;
            }
        }
        #endregion

        #region -保存员工医师资格-
        /// <summary>
        /// 保存员工医师资格
        /// </summary>
        internal void m_mthSaveEmpNationalData()
        {
            // Only the first selected row is used; with nothing selected, a warning is shown and
            // nothing is saved.
            if (m_objViewer.dgvEmpList.SelectedRows.Count == 0)
            {
                UtilHelper.ShowWarn("请先选择员工");
                return;
            }
            string empId = m_objViewer.dgvEmpList.SelectedRows[0].Cells["colEmpid"].Value.ToString();
            // Code and name come from the trimmed text boxes, and empty text is passed to the
            // domain call as is.
            string empNationalCode = m_objViewer.txtEmpNationalCode.Text.Trim();
            string empNationalName = m_objViewer.txtEmpNationalName.Text.Trim();
            long lngRes = m_objDomain.m_lngSaveEmpNationalData(empId, empNationalCode, empNationalName);
            // A positive result counts as success; only the selected grid cells are updated, so
            // m_dtEmpData still holds the earlier values when the list is refiltered.
            if (lngRes > 0)
            {
                m_objViewer.dgvEmpList.SelectedRows[0].Cells["colEmpNationalCode"].Value = empNationalCode;
                m_objViewer.dgvEmpList.SelectedRows[0].Cells["colEmpNationalName"].Value = empNationalName;
                UtilHelper.ShowOk("保存成功");
            }
            else
            {
                UtilHelper.ShowWarn("保存失败");
            }
        }
        #endregion

        #region -加载科室数据-
        /// <summary>
        /// 加载科室数据
        /// </summary>
        internal void m_mthLoadDeptData()
        {
            DataTable dtDeptData = null;
            // Same pattern as the employee load: the result is checked only for rows, and the
            // cached m_dtDeptData changes only when rows came back.
            WaittingUI.WaittingForWork("正在加载科室数据，请稍等...", (o) =>
            {
                long lngRes = m_objDomain.m_lngGetDeptData(out dtDeptData);
            });

            // Unlike the employee load, the department grid and search box are not cleared first,
            // so an empty result leaves the previous rows on screen.
            if (ExtensionsHelper.IsNullOrEmpty(dtDeptData))
            {
                UtilHelper.ShowWarn("没有查询到数据");
                return;
            }
            else
            {
                m_dtDeptData = dtDeptData;
                m_mthFilterDeptData(dtDeptData);
            }
        }
        #endregion

        #region -过滤科室数据-
        /// <summary>
        /// 过滤科室数据
        /// </summary>
        /// <param name="dtDeptData"></param>
        private void m_mthFilterDeptData(DataTable dtDeptData)
        {
            string filterStr = m_objViewer.txtDeptFilter.Text.Trim();
            if (!ExtensionsHelper.IsNullOrEmpty(filterStr))
            {
                filterStr = m_strEscapeFilterValue(filterStr);
                // A contains-match on the department code, the department name or code_vchr.
                DataRow[] drs = dtDeptData.Select("hosp_dept_codg like '%" + filterStr + "%' or hosp_dept_name like '%" + filterStr + "%' or code_vchr like '%" + filterStr + "%'");
                m_mthFillDataGridViewDeptList(drs);
            }
            else
            {
                m_mthFillDataGridViewDeptList(dtDeptData.AsEnumerable().ToArray());

            }
        }
        #endregion

        #region -填充 科室明细-
        /// <summary>
        /// 填充 科室明细
        /// </summary>
        /// <param name="drArr"></param>
        private void m_mthFillDataGridViewDeptList(DataRow[] drArr)
        {
            m_objViewer.dgvDeptList.Rows.Clear();
            if (drArr != null && drArr.Length > 0)
            {
                for (int i = 0; i < drArr.Length; i++)
                {
                    int rowIndex = m_objViewer.dgvDeptList.Rows.Add();
                    // hosp_dept_codg goes into colDeptId, which the department save later reads as
                    // its key.
                    m_objViewer.dgvDeptList.Rows[rowIndex].Cells["colDeptId"].Value = drArr[i]["hosp_dept_codg"].ToString();
                    m_objViewer.dgvDeptList.Rows[rowIndex].Cells["colDeptName"].Value = drArr[i]["hosp_dept_name"].ToString();
                    m_objViewer.dgvDeptList.Rows[rowIndex].Cells["colDeptCode"].Value = drArr[i]["code_vchr"].ToString();
                    m_objViewer.dgvDeptList.Rows[rowIndex].Cells["colDeptNationalCode"].Value = drArr[i]["nationalcode_chr"].ToString();
                    m_objViewer.dgvDeptList.Rows[rowIndex].Cells["colDeptNationalName"].Value = drArr[i]["nationalname_chr"].ToString();

                }
            }

        }
        #endregion

        #region -加载科室国家标准-
        /// <summary>
        /// 加载科室国家标准
        /// </summary>
        internal void m_mthLoadDeptNationalData()
        {
            // The department reference list is the dictionary of type NATIONALDEPT, whose entries
            // carry ybdictcode_chr and ybdictname_chr.
            m_objDomain.m_lngGetYBDictItems("NATIONALDEPT", out dtDeptNationalData);
            m_mthFilterDeptNationalData();
        }
        #endregion

        #region -过滤科室国家标准-
        /// <summary>
        /// 过滤科室国家标准
        /// </summary>
        internal void m_mthFilterDeptNationalData()
        {
            // Stays a no-op until the reference list has been loaded.
            if (dtDeptNationalData == null)
                return;
            string filterStr = m_objViewer.txtDeptNationalFilter.Text.Trim();
            if (!ExtensionsHelper.IsNullOrEmpty(filterStr))
            {
                filterStr = m_strEscapeFilterValue(filterStr);
                DataRow[] drs = dtDeptNationalData.Select("ybdictcode_chr like '%" + filterStr + "%' or ybdictname_chr like '%" + filterStr + "%'");
                m_mthFillDataGridViewNationalDeptList(drs);
            }
            else
            {
                m_mthFillDataGridViewNationalDeptList(dtDeptNationalData.AsEnumerable().ToArray());

            }
        }
        #endregion

        #region -填充 科室国家标准-
        /// <summary>
        /// 填充 科室国家标准
        /// </summary>
        /// <param name="drArr"></param>
        private void m_mthFillDataGridViewNationalDeptList(DataRow[] drArr)
        {
            m_objViewer.dgvDeptNationalList.DataSource = null;
            if (drArr.Length > 0)
            {
                // As with employees, matched rows are imported into a clone so that the full
                // reference table stays intact for the next filter.
                DataTable dt = dtDeptNationalData.Clone();
                foreach (DataRow dr in drArr)
                {
                    dt.ImportRow(dr);
                }
                m_objViewer.dgvDeptNationalList.DataSource = dt;
            }
        }
        #endregion

        #region -保存科室国家标准-
        /// <summary>
        /// 保存科室国家标准
        /// </summary>
        internal void m_mthSaveDeptNationalData()
        {
            if (m_objViewer.dgvDeptList.SelectedRows.Count == 0)
            {
                UtilHelper.ShowWarn("请先选择科室");
                return;
            }
            // The key sent to the domain call is the hosp_dept_codg value held in colDeptId.
            string codeId = m_objViewer.dgvDeptList.SelectedRows[0].Cells["colDeptId"].Value.ToString();
            string deptNationalCode = m_objViewer.txtDeptNationalCode.Text.Trim();
            string deptNationalName = m_objViewer.txtDeptNationalName.Text.Trim();
            // A result above zero is treated as success, and only then are the grid cells
            // overwritten.
            long lngRes = m_objDomain.m_lngSaveDeptEmpNationalData(codeId, deptNationalCode, deptNationalName);
            if (lngRes > 0)
            {
                m_objViewer.dgvDeptList.SelectedRows[0].Cells["colDeptNationalCode"].Value = deptNationalCode;
                m_objViewer.dgvDeptList.SelectedRows[0].Cells["colDeptNationalName"].Value = deptNationalName;
                UtilHelper.ShowOk("保存成功");
            }
            else
            {
                UtilHelper.ShowWarn("保存失败");
            }
        }
        #endregion


        #region -按查找框过滤本院列表-
        /// <summary>
        /// Meant for the search box; it does nothing before the first load that returned rows.
        /// </summary>
        internal void m_mthFilterEmpList()
        {
            if (m_dtEmpData != null)
                m_mthFilterEmpData(m_dtEmpData);
        }

        /// <summary>
        /// Refilters the cached department list by the current department search text, and does
        /// nothing while m_dtDeptData is still null.
        /// </summary>
        internal void m_mthFilterDeptList()
        {
            if (m_dtDeptData != null)
                m_mthFilterDeptData(m_dtDeptData);
        }
        #endregion
    }
}
