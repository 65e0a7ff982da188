/*
 * Builds charge bills for insurance settlements and shows them in a print preview, using Sybase
 * DataWindow DataStores. The general bill reads the settled rows for a charge number and merges
 * rows that share an item code into one printed line with summed quantity and amount. It then
 * fills the header text objects and, for platform "011", insurance payment figures parsed from a
 * stored JSON message. The outpatient registration bill prints a single line from a stored
 * registration message, parsed by a dynamically loaded assembly. The ZH bill fills its own layout
 * from a dynamically loaded object, and the JY bill hands printing over to another loaded
 * assembly.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json.Linq;
using Sybase.DataWindow;
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    /// <summary>
    /// Holds no state except the data-access field, so its print methods can be called in any order
    /// and any number of times.
    /// </summary>
    class clsPrintChargeBill
    {

        /// <summary>
        /// Data-access object created once per instance and shared by m_mthPrintChargeBill and
        /// m_mthPrintChargeBill_Mz for their database lookups.
        /// </summary>
        clsDcl_InviocePrint objPrePay = new clsDcl_InviocePrint();
        /// <summary>
        /// 打印医保业务单据
        /// </summary>
        /// <param name="p_strPlatformType"></param>
        /// <param name="objBihVO"></param>
        /// <param name="p_dtbChargeDetail"></param>
        /// <param name="p_intType"></param>
        public void m_mthPrintChargeBill(string p_strPlatformType, clsBihPatient_VO objBihVO, DataTable p_dtbChargeDetail, int p_intType,string strbillno,string mOperDate,string CurrChargeNo)//p_intType;1 结算单,2退费单)
        {
            // A fresh DataStore per call, so rows and header text from an earlier print never
            // carry over.
            DataStore dts_InvoicePrint = new DataStore();
            // LibraryList is set before DataWindowObject so the object name resolves against that
            // library.
            dts_InvoicePrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.charge", "d_bih_chargebill");
            dts_InvoicePrint.DataWindowObject = "d_bih_chargebill";


            // The insurance figures start empty, so they print blank when no bill number is given
            // or the platform is not "011".
            DataTable dtbYBResult = null;
            string akb066 = string.Empty;
            string akb067 = string.Empty;
            string akb068 = string.Empty;
            string aae240 = string.Empty;
            string strRegisterId = string.Empty;
            DataTable dtreturn = new DataTable();
            string strpaytype = string.Empty;

                // Indexes of rows already merged into an earlier row with the same item code; the
                // outer loop skips these.
                ArrayList arlDelId = new ArrayList();
                DataTable dtbpaytype = new DataTable();
                // The return code is not checked; only the rows returned are used to build the pay
                // type text.
                objPrePay.m_lngGetChargToPayType(CurrChargeNo, out dtbpaytype);
                string[] sary = new string[dtbpaytype.Rows.Count];
                for (int k = 0; k < dtbpaytype.Rows.Count; k++)
                {
                    // Substring(2) drops the first two characters of each pay type value; a value
                    // shorter than two characters throws ArgumentOutOfRangeException.
                    sary[k] = dtbpaytype.Rows[k]["paytype_vchr"].ToString().Substring(2);
                }
                if (sary.Length != 0)
                {
                    // For example, two rows give "A、B". With no rows strpaytype stays empty, and
                    // t_paytype is later left as the layout defines it.
                    strpaytype = string.Join("、", sary);//将数组元素之间使用、分隔
                }
                // The default register id comes from the patient object; for platform "011" it is
                // replaced below by the one stored with the insurance result.
                strRegisterId = objBihVO.RegisterID;
                // A return below 1 or an empty table stops before anything is built or shown. The
                // || short-circuit means Rows is read only after a successful call.
                if (objPrePay.m_lngGetChargeResultForYBZF(CurrChargeNo, out dtreturn) < 1 || dtreturn.Rows.Count == 0)
                {
                    MessageBox.Show("未获取到结算信息");
                    return;
                }

                for (int i = 0; i < dtreturn.Rows.Count; i++)
                {
                    bool flag = false;
                    for (int k = 0; k < arlDelId.Count; k++)
                    {
                        // Compares the int row index with the decimal value of the stored index;
                        // the stored values are the ints added inside the inner loop.
                        if (i == Convert.ToDecimal(arlDelId[k].ToString()))
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        string strItemCode = dtreturn.Rows[i]["itemcode_vchr"].ToString();
                        string dec_Price = dtreturn.Rows[i]["unitprice_dec"].ToString();
                        decimal dec_Amount = clsCommon.ConvertObjToDecimal(dtreturn.Rows[i]["amount_dec"].ToString());
                        // Each row's amount is rounded to two places on its own before any
                        // summing; for example, price 3.333 × quantity 3 = 9.999, which becomes
                        // 10.00.
                        decimal dec_Sammount = clsCommon.Round(clsCommon.ConvertObjToDecimal(dec_Price) * dec_Amount, 2);
                        // Later rows with the same code are folded into this row: quantities add,
                        // each row's rounded amount adds, and their indexes go into arlDelId. For
                        // example, price 2 × 3 plus a later price 2.5 × -1 gives quantity 2 and
                        // amount 6 - 2.5 = 3.5.
                        for (int j = i + 1; j < dtreturn.Rows.Count; j++)
                        {
                            if (dtreturn.Rows[j]["itemcode_vchr"].ToString() == strItemCode)
                            {
                                decimal dec_Count = 0;
                                dec_Count = clsCommon.ConvertObjToDecimal(dtreturn.Rows[j]["amount_dec"].ToString());
                                dec_Amount = dec_Amount + dec_Count;
                                dec_Sammount = dec_Sammount + clsCommon.Round(clsCommon.ConvertObjToDecimal(dtreturn.Rows[j]["unitprice_dec"].ToString()) * dec_Count, 2);
                                arlDelId.Add(j);
                            }
                        }
                        // A merged quantity of zero, such as a charge fully offset by a negative
                        // row of the same item, prints no line.
                        if (dec_Amount != 0)
                        {
                            // InsertRow(0) appends a new row after the last one.
                            int intRowNo = dts_InvoicePrint.InsertRow(0);
                            dts_InvoicePrint.SetItemString(intRowNo, "colxmdm", strItemCode);
                            dts_InvoicePrint.SetItemString(intRowNo, "colkdbq", "");
                            dts_InvoicePrint.SetItemString(intRowNo, "colrq", "");
                            dts_InvoicePrint.SetItemString(intRowNo, "colxmmc", dtreturn.Rows[i]["chargeitemname_chr"].ToString());
                            // The unit price printed is the first occurrence's price rounded to
                            // two places, even when merged rows had other prices.
                            dts_InvoicePrint.SetItemDecimal(intRowNo, "coldj", clsCommon.Round(clsCommon.ConvertObjToDecimal(dec_Price), 2));
                            // Type 1 prints quantity and amount as summed and type 2 negates them.
                            // Any other value leaves colsl and colje unset.
                            if (p_intType == 1)
                            {
                                dts_InvoicePrint.SetItemDecimal(intRowNo, "colsl", dec_Amount);
                            }
                            else if (p_intType == 2)
                            {
                                dts_InvoicePrint.SetItemDecimal(intRowNo, "colsl", -dec_Amount);
                            }
                            if (p_intType == 1)
                            {
                                dts_InvoicePrint.SetItemDecimal(intRowNo, "colje", dec_Sammount);
                            }
                            else if (p_intType == 2)
                            {
                                dts_InvoicePrint.SetItemDecimal(intRowNo, "colje", -dec_Sammount);
                            }
                            dts_InvoicePrint.SetItemString(intRowNo, "collr", "");
                            dts_InvoicePrint.SetItemString(intRowNo, "colgg", dtreturn.Rows[i]["spec_vchr"].ToString());
                            dts_InvoicePrint.SetItemString(intRowNo, "coldw", dtreturn.Rows[i]["unit_vchr"].ToString());
                            dts_InvoicePrint.SetItemString(intRowNo, "colfpfl", dtreturn.Rows[i]["groupname_chr"].ToString());
                        }

                    }
                }

                // The insurance lookup runs only when a bill number is given. Without one, the
                // insurance fields stay blank and the register id stays as taken from the patient.
                if (!string.IsNullOrEmpty(strbillno))
                {
                    // A failure or an empty result aborts the whole print, even though the item
                    // rows were already built.
                    if (objPrePay.m_lngGetBihChargeResultForYB(strbillno, objBihVO.PatientID, mOperDate, out dtbYBResult) < 1 ||
                    dtbYBResult.Rows.Count == 0)
                    {
                        MessageBox.Show("获取医保结算信息失败");
                        return;
                    }

                    // Only platform "011" parses the stored message. Other platforms still print,
                    // with blank insurance figures.
                    if (dtbYBResult != null && dtbYBResult.Rows.Count > 0 && p_strPlatformType == "011")
                    {
                        // serialcontent must hold JSON with a transBody object. A missing key
                        // yields null, and the ToString call on it throws.
                        JObject jobject = JObject.Parse(dtbYBResult.Rows[0]["serialcontent"].ToString().Trim());
                        akb068 = jobject["transBody"]["akb068"].ToString();
                        akb066 = jobject["transBody"]["akb066"].ToString();
                        akb067 = jobject["transBody"]["akb067"].ToString();
                        aae240 = jobject["transBody"]["aae240"].ToString();
                        // For a refund, each positive figure gets a "-" prefix as text; for
                        // example, "12.50" becomes "-12.50". Zero or negative values are left as
                        // they are, a non-numeric value makes decimal.Parse throw, and aae240 is
                        // never negated.
                        if (p_intType == 2)
                        {
                            if (decimal.Parse(akb068) > 0)
                            {
                                akb068 = "-" + akb068;
                            }
                            if (decimal.Parse(akb066) > 0)
                            {
                                akb066 = "-" + akb066;
                            }
                            if (decimal.Parse(akb067) > 0)
                            {
                                akb067 = "-" + akb067;
                            }
                        }
                        // The register id printed is the trimmed one stored with the insurance
                        // result.
                        strRegisterId = dtbYBResult.Rows[0]["registerid_chr"].ToString().Trim();
                    }
                }


                // Header text objects are set by Modify expressions, with each value wrapped in
                // single quotes.
                dts_InvoicePrint.Modify("t_hjalririaname.text= '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                if (p_intType == 1)
                {
                    // Type 1 gives the settlement title and type 2 the refund title; any other
                    // value keeps the title defined in the layout.
                    dts_InvoicePrint.Modify("t_title.text= '费用结算单'");
                }
                else if (p_intType == 2)
                {
                    dts_InvoicePrint.Modify("t_title.text= '退费单'");
                }
                dts_InvoicePrint.Modify("t_ksmc.text = '" + objBihVO.m_strCurrentDeptName + "'");
                dts_InvoicePrint.Modify("t_zyh.text = '" + objBihVO.Zyh + "'");
                dts_InvoicePrint.Modify("t_xm.text = '" + objBihVO.Name + "'");
                dts_InvoicePrint.Modify("t_fylb.text='" + objBihVO.Fee + "'");
                dts_InvoicePrint.Modify("t_yb_registerid.text='" + strRegisterId + "'");
                dts_InvoicePrint.Modify("t_printer.text='" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "'");
                dts_InvoicePrint.Modify("t_inscardno.text='" + objBihVO.m_strMedicCode + "'");
                dts_InvoicePrint.Modify("t_idcardno.text='" + objBihVO.IdCard + "'");
                // t_inspay shows akb068, t_selfaccount akb066 and t_selfpay akb067, all as read
                // from transBody above.
                dts_InvoicePrint.Modify("t_inspay.text='" + akb068 + "'");
                dts_InvoicePrint.Modify("t_selfaccount.text='" + akb066 + "'");
                dts_InvoicePrint.Modify("t_selfpay.text='" + akb067 + "'");
                dts_InvoicePrint.Modify("t_account_balance.text='" + aae240 + "'");
                if (!string.IsNullOrEmpty(strpaytype))
                {
                    // Set only when at least one pay type row was found.
                    dts_InvoicePrint.ModifyExt("t_paytype.text='" + strpaytype + "'");
                }
            // Groups are recalculated after all rows are inserted and before the preview, so group
            // breaks and totals reflect the merged rows.
            dts_InvoicePrint.CalculateGroups();
            // The dialog is modal, so the method returns only after the preview is closed.
            frmPrintDialog frmPreView = new frmPrintDialog(dts_InvoicePrint);
            frmPreView.ShowDialog();
        }
        /// <summary>
        /// 获取医保数据详细信息
        /// </summary>
        /// <param name="p_dtbChargeDetail"></param>
        /// <param name="itemid"></param>
        /// <param name="spec"></param>
        /// <param name="unit"></param>
        /// <param name="type"></param>
        public void m_mthGetInfo(DataTable p_dtbChargeDetail, string itemid, out string spec, out string unit, out string type)
        {
            // All three outputs stay empty when no row matches. The loop does not break, so the
            // last matching row wins. The item code is trimmed before comparison, and spec is
            // trimmed but unit and type are not.
            spec = string.Empty;
            unit = string.Empty;
            type = string.Empty;
            for (int i = 0; i < p_dtbChargeDetail.Rows.Count; i++)
            {
                if (itemid == p_dtbChargeDetail.Rows[i]["itemcode_vchr"].ToString().Trim())
                {
                    spec = p_dtbChargeDetail.Rows[i]["spec_vchr"].ToString().Trim();
                    unit = p_dtbChargeDetail.Rows[i]["unit_vchr"].ToString();
                    type = p_dtbChargeDetail.Rows[i]["ipinvoname"].ToString();
                }
            }
        }

        /// <summary>
        /// 打印门诊挂号结算单
        /// </summary>
        /// <param name="objBihVO"></param>
        /// <param name="strbillno"></param>
        /// <param name="mOperDate"></param>
        public long m_mthPrintChargeBill_Mz(clsBihPatient_VO objBihVO, string strbillno, string mOperDate)
        {
            // Uses the same library and layout as the general bill.
            DataStore dts_InvoicePrint = new DataStore();
            dts_InvoicePrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.charge", "d_bih_chargebill");
            dts_InvoicePrint.DataWindowObject = "d_bih_chargebill";
            DataTable dtbYBResult = null;
            string strRegisterId = string.Empty;
            // Only the return code is checked. An empty table is allowed, which leaves
            // strRegisterId empty for the registration lookup below.
            if (objPrePay.m_lngGetBihChargeResultForYB(strbillno, objBihVO.PatientID, mOperDate, out dtbYBResult) < 1)
            {
                MessageBox.Show("获取信息失败");
                return -1;
            }
            if (dtbYBResult != null && dtbYBResult.Rows.Count > 0)
            {
                strRegisterId = dtbYBResult.Rows[0]["registerid_chr"].ToString();
            }
            DataTable dtbDate = new DataTable();
            // "011MZcharge" is passed with the register id to fetch the registration record. The
            // return code is ignored, and only the row count decides what happens next.
            objPrePay.m_lngGetMzInfo(strRegisterId, "011MZcharge", out dtbDate);
            string akb066 = string.Empty;
            string akb067 = string.Empty;
            string akb068 = string.Empty;
            string aae240 = string.Empty;
            int intZfztbz = 0;
            if (dtbDate.Rows.Count > 0)
            {
                // A detailliststatus of "1" gives the settlement title and flag 1; any other value
                // gives the refund title and flag 2, which negates the figures below.
                if (dtbDate.Rows[0]["detailliststatus"].ToString() == "1")
                {
                    dts_InvoicePrint.Modify("t_title.text= '门诊挂号结算单'");
                    intZfztbz = 1;
                }
                else
                {
                    dts_InvoicePrint.Modify("t_title.text= '门诊挂号退费单'");
                    intZfztbz = 2;
                }
            }
            else
            {
                MessageBox.Show("获取门诊挂号信息失败");
                return -1;
            }

            //获取交易明细json
            dynamic objJsonToClass = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll").CreateInstance("jalmeDor.Ins.RENLERA.Gui.Controller.clsCtl_JsonToClass_MZcharg");
            // The converter variable is replaced by the parsed object, whose transBody is read
            // below.
            objJsonToClass = objJsonToClass.JsonToObject(dtbDate.Rows[0]["serialcontent"].ToString().Trim());
            // A registration fee of zero or less shows a message and returns -1 with no preview.
            if (objJsonToClass.transBody.akc264 <= 0.0)
            {
                MessageBox.Show("门诊挂号费为零，不需要打印门诊挂号结算单");
                return -1;
            }
            akb066 = objJsonToClass.transBody.akb068.ToString();
            akb067 = objJsonToClass.transBody.akb066.ToString();
            akb068 = objJsonToClass.transBody.akb067.ToString();
            aae240 = objJsonToClass.transBody.aae240.ToString();
            // On a refund, each positive figure gets a "-" prefix, as in the general bill; the
            // balance is never negated.
            if (intZfztbz == 2)
            {
                if (decimal.Parse(akb066) > 0)
                {
                    akb066 = "-" + akb066;
                }
                if (decimal.Parse(akb067) > 0)
                {
                    akb067 = "-" + akb067;
                }
                if (decimal.Parse(akb068) > 0)
                {
                    akb068 = "-" + akb068;
                }
            }

            dts_InvoicePrint.Modify("t_hjalririaname.text= '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            dts_InvoicePrint.Modify("t_ksmc.text = '" + objBihVO.m_strCurrentDeptName + "'");
            dts_InvoicePrint.Modify("t_zyh.text = '" + objBihVO.Zyh + "'");
            dts_InvoicePrint.Modify("t_xm.text = '" + objBihVO.Name + "'");
            dts_InvoicePrint.Modify("t_fylb.text='" + objBihVO.Fee + "'");
            dts_InvoicePrint.Modify("t_yb_registerid.text='" + strRegisterId + "'");
            dts_InvoicePrint.Modify("t_printer.text='" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "'");
            dts_InvoicePrint.Modify("t_inscardno.text='" + objBihVO.m_strMedicCode + "'");
            dts_InvoicePrint.Modify("t_idcardno.text='" + objBihVO.IdCard + "'");
            // The local names here follow the assignments above: t_inspay shows transBody.akb068,
            // t_selfaccount akb066 and t_selfpay akb067, the same mapping the general bill uses.
            dts_InvoicePrint.Modify("t_inspay.text='" + akb066 + "'");
            dts_InvoicePrint.Modify("t_selfaccount.text='" + akb067 + "'");
            dts_InvoicePrint.Modify("t_selfpay.text='" + akb068 + "'");
            dts_InvoicePrint.Modify("t_account_balance.text='" + aae240 + "'");
            // The registration bill always has exactly one printed line.
            int intRowNo = dts_InvoicePrint.InsertRow(0);
            dts_InvoicePrint.SetItemString(intRowNo, "colxmdm", dtbDate.Rows[0]["insuranceid_chr"].ToString().Trim());
            dts_InvoicePrint.SetItemString(intRowNo, "colxmmc", dtbDate.Rows[0]["insurancename_chr"].ToString().Trim());
            // The price comes from the first outputlist entry and the quantity is the number of
            // entries. For example, price "10" with 2 entries gives quantity 2 and amount 20.00,
            // or -2 and -20.00 for a refund. An empty outputlist throws here.
            string strPrice = objJsonToClass.transBody.outputlist[0].aae019.ToString();
            dts_InvoicePrint.SetItemDecimal(intRowNo, "coldj", clsCommon.ConvertObjToDecimal(strPrice));
            decimal dec_Count = clsCommon.ConvertObjToDecimal(objJsonToClass.transBody.outputlist.Count);
            decimal dec_Sammount = clsCommon.Round(clsCommon.ConvertObjToDecimal(strPrice) * dec_Count, 2);
            if (intZfztbz == 1)
            {
                dts_InvoicePrint.SetItemDecimal(intRowNo, "colsl", dec_Count);
            }
            else if (intZfztbz == 2)
            {
                dts_InvoicePrint.SetItemDecimal(intRowNo, "colsl", -dec_Count);
            }
            if (intZfztbz == 1)
            {
                dts_InvoicePrint.SetItemDecimal(intRowNo, "colje", dec_Sammount);
            }
            else if (intZfztbz == 2)
            {
                dts_InvoicePrint.SetItemDecimal(intRowNo, "colje", -dec_Sammount);
            }
            // The fee category is fixed for this line rather than read from data.
            dts_InvoicePrint.SetItemString(intRowNo, "colfpfl", "诊查费");
            dts_InvoicePrint.CalculateGroups();
            frmPrintDialog frmPreView = new frmPrintDialog(dts_InvoicePrint);
            frmPreView.ShowDialog();
            // Returns 1 after the preview closes; every earlier exit returns -1.
            return 1;
        }

        /// <summary>
        /// 打印掌合医保业务单据
        /// </summary>
        /// <param name="p_strPlatformType"></param>
        /// <param name="objBihVO"></param>
        /// <param name="p_dtbChargeDetail"></param>
        /// <param name="p_intType"></param>
        public void m_mthPrintChargeBill_ZH(string p_strPlatformType, clsBihPatient_VO objBihVO, DataTable p_dtbChargeDetail, int p_intType, string strbillno, string mOperDate, string CurrChargeNo)//p_intType;1 结算单,2退费单)
        {
            DataStore dts_InvoicePrint = new DataStore();
            dts_InvoicePrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.charge", "d_bih_chargebill");
            // The library is resolved by the name "d_bih_chargebill", but the object used is
            // "d_bih_yb_chargebill", which must therefore be found in that same library list.
            dts_InvoicePrint.DataWindowObject = "d_bih_yb_chargebill";
            DataTable dtbChargeDetailInfo = new DataTable();
            // Loads the assembly from the startup folder and calls m_lngYBChargeInfo by run-time
            // binding with the patient's m_strJYDJH. The result is used as a DataTable whose first
            // row drives the whole bill.
            dynamic deviceObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GALLAREL.Gui.dll").CreateInstance("jalmeDor.Ins.GALLAREL.Gui.clsInsZHYBPublic");
            dtbChargeDetailInfo = deviceObject.m_lngYBChargeInfo(objBihVO.m_strJYDJH);

            // An empty result shows a message and prints nothing.
            if (dtbChargeDetailInfo.Rows.Count <= 0)
            {
                MessageBox.Show("没有查询到病人的医保结算信息");
                return;
            }

            // Each header text object takes one column of the first row. Some, such as name and
            // sex, get a fixed label text in front of the value.
            dts_InvoicePrint.ModifyExt("t_yyname.text = '" + dtbChargeDetailInfo.Rows[0]["akb021"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_yylevel.text = '" + dtbChargeDetailInfo.Rows[0]["bkc110"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_jydjh.text = '" + dtbChargeDetailInfo.Rows[0]["aaz218"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bkc119.text = '" + dtbChargeDetailInfo.Rows[0]["bkc119"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_payorno.text = '" + dtbChargeDetailInfo.Rows[0]["bka989"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_aac003.text = '姓名 " + dtbChargeDetailInfo.Rows[0]["aac003"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka004.text = '" + dtbChargeDetailInfo.Rows[0]["bka004"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_aac004.text = '性别" + dtbChargeDetailInfo.Rows[0]["aac004"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_aac001.text = '" + dtbChargeDetailInfo.Rows[0]["aac001"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka100.text = '" + dtbChargeDetailInfo.Rows[0]["bka100"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka006.text = '" + dtbChargeDetailInfo.Rows[0]["bka006"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_aka130.text = '" + dtbChargeDetailInfo.Rows[0]["aka130"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka045.text = '" + dtbChargeDetailInfo.Rows[0]["bka045"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka020.text = '" + dtbChargeDetailInfo.Rows[0]["bka020"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka025.text = '" + dtbChargeDetailInfo.Rows[0]["bka025"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka017.text = '" + dtbChargeDetailInfo.Rows[0]["bka017"].ToString() + "'");

            DataTable dtbFundList = new DataTable();
            // The fundList column holds a nested DataTable. The cast throws if the column holds
            // anything else.
            dtbFundList = (DataTable)dtbChargeDetailInfo.Rows[0]["fundList"];
            if (dtbFundList.Rows.Count > 0)
            {
                for (int i = 0; i < dtbFundList.Rows.Count; i++)
                {
                    // One printed row per fund row: m_fee1 to m_fee6 take bka801_1 to bka801_6,
                    // and m_totalfee takes bka801_7.
                    int rowIndex = dts_InvoicePrint.InsertRow(0);
                    dts_InvoicePrint.SetItemString(rowIndex, "m_item", dtbFundList.Rows[i]["bka800"].ToString());
                    dts_InvoicePrint.SetItemString(rowIndex, "m_fee1", dtbFundList.Rows[i]["bka801_1"].ToString());
                    dts_InvoicePrint.SetItemString(rowIndex, "m_fee2", dtbFundList.Rows[i]["bka801_2"].ToString());
                    dts_InvoicePrint.SetItemString(rowIndex, "m_fee3", dtbFundList.Rows[i]["bka801_3"].ToString());
                    dts_InvoicePrint.SetItemString(rowIndex, "m_fee4", dtbFundList.Rows[i]["bka801_4"].ToString());
                    dts_InvoicePrint.SetItemString(rowIndex, "m_fee5", dtbFundList.Rows[i]["bka801_5"].ToString());
                    dts_InvoicePrint.SetItemString(rowIndex, "m_fee6", dtbFundList.Rows[i]["bka801_6"].ToString());
                    dts_InvoicePrint.SetItemString(rowIndex, "m_totalfee", dtbFundList.Rows[i]["bka801_7"].ToString());
                }
            }
            dts_InvoicePrint.ModifyExt("t_bka032.text = '" + dtbChargeDetailInfo.Rows[0]["bka032"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_bka030.text = '" + dtbChargeDetailInfo.Rows[0]["bka030"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_printoper.text = '" + dtbChargeDetailInfo.Rows[0]["aae011"].ToString() + "'");
            dts_InvoicePrint.ModifyExt("t_PrintDate.text = '" + dtbChargeDetailInfo.Rows[0]["bka890"].ToString() + "'");
            string totalfee = dtbChargeDetailInfo.Rows[0]["bka979"].ToString();
            string yb_fee = dtbChargeDetailInfo.Rows[0]["bka811"].ToString();
            string pay_fee = dtbChargeDetailInfo.Rows[0]["bka812"].ToString();
            // The parts are joined with no separator after each figure, e.g. "总费用 100医保支付金额
            // 60个人支付金额 40".
            string desfee = "总费用 " + totalfee + "医保支付金额 " + yb_fee + "个人支付金额 " + pay_fee;
            dts_InvoicePrint.ModifyExt("t_totalfee.text = '" + desfee + "'");

            string bka814 = dtbChargeDetailInfo.Rows[0]["bka814"].ToString();
            string bka815 = dtbChargeDetailInfo.Rows[0]["bka815"].ToString();
            string bka816 = dtbChargeDetailInfo.Rows[0]["bka816"].ToString();
            desfee = string.Empty;
            // Reuses desfee for a second summary line, built in the same way from three more
            // columns.
            desfee = "基本医保统筹已支付: " + bka814 + "补充保险自付累计: " + bka815 + "补充保险已支付: " + bka816;
            dts_InvoicePrint.ModifyExt("t_ybfee.text = '" + desfee + "'");
            // The preview is modal, so the method returns when it closes.
            frmPrintDialog frmPreView = new frmPrintDialog(dts_InvoicePrint);
            frmPreView.ShowDialog();
        }
        /// <summary>
        /// Prints only when a bill number is given; otherwise it returns silently. Printing is
        /// handed to a dynamically loaded assembly with the bill number and the patient's register
        /// id, and the remaining parameters are not read.
        /// </summary>
        public void m_mthPrintChargeBill_JY(string p_strPlatformType, clsBihPatient_VO objBihVO, DataTable p_dtbChargeDetail,string strbillno, string mOperDate, string CurrChargeNo)
        {
            if (!string.IsNullOrEmpty(strbillno))
            {
                dynamic deviceObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.JYYB_KH.Gui.dll").CreateInstance("jalmeDor.Ins.JYYB_KH.Gui.clsInsJYYBPublic");
                deviceObject.m_thPrintYbChargeBill(strbillno, objBihVO.RegisterID);
            }
        }
    }
}
