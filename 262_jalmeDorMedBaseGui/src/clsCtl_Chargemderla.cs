/*
 * Edits the mapping between charge item categories and medicine types. m_mthSetParam loads the
 * category list, the type list and the current mappings, binds them to two combos and a grid, and
 * preselects the combos from the first mapping row. m_mthSelect sets the combos from the selected
 * grid row. m_mthSave sends that row's old pair and the combos' new pair to the domain object,
 * then reloads everything through m_mthSetParam.
 */
namespace jalmeDor.Med.Base.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Gui;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// 项目科目对应设置功能类
    /// </summary>
    internal class clsCtl_Chargemderla : clsController_Base
    {
        private frmChargemderla m_objViewer;
        private clsDomainConrol_Medicne m_objDomain;
        /// <summary>
        /// Id of the category chosen in the combo, taken from its itemcatid_chr value member; it is
        /// the new category in m_mthSave.
        /// </summary>
        public  string ChargeItemID
        {
            get
            {
                return this.m_objViewer.m_cboChargeItemType.SelectedValue.ToString(); ;
            }
        }

        /// <summary>
        /// Id of the medicine type chosen in the combo, taken from medicinetypeid_chr; it is the
        /// new type in m_mthSave.
        /// </summary>
        public string MedTypeID
        {
            get
            {
                return this.m_objViewer.m_cboMedType.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// Cached category list, scanned to turn a category id into a combo index.
        /// </summary>
        private DataTable dtbChargeItem = null;
        private DataTable dtbMedType = null;
        /// <summary>
        /// Current mappings shown in the grid; only row 0 drives the initial combo selection.
        /// </summary>
        private DataTable dtbMain = null;
        public clsCtl_Chargemderla()
        {
            this.m_objDomain = new clsDomainConrol_Medicne();

        }

        #region 重载函数

        /// <summary>
        /// 由视图层调用，将视图层对象传入
        /// </summary>
        /// <param name="frmMDI_Ixdelio_lorbeTo_in"></param>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Ixdelio_lorbeTo_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo_in);
            // The cast requires the passed form to be a frmChargemderla.
            this.m_objViewer = (frmChargemderla)frmMDI_Ixdelio_lorbeTo_in;
        }

        public void m_mthInit()
        {
            m_mthSetParam();
        }

        #endregion

        #region 控件方法
        /// <summary>
        /// 初始化参数
        /// </summary>
        private void m_mthSetParam()
        {
            // A combo is bound only when its list has rows; an empty or null list leaves the combo
            // as it was.
            dtbChargeItem = this.m_dtbGetChargeItemCat();
            if (dtbChargeItem != null && dtbChargeItem.Rows.Count > 0)
            {
                this.m_objViewer.m_cboChargeItemType.ValueMember = "itemcatid_chr";
                this.m_objViewer.m_cboChargeItemType.DisplayMember = "itemcatname_vchr";
                m_objViewer.m_cboChargeItemType.DataSource = dtbChargeItem;

            }

            dtbMedType = this.m_dtbGetMedicineType();
            if (dtbMedType != null && dtbMedType.Rows.Count > 0)
            {
                this.m_objViewer.m_cboMedType.ValueMember = "medicinetypeid_chr";
                this.m_objViewer.m_cboMedType.DisplayMember = "medicinetypename_vchr";
                m_objViewer.m_cboMedType.DataSource = dtbMedType;

            }

            dtbMain = this.m_dtbGetChargemderla();
            if (dtbMain != null && dtbMain.Rows.Count > 0)
            {
                // The grid is rebound only when mappings exist, so an empty result keeps the rows
                // already shown.
                this.m_objViewer.m_dgvChargeToMed.DataSource = dtbMain;
                if (dtbChargeItem != null && dtbChargeItem.Rows.Count > 0)
                {
                    // No break, so if ids repeat, the last matching index is the one selected.
                    for (int i = 0; i < dtbChargeItem.Rows.Count; i++)
                    {
                        if (dtbChargeItem.Rows[i]["itemcatid_chr"].ToString() == dtbMain.Rows[0]["itemcatid_chr"].ToString())
                        {
                            m_objViewer.m_cboChargeItemType.SelectedIndex = i;
                        }
                    }
                }

                if (dtbMedType != null && dtbMedType.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbMedType.Rows.Count; i++)
                    {
                        if (dtbMedType.Rows[i]["medicinetypeid_chr"].ToString() == dtbMain.Rows[0]["medicinetypeid_chr"].ToString())
                        {
                            m_objViewer.m_cboMedType.SelectedIndex = i;
                        }
                    }
                }
            }


        }
        #endregion


        #region 调用方法
        /// <summary>
        /// The domain call's return code is dropped; callers get whatever table the out parameter
        /// holds, which may be null.
        /// </summary>
        public DataTable m_dtbGetChargemderla()
        {
            DataTable dtbParam = null;

            long lngRes = m_objDomain.m_lngGetChargemderla(out dtbParam);

            return dtbParam;
        }

        public DataTable m_dtbGetMedicineType()
        {
            DataTable dtbParam = null;

            long lngRes = m_objDomain.m_lngGetMedicineType(out dtbParam);

            return dtbParam;
        }

        public DataTable m_dtbGetChargeItemCat()
        {
            DataTable dtbParam = null;

            long lngRes = m_objDomain.m_lngGetChargeItemCat(out dtbParam);

            return dtbParam;
        }

        #endregion

        #region 按钮



        public void m_mthSelect()
        {
            // Looks up the category and type ids of the first selected row in the cached lists,
            // and selects the matching combo entries.
            if (m_objViewer.m_dgvChargeToMed.SelectedRows.Count > 0)
            {
                if (dtbChargeItem != null && dtbChargeItem.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbChargeItem.Rows.Count; i++)
                    {
                        if (dtbChargeItem.Rows[i]["itemcatid_chr"].ToString() == m_objViewer.m_dgvChargeToMed.SelectedRows[0].Cells["itemcatid"].Value.ToString())
                        {
                            m_objViewer.m_cboChargeItemType.SelectedIndex = i;
                        }
                    }
                }

                if (dtbMedType != null && dtbMedType.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbMedType.Rows.Count; i++)
                    {
                        if (dtbMedType.Rows[i]["medicinetypeid_chr"].ToString() == m_objViewer.m_dgvChargeToMed.SelectedRows[0].Cells["medicinetypeid"].Value.ToString())
                        {
                            m_objViewer.m_cboMedType.SelectedIndex = i;
                        }
                    }
                }




            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void m_mthSave()
        {
            if (m_objViewer.m_dgvChargeToMed.SelectedRows.Count > 0)
            {
                // Arguments are old category and old type from the selected row, then the new
                // category and new type from the combos.
                long lngRes = m_objDomain.m_lngSaveChargemderla(m_objViewer.m_dgvChargeToMed.SelectedRows[0].Cells["itemcatid"].Value.ToString(), m_objViewer.m_dgvChargeToMed.SelectedRows[0].Cells["medicinetypeid"].Value.ToString(), this.ChargeItemID, this.MedTypeID);

                if (lngRes > 0)
                {
                    UCMessageBoxEx.Show("更新成功！", "提示", null);
                }
                else
                {
                    UCMessageBoxEx.Show("更新失败！", "提示", null);
                }
                // Rebinds both combos and the grid from fresh data, whether the update succeeded
                // or failed.
                this.m_mthSetParam();
            }


        




        }


        #endregion
    }

}
