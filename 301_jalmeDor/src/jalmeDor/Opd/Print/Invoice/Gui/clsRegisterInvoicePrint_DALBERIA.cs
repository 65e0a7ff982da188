/*
 * Builds and prints a registration receipt from the first row of a data table, adding a queue
 * number and insurance payment figures fetched from two remote services. m_mthPrint first asks the
 * register-invoice service for the insurance ID and sort number of the register ID. It then fills
 * the field entries from the row and asks a second service for insurance settlement rows. If any
 * settlement rows exist, it turns on the insurance fields and fills them. A failure in either
 * service is logged, and the receipt still prints without those values.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Opd.Base.Gui;
//using jalmeDor.Opd.Base.Interface;

using System.Data;

using jalmeDor.Base;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Print.Invoice.Gui;
using Opd.Print.Invoice.Gui;
//using jalmeDor.Opd.Base.Entity;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// Registration receipt for the hjalriria matched by m_bnlIsSHSKhosptial, with queue number and,
    /// when insurance settlement data exists, the insurance payment breakdown.
    /// </summary>
    class clsRegisterInvoicePrint_DALBERIA
    {
        /// <summary>
        /// Layout object that is resolved in the "opd.invoice" library and printed at the end of
        /// m_mthPrint.
        /// </summary>
        public const string m_str_OBJECT_PRINT = "d_op_regbill_prt";
        private string m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        private string m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="dtSource"></param>
        public void m_mthPrint(DataTable dtSource)
        {
            // A null or empty table prints nothing. Every value below comes from row 0.
            if (dtSource == null || dtSource.Rows.Count == 0) { return; }
            List<string> lstParams = new List<string>();

            DataTable dtbSortByRegister = null;
            Inf_clsSvc_RegisterInvoicePrinter work = null;
            try
            {
                // The proxy is created for each call. An exception from creating or calling it
                // lands in the catch and leaves dtbSortByRegister null. The return code lngRes is
                // not checked, so only the returned table decides what is printed.
                work = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterInvoicePrinter>();
                long lngRes = work.m_lngGetPatientYBAndSortByRegister(dtSource.Rows[0]["registerid"].ToString().Trim(), out dtbSortByRegister, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText logFile = new clsLogText();
                logFile.LogError("连接中间件(Inf_clsSvc_RegisterInvoicePrinter.m_lngGetPatientYBAndSortByRegister)操作异常，" + ex.ToString());
            }
            finally
            {
                if (work != null) { work = null; }
            }

            // Starts empty and receives an insurance-type label further down only when settlement
            // rows are found.
            lstParams.Add("t_ylbxlx.text = ''");
            lstParams.Add("t_fph.text = '" + dtSource.Rows[0]["txtNO"].ToString().Trim() + "'");
            lstParams.Add("t_xjzf.text = '" + dtSource.Rows[0]["payType"].ToString().Trim() + "支付：'");
            lstParams.Add("t_xjzfqs.text = '" + dtSource.Rows[0]["DecimalSum"].ToString().Trim() + "'");


            // Both start empty, so the receipt still prints, with a blank insurance card and queue
            // number, when the lookup failed or returned no rows.
            string strInsuranceID = "";
            string strSort_int = "";
            if (dtbSortByRegister != null && dtbSortByRegister.Rows.Count > 0)
            {
                strInsuranceID = dtbSortByRegister.Rows[0]["insuranceid_vchr"].ToString();
                strSort_int = dtbSortByRegister.Rows[0]["sort_int"].ToString();
            }
            string strDate = dtSource.Rows[0]["year"].ToString().Trim() + "年" + dtSource.Rows[0]["month"].ToString().Trim() + "月" + dtSource.Rows[0]["day"].ToString().Trim() + "日";
            // Puts the department and the queue number on one line. For example, department D and
            // sort_int 12 give "D        第12号", and an empty sort_int leaves "第号".
            string strDpt = dtSource.Rows[0]["strDiagdept"].ToString().Trim() + "        第" + strSort_int + "号";
            lstParams.Add("t_fpkprq.text = '" + strDate + "'");
            lstParams.Add("t_xm.text = '" + dtSource.Rows[0]["patientname"].ToString().Trim() + "'");
            lstParams.Add("t_rylb.text = '" + dtSource.Rows[0]["patType"].ToString().Trim() + "'");
            lstParams.Add("t_ybkh.text = '" + strInsuranceID + "'");
            lstParams.Add("t_jzkh.text = '" + dtSource.Rows[0]["patienCard"].ToString().Trim() + "'");
            lstParams.Add("t_jzlx.text = '" + dtSource.Rows[0]["registertype"].ToString().Trim() + "'");
            lstParams.Add("t_jiuzhenkeshi.text = '" + strDpt + "'");
            lstParams.Add("t_yisheng.text = '" + dtSource.Rows[0]["doctorName"].ToString().Trim() + "'");
            // Each fee column, decimal1 to decimal4, fills both its fee field and the paired paid
            // field with the same text.
            lstParams.Add("t_ghf.text = '" + dtSource.Rows[0]["decimal1"].ToString().Trim() + "'");
            lstParams.Add("t_ghzf.text = '" + dtSource.Rows[0]["decimal1"].ToString().Trim() + "'");
            lstParams.Add("t_zlf.text = '" + dtSource.Rows[0]["decimal2"].ToString().Trim() + "'");
            lstParams.Add("t_zlzf.text = '" + dtSource.Rows[0]["decimal2"].ToString().Trim() + "'");
            lstParams.Add("t_gbf.text = '" + dtSource.Rows[0]["decimal3"].ToString().Trim() + "'");
            lstParams.Add("t_gbzf.text = '" + dtSource.Rows[0]["decimal3"].ToString().Trim() + "'");
            lstParams.Add("t_ckf.text = '" + dtSource.Rows[0]["decimal4"].ToString().Trim() + "'");
            lstParams.Add("t_ckzf.text = '" + dtSource.Rows[0]["decimal4"].ToString().Trim() + "'");
            lstParams.Add("t_heji.text = '" + dtSource.Rows[0]["DecimalSum"].ToString().Trim() + "'");
            lstParams.Add("t_qzxj.text = '其中" + dtSource.Rows[0]["payType"].ToString().Trim() + "自付:'");
            lstParams.Add("t_qzxjqs.text = '" + dtSource.Rows[0]["DecimalSum"].ToString().Trim() + "'");
            lstParams.Add("t_sfr.text = '" + dtSource.Rows[0]["strEmpt"].ToString().Trim() + "'");
            lstParams.Add("t_shoukuandw.text = '" + dtSource.Rows[0]["txtHjalriria"].ToString().Trim() + "'");


            // Both start as empty tables, so the row-count test below sees zero rows and skips the
            // insurance section when the call throws before setting them.
            DataTable ybDataTable = new DataTable();
            DataTable ybYJDataTable = new DataTable();
            Inf_clsSvc_ChargeInvoicePrinter_3Y YBClient = null;
            try
            {
                YBClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                // This lookup passes registerid without trimming it, while the first service above
                // received the trimmed value.
                long lngRes = YBClient.m_lngGetJYYLYBRegister(dtSource.Rows[0]["registerid"].ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out ybDataTable, out ybYJDataTable);
            }
            catch (Exception ex)
            {
                clsLogText logFile = new clsLogText();
                logFile.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
            }
            finally
            {
                if (YBClient != null)
                {
                    YBClient = null;
                }
            }

            // Rows in either table switch on the insurance labels and values. The regular table
            // wins when both have rows, and the emergency table is used only when the regular one
            // is empty.
            if (ybDataTable.Rows.Count > 0 || ybYJDataTable.Rows.Count > 0)
            {
                lstParams.Add("t_7.visible = '1'");
                lstParams.Add("t_grzf.visible = '1'");
                lstParams.Add("t_15.visible = '1'");
                lstParams.Add("t_grcd.visible = '1'");
                lstParams.Add("t_12.visible = '1'");
                lstParams.Add("t_tcjj.visible = '1'");
                lstParams.Add("t_ylbxlx.visible = '1'");
                if (ybDataTable.Rows.Count > 0)
                {
                    // Reads feepay as fixed-width text. The 10 characters from index 10 fill
                    // t_grzf, and the 10 from index 70 fill t_tcjj. Substring throws, outside any
                    // catch, if feepay has fewer than 80 characters. Each value is parsed by
                    // m_decConvertObjToDecimal and formatted with two decimals, so 12.5 becomes
                    // "12.50".
                    lstParams.Add("t_grzf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(ybDataTable.Rows[0]["feepay"].ToString().Substring(10, 10)).ToString("0.00") + "'");
                    lstParams.Add("t_grcd.text = '" + clsOpdPublic.m_decConvertObjToDecimal(ybDataTable.Rows[0]["cdyf"].ToString()).ToString("0.00") + "'");
                    lstParams.Add("t_tcjj.text = '" + clsOpdPublic.m_decConvertObjToDecimal(ybDataTable.Rows[0]["feepay"].ToString().Substring(70, 10)).ToString("0.00") + "'");
                    lstParams.Add("t_ylbxlx.text = '医保普通门诊'");
                }
                else
                {
                    // The emergency amounts come from the named columns ZFA, ZFD and TCZJ rather
                    // than from fixed-width slices, with the same two-decimal formatting.
                    lstParams.Add("t_grzf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(ybYJDataTable.Rows[0]["ZFA"].ToString()).ToString("0.00") + "'");
                    lstParams.Add("t_grcd.text = '" + clsOpdPublic.m_decConvertObjToDecimal(ybYJDataTable.Rows[0]["ZFD"].ToString()).ToString("0.00") + "'");
                    lstParams.Add("t_tcjj.text = '" + clsOpdPublic.m_decConvertObjToDecimal(ybYJDataTable.Rows[0]["TCZJ"].ToString()).ToString("0.00") + "'");
                    lstParams.Add("t_ylbxlx.text = '医保应急记账'");
                }
            }
            // Printing goes ahead whatever the two service calls returned.
            string strPrinter = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            string lib_name = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
            clsOpdPublic.m_mthBillPrint(lib_name, m_str_OBJECT_PRINT, strPrinter, lstParams, false, false);
        }
        /// <summary>
        /// 判断当前医院是否使用本格式的挂号发票
        /// </summary>
        /// <returns></returns>
        public static bool m_bnlIsSHSKhosptial()
        {
            // True only when the current hjalriria's ID equals this fixed ID.
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001069";
        }
    }
}
