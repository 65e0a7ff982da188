/*
 * Drives the charge-quota dictionary form. It reads quota records through clsDcl_ProChargesQuota,
 * copies them into the form's list grid, mirrors the selected row into the edit controls, and
 * sends add, update and delete requests back through the same domain object. m_intCurrentIndex is
 * the shared cursor into that grid: most methods read it, and binding, adding and deleting reset
 * it. The form must be attached through Set_GUI_Apperance before m_mthInit runs. m_mthInit chooses
 * technical-rank mode or plain mode from a system setting and then loads the grid. In
 * technical-rank mode a second grid holds one quota amount per technical rank for the selected
 * record.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Controller for frmProChargesQuota. It keeps the list grid, the edit controls and the
    /// database in step, using the selected grid row as the key for updates and deletes.
    /// </summary>
    class clsCtl_ProChargesQuota : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Domain object that every read and write to the quota and technical-rank data goes
        /// through.
        /// </summary>
        private clsDcl_ProChargesQuota m_objDomain;
        /// <summary>
        /// The form being controlled. It is null until Set_GUI_Apperance runs, so each method that
        /// touches controls depends on that call having come first.
        /// </summary>
        private frmProChargesQuota m_objViewer;
        /// <summary>
        /// View over the last loaded quota table. The sort and row filter set on it decide which
        /// rows reach the grid and in what order.
        /// </summary>
        private System.Data.DataView dvPcqList;
        /// <summary>
        /// Row index into dgvPcqList of the record shown in the edit controls; -1 means no row is
        /// selected. Update, delete and technical-rank saves read the record's key from this row.
        /// </summary>
        private int m_intCurrentIndex;
        /// <summary>
        /// Write-only, so the form can push the user's grid selection into the controller before it
        /// calls m_mthTxtLoadData.
        /// </summary>
        public int m_IntCurrentIndex
        {
            set { m_intCurrentIndex = value; }
        }

        /// <summary>
        /// Set once in m_mthInit. It is passed to the domain layer on add and delete, and decides
        /// which tab stays on the form.
        /// </summary>
        internal bool m_blnIsQuotaByTechnicalRank = false;//是否按职称限额
        /// <summary>
        /// One row per technical rank, read from column technicalrank_chr. It stays null in plain
        /// mode, and m_mthTechLoadData then does nothing.
        /// </summary>
        private System.Data.DataTable m_dtbTechnical = null;

        /// <summary>
        /// Data column names in grid column order. Binding copies them by position 0 to 4, and the
        /// query builds its filter terms from them by the same positions.
        /// </summary>
        string[] strColArr = new string[5] { "pcqcode_vchr", "pcqname_vchr", "quotamoney_dec", "flag_int", "status_int" };

        #region 构造函数
        public clsCtl_ProChargesQuota()
        {
            // Only the domain object and an empty view are created here; the form reference
            // arrives later through Set_GUI_Apperance.
            m_objDomain = new clsDcl_ProChargesQuota();
            dvPcqList = new System.Data.DataView();
        }
        #endregion
        #region 重写基础部分


        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast fails unless the base form passed in is a frmProChargesQuota.
            m_objViewer = (frmProChargesQuota)frmMDI_Child_Base_in;
        }

        #endregion
        #region 职称
        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {
            // Technical-rank mode is on only when system setting 9007 for the current global ID
            // returns exactly "1"; any other value gives plain mode.
            m_blnIsQuotaByTechnicalRank = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9007", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (m_blnIsQuotaByTechnicalRank)
            {

                // In technical-rank mode the single quota amount is hidden, because amounts are
                // kept per rank in the technical grid instead.
                m_objViewer.dgvPcqList.Columns["colMoney"].Visible = false;
                // These two entries are appended to whatever cmbFlag already holds. Their position
                // matters, because the flag code is taken as SelectedIndex + 1.
                m_objViewer.cmbFlag.Items.Add("市公费");
                m_objViewer.cmbFlag.Items.Add("省公费");
                m_objViewer.lblMoney.Visible = false;
                m_objViewer.txtMoney.Visible = false;
                m_objViewer.lblY.Visible = false;
                //初始化职称
                m_objDomain.m_lngGetTechnical(out m_dtbTechnical);

                // Only one of the query and technical tabs stays. m_mthTechLoadData later checks
                // whether the technical tab is still present to tell which mode is active.
                m_objViewer.tabCtlPcq.TabPages.Remove(m_objViewer.TABQUERY);
            }
            else
            {
                m_objViewer.tabCtlPcq.TabPages.Remove(m_objViewer.TABTECHNICAL);
            }
            // Loading the grid last means the technical table is already in place when the first
            // row's ranks are shown.
            m_mthDgvLoadTable();
        }
        #endregion

        #region 获取限额信息
        public System.Data.DataView m_dvGetPcqView()
        {
            System.Data.DataView dvDataView = null;
            System.Data.DataTable dataTable = new DataTable();
            // The return code is not checked. An empty or null table is handled by returning a
            // null view.
            long intResult = m_objDomain.m_lngGetTablePcqList(ref dataTable);
            // Null is returned both when the table is null and when it has zero rows, so callers
            // treat "no records" and "no table" the same way.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                dvDataView = new DataView(dataTable);
            }
            return dvDataView;
        }
        #endregion

        #region 加载Datagridview
        public void m_mthDgvLoadTable()
        {
            dvPcqList = m_dvGetPcqView();
            // With no records the grid and edit controls are left as they were, not cleared.
            if (dvPcqList == null)
            { }
            else
            {
                dvPcqList.Sort = "pcqcode_vchr asc";
                // An empty RowFilter removes any filter left by an earlier query, so every record
                // is listed again.
                dvPcqList.RowFilter = "";
                m_mthDataBindView(dvPcqList);
            }
        }
        #endregion

        #region 绑定dataGridView
        private void m_mthDataBindView(System.Data.DataView p_dtPcq)
        {
            // Existing rows are cleared first so a rebind never appends to stale rows.
            m_objViewer.dgvPcqList.Rows.Clear();
            System.Data.DataRowView drvDataRowView = null;

            // One array is reused for each row. This works because Rows.Add copies the values into
            // new cells.
            string[] strArray = new string[5];
            for (int i = 0; i < p_dtPcq.Count; i++)
            {
                drvDataRowView = p_dtPcq[i];
                strArray[0] = drvDataRowView[strColArr[0]].ToString();
                strArray[1] = drvDataRowView[strColArr[1]].ToString();
                strArray[2] = drvDataRowView[strColArr[2]].ToString();
                // Flag and status are stored as numbers but shown as text. m_intGetFlag and
                // m_intGetStatus turn the grid text back into numbers when saving or deleting.
                strArray[3] = m_strGetFlag(Convert.ToInt16(drvDataRowView[strColArr[3]]));
                strArray[4] = m_strGetStatus(Convert.ToInt16(drvDataRowView[strColArr[4]]));

                m_objViewer.dgvPcqList.Rows.Add(strArray);
            }
            if (m_objViewer.dgvPcqList.Rows.Count > 0)
            {
                // After each bind the first row becomes current, or the index becomes -1 when the
                // filter matched nothing.
                m_intCurrentIndex = 0;
                m_objViewer.dgvPcqList.CurrentCell = m_objViewer.dgvPcqList["colCode", m_intCurrentIndex];
            }
            else
            {
                m_intCurrentIndex = -1;
            }
            // Refreshes the edit controls and the technical grid so they match the new selection.
            m_mthTxtLoadData();
        }
        #endregion
        #region 右边部分加载Datagridview的值到相应的控件上
        public void m_mthTxtLoadData()
        {
            // Copies the current grid row's display text into the edit controls, or resets them to
            // defaults when no row is selected.
            if (m_intCurrentIndex > -1)
            {
                System.Windows.Forms.DataGridViewRow objRow = m_objViewer.dgvPcqList.Rows[m_intCurrentIndex];

                m_objViewer.txtCode.Text = objRow.Cells["colCode"].Value.ToString();
                m_objViewer.txtName.Text = objRow.Cells["colName"].Value.ToString();
                m_objViewer.txtMoney.Text = objRow.Cells["colMoney"].Value.ToString();
                m_objViewer.cmbFlag.Text = objRow.Cells["colFlag"].Value.ToString();
                m_objViewer.cmbStatus.Text = objRow.Cells["colStatus"].Value.ToString();
            }
            else
            {
                m_mthTxtClear();
            }

            // Called on both branches, so the technical grid follows every change of selection.
            m_mthTechLoadData();
        }

        /// <summary>
        /// 加载职称控件
        /// </summary>
        private void m_mthTechLoadData()
        {
            // Returns in plain mode, where the technical tab was removed, and whenever the rank
            // list was not loaded.
            if (!m_objViewer.tabCtlPcq.TabPages.Contains(m_objViewer.TABTECHNICAL) || m_dtbTechnical == null)
            {
                return;
            }

            m_objViewer.m_dgvTechnical.Rows.Clear();

            int rCount = m_dtbTechnical.Rows.Count;
            if (rCount > 0)
            {
                DataView viewTech = null;
                // With no selected row, viewTech stays null and every rank is shown with 0.00.
                if (m_intCurrentIndex > -1)
                {
                    DataGridViewRow objRow = m_objViewer.dgvPcqList.Rows[m_intCurrentIndex];
                    string code = objRow.Cells["colCode"].Value.ToString();
                    int flag = m_intGetFlag(objRow.Cells["colFlag"].Value.ToString());

                    DataTable dtbTechRank = null;
                    // Per-rank amounts are fetched for the selected record's code and flag, the
                    // same pair that identifies the record when it is updated.
                    m_objDomain.m_lngGetTechYE(code, flag, out dtbTechRank);
                    if (dtbTechRank != null)
                        viewTech = dtbTechRank.DefaultView;
                }

                // All rank rows are added in one call and then filled by index, so grid row i
                // always matches rank row i of m_dtbTechnical.
                m_objViewer.m_dgvTechnical.Rows.Add(rCount);
                for (int i = 0; i < rCount; i++)
                {
                    DataGridViewRow row = m_objViewer.m_dgvTechnical.Rows[i];

                    string techCode = m_dtbTechnical.Rows[i]["technicalrank_chr"].ToString().Trim();
                    row.Cells["colTech_ZC"].Value = techCode;

                    if (viewTech != null)
                    {
                        // Single quotes are doubled so a rank code containing one stays a valid
                        // filter literal. For example, A'B becomes 'A''B'.
                        viewTech.RowFilter = "technicalrank_chr = '" + techCode.Replace("'", "''") + "'";
                        if (viewTech.Count > 0)
                        {
                            // Only the first matching row's amount is used. Ranks that have no
                            // stored amount show 0.00.
                            row.Cells["colTech_YE"].Value = viewTech[0]["quotamoney_dec"].ToString().Trim();
                        }
                        else
                        {
                            row.Cells["colTech_YE"].Value = "0.00";
                        }
                    }
                    else
                    {
                        row.Cells["colTech_YE"].Value = "0.00";
                    }
                }

                // Commits the programmatic cell values so the grid is not left in edit mode.
                m_objViewer.m_dgvTechnical.EndEdit();
            }

        }

        #endregion
        #region 保存限额
        /// <summary>
        /// Saves the edit controls either as a new record or over the selected one, and reports the
        /// result in a message box. It returns true only when the domain call succeeded.
        /// </summary>
        public bool m_blnSavePcq(bool p_blnIsNew)
        {
            bool blnIsSave = false;
            if (p_blnIsNew)//新增
            {
                if (m_mthAddPcq())
                {
                    System.Windows.Forms.MessageBox.Show("增加限额信息成功！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // After an add, the new row is already current, so this loads its values and
                    // its technical ranks back into the controls.
                    m_mthTxtLoadData();
                    blnIsSave = true;
                }
                else
                    System.Windows.Forms.MessageBox.Show("增加限额信息失败！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else//修改
            {
                if (m_mthUpdatePcq())
                {
                    System.Windows.Forms.MessageBox.Show("保存限额信息成功！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    blnIsSave = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("保存限额信息失败！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // On a failed update the grid row still holds the old values; reloading from
                    // it throws away the user's unsaved edits.
                    m_mthTxtLoadData();
                }
            }

            return blnIsSave;
        }
        #endregion
        #region 新增限额
        public bool m_mthAddPcq()
        {
            bool blnIsAdd = false;
            clsProChargesQuota_VO objVO;
            // Reads the values straight from the edit controls. This assumes m_blnTxtIsNull has
            // passed, because the amount goes through Convert.ToSingle.
            m_mthGetTxtData(out objVO);
            long intResult;
            // The rank table is passed along with the mode flag, so the domain layer can also
            // handle per-rank data for the new record.
            intResult = m_objDomain.m_lngAddPcq(m_blnIsQuotaByTechnicalRank, objVO, m_dtbTechnical);
            if (intResult > -1)
            {
                // The new row is appended at the end of the grid instead of in code order; the
                // next full reload restores the sort.
                m_objViewer.dgvPcqList.Rows.Add(m_strConvertVO(objVO));
                m_intCurrentIndex = m_objViewer.dgvPcqList.Rows.Count - 1;
                m_objViewer.dgvPcqList.CurrentCell = m_objViewer.dgvPcqList["colCode", m_intCurrentIndex];
                blnIsAdd = true;
            }
            return blnIsAdd;
        }
        #endregion
        #region 修改限额
        private bool m_mthUpdatePcq()
        {
            bool blnIsUpdate = false;
            // The key is read from the grid row before it is overwritten, so a record whose code
            // or flag was edited is still found by its old values.
            string strreqcode = m_objViewer.dgvPcqList["colCode", m_intCurrentIndex].Value.ToString().Trim();
            int intflag = m_intGetFlag(m_objViewer.dgvPcqList["colFlag", m_intCurrentIndex].Value.ToString().Trim());
            clsProChargesQuota_VO objVO;
            m_mthGetTxtData(out objVO);
            long intResult = m_objDomain.m_lngUpdatePcq(objVO, strreqcode, intflag);
            if (intResult > -1)
            {
                System.Windows.Forms.DataGridViewRow row = m_objViewer.dgvPcqList.Rows[m_intCurrentIndex];
                // SetValues fills cells in column order, matching the five-item array from
                // m_strConvertVO.
                row.SetValues(m_strConvertVO(objVO));
                blnIsUpdate = true;
            }
            return blnIsUpdate;
        }

        /// <summary>
        /// 保存职称
        /// </summary>
        /// <returns></returns>
        internal bool m_mthUpdateTechYE()
        {
            // Saves every row of the technical grid for the selected record, identified by the
            // grid's code and flag.
            bool isOk = false;
            string strreqcode = m_objViewer.dgvPcqList["colCode", m_intCurrentIndex].Value.ToString().Trim();
            int intflag = m_intGetFlag(m_objViewer.dgvPcqList["colFlag", m_intCurrentIndex].Value.ToString().Trim());

            // Both columns are strings. Amounts are passed exactly as typed, and no numeric check
            // is made here.
            DataTable techBudgetTable = new DataTable();
            techBudgetTable.Columns.Add("technicalrank_chr", typeof(string));
            techBudgetTable.Columns.Add("quotamoney_dec", typeof(string));

            foreach (DataGridViewRow row in m_objViewer.m_dgvTechnical.Rows)
            {
                DataRow dr = techBudgetTable.NewRow();
                // EditedFormattedValue is used so that a cell still being edited is saved with its
                // current text.
                dr["technicalrank_chr"] = row.Cells["colTech_ZC"].EditedFormattedValue.ToString().Trim();
                dr["quotamoney_dec"] = row.Cells["colTech_YE"].EditedFormattedValue.ToString().Trim();
                dr.EndEdit();
                techBudgetTable.Rows.Add(dr);
            }
            // After AcceptChanges every row is in the Unchanged state when the table reaches the
            // domain layer.
            techBudgetTable.AcceptChanges();

            long result = m_objDomain.m_lngUpdateTechYE(strreqcode, intflag, techBudgetTable);
            if (result > -1)
            {
                isOk = true;
            }

            return isOk;
        }
        #endregion


        #region 删除限额
        public bool m_blnDeletePcq()
        {
            bool blnIsDel = false;
            // The record to delete is rebuilt from the selected grid row, with flag and status
            // text turned back into their numbers.
            clsProChargesQuota_VO objVO = new clsProChargesQuota_VO();
            objVO.m_strPcqCode = m_objViewer.dgvPcqList["colCode", m_intCurrentIndex].Value.ToString().Trim();
            objVO.m_strPcqName = m_objViewer.dgvPcqList["colName", m_intCurrentIndex].Value.ToString().Trim();
            objVO.m_fltPcqMoney = Convert.ToSingle(m_objViewer.dgvPcqList["colMoney", m_intCurrentIndex].Value.ToString().Trim());
            objVO.m_intFlag = m_intGetFlag(m_objViewer.dgvPcqList["colFlag", m_intCurrentIndex].Value.ToString().Trim());
            objVO.m_intStatus = m_intGetStatus(m_objViewer.dgvPcqList["colStatus", m_intCurrentIndex].Value.ToString().Trim());
            long intResult = m_objDomain.m_lngDeletePcq(m_blnIsQuotaByTechnicalRank, objVO);
            if (intResult > -1)
            {
                m_objViewer.dgvPcqList.Rows.Remove(m_objViewer.dgvPcqList.Rows[m_intCurrentIndex]);
                // Moves to the row above the deleted one. Deleting row 0 moves to the new first row,
                // or to -1 when no rows remain.
                m_intCurrentIndex--;
                if (m_intCurrentIndex < 0 && m_objViewer.dgvPcqList.Rows.Count > 0)
                    m_intCurrentIndex = 0;
                m_mthTxtLoadData();
                System.Windows.Forms.MessageBox.Show("删除限额信息成功！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                blnIsDel = true;
            }
            else
                System.Windows.Forms.MessageBox.Show("删除限额信息失败！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return blnIsDel;
        }
        #endregion

        #region 查询限额


        /// <summary>
        /// Reloads all records from the database, then applies one filter made of the ticked
        /// conditions joined with "and".
        /// </summary>
        public void m_mthQueryPcq()
        {
            bool blnIsQuery = false;
            //取得dataTable
            dvPcqList = m_dvGetPcqView();
            if (dvPcqList == null)
                return;
            dvPcqList.Sort = strColArr[0] + " asc";
            string strFilter = "";

            if (m_objViewer.chkCodeQ.Checked)
            {
                // The code condition is a prefix match and the name condition is a contains match.
                // For example, code "01" becomes pcqcode_vchr like '01%'.
                strFilter = strFilter + strColArr[0] + " like '" + m_objViewer.txtCodeQ.Text.Trim().Replace("'", "''") + "%' ";
                blnIsQuery = true;
            }
            if (m_objViewer.chkNameQ.Checked)
            {
                if (!strFilter.Equals(""))
                    strFilter = strFilter + " and ";
                strFilter = strFilter + strColArr[1] + " like '%" + m_objViewer.txtNameQ.Text.Trim().Replace("'", "''") + "%' ";
                blnIsQuery = true;
            }
            if (m_objViewer.chkMoneyQ.Checked)
            {
                if (!strFilter.Equals(""))
                    strFilter = strFilter + " and ";
                strFilter = strFilter + strColArr[2];
                // An empty amount box is filled with 0.0 first, so the conversion below has a
                // value to work with.
                if (m_objViewer.txtMoneyQ.Text.Equals(""))
                    m_objViewer.txtMoneyQ.Text = "0.0";
                // The comparison operator is taken from cmbEqualQ's text. The amount is parsed to
                // a float and written into the filter, giving something like quotamoney_dec > 100.
                strFilter = strFilter + " " + m_objViewer.cmbEqualQ.Text + " " + Convert.ToSingle(m_objViewer.txtMoneyQ.Text.Trim()) + " ";
                blnIsQuery = true;
            }
            if (m_objViewer.chkFlagQ.Checked)
            {
                if (!strFilter.Equals(""))
                    strFilter = strFilter + " and ";
                // The same rules as the edit combo are used: the flag is SelectedIndex + 1 and the
                // status is SelectedIndex.
                strFilter = strFilter + strColArr[3] + " = " + (m_objViewer.cmbFalgQ.SelectedIndex + 1) + " ";
                blnIsQuery = true;
            }

            if (m_objViewer.chkStatusQ.Checked)
            {
                if (!strFilter.Equals(""))
                    strFilter = strFilter + " and ";
                strFilter = strFilter + strColArr[4] + " = " + m_objViewer.cmbStatusQ.SelectedIndex + " ";
                blnIsQuery = true;
            }

            // With no ticked condition, nothing is filtered or rebound, and the grid keeps its
            // current rows.
            if (blnIsQuery)
            {
                dvPcqList.RowFilter = strFilter;
                m_mthDataBindView(dvPcqList);
            }
            else
                System.Windows.Forms.MessageBox.Show("至少要选择一个检索条件！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        #endregion

        #region  方法
        /// <summary>
        /// 获取值对象
        /// </summary>
        /// <param name="p_objVO"></param>
        private void m_mthGetTxtData(out clsProChargesQuota_VO p_objVO)
        {
            // Flag is SelectedIndex + 1, so the first item gives 1. Status is SelectedIndex
            // itself, so index 0 gives 0, which shows as 停用.
            p_objVO = new clsProChargesQuota_VO();
            p_objVO.m_strPcqCode = m_objViewer.txtCode.Text.Trim();
            p_objVO.m_strPcqName = m_objViewer.txtName.Text.Trim();
            p_objVO.m_fltPcqMoney = Convert.ToSingle(m_objViewer.txtMoney.Text.Trim());
            p_objVO.m_intFlag = m_objViewer.cmbFlag.SelectedIndex + 1;
            p_objVO.m_intStatus = m_objViewer.cmbStatus.SelectedIndex;
        }
        #region 值对象转化为字符串数组
        /// <summary>
        /// 值对象转化为字符串数组
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        private string[] m_strConvertVO(clsProChargesQuota_VO p_objVO)
        {
            // The order is code, name, amount, flag text, status text, matching both the grid
            // columns and strColArr.
            string[] strTemp = new string[5];//代表字段个数的数量
            strTemp[0] = p_objVO.m_strPcqCode;
            strTemp[1] = p_objVO.m_strPcqName;
            strTemp[2] = p_objVO.m_fltPcqMoney.ToString();
            strTemp[3] = m_strGetFlag(p_objVO.m_intFlag);
            strTemp[4] = m_strGetStatus(p_objVO.m_intStatus);
            return strTemp;
        }
        #endregion
        #region 清空text
        public void m_mthTxtClear()
        {
            m_objViewer.txtCode.Text = "";
            m_objViewer.txtName.Text = "";
            // The defaults match m_mthGetTxtData: the first flag item (code 1) and status index 1,
            // which is stored as 1 and shown as 启用.
            m_objViewer.txtMoney.Text = "0.0";
            m_objViewer.cmbFlag.SelectedIndex = 0;
            m_objViewer.cmbStatus.SelectedIndex = 1;
        }
        #endregion
        #region 所有text是否为空
        /// <summary>
        /// Returns true when the input is not valid. Checks run in order, and the first failure
        /// shows its message and stops. For example, an empty code returns true before the name is
        /// looked at.
        /// </summary>
        public bool m_blnTxtIsNull()
        {
            if (m_objViewer.txtCode.Text.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("区域编码不能为空！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            if (m_objViewer.txtName.Text.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("区域名称不能为空！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            try
            {
                // A throwaway conversion used only as a check, so the later Convert.ToSingle in
                // m_mthGetTxtData does not fail.
                float f = Convert.ToSingle(m_objViewer.txtMoney.Text.Trim());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("金额输入不正确！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            if (m_objViewer.cmbFlag.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show("请选择限额类型！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            if (m_objViewer.cmbStatus.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show("请选择限额状态！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }
        #endregion
        #region  由数值到名称
        private string m_strGetFlag(int p_intFlag)
        {
            // Codes 1 to 4 each have their own text, and any other code falls back to the code-1
            // text.
            string strTemp = "区公费";
            switch (p_intFlag)
            {
                case 1:
                    strTemp = "区公费";
                    break;
                case 2:
                    strTemp = "费别";
                    break;
                case 3:
                    strTemp = "市公费";
                    break;
                case 4:
                    strTemp = "省公费";
                    break;
                default:
                    strTemp = "区公费";
                    break;
            }
            return strTemp;
        }
        #endregion
        #region  由名称到数值
        /// <summary>
        /// Reverses m_strGetFlag; text that matches none of the cases becomes 1.
        /// </summary>
        private int m_intGetFlag(string p_strFlag)
        {
            int intTemp = 1;
            switch (p_strFlag)
            {
                case "区公费":
                    intTemp = 1;
                    break;
                case "费别":
                    intTemp = 2;
                    break;
                case "市公费":
                    intTemp = 3;
                    break;
                case "省公费":
                    intTemp = 4;
                    break;
                default:
                    intTemp = 1;
                    break;
            }
            return intTemp;
        }
        /// <summary>
        /// Only 0 shows as 停用; every other number shows as 启用.
        /// </summary>
        private string m_strGetStatus(int p_intStatus)
        {
            string strTemp = "启用";
            if (p_intStatus == 0)
            {
                strTemp = "停用";
            }
            return strTemp;
        }
        /// <summary>
        /// Reverses m_strGetStatus: only 停用 gives 0, and any other text gives 1.
        /// </summary>
        private int m_intGetStatus(string p_strStatus)
        {
            int intTemp = 1;
            if (p_strStatus == "停用")
            {
                intTemp = 0;
            }
            return intTemp;
        }
        #endregion
        #endregion
    }
}
