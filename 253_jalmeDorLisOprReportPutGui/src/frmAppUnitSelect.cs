/*
 * Builds a list of application units for a device. The left grid starts with the units passed to
 * the constructor. The right grid lists all units loaded through the controller and can be
 * filtered by check category and by search text. The category and unit tables are static: they are
 * filled on the first Load and reused by later instances, so a RowFilter set on the shared
 * DefaultView carries over the next time the form opens. Add copies the selected right-hand rows
 * to the left grid, skipping IDs already there, and Remove deletes the selected left-hand rows.
 * Confirm copies the left grid into m_lstAppUnit and sets DialogResult to Yes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Logic;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public partial class frmAppUnitSelect : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region  p_frmParaValue 窗体静态变常量

        /// <summary>
        /// 控制类
        /// </summary>
        private clsCtl_AppUnitSelect m_objController;
        /// <summary>
        /// 初始化标志
        /// </summary>
        static private bool blnInit = false;

        /// <summary>
        /// 申请单元表
        /// </summary>
        static private DataTable m_dtAppUnit;

        /// <summary>
        /// 类别表
        /// </summary>
        static private DataTable m_dtCheckCategory;

        #endregion
        /// <summary>
        /// 选择后的仪器申请单元
        /// </summary>
        internal List<clsLISAppUnitInfo_VO> m_lstAppUnit = new List<clsLISAppUnitInfo_VO>();
        //* 仪器的申请单元列表
        private List<clsLISAppUnitInfo_VO> m_lstDeviceAppUnit = new List<clsLISAppUnitInfo_VO>();
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="p_objLisAppUnitInfoArr"></param>
        public frmAppUnitSelect(clsLISAppUnitInfo_VO[] p_objLisAppUnitInfoArr)
        {
            InitializeComponent();

            // With a null or empty array, the device list starts empty.
            if (p_objLisAppUnitInfoArr == null || p_objLisAppUnitInfoArr.Length == 0)
            {
                return;
            }
            m_lstDeviceAppUnit.Clear();
            m_lstDeviceAppUnit.AddRange(p_objLisAppUnitInfoArr);
        }
        public override void CreateController()
        {
            // The controller gets a reference to this form and is also handed to the base class,
            // so that Load can call m_mthInit on it.
            this.m_objController = new clsCtl_AppUnitSelect();
            this.m_objController.Set_GUI_Apperance(this);
            base.objController = this.m_objController;
        }
        /// <summary>
        /// 窗体装载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAppUnitSelect_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer columns appear; the unit grid matches
            // them to table columns through DataPropertyName.
            m_dgAppUnit.AutoGenerateColumns = false;
            m_dgDeviceAppUnit.AutoGenerateColumns = false;
            if (!blnInit)
            {
                long lngRes = 0;
                // m_mthInit fills both static tables, and a result above zero counts as success.
                // blnInit is set to true whatever the result, so this load runs at most once for
                // all instances.
                lngRes = m_objController.m_mthInit(out m_dtCheckCategory, out m_dtAppUnit);
                if (lngRes > 0)
                {
                    if (m_dtCheckCategory != null)
                    {
                        //*  插入一个全部的行

                        DataRow rowClass = m_dtCheckCategory.NewRow();
                        rowClass["check_category_id_chr"] = "";
                        rowClass["check_category_desc_vchr"] = "全部";

                        m_dtCheckCategory.Rows.InsertAt(rowClass, 0);
                        m_cboCheckCategory.DisplayMember = "check_category_desc_vchr";
                        m_cboCheckCategory.ValueMember = "check_category_id_chr";
                        m_cboCheckCategory.DataSource = m_dtCheckCategory;
                        // The unit grid is bound only when the category table came back non-null.
                        m_dgAppUnit.DataSource = m_dtAppUnit;
                    }
                }

                blnInit = true;
            }
            else
            {
                m_cboCheckCategory.DisplayMember = "check_category_desc_vchr";
                m_cboCheckCategory.ValueMember = "check_category_id_chr";
                m_cboCheckCategory.DataSource = m_dtCheckCategory;

                m_dgAppUnit.DataSource = m_dtAppUnit;
            }

            if (m_lstDeviceAppUnit.Count > 0)
            {
                foreach (clsLISAppUnitInfo_VO objItem in m_lstDeviceAppUnit)
                {
                    // Only the name, ID and sample type come from the passed units; the fourth
                    // (report group) cell is left as an empty string.
                    m_dgDeviceAppUnit.Rows.Add(new string[] { 
                        objItem.m_strAPPLY_UNIT_NAME_VCHR,
                        objItem.m_strAPPLY_UNIT_ID_CHR ,
                        objItem.m_strSampleTypeID,
                       "" });
                }
            }
        }

        /// <summary>
        /// 变更选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboCheckCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler returns when there is no selected value or the unit table was never
            // loaded.
            if (m_cboCheckCategory.SelectedValue == null || m_dtAppUnit == null)
                return;
            
            string strFilter1 = m_cboCheckCategory.SelectedValue.ToString().Trim();

            // An empty ID (the "全部" row) adds no category clause. Any other ID becomes an equality
            // clause, with single quotes doubled as the RowFilter expression syntax requires.
            if (strFilter1 == "")
                strFilter1 = null;
            else
                strFilter1 = "check_category_id_chr = '" + strFilter1.Replace("'", "''") + "'";

            string strFilter2 = m_txtFilter.Text.Trim();
            if (!string.IsNullOrEmpty(strFilter2))
            {
                // Leading and trailing '%' are stripped before the text is wrapped in wildcards.
                // For example, "%ab'c" becomes ab''c, giving like '%ab''c%'. The text is matched
                // against the name, both code columns and the two assist codes.
                strFilter2 = strFilter2.Trim(new char[] { '%' });
                strFilter2 = strFilter2.Replace("'", "''");
                strFilter2 = "(apply_unit_name_vchr like '%" + strFilter2 + "%' or py_code_chr like '%" + strFilter2 + "%'" +
                                " or wb_code_chr like '%" + strFilter2 + "%' or assist_code01_chr like '%" + strFilter2 + "%'" +
                                " or assist_code02_chr like '%" + strFilter2+"%')";
            }

            // For example, category 01 with text x gives "check_category_id_chr = '01' and
            // (apply_unit_name_vchr like '%x%' or ...)". When there is neither a category nor
            // text, the empty string clears the filter.
            if (string.IsNullOrEmpty(strFilter1))
            {
                if (!string.IsNullOrEmpty(strFilter2))
                {
                    m_dtAppUnit.DefaultView.RowFilter = strFilter2;
                }
                else
                {
                    m_dtAppUnit.DefaultView.RowFilter = "";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strFilter2))
                {
                    m_dtAppUnit.DefaultView.RowFilter = strFilter1 + " and " + strFilter2;
                }
                else
                {
                    m_dtAppUnit.DefaultView.RowFilter = strFilter1;
                }
            }
        }

        /// <summary>
        /// Text filtering runs only on Enter. It reuses the category handler, which does not read
        /// its arguments, so passing nulls is harmless.
        /// </summary>
        private void m_txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_cboCheckCategory_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// 选择申请单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_blnADD_Click(object sender, EventArgs e)
        {
            if (m_dgAppUnit.SelectedRows.Count <= 0)
            { return; }

            string strAPPLY_UNIT_ID_CHR = null;
            // blnFlag marks a duplicate. It is reset after each skip so that the next selected row
            // is checked fresh.
            bool blnFlag = false;
            string strAPPLY_UNIT_NAME_VCHR = null;
            string m_strAPPLY_SAMPLE_ID_CHR = null;
            string m_strAPPLY_SAMPLE_NAME_VCHR = null;
            foreach (DataGridViewRow objRow in m_dgAppUnit.SelectedRows)
            {
                strAPPLY_UNIT_ID_CHR = objRow.Cells["m_colAppUnitID"].Value.ToString().Trim();
                strAPPLY_UNIT_NAME_VCHR = objRow.Cells["m_colAppUnitName"].Value.ToString().Trim();
                m_strAPPLY_SAMPLE_ID_CHR = objRow.Cells["m_colAppSampleTypeID"].Value.ToString().Trim();
                // The report group cell is stored in this variable and goes into the fourth column
                // of the left grid.
                m_strAPPLY_SAMPLE_NAME_VCHR = objRow.Cells["m_colAppReportGroupID"].Value.ToString().Trim();

                //* 判断是否已经存在了

                foreach (DataGridViewRow objExistRow in m_dgDeviceAppUnit.Rows)
                {
                    // IDs are compared after trimming. Rows added earlier in the same loop are
                    // also checked, so two selected rows with the same ID add only one.
                    if (objExistRow.Cells["m_colDeviceAppUnitID"].Value.ToString().Trim() == strAPPLY_UNIT_ID_CHR)
                    { blnFlag = true; break; }
                }
                if (blnFlag)
                { blnFlag = false; continue; }

                m_dgDeviceAppUnit.Rows.Add(new string[] { 
                    strAPPLY_UNIT_NAME_VCHR, strAPPLY_UNIT_ID_CHR ,m_strAPPLY_SAMPLE_ID_CHR,m_strAPPLY_SAMPLE_NAME_VCHR});
            }
        }

        /// <summary>
        /// 删除选择了的仪器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnDelte_Click(object sender, EventArgs e)
        {
            if (m_dgDeviceAppUnit.SelectedRows.Count <= 0)
                return;

            //* 记录选择了的行，然后全部删除

            int intCount = m_dgDeviceAppUnit.SelectedRows.Count;
            // Indices are gathered first, because removing rows while enumerating SelectedRows
            // would change that collection.
            int[] intArr = new int[intCount];
            int i = 0;
            foreach (DataGridViewRow row in m_dgDeviceAppUnit.SelectedRows)
            {
                intArr[i] = row.Index;
                i++;
            }
            // Rows are removed from the highest index down so the earlier removals do not shift
            // the rest. For example, with 1 and 3 selected, removing 1 first would make index 3
            // point at the row that was originally 4.
            Array.Sort(intArr);
            Array.Reverse(intArr);
            for (int j = 0; j < intCount; j++)
            {
                m_dgDeviceAppUnit.Rows.RemoveAt(intArr[j]);
            }
        }

        /// <summary>
        /// 确认所选择的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSure_Click(object sender, EventArgs e)
        {
            // With an empty left grid, a warning is shown and the dialog stays open.
            if (m_dgDeviceAppUnit.Rows.Count <= 0)
            {
                MessageBox.Show(this, "必须选择一个申请单元", "选择申请单元提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //* 更新选择了的结果
            m_lstAppUnit.Clear();
            // The result list is rebuilt in grid order from the ID, name and sample type columns.
            // The report group column is not copied.
            clsLISAppUnitInfo_VO objAppUnit = null;
            foreach (DataGridViewRow dr in m_dgDeviceAppUnit.Rows)
            {
                objAppUnit = new clsLISAppUnitInfo_VO();
                objAppUnit.m_strAPPLY_UNIT_ID_CHR = dr.Cells["m_colDeviceAppUnitID"].Value.ToString();
                objAppUnit.m_strAPPLY_UNIT_NAME_VCHR = dr.Cells["m_colDeviceAppUnit"].Value.ToString();
                objAppUnit.m_strSampleTypeID = dr.Cells["m_colSampleTypeID"].Value.ToString();
                m_lstAppUnit.Add(objAppUnit);
            }

            if (m_lstAppUnit.Count >0)
            {
                // DialogResult is set only when at least one unit was copied; for a form shown
                // with ShowDialog, setting it closes the form.
                DialogResult = DialogResult.Yes;
            }
        }
    }
}
