/*
 * Lets the user pick one medicine from a table that the host passes in. Typing in the search box
 * filters that table through a DataView using the selected radio-button mode, collapses adjacent
 * rows with the same medicine id and alias, can drop zero-stock rows, and binds the result to both
 * the grid and the navigator through one new BindingSource. Enter or a double-click turns the
 * current row into a clsMS_MedicintLeastElement_VO. BeforeReturnInfo can veto the choice;
 * otherwise the control hides and raises ReturnInfo. Escape hides it and raises CancelResult.
 * Hiding clears the search text, which unbinds the grid, so each showing starts empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using System.Runtime.InteropServices;

namespace jalmeDor.Ana.Control.Gui
{
    public partial class ctlQueryMedicintLeastElement : UserControl
    {
        #region 成员
        #region 因为移动鼠标移动窗体
        /// <summary>
        /// Releases the mouse capture held by the clicked control, so the system move started by
        /// the following SendMessage can take over the drag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// WM_SYSCOMMAND is sent together with SC_MOVE + HTCAPTION in gradientPanel1_MouseDown, so
        /// pressing on the header panel, the picture or the radio panel drags this control's window
        /// handle.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        #endregion

        /// <summary>
        /// Source table for every search. Each filter reads it through a new DataView and binds
        /// copies, so filtering never writes to it.
        /// </summary>
        public DataTable m_dtbMedicineInfo;
        /// <summary>
        /// Set only when system setting 5018 parses to exactly 1; read by the RowsAdded and
        /// RowEnter handlers to colour rows whose IFSTOP_INT is "1".
        /// </summary>
        public bool m_blnIsShowRedStop;//是否在药品清单中标识出停用的药品,红色显示
        /// <summary>
        /// Set only when setting 5027 parses to exactly 1. While it is false, every filter gets "
        /// and ifstop_int = 0 ", so the table must have that column.
        /// </summary>
        public bool m_blnIsShowStop; //是否显示保存的药品字典中的停用的药品
        /// <summary>
        /// Despite its comment, true means hide: rows whose currentgross_num is null or 0 are
        /// removed. It always holds the inverse of m_cbxShowZero.Checked.
        /// </summary>
        private bool m_blnNotShowZero = false;  //是否显示零库存
        /// <summary>
        /// Read only in Load, so it must be set before the control first loads; when true, Load
        /// checks m_cbxShowZero so zero-stock rows are shown.
        /// </summary>
        public bool m_blnShowZero = false; //进入查询界面时是否显示零库存
        /// <summary>
        /// When true, m_objGetMSVO also reads vendorid_chr, vendorname, callprice_int and
        /// instoragedate_dat, so the table must contain those columns.
        /// </summary>
        public bool m_blnExtendForStock = false;
        /// <summary>
        /// When true, m_objGetMSVO also reads requestpackqty_dec and, if it is not null,
        /// requestunit_chr.
        /// </summary>
        public bool m_blnExtendForAsk = false;
        public string m_strStorageID = string.Empty;
        #endregion

        #region 控件事件
        /// <summary>
        /// Plain entry point: the stock and pause columns and the zero-stock checkbox stay hidden,
        /// as the designer left them.
        /// </summary>
        public ctlQueryMedicintLeastElement(DataTable p_dtbMedicineInfo)
            : this()
        {
            this.m_dtbMedicineInfo = p_dtbMedicineInfo;
            if (m_dtbMedicineInfo == null || m_dtbMedicineInfo.Columns.Count == 0)
            {
                m_mthInitDataTable(m_dtbMedicineInfo);
            }
            m_txtSearch.Focus();
        }

        /// <summary>
        /// With blnIsShowGross the stock and pause columns appear, the alias column gives up 80
        /// pixels and the control widens to 950 to make room.
        /// </summary>
        public ctlQueryMedicintLeastElement(DataTable p_dtbMedicineInfo, bool blnIsShowGross)
            : this()
        {
            this.m_dtbMedicineInfo = p_dtbMedicineInfo;
            if (m_dtbMedicineInfo == null || m_dtbMedicineInfo.Columns.Count == 0)
            {
                m_mthInitDataTable(m_dtbMedicineInfo);
            }

            if (blnIsShowGross)
            {
                m_dgvtxtCurrentGross.Visible = true;
                colPauseAmount.Visible = true;
                m_dgvtxtaliasname.Width -= 80;
                this.Size = new System.Drawing.Size(950, 329);
                m_cbxShowZero.Visible = true;

                // The checkbox starts unchecked, so both assignments change its state and each
                // raises CheckedChanged. The last call leaves m_blnNotShowZero = !false = true, so
                // zero stock is hidden by default. The search text is still empty, so neither call
                // runs a filter.
                m_cbxShowZero.Checked = true;
                m_cbxShowZero.Checked = false;
            }
            m_txtSearch.Focus();
        }

        /// <summary>
        /// Same as the two-argument constructor, with the manufacturer column hidden when
        /// blnIsShowFactory is false.
        /// </summary>
        public ctlQueryMedicintLeastElement(DataTable p_dtbMedicineInfo, bool blnIsShowGross, bool blnIsShowFactory)
            : this()
        {
            this.m_dtbMedicineInfo = p_dtbMedicineInfo;
            if (m_dtbMedicineInfo == null || m_dtbMedicineInfo.Columns.Count == 0)
            {
                m_mthInitDataTable(m_dtbMedicineInfo);
            }

            if (blnIsShowGross)
            {
                m_dgvtxtCurrentGross.Visible = true;
                colPauseAmount.Visible = true;
                m_dgvtxtaliasname.Width -= 80;
                this.Size = new System.Drawing.Size(950, 329);
                m_cbxShowZero.Visible = true;
                m_cbxShowZero.Checked = true;
                m_cbxShowZero.Checked = false;
            }
            // Load still hides the manufacturer column when setting 5041 is 0, so passing true
            // does not force it visible.
            if (!blnIsShowFactory)
                m_dgvtxtManufacturer.Visible = false;
            m_txtSearch.Focus();
        }

        /// <summary>
        /// Every public constructor chains here, so the designer layout and the three system
        /// settings exist before the table is stored.
        /// </summary>
        private ctlQueryMedicintLeastElement()
        {
            InitializeComponent();
            m_dgvMedicine.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
            // Without this, binding a table would add a column for every table field; only the
            // designer columns, matched by DataPropertyName, are shown.
            m_dgvMedicine.AutoGenerateColumns = false;
            int intShowRedStop = 0;
            // TryParse leaves 0 on a missing or non-numeric value, so only a setting of exactly 1
            // turns the flag on.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5018", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intShowRedStop);
            if (intShowRedStop == 1)
            {
                m_blnIsShowRedStop = true;
            }
            int intShowStop = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5027", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intShowStop);
            if (intShowStop == 1)
            {
                m_blnIsShowStop = true;
            }
            // TryParse writes 0 into the field on failure, so an unreadable setting 5041 also
            // hides the manufacturer column in Load.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5041", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intMulitProduction);
        }

        private void ctlQueryMedicintLeastElement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                m_mthCancelReturn();
            }
        }
        /// <summary>
        /// Losing focus hides the control. VisibleChanged then clears the search text, and
        /// TextChanged unbinds the grid.
        /// </summary>
        private void ctlQueryMedicintLeastElement_Leave(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Ignores the event arguments, which lets m_mthControlSearchKeyDown call it with nulls.
        /// The row returned is always the current cell's row.
        /// </summary>
        private void m_dgvMedicine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            m_mthReturnSelectedMedicine();
        }

        private void m_dgvMedicine_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter returns a medicine only when the grid has a current cell. Escape cancels in
            // every case.
            if (e.KeyCode == Keys.Return && m_dgvMedicine.CurrentCell != null)
            {
                m_mthReturnSelectedMedicine();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_mthCancelReturn();
            }
        }

        private void m_txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            m_mthControlSearchKeyDown(e);
        }

        private void m_txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only text unbinds the navigator and the grid instead of listing
            // the whole table.
            if (this.m_txtSearch.Text.Trim().Length > 0)
            {
                this.m_mthFilterMedicineInfo();
            }
            else
            {
                bindingNavigator1.BindingSource = null;
                this.m_dgvMedicine.DataSource = null;
                this.m_txtSearch.Focus();
            }
        }

        private void m_rdbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                m_mthCancelReturn();
            }
        }
        /// <summary>
        /// Lets the host preset the search text. p_strSearchText must not be null, because Trim is
        /// called on it.
        /// </summary>
        public void m_mthSetSearchText(string p_strSearchText)
        {
            if (p_strSearchText.Trim().Length > 0)
            {
                // The text is assigned only when it differs, so TextChanged, and the filter it
                // runs, fires only on a real change. SelectAll makes the next keystroke replace
                // the preset text.
                if (this.m_txtSearch.Text != p_strSearchText)
                {
                    this.m_txtSearch.Text = p_strSearchText;
                    this.m_txtSearch.SelectAll();
                }
            }
            else
            {
                this.bindingNavigator1.BindingSource = null;
                this.m_dgvMedicine.DataSource = null;
                this.m_txtSearch.Focus();
            }
        }
        #endregion
        #region 内部方法
        /// <summary>
        /// The value object is built before the control hides. Hiding clears the search text and
        /// unbinds the grid, so the order matters.
        /// </summary>
        private void m_mthReturnSelectedMedicine()
        {
            if (m_dgvMedicine.CurrentCell == null)
                return;
            // The bound item is cast to DataRowView, which holds because the grid is bound to a
            // BindingSource over a DataTable.
            DataRow drCurrent = ((DataRowView)m_dgvMedicine.CurrentCell.OwningRow.DataBoundItem).Row;
            clsMS_MedicintLeastElement_VO objMedicine = m_objGetMSVO(drCurrent);
            if (BeforeReturnInfo != null && objMedicine != null)
            {
                // A negative return from the handler keeps the popup open and raises no
                // ReturnInfo. Any other value lets the choice go through.
                if (BeforeReturnInfo(objMedicine.m_strMedicineID) < 0)
                {
                    return;
                }
            }
            this.Visible = false;
            if (ReturnInfo != null)
            {
                ReturnInfo(objMedicine);
            }
        }

        /// <summary>
        /// 初始化数据表的列
        /// </summary>
        /// <param name="p_dtbMedicineInfo"></param>
        private void m_mthInitDataTable(DataTable p_dtbMedicineInfo)
        {
            // The columns are created by name only, so each one is an untyped string column.
            p_dtbMedicineInfo = new DataTable();
            DataColumn[] dcNew = {
                                    new DataColumn("MedicineCode"),
                                    new DataColumn("MedicineName"),
                                    new DataColumn("aliasname_vchr"),//药品别名
                                    new DataColumn("aliaspycode_vchr"),
                                    new DataColumn("aliaswbcode_vchr"),
                                    new DataColumn("MedicineSpec"),
                                    new DataColumn("MedicineUnit"),
                                    new DataColumn("Manufacturer"),
                                    new DataColumn("PYCODE"),
                                    new DataColumn("wbcode"),
                                    new DataColumn("MEDICINEID"),
                                    new DataColumn("ispoison_chr"),
                                    new DataColumn("ischlorpromazine2_chr"),
                                    new DataColumn("UNITPRICE_MNY"),
                                    new DataColumn("MEDICINETYPEID_CHR"),
                                    new DataColumn("TRADEPRICE_MNY"),
                                    new DataColumn("currentgross_num"),
                                    new DataColumn("limitunitprice_mny"),//药品限价
                                    new DataColumn("opchargeflg_int"),
                                    new DataColumn("ipchargeflg_int"),
                                    new DataColumn("ipunit_chr"),
                                    new DataColumn("packqty_dec"),
                                    new DataColumn("vendorid_chr"),
                                    new DataColumn("vendorname"),
                                    new DataColumn("callprice_int"),
                                    new DataColumn("instoragedate_dat"),
                                    };
            p_dtbMedicineInfo.Columns.AddRange(dcNew);
        }



        /// <summary>
        /// 根据行数据组构造药品信息值对象
        /// </summary>
        /// <param name="p_drCurrent">行数据组</param>
        /// <returns>药品信息值对象</returns>
        private clsMS_MedicintLeastElement_VO m_objGetMSVO(DataRow p_drCurrent)
        {
            if (p_drCurrent == null)
            {
                return null;
            }

            clsMS_MedicintLeastElement_VO objReturn = new clsMS_MedicintLeastElement_VO();
            // The row is indexed by database column names. A missing column makes the DataRow
            // indexer throw ArgumentException.
            objReturn.m_strMedicineCode = p_drCurrent["assistcode_chr"].ToString();
            objReturn.m_strMedicineName = p_drCurrent["medicinename_vchr"].ToString();
            objReturn.m_strMedicineSpec = p_drCurrent["medspec_vchr"].ToString();
            objReturn.m_strMedicineUnit = p_drCurrent["unit_chr"].ToString();
            objReturn.m_strManufacturer = p_drCurrent["productorid_chr"].ToString();
            objReturn.m_strMedicineID = p_drCurrent["medicineid_chr"].ToString();

            double dblCurrentGross = 0;
            // Current stock is read from the grid's selected row, not from the DataRow. This works
            // because FullRowSelect with MultiSelect off makes SelectedRows[0] the current row. A
            // null or unparsable cell leaves 0.
            if (m_dgvMedicine.SelectedRows[0].Cells["m_dgvtxtCurrentGross"].Value != null && double.TryParse(m_dgvMedicine.SelectedRows[0].Cells["m_dgvtxtCurrentGross"].Value.ToString(), out dblCurrentGross))
            {
                objReturn.m_dblCurrentGross = dblCurrentGross;
            }

            double dblLimitunitPriceMny = 0.00;
            if (p_drCurrent["limitunitprice_mny"] != DBNull.Value && double.TryParse(p_drCurrent["limitunitprice_mny"].ToString(), out dblLimitunitPriceMny))
            {
                objReturn.m_dbLimitunitPrice_mny = dblLimitunitPriceMny;
            }

            // Only an exact "T" sets the flag. Any other value leaves the object's default.
            if (p_drCurrent["ISPOISON_CHR"].ToString() == "T")
            {
                objReturn.m_blnIsPoison = true;
            }
            if (p_drCurrent["ISCHLORPROMAZINE2_CHR"].ToString() == "T")
            {
                objReturn.m_blnIsChlorpromazine2 = true;
            }
            if (p_drCurrent["UNITPRICE_MNY"] != DBNull.Value)
            {
                objReturn.m_dcmRetailPrice = Convert.ToDecimal(p_drCurrent["UNITPRICE_MNY"]);
            }
            objReturn.m_strMedicineTypeID = p_drCurrent["MEDICINETYPEID_CHR"].ToString();
            if (p_drCurrent["TRADEPRICE_MNY"] != DBNull.Value)
            {
                objReturn.m_dcmTradePrice = Convert.ToDecimal(p_drCurrent["TRADEPRICE_MNY"]);
            }
            objReturn.m_strIpUnit_chr = p_drCurrent["IPUNIT_CHR"].ToString();//住院单位
            objReturn.m_strOpUnit_chr = p_drCurrent["OPUNIT_CHR"].ToString();//门诊单位
            objReturn.m_strPackqty_dec = p_drCurrent["PACKQTY_DEC"].ToString();//包装率
            // Convert.ToInt32 throws on DBNull, so both charge flags must be non-null in every
            // row.
            objReturn.m_intOpChargeflg_int = Convert.ToInt32(p_drCurrent["OPCHARGEFLG_INT"]);
            objReturn.m_intIpchargeflg_int = Convert.ToInt32(p_drCurrent["IPCHARGEFLG_INT"]);
            // TryParse already stores into m_intGovPriceFlag and writes 0 on failure. A DBNull
            // value skips it and keeps the object's default.
            if (p_drCurrent["GOVPRICEFLAG_INT"] != DBNull.Value && Int32.TryParse(p_drCurrent["GOVPRICEFLAG_INT"].ToString(), out objReturn.m_intGovPriceFlag))
            {
                objReturn.m_intGovPriceFlag = Convert.ToInt32(p_drCurrent["GOVPRICEFLAG_INT"]);
            }
            if (m_blnExtendForStock)
            {
                objReturn.m_strVENDORID_CHR = p_drCurrent["vendorid_chr"].ToString();
                objReturn.m_strVENDORNAME_VCHR = p_drCurrent["vendorname"].ToString();
                double dblPrice = 0;
                // An unparsable call price becomes 0.
                double.TryParse(p_drCurrent["callprice_int"].ToString(), out dblPrice);
                objReturn.m_dblCALLPRICE_INT = dblPrice;
                DateTime datTmp;
                if (p_drCurrent["instoragedate_dat"] != DBNull.Value && DateTime.TryParse(p_drCurrent["instoragedate_dat"].ToString(), out datTmp))
                {
                    objReturn.m_datLASTINSTORAGEDATE_DAT = datTmp;
                }
            }
            // Both request fields are filled only when the pack quantity is present.
            if (m_blnExtendForAsk && p_drCurrent["requestpackqty_dec"] != DBNull.Value)
            {
                objReturn.m_dblREQUESTPACKQTY_DEC = Convert.ToDouble(p_drCurrent["requestpackqty_dec"]);
                objReturn.m_strREQUESTUNIT_CHR = p_drCurrent["requestunit_chr"].ToString();
            }
            objReturn.m_strALIASNAME_VCHR = p_drCurrent["aliasname_vchr"].ToString();//药品别名
            return objReturn;
        }
        /// <summary>
        /// 检索框 键盘下行方法实现
        /// </summary>
        /// <param name="e"></param>
        private void m_mthControlSearchKeyDown(KeyEventArgs e)
        {
            // Escape cancels even when the grid is empty. Navigation keys need rows and a current
            // cell.
            if (e.KeyCode == Keys.Escape)
            {
                m_mthCancelReturn();
                return;
            }
            if (m_dgvMedicine.Rows.Count == 0 || m_dgvMedicine.CurrentCell == null)
            {
                return;
            }
            int xRow = m_dgvMedicine.CurrentCell.RowIndex;
            if (e.KeyCode == Keys.Down)
            {
                // Down and Up move the grid's current row but hand focus straight back to the
                // search box, so typing keeps refining the list.
                m_dgvMedicine.CurrentCell = m_dgcSelectable(xRow, out xRow, true);
                m_txtSearch.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                m_dgvMedicine.CurrentCell = m_dgcSelectable(xRow, out xRow, false);
                m_txtSearch.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box returns the current row exactly as a double-click does.
                m_dgvMedicine_CellDoubleClick(null, null);
            }
        }
        /// <summary>
        /// 取得可选择的单元格
        /// </summary>
        /// <param name="p_intCurrentRowIndex">开始检查的行</param>
        /// <param name="p_intRowIndex">找到的可选择的行，若无返回原行</param>
        /// <param name="p_blnPlus">是否为递加</param>
        /// <returns>找到的可选择的单元格,没有则返回原焦点行</returns>
        private DataGridViewCell m_dgcSelectable(int p_intCurrentRowIndex, out int p_intRowIndex, bool p_blnPlus)
        {
            // Walks up or down one row at a time and skips rows whose first cell is not visible.
            // Example: current row 1, row 2 hidden, row 3 visible; Down recurses from 2 and
            // returns row 3's first cell. At either end, or when no visible row is found, it
            // returns the unchanged current cell.
            p_intRowIndex = p_intCurrentRowIndex;
            if (p_blnPlus)
            {
                if (p_intRowIndex < m_dgvMedicine.Rows.Count - 1)
                {
                    if (m_dgvMedicine.Rows[p_intRowIndex + 1].Cells[0].Visible)
                    {
                        return m_dgvMedicine.Rows[p_intRowIndex + 1].Cells[0];
                    }
                    else
                    {
                        p_intRowIndex += 1;
                        return m_dgcSelectable(p_intRowIndex, out p_intRowIndex, p_blnPlus);
                    }
                }
            }
            else
            {
                if (p_intRowIndex > 0)
                {
                    if (m_dgvMedicine.Rows[p_intRowIndex - 1].Cells[0].Visible)
                    {
                        return m_dgvMedicine.Rows[p_intRowIndex - 1].Cells[0];
                    }
                    else
                    {
                        p_intRowIndex -= 1;
                        return m_dgcSelectable(p_intRowIndex, out p_intRowIndex, p_blnPlus);
                    }
                }
            }

            return m_dgvMedicine.CurrentCell;
        }

        private void m_mthFilterMedicineInfo()
        {
            string strFilter = string.Empty;
            // Escapes the text for DataView LIKE: '[' becomes "[[]", a quote is doubled, and '*'
            // becomes "[*]". '[' must be replaced first, or the brackets added for '*' would be
            // escaped again.
            string strSearch = m_txtSearch.Text.Replace(@"[", "[[]").Replace(@"'", @"''").Replace(@"*", @"[*]");
            // A user '%' separates name terms. For example, "amo%cap" gives two parts, which name
            // mode turns into (aliasname_vchr like '%amo%') and (aliasname_vchr like '%cap%').
            string[] strMutilSearch = strSearch.Split('%');
            if (strMutilSearch == null || strMutilSearch.Length == 0)
                strFilter = string.Empty;
            else
            {
                int intCount = strMutilSearch.Length;
                // Code, pinyin and wubi modes match from the start of the text; name mode matches
                // anywhere. With several '%' terms, only name and any-mode are accepted; the
                // others reach the warning branch, and the grid keeps its previous list.
                if (m_rdbCode.Checked && intCount == 1)//代码、单一精确匹配查询
                {
                    strFilter = @"assistcode_chr like '" + strSearch + "%'";
                }
                else if (m_rdbName.Checked && intCount > 1)//名称，多条件过滤查询
                {
                    for (int i = 0; i < intCount; i++)
                    {
                        strFilter += "(aliasname_vchr like '%" + strMutilSearch[i] + "%')";
                        if (i < intCount - 1)
                            strFilter += " and ";
                    }
                }
                else if (m_rdbName.Checked && intCount == 1)
                {
                    for (int i = 0; i < intCount; i++)
                    {
                        strFilter += "aliasname_vchr like '%" + strSearch + "%'";
                    }
                }
                else if (m_rdbPY.Checked && intCount == 1)
                {
                    strFilter = @"aliaspycode_vchr like '" + strSearch + "%'";
                }
                else if (m_rdbWB.Checked && intCount == 1)
                {
                    strFilter = @"aliaswbcode_vchr like '" + strSearch + "%'";
                }
                else if (m_rdbAll.Checked)
                {
                    if (intCount == 1)
                    {
                        // Any-mode with one term ORs the three prefix matches and the alias
                        // substring match.
                        strFilter = @"(assistcode_chr like '" + strSearch + "%'or aliasname_vchr like '%" + strSearch + "%' or aliaspycode_vchr like '" + strSearch + "%' or aliaswbcode_vchr like '" + strSearch + "%')";
                    }
                    else
                    {
                        for (int i = 0; i < intCount; i++)
                        {
                            strFilter += "aliasname_vchr like '%" + strMutilSearch[i] + "%'";
                            if (i < intCount - 1)
                                strFilter += " and ";
                        }
                    }
                }
                else
                {
                    MessageBox.Show("包含符合%，请选择按名称过滤方式", "药品字典查询", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // With no source table, the method returns before binding anything.
            if (m_dtbMedicineInfo == null)
            {
                return;
            }

            System.Data.DataView dtvMedicines = new System.Data.DataView(m_dtbMedicineInfo);
            if (dtvMedicines != null)
            {
                if (!m_blnIsShowStop)
                {
                    if (strFilter == string.Empty)
                    {
                        strFilter = " ifstop_int = 0 ";
                    }
                    else
                    {
                        strFilter += " and ifstop_int = 0 ";
                    }
                }
                // A filter that names a column missing from the table makes the DataView throw an
                // EvaluateException.
                dtvMedicines.RowFilter = strFilter;
                // This sort puts rows of the same medicine next to each other, which the duplicate
                // pass below relies on. That pass compares each row only with the last row kept.
                dtvMedicines.Sort = "medicinetypeid_chr,assistcode_chr,medicineid_chr";
                DataTable dtbOld = dtvMedicines.ToTable();
                DataTable dtbNew = dtbOld.Clone();
                int intRowsCount = dtbOld.Rows.Count;
                DataRow drOld = null;
                DataRow drNew = null;
                for (int i = 0; i < intRowsCount; i++)
                {
                    drOld = dtbOld.Rows[i];
                    if (drNew == null)
                    {
                        drNew = dtbNew.NewRow();
                        drNew.ItemArray = drOld.ItemArray;
                        dtbNew.Rows.Add(drNew);
                        continue;
                    }

                    // drNew tracks the last kept row. A row with the same medicine id and trimmed
                    // alias is copied into a detached row that is never added, so it is skipped.
                    // Example: A/x, A/x, B/y keeps A/x and B/y.
                    if (drOld["medicineid_chr"].ToString() == drNew["medicineid_chr"].ToString() && drOld["aliasname_vchr"].ToString().Trim() == drNew["aliasname_vchr"].ToString().Trim())
                    {
                        drNew = dtbOld.NewRow();
                        drNew.ItemArray = drOld.ItemArray;
                    }
                    else
                    {
                        drNew = dtbNew.NewRow();
                        drNew.ItemArray = drOld.ItemArray;
                        dtbNew.Rows.Add(drNew);
                    }
                }
                dtbNew.AcceptChanges();

                // Each search gets a new BindingSource over a new table, so neither the grid nor
                // the navigator is ever bound to m_dtbMedicineInfo itself.
                BindingSource bsrMedicineList = new BindingSource();//避免覆盖药品字典
                //不显示零库存
                if (m_blnNotShowZero)
                {
                    // The zero-stock filter runs on a copy and only when currentgross_num exists;
                    // otherwise the copy is shown unfiltered. Negative stock passes, because only
                    // 0 and null are dropped.
                    m_dtbNotShowZero = dtbNew.Copy();
                    if (m_dtbNotShowZero.Columns.Contains("currentgross_num"))
                    {
                        System.Data.DataView dtv = m_dtbNotShowZero.DefaultView;
                        dtv.RowFilter = "Isnull(currentgross_num,0) <> 0";
                        m_dtbNotShowZero = dtv.ToTable();
                    }
                    bsrMedicineList.DataSource = m_dtbNotShowZero;
                }
                else
                {
                    bsrMedicineList.DataSource = dtbNew;
                }
                // The navigator and the grid share one BindingSource, so their positions stay in
                // step.
                this.bindingNavigator1.BindingSource = bsrMedicineList;
                m_dgvMedicine.DataSource = bsrMedicineList;
            }
            m_txtSearch.Select();
            // dtvMedicines.Count counts rows before duplicates and zero stock are removed. When
            // nothing matched at all, the text is selected so the next keystroke replaces it.
            if (dtvMedicines != null && dtvMedicines.Count == 0)
            {
                m_txtSearch.SelectAll();
            }
            m_txtSearch.Focus();
        }

        private void m_mthCancelReturn()
        {
            // The control hides before CancelResult runs, and hiding already clears the search
            // text.
            this.Visible = false;
            if (CancelResult != null)
            {
                CancelResult();
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 返回药品信息
        /// </summary>
        public event ReturnMedicineInfo ReturnInfo;
        /// <summary>
        /// Receives the medicine id before the control hides; a negative result cancels the
        /// selection.
        /// </summary>
        public event BeforeReturnMedicineInfo BeforeReturnInfo;
        public event MecicineCancelAndReturn CancelResult;
        /// <summary>
        /// Raised by the refresh button after the search box has been cleared.
        /// </summary>
        public event RefreshMedicineInfo RefreshMedicine;
        #endregion

        #region 全屏显示药品字典红色显示停用药品
        /// <summary>
        /// Recolours every row, not only the added ones, each time rows are added. The bound table
        /// must have IFSTOP_INT whenever setting 5018 is on.
        /// </summary>
        private void m_dgvMedicine_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (m_blnIsShowRedStop)
            {
                DataRowView drv = null;
                for (int i = 0; i < m_dgvMedicine.Rows.Count; i++)
                {
                    drv = m_dgvMedicine.Rows[i].DataBoundItem as DataRowView;
                    if (drv != null && drv["IFSTOP_INT"].ToString() == "1")
                    {
                        m_dgvMedicine.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        m_dgvMedicine.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
            }
        }

        #endregion

        #region 全屏显示药品字典查询
        /// <summary>
        /// All five radio buttons share this handler. A switch raises CheckedChanged on both the
        /// old and the new button, so the filter can run twice. Text containing '%' is cleared,
        /// which unbinds the grid and skips the refilter.
        /// </summary>
        private void m_rdbCode_CheckedChanged(object sender, EventArgs e)
        {
            if (m_txtSearch.Text.IndexOf("%", 0) >= 0)
            {
                m_txtSearch.Clear();
            }
            if (m_txtSearch.Text.Trim().Length > 0)
            {
                m_mthFilterMedicineInfo();
            }
        }

        /// <summary>
        /// Clearing the search text first unbinds the grid. Any exception from RefreshMedicine is
        /// swallowed, and the cursor is reset in finally.
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                m_txtSearch.Clear();
                if (RefreshMedicine != null)
                {
                    RefreshMedicine();
                    m_dgvMedicine.Refresh();
                }
            }
            catch
            {

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void gradientPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();//移动窗体
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // The move cursor over the picture marks the spot where a press starts dragging.
            this.Cursor = Cursors.SizeAll;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void ctlQueryMedicintLeastElement_VisibleChanged(object sender, EventArgs e)
        {
            // Clearing the search text here empties the grid through TextChanged, so the next
            // showing starts blank.
            if (!this.Visible)
            {
                m_txtSearch.Clear();
            }
        }

        private void m_cbxShowZero_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means show zero stock. The list is re-filtered only when a search is active.
            m_blnNotShowZero = !m_cbxShowZero.Checked;
            if (m_txtSearch.Text.Trim().Length > 0)
            {
                m_mthFilterMedicineInfo();
            }
        }

        /// <summary>
        /// Sets the selection colour for every row whenever a row is entered, so stopped medicines
        /// stay red even when selected.
        /// </summary>
        private void m_dgvMedicine_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (m_blnIsShowRedStop)
            {
                DataRowView drv = null;
                for (int i = 0; i < m_dgvMedicine.Rows.Count; i++)
                {
                    drv = m_dgvMedicine.Rows[i].DataBoundItem as DataRowView;
                    if (drv != null && drv["IFSTOP_INT"].ToString() == "1")
                    {
                        m_dgvMedicine.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Red;
                    }
                    else
                    {
                        m_dgvMedicine.Rows[i].DefaultCellStyle.SelectionForeColor = Color.White;
                    }
                }
            }
        }
        #endregion

        #region 药品显示厂家
        /// <summary>
        /// Loaded from setting 5041 in the constructor; 0 hides the manufacturer column at Load.
        /// </summary>
        public int m_intMulitProduction = 0;
        private void ctlQueryMedicintLeastElement_Load(object sender, EventArgs e)
        {
            if (m_intMulitProduction == 0)
            {
                this.m_dgvtxtManufacturer.Visible = false;
                // The name column takes over the hidden manufacturer column's width, minus 10
                // pixels.
                m_dgvtxtMedicineName.Width = m_dgvtxtMedicineName.Width + m_dgvtxtManufacturer.Width - 10;
            }
            if (m_blnShowZero)
            {
                // Checking the box raises CheckedChanged, which sets m_blnNotShowZero to false so
                // zero-stock rows are shown.
                m_cbxShowZero.Checked = true;
            }
        }
        #endregion

        /// <summary>
        /// Holds the zero-stock-filtered copy bound during the last search; each search with zero
        /// stock hidden replaces it.
        /// </summary>
        private DataTable m_dtbNotShowZero;
    }
}
