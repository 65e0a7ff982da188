/*
 * Prints a registration slip from the first row of a data table. First it builds a fuller set of
 * receipt fields, including the total spelled out digit by digit with Chinese money units.
 * m_mthPrint asks the register-invoice service for the insurance ID and sort number, and a failure
 * there is only logged. It then fills lstParams with bracketed and ￥-prefixed field entries and
 * turns DecimalSum into digit-and-unit text for t_heji. Last, it builds a second, shorter list
 * that the print call sends with the d_op_regno_yl layout. The static check reads system setting
 * 6432 to decide whether this format is on.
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
    /// Registration receipt for hjalririas where system setting 6432 is "1"; builds the receipt
    /// fields and prints the register slip d_op_regno_yl.
    /// </summary>
    class clsRegisterInvoicePrint_WELDALIN
    {
        /// <summary>
        /// Layout name kept on the class. The print call at the end resolves and prints
        /// d_op_regno_yl by its literal name.
        /// </summary>
        public const string m_str_OBJECT_PRINT = "d_op_regbill_yl";
        private string m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
       private string m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

       public void m_mthPrint(DataTable dtSource)
       {
           // A null or empty table returns before any service call. Only row 0 is read.
           if (dtSource == null || dtSource.Rows.Count == 0) { return; }
           List<string> lstParams = new List<string>();

           DataTable dtbSortByRegister = null;
           Inf_clsSvc_RegisterInvoicePrinter work = null;
           try
           {
               // An exception from creating or calling the proxy is logged and the method carries
               // on. The return code lngRes is not checked.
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

           // Many values in this list are wrapped in square brackets, and some money fields get a
           // ￥ prefix. The second list built further down uses the same columns without either.
           lstParams.Add("t_fph.text = '[" + dtSource.Rows[0]["txtNO"].ToString().Trim() + "]'");
           lstParams.Add("t_xjzf.text = '" + dtSource.Rows[0]["payType"].ToString().Trim() + "支付：'");
           lstParams.Add("t_xjzfqs.text = '" + dtSource.Rows[0]["DecimalSum"].ToString().Trim() + "'");


           string strInsuranceID = "";
           string strSort_int = "";
           if (dtbSortByRegister != null && dtbSortByRegister.Rows.Count > 0)
           {
               strInsuranceID = dtbSortByRegister.Rows[0]["insuranceid_vchr"].ToString();
               strSort_int = dtbSortByRegister.Rows[0]["sort_int"].ToString();
           }
           lstParams.Add("t_year.text = '[" + dtSource.Rows[0]["year"].ToString().Trim() + "]'");
           lstParams.Add("t_month.text = '[" + dtSource.Rows[0]["month"].ToString().Trim() + "]'");
           lstParams.Add("t_day.text = '[" + dtSource.Rows[0]["day"].ToString().Trim() + "]'");
           lstParams.Add("t_ghlx.text = '" + dtSource.Rows[0]["registertype"].ToString().Trim() + "'");
           lstParams.Add("t_lsh.text = '[" + dtSource.Rows[0]["patienCard"].ToString().Trim() + "]'");
           lstParams.Add("t_fph.text = '" + dtSource.Rows[0]["txtNO"].ToString().Trim() + "'");
           lstParams.Add("t_1.text = '[" + dtSource.Rows[0]["txtNO"].ToString().Trim() + "]'");
           lstParams.Add("t_xm.text = '[" + dtSource.Rows[0]["patientname"].ToString().Trim() + "]'");
           lstParams.Add("t_kb.text = '" + dtSource.Rows[0]["strDiagdept"].ToString().Trim() + "'");
           lstParams.Add("t_ysm.text = '" + dtSource.Rows[0]["doctorName"].ToString().Trim() + "'");
           lstParams.Add("t_docType.text = '" + dtSource.Rows[0]["doctorType"].ToString().Trim() + "'");
           lstParams.Add("t_ghf.text = '￥" + dtSource.Rows[0]["decimal1"].ToString().Trim() + "'");
           lstParams.Add("t_confirmemp.text = '[" + dtSource.Rows[0]["txtHjalriria"].ToString().Trim() + "]'");
           lstParams.Add("t_jzkh.text = '" + dtSource.Rows[0]["patienCard"].ToString().Trim() + "'");
           lstParams.Add("t_sex.text = '[" + dtSource.Rows[0]["patsex"].ToString().Trim() + "]'");
           lstParams.Add("t_doctorno.text = '[" + dtSource.Rows[0]["strEmName"].ToString().Trim() + "]'");
           lstParams.Add("t_ghf.text = '" + dtSource.Rows[0]["decimal1"].ToString().Trim() + "'");
           lstParams.Add("t_ghzf.text = '" + dtSource.Rows[0]["decimal1"].ToString().Trim() + "'");
           lstParams.Add("t_zlf.text = '" + dtSource.Rows[0]["decimal2"].ToString().Trim() + "'");
           lstParams.Add("t_zlzf.text = '" + dtSource.Rows[0]["decimal2"].ToString().Trim() + "'");
           lstParams.Add("t_zj.text = '￥" + dtSource.Rows[0]["decimal2"].ToString().Trim() + "'");
           lstParams.Add("t_jzh.text = '" + dtSource.Rows[0]["orderno"].ToString().Trim() + "'");
           lstParams.Add("t_yb.text = '[" + dtSource.Rows[0]["patType"].ToString().Trim() + "]'");
           lstParams.Add("t_qzxj.text = '其中" + dtSource.Rows[0]["payType"].ToString().Trim() + "自付:'");
           lstParams.Add("t_qzxjqs.text = '" + dtSource.Rows[0]["DecimalSum"].ToString().Trim() + "'");
           lstParams.Add("t_total.text = '[" + dtSource.Rows[0]["DecimalSum"].ToString().Trim() + "]'");
           lstParams.Add("t_sfr.text = '" + dtSource.Rows[0]["strEmpt"].ToString().Trim() + "'");
           lstParams.Add("t_shoukuandw.text = '" + dtSource.Rows[0]["txtHjalriria"].ToString().Trim() + "'");
           // Parses DecimalSum to decimal, passes it through float, multiplies by 100 and
           // truncates to whole fen. So 12.50 gives 1250, and any third decimal place is dropped.
           decimal objSum = clsOpdPublic.m_decConvertObjToDecimal(dtSource.Rows[0]["DecimalSum"].ToString().Trim());
           float floSum = Convert.ToSingle(objSum);
           long longNum = decimal.ToInt64(decimal.Truncate(new decimal(floSum) * 100));
           string m_strNumToChineseNumber = "";
           // Keeps only the lowest eight digits, so amounts up to 999999.99 are spelled out and
           // higher digits are lost. Each block below then takes one digit, from the top down: 拾万,
           // 万, 仟, 佰, 拾, 元, 角 and 分.
           longNum = longNum % 100000000;
           // Each place adds the digit text from m_decNumberToChineseNumber followed by its unit.
           // A zero place adds 零 plus the unit, but only after an earlier place has written text,
           // so leading zeros add nothing; the top place needs no zero branch because nothing
           // comes before it. Traced for 1250: every place above 拾 is zero and adds nothing. Then
           // 1 adds 拾, 2 adds 元, 5 adds 角, and the zero fen adds 零分.
           if (longNum / 10000000 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 10000000)).ToString() + "拾万";
           }
           longNum = longNum % 10000000;
           if (longNum / 1000000 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 1000000)).ToString() + "万";
           }
           else
           {
               if (!string.IsNullOrEmpty(m_strNumToChineseNumber))
               {
                   m_strNumToChineseNumber = m_strNumToChineseNumber + "零万";
               }
           }
           longNum = longNum % 1000000;
           if (longNum / 100000 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 100000)).ToString() + "仟";
           }
           else
           {
               if (!string.IsNullOrEmpty(m_strNumToChineseNumber))
               {
                   m_strNumToChineseNumber = m_strNumToChineseNumber + "零仟";
               }
           }
           longNum = longNum % 100000;
           if (longNum / 10000 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 10000)).ToString() + "佰";
           }
           else
           {
               if (!string.IsNullOrEmpty(m_strNumToChineseNumber))
               {
                   m_strNumToChineseNumber = m_strNumToChineseNumber + "零佰";
               }
           }
           longNum = longNum % 10000;
           if (longNum / 1000 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 1000)).ToString() + "拾";
           }
           else
           {
               if (!string.IsNullOrEmpty(m_strNumToChineseNumber))
               {
                   m_strNumToChineseNumber = m_strNumToChineseNumber + "零拾";
               }
           }
           longNum = longNum % 1000;
           if (longNum / 100 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 100)).ToString() + "元";
           }
           else
           {
               if (!string.IsNullOrEmpty(m_strNumToChineseNumber))
               {
                   m_strNumToChineseNumber = m_strNumToChineseNumber + "零元";
               }
           }
           longNum = longNum % 100;
           if (longNum / 10 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 10)).ToString() + "角";
           }
           else
           {
               if (!string.IsNullOrEmpty(m_strNumToChineseNumber))
               {
                   m_strNumToChineseNumber = m_strNumToChineseNumber + "零角";
               }
           }
           longNum = longNum % 10;
           // Dividing by 1 keeps the pattern of the places above, since the fen digit is the
           // remaining value itself.
           if (longNum / 1 != 0)
           {
               m_strNumToChineseNumber = m_strNumToChineseNumber + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(longNum / 1)).ToString() + "分";
           }
           else
           {
               if (!string.IsNullOrEmpty(m_strNumToChineseNumber))
               {
                   m_strNumToChineseNumber = m_strNumToChineseNumber + "零分";
               }
           }

           // An amount of zero leaves the text empty, so t_heji becomes "[]".
           lstParams.Add("t_heji.text = '[" + m_strNumToChineseNumber + "]'");

           string strPrinter = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
           // Both the library search and the print call below use the literal d_op_regno_yl.
           string lib_name = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", "d_op_regno_yl");
           // Second field list, built from the same row 0 without brackets or ￥ prefixes. It is
           // the list that the print call receives.
           List<string> lstParams_regno = new List<string>();
           lstParams_regno.Add("t_ghlx.text = '" + dtSource.Rows[0]["registertype"].ToString().Trim() + "'");
           lstParams_regno.Add("t_lsh.text = '" + dtSource.Rows[0]["patienCard"].ToString().Trim() + "'");
           lstParams_regno.Add("t_xm.text = '" + dtSource.Rows[0]["patientname"].ToString().Trim() + "'");
           lstParams_regno.Add("t_kb.text = '" + dtSource.Rows[0]["strDiagdept"].ToString().Trim() + "'");
           lstParams_regno.Add("t_ysm.text = '" + dtSource.Rows[0]["doctorName"].ToString().Trim() + "'");
           lstParams_regno.Add("t_ghf.text = '" + dtSource.Rows[0]["decimal1"].ToString().Trim() + "'");
           lstParams_regno.Add("t_zj.text = '" + dtSource.Rows[0]["decimal2"].ToString().Trim() + "'");
           lstParams_regno.Add("t_total.text = '" + dtSource.Rows[0]["DecimalSum"].ToString().Trim() + "'");
           lstParams_regno.Add("t_jzh.text = '" + dtSource.Rows[0]["orderno"].ToString().Trim() + "'");
           lstParams_regno.Add("t_doctorno.text = '" + dtSource.Rows[0]["strEmName"].ToString().Trim() + "'");
           // Only this list uses the row's date column. The first list sets year, month and day as
           // separate fields.
           lstParams_regno.Add("t_jzr.text = '" + dtSource.Rows[0]["date"].ToString().Trim() + "'");
           clsOpdPublic.m_mthBillPrint(lib_name, "d_op_regno_yl", strPrinter, lstParams_regno, false, false);
       }
       /// <summary>
       /// 判断是否启用本格式的挂号发票
       /// </summary>
       /// <returns></returns>
       public static bool m_bnlIsYLKFhosptial()
       {
           // True only when system setting 6432 for the current hjalriria is exactly "1"; any other
           // value, empty included, turns this format off.
           return clsGlobalParameterSettingTool.s_strGetSysSettingValue("6432",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
       }
    }
}
