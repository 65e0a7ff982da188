/**********************************************************************************
 * 描述：报表发票统计主控制类（具体控制报表统计）
 **********************************************************************************/
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Gui.Core;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Ipd.Print.Invoice.Gui;

using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Report controller for invoice statistics. It adds hidden grid columns for each payment type
    /// found, then writes signed invoice amounts, settlement labels and payment breakdowns into a
    /// DataGridView.
    /// </summary>
    internal class clsCtl_RptInvoiceSum : clsController_Base
    {
        private frmRptInvoiceSum m_objViewer;								            //声明Viewer(视图)（ 视图类对象 ）		
        private clsDcl_RptInvoiceSum m_objDomain;                                        //声明Domain(领域)	（ 领域类对象 ）

        /// <summary>
        /// The domain object exists from construction on, independent of any bound form.
        /// </summary>
        public clsCtl_RptInvoiceSum()
        {
            this.m_objDomain = new clsDcl_RptInvoiceSum();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast fails with InvalidCastException unless the form is a frmRptInvoiceSum.
            this.m_objViewer = (frmRptInvoiceSum)frmMDI_Child_Base_in;
        }

        #region"方法"

        /// <summary>
        /// The method returns both tables plus eight totals. Amounts on invoices whose invostatus
        /// is "2" are negated before summing, except patchmoney, which is split by its own sign
        /// into patch and refund totals.
        /// </summary>
        public void m_mthRptInvoiceSum(Boolean p_blnDayCoutCheck,string BeginDate, string EndDate, string OperCode, ArrayList DeptIDArr, DataGridView dv, out DataTable dtInvoice, out DataTable dtPayment,
            out Decimal decTotalMoney, out Decimal p_decRefMoney, out Decimal p_decPatchMoney, out Decimal p_decPreMoney, out Decimal p_decJzMoney, out Decimal p_decYhMoney, out Decimal p_decXyMoney, out Decimal p_decZyMoney)
        {
            // All outputs start at zero, so they stay zero when the query returns no positive
            // result.
            decTotalMoney = 0;
            p_decPatchMoney = 0;
            p_decRefMoney = 0;
            p_decPreMoney = 0;
            p_decJzMoney = 0;
            p_decYhMoney = 0;
            p_decXyMoney = 0;
            p_decZyMoney = 0;
            // The column-adjusting region below runs before Result is checked, using whatever
            // dtPayment the domain returned.
            long Result = m_objDomain.m_lngRptInvoiceSum(p_blnDayCoutCheck,BeginDate, EndDate, OperCode, DeptIDArr, out dtInvoice, out dtPayment);
            #region 动态添加缴款方式的合计列
            // ToTable(true, ...) keeps one row per distinct paytype_int/pay_name pair found in the
            // payment table.
            DataTable p_dtbPayType = dtPayment.DefaultView.ToTable(true, "paytype_int", "pay_name");
            p_dtbPayType.DefaultView.Sort = "paytype_int";
            // Rebuilding the table from the sorted view makes its row order follow paytype_int, so
            // IndexOf returns the sorted position used as the column offset.
            p_dtbPayType = p_dtbPayType.DefaultView.ToTable();
            int p_intCount = p_dtbPayType.Rows.Count;
            foreach (DataRow row in p_dtbPayType.Rows)
            {
                // Columns 0 to 22 are fixed, so dynamic columns start at 23. For example, the
                // third distinct type goes to index 25. The grid must already have at least that
                // many columns before each Insert.
                int p_intColIndex = 23 + p_dtbPayType.Rows.IndexOf(row);
                // A missing type gets a hidden column named "PayType_" plus its code, with
                // pay_name as the header text.
                if (!dv.Columns.Contains("PayType_"+row["paytype_int"].ToString().Trim()))
                {
                    DataGridViewTextBoxColumn p_colNew = new DataGridViewTextBoxColumn();
                    p_colNew.Name = "PayType_" + row["paytype_int"].ToString().Trim();
                    p_colNew.HeaderText = row["pay_name"].ToString().Trim();
                    p_colNew.Visible = false;
                    dv.Columns.Insert(p_intColIndex, p_colNew);
                }
                else if (dv.Columns["PayType_" + row["paytype_int"].ToString().Trim()].Index != p_intColIndex)
                {
                    DataGridViewColumn p_colOld = dv.Columns["PayType_" + row["paytype_int"].ToString().Trim()];
                    dv.Columns.Remove(p_colOld);
                    dv.Columns.Insert(p_intColIndex, p_colOld);
                }
            }
            #endregion
            if (Result > 0)
            {
                dv.Rows.Clear();
                DataView dataViewPayment = new DataView(dtPayment);
                for (Int32 i = 0; i < dtInvoice.Rows.Count; i++)
                {
                    DataRow drInvoice = dtInvoice.Rows[i];
                    // The multiplier is -1 for invostatus "2". For example, a totalsum_mny of 100
                    // then counts and displays as -100.00.
                    decimal p_decIndex = 1;
                    if (drInvoice["invostatus"].ToString() == "2")
                    {
                        p_decIndex = -1;
                    }
                    decTotalMoney = decTotalMoney + clsPublic.ConvertObjToDecimal(drInvoice["totalsum_mny"]) * p_decIndex;
                    
                    string PayType = "";
                    // The array length matches 23 fixed columns plus one per distinct payment
                    // type, in the same order as the columns arranged above.
                    string[] strInvoce = new string[23+p_intCount];
                    strInvoce[0] = Convert.ToString(i + 1);
                    strInvoce[1] = drInvoice["opername"].ToString().Trim();
                    strInvoce[2] = drInvoice["invoiceno_vchr"].ToString().Trim();
                    strInvoce[3] = drInvoice["invodate"].ToString().Trim();
                    strInvoce[4] = drInvoice["inpatientid_chr"].ToString().Trim();
                    strInvoce[5] = drInvoice["patname"].ToString().Trim();
                    strInvoce[6] = drInvoice["deptname_vchr"].ToString().Trim();
                    strInvoce[7] = drInvoice["paytypename_vchr"].ToString().Trim();
                    // class_int values 1 to 5 become fixed settlement labels. Any other value is
                    // shown as its raw code.
                    PayType = drInvoice["class_int"].ToString().Trim();
                    if (PayType == "1")
                    {
                        PayType = "中途结算";
                    }
                    else if (PayType == "2")
                    {
                        PayType = "出院结算";
                    }
                    else if (PayType == "3")
                    {
                        PayType = "呆帐结算";
                    }
                    else if (PayType == "4")
                    {
                        PayType = "直收";
                    }
                    else if (PayType == "5")
                    {
                        PayType = "确认收费";
                    }
                    strInvoce[9] = PayType;
                    Decimal p_decCount = clsPublic.ConvertObjToDecimal(drInvoice["totalsum_mny"]) * p_decIndex;
                    // The total amount is always shown, even 0.00. The other amount cells below
                    // show an empty string when the value is zero.
                    strInvoce[10] = p_decCount.ToString("0.00");
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["acctsum_mny"])) * p_decIndex;
                    strInvoce[11] = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    // Each total adds the amount rounded to two decimals, so the sum matches the
                    // displayed cells. For example, adding 10.005 and 2.3 gives 12.31.
                    p_decJzMoney = p_decJzMoney + Math.Round(p_decCount,2);
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["discar_mny"])) * p_decIndex;
                    strInvoce[12] = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decYhMoney = p_decYhMoney + Math.Round(p_decCount,2);
                    p_decCount = clsPublic.ConvertObjToDecimal(drInvoice["premoney"]) * p_decIndex;
                    strInvoce[13] = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decPreMoney = p_decPreMoney + Math.Round(p_decCount,2);
                    // patchmoney is not multiplied by the invoice sign. Positive values go to
                    // p_decPatchMoney, negative values to p_decRefMoney, and zero goes to neither.
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["patchmoney"]));//不能用红冲后的结果
                    strInvoce[14] = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    if (p_decCount > 0)
                    {
                        p_decPatchMoney = p_decPatchMoney + Math.Round(p_decCount, 2);
                    }
                    else if (p_decCount < 0)
                    {
                        p_decRefMoney = p_decRefMoney + Math.Round(p_decCount, 2);
                    }
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["xyf"])) * p_decIndex;
                    strInvoce[15] = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decXyMoney = p_decXyMoney + Math.Round(p_decCount, 2);
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["zyf"])) * p_decIndex;
                    strInvoce[16] = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decZyMoney = p_decZyMoney + Math.Round(p_decCount, 2);

                    strInvoce[17] = drInvoice["mzdoc"].ToString().Trim();
                    strInvoce[18] = drInvoice["casedoc"].ToString().Trim();
                    // Indexes 19 to 22 are filled by the payment loop below when matching payments
                    // exist; otherwise they stay empty.
                    strInvoce[19] = "";//新增固定列，待填写
                    strInvoce[20] = "";//新增固定列，待填写
                    strInvoce[21] = "";//新增固定列，待填写
                    strInvoce[22] = "";//新增固定列，待填写
                    // PayType is reused here, now to collect the payment-method text for column 8.
                    PayType = "";
                    //获取缴款方式类型
                    DataTable p_dtbTemp = new DataTable();
                    clsDcl_Charge p_classDcl_Charge = new clsDcl_Charge();
                    //如果有配置，则按照配置获取；如果没有则用默认方式
                    long p_lngRes = p_classDcl_Charge.m_lngGetPayType(1,ref p_dtbTemp);
                    // Payments are matched by chargeno_chr, so every payment row of the same
                    // charge number is listed under this invoice.
                    dataViewPayment.RowFilter = "chargeno_chr = '" + drInvoice["chargeno_chr"].ToString() + "'";
                    for (Int32 j = 0; j < dataViewPayment.Count; j++)
                    {
                        Decimal decPayCount = clsPublic.ConvertObjToDecimal(dataViewPayment[j].Row["paymoney"]);
                        string strPayType = dataViewPayment[j].Row["paytype_int"].ToString();
                        // In the configured branch, the label is the text after the first '.' in
                        // paytype_vchr. For example, "1.abc" adds "abc ". Codes 1, 2 and 3 fill
                        // cells 19 to 21, and every other code, including 0, fills cell 22.
                        if (p_dtbTemp.Rows.Count > 0)
                        {
                            foreach (DataRow row in p_dtbTemp.Rows)
                            {
                                if (strPayType == row["paytypeid_vchr"].ToString().Trim())
                                    PayType += row["paytype_vchr"].ToString().Split('.')[1] + " ";
                            }
                            if (strPayType == "1")
                            {
                                strInvoce[19] = decPayCount.ToString("0.00");
                            }
                            else if (strPayType == "2")
                            {
                                strInvoce[20] = decPayCount.ToString("0.00");
                            }
                            else if (strPayType == "3")
                            {
                                strInvoce[21] = decPayCount.ToString("0.00");
                            }
                            else
                            {
                                strInvoce[22] = decPayCount.ToString("0.00");
                            }
                        }
                        else
                        {
                            // In the default branch, code 0 adds only its label with no amount
                            // cell. Codes 1 to 4 fill cells 19 to 22, and other codes are ignored.
                            // A repeated code replaces the earlier amount.
                            if (strPayType == "0")
                            {
                                PayType += " 预交金";
                            }
                            else if (strPayType == "1")
                            {
                                PayType += " 现金";
                                strInvoce[19] = decPayCount.ToString("0.00");
                            }
                            else if (strPayType == "2")
                            {
                                PayType += " 支票";
                                strInvoce[20] = decPayCount.ToString("0.00");
                            }
                            else if (strPayType == "3")
                            {
                                PayType += " 银行卡";
                                strInvoce[21] = decPayCount.ToString("0.00");
                            }
                            else if (strPayType == "4")
                            {
                                PayType += " 其他";
                                strInvoce[22] = decPayCount.ToString("0.00");
                            }
                        }
                        //22后面是合计固定列 23开始遍历之前读取的缴款方式信息
                        for (int p_intIndex = 0; p_intIndex < p_intCount; p_intIndex++)
                        {
                            if (strPayType == p_dtbPayType.Rows[p_intIndex]["paytype_int"].ToString().Trim())
                            {
                                strInvoce[22 + p_intIndex + 1] = (clsPublic.ConvertObjToDecimal(strInvoce[22 + p_intIndex + 1])
                                    + clsPublic.ConvertObjToDecimal(decPayCount.ToString("0.00"))).ToString();
                            }
                        }
                    }
                    // The text has one separator per label added, so Trim removes the outer
                    // spaces.
                    strInvoce[8] = PayType.Trim();
                    Int32 AddIndex = dv.Rows.Add(strInvoce);
                    // Tag keeps the invoice DataRow behind each grid row.
                    dv.Rows[AddIndex].Tag = drInvoice;
                    // Even-numbered rows (2, 4, …) get the custom background colour.
                    if (Math.IEEERemainder(Convert.ToDouble((i + 1)), 2).Equals(0.0))
                    {
                        dv.Rows[AddIndex].DefaultCellStyle.BackColor = clsBIHPublic.CustomBackColor;
                    }
                }
            }
        }

        #region 特定格式，如果以后有人用此模块，可以用如下方法简要实现，如果有不同就在写个文件

        /// <summary>
        /// This variant writes cells by column name rather than by position, so the grid must
        /// contain every named column. Of its four totals, only decTotalMoney is changed after the
        /// initial zeroing.
        /// </summary>
        public void m_mthRptInvoiceSum_Obdatix(Boolean p_blnDayCoutCheck, string BeginDate, string EndDate, string OperCode, ArrayList DeptIDArr, DataGridView dv, out DataTable dtInvoice, out DataTable dtPayment,
           out Decimal decTotalMoney, out Decimal p_decRefMoney, out Decimal p_decPatchMoney, out Decimal p_decPreMoney)
        {
            decTotalMoney = 0;
            p_decPatchMoney = 0;
            p_decRefMoney = 0;
            p_decPreMoney = 0;
            // The domain variant returns payment rows with paysum_mny and refusum_mny columns,
            // which are read below.
            long Result = m_objDomain.m_lngRptInvoiceSum_Obdatix(p_blnDayCoutCheck, BeginDate, EndDate, OperCode, DeptIDArr, out dtInvoice, out dtPayment);
            if (Result > 0)
            {
                dv.Rows.Clear();
                DataView dataViewPayment = new DataView(dtPayment);
                for (Int32 i = 0; i < dtInvoice.Rows.Count; i++)
                {
                    DataRow drInvoice = dtInvoice.Rows[i];
                    decimal p_decIndex = 1;
                    if (drInvoice["invostatus"].ToString() == "2")
                    {
                        p_decIndex = -1;
                    }
                    decTotalMoney = decTotalMoney + clsPublic.ConvertObjToDecimal(drInvoice["totalsum_mny"]) * p_decIndex;

                    string PayType = "";
                    
                    #region 根据结算类别不同为不同的字符串，就不需要动态获取了
                    PayType = drInvoice["class_int"].ToString().Trim();
                    // Codes 1 to 5 get fixed settlement labels. Any other code gives an empty
                    // string instead of the raw value.
                    switch (PayType)
                    {
                        case "1":
                            PayType = "中途结算";
                            break;
                        case "2":
                            PayType = "出院结算";
                            break;
                        case "3":
                            PayType = "呆帐结算";
                            break;
                        case "4":
                            PayType = "直收";
                            break;
                        case "5":
                            PayType = "确认收费";
                            break;
                        default:
                            PayType = "";
                            break;
                    }
                    #endregion

                    #region 获取用于结算费用支付的缴费方式及其对应的金额
                    string p_strPayType = "";
                    // These per-invoice amounts are reset for every invoice, so values never carry
                    // over to the next grid row.
                    decimal p_decYjjMoney = 0, p_decXjMoney = 0, p_decZpMoney = 0, p_decYhkMoney = 0, p_decQtMoney = 0,p_decTKMoney=0;
                    dataViewPayment.RowFilter = "chargeno_chr = '" + drInvoice["chargeno_chr"].ToString() + "'";
                    for (Int32 j = 0; j < dataViewPayment.Count; j++)
                    {
                        Decimal decPayCount = clsPublic.ConvertObjToDecimal(dataViewPayment[j].Row["paysum_mny"]);
                        Decimal decRefCount = clsPublic.ConvertObjToDecimal(dataViewPayment[j].Row["refusum_mny"]);
                        string strPayType = dataViewPayment[j].Row["paytype_int"].ToString();
                        switch (strPayType)
                        {
                            case "0":
                                p_strPayType += "预交金，";
                                // Amounts are assigned, not added, so a later payment row with the
                                // same type replaces the earlier one. p_decTKMoney likewise ends
                                // with the refusum_mny of the last matching row.
                                p_decYjjMoney = decPayCount;
                                break;
                            case "1":
                                p_strPayType += "现金，";
                                p_decXjMoney = decPayCount;
                                break;
                            case "2":
                                p_strPayType += "支票，";
                                p_decZpMoney = decPayCount;
                                break;
                            case "3":
                                p_strPayType += "银行卡，";
                                p_decYhkMoney = decPayCount;
                                break;
                            default:
                                p_strPayType += "其他，";
                                p_decQtMoney = decPayCount;
                                break;
                        }
                        p_decTKMoney = decRefCount;
                    }
                    // The full-width comma after each label is trimmed from the end, leaving
                    // separators only between labels.
                    p_strPayType = p_strPayType.TrimEnd('，');
                    #endregion
                    //新增行
                    int AddIndex=dv.Rows.Add();
                    //相关列名与值对应赋值
                    dv.Rows[AddIndex].Cells["Column1"].Value = Convert.ToString(i + 1);
                    // Each Cells lookup by name throws if the grid has no column with that name.
                    dv.Rows[AddIndex].Cells["colSky"].Value = drInvoice["opername"].ToString().Trim();
                    dv.Rows[AddIndex].Cells["colFph"].Value = drInvoice["invoiceno_vchr"].ToString().Trim();
                    dv.Rows[AddIndex].Cells["colFpsj"].Value = drInvoice["invodate"].ToString().Trim();
                    dv.Rows[AddIndex].Cells["colZyh"].Value = drInvoice["inpatientid_chr"].ToString().Trim();
                    dv.Rows[AddIndex].Cells["colXm"].Value = drInvoice["patname"].ToString().Trim();
                    dv.Rows[AddIndex].Cells["colBq"].Value = drInvoice["deptname_vchr"].ToString().Trim();
                    dv.Rows[AddIndex].Cells["colJssf"].Value = drInvoice["paytypename_vchr"].ToString().Trim();
                    dv.Rows[AddIndex].Cells["colJsfs"].Value = p_strPayType;
                    dv.Rows[AddIndex].Cells["colLy"].Value = PayType;
                    
                    decimal p_decCount = clsPublic.ConvertObjToDecimal(drInvoice["totalsum_mny"]) * p_decIndex;
                    // Unlike the main method, a zero total is shown here as an empty cell.
                    dv.Rows[AddIndex].Cells["colJe"].Value = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["acctsum_mny"])) * p_decIndex;
                    dv.Rows[AddIndex].Cells["colJzje"].Value = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["discar_mny"])) * p_decIndex;
                    dv.Rows[AddIndex].Cells["colYhje"].Value = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["premoney"]) )* p_decIndex;
                    // The advance-payment cell shows the amount of payment type 0 from the payment
                    // rows, not the signed premoney value.
                    dv.Rows[AddIndex].Cells["colYjje"].Value = p_decYjjMoney == 0 ? "" : p_decYjjMoney.ToString("0.00");
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["patchmoney"]));
                    // The patch cell shows p_decTKMoney, the refund amount taken from the payment
                    // rows.
                    dv.Rows[AddIndex].Cells["colBjje"].Value = p_decTKMoney == 0 ? "" : p_decTKMoney.ToString("0.00");
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["xyf"])) * p_decIndex;
                    dv.Rows[AddIndex].Cells["colXyf"].Value = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    p_decCount = (clsPublic.ConvertObjToDecimal(drInvoice["zyf"]) )* p_decIndex;
                    dv.Rows[AddIndex].Cells["colZyf"].Value = p_decCount == 0 ? "" : p_decCount.ToString("0.00");
                    // The cash, cheque, bank card and other cells each hold the amount from the
                    // last payment row of that type, or an empty string when it is zero.
                    dv.Rows[AddIndex].Cells["colXj"].Value = p_decXjMoney == 0 ? "" : p_decXjMoney.ToString("0.00");//新增固定列，待填写
                    dv.Rows[AddIndex].Cells["colZp"].Value = p_decZpMoney == 0 ? "" : p_decZpMoney.ToString("0.00");//新增固定列，待填写
                    dv.Rows[AddIndex].Cells["colYhk"].Value = p_decYhkMoney == 0 ? "" : p_decYhkMoney.ToString("0.00");//新增固定列，待填写
                    dv.Rows[AddIndex].Cells["colQt"].Value = p_decQtMoney == 0 ? "" : p_decQtMoney.ToString("0.00");//新增固定列，待填写
                    
                    dv.Rows[AddIndex].Tag = drInvoice;
                    // Even-numbered rows are shaded the same way as in the main report.
                    if (Math.IEEERemainder(Convert.ToDouble((i + 1)), 2).Equals(0.0))
                    {
                        dv.Rows[AddIndex].DefaultCellStyle.BackColor = clsBIHPublic.CustomBackColor;
                    }
                }
            }
        }
        #endregion
         #endregion
    }
}
