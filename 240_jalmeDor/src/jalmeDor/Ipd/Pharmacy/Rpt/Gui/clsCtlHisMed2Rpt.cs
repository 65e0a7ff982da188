/*
 * Builds the second medicine report for the date range picked on the viewer form. It fetches
 * issued totals per group, adds in the withdrawn totals for the viewer's medicine type, and binds
 * the merged table to the report control. Set_GUI_Apperance must run first, because GetData2 reads
 * all its inputs and writes all its output through the viewer it stores. Groups are matched by
 * group ID and name, so the ID column is removed only after the merge.
 */
namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using System;
    using System.Data;
    using System.Text;

    internal class clsCtlHisMed2Rpt : clsController_Base
    {
        /// <summary>
        /// Data object that supplies both the issued table and the withdrawn table.
        /// </summary>
        private clsDclHisMed2Rpt m_objMain = new clsDclHisMed2Rpt();
        private frmHisMed2Rpt m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the child form to be a frmHisMed2Rpt. The stored viewer is what
            // GetData2 reads from and writes to.
            this.m_objViewer = (frmHisMed2Rpt) frmMDI_Child_Base_in;
        }

        internal void GetData2()
        {
            DataTable table;
            DataTable table2;
            long num;
            long num2;
            // Both dates go to the queries as their default ToString text. The same text is later
            // shown in the report title.
            string str = this.m_objViewer.m_startDate.Value.ToString();
            string str2 = this.m_objViewer.m_endDate.Value.ToString();
            table2 = null;
            num = this.m_objMain.GetMed2icineByDate(str, str2, out table);
            // If the issue query returns zero or less, nothing else happens and the report keeps
            // whatever it showed before.
            if (num > 0L)
            {
                num2 = this.m_objMain.GetWithdrawMedicineByDate(str, str2, this.m_objViewer.m_strMedType, out table2);
                // If the withdraw query returns zero or less, the issue table is shown as it is,
                // without merging.
                if (num2 > 0L)
                {
                    DataRow row;
                    DataRow[] rowArray;
                    DataRow row2;
                    DataRow row3;
                    decimal num3;
                    decimal num4;
                    decimal num5;
                    decimal num6;
                    int num7;
                    StringBuilder builder = new StringBuilder("");
                    row = null;
                    rowArray = null;
                    row2 = null;
                    row3 = null;
                    num3 = 0M;
                    num4 = 0M;
                    num5 = 0M;
                    num6 = 0M;
                    for (num7 = 0; num7 < table2.Rows.Count; num7++)
                    {
                        row = table2.Rows[num7];
                        // A value that fails to parse leaves 0 in the out variable, so it adds
                        // nothing.
                        decimal.TryParse(row["callsum"].ToString(), out num3);
                        decimal.TryParse(row["retailsum"].ToString(), out num4);
                        builder.Remove(0, builder.Length);
                        // Rows match on group ID and name. The group ID is written in quotes,
                        // so Select reads it as a text literal.
                        builder.Append("(groupid_chr = '");
                        builder.Append(row["groupid_chr"].ToString().Replace("'", "''"));
                        builder.Append("') and (groupname_vchr = '");
                        builder.Append(row["groupname_vchr"].ToString().Replace("'", "''"));
                        builder.Append("')");
                        rowArray = table.Select(builder.ToString());
                        if (rowArray.Length > 0)
                        {
                            // Every issued row in the same group gets the withdrawn sums added.
                            // For example, callsum 100 plus withdrawn callsum 5 gives 105, and
                            // retailsum 400 plus 20 gives 420.
                            for (int i = 0; i < rowArray.Length; i++)
                            {
                                row2 = rowArray[i];
                                decimal.TryParse(row2["callsum"].ToString(), out num5);
                                decimal.TryParse(row2["retailsum"].ToString(), out num6);
                                row2["callsum"] = num5 + num3;
                                row2["retailsum"] = num6 + num4;
                            }
                        }
                        else
                        {
                            // A withdrawn group with no issued row is added as a new row that
                            // holds the withdrawn sums unchanged.
                            row3 = table.NewRow();
                            row3["groupid_chr"] = row["groupid_chr"];
                            row3["groupname_vchr"] = row["groupname_vchr"];
                            row3["callsum"] = row["callsum"];
                            row3["retailsum"] = row["retailsum"];
                            table.Rows.Add(row3);
                            table.AcceptChanges();
                        }
                    }
                    table.AcceptChanges();
                }
                DataColumn column = null;
                column = table.Columns["groupid_chr"];
                // The group ID column is dropped only after the merge, because the filters above
                // need it. The report is bound to the remaining columns.
                table.Columns.Remove(column);
                table.AcceptChanges();
                // Redraw is paused while the data and title change, then turned back on and
                // refreshed.
                this.m_objViewer.m_dwRpt2.SetRedrawOff();
                this.m_objViewer.m_dwRpt2.Retrieve(table);
                // The title text joins the start and end date strings with a separator character.
                this.m_objViewer.m_dwRpt2.Modify("t_dat1.text= '" + this.m_objViewer.m_startDate.Value.ToString() + "至" + this.m_objViewer.m_endDate.Value.ToString() + "'");
                this.m_objViewer.m_dwRpt2.SetRedrawOn();
                this.m_objViewer.m_dwRpt2.Refresh();
            }
        }
    }
}
