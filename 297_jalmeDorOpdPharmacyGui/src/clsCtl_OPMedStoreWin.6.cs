/*
 * Fills the outpatient pharmacy window's medicine-detail list for one selected recipe, and resets
 * the panel when no recipe remains. m_mthSelRecipe first takes a recipe object from the viewer's
 * lists. Then, based on m_strSecondLevelMode, it either shows the detail rows exactly as
 * m_objDomain returns them, or merges rows that share recipe, row number and medicine, keeping
 * every merged source row in m_objMedDeductList. Both paths build one ListViewItem per row, with
 * columns that depend on the chosen medicine-type radio button, tint rows by ROWNO_CHR and split
 * line totals by the prefix of TYPENAME_VCHR into the money labels. State is shared with the rest
 * of the partial class through objItems, m_objSeleRow, m_objMedDeductList, m_htInvoiceCateId and
 * the viewer's controls. ClearDe empties those same lists and labels and sets button availability
 * from m_intYX, the selected tab and statusTone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using jalmeDor;
using Webrt.Gui;
using jalmeDor.WaitWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.MsgQueue;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.BarcodeHelper;
using jalmeDor.Opd.ValueObject;
using Users = jalmeDor.Base.Global.Info.clsGlobalValueTool;
namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 门诊药房发药窗口的Controller
    /// </summary>
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        #region 函数区

        #region 取得处方列表数据和药品项
        /// <summary>
        /// Loads and shows the medicine rows for the current recipe. m_objSeleRow must already hold
        /// the selected row, because its m_strSID_INT is the key passed to the domain call in both
        /// modes. The recipe object picked below only supplies the doctor name, recipe ID and
        /// recipe money.
        /// </summary>
        public void m_mthSelRecipe()
        {
            // These two sums of price_mny and tolprice_mny are accumulated once per displayed row
            // in both modes.
            double dblRecieMny = 0;
            double dblToLmny = 0;
            Int64 lngRes = 0;
            // objItems is cleared first, so a mode other than "0" or "1" leaves it null instead of
            // holding the previous recipe's rows.
            objItems = null;
            // objTmpRecipe starts as an empty object and is replaced by the selected list item's
            // Tag when one is found.
            clsOutpatientRecipe_VO objTmpRecipe = new clsOutpatientRecipe_VO();
            // With statusTone 3, the recipe comes from whichever tab is selected, and an empty
            // selection on that tab returns before anything on screen changes. Any other tab index
            // leaves objTmpRecipe as the freshly created empty object.
            if (m_objViewer.statusWindows.statusTone == 3)
            {
                switch (m_objViewer.tab.SelectedIndex)
                {
                    case 0://未领用
                        if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count <= 0) return;
                        // Each item in these lists must carry a clsOutpatientRecipe_VO in its Tag,
                        // otherwise the cast throws InvalidCastException.
                        objTmpRecipe = (clsOutpatientRecipe_VO)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                        break;
                    case 1://已发药
                        if (m_objViewer.listViewok.SelectedItems.Count <= 0) return;
                        objTmpRecipe = (clsOutpatientRecipe_VO)m_objViewer.listViewok.SelectedItems[0].Tag;
                        break;
                    case 2://已退药
                        if (m_objViewer.lisvBreak.SelectedItems.Count <= 0) return;
                        objTmpRecipe = (clsOutpatientRecipe_VO)m_objViewer.lisvBreak.SelectedItems[0].Tag;
                        break;
                }
                // Only this branch resets barbarismWinID and barbarismStorageID; the other path
                // leaves whatever values they held before.
                barbarismWinID = "";
                barbarismStorageID = "";

            }
            else
            {
                // Outside statusTone 3, the first item of m_lsvOpRecDetail is used, so that list
                // must hold at least one item or the indexer throws.
                objTmpRecipe = (clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.Items[0].Tag;
            }
            // The doctor's last name and recipe ID go into class fields, so they outlive this call
            // and always reflect the last recipe loaded.
            p_strDoterman = objTmpRecipe.m_objDiagDr.strLastName;
            p_strpatRecipeID = objTmpRecipe.m_strOutpatRecipeID;

            // The type code follows the radio buttons in order: rdbWest gives "0001", rdbChina
            // gives "0002", and any other state gives "0005". This code decides which columns each
            // row receives further down, in both modes.
            string strMedType = "";
            if (m_objViewer.rdbWest.Checked == true)
                strMedType = "0001";
            else if (m_objViewer.rdbChina.Checked == true)
            {
                strMedType = "0002";
            }
            else
            {
                strMedType = "0005";
            }
            // Mode "0" shows the rows as the domain returns them, while mode "1" below merges
            // duplicate rows before showing them.
            if (m_objViewer.m_strSecondLevelMode == "0")
            {////处方发药
                int intSid = 0;
                // A non-numeric m_strSID_INT leaves intSid at 0 instead of throwing.
                int.TryParse(m_objSeleRow.m_strSID_INT, out intSid);
                // The domain call fills objItems and returns a status code; the window's trimmed
                // storage ID and its statusTone are passed along with the SID.
                lngRes = m_objDomain.m_lngGetOPRecipeListByWinAndOpRecAndType(intSid, m_objViewer.statusWindows.strStorageID.Trim(), out objItems, m_objViewer.statusWindows.statusTone);
                // The list and money labels are reset before the result is checked, so an empty
                // load still clears the previous recipe's figures. m_lblCount and m_lblRecipeMny
                // are filled straight away from the returned rows and the recipe object.
                this.m_objViewer.m_lsvMedicineDetail.Items.Clear();
                this.m_objViewer.WestMoney.Text = "0";
                this.m_objViewer.ChinaMoney.Text = "0";
                this.m_objViewer.ChAndEN.Text = "0";
                this.m_objViewer.CheckMoney.Text = "0";
                this.m_objViewer.m_lblCount.Text = objItems.Rows.Count.ToString();
                this.m_objViewer.m_lblMedMny.Text = "0";
                this.m_objViewer.m_lblRecipeMny.Text = objTmpRecipe.stroutpatrecipeMoney.ToString();
                double dblMedQunaity = 0;
                // Rows are shown only when lngRes is positive and at least one row came back;
                // otherwise the list stays empty and every money label stays at 0.
                if (lngRes > 0 && objItems.Rows.Count > 0)
                {
                    int strSum = objItems.Rows.Count;
                    {
                        for (int i = 0; i < strSum; i++)
                        {
                            DataRow dr = objItems.Rows[i];

                            // Columns are appended in a fixed order for each type code, so the
                            // number and meaning of sub-items differ between "0005" and the other
                            // codes, and the list's column headers must follow that order. For
                            // "0005" a row gets name, spec, qty_dec, unit, producer, price, total
                            // and usage detail, eight columns in all.
                            ListViewItem lspInvoice = new ListViewItem(dr["itemname_vchr"].ToString().Trim());
                            lspInvoice.SubItems.Add(dr["ITEMSPEC_VCHR"].ToString().Trim());
                            // For "0002", a TYPENAME_VCHR starting with 中成 shows DOSAGEQTY. Any
                            // other type shows MIN_QTY_DEC1, falling back to MIN_QTY_DEC when
                            // MIN_QTY_DEC1 is empty.
                            if (strMedType == "0002")
                            {
                                if (dr["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                                {
                                    lspInvoice.SubItems.Add(dr["DOSAGEQTY"].ToString().Trim());
                                }
                                else
                                {
                                    if (dr["MIN_QTY_DEC1"].ToString().Trim() != "")
                                    {
                                        lspInvoice.SubItems.Add(dr["MIN_QTY_DEC1"].ToString().Trim());
                                    }
                                    else
                                    {
                                        lspInvoice.SubItems.Add(dr["MIN_QTY_DEC"].ToString().Trim());
                                    }
                                }
                            }
                            else if (strMedType == "0005")
                            {
                                lspInvoice.SubItems.Add(dr["qty_dec"].ToString().Trim());
                            }
                            else
                            {
                                lspInvoice.SubItems.Add(dr["DOSAGEQTY"].ToString().Trim());
                            }
                            // For "0005", price and total go in this position. The other codes put
                            // usage and frequency here and add price and total later.
                            if (strMedType == "0005")
                            {
                                lspInvoice.SubItems.Add(dr["unitid_chr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["productorid_chr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["PRICE_MNY"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["TOLPRICE_MNY"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["itemusagedetail_vchr"].ToString().Trim());
                            }
                            else
                            {
                                lspInvoice.SubItems.Add(dr["DOSAGEUNIT_CHR"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["productorid_chr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["USAGENAME_VCHR"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["FREQNAME_CHR"].ToString().Trim());
                            }
                            // The next column is DAYS_INT, except for "0002" rows whose type does
                            // not start with 中成, which show TIMES_INT instead. "0005" rows get no
                            // column here.
                            if (strMedType == "0002")
                            {
                                if (dr["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                                {
                                    lspInvoice.SubItems.Add(dr["DAYS_INT"].ToString().Trim());
                                }
                                else
                                {
                                    lspInvoice.SubItems.Add(dr["TIMES_INT"].ToString().Trim());
                                }

                            }
                            else if (strMedType != "0005")
                            {
                                lspInvoice.SubItems.Add(dr["DAYS_INT"].ToString().Trim());
                            }

                            // Rows with any code other than "0005" end with quantity, unit, price,
                            // total, item code and a 是 marker when ispatientmed_int is "1".
                            if (strMedType != "0005")
                            {
                                lspInvoice.SubItems.Add(dr["qty_dec"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["unitid_chr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["price_mny"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["tolprice_mny"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["itemcode_vchr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["ispatientmed_int"].ToString().Trim() == "1" ? "是" : "");
                            }


                            // Rows whose ispatientmed_int is "1" are tinted PaleTurquoise; a
                            // non-"0" ROWNO_CHR below overwrites this colour.
                            if (dr["ispatientmed_int"].ToString().Trim() == "1")
                            {
                                lspInvoice.BackColor = Color.PaleTurquoise;
                            }
                            else
                            {
                                lspInvoice.BackColor = SystemColors.Window;
                            }


                            lspInvoice.Tag = dr;

                            dblRecieMny = dblRecieMny + System.Convert.ToDouble(dr["price_mny"].ToString().Trim());
                            dblToLmny = dblToLmny + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());

                            this.m_objViewer.m_lsvMedicineDetail.Items.Add(lspInvoice);
                            // Items[i] is the item just added only because the list was cleared
                            // before the loop and exactly one item is added per row. ROWNO_CHR
                            // values "1" to "5" each map to a fixed colour, and any other non-"0"
                            // value uses the last one; for example, "7" gives RGB 255,169,80.
                            if (dr["ROWNO_CHR"].ToString().Trim() != "0")
                            {
                                switch (dr["ROWNO_CHR"].ToString().Trim())
                                {
                                    case ("0"):
                                        break;
                                    case ("1"):
                                        Color _color1 = Color.FromArgb(250, 255, 200);
                                        m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color1;
                                        break;
                                    case ("2"):
                                        Color _color2 = Color.FromArgb(230, 255, 255);
                                        m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color2;
                                        break;
                                    case ("3"):
                                        Color _color3 = Color.FromArgb(184, 228, 255);
                                        m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color3;
                                        break;
                                    case ("4"):
                                        Color _color4 = Color.FromArgb(255, 255, 113);
                                        m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color4;
                                        break;
                                    case ("5"):
                                        Color _color5 = Color.FromArgb(255, 169, 113);
                                        m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color5;
                                        break;
                                    default:
                                        Color _color6 = Color.FromArgb(255, 169, 80);
                                        m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color6;
                                        break;
                                }
                            }
                        }
                    }
                    // A second pass splits tolprice_mny by TYPENAME_VCHR prefix: 中草 into
                    // ChinaMoney, 中成 into ChAndEN, 材料 into CheckMoney and 西药 into WestMoney. Rows
                    // with any other prefix are counted in none of the four sums.
                    double dblMedSub = 0, dblMedOther = 0, dblCheck = 0, dblChAndEN = 0;
                    if (objItems.Rows.Count > 0)
                    {
                        for (int i = 0, j = objItems.Rows.Count; i < j; i++)
                        {
                            DataRow dr = objItems.Rows[i];
                            if (dr["TYPENAME_VCHR"].ToString().IndexOf("中草", 0) == 0)
                            {
                                dblMedSub = dblMedSub + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                            }
                            // The four tests are separate ifs, but a string cannot start with two
                            // different prefixes of the same length, so each row adds to at most
                            // one sum.
                            if (dr["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                            {
                                dblChAndEN = dblChAndEN + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                            }
                            if (dr["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
                            {
                                dblCheck = dblCheck + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                            }
                            if (dr["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0)
                            {
                                dblMedOther = dblMedOther + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                            }
                        }
                        this.m_objViewer.ChinaMoney.Text = dblMedSub.ToString().Trim();
                        this.m_objViewer.ChAndEN.Text = dblChAndEN.ToString().Trim();
                        this.m_objViewer.CheckMoney.Text = dblCheck.ToString().Trim();
                        this.m_objViewer.WestMoney.Text = dblMedOther.ToString().Trim();
                        // The medicine total leaves out the 材料 sum. For example, 西药 12.5, 中成 7.5
                        // and 材料 3 give WestMoney 12.5, ChAndEN 7.5, CheckMoney 3 and a total of
                        // 20.
                        dblMedQunaity += dblMedOther + dblChAndEN + dblMedSub;
                        // The total is stored as a double in groupBox4.Tag and is also shown as
                        // text in m_lblMedMny.
                        this.m_objViewer.groupBox4.Tag = dblMedQunaity;
                        this.m_objViewer.m_lblMedMny.Text = dblMedQunaity.ToString();
                    }
                }
            }
            else
            {///配药树发药。
                // Mode "1" parses the SID with Convert.ToInt32, which throws on a non-numeric
                // m_strSID_INT, unlike the TryParse used in mode "0".
                if (m_objViewer.m_strSecondLevelMode == "1")
                {
                    // Detail rows come from m_lngGetRecipeDetailByid for the SID and the window's
                    // trimmed storage ID; statusTone is not passed here.
                    lngRes = m_objDomain.m_lngGetRecipeDetailByid(Convert.ToInt32(m_objSeleRow.m_strSID_INT), this.m_objViewer.statusWindows.strStorageID.Trim(), out objItems);
                    //按药品归并后, 小计显示的金额有误. 每条记录是独立显示的.
                    //--直接在这边做个归并.
                    DataTable dtTemp = objItems.Clone();
                    // dtTemp receives one row per distinct key, and m_objMedDeductList receives
                    // one clsRecipeMedcineDetail per dtTemp row, in the same order. That parallel
                    // order lets index j here, and index i further down, address both collections
                    // at once.
                    bool IsSearch = false;
                    // m_objMedDeductList is cleared so it holds only this recipe's groups; entries
                    // left from an earlier call would throw off the index match with dtTemp.
                    m_objMedDeductList.Clear();
                    dtTemp = null;
                    dtTemp = objItems.Clone();
                    IsSearch = false;
                    DataRow drNew = null;
                    // For each source row, a linear search over dtTemp looks for a row with equal
                    // trimmed outpatrecipeid_chr, rowno_vchr2 and medicineid_chr, so the work
                    // grows with the square of the row count.
                    for (int i = 0; i < objItems.Rows.Count; i++)
                    {
                        IsSearch = false;
                        for (int j = 0; j < dtTemp.Rows.Count; j++)
                        {
                            if (dtTemp.Rows[j]["outpatrecipeid_chr"].ToString().Trim() == objItems.Rows[i]["outpatrecipeid_chr"].ToString().Trim() && dtTemp.Rows[j]["rowno_vchr2"].ToString().Trim() == objItems.Rows[i]["rowno_vchr2"].ToString().Trim() && dtTemp.Rows[j]["medicineid_chr"].ToString().Trim() == objItems.Rows[i]["medicineid_chr"].ToString().Trim())
                            {
                                // On a match, no new display row is made; instead, the source
                                // row's batch details are appended to the group found at index j.
                                IsSearch = true;
                                // Each clsMedicneDetail captures one source row's name, charge
                                // type, lot, amounts, pack quantity, rack, insurance ID and notes.
                                // The numeric columns must parse, or Convert throws.
                                clsMedicneDetail objMedP = new clsMedicneDetail();
                                objMedP.m_strMedName = objItems.Rows[i]["itemname_vchr"].ToString().Trim();
                                objMedP.ChargeType = Convert.ToInt16(objItems.Rows[i]["chargetype_int"].ToString().Trim());
                                objMedP.IPAmount = Convert.ToDecimal(objItems.Rows[i]["ipamount_dec"].ToString().Trim());
                                objMedP.LotNo = objItems.Rows[i]["lotno_vchr"].ToString().Trim();
                                objMedP.OPAmount = Convert.ToDecimal(objItems.Rows[i]["opamount_dec"].ToString().Trim());
                                objMedP.PackQty = Convert.ToDecimal(objItems.Rows[i]["packqty_dec"].ToString().Trim());
                                objMedP.strStoragerackcode_vchr = objItems.Rows[i]["storagerackcode_vchr"].ToString().Trim();
                                objMedP.strStoragerackname_vchr = objItems.Rows[i]["storagerackname_vchr"].ToString().Trim();
                                objMedP.strInsuranceid_vchr = objItems.Rows[i]["insuranceid_vchr"].ToString().Trim();
                                objMedP.strItemID = objItems.Rows[i]["itemid_chr"].ToString().Trim();
                                objMedP.strPharmacyNote_vchr = objItems.Rows[i]["pharmacynote_vchr"].ToString().Trim();
                                objMedP.strRemark_vchr = objItems.Rows[i]["remark_vchr"].ToString().Trim();
                                //体外备药,备药误差
                                objMedP.m_dblMidAmount_dec = Convert.ToDouble(objItems.Rows[i]["MIDAMOUNT_DEC"].ToString().Trim());
                                objMedP.m_dblINHJALRIRIAUSETIMES_DEC = Convert.ToDouble(objItems.Rows[i]["INHJALRIRIAUSETIMES_DEC"].ToString().Trim());
                                // The break stops at the first match, which is also the only one,
                                // because dtTemp never holds two rows with the same key.
                                m_objMedDeductList[j].m_objMedDetailList.Add(objMedP);

                                break;
                            }
                        }
                        // The first row with a new key is copied whole into dtTemp, so the
                        // quantity and money shown are that row's values, and later matching rows
                        // only add detail entries. For example, recipe R1, row 1, medicine M with
                        // lots A and B gives one display row built from lot A and a group whose
                        // list holds both A and B.
                        if (!IsSearch)
                        {
                            drNew = dtTemp.NewRow();
                            drNew.ItemArray = objItems.Rows[i].ItemArray;
                            dtTemp.Rows.Add(drNew);
                            clsRecipeMedcineDetail objMed = new clsRecipeMedcineDetail();
                            objMed.RecipeID = objItems.Rows[i]["outpatrecipeid_chr"].ToString().Trim();
                            objMed.MedicineID = objItems.Rows[i]["medicineid_chr"].ToString().Trim();
                            objMed.strRowNO2 = objItems.Rows[i]["rowno_vchr2"].ToString().Trim();
                            // Each new group starts with its own detail list containing the
                            // current row, so every group has at least one detail.
                            objMed.m_objMedDetailList = new List<clsMedicneDetail>();

                            clsMedicneDetail objMedN = new clsMedicneDetail();
                            objMedN.m_strMedName = objItems.Rows[i]["itemname_vchr"].ToString().Trim();
                            objMedN.ChargeType = Convert.ToInt16(objItems.Rows[i]["chargetype_int"].ToString().Trim());
                            objMedN.IPAmount = Convert.ToDecimal(objItems.Rows[i]["ipamount_dec"].ToString().Trim());
                            objMedN.LotNo = objItems.Rows[i]["lotno_vchr"].ToString().Trim();
                            objMedN.OPAmount = Convert.ToDecimal(objItems.Rows[i]["opamount_dec"].ToString().Trim());
                            objMedN.PackQty = Convert.ToDecimal(objItems.Rows[i]["packqty_dec"].ToString().Trim());
                            objMedN.strStoragerackcode_vchr = objItems.Rows[i]["storagerackcode_vchr"].ToString().Trim();
                            objMedN.strStoragerackname_vchr = objItems.Rows[i]["storagerackname_vchr"].ToString().Trim();
                            objMedN.strInsuranceid_vchr = objItems.Rows[i]["insuranceid_vchr"].ToString().Trim();
                            objMedN.strItemID = objItems.Rows[i]["itemid_chr"].ToString().Trim();
                            objMedN.strPharmacyNote_vchr = objItems.Rows[i]["pharmacynote_vchr"].ToString().Trim();
                            objMedN.strRemark_vchr = objItems.Rows[i]["remark_vchr"].ToString().Trim();
                            //体外备药,备药误差
                            objMedN.m_dblMidAmount_dec = Convert.ToDouble(objItems.Rows[i]["MIDAMOUNT_DEC"].ToString().Trim());
                            objMedN.m_dblINHJALRIRIAUSETIMES_DEC = Convert.ToDouble(objItems.Rows[i]["INHJALRIRIAUSETIMES_DEC"].ToString().Trim());
                            objMed.m_objMedDetailList.Add(objMedN);
                            m_objMedDeductList.Add(objMed);
                        }

                    }
                    // From here on, objItems holds the merged table, so any code reading objItems
                    // afterwards sees one row per key.
                    objItems = dtTemp;
                    this.m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    this.m_objViewer.WestMoney.Text = "0";
                    this.m_objViewer.ChinaMoney.Text = "0";
                    this.m_objViewer.ChAndEN.Text = "0";
                    this.m_objViewer.CheckMoney.Text = "0";
                    // dbMoneytlong is the mode "1" counterpart of dblMedQunaity and starts at 0 on
                    // each call.
                    double dbMoneytlong = 0;
                    this.m_objViewer.m_lblCount.Text = objItems.Rows.Count.ToString();
                    this.m_objViewer.m_lblMedMny.Text = "0";
                    this.m_objViewer.m_lblRecipeMny.Text = objTmpRecipe.stroutpatrecipeMoney.ToString();
                    if (lngRes > 0 && objItems.Rows.Count > 0)
                    {
                        int strSum = objItems.Rows.Count;
                        {
                            for (int i = 0; i < strSum; i++)
                            {
                                // Rows are read from the merged table, so i indexes dtTemp,
                                // m_objMedDeductList and the list items alike.
                                DataRow dr = objItems.Rows[i];

                                ListViewItem lspInvoice = new ListViewItem(dr["itemname_vchr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["ITEMSPEC_VCHR"].ToString().Trim());
                                // For "0002", the amount column here depends on whether
                                // itemopinvtype_chr is a key in m_htInvoiceCateId, not on the
                                // TYPENAME_VCHR prefix used in mode "0". A listed type shows
                                // MIN_QTY_DEC1 (or MIN_QTY_DEC when that is empty); other types
                                // show DOSAGEQTY.
                                if (strMedType == "0002")
                                {
                                    //根据配置的发票项目来计算
                                    if (m_htInvoiceCateId.Contains(dr["itemopinvtype_chr"].ToString()))
                                    {
                                        if (dr["MIN_QTY_DEC1"].ToString().Trim() != "")
                                        {
                                            lspInvoice.SubItems.Add(dr["MIN_QTY_DEC1"].ToString().Trim());
                                        }
                                        else
                                        {
                                            lspInvoice.SubItems.Add(dr["MIN_QTY_DEC"].ToString().Trim());
                                        }
                                    }
                                    else
                                    {
                                        lspInvoice.SubItems.Add(dr["DOSAGEQTY"].ToString().Trim());
                                    }

                                }
                                else
                                {
                                    lspInvoice.SubItems.Add(dr["DOSAGEQTY"].ToString().Trim());
                                }
                                // Unlike mode "0", every type code gets the quantity, unit, price,
                                // total, item code and marker columns below, so a "0005" row
                                // carries price and total twice.
                                if (strMedType == "0005")
                                {
                                    lspInvoice.SubItems.Add(dr["UNITID_CHR"].ToString().Trim());
                                    lspInvoice.SubItems.Add(dr["productorid_chr"].ToString().Trim());
                                    lspInvoice.SubItems.Add(dr["PRICE_MNY"].ToString().Trim());
                                    lspInvoice.SubItems.Add(dr["TOLPRICE_MNY"].ToString().Trim());
                                    lspInvoice.SubItems.Add(dr["itemusagedetail_vchr"].ToString().Trim());
                                }
                                else
                                {
                                    lspInvoice.SubItems.Add(dr["DOSAGEUNIT_CHR"].ToString().Trim());
                                    lspInvoice.SubItems.Add(dr["productorid_chr"].ToString().Trim());
                                    lspInvoice.SubItems.Add(dr["USAGENAME_VCHR"].ToString().Trim());
                                    lspInvoice.SubItems.Add(dr["FREQNAME_CHR"].ToString().Trim());
                                }
                                // For "0002", listed invoice types show TIMES_INT and the rest
                                // show DAYS_INT; every other code shows DAYS_INT.
                                if (strMedType == "0002")
                                {
                                    if (m_htInvoiceCateId.Contains(dr["itemopinvtype_chr"].ToString()))
                                    {
                                        lspInvoice.SubItems.Add(dr["TIMES_INT"].ToString().Trim());
                                    }
                                    else
                                    {
                                        lspInvoice.SubItems.Add(dr["DAYS_INT"].ToString().Trim());
                                    }

                                }
                                else
                                {
                                    lspInvoice.SubItems.Add(dr["DAYS_INT"].ToString().Trim());
                                }
                                lspInvoice.SubItems.Add(dr["qty_dec"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["unitid_chr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["price_mny"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["tolprice_mny"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["itemcode_vchr"].ToString().Trim());
                                lspInvoice.SubItems.Add(dr["ispatientmed_int"].ToString().Trim() == "1" ? "是" : "");
                                // Mode "1" adds the rack name, then printname_vchr for "0002" or
                                // insuranceid_vchr otherwise, and the lot number only for "0001"
                                // and "0002".
                                lspInvoice.SubItems.Add(dr["storagerackname_vchr"].ToString().Trim());
                                if (strMedType == "0002")
                                    lspInvoice.SubItems.Add(dr["printname_vchr"].ToString().Trim());
                                else
                                    lspInvoice.SubItems.Add(dr["insuranceid_vchr"].ToString().Trim());

                                if (strMedType == "0001" || strMedType == "0002")
                                    lspInvoice.SubItems.Add(dr["lotno_vchr"].ToString().Trim());

                                if (dr["ispatientmed_int"].ToString().Trim() == "1")
                                {
                                    lspInvoice.BackColor = Color.PaleTurquoise;
                                }
                                else
                                {
                                    lspInvoice.BackColor = SystemColors.Window;
                                }


                                lspInvoice.Tag = dr;
                                // SubItems[0].Tag holds the detail list of the group at the same
                                // index, which works only because dtTemp and m_objMedDeductList
                                // were filled in step.
                                lspInvoice.SubItems[0].Tag = m_objMedDeductList[i].m_objMedDetailList;

                                dblRecieMny = dblRecieMny + System.Convert.ToDouble(dr["price_mny"].ToString().Trim());
                                dblToLmny = dblToLmny + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());

                                this.m_objViewer.m_lsvMedicineDetail.Items.Add(lspInvoice);
                                //体外备药,为已病区发药窗口增加备药成功后默认勾上的功能
                                if (m_objViewer.statusWindows.statusTone == 2 && Users.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.hjalriria2)
                                {
                                    // The scan key is the recipe ID, a hyphen, and rowno_vchr2
                                    // plus one; for example, rowno_vchr2 "0" for recipe R1 gives
                                    // "R1-1". A non-numeric row number parses as 0 and also yields
                                    // 1. If m_alScanIDArr contains the key, the item is checked.
                                    string strRecipeShare = "";
                                    string strRecipeRowNo = "";
                                    int gintRowNo = 0;
                                    strRecipeShare = dr["outpatrecipeid_chr"].ToString().Trim();
                                    strRecipeRowNo = dr["rowno_vchr2"].ToString().Trim();
                                    int.TryParse(strRecipeRowNo, out gintRowNo);
                                    gintRowNo++;
                                    strRecipeRowNo = gintRowNo.ToString();
                                    if (m_objViewer.m_alScanIDArr != null && m_objViewer.m_alScanIDArr.Contains(strRecipeShare + "-" + strRecipeRowNo))
                                    {
                                        lspInvoice.Checked = true;
                                    }
                                }
                                // Same colour mapping as in mode "0": "1" to "5" get fixed
                                // colours, any other non-"0" value gets the last one, and this
                                // overwrites the tint set above.
                                if (dr["ROWNO_CHR"].ToString().Trim() != "0")
                                {
                                    switch (dr["ROWNO_CHR"].ToString().Trim())
                                    {
                                        case ("0"):
                                            break;
                                        case ("1"):
                                            Color _color1 = Color.FromArgb(250, 255, 200);
                                            m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color1;
                                            break;
                                        case ("2"):
                                            Color _color2 = Color.FromArgb(230, 255, 255);
                                            m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color2;
                                            break;
                                        case ("3"):
                                            Color _color3 = Color.FromArgb(184, 228, 255);
                                            m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color3;
                                            break;
                                        case ("4"):
                                            Color _color4 = Color.FromArgb(255, 255, 113);
                                            m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color4;
                                            break;
                                        case ("5"):
                                            Color _color5 = Color.FromArgb(255, 169, 113);
                                            m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color5;
                                            break;
                                        default:
                                            Color _color6 = Color.FromArgb(255, 169, 80);
                                            m_objViewer.m_lsvMedicineDetail.Items[i].BackColor = _color6;
                                            break;
                                    }
                                }
                            }
                        }
                        // Same prefix split as in mode "0", but applied to the merged rows, so
                        // each group adds only its first source row's tolprice_mny.
                        double dblMedSub = 0, dblMedOther = 0, dblCheck = 0, dblChAndEN = 0;
                        if (objItems.Rows.Count > 0)
                        {
                            for (int i = 0, j = objItems.Rows.Count; i < j; i++)
                            {
                                DataRow dr = objItems.Rows[i];
                                if (dr["TYPENAME_VCHR"].ToString().IndexOf("中草", 0) == 0)
                                {
                                    dblMedSub = dblMedSub + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                                }
                                if (dr["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                                {
                                    dblChAndEN = dblChAndEN + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                                }
                                if (dr["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
                                {
                                    dblCheck = dblCheck + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                                }
                                if (dr["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0)
                                {
                                    dblMedOther = dblMedOther + System.Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                                }
                            }
                            this.m_objViewer.ChinaMoney.Text = dblMedSub.ToString().Trim();
                            this.m_objViewer.ChAndEN.Text = dblChAndEN.ToString().Trim();
                            this.m_objViewer.CheckMoney.Text = dblCheck.ToString().Trim();
                            this.m_objViewer.WestMoney.Text = dblMedOther.ToString().Trim();

                            // Because dbMoneytlong starts at 0, the += holds only this recipe's
                            // 西药, 中成 and 中草 sums, with 材料 left out.
                            dbMoneytlong += dblMedOther + dblChAndEN + dblMedSub;
                            this.m_objViewer.groupBox4.Tag = dbMoneytlong;

                            this.m_objViewer.m_lblMedMny.Text = dbMoneytlong.ToString();

                        }
                    }

                }
            }

        }
        #endregion

        #region 选择最后一个病人时，清除面板


        /// <summary>
        /// Empties both detail lists and the count and money labels, then sets the buttons
        /// according to m_intYX and the selected tab. With m_intYX equal to 0, only tabs 0 to 2 are
        /// handled; with other values, tabs 0 to 3. Any other tab index leaves every button as it
        /// was.
        /// </summary>
        public void ClearDe()
        {

            m_objViewer.m_lsvOpRecDetail.Items.Clear();
            m_objViewer.m_lsvMedicineDetail.Items.Clear();
            m_objViewer.m_lblCount.Text = "0";
            m_objViewer.m_lblMedMny.Text = "0";
            m_objViewer.m_lblRecipeMny.Text = "0";
            if (m_objViewer.m_intYX == 0)
            {
                switch (this.m_objViewer.tab.SelectedIndex)
                {
                    case 0:
                        // btnDosage is enabled only for statusTone 1 or 3, and the pause and call
                        // buttons only for statusTone 2; in other cases they keep their earlier
                        // state.
                        if (this.m_objViewer.statusWindows.statusTone == 1 || this.m_objViewer.statusWindows.statusTone == 3)
                        {
                            this.m_objViewer.btnDosage.Enabled = true;
                        }
                        // Tab 0 with m_intYX 0 enables sending and btnOther, and disables
                        // btnPrint, m_btnTiepen, m_btnTreat and m_btnPrint, while btnPrintqe stays
                        // enabled.
                        this.m_objViewer.btnSendMed.Enabled = true;
                        this.m_objViewer.btnOther.Enabled = true;
                        this.m_objViewer.btnPrint.Enabled = false;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = false;
                        if (this.m_objViewer.statusWindows.statusTone == 2)
                        {
                            this.m_objViewer.m_btnPause.Enabled = true;
                            this.m_objViewer.m_btnCall.Enabled = true;
                        }
                        this.m_objViewer.m_btnTreat.Enabled = false;
                        this.m_objViewer.m_btnPrint.Enabled = false;
                        break;
                    // Tab 1 disables sending and dosage and enables every other button it sets.
                    case 1:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled = false;
                        this.m_objViewer.btnOther.Enabled = true;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = true;
                        this.m_objViewer.m_btnTreat.Enabled = true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    // Tab 2 leaves btnPrintqe as the only enabled button among those it sets.
                    case 2:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled = false;
                        this.m_objViewer.btnOther.Enabled = false;
                        this.m_objViewer.btnPrint.Enabled = false;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = false;
                        this.m_objViewer.m_btnCall.Enabled = false;
                        this.m_objViewer.m_btnTreat.Enabled = false;
                        this.m_objViewer.m_btnPrint.Enabled = false;
                        break;
                }
            }
            else
            {
                // With m_intYX not 0, tab 0 disables sending, dosage and btnOther and enables the
                // print buttons. Tab 1 enables sending like tab 0 of the other branch, but also
                // printing, tiepen and treat.
                switch (this.m_objViewer.tab.SelectedIndex)
                {
                    case 0:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled = false;
                        this.m_objViewer.btnOther.Enabled = false;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = true;
                        this.m_objViewer.m_btnTreat.Enabled = true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    case 1:
                        if (this.m_objViewer.statusWindows.statusTone == 1 || this.m_objViewer.statusWindows.statusTone == 3)
                        {
                            this.m_objViewer.btnDosage.Enabled = true;
                        }
                        this.m_objViewer.btnSendMed.Enabled = true;
                        this.m_objViewer.btnOther.Enabled = true;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = true;
                        if (this.m_objViewer.statusWindows.statusTone == 2)
                        {
                            this.m_objViewer.m_btnPause.Enabled = true;
                            this.m_objViewer.m_btnCall.Enabled = true;
                        }
                        this.m_objViewer.m_btnTreat.Enabled = true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    // Tab 2 here matches tab 0 of this branch, except that btnOther is enabled.
                    case 2:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled = false;
                        this.m_objViewer.btnOther.Enabled = true;
                        this.m_objViewer.btnPrint.Enabled = true;
                        this.m_objViewer.btnPrintqe.Enabled = true;
                        this.m_objViewer.m_btnTiepen.Enabled = true;
                        this.m_objViewer.m_btnTreat.Enabled = true;
                        this.m_objViewer.m_btnPrint.Enabled = true;
                        break;
                    // Tab 3 disables every button it sets; m_btnPause is not touched and keeps its
                    // state.
                    case 3:
                        this.m_objViewer.btnSendMed.Enabled = false;
                        this.m_objViewer.btnDosage.Enabled = false;
                        this.m_objViewer.btnOther.Enabled = false;
                        this.m_objViewer.btnPrint.Enabled = false;
                        this.m_objViewer.btnPrintqe.Enabled = false;
                        this.m_objViewer.m_btnTiepen.Enabled = false;
                        this.m_objViewer.m_btnCall.Enabled = false;
                        this.m_objViewer.m_btnTreat.Enabled = false;
                        this.m_objViewer.m_btnPrint.Enabled = false;
                        break;
                }
            }
            // The patient type label and the category money labels are reset after the buttons,
            // whichever branch ran.
            m_objViewer.PatientType.Text = "";
            m_objViewer.WestMoney.Text = "0";
            m_objViewer.ChinaMoney.Text = "0";
            m_objViewer.CheckMoney.Text = "0";
            m_objViewer.ChAndEN.Text = "0";
        }
        #endregion
        #endregion
    }




}
