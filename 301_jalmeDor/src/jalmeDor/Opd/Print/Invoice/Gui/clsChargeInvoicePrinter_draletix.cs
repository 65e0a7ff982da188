/*
 * Loads an outpatient charge invoice from service proxies, turns it into a list of DataWindow text
 * assignments and either previews it in a supplied control or sends it to the configured printer.
 * m_mthBillPrint first queries the invoice tables and the insurance settlement row, then a default
 * charge category table. It builds the total in Chinese capital words and passes the tables to
 * AddList. AddList formats each field as a "control.text = 'value'" string, which is handed to
 * clsOpdPublic for preview or print. m_mthPrintDataTable dumps any table to the error log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Data;
using Opd.Print.Invoice.Gui;





namespace jalmeDor.Opd.Print.Invoice.Gui
{
    class clsChargeInvoicePrinter_draletix
    {
        /// <summary>
        /// DataWindow object name used both to resolve the object library and to select the object
        /// on the preview control or print job.
        /// </summary>
        public const string m_str_OBJECT_PRINT = "d_invoice_gd";
        string m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        string m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        enmHjalriria _emnHjalririaFlag = enmHjalriria.kfp;
        string _strHjalririaName = "";
        /// <summary>
        /// Keeps the flag and name given by the caller; the member initialisers above read the
        /// current global hjalriria when each instance is created.
        /// </summary>
        public clsChargeInvoicePrinter_draletix(enmHjalriria p_emnHjalririaFlag,string p_strHjalririaName)
        {
            _emnHjalririaFlag = p_emnHjalririaFlag;
            _strHjalririaName = p_strHjalririaName;
        }


        /// <summary>
        /// Writes the column names and then every row, tab-separated with a line break after each
        /// row, as one error-log entry. A null or empty table logs nothing.
        /// </summary>
        private void m_mthPrintDataTable(DataTable dtb1, string tableName)
        {
            string strinfo = tableName + ":";
            if (dtb1 == null || dtb1.Rows.Count == 0)
                return;
            clsLogText log = new clsLogText();
            for (int i = 0; i < dtb1.Columns.Count; i++)
            {
                strinfo += dtb1.Columns[i].ColumnName + "\t";
            }

            for (int i = 0; i < dtb1.Rows.Count; i++)
            {
                for (int j = 0; j < dtb1.Columns.Count; j++)
                {
                    strinfo += dtb1.Rows[i][j].ToString() + "\t";
                }
                strinfo += Environment.NewLine;
            }
            log.LogError(strinfo);
        }

        /// <summary>
        /// 发票打印
        /// </summary>
        /// <param name="p_strInvoNo"> 收费流水号 或 发票号</param>
        /// <param name="p_blnIsChargeNo"> true:收费流水号 false：发票号</param>
        /// <param name="p_strPrinterName">打印机名称</param>
        /// <param name="p_objDwc">打印 或 预览控件</param>
        /// <param name="p_blnIsPreview">true:预览 false:打印</param>
        public void m_mthBillPrint(string p_strInvoNo, bool p_blnIsChargeNo, string p_strPrinterName, DataWindowControl p_objDwc, bool p_blnIsPreview)
        {
            // Stays empty unless a preview or print branch below fills it from AddList.
            List<string> listTemporyParameter = new List<string>();

            #region 收费系统
            Inf_clsSvc_ChargeInvoicePrinter_3Y objSvc_ChargeInvoicePrinter = null;
            DataTable dtbInvoice_Main = null;
            DataTable dtbInvoice_De = null;
            DataTable dtbInvoiceCom = null;
            DataTable dtbInvoice_User = null;
            DataTable dtbChargeCatDef = null;
            DataTable dtbJieSuan = null;
            long lngRes = 0;
            // Service failures are caught and logged, not rethrown. The out tables then stay null,
            // the readiness check further down fails, and the method returns without printing or
            // previewing.
            try
            {
                objSvc_ChargeInvoicePrinter = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                // The same input string is read as a charge serial number or as an invoice number,
                // depending on p_blnIsChargeNo.
                if (p_blnIsChargeNo)
                {
                    lngRes = objSvc_ChargeInvoicePrinter.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out dtbInvoice_Main, out dtbInvoice_De, out dtbInvoiceCom, out dtbInvoice_User);
                }
                else
                {
                    lngRes = objSvc_ChargeInvoicePrinter.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out dtbInvoice_Main, out dtbInvoice_De, out dtbInvoiceCom, out dtbInvoice_User);
                }

                // The settlement lookup needs the recipe id from the first main row. It runs only
                // when that row exists; otherwise dtbJieSuan stays null and AddList falls back to
                // zero amounts.
                if (dtbInvoice_Main?.Rows.Count > 0)
                {
                    string strRecipeId = dtbInvoice_Main.Rows[0]["outpatrecipeid_chr"].ToString();
                    lngRes = objSvc_ChargeInvoicePrinter.m_lngGetT_INS_OPRPAY_GALRIRA(p_strInvoNo, strRecipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out dtbJieSuan);
                }
            }
            catch (Exception e)
            {
                clsLogText log = new clsLogText();
                log.LogError("连接中间件(clsSvc_ChargeInvoicePrinter_CP)操作异常，" + e.Message);
            }
            finally
            {
                if (objSvc_ChargeInvoicePrinter != null)
                {
                    objSvc_ChargeInvoicePrinter = null;
                }
            }
            #endregion



            Inf_clsSvc_ChargeInvoicePrinter_Common objSVC_ChargeInvoicePrinter_Common = null;
            try
            {
                objSVC_ChargeInvoicePrinter_Common = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                // The returned table is not read here. It only has to contain rows for the invoice
                // to be produced.
                lngRes = objSVC_ChargeInvoicePrinter_Common.m_lngGetDefChargeCat("8", "1", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbChargeCatDef);
            }
            catch (Exception e)
            {
                clsLogText log = new clsLogText();
                log.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + e.Message);
            }
            finally
            {
                if (objSVC_ChargeInvoicePrinter_Common != null)
                {
                    objSVC_ChargeInvoicePrinter_Common = null;
                }
            }

           
            // All five tables must be non-null and non-empty. If any one is missing, nothing is
            // shown or printed and the caller gets no error.
            if (dtbInvoice_Main != null && dtbInvoice_Main.Rows.Count > 0 && dtbInvoice_De != null && dtbInvoice_De.Rows.Count > 0 &&
                                    dtbInvoiceCom != null && dtbInvoiceCom.Rows.Count > 0 && dtbInvoice_User != null && dtbInvoice_User.Rows.Count > 0 &&
                                    dtbChargeCatDef != null && dtbChargeCatDef.Rows.Count > 0)
                          
            {
                DataRow drInvoice_Main = dtbInvoice_Main.Rows[0];


                string strState = drInvoice_Main["status_int"].ToString();
                if (strState == "2")
                {
                    strState = "-";
                }
                else
                {
                    strState = "";
                }



                // The printer name for the print branch comes from the XML print configuration
                // under this key, not from p_strPrinterName.
                string strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);

                string strObjectLibrary = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.invoice", m_str_OBJECT_PRINT);

                //合计大写

                decimal decTotal = clsOpdPublic.m_decConvertObjToDecimal(drInvoice_Main["totalsum_mny"]);
                float fltTotal = Convert.ToSingle(decTotal);
                // Converts the total to whole cents, truncating rather than rounding. For 12.345,
                // 1234.5 becomes 1234, so fractions of a cent are dropped before the amount is
                // written in words.
                long longTotal = decimal.ToInt64(decimal.Truncate((System.Convert.ToDecimal(fltTotal) * 100)));
                
                string strTotal = "☆";
                string strPayMoney = "";



                // Only the last eight digits of the cent value are kept, so the highest unit
                // rendered is 拾万. Each step below takes one digit with integer division and then
                // removes it with the next modulo.
                longTotal %= 100000000;
                if (longTotal / 10000000 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 10000000)).ToString() + "拾万";

                longTotal %= 10000000;
                if (longTotal / 1000000 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 1000000)).ToString() + "万";
                else
                {
                    // A zero digit adds a "零" plus its unit only after a higher non-zero digit has
                    // been written, so leading zeros add nothing and a zero total gives an empty
                    // string. Example: 1205.30 becomes 120530 cents and yields the digits for 1仟,
                    // 2佰, 零拾, 5元, 3角, 零分.
                    if (!string.IsNullOrEmpty(strPayMoney))
                        strPayMoney += "零万";
                }

                longTotal %= 1000000;
                if (longTotal / 100000 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 100000)).ToString() + "仟";
                else
                {
                    if (!string.IsNullOrEmpty(strPayMoney))
                        strPayMoney += "零仟";
                }

                longTotal %= 100000;
                if (longTotal / 10000 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 10000)).ToString() + "佰";
                else
                {
                    if (!string.IsNullOrEmpty(strPayMoney))
                        strPayMoney += "零佰";
                }

                longTotal %= 10000;
                if (longTotal / 1000 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 1000)).ToString() + "拾";
                else
                {
                    if (!string.IsNullOrEmpty(strPayMoney))
                        strPayMoney += "零拾";
                }

                longTotal %= 1000;
                if (longTotal / 100 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 100)).ToString() + "元";
                else
                {
                    if (!string.IsNullOrEmpty(strPayMoney))
                        strPayMoney += "零元";
                }

                longTotal %= 100;
                if (longTotal / 10 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 10)).ToString() + "角";
                else
                {
                    if (!string.IsNullOrEmpty(strPayMoney))
                        strPayMoney += "零角";
                }

                longTotal %= 10;
                if (longTotal / 1 != 0)
                    strPayMoney += clsOpdPublic.m_decNumberToChineseNumber(System.Convert.ToString(longTotal / 1)).ToString() + "分";
                else
                {
                    if (!string.IsNullOrEmpty(strPayMoney))
                        strPayMoney += "零分";
                }

             


                //处方明细
                Inf_clsSvc_RegisterInvoicePrinter objSVC_RegisterInvoicePrinter = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterInvoicePrinter>();
                DataTable dtbOrderDic = null;
                // This proxy is created and called outside any try block, so an exception here
                // propagates to the caller, unlike the two lookups above.
                objSVC_RegisterInvoicePrinter.m_lngGetRecipeOrderdicByChargeNO(p_strInvoNo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbOrderDic);

 
                #region 预览

                if (p_blnIsPreview)
                {
                    // With no control supplied, preview does nothing.
                    if (p_objDwc != null)
                    {
                        p_objDwc.LibraryList = strObjectLibrary;
                        p_objDwc.DataWindowObject = m_str_OBJECT_PRINT;


                        
                        listTemporyParameter=AddList(dtbInvoice_Main, dtbInvoice_De, strPayMoney, dtbJieSuan);

                        if (p_objDwc != null)
                        {
                            clsOpdPublic.m_mthBillPreview(strObjectLibrary, m_str_OBJECT_PRINT, p_objDwc, listTemporyParameter);
                        }


                      

                    }
                }

                #endregion

                #region 打印

                else
                {

                    // The print path takes the same parameter list as preview, but sends it to the
                    // configured printer instead of a control.
                    listTemporyParameter=AddList(dtbInvoice_Main, dtbInvoice_De, strPayMoney,dtbJieSuan);
                    clsOpdPublic.m_mthBillPrint(strObjectLibrary, m_str_OBJECT_PRINT, strPrinterName, listTemporyParameter, false, false);

                   }

                #endregion


            }
        }

        /// <summary>
        /// Reads only the first row of the main table and of the settlement table. Values are
        /// placed between single quotes to form DataWindow modify expressions, one per entry, with
        /// the invoice and patient fields first, then the grouped fee lines, then the remark.
        /// </summary>
        private List<string> AddList(DataTable dtbInvoice_Main, DataTable dtbInvoice_De, string strHeJi, DataTable dtJieSuan)
        {
            List<string> parameter = new List<string>();
            parameter.Add("t_fph.text = '" + dtbInvoice_Main.Rows[0]["INVOICENO_VCHR"].ToString()
            + "'");
            DateTime printInvoiceDate = Convert.ToDateTime(dtbInvoice_Main.Rows[0]["INVDATE_DAT"]);

            // The invoice date is printed with date and time, e.g. 2024年03月05日 14:07:09 style.
            parameter.Add(string.Format("t_kp_date.text = '{0}'", printInvoiceDate.ToString("yyyy年MM月dd日 HH:mm:ss")));


            string stryBLMC = dtbInvoice_Main.Rows[0]["paytypename_vchr"].ToString();
            parameter.Add("t_paytype.text = '" + stryBLMC + "'");
            parameter.Add("t_name.text = '" + dtbInvoice_Main.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
            // Fixed local value, so the remark condition below depends only on the payment type
            // name.
            string strType = "门诊";
            parameter.Add("t_jz_type.text = '" + strType + "'");
            parameter.Add("t_dxzje.text = '" + strHeJi + "'");
            // Formatted to two decimals; this numeric total sits next to the spelled-out total
            // passed in as strHeJi.
            string dtotalSum = clsCommon.ConvertObjToDecimal(dtbInvoice_Main.Rows[0]["totalsum_mny"]).ToString("0.00");//共计总额
            parameter.Add("t_total.text = '" + dtotalSum + "'");
            parameter.Add("t_gatheremp.text = '" + dtbInvoice_Main.Rows[0]["CHARGENAME"].ToString() + "'");

            #region 费用明细

            string strYyf_name = string.Empty;
            string strYyf_money = string.Empty;
            string strZhf_name = string.Empty;
            string strZhf_money = string.Empty;
            string strZlf_name = string.Empty;
            string strZlf_money = string.Empty;
            string strOther_name = string.Empty;
            string strOther_money = string.Empty;

            // Each detail row is assigned to one of four groups, tested in order. A type name
            // matching an earlier group never reaches a later one, and anything unmatched goes to
            // "other". Names and amounts are appended in step, so line n of a name column pairs
            // with line n of its money column.
            foreach (DataRow dr in dtbInvoice_De.Rows)
            {
                //类型：西药、中成药、中草药、检查、检验、治疗、护理、其它
                string strTypeName = dr["typename_vchr"].ToString();//类型
                string strTotalSum = dr["totalsum_mny"].ToString();
                strTotalSum = clsCommon.ConvertObjToDecimal(strTotalSum).ToString("0.00");//总额
                //西药、中成药、中草药
                if (strTypeName.Contains("西药") || strTypeName.Contains("中成药") || strTypeName.Contains("中草药"))
                {
                    // "~r~n" is the DataWindow line-break escape, so each detail row appears as a
                    // new line inside the text control.
                    strYyf_name += strTypeName + "~r~n";
                    strYyf_money += strTotalSum + "~r~n";
                }
                else if (strTypeName.Contains("检查") || strTypeName.Contains("检验"))//检查、检验
                {
                    strZhf_name += strTypeName + "~r~n";
                    strZhf_money += strTotalSum + "~r~n";
                }
                else if (strTypeName.Contains("治疗") || strTypeName.Contains("护理"))//治疗、护理
                {
                    strZlf_name += strTypeName + "~r~n";
                    strZlf_money += strTotalSum + "~r~n";
                }
                else//其它
                {
                    strOther_name += strTypeName + "~r~n";
                    strOther_money += strTotalSum + "~r~n";
                }
            }
            parameter.Add("t_yyf_name.text = '" + strYyf_name + "'");
            parameter.Add("t_yyf_money.text = '" + strYyf_money + "'");
            parameter.Add("t_zhf_name.text = '" + strZhf_name + "'");
            parameter.Add("t_zhf_money.text = '" + strZhf_money + "'");
            parameter.Add("t_zlf_name.text = '" + strZlf_name + "'");
            parameter.Add("t_zlf_money.text = '" + strZlf_money + "'");
            parameter.Add("t_other_name.text = '" + strOther_name + "'");
            parameter.Add("t_other_money.text = '" + strOther_money + "'");

            #endregion

            #region 医保备注

            // Printed as the personal payment amount in both remark variants.
            string strAllZpfy = Convert.ToDecimal(dtbInvoice_Main.Rows[0]["SBSUM_MNY"]).ToString("0.00");
            // These defaults are printed when no settlement row was found.
            string strXjzfe = "0.00";
            string strXjzfu = "0.00";
            string strTczf = "0.00";
            string strGzWxzf = "0.00";            

            // The null-conditional check covers both a failed settlement lookup (null table) and
            // an empty result.
            if (dtJieSuan?.Rows.Count>0)
            {

                DataRow drJieSuan = dtJieSuan.Rows[0];
                strXjzfe = drJieSuan["xjzfeje"] == DBNull.Value ? "0.00" : Convert.ToDecimal(drJieSuan["xjzfeje"]).ToString("0.00");//现金自付
                strXjzfu = drJieSuan["xjzfuje"] == DBNull.Value ? "0.00" : Convert.ToDecimal(drJieSuan["xjzfuje"]).ToString("0.00");//自付
                // The personal-account amount is the sum of two settlement columns, each counted
                // as zero when the column is DBNull.
                strGzWxzf = ((drJieSuan["gzzfuje"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drJieSuan["gzzfuje"])) +(drJieSuan["gzzfeje"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drJieSuan["gzzfeje"]))).ToString("0.00");
                //统筹
                decimal mzys = drJieSuan["tczfje"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drJieSuan["tczfje"]);
                decimal bc = drJieSuan["bcyltczf"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drJieSuan["bcyltczf"]);
                decimal mzywp = drJieSuan["mzyftczf"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drJieSuan["mzyftczf"]);
                decimal mzdbtczf = drJieSuan["mzdbtczf"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drJieSuan["mzdbtczf"]);
                decimal dbtczf = drJieSuan["dbtczf"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drJieSuan["dbtczf"]);
                // The pooled-fund figure adds five settlement columns, with DBNull treated as
                // zero. For example, 2.00 + 1.50 + 0 + 0 + 0 gives "3.50".
                strTczf = (mzys + bc + mzywp + mzdbtczf + dbtczf).ToString("0.00");
            }
            #endregion

            string strNote = string.Empty;
            // Insurance payers get the full breakdown on a second line, while other payers get
            // only the personal payment. The breakdown string mixes a real CR LF with the
            // DataWindow "~r~n" escape.
            if (stryBLMC.Contains("医保") && strType == "门诊")
            {
                //医保-门诊：个人缴费：3.50  自费：0.00 自付：0.00 统筹：3.50 个帐：0.00
                strNote = string.Format(" 个人缴费：{0}    \r\n         ~r~n 自费：{1} 自付：{2}  统筹：{3} 个帐：{4}", strAllZpfy, strXjzfe, strXjzfu, strTczf, strGzWxzf);
            }
            else
            {
                strNote = string.Format(" 个人缴费：{0}", strAllZpfy);
            }
            // Added last, so the remark is the final modify expression applied.
            parameter.Add("t_remarks.text = '" + strNote + "'");

            return parameter;
        }

        /// <summary>
        /// True only when system setting "6432" for the current hjalriria is exactly "1". Any other
        /// value, including an empty one, gives false.
        /// </summary>
        public static bool m_bnlIsYLKFhosptial()
        {
            string strvalue = "";
            // The lookup is scoped by the global hjalriria id, so the answer can differ per
            // hjalriria.
            strvalue = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("6432", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strvalue == "1")
                return true;
            return false;
        }
    }
}
