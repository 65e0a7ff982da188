/*
 * Fills the pharmacy window's medicine-detail list for the chosen outpatient recipe, and resets
 * the window with each button's enabled state set per tab. m_mthSelRecipe first picks a recipe
 * value object, either from the selected row of the active tab's list or from the first
 * recipe-detail row. It then loads the detail rows through m_objDomain in one of two modes, builds
 * one list item per row with a row color, and sums tolprice_mny into four category boxes plus a
 * total. In mode "1" it also merges duplicate rows and fills m_objMedDeductList so that its
 * entries stay index-aligned with the rows shown. It writes p_strDoterman, p_strpatRecipeID,
 * objItems, m_objMedDeductList and groupBox4.Tag, which other members of this class and the view
 * can read later. ClearDe empties both lists and the totals, then enables or disables the action
 * buttons based on m_intYX, the tab index and statusTone.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ResultDomain = System.String;
using fmViewers;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Print.Recipe;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using jalmeDor.Base.Gui.Com;
using jalmeDor.Base.Global.Data;
using TTSClient;
using System.Drawing;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Gui.FrmCom;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Loads and shows the detail lines of the current recipe. It reads
        /// m_objSeleRow.m_strSID_INT as the key for the domain query, so the caller must set
        /// m_objSeleRow first. If m_strSecondLevelMode is neither "0" nor "1", only p_strDoterman
        /// and p_strpatRecipeID are updated and the list and totals are left as they were.
        /// </summary>
        public void m_mthSelRecipe()
        {
            double m_tolpriceSj = 0;
            double m_tolpriceLs = 0;
            long lngResultSelect = 0;
            // Resets the shared objItems before reloading so the rows of the previous recipe do
            // not stay cached on the controller.
            objItems = null;

            clsOutpatientRecipe_VO objRecipe = new clsOutpatientRecipe_VO();

            // When statusTone is 3, the recipe comes from whichever tab list is active. In every
            // other tone it comes from the first item of m_lsvOpRecDetail.
            if (m_objViewer.statusWindows.statusTone == 3)
            {
                // Tabs 0, 1 and 2 map to m_lsvPatientDetial, listViewok and lisvBreak. Each case
                // returns early when nothing is selected, so the detail list and totals keep their
                // old contents in that case.
                switch (m_objViewer.tab.SelectedIndex)
                {
                    case 0:
                        if (this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count <= 0)
                        {
                            return;
                        }
                        // The ListView item Tag must hold a clsOutpatientRecipe_VO, otherwise this
                        // cast throws InvalidCastException.
                        objRecipe = (clsOutpatientRecipe_VO)((ListView)m_objViewer.m_lsvPatientDetial).SelectedItems[0].Tag;
                        break;
                    case 1:
                        if (this.m_objViewer.listViewok.SelectedItems.Count <= 0)
                        {
                            return;
                        }
                        objRecipe = (clsOutpatientRecipe_VO)((ListView)m_objViewer.listViewok).SelectedItems[0].Tag;
                        break;
                    case 2:
                        if (this.m_objViewer.lisvBreak.SelectedItems.Count <= 0)
                        {
                            return;
                        }
                        objRecipe = (clsOutpatientRecipe_VO)((ListView)m_objViewer.lisvBreak).SelectedItems[0].Tag;

                        break;
                }
                // In tone 3 the window and storage IDs held on the controller are cleared after a
                // recipe is picked from a tab.
                barbarismWinID = "";
                //发药药房编码
                barbarismStorageID = "";
            }
            else
            {
                // In tones other than 3 the recipe is taken from the first row of
                // m_lsvOpRecDetail, whatever row the user selected there.
                objRecipe = (clsOutpatientRecipe_VO)((ListView)m_objViewer.m_lsvOpRecDetail).Items[0].Tag;
            }
            // These two fields keep the doctor's last name and the recipe ID for later calls on
            // this controller.
            p_strDoterman = objRecipe.m_objDiagDr.strLastName;
            p_strpatRecipeID = objRecipe.m_strOutpatRecipeID;
            string itemlx = "0001";//全部病区用药统一处理

            // Mode "0" loads rows with m_lngGetOPRecipeListByWinAndOpRecAndType and shows them as
            // returned, one list item per row.
            if (m_objViewer.m_strSecondLevelMode == "0")
            {
                int sid = 0;
                // int.TryParse leaves sid at 0 when m_strSID_INT is not numeric, so a bad SID
                // queries with 0 rather than throwing.
                int.TryParse(m_objSeleRow.m_strSID_INT, out sid);
                // The query is scoped by the window's storage ID (trimmed) and by statusTone. The
                // result comes back in objItems, which the loops below read.
                lngResultSelect = m_objDomain.m_lngGetOPRecipeListByWinAndOpRecAndType(sid, m_objViewer.statusWindows.strStorageID.Trim(), out objItems,m_objViewer.statusWindows.statusTone);//xxxx指定门诊发药窗口
                // The list and every money label are reset before filling. Because the list starts
                // empty, Items[intRowIndex] further down refers to the item added for the same
                // row.
                m_objViewer.m_lsvMedicineDetail.Items.Clear();
                m_objViewer.WestMoney.Text = "0";
                m_objViewer.ChinaMoney.Text = "0";
                m_objViewer.ChAndEN.Text = "0";
                m_objViewer.CheckMoney.Text = "0";
                // The count label shows the number of rows returned even when lngResultSelect is
                // not positive and no item is added.
                m_objViewer.m_lblCount.Text = objItems.Rows.Count.ToString();
                m_objViewer.m_lblMedMny.Text = "0";
                // The recipe amount label comes from the recipe value object, not from the sum of
                // the detail rows.
                m_objViewer.m_lblRecipeMny.Text = objRecipe.stroutpatrecipeMoney.ToString();

                double m_totalfee = 0;

                // Rows are shown only when the domain call returned a positive result and at least
                // one row. Otherwise the counters stay at "0".
                if (lngResultSelect > 0 && objItems.Rows.Count > 0)
                {

                    int intRows = objItems.Rows.Count;

                    for (int intRowIndex = 0; intRowIndex < intRows; intRowIndex++)
                    {
                        DataRow dtrCurrentRow = objItems.Rows[intRowIndex];
                        // The first column is the item name. Every SubItems.Add after it appends
                        // the next column in a fixed order.
                        ListViewItem lisViewItem = new ListViewItem(dtrCurrentRow["itemname_vchr"].ToString().Trim());
                        lisViewItem.SubItems.Add(dtrCurrentRow["ITEMSPEC_VCHR"].ToString().Trim());
                        // The order in which these branches append subitems decides each column's
                        // index. Adding or removing a column in any branch shifts every later
                        // column for code that reads SubItems by position.
                        if (itemlx == "0002")
                        {
                            if (dtrCurrentRow["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                            {
                                lisViewItem.SubItems.Add(dtrCurrentRow["DOSAGEQTY"].ToString().Trim());
                            }
                            else
                            {
                                if (dtrCurrentRow["MIN_QTY_DEC1"].ToString().Trim() != "")
                                {
                                    lisViewItem.SubItems.Add(dtrCurrentRow["MIN_QTY_DEC1"].ToString().Trim());
                                }
                                else
                                {
                                    lisViewItem.SubItems.Add(dtrCurrentRow["MIN_QTY_DEC"].ToString().Trim());
                                }
                            }
                        }
                        else if (itemlx != "0005")
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["DOSAGEQTY"].ToString().Trim());
                        }
                        if (itemlx == "0005")
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["qty_dec"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["unitid_chr"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["productorid_chr"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["PRICE_MNY"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["TOLPRICE_MNY"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["itemusagedetail_vchr"].ToString().Trim());
                        }
                        else
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["DOSAGEUNIT_CHR"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["productorid_chr"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["USAGENAME_VCHR"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["FREQNAME_CHR"].ToString().Trim());
                        }
                        if (itemlx == "0002")
                        {
                            if (dtrCurrentRow["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                            {
                                lisViewItem.SubItems.Add(dtrCurrentRow["DAYS_INT"].ToString().Trim());
                            }
                            else
                            {
                                lisViewItem.SubItems.Add(dtrCurrentRow["TIMES_INT"].ToString().Trim());
                            }
                        }
                        else if (itemlx != "0005")
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["DAYS_INT"].ToString().Trim());
                        }
                        if (itemlx != "0005")
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["qty_dec"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["unitid_chr"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["price_mny"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["tolprice_mny"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["itemcode_vchr"].ToString().Trim());
                            // This column shows the literal "是" only when ispatientmed_int trims
                            // to "1", and is blank for any other value, including empty.
                            lisViewItem.SubItems.Add(dtrCurrentRow["ispatientmed_int"].ToString().Trim() == "1" ? "是" : "");

                        }
                        // Rows whose ispatientmed_int is "1" get PaleTurquoise and all others the
                        // system window color. The ROWNO_CHR switch below runs afterwards and can
                        // replace this color.
                        if (dtrCurrentRow["ispatientmed_int"].ToString().Trim() == "1")
                        {
                            lisViewItem.BackColor = System.Drawing.Color.PaleTurquoise;
                        }
                        else
                        {
                            lisViewItem.BackColor = System.Drawing.SystemColors.Window;
                        }
                        // The source DataRow is kept in the item Tag, so handlers can reach the
                        // full row from a selected list item.
                        lisViewItem.Tag = dtrCurrentRow;
                        m_tolpriceLs = m_tolpriceLs + System.Convert.ToDouble(dtrCurrentRow["price_mny"].ToString().Trim());
                        m_tolpriceSj = m_tolpriceSj + System.Convert.ToDouble(dtrCurrentRow["tolprice_mny"].ToString().Trim());
                        m_objViewer.m_lsvMedicineDetail.Items.Add(lisViewItem);
                        //根据处方单号不同，修改处方明细底色
                        if (dtrCurrentRow["ROWNO_CHR"].ToString().Trim() != "0")
                        {
                            // Any ROWNO_CHR other than "0" recolors the item just added. Values
                            // "1" to "5" each get their own fixed color, and any other value
                            // shares one default. For example, "7" gets ARGB (255,169,80), while
                            // "0" keeps the color chosen above.
                            Color myYellow, Mygray, Myblue, Mypink, MypinkGreen;
                            switch (dtrCurrentRow["ROWNO_CHR"].ToString().Trim())
                            {
                                case "0":
                                    break;
                                case "1":

                                    myYellow = Color.FromArgb(250, 255, 200);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = myYellow;
                                    break;
                                case "2":

                                    Mygray = Color.FromArgb(230, 255, 255);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = Mygray;
                                    break;
                                case "3":

                                    Myblue = Color.FromArgb(184, 228, 255);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = Myblue;
                                    break;
                                case "4":

                                    Mypink = Color.FromArgb(255, 255, 113);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = Mypink;
                                    break;
                                case "5":

                                    MypinkGreen = Color.FromArgb(255, 169, 113);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = MypinkGreen;
                                    break;
                                default:

                                    Color MypinkGreen1 = Color.FromArgb(255, 169, 80);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = MypinkGreen1;
                                    break;
                            }
                        }
                    }
                    // After the list is built, the rows are scanned a second time to sum
                    // tolprice_mny into four category totals.
                    double dblSUMZHONGCAOYAO = 0;
                    double dblSUMZHONGCHENGYAO = 0;
                    double dblSUMCAILIAO = 0;
                    double dblSumCWesternMedical = 0;
                    //实时显示费用
                    if (objItems.Rows.Count > 0)
                    {
                        int intCout1 = objItems.Rows.Count;
                        for (int j1 = 0; j1 < intCout1; j1++)
                        {
                            DataRow m_Row = objItems.Rows[j1];
                            // IndexOf(text, 0) == 0 means TYPENAME_VCHR starts with the literal. A
                            // row whose type starts with none of the four prefixes is added to no
                            // box.
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("中草", 0) == 0)
                            {
                                dblSUMZHONGCAOYAO = dblSUMZHONGCAOYAO + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                            {
                                dblSUMZHONGCHENGYAO = dblSUMZHONGCHENGYAO + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
                            {
                                dblSUMCAILIAO = dblSUMCAILIAO + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0)
                            {
                                dblSumCWesternMedical = dblSumCWesternMedical + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                        }
                        // Each box gets its own category sum, so a category with no rows still
                        // shows "0".
                        m_objViewer.ChinaMoney.Text = dblSUMZHONGCAOYAO.ToString().Trim();
                        m_objViewer.ChAndEN.Text = dblSUMZHONGCHENGYAO.ToString().Trim();
                        m_objViewer.CheckMoney.Text = dblSUMCAILIAO.ToString().Trim();
                        m_objViewer.WestMoney.Text = dblSumCWesternMedical.ToString().Trim();
                        // Only three categories make up the total and the materials sum is left
                        // out. For example, 西药 rows of 10 and 5, a 中成 row of 8 and a 材料 row of 2
                        // give WestMoney 15, ChAndEN 8, CheckMoney 2 and a total of 23.
                        m_totalfee = m_totalfee + dblSumCWesternMedical + dblSUMZHONGCHENGYAO + dblSUMZHONGCAOYAO;
                        // The total is also kept as a boxed double in groupBox4.Tag so other code
                        // can read it without parsing the label text.
                        m_objViewer.groupBox4.Tag = m_totalfee;
                        m_objViewer.m_lblMedMny.Text = m_totalfee.ToString();
                    }
                }
            }
            //根据使用记录明细表
            else if (m_objViewer.m_strSecondLevelMode == "1")
            {
                // Mode "1" loads detail rows with m_lngGetRecipeDetailByidOnline. Unlike mode "0",
                // Convert.ToInt32 throws here when the SID is not numeric.
                lngResultSelect = m_objDomain.m_lngGetRecipeDetailByidOnline(System.Convert.ToInt32(m_objSeleRow.m_strSID_INT), m_objViewer.statusWindows.strStorageID.Trim(), out objItems);//xxxx病区发药窗口
                DataTable newTable = objItems.Clone();
                bool m_blnIsExist = false;
                // m_objMedDeductList is emptied before rebuilding because its entries must line up
                // one-to-one with the rows of newTable built below.
                m_objMedDeductList.Clear();
                //药品扣费
                newTable = null;
                newTable = objItems.Clone();
                m_blnIsExist = false;
                DataRow dtrNewRow = null;
                // Rows that share outpatrecipeid_chr, rowno_vchr2 and medicineid_chr are merged.
                // The first one found is copied into newTable, and each row of the group,
                // including the first, becomes a clsMedicneDetail under the matching entry of
                // m_objMedDeductList.
                for (int intDataRow = 0; intDataRow < objItems.Rows.Count; intDataRow++)
                {
                    m_blnIsExist = false;
                    // The inner scan compares against every row kept so far, so the work grows
                    // with rows times kept rows. The first match found ends the scan.
                    for (int intNewDataRow = 0; intNewDataRow < newTable.Rows.Count; intNewDataRow++)
                    {
                        // All three keys are compared after Trim. Values that differ only by
                        // padding count as the same line.
                        if (newTable.Rows[intNewDataRow]["outpatrecipeid_chr"].ToString().Trim() == objItems.Rows[intDataRow]["outpatrecipeid_chr"].ToString().Trim()
                             && newTable.Rows[intNewDataRow]["rowno_vchr2"].ToString().Trim() == objItems.Rows[intDataRow]["rowno_vchr2"].ToString().Trim()
                             && newTable.Rows[intNewDataRow]["medicineid_chr"].ToString().Trim() == objItems.Rows[intDataRow]["medicineid_chr"].ToString().Trim())
                        {
                            m_blnIsExist = true;
                            // Each duplicate keeps its own lot number, amounts, pack quantity,
                            // storage rack and notes as a separate detail. The merged display row
                            // still shows only the first row's values.
                            clsMedicneDetail objMedDetail = new clsMedicneDetail();
                            objMedDetail.m_strMedName = objItems.Rows[intDataRow]["itemname_vchr"].ToString().Trim();
                            // The Convert calls here throw on blank or non-numeric chargetype_int,
                            // ipamount_dec, opamount_dec, packqty_dec, MIDAMOUNT_DEC or
                            // INHJALRIRIAUSETIMES_DEC, which stops the whole load.
                            objMedDetail.ChargeType = System.Convert.ToInt16(objItems.Rows[intDataRow]["chargetype_int"].ToString().Trim());
                            objMedDetail.IPAmount = System.Convert.ToDecimal(objItems.Rows[intDataRow]["ipamount_dec"].ToString().Trim());
                            objMedDetail.LotNo = objItems.Rows[intDataRow]["lotno_vchr"].ToString().Trim();
                            objMedDetail.OPAmount = System.Convert.ToDecimal(objItems.Rows[intDataRow]["opamount_dec"].ToString().Trim());
                            objMedDetail.PackQty = System.Convert.ToDecimal(objItems.Rows[intDataRow]["packqty_dec"].ToString().Trim());
                            objMedDetail.strStoragerackcode_vchr = objItems.Rows[intDataRow]["storagerackcode_vchr"].ToString().Trim();
                            objMedDetail.strStoragerackname_vchr = objItems.Rows[intDataRow]["storagerackname_vchr"].ToString().Trim();
                            objMedDetail.strItemID = objItems.Rows[intDataRow]["itemid_chr"].ToString().Trim();
                            objMedDetail.strPharmacyNote_vchr = objItems.Rows[intDataRow]["pharmacynote_vchr"].ToString().Trim();
                            objMedDetail.strRemark_vchr = objItems.Rows[intDataRow]["remark_vchr"].ToString().Trim();
                            objMedDetail.m_dblMidAmount_dec = System.Convert.ToDouble(objItems.Rows[intDataRow]["MIDAMOUNT_DEC"].ToString().Trim());
                            objMedDetail.m_dblINHJALRIRIAUSETIMES_DEC = System.Convert.ToDouble(objItems.Rows[intDataRow]["INHJALRIRIAUSETIMES_DEC"].ToString().Trim());
                            // intNewDataRow indexes both newTable and m_objMedDeductList, which
                            // works only because the two grow together in the branch below. For
                            // example, rows A(lot L1), A(lot L2), B give newTable [A, B], with two
                            // details in entry 0 and one in entry 1.
                            this.m_objMedDeductList[intNewDataRow].m_objMedDetailList.Add(objMedDetail);
                            break;
                        }
                    }
                    // No kept row matched, so this row starts a new group. Its values are copied
                    // into newTable and a new recipe-medicine entry is added at the same index.
                    if (!m_blnIsExist)
                    {
                        dtrNewRow = newTable.NewRow();
                        // Assigning ItemArray copies the column values into a row of the cloned
                        // table, so newTable never holds the DataRow instances of the loaded
                        // table.
                        dtrNewRow.ItemArray = objItems.Rows[intDataRow].ItemArray;
                        newTable.Rows.Add(dtrNewRow);
                        clsRecipeMedcineDetail objRecipeMedDetail = new clsRecipeMedcineDetail();
                        objRecipeMedDetail.RecipeID = objItems.Rows[intDataRow]["outpatrecipeid_chr"].ToString().Trim();
                        objRecipeMedDetail.MedicineID = objItems.Rows[intDataRow]["medicineid_chr"].ToString().Trim();
                        objRecipeMedDetail.strRowNO2 = objItems.Rows[intDataRow]["rowno_vchr2"].ToString().Trim();
                        objRecipeMedDetail.m_objMedDetailList = new List<clsMedicneDetail>();
                        clsMedicneDetail objMedDetail = new clsMedicneDetail();
                        objMedDetail.m_strMedName = objItems.Rows[intDataRow]["itemname_vchr"].ToString().Trim();
                        objMedDetail.ChargeType = System.Convert.ToInt16(objItems.Rows[intDataRow]["chargetype_int"].ToString().Trim());
                        objMedDetail.IPAmount = System.Convert.ToDecimal(objItems.Rows[intDataRow]["ipamount_dec"].ToString().Trim());
                        objMedDetail.LotNo = objItems.Rows[intDataRow]["lotno_vchr"].ToString().Trim();
                        objMedDetail.OPAmount = System.Convert.ToDecimal(objItems.Rows[intDataRow]["opamount_dec"].ToString().Trim());
                        objMedDetail.PackQty = System.Convert.ToDecimal(objItems.Rows[intDataRow]["packqty_dec"].ToString().Trim());
                        objMedDetail.strStoragerackcode_vchr = objItems.Rows[intDataRow]["storagerackcode_vchr"].ToString().Trim();
                        objMedDetail.strStoragerackname_vchr = objItems.Rows[intDataRow]["storagerackname_vchr"].ToString().Trim();
                        objMedDetail.strItemID = objItems.Rows[intDataRow]["itemid_chr"].ToString().Trim();
                        objMedDetail.strPharmacyNote_vchr = objItems.Rows[intDataRow]["pharmacynote_vchr"].ToString().Trim();
                        objMedDetail.strRemark_vchr = objItems.Rows[intDataRow]["remark_vchr"].ToString().Trim();
                        objMedDetail.m_dblMidAmount_dec = System.Convert.ToDouble(objItems.Rows[intDataRow]["MIDAMOUNT_DEC"].ToString().Trim());
                        objMedDetail.m_dblINHJALRIRIAUSETIMES_DEC = System.Convert.ToDouble(objItems.Rows[intDataRow]["INHJALRIRIAUSETIMES_DEC"].ToString().Trim());
                        objRecipeMedDetail.m_objMedDetailList.Add(objMedDetail);
                        // This is added in the same iteration as the newTable row above, which
                        // keeps both collections at the same count.
                        this.m_objMedDeductList.Add(objRecipeMedDetail);
                    }
                }
                // From here on objItems holds only the merged rows, so the shared objItems seen by
                // the rest of the class after this call has one row per group.
                objItems = newTable;

                m_objViewer.m_lsvMedicineDetail.Items.Clear();
                m_objViewer.WestMoney.Text = "0";
                m_objViewer.ChinaMoney.Text = "0";
                m_objViewer.ChAndEN.Text = "0";
                m_objViewer.CheckMoney.Text = "0";
                double m_totalfee = 0;
                // The count shown is the number of merged lines, not the number of raw rows the
                // query returned.
                m_objViewer.m_lblCount.Text = objItems.Rows.Count.ToString();
                m_objViewer.m_lblMedMny.Text = "0";
                m_objViewer.m_lblRecipeMny.Text = objRecipe.stroutpatrecipeMoney.ToString();


                // The same positive-result and non-empty guard as in mode "0" controls whether any
                // item is built.
                if (lngResultSelect > 0 && objItems.Rows.Count > 0)
                {

                    int intRows = objItems.Rows.Count;

                    for (int intRowIndex = 0; intRowIndex < intRows; intRowIndex++)
                    {
                        DataRow dtrCurrentRow = objItems.Rows[intRowIndex];
                        ListViewItem lisViewItem = new ListViewItem(dtrCurrentRow["itemname_vchr"].ToString().Trim());

                        lisViewItem.SubItems.Add(dtrCurrentRow["ITEMSPEC_VCHR"].ToString().Trim());
                        if (itemlx == "0002")
                        {
                            // In this mode the choice between quantity columns depends on whether
                            // itemopinvtype_chr is in m_htInvoiceCateId, not on the type name
                            // prefix used in mode "0".
                            if (m_htInvoiceCateId.Contains(dtrCurrentRow["itemopinvtype_chr"].ToString()))
                            {
                                if (dtrCurrentRow["MIN_QTY_DEC1"].ToString().Trim() != "")
                                {
                                    lisViewItem.SubItems.Add(dtrCurrentRow["MIN_QTY_DEC1"].ToString().Trim());
                                }
                                else
                                {
                                    lisViewItem.SubItems.Add(dtrCurrentRow["MIN_QTY_DEC"].ToString().Trim());
                                }
                            }
                            else
                            {
                                lisViewItem.SubItems.Add(dtrCurrentRow["DOSAGEQTY"].ToString().Trim());
                            }
                        }
                        else
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["DOSAGEQTY"].ToString().Trim());
                        }
                        if (itemlx == "0005")
                        {

                            lisViewItem.SubItems.Add(dtrCurrentRow["UNITID_CHR"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["productorid_chr"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["PRICE_MNY"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["TOLPRICE_MNY"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["itemusagedetail_vchr"].ToString().Trim());
                        }
                        else
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["DOSAGEUNIT_CHR"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["productorid_chr"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["USAGENAME_VCHR"].ToString().Trim());
                            lisViewItem.SubItems.Add(dtrCurrentRow["FREQNAME_CHR"].ToString().Trim());
                        }

                        if (itemlx == "0002")
                        {
                            if (m_htInvoiceCateId.Contains(dtrCurrentRow["itemopinvtype_chr"].ToString()))
                            {
                                lisViewItem.SubItems.Add(dtrCurrentRow["TIMES_INT"].ToString().Trim());
                            }
                            else
                            {
                                lisViewItem.SubItems.Add(dtrCurrentRow["DAYS_INT"].ToString().Trim());
                            }
                        }
                        else
                        {
                            lisViewItem.SubItems.Add(dtrCurrentRow["DAYS_INT"].ToString().Trim());
                        }
                        // Unlike mode "0", these six columns are added on every path. A storage
                        // rack name column follows them, so mode "1" items carry one more column
                        // than mode "0" items.
                        lisViewItem.SubItems.Add(dtrCurrentRow["qty_dec"].ToString().Trim());
                        lisViewItem.SubItems.Add(dtrCurrentRow["unitid_chr"].ToString().Trim());
                        lisViewItem.SubItems.Add(dtrCurrentRow["price_mny"].ToString().Trim());
                        lisViewItem.SubItems.Add(dtrCurrentRow["tolprice_mny"].ToString().Trim());
                        lisViewItem.SubItems.Add(dtrCurrentRow["itemcode_vchr"].ToString().Trim());
                        lisViewItem.SubItems.Add(dtrCurrentRow["ispatientmed_int"].ToString().Trim() == "1" ? "是" : "");
                        // The rack name comes from the first row of the group, even when later
                        // rows of the same group list a different rack.
                        lisViewItem.SubItems.Add(dtrCurrentRow["storagerackname_vchr"].ToString().Trim());

                        if (dtrCurrentRow["ispatientmed_int"].ToString().Trim() == "1")
                        {
                            lisViewItem.BackColor = System.Drawing.Color.PaleTurquoise;
                        }
                        else
                        {
                            lisViewItem.BackColor = System.Drawing.SystemColors.Window;
                        }
                        lisViewItem.Tag = dtrCurrentRow;
                        // The first subitem's Tag holds this line's clsMedicneDetail list, taken
                        // by intRowIndex. That index is valid because objItems and
                        // m_objMedDeductList were built in step.
                        lisViewItem.SubItems[0].Tag = this.m_objMedDeductList[intRowIndex].m_objMedDetailList;

                        m_tolpriceLs = m_tolpriceLs + System.Convert.ToDouble(dtrCurrentRow["price_mny"].ToString().Trim());
                        m_tolpriceSj = m_tolpriceSj + System.Convert.ToDouble(dtrCurrentRow["tolprice_mny"].ToString().Trim());
                        m_objViewer.m_lsvMedicineDetail.Items.Add(lisViewItem);
                        // Pre-checking from scanned IDs happens only for tone 2 when the hjalriria
                        // setting is enmHjalriria.hd.
                        if (m_objViewer.statusWindows.statusTone == 2 && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.hd)
                        {
                            // The scan key is the recipe ID, a hyphen, and rowno_vchr2 plus one.
                            // For example, recipe "R10" with rowno_vchr2 "2" is looked up as
                            // "R10-3".
                            string outpatrecipeid_chr = dtrCurrentRow["outpatrecipeid_chr"].ToString().Trim();
                            string rowno_vchr2 = dtrCurrentRow["rowno_vchr2"].ToString().Trim();
                            int i = 0;
                            // TryParse leaves i at 0 for a blank or non-numeric rowno_vchr2, so
                            // such rows are matched with suffix "-1".
                            int.TryParse(rowno_vchr2, out i);
                            i++;
                            rowno_vchr2 = i.ToString();
                            // The null check on m_alScanIDArr means that when no scan list has
                            // been set, no item is pre-checked.
                            if (m_objViewer.m_alScanIDArr != null && m_objViewer.m_alScanIDArr.Contains(outpatrecipeid_chr + "-" + rowno_vchr2))
                            {
                                lisViewItem.Checked = true;
                            }
                        }

                        //根据处方单号不同，修改处方明细底色
                        if (dtrCurrentRow["ROWNO_CHR"].ToString().Trim() != "0")
                        {
                            // This uses the same ROWNO_CHR color rules as mode "0": the item at
                            // intRowIndex is the one just added, "1" to "5" have fixed colors, and
                            // other non-"0" values share the default.
                            Color myYellow, Mygray, Myblue, Mypink, MypinkGreen;
                            switch (dtrCurrentRow["ROWNO_CHR"].ToString().Trim())
                            {
                                case "0":
                                    break;
                                case "1":

                                    myYellow = Color.FromArgb(250, 255, 200);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = myYellow;
                                    break;
                                case "2":

                                    Mygray = Color.FromArgb(230, 255, 255);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = Mygray;
                                    break;
                                case "3":

                                    Myblue = Color.FromArgb(184, 228, 255);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = Myblue;
                                    break;
                                case "4":

                                    Mypink = Color.FromArgb(255, 255, 113);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = Mypink;
                                    break;
                                case "5":

                                    MypinkGreen = Color.FromArgb(255, 169, 113);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = MypinkGreen;
                                    break;
                                default:

                                    Color MypinkGreen1 = Color.FromArgb(255, 169, 80);
                                    m_objViewer.m_lsvMedicineDetail.Items[intRowIndex].BackColor = MypinkGreen1;
                                    break;
                            }
                        }
                    }
                    // The category totals are recomputed from the merged rows. Within a merged
                    // group, only the first row's tolprice_mny is counted.
                    double dblSUMZHONGCAOYAO = 0;
                    double dblSUMZHONGCHENGYAO = 0;
                    double dblSUMCAILIAO = 0;
                    double dblSumCWesternMedical = 0;
                    //实时显示费用
                    if (objItems.Rows.Count > 0)
                    {
                        int intCout1 = objItems.Rows.Count;
                        for (int j1 = 0; j1 < intCout1; j1++)
                        {
                            DataRow m_Row = objItems.Rows[j1];
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("中草", 0) == 0)
                            {
                                dblSUMZHONGCAOYAO = dblSUMZHONGCAOYAO + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                            {
                                dblSUMZHONGCHENGYAO = dblSUMZHONGCHENGYAO + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
                            {
                                dblSUMCAILIAO = dblSUMCAILIAO + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                            if (m_Row["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0)
                            {
                                dblSumCWesternMedical = dblSumCWesternMedical + System.Convert.ToDouble(m_Row["tolprice_mny"].ToString().Trim());
                            }
                        }
                        m_objViewer.ChinaMoney.Text = dblSUMZHONGCAOYAO.ToString().Trim();
                        m_objViewer.ChAndEN.Text = dblSUMZHONGCHENGYAO.ToString().Trim();
                        m_objViewer.CheckMoney.Text = dblSUMCAILIAO.ToString().Trim();
                        m_objViewer.WestMoney.Text = dblSumCWesternMedical.ToString().Trim();
                        // As in mode "0", the total adds the three drug categories and leaves
                        // materials out. It is stored both in groupBox4.Tag and in the money
                        // label.
                        m_totalfee = m_totalfee + dblSumCWesternMedical + dblSUMZHONGCHENGYAO + dblSUMZHONGCAOYAO;
                        m_objViewer.groupBox4.Tag = m_totalfee;
                        m_objViewer.m_lblMedMny.Text = m_totalfee.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Resets the window for a new selection: it empties the recipe and medicine lists, zeroes
        /// the counters and money boxes, and blanks the patient type. Button states depend on
        /// m_intYX and the current tab. A tab index with no case leaves every button as it was.
        /// </summary>
        public void ClearDe()
        {            //清空窗口
            m_objViewer.m_lsvOpRecDetail.Items.Clear();
            m_objViewer.m_lsvMedicineDetail.Items.Clear();
         
            m_objViewer.m_lblCount.Text = "0";
            m_objViewer.m_lblMedMny.Text = "0";
            m_objViewer.m_lblRecipeMny.Text = "0";
            // With m_intYX at 0 only tabs 0, 1 and 2 have cases. With any other value, tab 3 also
            // has a case, which disables every button.
            if (this.m_objViewer.m_intYX == 0)
            {
                switch (this.m_objViewer.tab.SelectedIndex)
                {
                    case 0:
                        // btnDosage is only ever enabled here, when statusTone is 1 or 3. In other
                        // tones it keeps whatever state it had before the call.
                        if (this.m_objViewer.statusWindows.statusTone == 1 || this.m_objViewer.statusWindows.statusTone == 3)
                        {
                            this.m_objViewer.btnDosage.Enabled = true;
                        }
                        this.m_objViewer.btnSendMed.Enabled = true;
                        this.m_objViewer.btnPrint.Enabled =false;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled =false;
                        this.m_objViewer.m_btnTreat.Enabled =false;
                        this.m_objViewer.m_btnPrint.Enabled = false;
                        break;
                    case 1:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled = false;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = true;
                        this.m_objViewer.m_btnTreat.Enabled = true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    case 2:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled =false;
                        this.m_objViewer.btnPrint.Enabled = false;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = false;
                        this.m_objViewer.m_btnTreat.Enabled = false;
                        this.m_objViewer.m_btnPrint.Enabled = false;
                        break;
                }
            }
            else
            {
                // With m_intYX not 0, tab 0 allows printing but not sending or dosage. Tab 1
                // becomes the tab where btnSendMed, and btnDosage for tones 1 and 3, are enabled.
                switch (this.m_objViewer.tab.SelectedIndex)
                {
                    case 0:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled = false;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled =true;
                        this.m_objViewer.m_btnTreat.Enabled =true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    case 1:
                        // As on tab 0 in the other branch, btnDosage is enabled for tones 1 and 3
                        // only and is otherwise left unchanged.
                        if (this.m_objViewer.statusWindows.statusTone == 1 || this.m_objViewer.statusWindows.statusTone == 3)
                        {
                            this.m_objViewer.btnDosage.Enabled = true;
                        }
                        this.m_objViewer.btnSendMed.Enabled = true;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = true;
                        this.m_objViewer.m_btnTreat.Enabled = true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    case 2:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled =false;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = true;
                        this.m_objViewer.m_btnTreat.Enabled = true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    // Tab 3 is the only case here that also disables btnPrintqe. Every other case
                    // in both branches enables it.
                    case 3:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled =false;
                        this.m_objViewer.btnPrint.Enabled = false;
                        this.m_objViewer.btnPrintqe.Enabled = false;
                        this.m_objViewer.m_btnTiepen.Enabled = false;
                        this.m_objViewer.m_btnTreat.Enabled = false;
                        this.m_objViewer.m_btnPrint.Enabled = false;
                        break;
                }
            }
            //患者类型
            m_objViewer.PatientType.Text = "";
            // The four category boxes are reset to "0" so they agree with the emptied medicine
            // list until m_mthSelRecipe fills them again.
            m_objViewer.WestMoney.Text = "0";
            m_objViewer.ChinaMoney.Text = "0";
            m_objViewer.CheckMoney.Text = "0";
            m_objViewer.ChAndEN.Text = "0";
        }
    }
}
