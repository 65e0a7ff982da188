/*
 * Loads a patient's medicine refund documents into the viewer's document grid and colours each
 * document by the state of its charge items. It lists the current document's items in the item
 * grid, prints them through a Sybase DataWindow DataStore and print dialog, and reverts or locally
 * greys out checked items. Set_GUI_ApperanceEx must run first, since every other method reaches
 * the grids through m_objViewer. m_mthFilter works on the document view built by
 * m_mthLoadRefundMedInfo. Several methods narrow the viewer's shared dvChargeItem with a RowFilter
 * and put it back to "1=1" when done, and the others depend on it being unfiltered.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 药品退药单据打印
    /// </summary>
    internal class clsCtl_RefundMedDocPrint : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Form whose grids and views this controller fills; it is assigned in Set_GUI_ApperanceEx
        /// and stays null until then.
        /// </summary>
        private frmRefundMedDoc_Print m_objViewer;

        /// <summary>
        /// Service used only to look up a separate medicine print name while printing;
        /// Set_GUI_ApperanceEx replaces this instance.
        /// </summary>
        private clsDcl_PatientDaily m_objSvc = new clsDcl_PatientDaily();

        /// <summary>
        /// Refund documents from the last successful load; m_mthFilter puts a date filter on it, so
        /// it stays null until m_mthLoadRefundMedInfo gets a positive result.
        /// </summary>
        private DataView dvRefundMedInfo;

         /// <summary>
        /// 初始化
        /// </summary>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if the form passed in is not a
            // frmRefundMedDoc_Print.
            m_objViewer = (frmRefundMedDoc_Print)frmMDI_Child_Base_in;
            m_objSvc = new clsDcl_PatientDaily();
        }

        /// <summary>
        /// 载入药品信息
        /// </summary>
        public void m_mthLoadRefundMedInfo(string p_strRegisterId)
        {
            long lngRes;
            DataTable dt;
            clsDcl_Charge objSvc = new clsDcl_Charge();

            // Only a positive result counts as success; on any other value both grids keep their
            // previous contents.
            lngRes = objSvc.m_lngGetRefundMedInfo(p_strRegisterId, out dt);

            if (lngRes > 0)
            {
                dvRefundMedInfo = new DataView(dt);
                dt = null;

                string[] na;
                int nb = 0;
                DataRow objRow = null;
                // Both grids are cleared so that a reload replaces their rows instead of appending
                // to them; m_mthCellClick itself never clears the item grid.
                m_objViewer.m_dgvRefjunMedDoc.Rows.Clear();
                m_objViewer.m_dgvChageItem.Rows.Clear();
                for (int i = 0; i < dvRefundMedInfo.Count; i++)
                {
                    na = new string[5];
                    objRow = dvRefundMedInfo[i].Row;
                    // The first cell starts as "F", the unchecked value; the item grid is tested
                    // elsewhere for "T".
                    na[0] = "F";
                    na[1] = objRow["dwithdrawalid_chr"].ToString().Trim();
                    na[2] = objRow["creatdate_dat"].ToString();
                    na[3] = objRow["deptname_vchr"].ToString();
                    na[4] = objRow["drugdeptid_chr"].ToString();

                    nb = m_objViewer.m_dgvRefjunMedDoc.Rows.Add(na);
                    // The source DataRow is kept on the grid row so later code can read any column
                    // without going back to the view.
                    m_objViewer.m_dgvRefjunMedDoc.Rows[nb].Tag = objRow;
                    // Narrows the shared item view to this document without the
                    // putmedicineflag_int condition, so the counts below cover all of its items.
                    m_objViewer.dvChargeItem.RowFilter = "returnmedbillno2='" + objRow["dwithdrawalid_chr"].ToString().Trim() + "'";

                    DataRow row = null;
                    int total = m_objViewer.dvChargeItem.Count;
                    int numa = 0;
                    int numb = 0;
                    for (int k = 0; k < total; k++)
                    {
                        row = m_objViewer.dvChargeItem[k].Row;
                        // numa counts items with pstatus_int above 0 and numb counts items with
                        // status_int equal to 0; Convert.ToInt32 throws if either column holds an
                        // empty or non-numeric string.
                        if (Convert.ToInt32(row["pstatus_int"].ToString()) > 0)
                        {
                            numa += 1;
                        }
                        if (Convert.ToInt32(row["status_int"].ToString()) == 0)
                        {
                            numb += 1;
                        }
                    }
                    if (total > 0)
                    {
                        // Example with four items: numb 1 and numa 3 gives 3 == 4 - 1, so green.
                        // numb 0 and numa 2 fails the first test and gives purple. numb 4 and numa
                        // 0 gives grey. numa 0 with numb below total matches no branch, so the row
                        // keeps its default colour.
                        if (numa == total - numb && total != numb)
                        {
                            m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.ForeColor = Color.Green;
                            m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Green;
                        }
                        else if (numa >= 1 && numa < total)
                        {
                            m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.ForeColor = Color.Purple;
                            m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Purple;
                        }
                        else if (total == numb)
                        {
                            m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.ForeColor = Color.Gray;
                            m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Gray;
                        }
                    }
                }
                if (m_objViewer.m_dgvRefjunMedDoc.Rows.Count > 0)
                {
                    // Fills the item grid for the grid's current row, using the document id in
                    // cell 1; m_mthCellClick replaces the filter the loop left on dvChargeItem.
                    this.m_mthCellClick(m_objViewer.m_dgvRefjunMedDoc.CurrentRow.Cells[1].Value.ToString(),m_objViewer.dvChargeItem);
                }
            }
        }

        public void m_mthCellClick(String p_strReturnmedbillno2,DataView p_dvChargeItem)
        {
            // Only items with putmedicineflag_int=1 are listed, and this filter replaces whatever
            // filter the view had.
            p_dvChargeItem.RowFilter = "returnmedbillno2='" + p_strReturnmedbillno2 + "' and putmedicineflag_int=1";

            DataRow row = null;
            string[] na;
            int nb = 0;
            for (int i = 0; i < p_dvChargeItem.Count; i++)
            {
                na = new string[14];
                row = p_dvChargeItem[i].Row;
                na[0] = "F";
                // Display sequence number starting at 1.
                na[1] = Convert.ToString(i + 1);
                na[2] = row["itemcode_vchr"].ToString();
                na[3] = row["itemname_vchr"].ToString();
                na[4] = row["unitprice_dec"].ToString();
                na[5] = row["amount_dec"].ToString();
                na[6] = row["unit_vchr"].ToString();
                // The total is rounded to two places; Convert.ToDecimal throws on an empty or
                // non-numeric value.
                na[7] = clsCommon.Round(Convert.ToDecimal(row["totalmony"].ToString()), 2).ToString();
                na[8] = row["spec_vchr"].ToString();
                na[9] = row["create_dat"].ToString();
                na[10] = row["execarea"].ToString();
                na[11] = row["putmedicineflag_int"].ToString();
                na[12] = row["pstatus_int"].ToString();
                na[13] = row["pchargeid_chr"].ToString();

                nb = m_objViewer.m_dgvChageItem.Rows.Add(na);
                m_objViewer.m_dgvChageItem.Rows[nb].Tag = row;
                // A non-zero pstatus_int gives green, and a zero pstatus_int with a zero
                // status_int gives grey; both make the check cell read-only. Any other row stays
                // checkable in the default colour. Only the second test trims the value.
                if (row["pstatus_int"].ToString() != "0")
                {
                    m_objViewer.m_dgvChageItem.Rows[nb].DefaultCellStyle.ForeColor = Color.Green;
                    m_objViewer.m_dgvChageItem.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Green;
                    m_objViewer.m_dgvChageItem.Rows[nb].Cells[0].ReadOnly = true;
                }
                else if (row["pstatus_int"].ToString().Trim() == "0" && row["status_int"].ToString().Trim() == "0")
                {
                    m_objViewer.m_dgvChageItem.Rows[nb].DefaultCellStyle.ForeColor = Color.Gray;
                    m_objViewer.m_dgvChageItem.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Gray;
                    m_objViewer.m_dgvChageItem.Rows[nb].Cells[0].ReadOnly = true;
                }
            }
            // Restores the viewer's shared view to all rows, whichever view was passed in, because
            // other methods filter it again from an unfiltered state.
            m_objViewer.dvChargeItem.RowFilter = "1=1";
        }

        /// <summary>
        /// 按单据打印
        /// </summary>
        public void m_mthPrint(clsBihPatient_VO p_objPatient, string p_strReturnmedbillno2)
        {
            // Every printed row comes from the d_bih_deptrefundmentbill1 layout in the "ipd.nurse"
            // DataWindow library.
            Sybase.DataWindow.DataStore ds = new Sybase.DataWindow.DataStore();
            ds.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse");
            ds.DataWindowObject = "d_bih_deptrefundmentbill1";

            // These header text objects are set by Modify expressions, with each patient value
            // placed inside single quotes.
            ds.Modify("t_title.text = '退 药 清 单'");
            ds.Modify("t_3.visible = 0");
            ds.Modify("t_bqmc.text = '" + p_objPatient.m_strCurrentDeptName + "'");
            ds.Modify("t_zyh.text = '" + p_objPatient.Zyh + "'");
            ds.Modify("t_xm.text = '" + p_objPatient.Name + "'");
            ds.Modify("t_ch.text = '" + p_objPatient.BedNO + "'");
            ds.Modify("t_xb.text = '" + p_objPatient.Sex + "'");
            ds.Modify("t_dj.text='" + p_strReturnmedbillno2 + "'");
            ds.Modify("t_fb.text = '" + p_objPatient.Fee + "'");

            // Uses the same filter as m_mthCellClick, so every listed item of the document is
            // printed, whatever its check state or status.
            m_objViewer.dvChargeItem.RowFilter = "returnmedbillno2='" + p_strReturnmedbillno2 + "' and putmedicineflag_int=1";

            int intTotalCount = m_objViewer.dvChargeItem.Count;
     
            DataRow row = null;
            string strmedprintname = string.Empty;
            for (int i = 0; i < intTotalCount; i++)
            {
                row = m_objViewer.dvChargeItem[i].Row;

                // In a DataWindow, InsertRow(0) appends the new row at the end, so rows are
                // printed in view order.
                int newrow = ds.InsertRow(0);
                // Convert.ToDateTime throws if create_dat is DBNull.
                ds.SetItemString(newrow, "colrq", Convert.ToDateTime(row["create_dat"]).ToString("yyyyMMdd HH:mm:ss"));
                ds.SetItemString(newrow, "colxmdm", row["itemcode_vchr"].ToString().Trim());

                // For this hjalriria setting a separate print name is looked up, and the item name
                // is used when that lookup returns an empty string.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TeldeVia)
                {
                    // The lookup result code is not checked; only the length of the returned name
                    // decides which name is used.
                    m_objSvc.m_lngGetMedPrintName(row["chargeitemid_chr"].ToString(),out strmedprintname);

                    if (strmedprintname.Length > 0)
                        ds.SetItemString(newrow, "colxmmc", strmedprintname);
                    else
                        ds.SetItemString(newrow, "colxmmc", row["itemname_vchr"].ToString().Trim());
                }
                else
                {
                    ds.SetItemString(newrow, "colxmmc", row["itemname_vchr"].ToString().Trim());
                }

                ds.SetItemString(newrow, "colgg", row["spec_vchr"].ToString().Trim());
                ds.SetItemDecimal(newrow, "coldj", clsCommon.Round(clsCommon.ConvertObjToDecimal(row["unitprice_dec"]), 2));
                // The quantity is rounded to zero decimals, while the price and the total keep
                // two.
                ds.SetItemDecimal(newrow, "colsl", clsCommon.Round(clsCommon.ConvertObjToDecimal(row["amount_dec"]), 0));
                ds.SetItemString(newrow, "coldw", row["unit_vchr"].ToString().Trim());
                ds.SetItemDecimal(newrow, "colje", clsCommon.Round(clsCommon.ConvertObjToDecimal(row["totalmony"]), 2));
                ds.SetItemString(newrow, "colly", row["execarea"].ToString());
            }
            // Unfiltered again before the dialog opens, as the other methods expect.
            m_objViewer.dvChargeItem.RowFilter = "1=1";

            // The dialog opens only when at least one row was added, and the DataStore is disposed
            // in both cases.
            if (ds.RowCount > 0)
            {
                frmPrintDialog frm = new frmPrintDialog(ds);
                frm.ShowDialog();
            }
            ds.Dispose();
            ds = null;
        }

        /// <summary>
        /// 按选定单元格打印
        /// </summary>
        public void m_mthPrintCell(clsBihPatient_VO p_objPatient, string p_strReturnmedbillno2)
        {
            Sybase.DataWindow.DataStore ds = new Sybase.DataWindow.DataStore();
            ds.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse");
            ds.DataWindowObject = "d_bih_deptrefundmentbill1";

            ds.Modify("t_title.text = '退 药 清 单'");
            ds.Modify("t_3.visible = 0");
            ds.Modify("t_bqmc.text = '" + p_objPatient.m_strCurrentDeptName + "'");
            ds.Modify("t_zyh.text = '" + p_objPatient.Zyh + "'");
            ds.Modify("t_xm.text = '" + p_objPatient.Name + "'");
            ds.Modify("t_ch.text = '" + p_objPatient.BedNO + "'");
            ds.Modify("t_xb.text = '" + p_objPatient.Sex + "'");
            ds.Modify("t_dj.text='" + p_strReturnmedbillno2 + "'");
            ds.Modify("t_fb.text = '" + p_objPatient.Fee + "'");

            // Reads the item grid rather than the view, so it prints exactly what m_mthCellClick
            // last listed, including status changes made by m_mthDeleteItem.
            int intTotalCount = m_objViewer.m_dgvChageItem.Rows.Count;
     
            DataRow row = null;
            string strmedprintname = string.Empty;
            for (int i = 0; i < intTotalCount; i++)
            {
                // Each row's Tag must hold a DataRow, as m_mthCellClick sets it; otherwise row is
                // null and the indexer below throws.
                row = m_objViewer.m_dgvChageItem.Rows[i].Tag as DataRow;

                // Rows whose status_int is 0, such as those greyed by m_mthDeleteItem, are left
                // out; the check cell is not consulted.
                if (row["putmedicineflag_int"].ToString().Trim() == "1" && row["status_int"].ToString().Trim() != "0")
                {
                    int newrow = ds.InsertRow(0);
                    ds.SetItemString(newrow, "colrq", Convert.ToDateTime(row["create_dat"]).ToString("yyyyMMdd HH:mm:ss"));
                    ds.SetItemString(newrow, "colxmdm", row["itemcode_vchr"].ToString().Trim());

                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TeldeVia)
                    {
                        m_objSvc.m_lngGetMedPrintName(row["chargeitemid_chr"].ToString(), out strmedprintname);

                        if (strmedprintname.Length > 0)
                            ds.SetItemString(newrow, "colxmmc", strmedprintname);
                        else
                            ds.SetItemString(newrow, "colxmmc", row["itemname_vchr"].ToString().Trim());
                    }
                    else
                    {
                        ds.SetItemString(newrow, "colxmmc", row["itemname_vchr"].ToString().Trim());
                    }

                    ds.SetItemString(newrow, "colgg", row["spec_vchr"].ToString().Trim());
                    ds.SetItemDecimal(newrow, "coldj", clsCommon.Round(clsCommon.ConvertObjToDecimal(row["unitprice_dec"]), 2));
                    ds.SetItemDecimal(newrow, "colsl", clsCommon.Round(clsCommon.ConvertObjToDecimal(row["amount_dec"]), 0));
                    ds.SetItemString(newrow, "coldw", row["unit_vchr"].ToString().Trim());
                    ds.SetItemDecimal(newrow, "colje", clsCommon.Round(clsCommon.ConvertObjToDecimal(row["totalmony"]), 2));
                    ds.SetItemString(newrow, "colly", row["execarea"].ToString());
                }
            }

            if (ds.RowCount > 0)
            {
                frmPrintDialog frm = new frmPrintDialog(ds);
                frm.ShowDialog();
            }
            ds.Dispose();
            ds = null;
        }

        /// <summary>
        /// 按退药时间段过滤
        /// </summary>
        public void m_mthFilter()
        {
            // The bounds span whole days, from 00:00:00 on the start date to 23:59:59 on the end
            // date, and both comparisons are strict.
            string starttime = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string endtime = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // Throws NullReferenceException if no load has yet set dvRefundMedInfo.
            dvRefundMedInfo.RowFilter = "creatdate_dat > '" + starttime + "' and creatdate_dat < '" + endtime + "'";

            string[] na;
            int nb = 0;
            DataRow objRow = null;

            // Builds document rows with four cells, without the drug department id that the load
            // adds as the fifth cell.
            for (int i = 0; i < dvRefundMedInfo.Count; i++)
            {
                na = new string[4];
                objRow = dvRefundMedInfo[i].Row;
                na[0] = "F";
                na[1] = objRow["dwithdrawalid_chr"].ToString().Trim();
                na[2] = objRow["creatdate_dat"].ToString();
                na[3] = objRow["deptname_vchr"].ToString().Trim();
                nb = m_objViewer.m_dgvRefjunMedDoc.Rows.Add(na);
                m_objViewer.m_dgvRefjunMedDoc.Rows[nb].Tag = objRow;
                // Same per-document count and colour rule as in m_mthLoadRefundMedInfo.
                m_objViewer.dvChargeItem.RowFilter = "returnmedbillno2='" + objRow["dwithdrawalid_chr"].ToString().Trim() + "'";

                DataRow row = null;
                int total = m_objViewer.dvChargeItem.Count;
                int numa = 0;
                int numb = 0;
                for (int k = 0; k < total; k++)
                {
                    row = m_objViewer.dvChargeItem[k].Row;
                    if (Convert.ToInt32(row["pstatus_int"].ToString()) > 0)
                    {
                        numa += 1;
                    }
                    if (Convert.ToInt32(row["status_int"].ToString()) == 0)
                    {
                        numb += 1;
                    }
                }
                if (total > 0)
                {
                    if (numa == total - numb && total != numb)
                    {
                        m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.ForeColor = Color.Green;
                        m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Green;
                    }
                    else if (numa >= 1 && numa < total)
                    {
                        m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.ForeColor = Color.Purple;
                        m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Purple;
                    }
                    else if (total == numb)
                    {
                        m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.ForeColor = Color.Gray;
                        m_objViewer.m_dgvRefjunMedDoc.Rows[nb].DefaultCellStyle.SelectionForeColor = Color.Gray;
                    }
                }
            }
            // Restores the shared item view to all rows.
            m_objViewer.dvChargeItem.RowFilter = "1=1";
        }

        /// <summary>
        /// 退药回退
        /// </summary>
        public long m_lngBackRefundMed()
        {
            string[] arrChargeId = null;
            string strchargeid = string.Empty;
            for (int i = 0; i < m_objViewer.m_dgvChageItem.Rows.Count; i++)
            {
                // A row counts as checked when its first cell reads "T" in any case; a null cell
                // value throws here.
                if (m_objViewer.m_dgvChageItem.Rows[i].Cells[0].Value.ToString().ToUpper() == "T")
                {
                    strchargeid += m_objViewer.m_dgvChageItem.Rows[i].Cells["colPchargeid"].Value.ToString().Trim();
                    strchargeid += ",";
                }
            }

            // The ids are joined with commas and then split, dropping empty entries; for example
            // "A,B," becomes the two ids A and B.
            strchargeid = strchargeid.TrimEnd(",".ToCharArray());
            arrChargeId = strchargeid.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            long rtn = 0;

            // Returns 0 without calling the service when nothing is checked. Otherwise it returns
            // the service result for the checked ids, the login employee id and the current
            // document's id.
            if (arrChargeId.Length > 0)
            {
                clsDcl_Charge objSvc = new clsDcl_Charge();
                rtn = objSvc.m_lngRepealRefundMed(m_objViewer.LoginInfo.m_strEmpID, arrChargeId, m_objViewer.m_dgvRefjunMedDoc.CurrentRow.Cells[1].Value.ToString().Trim());
            }

            return rtn;
        }


        /// <summary>
        /// 把选着的子项清除
        /// </summary>
        public void m_mthDeleteItem()
        {
            int intTotalCount = m_objViewer.m_dgvChageItem.Rows.Count;
            // ToTable copies the rows the view currently shows into a new table, and the status
            // changes below are made on that copy and not sent to any service.
            DataTable dtold = m_objViewer.dvChargeItem.ToTable();
            for (int i = 0; i < intTotalCount; i++)
            {
                // Unlike m_lngBackRefundMed, this test is case-sensitive and matches only an
                // upper-case "T".
                if (m_objViewer.m_dgvChageItem.Rows[i].Cells[0].Value.ToString() == "T")
                {
                    // Every copied row with the checked charge id in the current document gets
                    // status_int 0, so m_mthCellClick shows it grey and read-only and
                    // m_mthPrintCell skips it.
                    DataRow[] dr = dtold.Select("pchargeid_chr='" + m_objViewer.m_dgvChageItem.Rows[i].Cells["colPchargeid"].Value.ToString() + "' and returnmedbillno2='" + m_objViewer.m_dgvRefjunMedDoc.CurrentRow.Cells[1].Value.ToString().Trim() + "'");
                    int drcount = dr.Length;
                    for (int j = 0; j < drcount; j++)
                    {
                        dr[j]["status_int"] = 0;
                    }

                }
            }
            // The viewer's view is replaced by one over the copy, so later filters and prints see
            // the changed status values.
            m_objViewer.dvChargeItem = new DataView(dtold);
            m_objViewer.m_dgvChageItem.Rows.Clear();
            this.m_mthCellClick(m_objViewer.m_dgvRefjunMedDoc.CurrentRow.Cells[1].Value.ToString(), m_objViewer.dvChargeItem);
        }

        /// <summary>
        /// 新退药后取消时退费信息
        /// </summary>
        public int m_intNewChargeItemInfo(string p_strPchargeId)
        {
            // Returns -1 when the id is null or empty; otherwise it returns the count the service
            // sets through ref, and the service's return code is not used.
            int rows = -1;

            if (p_strPchargeId != "" && p_strPchargeId != null)
            {
                clsDcl_Charge objSvc = new clsDcl_Charge();
                long lngRes = objSvc.m_lngNewChargeItemInfo(p_strPchargeId, ref rows);
            }
            return rows;
        }
    }
}
