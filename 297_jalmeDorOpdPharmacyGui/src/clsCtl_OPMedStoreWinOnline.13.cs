/*
 * Prints pharmacy dispensing documents for outpatient prescriptions, turns single doses into
 * fraction text, and handles window, call-queue, lock and hang-up actions from the pharmacy
 * screen. Printing reads the selected patient in m_objSeleRow, the list views on m_objViewer and
 * the class fields objItems, objItemsVO and m_objMedDeductList, so those must be filled before any
 * print call. Which print path runs depends on the global hjalriria value together with viewer
 * settings such as m_strPrintTHD and m_strDrudID. Data changes go through m_objDomain, after which
 * the lists are refilled or the patient queue is reloaded. Call messages go to a message queue
 * whose path is read again from an XML file on every send.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Messaging;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using Message = System.Messaging.Message;
using jalmeDor.Opd.Print;
using jalmeDor.Med.ValueObject;
using Sybase.DataWindow;

#endregion

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 门诊药房功能:业务逻辑控制类(网络版)
    /// </summary>
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        #region 自动打印方法
        /// <summary>
        /// Builds one DataStore row per medicine in m_lsvMedicineDetail, with patient header fields
        /// set once, then prints it. An empty list prints nothing, and when m_blnShowMessage is
        /// true the user can decline with No. Any exception inside the body is caught and the
        /// method ends with no message shown.
        /// </summary>
        public void m_mthPrintMedStoreSendMedBill(string m_strEmpNo, bool m_blnShowMessage)
        {
            try
            {
                // This check comes before the prompt, so the user is never asked about printing an
                // empty list.
                if (m_objViewer.m_lsvMedicineDetail.Items.Count == 0)
                    return;
                if (m_blnShowMessage)
                {
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show("是否要打印药袋？打印药袋请按“是”，不打印药袋请按“否”",
                        "尚医云温馨提示信息:", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                }
                // A new DataStore is built on each call from the opd.pharmacy library and the
                // d_op_sendmedbill object, and Reset clears any rows before filling.
                DataStore dwc = new DataStore();
                dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                dwc.DataWindowObject = "d_op_sendmedbill";
                dwc.Reset();
                // Header texts are set with Modify expressions, each value placed between single
                // quotes as it stands.
                dwc.Modify("idh.text='" + m_objSeleRow.m_strPATIENTCARDID_CHR + "'");
                dwc.Modify("xm.text='" + m_objSeleRow.m_strNAME_VCHR + "'");
                dwc.Modify("xb.text='" + m_objSeleRow.m_strSEX_CHR + "'");
                // Age is worked out from the birth date and the record date of the first recipe,
                // so m_objRecipeList must hold at least one entry.
                dwc.Modify("nl.text='" + clsCalculateAge.m_strCalAge(m_objSeleRow.m_datBIRTH_DAT.ToString(),
                    m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                dwc.Modify("kb.text='" + m_objSeleRow.m_objRecipeList[0].m_strDiagDept + "'");
                dwc.Modify("py.text='" + m_strEmpNo + "'");
                // Each list item carries three sources: the item itself for the shown columns, its
                // Tag as a DataRow for database fields, and SubItems[0].Tag as a
                // List<clsMedicneDetail> for the storage rack name.
                List<clsMedicneDetail> lsMedDetail;

                for (int iRow = 0; iRow < m_objViewer.m_lsvMedicineDetail.Items.Count; iRow++)
                {
                    lsMedDetail =
                        m_objViewer.m_lsvMedicineDetail.Items[iRow].SubItems[0].Tag as
                            List<clsMedicneDetail>;
                    ListViewItem item = m_objViewer.m_lsvMedicineDetail.Items[iRow];
                    DataRow row = m_objViewer.m_lsvMedicineDetail.Items[iRow].Tag as DataRow;

                    // InsertRow(0) appends at the end, so the printed rows keep list order; the
                    // returned row number is what every setter below uses.
                    int row1 = dwc.InsertRow(0);
                    dwc.SetItemString(row1, "itemid", iRow.ToString());
                    dwc.SetItemString(row1, "ypmc", row["printname_vchr"].ToString());
                    dwc.SetItemString(row1, "ypgg", item.SubItems[1].Text);
                    // Quantity is the text of column 8 followed by column 9, so "2" and "盒" give
                    // "2盒".
                    dwc.SetItemString(row1, "ypsl", item.SubItems[8].Text + item.SubItems[9].Text);
                    // The amount is cut to its first five characters, so "123.456" prints as
                    // "123.4" while "12.5" stays as it is.
                    if (item.SubItems[4].Text.Length > 5)
                    {
                        dwc.SetItemString(row1, "ypje", item.SubItems[4].Text.Substring(0, 5));
                    }
                    else
                    {
                        dwc.SetItemString(row1, "ypje", item.SubItems[4].Text);
                    }
                    // Every row carries the commit date of the first recipe, parsed with
                    // Convert.ToDateTime.
                    dwc.SetItemDate(row1, "cfrq", Convert.ToDateTime(m_objSeleRow.m_objRecipeList[0].m_strCommitDate));
                    // zs holds the total and dqh the 1-based position, so the third of five rows
                    // carries 5 and 3.
                    dwc.SetItemString(row1, "zs",
                        m_objViewer.m_lsvMedicineDetail.Items.Count.ToString());
                    dwc.SetItemString(row1, "dqh", Convert.ToInt16(iRow + 1).ToString());
                    // A ROWNO_CHR of "0" prints blank; any other value prints untrimmed.
                    dwc.SetItemString(row1, "ypfh",
                        row["ROWNO_CHR"].ToString().Trim() == "0" ? string.Empty : row["ROWNO_CHR"].ToString());
                    // The window text comes from column 8 of the first recipe row, so
                    // m_lsvOpRecDetail must have at least one item.
                    dwc.SetItemString(row1, "fyck", m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text);
                    dwc.SetItemString(row1, "ypyf", item.SubItems[5].Text);
                    dwc.SetItemString(row1, "pl", row["freqdesc"].ToString());
                    dwc.SetItemString(row1, "xxyf", row["desc_vchr"].ToString());
                    double Resulr;
                    // When PUTMED_INT is "0", the label carries the injection-room count from
                    // INHJALRIRIAUSETIMES_DEC and the dose columns as shown in the list.
                    if (row["PUTMED_INT"].ToString() == "0")
                    {
                        Resulr = Convert.ToDouble(row["INHJALRIRIAUSETIMES_DEC"]);
                        dwc.SetItemString(row1, "ypzss", string.Format("请到注射室注射{0}次", Resulr.ToString()));
                        dwc.SetItemString(row1, "ypyl", item.SubItems[2].Text + item.SubItems[3].Text);
                    }
                    else
                    {
                        // In this case there is no injection text, and a dose line is written only
                        // when dosage_dec is present, non-empty and not "0"; otherwise ypyl is
                        // left unset for the row.
                        dwc.SetItemString(row1, "ypzss", string.Empty);
                        //如果是片剂和胶囊批量发出的，一定也是要把药品的单次剂量打印出来。
                        if ((row["dosage_dec"] != DBNull.Value && row["dosage_dec"].ToString() != string.Empty && row["dosage_dec"].ToString() != "0"))
                        {
                            // For these counted units the dose is dosage_dec over basicdosage
                            // through m_mthGetFraction, so dosage 0.5 and basic dosage 1 with unit
                            // 片 give "每次1/2片".
                            if ((row["itemipunit_chr"].ToString().Trim() == "片") || (row["itemipunit_chr"].ToString().Trim() == "包") ||
                                (row["itemipunit_chr"].ToString().Trim() == "粒") || (row["itemipunit_chr"].ToString().Trim() == "袋")
                                || (row["itemipunit_chr"].ToString().Trim() == "枚") ||
                                (row["itemipunit_chr"].ToString().Trim() == "丸"))
                            {
                                dwc.SetItemString(row1, "ypyl", "每次" +
                                                                m_mthGetFraction(Convert.ToDouble(row["dosage_dec"]),
                                                                    Convert.ToDouble(row["basicdosage"])) +
                                                                Convert.ToString(row["itemipunit_chr"]));
                            }
                            else
                            {
                                // Any other unit prints the dose and unit columns as shown in the
                                // list.
                                dwc.SetItemString(row1, "ypyl", "每次" + item.SubItems[2].Text + item.SubItems[3].Text);
                            }
                        }
                    }
                    //显示在库位信息
                    if (lsMedDetail != null && lsMedDetail.Count > 0 && lsMedDetail[0] != null)
                    dwc.SetItemString(row1, "yphjh", lsMedDetail[0].strStoragerackname_vchr);
                }

                // Group values are recalculated once all rows are in, and only then is the sheet
                // sent to print.
                dwc.CalculateGroups();
                dwc.Print();
            }
            catch
            {
            }
        }

        #endregion

        #region 打印操作

        /// <summary>
        /// Prints after an automatic dispense for the prescription whose sid_int is in the first
        /// row of m_objRecipeTable. For WXSangYa, or WHTJ with m_strPrintTHD "1", it prints a
        /// barcode bill on the printer the domain returns for that sid; for any other hjalriria it
        /// prints a plain send bill. Recipes are loaded into the objItemsVO field, and nothing
        /// prints when none come back.
        /// </summary>
        private void m_mthAutoPrint(DataTable m_objRecipeTable, DataTable dtItemDe,
            List<clsRecipeMedcineDetail> m_objMedDeductList)
        {        
                        if ((jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WXSangYa) || ((jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WHTJ)&&( m_objViewer.m_strPrintTHD == "1")))
                        {
                            // The first returned recipe supplies the recipe header for the print
                            // object.
                            m_objDomain.m_lngGetRepiceListBySid(m_objRecipeTable.Rows[0]["sid_int"].ToString(),
                                out objItemsVO);
                            if (objItemsVO == null || objItemsVO.Length == 0)
                            {
                                return;
                            }
                            string m_strHjalririaName = string.Empty;
                            string m_strPrinterName = string.Empty;
                            // Only the printer name is used afterwards; the hjalriria name comes
                            // back but is not passed on.
                            m_objDomain.m_lngGetMedSendWininfo(0, m_objRecipeTable.Rows[0]["sid_int"].ToString(),
                                out m_strHjalririaName, out m_strPrinterName);
                            // m_GetTitMana builds the title data from the table, and the
                            // print-data builders below may change it through ref.
                            clsReportSendWeldeLiot_VO objSendWeldeLiot =m_GetTitMana(m_objRecipeTable);
                            clsOutpatientRecipe_VO objRecipe = objItemsVO[0];
                            
                            double m_dcmTotalFee = 0;
                            double m_dcmSumOwnerFee = 0;
                            bool m_blnQuMed = false;
                            clsReportSendMed_VO[] arrPrintRows =null; 
                            string SendMedType = string.Empty;
                            SendMedType = "WM";
                            if ((jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WHTJ))
                            {
                                // WHTJ always prints with m_blnQuMed true. The other hjalriria
                                // takes the flag from m_getPrintData_3y.
                                m_blnQuMed = true; 
                                arrPrintRows= m_getPrintData(dtItemDe, m_objMedDeductList, out m_dcmTotalFee,
                                    ref objSendWeldeLiot, out m_dcmSumOwnerFee);
                            }
                            else
                            {
                                // Passes false as the first argument, where the manual print path
                                // passes its p_blnSelect.
                                arrPrintRows =m_getPrintData_3y(false,
                                    dtItemDe, m_objMedDeductList, out m_dcmTotalFee, ref objSendWeldeLiot,
                                    out m_dcmSumOwnerFee, out m_blnQuMed);
                            }
                            // A null row array means there is nothing to print, so the method ends
                            // without output.
                            if (arrPrintRows != null)
                            {
                                // Fees go in as strings: the total with default formatting and the
                                // owner share with two decimals, so 12.5 becomes "12.50".
                                clsOutpatientPrintRecipe_VO objPrint = m_mthChangVoWM(objSendWeldeLiot,
                                    arrPrintRows, objRecipe, m_dcmTotalFee.ToString(), m_dcmSumOwnerFee.ToString("0.00"));
                                // The type is always "WM" here, and the printer name goes where
                                // the manual path passes the recipe type text.
                                clsCtl_MedBillPrint.m_mthPrintSendMedBarcode(m_objViewer.dwc, SendMedType, m_strPrinterName,
                                    objPrint, false, m_blnQuMed, false);
                            }
                        }
            else
                {
                    // The plain path builds its print object with m_mthChangVo rather than
                    // m_mthChangVoWM and prints through m_mthPrintSendMedBill.
                    string SendMedType = string.Empty;
                    SendMedType = "WM";
                    m_objDomain.m_lngGetRepiceListBySid(m_objRecipeTable.Rows[0]["sid_int"].ToString(),
                        out objItemsVO);
                    if (objItemsVO == null || objItemsVO.Length == 0)
                    {
                        return;
                    }
                    clsReportSendWeldeLiot_VO objSendWeldeLiot1 = m_GetTitMana(m_objRecipeTable);
                    clsOutpatientRecipe_VO objRecipe1 = objItemsVO[0];
                    double m_dcmTotalFee1 = 0;
                    double m_dcmSumOwnerFee1 = 0;
                    // Here m_getPrintData is used for every hjalriria, since this path has no
                    // quantity flag to fill.
                    clsReportSendMed_VO[] arrPrintRows1 = m_getPrintData(dtItemDe,
                        m_objMedDeductList, out m_dcmTotalFee1, ref objSendWeldeLiot1, out m_dcmSumOwnerFee1);
                    clsOutpatientPrintRecipe_VO objPrint1 = m_mthChangVo(objSendWeldeLiot1,
                        arrPrintRows1, objRecipe1, m_dcmTotalFee1.ToString(), m_dcmSumOwnerFee1.ToString("0.00"));
                    string m_strHjalririaName = string.Empty;
                    string m_strPrinterName = string.Empty;
                    m_objDomain.m_lngGetMedSendWininfo(0, m_objRecipeTable.Rows[0]["sid_int"].ToString(),
                        out m_strHjalririaName, out m_strPrinterName);
                    // The third argument is true for these hjalririas and false for the rest.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria ==
                        enmHjalriria.WXSangYa
                        ||
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria ==
                        enmHjalriria.POWERCHINA)
                    {
                        clsCtl_MedBillPrint.m_mthPrintSendMedBill(SendMedType, objPrint1, true, m_strPrinterName);
                    }
                    else
                    {
                        clsCtl_MedBillPrint.m_mthPrintSendMedBill( SendMedType, objPrint1, false, m_strPrinterName);
                    }
                }
        }
        #endregion

        #region  方法定义

        #region 方法定义

        /// <summary>
        /// Manual print of the send bill for the patient in m_objSeleRow, using the objItems and
        /// m_objMedDeductList fields. Drug id "0001" or "0007" with WXSangYa and print type 0
        /// prints a barcode bill from m_getPrintData_3y; m_strPrintTHD "1" with WHTJ prints a
        /// barcode bill with the type forced to "WM"; otherwise print type 1 prints a plain bill.
        /// Any other combination prints nothing.
        /// </summary>
        internal void m_mthPrintSendMedBill(string p_strType, bool m_blnPrint, bool p_blnSelect,int p_intPrintType)
        {
            #region bai
           
            // These locals are shared by the three branches; each branch assigns the ones it uses
            // before reading them.
            clsOutpatientPrintRecipe_VO objPrint;
            double m_dcmTotalFee;
            double m_dcmSumOwnerFee;
            bool m_blnQuMed;
            clsReportSendWeldeLiot_VO objSendWeldeLiot;
            string m_strRecipeType;
            clsOutpatientRecipe_VO objRecipe;
            clsReportSendMed_VO[] arrPrintRows;
            #endregion

            if (((m_objViewer.m_strDrudID == "0001") || (m_objViewer.m_strDrudID == "0007")) &&  jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WXSangYa && p_intPrintType == 0)
            {
               
                    // Title data is built before the recipe list check, so it is built even when
                    // the method then returns.
                    objSendWeldeLiot = m_GetTitMana(m_objSeleRow);
                    if (!(m_objViewer.m_lsvOpRecDetail.Items.Count > 0))
                        return;
                    // Column 8 of the first recipe row is passed as the recipe type, and that
                    // row's Tag must hold a clsOutpatientRecipe_VO for the cast to succeed.
                    m_strRecipeType = m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text.ToString().Trim();
                    objRecipe = (clsOutpatientRecipe_VO)(m_objViewer.m_lsvOpRecDetail.Items[0].Tag);
                    arrPrintRows = m_getPrintData_3y(p_blnSelect,objItems,m_objMedDeductList, out m_dcmTotalFee,
                        ref objSendWeldeLiot,
                        out m_dcmSumOwnerFee, out m_blnQuMed);
                    if (arrPrintRows != null)
                    {
                        objPrint = m_mthChangVoWM(objSendWeldeLiot, arrPrintRows,
                            objRecipe, m_dcmTotalFee.ToString(), m_dcmSumOwnerFee.ToString("0.00"));
                        clsCtl_MedBillPrint.m_mthPrintSendMedBarcode(m_objViewer.dwc, p_strType,
                            m_strRecipeType, objPrint, m_blnPrint, m_blnQuMed, p_blnSelect);
                    }
            }
            else
            {
                // WHTJ is tested before the print type, so with m_strPrintTHD "1" this branch runs
                // for any p_intPrintType.
                if (m_objViewer.m_strPrintTHD == "1" && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WHTJ)
                {
                    objSendWeldeLiot = m_GetTitMana(m_objSeleRow);
                    if (!(m_objViewer.m_lsvOpRecDetail.Items.Count > 0))
                        return;
                    m_strRecipeType = m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text.ToString().Trim();
                    objRecipe = (clsOutpatientRecipe_VO)(m_objViewer.m_lsvOpRecDetail.Items[0].Tag);
                    arrPrintRows = m_getPrintData(objItems, m_objMedDeductList, 
                        out m_dcmTotalFee, ref objSendWeldeLiot,
                        out m_dcmSumOwnerFee);
                    // m_getPrintData gives no quantity flag, so it is set to true here, as the
                    // automatic path does for WHTJ.
                    m_blnQuMed = true;
                    if (arrPrintRows != null)
                    {
                        objPrint = m_mthChangVoWM(objSendWeldeLiot, arrPrintRows,
                            objRecipe, m_dcmTotalFee.ToString(), m_dcmSumOwnerFee.ToString("0.00"));
                        // The caller's type is replaced, and the last argument is true whatever
                        // p_blnSelect says.
                        p_strType = "WM";
                        clsCtl_MedBillPrint.m_mthPrintSendMedBarcode(m_objViewer.dwc, p_strType,
                            m_strRecipeType, objPrint, m_blnPrint, m_blnQuMed, true);
                    }
                }
                else if (p_intPrintType == 1)
                {
                    // Print type 1 ignores p_blnSelect and passes m_blnPrint and the recipe type
                    // text to the plain bill print.
                    objSendWeldeLiot = m_GetTitMana(m_objSeleRow);
                    if (!(m_objViewer.m_lsvOpRecDetail.Items.Count > 0))
                        return;
                    m_strRecipeType = m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text.ToString().Trim();
                    objRecipe = (clsOutpatientRecipe_VO)(m_objViewer.m_lsvOpRecDetail.Items[0].Tag);
                    arrPrintRows = m_getPrintData(objItems, m_objMedDeductList,
                        out m_dcmTotalFee, ref objSendWeldeLiot,
                        out m_dcmSumOwnerFee);
                    objPrint = m_mthChangVo(objSendWeldeLiot, arrPrintRows,
                        objRecipe, m_dcmTotalFee.ToString(), m_dcmSumOwnerFee.ToString("0.00"));
                    clsCtl_MedBillPrint.m_mthPrintSendMedBill(p_strType, objPrint, m_blnPrint, m_strRecipeType);
                }
            }
        }
       
        /// <summary>
        /// Marks the selected prescription as printed: the domain update gets the window id, a
        /// one-item list with its sid and 0. Only on a positive result does it set the local
        /// status, refill and refresh the lists, drop the row from lstUnprint and select a
        /// neighbour. lstUnprint must have a selected item by then.
        /// </summary>
        internal void m_mthUpdatePrintType()
        {
            if (m_objSeleRow == null) return;
            ArrayList p_strSid = new ArrayList();
            p_strSid.Add(m_objSeleRow.m_strSID_INT);
            long lngRes = m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, p_strSid, 0);
            if (lngRes > 0)
            {
                // Local copies of both flags are set to "1" so the refilled view matches the
                // database without reloading.
                m_objSeleRow.m_strPSTATUS_INT = "1";
                m_objSeleRow.m_strAUTOPRINT_INT = "1";
                m_mthFillListView(m_objSeleRow); //重新填充列表
                m_objViewer.lstUnprint.Refresh();
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                // The index is read before removal. Removing the last row moves selection to the
                // previous one; otherwise the row that moves up into the same index is chosen.
                // With five rows and index 4 selected, index 3 is selected next; with index 2, the
                // former index 3, now at 2, is selected.
                int m_intSelectedItemIndex = m_objViewer.lstUnprint.SelectedItems[0].Index;
                if (m_intSelectedItemIndex == m_objViewer.lstUnprint.Items.Count - 1)
                {
                    m_intSelectedItemIndex--;
                }
                m_objViewer.lstUnprint.Items.RemoveAt(m_objViewer.lstUnprint.SelectedItems[0].Index);
                int iCount = m_objViewer.lstUnprint.Items.Count;

                // With one row before removal the index drops to -1, but the count is then 0, so
                // nothing is selected.
                if (iCount > 0)
                {
                    m_mthSelPatientRow(m_intSelectedItemIndex);
                    m_objViewer.lstUnprint.Items[m_intSelectedItemIndex].Selected = true;
                    m_objViewer.lstUnprint.Items[m_intSelectedItemIndex].Focused = true;
                }

                // Counts are updated before the confirmation message appears.
                m_mthCount(); //设置人数统计
                
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "已成功打印单据！");
            }
        }

        #endregion

        #region 取分数

        /// <summary>
        /// Turns a dose ratio a/b into text. Both are scaled by 1000 and reduced by their GCD, so
        /// only three decimal places count. A whole result prints as a number, a ratio of 1 or more
        /// prints with one decimal, a ratio below 0.1 or an exact eighth prints as the reduced
        /// fraction, and other ratios below 1 snap to the nearest of ten common fractions.
        /// </summary>
        private string m_mthGetFraction(double a, double b)
        {
            //a和b都需要转换成整数，否则如0.25/1会返回1/4
            decimal temp1 = Convert.ToDecimal(a*1000);
            decimal temp2 = Convert.ToDecimal(b*1000);
            // For example a 0.25 and b 1 give 250 and 1000 with GCD 250, so the reduced fraction
            // is 1/4.
            decimal k = GCD(Math.Abs(temp1), Math.Abs(temp2));
            //如是decimal型，化为分数的结果将有小数。
            int intA = (int) (temp1/k);
            int intB = (int) (temp2/k);
            string strResult = string.Empty;
            // A denominator of 1 means a whole number: a 2 and b 1 give 2000/1000, GCD 1000,
            // result "2".
            if (intB != 1)
            {
                double fResult = Convert.ToDouble(intA)/intB;
                if (fResult < 1)
                {
                    if (fResult < 0.1)
                    {
                        // a 0.05 and b 1 reduce to 1/20 with value 0.05, printed exactly as
                        // "1/20".
                        return intA.ToString() + "/" + intB.ToString();
                    }
                        //还是保证基本常见的分数
                        //保证常见分数类型的计算：1/10，1/5，2/5，3/5，4/5，1/3，2/3，1/4，3/4，1/2
                    else if (intA == 1 && intB == 8 || intA == 3 && intB == 8 || intA == 5 && intB == 8 ||
                             intA == 7 && intB == 8)
                    {
                        // Eighths pass through exactly, so 3/8 is printed as is instead of
                        // snapping to the nearby 2/5.
                        return intA.ToString() + "/" + intB.ToString();
                    }
                    // Distances from the ratio to each target: fTemp10 for 1/10, fTemp1 to fTemp4
                    // for the fifths, fTemp5 and fTemp6 for the thirds, fTemp7 and fTemp8 for the
                    // quarters, fTemp9 for 1/2.
                    double fTemp1 = 0;
                    double fTemp2 = 0;
                    double fTemp3 = 0;
                    double fTemp4 = 0;
                    double fTemp5 = 0;
                    double fTemp6 = 0;
                    double fTemp7 = 0;
                    double fTemp8 = 0;
                    double fTemp9 = 0;
                    double fTemp10 = 0;
                    fTemp1 = Math.Abs(fResult - 0.2);
                    fTemp2 = Math.Abs(fResult - 0.4);
                    fTemp3 = Math.Abs(fResult - 0.6);
                    fTemp4 = Math.Abs(fResult - 0.8);
                    fTemp5 = Math.Abs(fResult - 0.333);
                    fTemp6 = Math.Abs(fResult - 0.667);
                    fTemp7 = Math.Abs(fResult - 0.25);
                    fTemp8 = Math.Abs(fResult - 0.75);
                    fTemp9 = Math.Abs(fResult - 0.5);
                    fTemp10 = Math.Abs(fResult - 0.1);
                    // Tests run in the order 1/10, fifths, thirds, quarters, 1/2, each winning
                    // when no distance is smaller, so a tie goes to the earlier test. For 7/10 the
                    // distances are 0.033 to 0.667 and 0.05 to 0.75, so it prints "2/3".
                    if ((fTemp10 <= fTemp1) && (fTemp10 <= fTemp2) && (fTemp10 <= fTemp3) && (fTemp10 <= fTemp4) &&
                        (fTemp10 <= fTemp5) && (fTemp10 <= fTemp6) &&
                        (fTemp10 <= fTemp7) && (fTemp10 <= fTemp8) && (fTemp10 <= fTemp9))
                    {
                        return "1/10";
                    }
                    else if ((fTemp1 <= fTemp2) && (fTemp1 <= fTemp3) && (fTemp1 <= fTemp4) && (fTemp1 <= fTemp5) &&
                             (fTemp1 <= fTemp6) &&
                             (fTemp1 <= fTemp7) && (fTemp1 <= fTemp8) && (fTemp1 <= fTemp9))
                    {
                        return "1/5";
                    }
                    else if ((fTemp2 <= fTemp1) && (fTemp2 <= fTemp3) && (fTemp2 <= fTemp4) && (fTemp2 <= fTemp5) &&
                             (fTemp2 <= fTemp6) &&
                             (fTemp2 <= fTemp7) && (fTemp2 <= fTemp8) && (fTemp2 <= fTemp9))
                    {
                        return "2/5";
                    }

                    else if ((fTemp3 <= fTemp1) && (fTemp3 <= fTemp2) && (fTemp3 <= fTemp4) && (fTemp3 <= fTemp5) &&
                             (fTemp3 <= fTemp6) &&
                             (fTemp3 <= fTemp7) && (fTemp3 <= fTemp8) && (fTemp3 <= fTemp9))
                    {
                        return "3/5";
                    }

                    else if ((fTemp4 <= fTemp1) && (fTemp4 <= fTemp2) && (fTemp4 <= fTemp3) && (fTemp4 <= fTemp5) &&
                             (fTemp4 <= fTemp6) &&
                             (fTemp4 <= fTemp7) && (fTemp4 <= fTemp8) && (fTemp4 <= fTemp9))
                    {
                        return "4/5";
                    }

                    else if ((fTemp5 <= fTemp1) && (fTemp5 <= fTemp2) && (fTemp5 <= fTemp3) && (fTemp5 <= fTemp4) &&
                             (fTemp5 <= fTemp6) && (fTemp5 <= fTemp7) && (fTemp5 <= fTemp8) && (fTemp5 <= fTemp9))
                    {
                        return "1/3";
                    }

                    else if ((fTemp6 <= fTemp1) && (fTemp6 <= fTemp2) && (fTemp6 <= fTemp3) && (fTemp6 <= fTemp4) &&
                             (fTemp6 <= fTemp5) && (fTemp6 <= fTemp7) && (fTemp6 <= fTemp8) && (fTemp6 <= fTemp9))
                    {
                        return "2/3";
                    }

                    else if ((fTemp7 <= fTemp1) && (fTemp7 <= fTemp2) && (fTemp7 <= fTemp3) && (fTemp7 <= fTemp4) &&
                             (fTemp7 <= fTemp5) && (fTemp7 <= fTemp6) && (fTemp7 <= fTemp8) && (fTemp7 <= fTemp9))
                    {
                        return "1/4";
                    }

                    else if ((fTemp8 <= fTemp1) && (fTemp8 <= fTemp2) && (fTemp8 <= fTemp3) && (fTemp8 <= fTemp4) &&
                             (fTemp8 <= fTemp5) && (fTemp8 <= fTemp6) && (fTemp8 <= fTemp7) && (fTemp8 <= fTemp9))
                    {
                        return "3/4";
                    }

                    else if ((fTemp9 <= fTemp1) && (fTemp9 <= fTemp2) && (fTemp9 <= fTemp3) && (fTemp9 <= fTemp4) &&
                             (fTemp9 <= fTemp5) && (fTemp9 <= fTemp6) && (fTemp9 <= fTemp7) && (fTemp9 <= fTemp8))
                    {
                        return "1/2";
                    }
                }
                else
                {
                    // At 1 or more the ratio is shown with one decimal: a 3 and b 2 give "1.5", a
                    // 4 and b 3 give "1.3".
                    strResult = fResult.ToString("F1");
                }
            }
            else
            {
                strResult = intA.ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Euclid's algorithm on decimals: GCD(250, 1000) calls GCD(1000, 250), then GCD(250, 0),
        /// which returns 250.
        /// </summary>
        public static decimal GCD(decimal a, decimal b)
        {
            if (b == 0) return (a);
            else return (GCD(b, a%b));
        }

        #endregion

        #region 药房设置暂停接收取药窗口

        /// <summary>
        /// 是否 暂停接收取药单
        /// </summary>
        /// <param name="m_intFlag"></param>
        /// <param name="m_strWindowid"></param>
        /// <returns></returns>
        public long m_lngUpdateMedStoreWindowPauseFlag(int m_intFlag, string m_strWindowid)
        {
            long lngRes = 0;
            // Passes the flag and window id straight to the domain and returns its result code.
            lngRes = m_objDomain.m_lngUpdateMedStoreWindowPauseFlag(m_intFlag, m_strWindowid);

            return lngRes;
        }

        #endregion

        /// <summary>
        /// 更换窗口时.提示剩余等待药的人数。和预计等待时间
        /// </summary>
        /// <param name="m_strMedstoreid">药库Id</param>
        /// <param name="m_strSendwindowid">发药窗口id</param>
        /// <param name="m_dtReturnInfo">待发药人数(已叫号 但未领取 的人数)、预计等待时间(单位分钟)</param>
        /// <returns></returns>
        public long m_lngGetChangeWindowsInfoByid(string m_strMedstoreid, string m_strSendwindowid, out DataTable m_dtReturnInfo)
        {
            // The out table is cleared first, then the domain call fills it.
            m_dtReturnInfo = null;
            return m_objDomain.m_lngGetChangeWindowsInfoByid(m_strMedstoreid, m_strSendwindowid, out m_dtReturnInfo);
        }

        /// <summary>
        /// 将病人批量转移到其他窗口
        /// </summary>
        /// <param name="m_strSendWindowid">现在窗口Id</param>
        /// <param name="m_objListSid">病人(已取消叫号病人的)主键集合</param>
        /// <returns></returns>
        public long m_lngUpdateSendwindowidBySid(string m_strSendWindowid, List<long> m_objListSid)
        {
            // Passes the new window id and the sid list to the domain and returns its result code.
            return m_objDomain.m_lngUpdateSendwindowidBySid(m_strSendWindowid, m_objListSid);
        }
        #endregion
        /// <summary>
        /// Clears the called flag for the patient selected on the current tab and reloads the
        /// queue. Tab "未发" reads from m_lsvPatientDetial and "已发" from listViewok; the first check
        /// passes if either list has a selection, so a selection only in the other list fails at
        /// SelectedItems[0] and the catch shows the message. For any other tab text the sid stays 0
        /// and is still passed on.
        /// </summary>
        public void m_lngCancleCalledFlag()
        {
            try
            {
                long m_lngsid = 0;
                if (m_objViewer.listViewok.SelectedItems.Count == 0 && m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择病人", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (m_objViewer.tab.SelectedTab.Text == "未发")
                {
                    clsMedStorePatientListInfo p_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                    m_lngsid = Convert.ToInt64(p_objSeleRow.m_strSID_INT);
                }
                else if (m_objViewer.tab.SelectedTab.Text == "已发")
                {
                    clsMedStorePatientListInfo p_objSeleRow =
                        (clsMedStorePatientListInfo)m_objViewer.listViewok.SelectedItems[0].Tag;
                    m_lngsid = Convert.ToInt64(p_objSeleRow.m_strSID_INT);
                }
                // The global hjalriria value goes along with the sid to the domain call.
                m_objDomain.m_lngCancelRecipeSendCalledFlag(m_lngsid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                // The queue is reloaded so the cleared flag shows in the lists.
                m_mthGetPatientQueue();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "取消出错！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="objBody"></param>
        public void m_mthSendMessage(clsMessage_VO objBody)
        {
            // The queue is reset and rebuilt on every send, so config changes apply at the next
            // message; if reading fails, queue stays null and the message is not sent.
            queue = null;
            m_mthInitCallMSMQInfo();
            if (queue == null) return;
            Message objMsg = new Message();
            // BinaryMessageFormatter serializes the body, so clsMessage_VO must be serializable
            // and the reader must use the same formatter.
            objMsg.Formatter = new BinaryMessageFormatter();
            objMsg.Body = objBody;
            queue.Send(objMsg);
        }

        /// <summary>
        /// Reads the queue path from MsgDeliverList.xml in the application folder: the inner text
        /// of the first child of the first List1 element. Any exception while loading or reading
        /// shows a warning and leaves queue as it was.
        /// </summary>
        public void m_mthInitCallMSMQInfo()
        {
            try
            {
                System.Xml.XmlDocument objDocument = new System.Xml.XmlDocument();
                // With no resolver, external references in the file are not fetched while it
                // loads.
                objDocument.XmlResolver = null;
                string m_strPath = Application.StartupPath + "\\MsgDeliverList.xml";
                objDocument.Load(m_strPath);
                System.Xml.XmlNodeList nlScale = objDocument.GetElementsByTagName("List1");
                string strMsgDeliver = string.Empty;
                strMsgDeliver = nlScale[0].ChildNodes[0].InnerText;
                queue = new MessageQueue(strMsgDeliver);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取语音MSMQ配置失败无法初始化队列！请联系管理员检查配置文件" + ex.Message, "语音叫号", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Locks or unlocks the prescription of the selected patient row. strAllowprtflag "0" greys
        /// the row and shows the locked tooltip; any other value restores the normal colour and
        /// hides it. Display changes only after the domain lock call returns a positive result.
        /// </summary>
        public void m_mthlockPrescription(string strAllowprtflag)
        {
            bool UseUpTabInfo = false;
            // For WXZX only the pending list is used; the sent-list branch is skipped.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WXZX )
            {
                UseUpTabInfo = true;
            }

            ListViewItem item = null;
            ListView onPatientsListView = null;
            // With m_intYX 0 the pending list is on tab 0 and the sent list on tab 1; otherwise
            // both sit one tab later, on 1 and 2.
            if (m_objViewer.m_intYX  == 0)
            {
                if (m_objViewer.tab.SelectedIndex == 0 && m_objViewer.m_lsvPatientDetial.SelectedIndices.Count > 0)
                {
                    onPatientsListView = m_objViewer.m_lsvPatientDetial;
                    item = m_objViewer.m_lsvPatientDetial.SelectedItems[0];
                }
                else if (UseUpTabInfo == false && m_objViewer.tab.SelectedIndex == 1 && m_objViewer.listViewok.SelectedIndices.Count > 0)
                {
                    onPatientsListView = m_objViewer.listViewok;
                    item = m_objViewer.listViewok.SelectedItems[0];
                }
            }
            else
            {
                if (m_objViewer.tab.SelectedIndex == 1 && m_objViewer.m_lsvPatientDetial.SelectedIndices.Count > 0)
                {
                    onPatientsListView = m_objViewer.m_lsvPatientDetial;
                    item = m_objViewer.m_lsvPatientDetial.SelectedItems[0];
                }
                else if (UseUpTabInfo == false && m_objViewer.tab.SelectedIndex == 2 && m_objViewer.listViewok.SelectedIndices.Count > 0)
                {
                    onPatientsListView = m_objViewer.listViewok;
                    item = m_objViewer.listViewok.SelectedItems[0];
                }
            }

            // No selected row on the matching tab ends the method without any change.
            if (item == null) { return; };
            string rowid = item.SubItems[5].Text.Trim();  //5列是stroaddid_vchr 就是处方对应Rowid
            if (rowid == string.Empty) { return; };

            string precode = string.Empty; //配药码
            long lngresult = this.m_objDomain.m_lngQueryPrescription(rowid, out precode); //配药码是：NW+病人ID+日期+处方ID。
            // The lock needs the code from the query; a non-positive result or an empty or null
            // code does nothing.
            if (lngresult > 0 && precode != null && precode != string.Empty)
            {
                long result = this.m_objDomain.m_lnglockPrescription(strAllowprtflag, precode);
                if (result > 0)
                {
                    if (strAllowprtflag == "0")
                    {
                        item.ForeColor = Color.DarkGray;
                        Point ItemP = item.Position;
                        // The tooltip sits right of the first two columns and 20 pixels below the
                        // row's top, so a row at (0, 40) with widths 60 and 80 puts it at (140,
                        // 60).
                        int x = ItemP.X + onPatientsListView.Columns[0].Width + onPatientsListView.Columns[1].Width;
                        int y = ItemP.Y + 20;
                        this.m_objViewer.toolTip2.Show("所选处方已被锁定！", onPatientsListView, x, y);
                        
                    }
                    else
                    {
                        item.ForeColor = SystemColors.WindowText;
                        // Unlocking also hides any tooltip left on the form.
                        this.m_objViewer.toolTip2.Hide(m_objViewer);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the locked tooltip when the selected row's prescription is locked. It hides any
        /// tooltip first, so moving to an unlocked row clears it. The tab mapping matches
        /// m_mthlockPrescription but without the WXZX limit, and only the emptiness of the code is
        /// checked, not the query result.
        /// </summary>
        public void m_mthRecpleLockedToolTip()
        {
            this.m_objViewer.toolTip2.Hide(m_objViewer);
            ListView onPatientsListView = null;
            if (m_objViewer.m_intYX == 0)
            {
                if (m_objViewer.tab.SelectedIndex == 0)
                {
                    onPatientsListView = m_objViewer.m_lsvPatientDetial;
                }
                else if (m_objViewer.tab.SelectedIndex == 1)
                {
                    onPatientsListView = m_objViewer.listViewok;
                }
            }
            else
            {
                if (m_objViewer.tab.SelectedIndex == 1)
                {
                    onPatientsListView = m_objViewer.m_lsvPatientDetial;
                }
                else if (m_objViewer.tab.SelectedIndex == 2)
                {
                    onPatientsListView = m_objViewer.listViewok;
                }
            }
            
            if (onPatientsListView != null)
            {
                if (onPatientsListView.SelectedItems.Count > 0)
                {
                    string rowid = onPatientsListView.SelectedItems[0].SubItems[5].Text.Trim();  //5列是stroaddid_vchr 就是处方对应Rowid
                    if (rowid == string.Empty) 
                    { return; };
                    string precode = string.Empty; //配药码
                    long lngresult = this.m_objDomain.m_lngQueryPrescription(rowid, out precode);
                    if (precode != string.Empty)
                    {
                        // The domain decides the lock state from the code; the tooltip uses the
                        // same offsets as m_mthlockPrescription.
                        if (this.m_objDomain.m_blnRecipeIsLocked(precode))
                        {
                            Point ItemP = onPatientsListView.SelectedItems[0].Position;
                            int x = ItemP.X + onPatientsListView.Columns[0].Width + onPatientsListView.Columns[1].Width;
                            int y = ItemP.Y + 20;
                            this.m_objViewer.toolTip2.Show("该处方已被锁定！", onPatientsListView, x , y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 挂起处方
        /// </summary>
        /// <param name="intHangupType">0-挂起药房 1-从空白处挂起</param>
        public void m_mthHangupRecipe(int intHangupType)
        {
            int id;
            // Type 0 reads the row from m_lsvPatientDetial and any other value from lisvBreak;
            // column 5 text is parsed as Int32, so empty or non-numeric text throws
            // FormatException.
            if (intHangupType == 0)
            {
                if (m_objViewer.m_lsvPatientDetial.SelectedIndices.Count == 0)
                {
                    return;
                }
                id = Convert.ToInt32(m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[5].Text.Trim());
            }
            else
            {
                if (m_objViewer.lisvBreak.SelectedIndices.Count == 0)
                {
                    return;
                }
                id = Convert.ToInt32(m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[5].Text.Trim());
            }
            // The result code is not checked, and no list is refreshed here.
            m_objDomain.m_lngHangupRecipe(intHangupType,id);
        }
    }
}
