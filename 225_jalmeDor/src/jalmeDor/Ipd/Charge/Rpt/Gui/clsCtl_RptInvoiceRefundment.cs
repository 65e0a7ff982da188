/**********************************************************************************
 * 描述：报表发票退款主控制类（具体控制报表统计）
 **********************************************************************************/
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Report controller for refunded invoices: it sends the filter to the domain object, fills a
    /// DataGridView with one row per invoice, and sums the amounts into out totals.
    /// </summary>
    internal class clsCtl_RptInvoiceRefundment : clsController_Base
    {
        private frmRptInvoiceRefundment m_objViewer;								            //声明Viewer(视图)（ 视图类对象 ）		
        private clsDcl_RptInvoiceRefundment m_objDomain;                                        //声明Domain(领域)	（ 领域类对象 ）

        public clsCtl_RptInvoiceRefundment()
        {
            // The domain object is created here, so the query method can run even before
            // Set_GUI_Apperance has bound a form.
            this.m_objDomain = new clsDcl_RptInvoiceRefundment();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if the MDI child passed in is not a
            // frmRptInvoiceRefundment.
            this.m_objViewer = (frmRptInvoiceRefundment)frmMDI_Child_Base_in;
        }

        #region"方法"
        /// <summary>
        /// Invoice rows drive the grid. Each invoice's payment rows are matched by invoice number
        /// and spread into one cell per payment type, and each running total is returned through an
        /// out parameter.
        /// </summary>
        public void m_mthRptInvoiceRefundment(string BeginDate, string EndDate, string OperCode, ArrayList DeptIDArr, DataGridView dv, out DataTable dtInvoice, out DataTable dtPayment,
            out Decimal decTotalMoney, out Decimal decJz, out Decimal decYh, out Decimal decXj, out Decimal decYjj, out Decimal decZp, out Decimal decYhk, out Decimal decQt)
        {
            // Every total starts at zero, so if the query fails, all totals come back as zero.
            decTotalMoney = 0;
            decJz = 0;
            decYh = 0;
            decXj = 0;
            decYjj = 0;
            decZp = 0;
            decYhk = 0;
            decQt = 0;
            long Result = m_objDomain.m_lngRptInvoiceRefundment(BeginDate, EndDate, OperCode, DeptIDArr, out dtInvoice, out dtPayment);
            // The grid is cleared and refilled only when the query returns a positive result.
            // Otherwise the rows already shown are left in place.
            if (Result > 0)
            {
                dv.Rows.Clear();
                DataView dataViewPayment = new DataView(dtPayment);
                for (Int32 i = 0; i < dtInvoice.Rows.Count; i++)
                {
                    DataRow drInvoice = dtInvoice.Rows[i];
                    // Totals add the stored signed value, but the cells below show Math.Abs. For
                    // example, -12.50 lowers decTotalMoney by 12.50 yet displays as 12.50.
                    decTotalMoney = decTotalMoney + clsPublic.ConvertObjToDecimal(drInvoice["totalsum_mny"]);
                    decJz = decJz + clsPublic.ConvertObjToDecimal(drInvoice["acctsum_mny"]);
                    decYh = decYh + clsPublic.ConvertObjToDecimal(drInvoice["discar_mny"]);
                    string PayType = "";
                    // The 18 positions follow the grid's column order. Index 6 gets the
                    // payment-type text, 8 and 9 come from the first payment row, and 13 to 17 get
                    // the amount for payment types 0 to 4.
                    string[] strInvoce ={Convert.ToString(i + 1), drInvoice["opername"].ToString().Trim(), drInvoice["invodate"].ToString().Trim(), 
                    drInvoice["inpatientid_chr"].ToString().Trim(), drInvoice["patname"].ToString().Trim(), drInvoice["deptname_vchr"].ToString().Trim(), "",
                    drInvoice["invoiceno_vchr"].ToString().Trim(), "", "", 
                    Math.Abs(clsPublic.ConvertObjToDecimal(drInvoice["totalsum_mny"])).ToString("0.00"), Math.Abs(clsPublic.ConvertObjToDecimal(drInvoice["acctsum_mny"])).ToString("0.00"),
                    Math.Abs(clsPublic.ConvertObjToDecimal(drInvoice["discar_mny"])).ToString("0.00"), "", "", "", null, null};
                    // The same DataView is refiltered for each invoice, so it shows only that
                    // invoice's payment rows.
                    dataViewPayment.RowFilter = "invoiceno_vchr = '" + drInvoice["invoiceno_vchr"].ToString() + "'";
                    for (Int32 j = 0; j < dataViewPayment.Count; j++)
                    {
                        Decimal decPayCount = clsPublic.ConvertObjToDecimal(dataViewPayment[j].Row["paymoney"]);
                        string strPayType = dataViewPayment[j].Row["paytype_int"].ToString();
                        // Only codes 0 to 4 are handled; any other code adds nothing to the text,
                        // totals or cells. If one type appears twice, its total adds both amounts,
                        // but the cell keeps only the later one.
                        if (strPayType == "0")
                        {
                            PayType += " 预交金";
                            decYjj = decYjj + decPayCount;
                            strInvoce[13] = decPayCount.ToString("0.00");
                        }
                        else if (strPayType == "1")
                        {
                            PayType += " 现金";
                            decXj = decXj + decPayCount;
                            strInvoce[14] = decPayCount.ToString("0.00");
                        }
                        else if (strPayType == "2")
                        {
                            PayType += " 支票";
                            decZp = decZp + decPayCount;
                            strInvoce[15] = decPayCount.ToString("0.00");
                        }
                        else if (strPayType == "3")
                        {
                            PayType += " 银行卡";
                            decYhk = decYhk + decPayCount;
                            strInvoce[16] = decPayCount.ToString("0.00");
                        }
                        else if (strPayType == "4")
                        {
                            PayType += " 其他";
                            decQt = decQt + decPayCount;
                            strInvoce[17] = decPayCount.ToString("0.00");
                        }
                    }
                    strInvoce[6] = PayType.Trim();
                    // The date and operator name come from the first matching payment row only.
                    // With no payments, these cells stay empty.
                    if (dataViewPayment.Count > 0)
                    {
                        strInvoce[8] = dataViewPayment[0].Row["invodate"].ToString();
                        strInvoce[9] = dataViewPayment[0].Row["lastname_vchr"].ToString();
                    }
                    Int32 AddIndex = dv.Rows.Add(strInvoce);
                    // Tag keeps the source invoice DataRow, so code working with the grid row can
                    // reach the original data.
                    dv.Rows[AddIndex].Tag = drInvoice;
                    // The remainder of (i + 1) divided by 2 is zero for the 2nd, 4th, 6th and
                    // later rows, so every second row gets the custom background colour.
                    if (Math.IEEERemainder(Convert.ToDouble((i + 1)), 2).Equals(0.0))
                    {
                        dv.Rows[AddIndex].DefaultCellStyle.BackColor = clsBIHPublic.CustomBackColor;
                    }
                }
            }
        }
        #endregion
    }
}
