/*
 * Runs the departmental essential-drug dispensing report: it loads departments and stores into the
 * screen's pickers, queries the domain object with the chosen filters, and shows the rows in both
 * a grid and a DataWindow. m_mthInit fills the store combo with a leading "全院" entry, followed by
 * every store the shared lookup returns. m_mthSearch reads the dates, store, department and
 * prescription index from the form. It then filters out zero-quantity rows, binds the result and
 * sets the report's header texts. Last, it appends a total row through m_mthAddTotalSumRow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Med.Control;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Controller for the departmental essential-drug dispensing totals screen. Results go to the
    /// grid and to the DataWindow "d_op_putmedicineworkload_obdatix".
    /// </summary>
    public class clsCtl_PutMedicineWorkload_obdatix : clsController_Base
    {
        /// <summary>
        /// Set only in Set_GUI_Apperance, so that call must come before m_mthInit or m_mthSearch,
        /// which both dereference it.
        /// </summary>
        private frmPutMedicineWorkload_obdatix m_objViewer = null;
        private clsDcl_PutMedicineWorkload_obdatix m_objDomain = null;
        public clsCtl_PutMedicineWorkload_obdatix()
        {
            // One domain instance serves every department lookup and search this controller makes.
            m_objDomain = new clsDcl_PutMedicineWorkload_obdatix();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmPutMedicineWorkload_obdatix)frmMDI_Child_Base_in;
        }

        #region 初始化数据
        /// <summary>
        /// Binds the DataWindow to its library and object, adds one empty row, and loads the
        /// department picker. It also builds the store combo's data table with "medstoreid_chr" as
        /// the value and "medstorename_vchr" as the display text.
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "科室基药统计";
            m_objViewer.dw.LibraryList = clsPublic.PBLPath;
            m_objViewer.dw.DataWindowObject = "d_op_putmedicineworkload_obdatix";
            m_objViewer.dw.InsertRow(0);
            System.Data.DataTable dtbDept = null;
            m_mthGetDept(out dtbDept);
            m_objViewer.m_txtReceiveDept.m_mthInitDeptData(dtbDept);

            clsMS_MedStore[] m_clsMedStoreInfo = null;
            clsPublic.m_lngGetMedStore(out m_clsMedStoreInfo);

           
            #region 将药库添加到药库下拉框中

            // Built by hand so the combo can open with an entry that is not a real store.
            System.Data.DataTable dtbDrugStore = new System.Data.DataTable();
            dtbDrugStore.Columns.Add("medstoreid_chr", typeof(string));//id
            dtbDrugStore.Columns.Add("medstorename_vchr", typeof(string));//名称

            System.Data.DataRow drAdd = dtbDrugStore.NewRow();
            // Gives the leading entry the same empty id that m_mthSearch sends when the combo has
            // no selected value.
            drAdd["medstoreid_chr"] = "";
            drAdd["medstorename_vchr"] = "全院";
            drAdd.EndEdit();
            dtbDrugStore.Rows.Add(drAdd);
            // The combo gets a data source only when the store lookup returned an array. Otherwise
            // SelectedValue stays null and the search sends an empty store id.
            if (m_clsMedStoreInfo != null)
            {
                foreach (clsMS_MedStore info in m_clsMedStoreInfo)
                {
                    drAdd = dtbDrugStore.NewRow();
                    drAdd["medstoreid_chr"] = info.m_strMEDSTOREID_CHR;
                    drAdd["medstorename_vchr"] = info.m_strMEDSTORENAME_VCHR;
                    drAdd.EndEdit();
                    dtbDrugStore.Rows.Add(drAdd);
                }
                dtbDrugStore.AcceptChanges();

                m_objViewer.cboMedStore.ValueMember = "medstoreid_chr";
                m_objViewer.cboMedStore.DisplayMember = "medstorename_vchr";
                m_objViewer.cboMedStore.DataSource = dtbDrugStore;
            }
            #endregion

        }
        #endregion
        #region 检索
        /// <summary>
        /// 检索
        /// </summary>
        public void m_mthSearch()
        {
            try
            {
                DateTime m_dtmBeginTime = m_objViewer.m_dtpSearchBeginDate.Value;//开始日期
                DateTime m_dtmEndTime = m_objViewer.m_dtpSearchEndDate.Value;//结束日期
                m_objViewer.Cursor = Cursors.WaitCursor;
                System.Data.DataTable dtbResult = null;
                string strMedStoreId = "";
                if (m_objViewer.cboMedStore.SelectedValue != null)
                {
                    strMedStoreId = m_objViewer.cboMedStore.SelectedValue.ToString().Trim();
                }

                string m_strDeptId = "";//科室id
                // The department id is read only when the picker shows text; a cleared picker
                // sends an empty id even if StrItemId still holds an earlier choice.
                if (m_objViewer.m_txtReceiveDept.Text.Trim() != "")
                {
                    m_strDeptId = m_objViewer.m_txtReceiveDept.StrItemId;
                }

                // The raw combo index is passed, so a combo with nothing selected sends -1.
                int m_intPrescriPtion = m_objViewer.m_cboPrescriPtion.SelectedIndex;//处方类型

                double m_dblSumMoney = 0;

                long m_lngRes = this.m_objDomain.m_lngGetPutMedicineWorkload_obdatix(m_objViewer.m_lstMedType, strMedStoreId, m_strDeptId, m_dtmBeginTime, m_dtmEndTime, m_intPrescriPtion, out dtbResult, out m_dblSumMoney);

                // Copied to the form before the status check, so a failed call still overwrites
                // the form's total.
                m_objViewer.m_dblSumMoney = m_dblSumMoney;
                if (m_lngRes > 0)
                {
                    // A positive status with no rows clears both views, restores one empty
                    // DataWindow row and tells the user nothing was found.
                    if (dtbResult == null || dtbResult.Rows.Count == 0)
                    {
                        #region
                        m_objViewer.m_dgvMedDetail.DataSource = dtbResult;
                        m_objViewer.dw.Reset();
                        m_objViewer.dw.Refresh();
                        m_objViewer.dw.InsertRow(0);
                        MessageBox.Show(m_objViewer, "未能找到数据。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.Cursor = Cursors.Default;
                        return;
                        #endregion
                    }
                    #region 数据显示
                    // Drops rows whose ipamount is 0. This runs after the empty check, so a result
                    // made only of zero-quantity rows reaches the grid as an empty table and shows
                    // no "not found" message.
                    dtbResult = new DataView(dtbResult, "ipamount <> 0", "", DataViewRowState.CurrentRows).ToTable();
                    m_objViewer.m_dgvMedDetail.DataSource = dtbResult;
                    m_objViewer.dw.Modify("t_hosname.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                    // The period label keeps full times; a search from 08:00 to 17:30 prints both
                    // times, joined by "至".
                    m_objViewer.dw.Modify("t_statdate.text = '" + m_dtmBeginTime.ToString("yyyy-MM-dd HH:mm:ss") + "至" + m_dtmEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    m_objViewer.dw.Modify("t_medstore.text = '" + m_objViewer.cboMedStore.Text.Trim() + "'");
                    m_objViewer.dw.Reset();
                    m_objViewer.dw.SetRedrawOff();
                    // Formats the total with two decimals, so 1234.5 is printed as "1234.50".
                    m_objViewer.dw.Modify("t_summoney.text='" + m_dblSumMoney.ToString("F2") + "'");
                    m_objViewer.dw.Retrieve(dtbResult);
                    m_objViewer.dw.SetRedrawOn();
                    m_objViewer.dw.Refresh();
                    // Ensures the column exists before the total row is added; that row leaves it
                    // null.
                    if (!dtbResult.Columns.Contains("SortRowNo"))
                    {
                        dtbResult.Columns.Add("SortRowNo", typeof(long));
                    }
                    // Runs after the DataWindow retrieve and adds the row to the table the grid is
                    // bound to.
                    m_mthAddTotalSumRow(dtbResult, m_objViewer.m_dblSumMoney);
                    #endregion
                }
                else
                {
                    MessageBox.Show(m_objViewer, "检索数据出错，请检查。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the cursor on every exit, including a thrown exception.
                m_objViewer.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region 获取科室
        /// <summary>
        /// 获取科室
        /// </summary>
        /// <param name="m_dtbDept"></param>
        internal void m_mthGetDept(out System.Data.DataTable m_dtbDept)
        {
            m_objDomain.m_lngGetExportDeptForDrugStore(out m_dtbDept);
        }
        #endregion
        /// <summary>
        /// 增加合计金额
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_dblSumMoney"></param>
        internal void m_mthAddTotalSumRow(DataTable p_dtbResult, double p_dblSumMoney)
        {
            // Does nothing on an empty table. Otherwise it adds one row that holds "合计" in
            // deptname_vchr and the passed sum in sumprice, leaves every other column null, then
            // calls AcceptChanges. With a sum of 1234.5, the new row's sumprice is 1234.5.
            if (p_dtbResult.Rows.Count > 0)
            {
                DataRow drSumRow = p_dtbResult.NewRow();
                for (int i = 0; i < p_dtbResult.Columns.Count; i++)
                {
                    // Column names are compared in lower case, so "DeptName_VCHR" also matches.
                    if (p_dtbResult.Columns[i].ColumnName.ToLower() == "deptname_vchr")//科室名称
                    {
                        drSumRow[i] = "合计";
                    }
                    else if (p_dtbResult.Columns[i].ColumnName.ToLower() == "sumprice")//总价
                    {
                        drSumRow[i] = p_dblSumMoney;
                    }
                }
                p_dtbResult.Rows.Add(drSumRow);
                p_dtbResult.AcceptChanges();
            }
        }
    }
}
