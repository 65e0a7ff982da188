/*
 * Controller for the prescription storage matrix report. It validates dates and maps the tri-state
 * big-transfusion checkbox to 1, 0 or 2. It then fetches dispensing statistics and, when the
 * return option is checked, return-difference statistics, and merges the two by department name.
 * The merged table fills the data window along with header texts that reflect the chosen options.
 * Helpers fill the type combo and pass department lookups through to the domain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Store.Rpt.Custom.DclServices;
using jalmeDor.Med.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsCtl_PrescriptionsStorageMatrix : clsController_Base
    {
        private clsDcl_PrescriptionsStorageMatrix m_objDomain;
        private frmPrescriptionsStorageMatrix m_objViewer;

        public clsCtl_PrescriptionsStorageMatrix()
            : base()
        {
            m_objDomain = new clsDcl_PrescriptionsStorageMatrix();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPrescriptionsStorageMatrix)frmMDI_Child_Base_in;
        }

        public void m_lngGetPrescriptionsStorageMatrixDate()
        {
            //查询条件检查，修改为可以不选择科室名称 
            DateTime datBeginDate;
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchBeginDate.Text, out datBeginDate))
            {
                MessageBox.Show("请输入开始时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.m_dtpSearchBeginDate.Focus();
                return;
            }

            DateTime datEndDate;
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchEndDate.Text, out datEndDate))
            {
                MessageBox.Show("请输入结束时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.m_dtpSearchEndDate.Focus();
                return;
            }

            if (datBeginDate.Date > datEndDate.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int bigtrans = 0;
            // Checked gives 1, Unchecked gives 0 and the indeterminate state gives 2; the same
            // value later picks the header checkbox text.
            if (m_objViewer.m_cbkBigTransfution.CheckState == CheckState.Checked)
            {
                bigtrans = 1;
            }
            else if (m_objViewer.m_cbkBigTransfution.CheckState == CheckState.Unchecked)
            {
                bigtrans = 0;
            }
            else
            {
                bigtrans = 2;
            }

            DataTable dtbPrescriptionsStorageMatrix = null;
            // A blank department box sends an empty department ID instead of the box's StrItemId.
            if (m_objViewer.m_txtAskDeptPage.Text.Trim() == string.Empty)
            {
                m_objDomain.m_lngGetPrescriptionsStorageMatrix(m_objViewer.m_blnForDrugStore
                    , "", m_objViewer.m_strStorageID, m_objViewer.m_cboType.SelectedValue.ToString(), datBeginDate, datEndDate, bigtrans, out dtbPrescriptionsStorageMatrix);
            }
            else
            {
                m_objDomain.m_lngGetPrescriptionsStorageMatrix(m_objViewer.m_blnForDrugStore
                    , m_objViewer.m_txtAskDeptPage.StrItemId, m_objViewer.m_strStorageID, m_objViewer.m_cboType.SelectedValue.ToString(), datBeginDate, datEndDate, bigtrans, out dtbPrescriptionsStorageMatrix);
            }

            DataTable dtbCancelStatistics = null;
            if (m_objViewer.m_chkStatOut.Checked)
            {
                // This query passes StrItemId even when the department box is blank.
                m_objDomain.m_lngGetOutStorageDifferenceMatrix(m_objViewer.m_blnForDrugStore
                    , m_objViewer.m_txtAskDeptPage.StrItemId, m_objViewer.m_strStorageID, m_objViewer.m_cboType.SelectedValue.ToString(), datBeginDate, datEndDate, bigtrans, out dtbCancelStatistics);
            }

            // When both tables are empty the data window is reset and nothing else happens.
            if ((dtbPrescriptionsStorageMatrix == null || dtbPrescriptionsStorageMatrix.Rows.Count == 0) && (dtbCancelStatistics == null || dtbCancelStatistics.Rows.Count == 0))
            {
                m_objViewer.datWindow.Reset();
                return;
            }

            DataTable dtbr = m_dtbMergeStatisticsData(dtbPrescriptionsStorageMatrix, dtbCancelStatistics);
            if (dtbr != null)
            {
                m_objViewer.datWindow.SetRedrawOff();

                // DefaultView.ToTable copies the merged table, in its current view order, into a
                // new table for Retrieve.
                dtbPrescriptionsStorageMatrix = dtbr.DefaultView.ToTable();

                // A setting of "0" leaves the transfusion marker text untouched; otherwise it
                // shows which categories were included.
                if (m_objViewer.m_strShowTransfution != "0")
                {
                    if (bigtrans == 1)
                    {
                        m_objViewer.datWindow.Modify("t_transfution.text = '☑大输液  □非大输液'");
                    }
                    else if (bigtrans == 0)
                    {
                        m_objViewer.datWindow.Modify("t_transfution.text = '□大输液  ☑非大输液'");
                    }
                    else
                    {
                        m_objViewer.datWindow.Modify("t_transfution.text = '☑大输液  ☑非大输液'");
                    }
                }

                m_objViewer.datWindow.Modify("title_1.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.datWindow.Modify("t_5.text='制单人：" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                if (m_objViewer.m_chkStatOut.Checked)
                {
                    m_objViewer.datWindow.Modify("t_8.text='库房：" + m_objViewer.m_strStorageName + "   类型：" + m_objViewer.m_cboType.Text + "   状态：汇总退货 '");
                }
                else
                {
                    m_objViewer.datWindow.Modify("t_8.text='库房：" + m_objViewer.m_strStorageName + "   类型：" + m_objViewer.m_cboType.Text + "   状态：不汇总退货'");
                }
                m_objViewer.datWindow.Modify("t_9.text='打印日期：" + clsPublic.CurrentDateTimeNow.ToString("yyyy-MM-dd") + "'");
                m_objViewer.datWindow.Modify("t_10.text='日期：" + Convert.ToDateTime(m_objViewer.m_dtpSearchBeginDate.Text).ToString("yyyy-MM-dd") + "--" + Convert.ToDateTime(m_objViewer.m_dtpSearchEndDate.Text).ToString("yyyy-MM-dd") + "'");
                m_objViewer.datWindow.Modify("t_11.text='打印时间：" + clsPublic.CurrentDateTimeNow.ToString("HH:mm:ss") + "'");

                m_objViewer.datWindow.Retrieve(dtbPrescriptionsStorageMatrix);
                m_objViewer.datWindow.SetRedrawOn();
                m_objViewer.datWindow.Refresh();
            }
        }

        internal void m_mthGetMedicineTypeSet()
        {
            clsMS_MedicineTypeSetVO[] voTypeSet = null;
            clsDcl_Public objDomain = new clsDcl_Public();
            objDomain.m_lngGetAllMedicinTypeSetInfo(out voTypeSet);
            // Returns early when no type list comes back or the combo already has items, so
            // repeated calls don't rebuild it.
            if (voTypeSet == null || m_objViewer.m_cboType.Items.Count > 0)
            {
                return;
            }

            // The "0" entry is added first and SelectedIndex 0 selects it, followed by one row per
            // type-set object.
            DataTable dt = new DataTable();
            dt.Columns.Add("typeid");
            dt.Columns.Add("typename");
            DataRow drow = dt.NewRow();
            drow["typeid"] = "0";
            drow["typename"] = "所有类型";
            dt.Rows.Add(drow);
            for (int i = 0; i < voTypeSet.Length; i++)
            {
                drow = dt.NewRow();
                drow["typeid"] = voTypeSet[i].m_intMedicineTypeSetID;
                drow["typename"] = voTypeSet[i].m_strMedicineTypeSetName;
                dt.Rows.Add(drow);
            }
            m_objViewer.m_cboType.DataSource = dt;
            m_objViewer.m_cboType.ValueMember = "typeid";
            m_objViewer.m_cboType.DisplayMember = "typename";
            m_objViewer.m_cboType.SelectedIndex = 0;
        }

        internal void m_mthGetExportDept(out DataTable p_dtbExportDept)
        {
            m_objDomain.m_lngGetExportDept(out p_dtbExportDept);
        }

        #region 将退药单与发药单的统计数据合并

        /// <summary>
        /// 将退药单与发药单的统计数据合并
        /// </summary>
        /// <param name="p_dtbData">原有数据</param>
        /// <param name="p_dtbForeignRetreat">撤消退药单统计后的数据</param>
        /// <returns>所有的合并统计数据</returns>
        private DataTable m_dtbMergeStatisticsData(DataTable p_dtbData, DataTable p_dtbForeignRetreat)
        {
            // Both inputs empty returns null, and when only one has rows that table is returned
            // unchanged.
            DataTable dtbResult = null;
            if ((p_dtbData == null || p_dtbData.Rows.Count == 0)
                && (p_dtbForeignRetreat == null || p_dtbForeignRetreat.Rows.Count == 0))
            {
                return null;
            }

            if (p_dtbData != null && p_dtbData.Rows.Count > 0)
            {
                if (p_dtbForeignRetreat == null || p_dtbForeignRetreat.Rows.Count == 0)
                {
                    dtbResult = p_dtbData;
                    return dtbResult;
                }
            }

            if (p_dtbForeignRetreat != null && p_dtbForeignRetreat.Rows.Count > 0)
            {
                if (p_dtbData == null || p_dtbData.Rows.Count == 0)
                {
                    dtbResult = p_dtbForeignRetreat;
                    return dtbResult;
                }
            }

            // Each dispensing row gathers the return rows with the same department name; quotes
            // are doubled for Select. Their four amounts are added into the dispensing row as
            // four-decimal strings, e.g. retailsum 100 with matches 5 and −2 becomes "103.0000".
            // The matched return rows are then removed so they aren't added again.
            int intCount2 = p_dtbData.Rows.Count;
            DataRow drow = null;
            for (int rowIndex = 0; rowIndex < intCount2; rowIndex++)
            {
                drow = p_dtbData.Rows[rowIndex];
                DataRow[] drowForeigns = p_dtbForeignRetreat.Select("deptname_vchr = '" + drow["deptname_vchr"].ToString().Replace("'", "''") + "'");
                if (drowForeigns != null && drowForeigns.Length > 0)
                {
                    double douReturnerholesale = Convert.ToDouble(drow["returnwholesale"]);
                    double douReturnerRetail = Convert.ToDouble(drow["returnretail"]);
                    double douWholeSale = Convert.ToDouble(drow["wholesalesum"]);
                    double douRetail = Convert.ToDouble(drow["retailsum"]);
                    for (int colIndex = 0; colIndex < drowForeigns.Length; colIndex++)
                    {
                        douReturnerholesale += Convert.ToDouble(drowForeigns[colIndex]["returnwholesale"]);
                        douReturnerRetail += Convert.ToDouble(drowForeigns[colIndex]["returnretail"]);
                        douWholeSale += Convert.ToDouble(drowForeigns[colIndex]["wholesalesum"]);
                        douRetail += Convert.ToDouble(drowForeigns[colIndex]["retailsum"]);
                    }
                    drow["returnwholesale"] = douReturnerholesale.ToString("0.0000");
                    drow["returnretail"] = douReturnerRetail.ToString("0.0000");
                    drow["wholesalesum"] = douWholeSale.ToString("0.0000");
                    drow["retailsum"] = douRetail.ToString("0.0000");

                    foreach (DataRow dr in drowForeigns)
                    {
                        p_dtbForeignRetreat.Rows.Remove(dr);
                    }
                }
            }

            // The remaining return rows belong to departments with no dispensing row; their
            // amounts are converted to double, and that table becomes the result.
            int intCount3 = p_dtbForeignRetreat.Rows.Count;
            if (intCount3 > 0)
            {
                DataRow dr = null;
                for (int i = 0; i < intCount3; i++)
                {
                    dr = p_dtbForeignRetreat.Rows[i];
                    dr["wholesalesum"] = Convert.ToDouble(dr["wholesalesum"]);
                    dr["retailsum"] = Convert.ToDouble(dr["retailsum"]);
                    dr["returnwholesale"] = Convert.ToDouble(dr["returnwholesale"]);
                    dr["returnretail"] = Convert.ToDouble(dr["returnretail"]);
                }

                dtbResult = p_dtbForeignRetreat;
            }

            if (dtbResult != null)
            {
                try
                {
                    // BeginLoadData suspends notifications, index upkeep and constraints during
                    // the bulk load, and the finally block's EndLoadData restores them.
                    dtbResult.BeginLoadData();
                    for (int i = 0; i < intCount2; i++)
                    {
                        // With accept set true, LoadDataRow updates a row whose primary key
                        // matches and adds the row otherwise, leaving it unchanged.
                        dtbResult.LoadDataRow(p_dtbData.Rows[i].ItemArray, true);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    dtbResult.EndLoadData();
                }
            }
            else
            {
                // With no leftover return rows, the dispensing table, already carrying the merged
                // amounts, is the result.
                dtbResult = p_dtbData;
            }

            return dtbResult;
        }

        #endregion

        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }
    }
}
