/*
 * Provides a pop-up medicine lookup. The host passes in a DataTable of medicines, and typing in
 * m_txtSearch filters it through a DataView into the grid. The chosen row becomes a
 * clsMS_MedicintLeastElement_VO, which is handed out through ReturnInfo. Text changes, mode radio
 * buttons and the show-zero check box all lead to m_mthFilterMedicineInfo, which binds the grid
 * and the binding navigator to a new BindingSource each time. Enter, double-click, Escape or
 * leaving the control end a lookup by hiding it; hiding clears the search text, which unbinds the
 * grid. Flags read from system settings in the private constructor decide whether stopped
 * medicines are hidden or shown in red, and whether the manufacturer column shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;
using System.Runtime.InteropServices;

namespace jalmeDor.Med.Control
{
    public partial class ctlQueryMedicintLeastElement : UserControl
    {
        #region 变量定义
        /// <summary>
        /// When true, m_objGetMSVO also copies vendor ID, vendor name, call price and last
        /// in-storage date, so the table must then hold vendorid_chr, vendorname, callprice_int and
        /// instoragedate_dat.
        /// </summary>
        public bool m_blnExtendForStock = false;
        /// <summary>
        /// When true, m_objGetMSVO reads requestpackqty_dec and requestunit_chr, so the table must
        /// contain those columns.
        /// </summary>
        public bool m_blnExtendForAsk = false;
        //供应商 库库存 用
        public DataTable m_dtbMedicineInfo = null;
        /// <summary>
        /// Set when setting 5018 parses to 1. It turns on the red text for rows whose IFSTOP_INT is
        /// 1, in both m_dgvMedicine_RowsAdded and m_dgvMedicine_RowEnter.
        /// </summary>
        public bool m_blnIsShowRedStop=false;
        /// <summary>
        /// Set when setting 5027 parses to 1. While it is false, every filter adds ifstop_int = 0,
        /// so stopped rows never reach the grid.
        /// </summary>
        public bool m_blnIsShowStop = false;
        //不显示零库存
        private bool m_blnNotShowZero = false;
        /// <summary>
        /// Read only in the Load handler: true checks m_cbxShowZero, which clears m_blnNotShowZero
        /// so zero-stock rows stay in the results.
        /// </summary>
        public bool m_blnShowZero = false;
        /// <summary>
        /// 药品库房ID
        /// </summary>
        public string m_strStorageID = string.Empty;
        /// <summary>
        /// Holds the last filtered result with zero-stock rows removed; it is rebuilt on every
        /// filter while m_blnNotShowZero is true.
        /// </summary>
        private DataTable m_dtbNotShowZero = null;

        #endregion
        #region 构造
        /// <summary>
        /// Shared by every public constructor through : this(), so the settings below are read once
        /// per instance before the medicine table is attached.
        /// </summary>
        private ctlQueryMedicintLeastElement()
        {
            InitializeComponent();
            /* 设置表格交替行的颜色 */
            this.m_dgvMedicine.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
            // Columns bind only through their DataPropertyName; without this the grid would append
            // a column for every field of the bound table.
            m_dgvMedicine.AutoGenerateColumns = false;

            int liIsShowRedStop = 0;//是否显示停用
            // A missing or non-numeric setting leaves the value at 0, so the flag stays false.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5018",
                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out liIsShowRedStop);
            if (liIsShowRedStop == 1)
            {
                m_blnIsShowRedStop = true;
            }
            int liIsShowStop = 0;//是否显示停用
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5027",
                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out liIsShowStop);
            if (liIsShowStop == 1)
            {
                m_blnIsShowStop = true;
            }
            // Stored in m_intMulitProduction; a value of 0, including an unparsable one, makes the
            // Load handler hide the manufacturer column.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5041",
               clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intMulitProduction);
        }

        /// <summary>
        /// Keeps a reference to the host's table rather than a copy, so each later filter searches
        /// whatever rows the table holds at that moment.
        /// </summary>
        public ctlQueryMedicintLeastElement(DataTable p_dtbMedicineInfo)
            : this()
        {
            m_dtbMedicineInfo = p_dtbMedicineInfo;
            //初始化表
            if (m_dtbMedicineInfo == null || m_dtbMedicineInfo.Columns.Count == 0)
            {
                this.m_mthInitDataTable(m_dtbMedicineInfo);
            }

            //放在构造函数的最后
            m_txtSearch.Focus();

        }

        /// <summary>
        /// Same as the one-argument form, plus blnIsShowGross, which shows the two stock columns
        /// and the zero-stock check box.
        /// </summary>
        public ctlQueryMedicintLeastElement(DataTable p_dtbMedicineInfo, bool blnIsShowGross)
            : this()
        {
            m_dtbMedicineInfo = p_dtbMedicineInfo;
            //初始化表
            if (m_dtbMedicineInfo == null || m_dtbMedicineInfo.Columns.Count == 0)
            {
                this.m_mthInitDataTable(m_dtbMedicineInfo);
            }

            if (blnIsShowGross)
            {

                this.m_dgvtxtCurrentGross.Visible = true;
                this.colPauseAmount.Visible = true;
                // Makes room for the two 90-pixel stock columns: the alias column shrinks from 250
                // to 170 and the control widens from 900 to 950.
                this.m_dgvtxtaliasname.Width -= 80;
                this.Size = new Size(950, 329);
                this.m_cbxShowZero.Visible = true;
                // Checking then unchecking fires CheckedChanged twice and ends with
                // m_blnNotShowZero true, so zero-stock rows are hidden by default. The search box
                // is still empty at this point, so no filter runs.
                this.m_cbxShowZero.Checked = true;
                this.m_cbxShowZero.Checked = false;
            }
            //放在构造函数的最后
            m_txtSearch.Focus();

        }

        public ctlQueryMedicintLeastElement(DataTable p_dtbMedicineInfo, bool blnIsShowGross, bool blnIsShowFactory)
            : this()
        {
            m_dtbMedicineInfo = p_dtbMedicineInfo;
            //初始化表
            if (m_dtbMedicineInfo == null || m_dtbMedicineInfo.Columns.Count == 0)
            {
                this.m_mthInitDataTable(m_dtbMedicineInfo);
            }

            if (blnIsShowGross)
            {

                this.m_dgvtxtCurrentGross.Visible = true;
                this.colPauseAmount.Visible = true;
                this.m_dgvtxtaliasname.Width -= 80;
                this.Size = new Size(950, 329);
                this.m_cbxShowZero.Visible = true;
                this.m_cbxShowZero.Checked = true;
                this.m_cbxShowZero.Checked = false;
            }
            // False hides the manufacturer column here; true does not stop the Load handler from
            // hiding it when m_intMulitProduction is 0.
            if (!blnIsShowFactory)
            {
                this.m_dgvtxtManufacturer.Visible = false;
            }
            //放在构造函数的最后
            m_txtSearch.Focus();

        }

        /// <summary>
        /// Escape anywhere on the control cancels the lookup, the same as from the grid, search box
        /// or mode buttons.
        /// </summary>
        private void ctlQueryMedicintLeastElement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                m_mthCancelReturn();
            }
        }


        private void ctlQueryMedicintLeastElement_Leave(object sender, EventArgs e)
        {
            // Losing focus closes the lookup without raising CancelResult, unlike Escape.
            this.Visible = false;
        }

        public void m_dgvMedicine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.m_mthReturnSelectedMedicine();
        }

        private void m_dgvMedicine_KeyDown(object sender, KeyEventArgs e)
        {
            // With no current cell (an empty or unbound grid) there is no row to return, so Enter
            // is ignored.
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
            // Arrow keys and Enter in the search box drive the grid, so the user can pick a row
            // without leaving the text box.
            m_mthControlSearchKeyDown(e);
        }


        private void m_txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty: the grid and navigator are unbound instead of
            // filtered.
            if (m_txtSearch.Text.Trim().Length > 0)
            {
                /* 过滤药品信息*/
                m_mthFilterMedicineInfo();
            }
            else
            {
                bindingNavigator1.BindingSource = null;
                m_dgvMedicine.DataSource = null;
                m_txtSearch.Focus();
            }
        }

        private void m_rdbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                m_mthCancelReturn();
            }
        }
        #endregion

        #region Public Method
        public void m_mthSetSearchText(string p_strSearchText)
        {
            // Whitespace or empty text unbinds the grid, just as clearing the box does. Trim is
            // called directly, so the argument must not be null.
            if (p_strSearchText.Trim().Length > 0)
            {
                if (m_txtSearch.Text != p_strSearchText)
                {
                    //不要频繁的触发 text 的事件
                    m_txtSearch.Text = p_strSearchText;
                    //这句代码 可能会触发 text 的事件
                    m_txtSearch.SelectAll();
                }
            }
            else
            {
                bindingNavigator1.BindingSource = null;
                m_dgvMedicine.DataSource = null;
                m_txtSearch.Focus();
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Ends a lookup with the current row. It builds the VO first, lets BeforeReturnInfo veto
        /// it, then hides the control and raises ReturnInfo.
        /// </summary>
        private void m_mthReturnSelectedMedicine()
        {
            if (m_dgvMedicine.CurrentCell == null) return;
            ////返回信息
            DataRow drCurrent = ((DataRowView)(m_dgvMedicine.CurrentCell.OwningRow.DataBoundItem)).Row;

            clsMS_MedicintLeastElement_VO objVO = m_objGetMSVO(drCurrent);

            if (null != BeforeReturnInfo && objVO != null)
            {
                long lngRes = 0;
                lngRes = BeforeReturnInfo(objVO.m_strMedicineID);//此方法调用的时间较长

                // A negative result keeps the lookup open on the same row; zero or positive
                // continues to the return.
                if (lngRes < 0)
                {
                    return;
                }
            }
            //return medicine result
            this.Visible = false;
            // Hiding has already fired VisibleChanged, which cleared the search and unbound the
            // grid; objVO was built before that, so the handler still receives the full row.
            if (null != this.ReturnInfo)
            {
                this.ReturnInfo(objVO);
            }
        }

        private void m_mthInitDataTable(DataTable p_dtbMedicineInfo)
        {
            p_dtbMedicineInfo = new DataTable();
            DataColumn[] dcs = new DataColumn[]{
                new DataColumn("MedicineCode"), //药品代码
                new DataColumn("MedicineName"), //药品名称
                new DataColumn("aliasname_vchr"), //药品别名
                new DataColumn("aliaspycode_vchr"), //药品别名拼音码
                new DataColumn("aliaswbcode_vchr"),  //药品别名WB码
                new DataColumn("MedicineSpec"), //规格
                new DataColumn("MedicineUnit"), //药品单位
                new DataColumn("Manufacturer"), //生产厂家
                new DataColumn("PYCODE"),  //拼音码
                new DataColumn("wbcode"), //字码
                new DataColumn("MEDICINEID"), //药品ID  
                new DataColumn("ispoison_chr"), //是否毒性药
                new DataColumn("ischlorpromazine2_chr"), //是否精神药品
                new DataColumn("UNITPRICE_MNY"),//药品零售价
                new DataColumn("MEDICINETYPEID_CHR"), //药品类别
                new DataColumn("TRADEPRICE_MNY"),  //药品采购价   
                new DataColumn("currentgross_num"),//包装库存数量
                new DataColumn("limitunitprice_mny"), //限价
                new DataColumn("opchargeflg_int"),  //门急诊收费标记
                new DataColumn("ipchargeflg_int"), //住院收费标记
                new DataColumn("ipunit_chr"), //住院单位
                new DataColumn("packqty_dec"), //包装量
                new DataColumn("vendorid_chr"),//供应商ID
                new DataColumn("vendorname"), //供应商
                new DataColumn("callprice_int"), //采购记价
                new DataColumn("instoragedate_dat")  //入库日期
            };
            p_dtbMedicineInfo.Columns.AddRange(dcs);
        }

        /// <summary>
        /// Copies one result row into the VO. Columns read without a Contains check, such as
        /// ISPOISON_CHR, OPUNIT_CHR and GOVPRICEFLAG_INT, must exist or indexing throws. DataTable
        /// matches column names case-insensitively, so ISPOISON_CHR finds ispoison_chr.
        /// </summary>
        private clsMS_MedicintLeastElement_VO m_objGetMSVO(DataRow p_drCurrent)
        {
            if (p_drCurrent == null) return null;
            clsMS_MedicintLeastElement_VO objMSVO = new clsMS_MedicintLeastElement_VO();
            objMSVO.m_strMedicineCode = p_drCurrent["assistcode_chr"].ToString();
            objMSVO.m_strMedicineName = p_drCurrent["medicinename_vchr"].ToString();
            objMSVO.m_strMedicineSpec = p_drCurrent["medspec_vchr"].ToString();
            objMSVO.m_strMedicineUnit = p_drCurrent["unit_chr"].ToString();
            objMSVO.m_strManufacturer = p_drCurrent["productorid_chr"].ToString();
            objMSVO.m_strMedicineID = p_drCurrent["medicineid_chr"].ToString();
            if (p_drCurrent.Table.Columns.Contains("target_medicineid_chr"))
            {
                objMSVO.m_strTargetMedicineID = p_drCurrent["target_medicineid_chr"].ToString();
            }
            // Stock is read from the selected grid row's cell rather than from p_drCurrent. A
            // non-numeric value leaves m_dblCurrentGross unchanged.
            if (m_dgvMedicine.SelectedRows[0].Cells["m_dgvtxtCurrentGross"].Value != null)
            {
                double dblGross = 0;
                if (double.TryParse(m_dgvMedicine.SelectedRows[0].Cells["m_dgvtxtCurrentGross"].Value.ToString(), out dblGross))
                {
                    objMSVO.m_dblCurrentGross = dblGross;
                }
            }
            if (p_drCurrent["limitunitprice_mny"] != DBNull.Value)
            {
                double db = 0;
                if (double.TryParse(p_drCurrent["limitunitprice_mny"].ToString(), out db))
                {
                    objMSVO.m_dbLimitunitPrice_mny = db;
                }
            }
            // Only the exact string "T" sets the flag; "t", "F" or DBNull leave it false.
            if (p_drCurrent["ISPOISON_CHR"].ToString() == "T")
            {
                objMSVO.m_blnIsPoison = true;
            }
            if (p_drCurrent["ISCHLORPROMAZINE2_CHR"].ToString() == "T")
            {
                objMSVO.m_blnIsChlorpromazine2 = true;
            }
            if (p_drCurrent["UNITPRICE_MNY"] != DBNull.Value)
            {
                objMSVO.m_dcmRetailPrice = Convert.ToDecimal(p_drCurrent["UNITPRICE_MNY"]);
            }
            objMSVO.m_strMedicineTypeID = p_drCurrent["MEDICINETYPEID_CHR"].ToString();
            if (p_drCurrent["TRADEPRICE_MNY"] != DBNull.Value)
            {
                objMSVO.m_dcmTradePrice = Convert.ToDecimal(p_drCurrent["TRADEPRICE_MNY"]);
            }
            objMSVO.m_strIpUnit_chr = p_drCurrent["IPUNIT_CHR"].ToString();
            objMSVO.m_strOpUnit_chr = p_drCurrent["OPUNIT_CHR"].ToString();
            objMSVO.m_strPackqty_dec = p_drCurrent["PACKQTY_DEC"].ToString();
            objMSVO.m_intOpChargeflg_int = Convert.ToInt32(p_drCurrent["OPCHARGEFLG_INT"]);
            if (p_drCurrent["IPCHARGEFLG_INT"] != DBNull.Value)
            {
                objMSVO.m_intIpchargeflg_int = Convert.ToInt32(p_drCurrent["IPCHARGEFLG_INT"]);
            }

            if (p_drCurrent["GOVPRICEFLAG_INT"] != DBNull.Value)
            {
                // The parse writes straight into m_intGovPriceFlag, and a non-numeric value leaves
                // it 0 because TryParse stores 0 on failure.
                if (int.TryParse(p_drCurrent["GOVPRICEFLAG_INT"].ToString(), out objMSVO.m_intGovPriceFlag))
                {
                    objMSVO.m_intGovPriceFlag = Convert.ToInt32(p_drCurrent["GOVPRICEFLAG_INT"]);
                }
            }


            if (m_blnExtendForStock)
            {//供应查库存时使用，使用此属性为了不修改，其它可能的调用
                objMSVO.m_strVENDORID_CHR = p_drCurrent["vendorid_chr"].ToString();//供应商id
                objMSVO.m_strVENDORNAME_VCHR = p_drCurrent["vendorname"].ToString();//供应商名称
                double dlb;
                // An empty or non-numeric callprice_int gives 0, because TryParse's failure value
                // is used as is.
                double.TryParse(p_drCurrent["callprice_int"].ToString(), out dlb);
                objMSVO.m_dblCALLPRICE_INT = dlb;//计价类型
                if (p_drCurrent["instoragedate_dat"] != DBNull.Value)//最近入库日期
                {
                    DateTime tmpDt;
                    if (DateTime.TryParse(p_drCurrent["instoragedate_dat"].ToString(), out tmpDt))
                    {
                        objMSVO.m_datLASTINSTORAGEDATE_DAT = tmpDt;
                    }
                }
            }

            if (m_blnExtendForAsk)
            {
                if (p_drCurrent["requestpackqty_dec"] != DBNull.Value)//申请包装量
                {
                    objMSVO.m_dblREQUESTPACKQTY_DEC = Convert.ToDouble(p_drCurrent["requestpackqty_dec"]);
                    objMSVO.m_strREQUESTUNIT_CHR = p_drCurrent["requestunit_chr"].ToString();
                }
            }
            objMSVO.m_strALIASNAME_VCHR = p_drCurrent["aliasname_vchr"].ToString();//药品别名


            // Optional column: tables without pricingtype_int leave m_intPricingType at its
            // default.
            if (p_drCurrent.Table.Columns.Contains("pricingtype_int"))
            {
                objMSVO.m_intPricingType = System.Convert.ToInt32(p_drCurrent["pricingtype_int"]);
            }


            return objMSVO;
        }
        /// <summary>
        /// 重新定位数据行
        /// </summary>
        /// <param name="e"></param>
        private void m_mthControlSearchKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                m_mthCancelReturn();
            }
            else
            {
                // With nothing bound or no current cell there is nowhere to move, so arrow keys
                // and Enter do nothing.
                if (m_dgvMedicine.Rows.Count == 0 || m_dgvMedicine.CurrentCell == null) return;
                int rowIndex = this.m_dgvMedicine.CurrentCell.RowIndex;
                int columnIndex = this.m_dgvMedicine.CurrentCell.ColumnIndex;
                if (e.KeyCode == Keys.Down)
                {
                    // Focus returns to the text box so the user can keep typing after moving the
                    // highlight.
                    this.m_dgvMedicine.CurrentCell = m_dgcSelectable(rowIndex, out rowIndex, true);
                    this.m_txtSearch.Focus();
                }
                else if (e.KeyCode == Keys.Up)
                {
                    this.m_dgvMedicine.CurrentCell = m_dgcSelectable(rowIndex, out rowIndex, false);
                    this.m_txtSearch.Focus();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // The double-click handler ignores its arguments, so passing nulls simply
                    // returns the current row.
                    m_dgvMedicine_CellDoubleClick(null, null);
                }
            }
        }

        /// <summary>
        /// 获取表中可选择的Cell,自上而下
        /// </summary>
        /// <param name="p_intCurrentRowIndex"></param>
        /// <param name="p_intRowIndex"></param>
        /// <returns></returns>
        private DataGridViewCell m_dgcSelectable(int p_intCurrentRowIndex, out int p_intRowIndex, bool p_blnPlus)
        {
            // Steps one row in the chosen direction and recurses past rows whose first cell is
            // hidden. For example, going down from row 2 with row 3 hidden and row 4 shown, it
            // recurses from 3 and returns row 4's first cell. If it reaches the first or last row,
            // it returns the current cell and the highlight stays put.
            p_intRowIndex = p_intCurrentRowIndex;
            if (p_blnPlus)
            {
                if (p_intRowIndex < (m_dgvMedicine.Rows.Count - 1))
                {
                    if (m_dgvMedicine.Rows[p_intRowIndex + 1].Cells[0].Visible)
                        return this.m_dgvMedicine.Rows[p_intRowIndex + 1].Cells[0];
                    else
                    {
                        p_intRowIndex = p_intRowIndex + 1;
                        return m_dgcSelectable(p_intRowIndex, out p_intRowIndex, p_blnPlus);
                    }
                }
            }
            else
            {
                if (p_intRowIndex > 0)
                {
                    if (m_dgvMedicine.Rows[p_intRowIndex - 1].Cells[0].Visible)
                        return this.m_dgvMedicine.Rows[p_intRowIndex - 1].Cells[0];
                    else
                    {
                        p_intRowIndex = p_intRowIndex - 1;
                        return m_dgcSelectable(p_intRowIndex, out p_intRowIndex, p_blnPlus);
                    }
                }
            }
            return m_dgvMedicine.CurrentCell;
        }

        /// <summary>
        /// 自动过滤药品信息
        /// </summary>
        private void m_mthFilterMedicineInfo()
        {

            //创建过滤条件
            string strFilter = string.Empty;
            // Escapes text for the DataView LIKE syntax: '[' becomes '[[]', a quote is doubled and
            // '*' becomes '[*]'. This makes typed characters match literally instead of acting as
            // wildcards or ending the string literal.
            string strSearch = this.m_txtSearch.Text.Replace("[", "[[]").Replace("'", "''").Replace("*", "[*]");
            // '%' separates terms: "amox%cap" gives two terms. Only the name mode and the
            // any-field mode accept more than one.
            string[] sts = strSearch.Split('%');
            if (sts == null || sts.Length == 0)
            {
                strFilter = string.Empty;
            }
            else
            {
                int intLength = sts.Length;

                //按助记码
                if (m_rdbCode.Checked && intLength == 1)
                {
                    // Single term only; "ab" gives assistcode_chr like '%ab%', a contains-match.
                    strFilter = "assistcode_chr like '%" + strSearch + "%'";
                }
                else if (m_rdbName.Checked && intLength > 1)
                {
                    //按多个药品名称
                    for (int i = 0; i < intLength; i++)
                    {
                        // Each term must appear somewhere in the alias, in any order: "amox%cap"
                        // gives (aliasname_vchr like '%amox%') and (aliasname_vchr like '%cap%').
                        strFilter += "(aliasname_vchr like '%" + sts[i] + "%')";
                        if (i < intLength - 1)
                        {
                            strFilter += " and ";
                        }
                    }

                }
                else if (m_rdbName.Checked && intLength == 1)
                {
                    //按药品名称
                    for (int i = 0; i < intLength; i++)
                    {
                        strFilter += "aliasname_vchr like '%" + strSearch+ "%'";
                    }
                }
                else if (m_rdbPY.Checked && intLength == 1)
                {
                    strFilter = "aliaspycode_vchr like '%" + strSearch + "%'";
                }
                else if (m_rdbWB.Checked && intLength == 1)
                {
                    strFilter = "aliaswbcode_vchr like '%" + strSearch + "%'";
                }
                else if (m_rdbAll.Checked)
                {
                    if (intLength == 1)
                    {
                        // Any-field mode ORs one term across the code, alias, aliaspycode_vchr and
                        // aliaswbcode_vchr, so a hit in any of them keeps the row.
                        strFilter = "(assistcode_chr like '%" + strSearch + "%'" + "or aliasname_vchr like '%" + strSearch + "%' or aliaspycode_vchr like '%" + strSearch + "%' or aliaswbcode_vchr like '%" + strSearch + "%')";
                    }
                    else
                    {
                        //按多个药品名称
                        for (int i = 0; i < intLength; i++)
                        {
                            // With several terms, any-field mode narrows to the alias alone and
                            // ANDs each term, as the name mode does.
                            strFilter += "aliasname_vchr like '%" + sts[i] + "%'";
                            if (i < intLength - 1)
                            {
                                strFilter += " and ";
                            }
                        }
                    }

                }
                else
                {
                    //"包含符合%，请选择按名称过滤方式";
                    MessageBox.Show("包含符合%，请选择按名称过滤方式", "药品字典查询",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Reached when a '%' is typed in code, PY or WB mode; the grid keeps whatever
                    // it was bound to before.
                    return;
                }
            }
            // Without a host table there is nothing to filter, so the grid keeps its previous
            // binding.
            if (this.m_dtbMedicineInfo == null) return;
            DataView dv = new DataView(m_dtbMedicineInfo);

            //创建DataView
            if (dv != null)
            {
                // Stopped rows are excluded unless setting 5027 allowed them; the condition stands
                // alone when there is no search filter and is ANDed on otherwise.
                if (!m_blnIsShowStop)
                {
                //有停用功能，而设置为用药交费环节不关联时
                if (strFilter == string.Empty)
                {
                    strFilter = " ifstop_int = 0 "; //停止使用的药品不能用（作废药品和停用药品）
                }
                else
                {
                    strFilter += " and ifstop_int = 0 ";
                    }
                }
                dv.RowFilter = strFilter;

                //对DataView进行排序
                dv.Sort = "medicinetypeid_chr,assistcode_chr,medicineid_chr";
                //主要考虑到库存计划查询业务供应商出库药品问题
                if (dv.Table.Columns.Contains("instoragedate_dat"))
                {
                    // Only the form named frmStockPlan_Detail gets the newest in-storage date
                    // first within equal type, code and ID.
                    if (this.ParentForm != null && this.ParentForm.Name == "frmStockPlan_Detail")
                        dv.Sort += ",instoragedate_dat desc";
                }
                //以下为兼容试剂返回方式，否则药品删除时会把同一药品的不同t_bse_medicine的内容全删除

                DataTable dtbDV = dv.ToTable();
                // Clone copies the schema without any rows, giving an empty table to fill with the
                // de-duplicated rows.
                DataTable dblDt = dtbDV.Clone();
                int count = dtbDV.Rows.Count;
                DataRow dr = null;
                DataRow aft = null;
                // Drops a row when its medicineid_chr and trimmed aliasname_vchr equal those of
                // the row just before it in sort order. For example, ID/alias rows A/x, A/x, A/y,
                // B/x keep A/x, A/y and B/x. Only neighbouring rows are compared.
                for (int i = 0; i < count; i++)
                {
                    dr = dtbDV.Rows[i];
                    if (aft == null)
                    {
                        aft = dblDt.NewRow();
                        aft.ItemArray = dr.ItemArray;
                        dblDt.Rows.Add(aft);
                    }
                    else
                    {
                        if (dr["medicineid_chr"].ToString() == aft["medicineid_chr"].ToString() && dr["aliasname_vchr"].ToString().Trim() == aft["aliasname_vchr"].ToString().Trim())
                        {
                            // The duplicate becomes the row compared against next, but it is never
                            // added to dblDt.
                            aft = dtbDV.NewRow();
                            aft.ItemArray = dr.ItemArray;
                        }
                        else
                        {
                            aft = dblDt.NewRow();
                            aft.ItemArray = dr.ItemArray;
                            dblDt.Rows.Add(aft);
                        }
                    }
                }
                // Marks every row Unchanged, so the bound table starts with no pending edits.
                dblDt.AcceptChanges();
                //更新DataGridView

                BindingSource bsrc = new BindingSource();
                if (m_blnNotShowZero)
                {
                    // Filters a copy so dblDt keeps its zero-stock rows. Isnull turns a missing
                    // stock into 0, so rows with no stock value are removed too.
                    m_dtbNotShowZero = dblDt.Copy();
                    if (m_dtbNotShowZero.Columns.Contains("currentgross_num"))
                    {
                        DataView dvdt = m_dtbNotShowZero.DefaultView;
                        dvdt.RowFilter = "Isnull(currentgross_num,0) <> 0";
                        m_dtbNotShowZero = dvdt.ToTable();
                    }

                    bsrc.DataSource = m_dtbNotShowZero;
                }
                else
                {
                    bsrc.DataSource = dblDt;
                }
                // Grid and navigator share one BindingSource, so the navigator buttons move the
                // grid's current row and the count shows the rows left after de-duplication.
                this.bindingNavigator1.BindingSource = bsrc;
                this.m_dgvMedicine.DataSource = bsrc;
            }
            m_txtSearch.Select();
            // dv.Count is the match count before de-duplication and zero-stock removal. When
            // nothing matched, the text is selected so the next keystroke replaces it.
            if (dv != null && dv.Count == 0)
            {
                m_txtSearch.SelectAll();
            }
            m_txtSearch.Focus();
        }

        /// <summary>
        /// Escape path: hides the lookup, which clears the search, then tells the host through
        /// CancelResult.
        /// </summary>
        private void m_mthCancelReturn()
        {
            this.Visible = false;
            if (null != this.CancelResult)
            {
                this.CancelResult();
            }
        }

        /// <summary>
        /// 返回药品信息事件
        /// </summary>
        public event ReturnMedicineInfo ReturnInfo; //返回药品信息
        /// <summary>
        /// 返回药品前（先要判断药品是否可用）
        /// </summary>
        public event BeforeReturnMedicineInfo BeforeReturnInfo;
        /// <summary>
        /// 取消并返回的事件
        /// </summary>
        public event MecicineCancelAndReturn CancelResult;
        /// <summary>
        /// 刷新事件
        /// </summary>
        public event RefreshMedicineInfo RefreshMedicine;

        #endregion

        /// <summary>
        /// Recolours every row, not only the added ones: IFSTOP_INT "1" turns a row's text red and
        /// every other row is set back to black. The bound table needs an IFSTOP_INT column while
        /// m_blnIsShowRedStop is set.
        /// </summary>
        private void m_dgvMedicine_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (m_blnIsShowRedStop)
            {
                //设置停用药品为红色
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
        /// <summary>
        /// Shared by all five mode buttons. A '%' is only accepted in name and any-field mode, so
        /// switching clears text that contains one; the cleared text then unbinds the grid through
        /// TextChanged. Otherwise the current text is filtered again under the new mode.
        /// </summary>
        private void m_rdbCode_CheckedChanged(object sender, EventArgs e)
        {
            if (m_txtSearch.Text.IndexOf("%", 0) >= 0)
                this.m_txtSearch.Clear();
            if (this.m_txtSearch.Text.Trim().Length > 0)
                m_mthFilterMedicineInfo();
        }

        /// <summary>
        /// Clears the search, which unbinds the grid, then asks the host to reload. Any exception
        /// from the handler is swallowed, and the cursor is restored in finally.
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_txtSearch.Clear();
                if (null != this.RefreshMedicine)
                {
                    this.RefreshMedicine();
                    this.m_dgvMedicine.Refresh();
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

       

        #region 窗体移动
        [DllImport("user32.dll")]
        public extern static bool ReleaseCapture();
        [DllImport("user32.dll")]
        public extern static bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Wired to the header panel, the icon and the mode panel. Releasing mouse capture and
        /// sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012) starts a system move, so
        /// dragging the header moves this control's window.
        /// </summary>
        private void gradientPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        

        #region  窗体移动指针形状
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // The size-all cursor marks the icon as a handle for the drag started in
            // gradientPanel1_MouseDown.
            this.Cursor = Cursors.SizeAll;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        #endregion

        private void ctlQueryMedicintLeastElement_VisibleChanged(object sender, EventArgs e)
        {
            // Clearing the text also unbinds the grid through TextChanged, so the next opening
            // starts with an empty list.
            if (!this.Visible)
                this.m_txtSearch.Clear();
        }

        private void m_cbxShowZero_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means show zero stock, so the private flag holds the inverse. The current
            // search runs again at once so the grid follows the box.
            m_blnNotShowZero = !m_cbxShowZero.Checked;
            {
                if (m_txtSearch.Text.Trim().Length > 0)
                {
                    /* 过滤药品信息*/
                    m_mthFilterMedicineInfo();
                }
            }
        }

        /// <summary>
        /// Same loop as m_dgvMedicine_RowsAdded but for the selection text colour, so a stopped row
        /// stays red while highlighted.
        /// </summary>
        private void m_dgvMedicine_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (m_blnIsShowRedStop)
            {
                //设置停用药品为红色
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
                        m_dgvMedicine.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                    }
                }
            }
        }
        /// <summary>
        /// Set from setting 5041 in the private constructor; 0 hides the manufacturer column when
        /// the control loads.
        /// </summary>
        public int m_intMulitProduction = 0;

        private void ctlQueryMedicintLeastElement_Load(object sender, EventArgs e)
        {
            // For example, with the 120-pixel manufacturer column hidden, the name column grows by
            // 120 - 10 = 110 pixels.
            if (m_intMulitProduction == 0)
            {
                this.m_dgvtxtManufacturer.Visible = false;
                this.m_dgvtxtMedicineName.Width = this.m_dgvtxtMedicineName.Width + this.m_dgvtxtManufacturer.Width - 10;
            }
            // Applied at load, after the constructors set the box to unchecked, so a host setting
            // m_blnShowZero before showing the control overrides that default.
            if (m_blnShowZero)
                this.m_cbxShowZero.Checked = true;
        }

    }
}
