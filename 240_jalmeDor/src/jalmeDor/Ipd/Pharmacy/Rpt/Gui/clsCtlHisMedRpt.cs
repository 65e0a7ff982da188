/*
 * Builds the main medicine report for a date range, limited to the ward or statistics group chosen
 * on the viewer form. It fetches issued quantities, adds the withdrawn quantities for the viewer's
 * medicine type, and binds the result to the report control. The report caption shows which filter
 * was used. Set_GUI_Apperance must be called first so the viewer field is set. Rows match on
 * price, code, name, spec, trade price, pack quantity and group name. GetGroupdesc only passes the
 * group list through from the data object.
 */
namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using System;
    using System.Data;
    using System.Text;

    internal class clsCtlHisMedRpt : clsController_Base
    {
        private clsDclHisMedRpt m_objMain = new clsDclHisMedRpt();
        private frmHisMedRpt m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmHisMedRpt) frmMDI_Child_Base_in;
        }

        internal void GetData()
        {
            DataTable table;
            DataTable table2;
            long num;
            long num2;
            string str = this.m_objViewer.m_startDate.Value.ToString();
            string str2 = this.m_objViewer.m_endDate.Value.ToString();
            // A missing ward selection becomes an empty string, so later checks only need to test
            // for empty.
            string str3 = (this.m_objViewer.m_txtArea.SelectedValue == null) ? string.Empty : this.m_objViewer.m_txtArea.SelectedValue;
            string str4;
            // Blank group text gives no group filter. Text typed without a selected list value is
            // cleared from the box and also gives no filter.
            if (this.m_objViewer.m_txtGroup.Text.Trim().Length == 0)
            {
                str4 = string.Empty;
            }
            else if (string.IsNullOrEmpty(this.m_objViewer.m_txtGroup.SelectedValue))
            {
                str4 = string.Empty;
                this.m_objViewer.m_txtGroup.Text = string.Empty;
            }
            else
            {
                str4 = this.m_objViewer.m_txtGroup.SelectedValue;
            }
            // With neither a ward nor a group chosen, nothing is queried and the report is left
            // unchanged.
            if (!(string.IsNullOrEmpty(str3) && string.IsNullOrEmpty(str4)))
            {
                table2 = null;
                num = this.m_objMain.GetMedicineByDate(str, str2, str3, str4, out table);
                // A count of zero or less from the issue query also stops here, without touching
                // the report.
                if (num > 0L)
                {
                    num2 = this.m_objMain.GetWithdrawMedicineByDate(str, str2, str3, str4, this.m_objViewer.m_strMedType, out table2);
                    // If the withdraw query returns zero or less, the issued quantities are shown
                    // without merging.
                    if (num2 > 0L)
                    {
                        DataRow row;
                        DataRow[] rowArray;
                        DataRow row2;
                        decimal num3;
                        decimal num4;
                        int num5;
                        int num6;
                        StringBuilder builder = new StringBuilder("");
                        row = null;
                        rowArray = null;
                        row2 = null;
                        num3 = 0M;
                        num4 = 0M;
                        for (num5 = 0; num5 < table2.Rows.Count; num5++)
                        {
                            row = table2.Rows[num5];
                            decimal.TryParse(row["get_dec"].ToString(), out num4);
                            builder.Remove(0, builder.Length);
                            // Price, trade price and pack quantity are written unquoted as numeric
                            // literals. Text fields have any single quote doubled, so a'b becomes
                            // 'a''b'.
                            builder.Append("(unitprice_mny =");
                            // The withdrawn row's unitprice_dec is compared with the issued
                            // table's unitprice_mny column.
                            builder.Append(row["unitprice_dec"].ToString());
                            builder.Append(") and (ASSISTCODE_CHR = '");
                            builder.Append(row["assistcode_chr"].ToString().Replace("'", "''"));
                            builder.Append("') and (MEDICINENAME_VCHR = '");
                            builder.Append(row["medicinename_vchr"].ToString().Replace("'", "''"));
                            builder.Append("') and (MEDSPEC_VCHR = '");
                            builder.Append(row["medspec_vchr"].ToString().Replace("'", "''"));
                            builder.Append("') and (tradeprice_mny = ");
                            builder.Append(row["tradeprice_mny"].ToString());
                            builder.Append(") and (packqty_dec = ");
                            builder.Append(row["packqty_dec"].ToString());
                            builder.Append(") and (groupname_vchr = '");
                            builder.Append(row["groupname_vchr"].ToString().Replace("'", "''"));
                            builder.Append("')");
                            rowArray = table.Select(builder.ToString());
                            if (rowArray.Length > 0)
                            {
                                // Each matching row gets the withdrawn quantity added. For
                                // example, get_dec 10 plus 3 gives 13. A value that does not parse
                                // counts as 0.
                                for (num6 = 0; num6 < rowArray.Length; num6++)
                                {
                                    decimal.TryParse(rowArray[num6]["get_dec"].ToString(), out num3);
                                    rowArray[num6]["get_dec"] = num3 + num4;
                                }
                            }
                            else
                            {
                                // An unmatched withdrawn item becomes a new row. Its unitprice_dec
                                // is copied into unitprice_mny and its quantity is kept as it is.
                                row2 = table.NewRow();
                                row2["unitprice_mny"] = row["unitprice_dec"];
                                row2["assistcode_chr"] = row["assistcode_chr"];
                                row2["medicinename_vchr"] = row["medicinename_vchr"];
                                row2["medspec_vchr"] = row["medspec_vchr"];
                                row2["tradeprice_mny"] = row["tradeprice_mny"];
                                row2["packqty_dec"] = row["packqty_dec"];
                                row2["groupname_vchr"] = row["groupname_vchr"];
                                row2["get_dec"] = row["get_dec"];
                                table.Rows.Add(row2);
                                table.AcceptChanges();
                            }
                        }
                        table.AcceptChanges();
                    }
                    // Redraw stays off while the data, date title and caption change, then the
                    // report is redrawn once.
                    this.m_objViewer.m_dwRpt.SetRedrawOff();
                    this.m_objViewer.m_dwRpt.Retrieve(table);
                    this.m_objViewer.m_dwRpt.Modify("t_dat1.text= '" + this.m_objViewer.m_startDate.Value.ToString() + "至" + this.m_objViewer.m_endDate.Value.ToString() + "'");
                    // The caption names a ward when one was chosen. Otherwise the data were
                    // filtered by group alone, so the group caption is used.
                    if (str3.Trim().Length > 0)
                    {
                        this.m_objViewer.m_dwRpt.Modify("t_4.text='病区名称：'");
                    }
                    else
                    {
                        this.m_objViewer.m_dwRpt.Modify("t_4.text='统计组名称：'");
                    }
                    this.m_objViewer.m_dwRpt.SetRedrawOn();
                    this.m_objViewer.m_dwRpt.Refresh();
                }
            }
        }

        /// <summary>
        /// Fills dtResult from the data object's GetGroupdesc, with no filtering or error handling
        /// here.
        /// </summary>
        internal void GetGroupdesc(out DataTable dtResult)
        {
            this.m_objMain.GetGroupdesc(out dtResult);
        }
    }
}
