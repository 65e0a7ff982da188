/*
 * Builds the printed daily reckoning report for one cashier, plus a few lookups that pass straight
 * through to a data object. m_mthRptReckoningEmp fetches invoice, invoice-number and payment
 * tables for the employee. It tallies sheet counts and amounts by type and status, and sums
 * payments by pay type. It then writes the results as label text into a Sybase DataWindow.
 * m_strGetPrnInvoNo and m_strGetPrnPreNo turn sorted numbers into compact "first-last" ranges for
 * those labels. The constructor reads the settings both of them depend on: two pay-type id lists
 * used when sorting payments, and the tail length used to compare prescription numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalmeDor;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for the reckoning report form. The report method creates its own
    /// clsDcl_frmRptReckoningEmpUnion on each call. The remaining data methods forward to the
    /// single m_objDomain created in the constructor.
    /// </summary>
    class clsCtl_frmRptReckoningEmp : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance and null until that call.
        /// </summary>
        private frmRptReckoningEmp m_objViewer;
        /// <summary>
        /// Created once in the constructor and shared by the reckoning, reckoning-time,
        /// employee-lookup and remark-update methods.
        /// </summary>
        private clsDcl_ReckoningEmp m_objDomain;

        //医院名称
        private string hospname = "";
        /// <summary>
        /// Reads and writes the same field the constructor fills from global hjalriria info, so a
        /// value set here lasts only for this controller instance.
        /// </summary>
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }

        //门诊就诊号的长度（流水号）
        private int intNumLenght = 0;

        //工资医保使用的支付类型
        private System.Collections.ArrayList arrPaytypeGZYB = null;
        //工资统保使用的支付类型
        private System.Collections.ArrayList arrPaytypeGZGT = null;

        public clsCtl_frmRptReckoningEmp()
        {
            // The hjalriria name and the two wage pay-type lists are read once here, so changes to
            // those settings only reach a newly created controller.
            m_objDomain = new clsDcl_ReckoningEmp();
            //医院名称
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            //门诊就诊号的长度（流水号）
            intNumLenght = 8;
            // Receives the parsed setting. It is copied into intNumLenght only when TryParse
            // succeeds, so a missing or non-numeric value keeps the default of 8.
            int intTmpLenght;
            // The setting is looked up by key "1085" for the current hjalriria id. Any integer
            // that parses is taken as it stands, and m_strGetPrnPreNo later compares that many
            // trailing characters of each number.
            if (int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1085", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTmpLenght))
                intNumLenght = intTmpLenght;
            //获取工资使用的支付方式
            arrPaytypeGZYB = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0038"), ";");
            // Both lists are parameter values split on ";". The payment loop tests paytypeid_chr
            // against them with exact string Contains. The first list is tested before the second,
            // so an id present in both counts toward ybsum.
            arrPaytypeGZGT = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0036"), ";");
        }

        /// <summary>
        /// 设置Gui界面窗体
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // This is a direct cast, so passing a form of any other type throws
            // InvalidCastException here.
            m_objViewer = (frmRptReckoningEmp)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 打印数据
        /// </summary>
        public void m_mthRptReckoningEmp(string EmpID, string EmpName, bool IsRec, string RecTime, Sybase.DataWindow.DataWindowControl dwRep)
        {
            // Any exception raised while building, including one from the data call, ends in a
            // message box. Nothing is rethrown, so a caller cannot tell whether the report was
            // filled.
            try
            {
                DataTable dt_inv, dt_invoice, dt_pay, dt_day;
                string remark;
                // The current time goes in as text in the machine's culture format, next to
                // RecTime. The out tables are used as follows: dt_inv for counts and the
                // invoice-time range, dt_pay for payment totals, and dt_invoice for number ranges.
                long lngRes = new clsDcl_frmRptReckoningEmpUnion().m_lngRptReckoningEmp(EmpID, IsRec, System.DateTime.Now.ToString(), RecTime, out dt_inv, out dt_invoice, out dt_pay, out dt_day, out remark);
                // A result of zero or less leaves the report exactly as it was, with no reset and
                // no message.
                if (lngRes > 0)
                {
                    //打印日结单
                    dwRep.SetRedrawOff();
                    // Redraw was switched off just above and is switched back on at the end and in
                    // the catch. Reset followed by InsertRow(0) leaves one empty row, which
                    // becomes row 1 for the SetItemSqlString calls near the end.
                    dwRep.Reset();
                    dwRep.InsertRow(0);

                    DataView dv = new DataView(dt_inv);
                    if (IsRec)
                    {
                        // RecTime needs at least ten characters here. A shorter value throws,
                        // which lands in the catch and its message box.
                        dwRep.Modify("t_ssrq.text = '" + RecTime.Substring(0, 10) + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_ssrq.text = ''");
                    }
                    // Sorting by invotime lets the first and last rows give the earliest and
                    // latest times, printed as "first～last". An empty table blanks the field.
                    dv.Sort = "invotime asc";
                    if (dv.Count > 0)
                    {
                        //开票时间
                        dwRep.Modify("t_fpsj.text = '" + dv[0]["invotime"].ToString().Trim() + "～" + dv[dv.Count - 1]["invotime"].ToString().Trim() + "'");
                    }
                    else
                    {
                        //开票时间
                        dwRep.Modify("t_fpsj.text = ''");
                    }

                    //张数1
                    int count_kp = 0;
                    //张数2
                    int count_tp = 0;
                    //张数3
                    int count_zf = 0;
                    //张数4
                    int count_cd = 0;

                    //金额1
                    decimal kpSum = 0;
                    //金额2
                    decimal tpSum = 0;
                    //金额3
                    decimal zfSum = 0;
                    //金额4
                    decimal cdSum = 0;
                    //总金额
                    decimal totalSumAll = 0;

                    // Each row goes into at most one bucket, tested in this order: type 1; type 2
                    // with status 2; type 2 with status 0; type 9. Any other pair, such as type 2
                    // with status 1, is not counted at all. Both values are compared as strings.
                    foreach (DataRowView dvr in dv)
                    {
                        if (dvr["type_int"].ToString() == "1")
                        {
                            count_kp++;
                            kpSum += clsPublic.ConvertObjToDecimal(dvr["totalsum_mny"]);
                        }
                        else if (dvr["type_int"].ToString() == "2" && dvr["status_int"].ToString() == "2")
                        {
                            count_tp++;
                            tpSum += clsPublic.ConvertObjToDecimal(dvr["totalsum_mny"]);
                        }
                        else if (dvr["type_int"].ToString() == "2" && dvr["status_int"].ToString() == "0")
                        {
                            count_zf++;
                            // Rows of type 2 with status 0 add their amount to cdSum. That sum is
                            // printed in t_fp_zfhj and also goes into totalSumAll.
                            cdSum += clsPublic.ConvertObjToDecimal(dvr["totalsum_mny"]);
                        }
                        else if (dvr["type_int"].ToString() == "9")
                        {
                            count_cd++;
                            // Type 9 rows add to zfSum. That sum is printed only in t_fp_cdhj and
                            // is not part of totalSumAll.
                            zfSum += clsPublic.ConvertObjToDecimal(dvr["totalsum_mny"]);
                        }
                    }

                    // Example: kpSum 500.00, tpSum 20.00 and cdSum 30.00 give 550.00. zfSum never
                    // enters this total.
                    totalSumAll = kpSum + tpSum + cdSum;

                    //开票打印
                    if (count_kp + count_cd > 0)
                    {
                        // The sheet count adds type 9 rows to type 1 rows, but the amount beside
                        // it is kpSum alone. For instance, 10 type 1 rows and 2 type 9 rows print
                        // "12张".
                        dwRep.Modify("t_fp_kps.text = '" + (count_kp + count_cd).ToString() + "张'");
                        // "###,##0.00" groups thousands and keeps two decimals, so 12345.5 prints
                        // as "12,345.50". Separators follow the current culture, and a negative
                        // value keeps its minus sign.
                        dwRep.Modify("t_fp_kphj.text = '" + kpSum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_kps.text = ''");
                        dwRep.Modify("t_fp_kphj.text = ''");
                    }

                    //调判
                    if (count_tp > 0)
                    {
                        dwRep.Modify("t_fp_tps.text = '" + count_tp.ToString() + "张'");
                        dwRep.Modify("t_fp_tphj.text = '" + tpSum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_tps.text = ''");
                        dwRep.Modify("t_fp_tphj.text = ''");
                    }

                    //作废
                    if (count_zf > 0)
                    {
                        dwRep.Modify("t_fp_zfps.text = '" + count_zf.ToString() + "张'");
                        dwRep.Modify("t_fp_zfhj.text = '" + cdSum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_zfps.text = ''");
                        dwRep.Modify("t_fp_zfhj.text = ''");
                    }

                    //冲调
                    if (count_cd > 0)
                    {
                        dwRep.Modify("t_fp_cdps.text = '" + count_cd.ToString() + "张'");
                        dwRep.Modify("t_fp_cdhj.text = '" + zfSum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_cdps.text = ''");
                        dwRep.Modify("t_fp_cdhj.text = ''");
                    }

                    //有效张数
                    if (count_kp - count_tp - count_zf > 0)
                    {
                        // Valid sheets are the type 1 count minus both type 2 counts, e.g. 10 - 1
                        // - 2 = 7. A result of zero or less leaves the field blank rather than
                        // printing 0 or a negative number.
                        dwRep.Modify("t_yxps.text = '" + System.Convert.ToString(count_kp - count_tp - count_zf) + "张'");
                    }
                    else
                    {
                        dwRep.Modify("t_yxps.text = ''");
                    }

                    //总金额
                    if (totalSumAll != 0)
                    {
                        // The same total is written twice: once as currency text from
                        // clsCommon.DoubleConvertToCurrency, after a conversion to double, and
                        // once as a formatted number.
                        dwRep.Modify("t_hjje_d.text = '" + clsCommon.DoubleConvertToCurrency(System.Convert.ToDouble(totalSumAll)) + "'");
                        dwRep.Modify("t_hjje_x.text = '" + totalSumAll.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_hjje_d.text = ''");
                        dwRep.Modify("t_hjje_x.text = ''");
                    }

                    //缴费流水帐
                    decimal cfsum = 0;
                    decimal thsum = 0;
                    decimal tbcfsum = 0;
                    decimal xjsum = 0;
                    decimal zfbsum = 0;
                    decimal wxsum = 0;
                    decimal yhksum = 0;
                    decimal yhhksum = 0;
                    decimal ybsum = 0;//医保
                    decimal tbsum = 0;//统保
                    decimal qtsum = 0;//其他
                    decimal gfsum = 0;
                    decimal yhsum = 0;//优惠
                    // Each payment row adds paysum to the first bucket whose paytype test matches.
                    // An "&2" row goes to ybsum if its id is in the first list, else to tbsum if
                    // it is in the second, else to qtsum. qtsum also receives every paytype not
                    // listed.
                    for (int j = 0; j < dt_pay.Rows.Count; j++)
                    {
                        if (dt_pay.Rows[j]["paytype"].ToString() == "999")
                        {
                            cfsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "#0")
                        {
                            thsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "#1")
                        {
                            tbcfsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "#2")
                        {
                            xjsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "#3")
                        {
                            zfbsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "#4")
                        {
                            wxsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "#5")
                        {
                            yhksum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "#6")
                        {
                            yhhksum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "&1")
                        {
                            gfsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "&2" && arrPaytypeGZYB.Contains(dt_pay.Rows[j]["paytypeid_chr"].ToString()))
                        {//医保
                            ybsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else if (dt_pay.Rows[j]["paytype"].ToString() == "&2" && arrPaytypeGZGT.Contains(dt_pay.Rows[j]["paytypeid_chr"].ToString()))
                        {//统保
                            tbsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        else
                        {
                            qtsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["paysum"]);
                        }
                        // This runs for every payment row whatever bucket took its paysum, so
                        // yhsum is the discar total over the whole table.
                        yhsum += clsPublic.ConvertObjToDecimal(dt_pay.Rows[j]["discar"]);
                    }

                    // cfsum is printed here as it stands, before it is used below to adjust
                    // tbcfsum.
                    if (cfsum != 0)
                    {
                        dwRep.Modify("t_cyfk_d.text = '" + clsCommon.DoubleConvertToCurrency(System.Convert.ToDouble(cfsum)) + "'");
                        dwRep.Modify("t_cyfk_x.text = '" + cfsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_cyfk_d.text = ''");
                        dwRep.Modify("t_cyfk_x.text = ''");
                    }
                    // tbcfsum is reduced by the net of the "999" and "#0" totals. E.g. tbcfsum
                    // 800.00, cfsum 300.00 and thsum 100.00 give 800 - (300 - 100) = 600.00. This
                    // adjusted value is what enters sum and what t_xj shows.
                    tbcfsum -= (cfsum - thsum);
                    // The grand total uses the adjusted tbcfsum and includes qtsum and yhsum.
                    // cfsum and thsum reach it only through that adjustment.
                    decimal sum = xjsum + zfbsum + wxsum + yhksum + yhhksum + tbcfsum + qtsum + yhsum + ybsum + tbsum + gfsum;
                    // This comes after sum is computed, so wxsum is counted once in the total. It
                    // is then shown merged into t_tb, and no field of its own is set for it.
                    tbsum = tbsum + wxsum;
                    if (sum != 0)
                    {
                        dwRep.Modify("t_yjhj_d.text = '" + clsCommon.DoubleConvertToCurrency(System.Convert.ToDouble(sum)) + "'");
                        dwRep.Modify("t_yjhj_x.text = '" + sum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_yjhj_d.text = ''");
                        dwRep.Modify("t_yjhj_x.text = ''");
                    }
                    if (tbcfsum != 0)
                    {
                        // Field names and variables don't line up one to one: tbcfsum fills t_xj,
                        // xjsum fills t_zp, zfbsum fills t_yhk, yhksum fills t_hkd, yhhksum fills
                        // t_qt and qtsum fills t_qt2.
                        dwRep.Modify("t_xj.text = '" + tbcfsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_xj.text = ''");
                    }
                    if (xjsum != 0)
                    {
                        dwRep.Modify("t_zp.text = '" + xjsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_zp.text = ''");
                    }
                    if (zfbsum != 0)
                    {
                        dwRep.Modify("t_yhk.text = '" + zfbsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_yhk.text = ''");
                    }
                    if (yhksum != 0)
                    {
                        dwRep.Modify("t_hkd.text = '" + yhksum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_hkd.text = ''");
                    }
                    if (yhhksum != 0)
                    {
                        dwRep.Modify("t_qt.text = '" + yhhksum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_qt.text = ''");
                    }
                    if (ybsum != 0)
                    {
                        dwRep.Modify("t_yb.text = '" + ybsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_yb.text = ''");
                    }
                    if (tbsum != 0)
                    {
                        dwRep.Modify("t_tb.text='" + tbsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_tb.text=''");
                    }
                    if (gfsum != 0)
                    {
                        dwRep.Modify("t_gf.text = '" + gfsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_gf.text = ''");
                    }
                    if (yhsum != 0)
                    {
                        dwRep.Modify("t_yh.text = '" + yhsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_yh.text = ''");
                    }
                    if (qtsum != 0)
                    {
                        dwRep.Modify("t_qt2.text = '" + qtsum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_qt2.text = ''");
                    }

                    //发票打印
                    DataView dv1 = new DataView(dt_invoice);
                    // One view serves four filters. Each RowFilter assignment replaces the one
                    // before, and the invono sort applies to every filtered result.
                    dv1.Sort = "invono asc";
                    //作废
                    dv1.RowFilter = "empid = '" + EmpID + "' and flag = 0";
                    string zfDate = m_strGetPrnInvoNo(dv1);
                    if (zfDate != "")
                    {
                        dwRep.Modify("t_fp_zfdh.text = '" + zfDate + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_zfdh.text = ''");
                    }

                    //汇总
                    dv1.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";
                    string date1 = m_strGetPrnInvoNo(dv1);
                    if (date1 != "")
                    {
                        dwRep.Modify("t_fp_kpdh.text = '" + date1 + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_kpdh.text = ''");
                    }

                    //调判
                    dv1.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                    string date2 = m_strGetPrnInvoNo(dv1);
                    if (date2 != "")
                    {
                        dwRep.Modify("t_fp_tpdh.text = '" + date2 + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_tpdh.text = ''");
                    }

                    //冲调
                    dv1.RowFilter = "empid = '" + EmpID + "' and flag = 999";
                    string date3 = m_strGetPrnInvoNo(dv1);
                    if (date3 != "")
                    {
                        dwRep.Modify("t_fp_cddh.text = '" + date3 + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_cddh.text = ''");
                    }

                    string outRemark = "";
                    // The remark is wrapped at width 50 for the label, while col3 below is given
                    // the raw, unwrapped remark.
                    clsPublic.m_mthConvertNewLineStrLbl(remark, 50, ref outRemark);
                    dwRep.Modify("t_bz.text = '" + outRemark + "'");

                    dwRep.Modify("t_jkr.text = '" + EmpName + "'");

                    //存入dw
                    dwRep.SetItemSqlString(1, "col1", EmpID);
                    dwRep.SetItemSqlString(1, "col2", RecTime);
                    dwRep.SetItemSqlString(1, "col3", remark);

                    dwRep.SetRedrawOn();
                    dwRep.Refresh();
                }
            }
            catch (Exception exp)
            {
                // Redraw is restored here as well, because the exception may come after
                // SetRedrawOff and the control would otherwise stop repainting.
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                // Only the exception message is shown, under the caption "失败".
                MessageBox.Show(exp.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //获取发票里的有效发票
        public string m_strGetPrnInvoNo(DataView dv)
        {
            // Compacts a view's invoice numbers into ranges joined by "、" and wrapped at a width
            // of 50. An empty view returns "". Numbers are trimmed and de-duplicated first, then
            // ordered by the value object's own sort. Two numbers are consecutive when the part
            // after their first two characters parses to values one apart. E.g. AB000123,
            // AB000124, AB000125 and AB000200 give "AB000123-AB000125、AB000200". When that part
            // is not a number, their trailing digits are compared instead.
            if (dv.Count == 0)//无数据
            {
                return "";
            }
            else
            {
                // Keyed by the trimmed invono, so a number seen twice keeps the flag of its first
                // row only.
                Hashtable ht = new Hashtable();
                foreach (DataRowView drv in dv)
                {
                    string key = drv["invono"].ToString().Trim();
                    if (!ht.ContainsKey(key))
                    {
                        clsBihReckoningInvoNo_VO vo = new clsBihReckoningInvoNo_VO();
                        vo.Flag = drv["flag"].ToString();
                        vo.InvoNo = key;
                        ht.Add(key, vo);
                    }
                }

                System.Collections.ArrayList arrTmp = new System.Collections.ArrayList();
                System.Collections.ArrayList arrInv = new System.Collections.ArrayList();
                arrInv.AddRange(ht.Values);
                arrInv.Sort();

                // A single number is returned alone, with no range.
                if (arrInv.Count == 1)
                {
                    clsBihReckoningInvoNo_VO vo = arrInv[0] as clsBihReckoningInvoNo_VO;
                    arrTmp.Add(vo.InvoNo);
                }
                else
                {
                    // tmpValue holds the first number of the open run, and tmpNo counts how many
                    // consecutive pairs have extended it. A run with tmpNo 0 holds one number and
                    // prints without a dash.
                    int tmpNo = 0;
                    clsBihReckoningInvoNo_VO voInv = arrInv[0] as clsBihReckoningInvoNo_VO;
                    string tmpValue = voInv.InvoNo;
                    for (int j = 1; j < arrInv.Count; j++)
                    {
                        clsBihReckoningInvoNo_VO voTmp1 = arrInv[j - 1] as clsBihReckoningInvoNo_VO;
                        clsBihReckoningInvoNo_VO voTmp2 = arrInv[j] as clsBihReckoningInvoNo_VO;
                        // The last pair must close the open run and also emit the final number,
                        // since the loop stops here. Example 1,2,3,5: the first two pairs raise
                        // tmpNo to 2, then 3 and 5 are not consecutive, so "1-3" and "5" are
                        // added.
                        if (j == arrInv.Count - 1)
                        {
                            if (clsPublic.m_blnIsNextInvoNo(voTmp1.InvoNo, voTmp2.InvoNo))
                            {
                                if (tmpNo > 0)
                                {
                                    arrTmp.Add(tmpValue + "-" + voTmp2.InvoNo);
                                }
                                else
                                {
                                    // tmpNo is 0 here, so the run starts at voTmp1. For instance,
                                    // 1,3,4 adds "1" first and then "3-4".
                                    arrTmp.Add(voTmp1.InvoNo + "-" + voTmp2.InvoNo);
                                }
                                continue;
                            }
                            else
                            {
                                if (tmpNo > 0)
                                {
                                    arrTmp.Add(tmpValue + "-" + voTmp1.InvoNo);
                                }
                                else
                                {
                                    // With tmpNo 0 the open run holds only tmpValue. For instance,
                                    // 1,3 adds "1" and then "3".
                                    arrTmp.Add(tmpValue);
                                }
                                arrTmp.Add(voTmp2.InvoNo);
                                continue;
                            }
                        }
                        else
                        {
                            // Away from the end, a consecutive pair only extends the run. Nothing
                            // is emitted until the run breaks or the last pair arrives.
                            if (clsPublic.m_blnIsNextInvoNo(voTmp1.InvoNo, voTmp2.InvoNo))
                            {
                                tmpNo++;
                                continue;
                            }
                            else
                            {
                                if (tmpNo > 0)
                                {
                                    arrTmp.Add(tmpValue + "-" + voTmp1.InvoNo);
                                }
                                else
                                {
                                    arrTmp.Add(voTmp1.InvoNo);
                                }
                                // A new run starts at the number that broke the old one.
                                tmpNo = 0;
                                tmpValue = voTmp2.InvoNo;
                                continue;
                            }
                        }
                    }
                }
                // Pieces are joined with "、" and the single trailing separator is removed. arrTmp
                // always has at least one entry at this point because the view had rows.
                string barcode = "";
                for (int i = 0; i < arrTmp.Count; i++)
                {
                    barcode += arrTmp[i] + "、";
                }
                if (barcode != "")
                {
                    barcode = barcode.Substring(0, barcode.Length - 1);
                }

                string prnValue = "";
                // The joined text is wrapped at width 50 by clsPublic.m_mthConvertNewLineStrLbl,
                // and the wrapped form is returned.
                clsPublic.m_mthConvertNewLineStrLbl(barcode, 50, ref prnValue);

                return prnValue;
            }
        }

        #region 处方单号，根据发票最小号，第一个不能相连的最大号，最大处方单号，

        //根据发票最小号，第一个不能相连的最大号，最大处方单号
        public string m_strGetPrnPreNo(List<string> objArr)
        {
            // A null or empty list returns "" before any parsing happens.
            if (objArr == null || objArr.Count == 0)
            {
                return "";
            }

            // Unlike the invoice version, numbers are neither trimmed nor de-duplicated. A
            // repeated number n followed by n is not n+1, so it breaks the run and both copies are
            // listed.
            List<string> arrTmp = new List<string>();
            List<clsBihReckoningPreNo_VO> arrInv = new List<clsBihReckoningPreNo_VO>();

            for (int i = 0; i < objArr.Count; i++)
            {
                clsBihReckoningPreNo_VO vo = new clsBihReckoningPreNo_VO();
                vo.PreNo = objArr[i].ToString();
                arrInv.Add(vo);
            }
            // Runs are built over the order defined by clsBihReckoningPreNo_VO itself.
            arrInv.Sort();

            if (arrInv.Count == 1)
            {
                clsBihReckoningPreNo_VO vo = arrInv[0] as clsBihReckoningPreNo_VO;
                arrTmp.Add(vo.PreNo);
            }
            else
            {
                // Runs are built the same way as in m_strGetPrnInvoNo: tmpValue opens a run, tmpNo
                // counts its links, and the last pair closes it and emits the final number.
                int tmpNo = 0;
                clsBihReckoningPreNo_VO voPre = arrInv[0] as clsBihReckoningPreNo_VO;
                string tmpValue = voPre.PreNo;
                for (int j = 1; j < arrInv.Count; j++)
                {
                    clsBihReckoningPreNo_VO voTmp1 = arrInv[j - 1] as clsBihReckoningPreNo_VO;
                    clsBihReckoningPreNo_VO voTmp2 = arrInv[j] as clsBihReckoningPreNo_VO;
                    if (j == arrInv.Count - 1)
                    {
                        // Two numbers are consecutive when their last intNumLenght characters
                        // parse to integers one apart. With a length of 8, "AB00000123" and
                        // "AB00000124" read as 123 and 124, so they join. A number shorter than
                        // that length throws ArgumentOutOfRangeException, and a non-digit tail
                        // throws FormatException; neither is caught here.
                        if (int.Parse(voTmp1.PreNo.Substring(voTmp1.PreNo.Length - intNumLenght)) + 1 == int.Parse(voTmp2.PreNo.Substring(voTmp2.PreNo.Length - intNumLenght)))
                        {
                            if (tmpNo > 0)
                            {
                                arrTmp.Add(tmpValue + "-" + voTmp2.PreNo);
                            }
                            else
                            {
                                arrTmp.Add(voTmp1.PreNo + "-" + voTmp2.PreNo);
                            }
                            continue;
                        }
                        else
                        {
                            if (tmpNo > 0)
                            {
                                arrTmp.Add(tmpValue + "-" + voTmp1.PreNo);
                            }
                            else
                            {
                                arrTmp.Add(tmpValue);
                            }
                            arrTmp.Add(voTmp2.PreNo);
                            continue;
                        }
                    }
                    else
                    {
                        // Uses the same trailing-digit test as the last pair, with the same
                        // exceptions for short or non-numeric numbers.
                        if (int.Parse(voTmp1.PreNo.Substring(voTmp1.PreNo.Length - intNumLenght)) + 1 == int.Parse(voTmp2.PreNo.Substring(voTmp2.PreNo.Length - intNumLenght)))
                        {
                            tmpNo++;
                            continue;
                        }
                        else
                        {
                            if (tmpNo > 0)
                            {
                                arrTmp.Add(tmpValue + "-" + voTmp1.PreNo);
                            }
                            else
                            {
                                arrTmp.Add(voTmp1.PreNo);
                            }
                            tmpNo = 0;
                            tmpValue = voTmp2.PreNo;
                            continue;
                        }
                    }
                }
            }
            string barcode = "";
            for (int i = 0; i < arrTmp.Count; i++)
            {
                barcode += arrTmp[i] + "、";
            }
            if (barcode != "")
            {
                barcode = barcode.Substring(0, barcode.Length - 1);
            }

            string prnValue = "";
            // The width here is 44 instead of the 50 used for invoice numbers.
            clsPublic.m_mthConvertNewLineStrLbl(barcode, 44, ref prnValue);

            return prnValue;
        }

        #endregion

        #region 日结, 用户日结主要数据汇总

        /// <summary>
        /// 根据输入的条件从数据库获取用户的明细账
        /// </summary>
        /// <param name="EmpID">用户编码</param>
        /// <param name="RecDate">汇总日期</param>
        /// <param name="RemarkInfo">备注</param>
        /// <returns></returns>
        public long m_lngDayReckoning(string EmpID, string RecDate, string RemarkInfo)
        {
            // Arguments go to the domain object unchanged, and its return code comes back as it
            // is.
            return m_objDomain.m_lngDayReckoning(EmpID, RecDate, RemarkInfo);
        }

        #endregion

        #region 获取时间段内收费员日结时间

        /// <summary>
        /// 获取时间段内收费员日结时间
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="p_intType">1为门诊,2为住院 </param>
        public long m_lngGetDayReckoningTime(string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt)
        {
            // The current hjalriria from global info is added to the caller's arguments.
            return m_objDomain.m_lngGetDayReckoningTime(EmpID, BeginDate, EndDate, p_intType, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
        }
        #endregion

        #region 通过收费员编码获取收费员姓名

        /// <summary>
        /// 通过收费员编码获取收费员ID、姓名
        /// </summary>
        /// <param name="EmpCode">收费员编码</param>
        /// <param name="EmpID">收费员ID</param>
        /// <param name="EmpName">收费员姓名</param>
        /// <returns></returns>
        public long m_lngGetEmployee(string EmpCode, out string EmpID, out string EmpName)
        {
            // EmpID and EmpName come back exactly as the domain object sets them. This method adds
            // no checks of its own.
            return m_objDomain.m_lngGetEmployee(EmpCode, out EmpID, out EmpName);
        }
        #endregion

        #region 修改该用户的备注

        /// <summary>
        /// 修改该用户的备注
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="RemarkInfo"></param>
        /// <returns></returns>
        public long m_lngUpdateDayRecRemark(string EmpID, string RecDate, string RemarkInfo)
        {
            // The three arguments pass through unchanged, and the domain object's result is
            // returned as it is.
            return m_objDomain.m_lngUpdateDayRecRemark(EmpID, RecDate, RemarkInfo);
        }
        #endregion

    }
}
