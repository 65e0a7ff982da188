/*
 * Builds an inpatient cashier settlement summary for a date range and writes the amounts into text
 * objects of a Sybase DataWindow. The report method calls two service methods for the data tables.
 * It then tallies counts and amounts by row type, status and payment type, balances the insurance
 * columns against the payment sums, and sets each label through Modify. Set_GUI_Apperance must run
 * first, because the report reads the date pickers and the report name from the stored viewer. The
 * constructor reads system settings once: a digit length and three lists of payment-type ids that
 * decide which payments are counted. Two helpers turn lists of prepayment or invoice numbers into
 * sorted ranges joined by "、", and a second class wraps two operating-room cost queries that
 * return -1 when the service call throws.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Report controller for the cashier summary form. All settings it depends on are read once in
    /// the constructor, so changes to system settings after the form is created are not seen by
    /// this instance.
    /// </summary>
    class clsCtl_frmRptReckoningEmpUnionTotal_Obdatix : clsController_Base
    {
        #region 私有成员,属性

        //银行卡手续费比例
        private decimal m_decYhksxfScale = 0.0005M;

        /// <summary>
        /// Set only by Set_GUI_Apperance; m_mthRptReckoningEmpUnionTotal_Obdatix reads dteBegin,
        /// dteEnd and m_strRptName from it.
        /// </summary>
        private frmRptReckoningEmpUnionTotal_Obdatix m_objViewer = null;

        /// <summary>
        /// Tokens of system parameter "0038" split on ";". In the payment loop an "&amp;2" row
        /// whose paytypeid_chr is in this list adds to decYbtc. This list is tested before the
        /// other two, so an id that appears in several lists is counted only here.
        /// </summary>
        private ArrayList arrPaytypeGZYB = null;

        /// <summary>
        /// Tokens of system parameter "0036" split on ";". An "&amp;2" payment whose id is not in
        /// arrPaytypeGZYB but is in this list adds to decYbgfy.
        /// </summary>
        private ArrayList arrPaytypeGZGT = null;

        /// <summary>
        /// Tokens of system parameter "4036" split on ";". Matched last among the "&amp;2" lists
        /// and summed into decYbzh.
        /// </summary>
        private List<string> m_lstCwdPayTypeId = null;

        /// <summary>
        /// Count of trailing characters of each prepayment number that m_strGetPrnPreNo parses as
        /// an int to decide whether two numbers are consecutive.
        /// </summary>
        private int intNumLenght = 0;

        /// <summary>
        /// Starts as the global name value in the constructor and is exposed read/write through
        /// HjalririaName.
        /// </summary>
        private string hospname = "";

        public string HjalririaName
        {
            get
            {
                return hospname;
            }
            set
            {
                hospname = value;
            }
        }

        /// <summary>
        /// Reads global values and system parameters, so the global hjalriria object must be loaded
        /// before the controller is built.
        /// </summary>
        public clsCtl_frmRptReckoningEmpUnionTotal_Obdatix()
        {
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Default of 8. It is replaced only when setting "1085" for the current hjalriria
            // parses as an int; a missing or non-numeric value keeps 8.
            intNumLenght = 8;//取后8位数字
            int intSetLenght;
            // TryParse writes intSetLenght only on success, so the assignment below happens only
            // when the text is an integer.
            if (int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1085", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSetLenght))
            {
                intNumLenght = intSetLenght;
            }

            //工行医保支付方式
            arrPaytypeGZYB = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0038"), ";");
            //工商银行托收
            arrPaytypeGZGT = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0036"), ";");

            //财务处非医保支付方式
            m_lstCwdPayTypeId = clsPublic.m_lstGettoken(clsPublic.m_strGetSysparm("4036"), ";");

        }

        #endregion

        #region Controller Members

        #region 公开方法区

        #region 界面外观设置区
        /*******************************************************************
          * **界面外观相关设置放置在此区域**
        *******************************************************************/
        #region Set_GUI_Apperance
        //初始化显示模式设置
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Direct cast, so passing any other form type throws InvalidCastException instead of
            // leaving m_objViewer null.
            m_objViewer = (frmRptReckoningEmpUnionTotal_Obdatix)frmMDI_Child_Base_in;
        }
        #endregion
        #endregion

        #region 产生报表区

        #region 全院收费员报表
        /// <summary>
        /// Fetches the data, then fills the report in this order: header, settlement totals,
        /// prepayment totals, payment totals, insurance breakdown and footer. Later sections reuse
        /// sums from earlier ones, for example decSfjk and decJddxje from the first loop and
        /// decYbtc, decYbgfy, decYbzh and decXs from the payment loop. Reordering the sections
        /// changes the results.
        /// </summary>
        public void m_mthRptReckoningEmpUnionTotal_Obdatix(DataWindowControl dwRep)
        {
            DataTable dtbReckon = null;
            DataTable dtbReckonPayment = null;
            DataTable dtbBihRecked = null;
            DataTable dtbBihRecord = null;
            DataTable dtbPreNo = null;
            DataTable dtbFp = null;
            DataTable dtbYjd = null;


            // The date pickers' Value is cast straight to DateTime, so the pickers must hold a
            // value when the report runs.
            DateTime dtBegin = (DateTime)m_objViewer.dteBegin.Value;
            DateTime dtEnd = (DateTime)m_objViewer.dteEnd.Value;

            long lngRes = 0;
            long lngResPre = 0;
            Inf_clsReckoningEmpUnionSvc_Obdatix pro = null;
            try
            {
                // The proxy comes from the factory on each run. The first call returns the
                // settlement, payment, insurance and invoice tables, and the second returns the
                // prepayment rows in dtbPreNo.
                pro = clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionSvc_Obdatix>();
                DataTable dtAccount = null;//取账户度支信息
                lngRes = pro.m_lngRptReckoningEmpTotal_Obdatix(objPrincipal, dtBegin, dtEnd,
                      out dtbReckon, out dtbYjd, out dtbReckonPayment, out dtAccount
                      , out dtbBihRecked, out dtbBihRecord, out dtbFp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                DataTable dt = null;
                // Runs only if the first call did not throw. lngResPre stays 0 when the first call
                // fails, and the report is then skipped.
                lngResPre = pro.m_lngRptReckoningEmpTotalPre_Obdatix(objPrincipal, dtBegin, dtEnd, out dtbPreNo, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception Err)
            {
                // A connection or service error is only logged; lngRes or lngResPre stays 0, so
                // the check below skips the whole report and shows no message.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsReckoningEmpSvc_Obdatix)操作异常，" + Err.Message);
            }
            finally
            {
                if (pro != null)
                {
                    pro = null;
                }
            }
            #region 报表数据处理
            // Both calls must report a positive result. Otherwise the DataWindow is not touched
            // and keeps whatever it showed before.
            if (lngRes > 0 && lngResPre > 0)
            {
                //报表替换源 dw文件名称 + ".pbl"
                dwRep.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
                //报表文件清空
                dwRep.DataWindowObject = null;
                //指定新报表
                dwRep.DataWindowObject = m_objViewer.m_strRptName;

                //插入单行
                dwRep.InsertRow(0);

                // Only these four tables decide whether there is data. Rows in dtbBihRecked,
                // dtbBihRecord or dtbFp alone still produce the "no data" message.
                if ((dtbReckon == null || dtbReckon.Rows.Count == 0)
                   && (dtbYjd == null || dtbYjd.Rows.Count == 0)
                   && (dtbReckonPayment == null || dtbReckonPayment.Rows.Count == 0)
                   && (dtbPreNo == null || dtbPreNo.Rows.Count == 0))
                {
                    clsMessageBox.Show("该日结时间段内没有查询到数据。");
                }
                else
                {
                    // Redraw stays off through the many Modify calls below and is turned back on
                    // just before Refresh at the end.
                    dwRep.SetRedrawOff();
                    // Reset clears the rows, including the blank row inserted above; every value
                    // that follows goes into text objects through Modify, not into rows.
                    dwRep.Reset();

                    #region 报表抬头
                    dwRep.Modify("t_title.text = '全院收费员住院交款报表'");
                    // Uses the default DateTime.ToString format of the current culture, so the
                    // header's date layout follows the machine settings.
                    dwRep.Modify("t_date.text = '" + dtBegin.ToString() + "至" + dtEnd.ToString() + "'");

                    //设置报表过时发票号
                    dwRep.Modify("t_fp.text = ''");
                    // Both the expired-invoice label and the t_yjd label are cleared; neither is
                    // filled later in this method.
                    dwRep.Modify("t_yjd.text = ''");


                    #endregion

                    #region 合计1

                    // Although they are decimal, decSfje, decZfje and decCfje are row counters,
                    // while the *zjje variables sum totalsum_mny. decSfjk is the net absolute
                    // backaccount_mny: added for normal settlements and subtracted for refunds.
                    decimal decSfje = 0; decimal decSfzjje = 0; decimal decSfjk = 0;//收费金额
                    decimal decZfje = 0; decimal decZfzjje = 0;//退费金额
                    decimal decCfje = 0; decimal decCfzjje = 0;//出院未结费用

                    // decJddxje counts settlements with a nonzero backaccount (+1 for type 1, -1
                    // for a refunded type 2). decJddxfj accumulates the '#0' payment sum of those
                    // charges adjusted by the backaccount amount.
                    decimal decJddxje = 0; decimal decJddxfj = 0;//结的带小票退回发票金额和份数  

                    DataView dvBih = new DataView(dtbReckon);
                    foreach (DataRowView drv in dvBih)
                    {
                        // type_int "1" rows are counted as issued settlements. Rows whose
                        // type/status pair matches none of the three branches are ignored.
                        if (drv["type_int"].ToString() == "1")
                        {
                            decSfje++;

                            decSfzjje += clsPublic.ConvertObjToDecimal(drv["totalsum_mny"]);

                            // Math.Abs makes the sign of backaccount_mny irrelevant; the branch
                            // decides whether it adds or subtracts.
                            decimal decFpje = Math.Abs(clsPublic.ConvertObjToDecimal(drv["backaccount_mny"]));

                            decSfjk += decFpje;
                            // Example: '#0' payments for this chargeno_chr sum to 120 and
                            // backaccount_mny is -100. Then decFpje is 100 and decJddxfj grows by
                            // 120 - 100 = 20. The filter is built from the trimmed chargeno_chr of
                            // the same row.
                            if (decFpje != 0)
                            {
                                decJddxje++;

                                //找出金额
                                decJddxfj += jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtbReckonPayment.Compute("sum(paysum)", "paytype='#0' and chargeno_chr='" + drv["chargeno_chr"].ToString().Trim() + "'")) - decFpje;

                            }
                        }
                        else if (drv["type_int"].ToString() == "2" && drv["status_int"].ToString() == "2")
                        {
                            decZfje++;

                            decZfzjje += clsPublic.ConvertObjToDecimal(drv["totalsum_mny"]);

                            decimal decFpje = Math.Abs(clsPublic.ConvertObjToDecimal(drv["backaccount_mny"]));

                            decSfjk -= decFpje;

                            if (decFpje != 0)
                            {
                                decJddxje--;

                                // For refunds the absolute backaccount is added instead of
                                // subtracted. Example: a '#0' sum of -100 with |backaccount| 100
                                // contributes 0.
                                decJddxfj += jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtbReckonPayment.Compute("sum(paysum)", "paytype='#0' and chargeno_chr='" + drv["chargeno_chr"].ToString().Trim() + "'")) + decFpje;
                            }

                        }
                        else if (drv["type_int"].ToString() == "2" && drv["status_int"].ToString() == "0")
                        {
                            decCfje++;

                            decCfzjje += clsPublic.ConvertObjToDecimal(drv["totalsum_mny"]);

                        }
                    }

                    // All three sums are added as they come from the table. The count subtracts
                    // the other two counters. Example: 10 issued, 2 refunded and 1 status-0 row
                    // give a count of 7.
                    decimal decHj = decSfzjje + decZfzjje + decCfzjje;
                    decimal decHjFj = decSfje - decZfje - decCfje;

                    //设置住院发票->开具金额
                    dwRep.Modify("t_sf_je.text = '" + decHj.ToString("0.00") + "'");
                    dwRep.Modify("t_sf_fj.text = '" + decHjFj.ToString() + "'");

                    #endregion

                    #region 预交款


                    // Prepayment amounts and counts per cuycate_int (1, 2, 3, 4); decYjkJk and
                    // decYjkFj are their totals.
                    decimal decYjkJk = 0; decimal decYjkFj = 0;

                    decimal decYjkxj = 0; decimal decYjkxjfj = 0;
                    decimal decYjkzp = 0; decimal decYjkzpfj = 0;
                    decimal decYjkhkd = 0; decimal decYjkhkdfj = 0;
                    decimal decYjkyhk = 0; decimal decYjkyhkfj = 0;

                    // Refund amounts are kept per cuycate_int, but decTFFj is one shared counter
                    // for all four.
                    decimal decTfxj = 0; decimal decTfzp = 0; decimal decTfhkd = 0; decimal decTfyhk = 0; decimal decTFFj = 0;

                    DataView dv = new DataView(dtbPreNo);

                    // Reads dtbPreNo through a DataView; this loop only accumulates and writes
                    // nothing to the report until it ends.
                    foreach (DataRowView drv in dv)
                    {
                        // Prepayment rows with chargeno_chr "999" are left out only for a General
                        // hjalriria running the Lanvorix_Local derived version.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.General && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.Lanvorix_Local))
                        {
                            // The skip happens before paytype_int is read, so a skipped row
                            // affects neither prepayment nor refund totals.
                            if (drv["chargeno_chr"].ToString() == "999")
                            {
                                continue;
                            }
                        }



                        // paytype_int "1" rows are prepayments split by cuycate_int; a cuycate_int
                        // outside 1–4 is not counted at all.
                        if (drv["paytype_int"].ToString().Trim() == "1")//预交款
                        {
                            if (drv["cuycate_int"].ToString() == "1")//现金
                            {
                                decYjkxj += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decYjkxjfj++;
                            }
                            else if (drv["cuycate_int"].ToString() == "2")//支票
                            {
                                decYjkzp += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decYjkzpfj++;
                            }
                            else if (drv["cuycate_int"].ToString() == "3")//银行卡
                            {
                                decYjkyhk += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decYjkyhkfj++;
                            }
                            else if (drv["cuycate_int"].ToString() == "4")//汇款单
                            {
                                decYjkhkd += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decYjkhkdfj++;
                            }


                            //预交款退费
                        }
                        else if ((drv["paytype_int"].ToString().Trim() == "2")
                            || (drv["paytype_int"].ToString().Trim() == "5"))
                        {
                            if (drv["cuycate_int"].ToString() == "1")
                            {
                                decTfxj += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decTFFj++;
                            }
                            else if (drv["cuycate_int"].ToString() == "2")
                            {
                                decTfzp += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decTFFj++;
                            }
                            else if (drv["cuycate_int"].ToString() == "3")
                            {
                                decTfyhk += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decTFFj++;
                            }
                            else if (drv["cuycate_int"].ToString() == "4")
                            {
                                decTfhkd += clsPublic.ConvertObjToDecimal(drv["money_dec"]);
                                decTFFj++;
                            }
                        }


                    }

                    // decYjkJk includes the full bank card amount. Only the displayed bank card
                    // line below is shown net of the handling fee.
                    decYjkJk = decYjkxj + decYjkzp + decYjkyhk + decYjkhkd;
                    decYjkFj = decYjkxjfj + decYjkzpfj + decYjkyhkfj + decYjkhkdfj;

                    dwRep.Modify("t_yjk_je.text = '" + decYjkJk.ToString("0.00") + "'");
                    dwRep.Modify("t_yjk_fj.text = '" + decYjkFj.ToString() + "'");
                    dwRep.Modify("t_yjk_xj_je.text = '" + decYjkxj.ToString("0.00") + "'");
                    dwRep.Modify("t_yjk_xj_fj.text = '" + decYjkxjfj.ToString() + "'");
                    dwRep.Modify("t_yjk_zp_je.text = '" + decYjkzp.ToString("0.00") + "'");
                    dwRep.Modify("t_yjk_zp_fj.text = '" + decYjkzpfj.ToString() + "'");
                    dwRep.Modify("t_yjk_hkd_je.text = '" + decYjkhkd.ToString("0.00") + "'");
                    dwRep.Modify("t_yjk_hkd_fj.text = '" + decYjkhkdfj.ToString() + "'");

                    //银行卡金额要扣除手续费影响
                    decimal decYhksxf = m_decYhksxf(decYjkyhk);
                    // Example: decYjkyhk 10000.00 gives a fee of 5.00, so the line shows 9995.00
                    // and the fee label shows 5.00.
                    dwRep.Modify("t_yjk_yhk_je.text = '" + (decYjkyhk - decYhksxf).ToString("0.00") + "'");
                    dwRep.Modify("t_yjk_yhk_fj.text = '" + decYjkyhkfj.ToString() + "'");
                    dwRep.Modify("t_yjk_yhksxf_je.text = '" + decYhksxf.ToString("0.00") + "'");

                    decimal decYjkTfJk = decTfxj + decTfzp + decTfyhk + decTfhkd;//预交款退费
                    // The refund total and count are written as computed. The t_hj2 total that
                    // follows adds decHj, decYjkJk and this refund total, using the gross bank
                    // card figure.
                    dwRep.Modify("t_yjk_tf_je.text = '" + decYjkTfJk.ToString("0.00") + "'");
                    dwRep.Modify("t_yjk_tf_fj.text = '" + decTFFj.ToString() + "'");

                    //合计
                    dwRep.Modify("t_hj2.text = '" + (decHj + decYjkJk + decYjkTfJk).ToString("0.00") + "'");


                    #endregion

                    #region 合计2



                    // decXs adds discar from every payment row, whatever its paytype, including
                    // rows that match no branch.
                    decimal decXs = 0; //折扣

                    // decGj sums "999" payments and decKp nets their count (type 1 +1, type 2 -1).
                    // decTp sums "#0", and decCz starts as the "#1" sum and is adjusted after the
                    // loop.
                    decimal decGj = 0; decimal decCz = 0; decimal decKp = 0; decimal decTp = 0;

                    decimal decJzje = 0; //借账金额

                    decimal decYbtc = 0; decimal decYbgfy = 0; decimal decYbzh = 0;//工行医保，工行托收，财务处非医保
                    decimal decfmyh = 0;//非医保优惠
                    decimal decYihuitc = 0; decimal decYihuimz = 0;

                    decimal decHzzf = 0;   //汇款单

                    decimal decZpJk = 0;//支票
                    decimal decZfkfj = 0;//银行卡
                    decimal decJzfj = 0;//借账份数
                    decimal decYbFj = 0;//医保份数


                    // Iterates the table rows directly, not through a view, so every payment row
                    // returned by the service is included.
                    foreach (DataRow drv in dtbReckonPayment.Rows)
                    {
                        if (drv["paytype"].ToString() == "999")//预交款
                        {
                            decGj += clsPublic.ConvertObjToDecimal(drv["paysum"]);
                            if (drv["type_int"].ToString().Trim() == "1")
                            {
                                decKp++;
                            }
                            else if (drv["type_int"].ToString().Trim() == "2")
                            {
                                decKp--;
                            }
                        }
                        else if (drv["paytype"].ToString() == "#0")
                        {
                            decTp += clsPublic.ConvertObjToDecimal(drv["paysum"]);
                        }
                        else if (drv["paytype"].ToString() == "#1")//现金
                        {
                            decCz += clsPublic.ConvertObjToDecimal(drv["paysum"]);
                        }
                        else if (drv["paytype"].ToString() == "#2")//支票
                        {
                            decZpJk += clsPublic.ConvertObjToDecimal(drv["paysum"]);
                        }
                        else if (drv["paytype"].ToString() == "#3")//银行卡
                        {
                            decZfkfj += clsPublic.ConvertObjToDecimal(drv["paysum"]);
                        }
                        else if (drv["paytype"].ToString() == "#5")//汇款单
                        {
                            decHzzf += clsPublic.ConvertObjToDecimal(drv["paysum"]);
                        }
                        else if (drv["paytype"].ToString() == "&1")
                        {
                            // Every "&1" amount is summed, but the count moves only for nonzero
                            // amounts whose status_int is not "2": +1 for type 1 and -1 for type
                            // 2.
                            decimal decFj = clsPublic.ConvertObjToDecimal(drv["paysum"]);
                            decJzje += decFj;

                            //借账人数,借上款份数
                            if (drv["type_int"].ToString().Trim() == "1" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decJzfj++;
                            }
                            else if (drv["type_int"].ToString().Trim() == "2" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decJzfj--;
                            }
                        }
                        else if (drv["paytype"].ToString() == "&2" && arrPaytypeGZYB.Contains(drv["paytypeid_chr"].ToString()))//处理医保计入医保合计,工行医保
                        {
                            // The three "&2" branches use the same counting rule and share
                            // decYbFj. An "&2" row whose id is in none of the lists contributes
                            // only its discar.
                            decimal decFj = clsPublic.ConvertObjToDecimal(drv["paysum"]);

                            decYbtc += decFj;

                            if (drv["type_int"].ToString().Trim() == "1" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decYbFj++;
                            }
                            else if (drv["type_int"].ToString().Trim() == "2" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decYbFj--;
                            }
                        }
                        else if (drv["paytype"].ToString() == "&2" && arrPaytypeGZGT.Contains(drv["paytypeid_chr"].ToString()))//处理医保计入医保合计,工行托收
                        {
                            decimal decFj = clsPublic.ConvertObjToDecimal(drv["paysum"]);
                            decYbgfy += decFj;

                            if (drv["type_int"].ToString().Trim() == "1" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decYbFj++;
                            }
                            else if (drv["type_int"].ToString().Trim() == "2" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decYbFj--;
                            }

                        }
                        else if (drv["paytype"].ToString() == "&2" && m_lstCwdPayTypeId.Contains(drv["paytypeid_chr"].ToString()))//财务处设定的非医保支付方式
                        {
                            decimal decFj = clsPublic.ConvertObjToDecimal(drv["paysum"]);
                            decYbzh += decFj;

                            if (drv["type_int"].ToString().Trim() == "1" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decYbFj++;
                            }
                            else if (drv["type_int"].ToString().Trim() == "2" && drv["status_int"].ToString().Trim() != "2" && decFj != 0)
                            {
                                decYbFj--;
                            }

                        }
                        // Runs for every row after the branch chain, so the discount is added even
                        // when no branch matched.
                        decXs += clsPublic.ConvertObjToDecimal(drv["discar"]);
                    }

                    // Must follow the loop. It folds the net backaccount (decSfjk) and its count
                    // (decJddxje) from the settlement loop into the "999" totals before they are
                    // used below.
                    decGj += decSfjk;//加上结账退补金额
                    decKp += decJddxje;

                    // The cash total is reduced by decGj minus decTp, using the adjusted decGj.
                    // Example: "#1" 500, decGj 300, decTp 100 give decCz = 500 - 200 = 300.
                    decCz -= decGj - decTp;

                    dwRep.Modify("t_cyj_je.text = '" + decGj.ToString("0.00") + "'");
                    dwRep.Modify("t_cyj_fj.text = '" + decKp.ToString() + "'");


                    // The insurance total includes decXs, so discounts appear here. The same decXs
                    // is added again to the "非医保优惠" line near the end.
                    decimal decTc = decYbtc + decYbgfy + decYbzh + decXs;

                    dwRep.Modify("t_tc_je.text = '" + decTc.ToString("0.00") + "'");
                    dwRep.Modify("t_tc_fj.text = '" + decYbFj.ToString() + "'");

                    //借账
                    dwRep.Modify("t_jz_je.text = '" + decJzje.ToString("0.00") + "'");
                    // The credit count written here can be negative when type 2 rows outnumber
                    // type 1 rows.
                    dwRep.Modify("t_jz_fj.text = '" + decJzfj.ToString() + "'");


                    //现金
                    decimal decKd = decCz + decYjkxj + decTfxj;

                    //支票
                    decimal decZp = decZpJk + decYjkzp + decTfzp;
                    //银行卡
                    decimal decYhk = decZfkfj + decYjkyhk + decTfyhk;
                    //汇款单
                    decimal decHbhz = decHzzf + decYjkhkd + decTfhkd;
                    // Each method total joins three sources: settlement payments from the payment
                    // loop, prepayments and prepayment refunds. Example: cash 300 + 200 + (-50),
                    // cheque 0, card 1000, remittance 0 give decJk = 1450.
                    decimal decJk = decKd + decZp + decYhk + decHbhz;


                    dwRep.Modify("t_jk_je.text = '" + decJk.ToString("0.00") + "'");
                    dwRep.Modify("t_jk_xj_je.text = '" + decKd.ToString("0.00") + "'");
                    dwRep.Modify("t_jk_zp_je.text = '" + decZp.ToString("0.00") + "'");
                    dwRep.Modify("t_jk_hkd_je.text = '" + decHbhz.ToString("0.00") + "'");

                    //银行卡
                    decimal decYbyhksxf = m_decYhksxf(decYhk);//扣除费用
                    // The fee is computed again on the combined card amount and is not the sum of
                    // the two earlier fee values, so the two fee labels may differ by rounding.
                    dwRep.Modify("t_jk_yhk_je.text = '" + (decYhk - decYbyhksxf).ToString("0.00") + "'");
                    // The t_hj1 total that follows uses the gross decJk, not the card amount net
                    // of the fee.
                    dwRep.Modify("t_jk_yhksxf_je.text = '" + decYbyhksxf.ToString("0.00") + "'");

                    //合计
                    dwRep.Modify("t_hj1.text = '" + (decGj + decTc + decJzje + decJk).ToString("0.00") + "'");


                    #endregion



                    #region 其他合计

                    //医保统筹，公费，账户，大额
                    decimal decGzytc = 0; decimal decGzygfy = 0; decimal decGzyzh = 0; decimal decGzyde = 0;

                    //新农合医保 统筹，门诊
                    decimal decXntc = 0; decimal decXnmz = 0;


                    //医惠
                    decimal decGj1 = 0; decimal decGw = 0; decimal decXf = 0;

                    // A Compute sum over an all-null column gives DBNull, whose ToString is empty;
                    // TryParse then fails and leaves the value at 0.
                    if (dtbBihRecked != null && dtbBihRecked.Rows.Count > 0)
                    {
                        decimal.TryParse(dtbBihRecked.Compute("sum(yb_tc)", "").ToString().Trim(), out decGzytc);
                        decimal.TryParse(dtbBihRecked.Compute("sum(yb_gfy)", "").ToString().Trim(), out decGzygfy);
                        decimal.TryParse(dtbBihRecked.Compute("sum(yb_zh)", "").ToString().Trim(), out decGzyzh);
                        decimal.TryParse(dtbBihRecked.Compute("sum(yb_de)", "").ToString().Trim(), out decGzyde);

                        //减去银行托收
                        decimal decTmp = decGzytc + decGzygfy + decGzyzh + decGzyde - decYbtc;
                        // decTmp is how far the four table sums exceed decYbtc. The whole
                        // difference comes off the first column larger than it, or off decGzytc if
                        // none is, so afterwards the four add up to decYbtc. Example: 800, 100,
                        // 50, 50 with decYbtc 900 gives decTmp 100 and decGzytc 700.
                        if (decTmp != 0)
                        {
                            if (decGzytc > decTmp)
                            {
                                decGzytc -= decTmp;
                            }
                            else if (decGzygfy > decTmp)
                            {
                                decGzygfy -= decTmp;
                            }
                            else if (decGzyzh > decTmp)
                            {
                                decGzyzh -= decTmp;
                            }
                            else if (decGzyde > decTmp)
                            {
                                decGzyde -= decTmp;
                            }
                            else
                            {
                                decGzytc -= decTmp;
                            }
                        }
                    }
                    // Same balancing as above, but against decYbgfy, and decfmyh takes part as one
                    // of the three columns.
                    if (dtbBihRecord != null && dtbBihRecord.Rows.Count > 0)
                    {
                        decimal.TryParse(dtbBihRecord.Compute("sum(xnh_tc)", "").ToString().Trim(), out decXntc);
                        decimal.TryParse(dtbBihRecord.Compute("sum(xnh_mz)", "").ToString().Trim(), out decXnmz);
                        decimal.TryParse(dtbBihRecord.Compute("sum(fmyh)", "").ToString().Trim(), out decfmyh);

                        decimal decTmp = decXntc + decXnmz + decfmyh - decYbgfy;
                        if (decTmp != 0)
                        {
                            if (decXntc > decTmp)
                            {
                                decXntc -= decTmp;
                            }
                            else if (decXnmz > decTmp)
                            {
                                decXnmz -= decTmp;
                            }
                            else if (decfmyh > decTmp)
                            {
                                decfmyh -= decTmp;
                            }
                            else
                            {
                                decXntc -= decTmp;
                            }
                        }
                    }

                    // Balances five columns against decYbzh with the same first-larger-column
                    // rule; decYihuitc absorbs the difference when no column is larger.
                    if (dtbFp != null && dtbFp.Rows.Count > 0)//医惠
                    {
                        decimal.TryParse(dtbFp.Compute("sum(yb_tc)", "").ToString().Trim(), out decYihuitc);
                        decimal.TryParse(dtbFp.Compute("sum(yb_gfy)", "").ToString().Trim(), out decGj1);
                        decimal.TryParse(dtbFp.Compute("sum(yb_zh)", "").ToString().Trim(), out decGw);
                        decimal.TryParse(dtbFp.Compute("sum(yb_de)", "").ToString().Trim(), out decXf);
                        decimal.TryParse(dtbFp.Compute("sum(yb_mz)", "").ToString().Trim(), out decYihuimz);

                        decimal decTmp = decYihuitc + decGj1 + decGw + decXf + decYihuimz - decYbzh;
                        if (decTmp != 0)
                        {
                            if (decYihuitc > decTmp)
                            {
                                decYihuitc -= decTmp;
                            }
                            else if (decGj1 > decTmp)
                            {
                                decGj1 -= decTmp;
                            }

                            else if (decGw > decTmp)
                            {
                                decGw -= decTmp;
                            }
                            else if (decXf > decTmp)
                            {
                                decXf -= decTmp;
                            }
                            else if (decYihuimz > decTmp)
                            {
                                decYihuimz -= decTmp;
                            }
                            else
                            {
                                decYihuitc -= decTmp;
                            }
                        }

                    }

                    // Each label adds the balanced dtbBihRecked column to the matching dtbFp
                    // column. Only t_yb_mz comes from dtbFp alone.
                    dwRep.Modify("t_yb_tc.text = '" + (decGzytc + decYihuitc).ToString("0.00") + "'");
                    dwRep.Modify("t_yb_gfy.text = '" + (decGzygfy + decGj1).ToString("0.00") + "'");
                    dwRep.Modify("t_yb_zh.text = '" + (decGzyzh + decGw).ToString("0.00") + "'");
                    dwRep.Modify("t_yb_de.text = '" + (decGzyde + decXf).ToString("0.00") + "'");
                    dwRep.Modify("t_yb_mz.text = '" + decYihuimz.ToString("0.00") + "'");

                    dwRep.Modify("t_xnh_tc.text = '" + decXntc.ToString("0.00") + "'");
                    dwRep.Modify("t_xnh_mz.text = '" + decXnmz.ToString("0.00") + "'");

                    //非医保减免和免费用人员记录在“非医保优惠”行
                    decfmyh += decXs;
                    // decfmyh now holds the balanced dtbBihRecord value plus decXs, the discount
                    // already counted in t_tc_je.
                    dwRep.Modify("t_fmyh.text = '" + decfmyh.ToString("0.00") + "'");

                    // Writes the decJddxfj sum built in the first settlement loop.
                    dwRep.Modify("t_backaccount.text = '" + decJddxfj.ToString("0.00") + "'");

                    #endregion


                    //报表制表人
                    dwRep.Modify("t_opemp.text = '" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "'");
                    //报表制表时间
                    dwRep.Modify("t_printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                    // Pairs with SetRedrawOff above; Refresh then repaints once with all label
                    // changes.
                    dwRep.SetRedrawOn();
                    dwRep.Refresh();

                }
            }

            #endregion



        }
        #endregion


        //银行卡手续费
        private decimal m_decYhksxf(decimal p_decYhk)
        {
            // The fee is rounded to two decimals by formatting and parsing again with the current
            // culture. Example: 1234.56 * 0.0005 = 0.61728, formatted "0.62", returns 0.62.
            return Convert.ToDecimal((p_decYhk * m_decYhksxfScale).ToString("0.00"));
        }

        #region ////打印预交款发票号
        /// <summary>
        /// 预交款发票号预览
        /// </summary>
        /// <param name="objArr"></param>
        /// <returns></returns>
        public string m_strGetPrnPreNo(List<string> objArr)
        {
            // A null or empty list returns "" before any VO is built.
            string strRet = "";
            if (objArr == null || objArr.Count == 0)
            {
                return "";
            }

            List<string> list = new List<string>();
            List<clsBihReckoningPreNo_VO> arrayList = new List<clsBihReckoningPreNo_VO>();

            // Each string is wrapped in a clsBihReckoningPreNo_VO so the list can be sorted with
            // that type's comparison.
            for (int intCount = 0; intCount < objArr.Count; intCount++)
            {
                clsBihReckoningPreNo_VO objVo = new clsBihReckoningPreNo_VO();
                objVo.PreNo = objArr[intCount].ToString();
                arrayList.Add(objVo);

            }

            // The range logic below assumes this sort puts numbers that differ by one next to each
            // other.
            arrayList.Sort();


            // A single number is listed as is, with no adjacency check.
            if (arrayList.Count == 1)
            {
                clsBihReckoningPreNo_VO objVo = (clsBihReckoningPreNo_VO)arrayList[0];
                list.Add(objVo.PreNo);
            }
            else
            {
                // i counts consecutive links in the current run and strTmp holds the run's first
                // number. When i is 0, strTmp equals the current objVo.
                int i = 0;
                clsBihReckoningPreNo_VO objVo1 = (clsBihReckoningPreNo_VO)arrayList[0];
                string strTmp = objVo1.PreNo;

                for (int k = 1; k < arrayList.Count; k++)
                {
                    clsBihReckoningPreNo_VO objVo = (clsBihReckoningPreNo_VO)arrayList[k - 1];
                    clsBihReckoningPreNo_VO objVoNext = (clsBihReckoningPreNo_VO)arrayList[k];

                    // The last pair must close any open run as well as emit the final number, so
                    // it is handled apart from the other pairs.
                    if (k == arrayList.Count - 1)
                    {
                        try
                        {
                            // Example with intNumLenght 8: "A00000101", "A00000102", "A00000103",
                            // "A00000110" give "A00000101-A00000103" and "A00000110". A number
                            // shorter than intNumLenght or with non-digits throws, and the empty
                            // catch adds nothing for this last pair.
                            if ((int.Parse(objVo.PreNo.Substring(objVo.PreNo.Length - intNumLenght)) + 1) == (int.Parse(objVoNext.PreNo.Substring(objVoNext.PreNo.Length - intNumLenght))))
                            {
                                if (i > 0)
                                {
                                    list.Add(strTmp + "-" + objVoNext.PreNo);
                                }
                                else
                                {
                                    list.Add(objVo.PreNo + "-" + objVoNext.PreNo);
                                }
                            }
                            else
                            {
                                if (i > 0)
                                {
                                    list.Add(strTmp + "-" + objVo.PreNo);
                                }
                                else
                                {
                                    // With i at 0, strTmp is objVo itself, so the previous number
                                    // is listed alone before the last one.
                                    list.Add(strTmp);
                                }
                                list.Add(objVoNext.PreNo);
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            // A consecutive pair only extends the run; nothing is listed until the
                            // run breaks or the last pair is reached.
                            if ((int.Parse(objVo.PreNo.Substring(objVo.PreNo.Length - intNumLenght)) + 1) == (int.Parse(objVoNext.PreNo.Substring(objVoNext.PreNo.Length - intNumLenght))))
                            {
                                i++;
                                continue;
                            }
                            else
                            {
                                if (i > 0)
                                {
                                    list.Add(strTmp + "-" + objVo.PreNo);
                                }
                                else
                                {
                                    list.Add(objVo.PreNo);
                                }

                                // Starts a new run at objVoNext once the previous run or single
                                // number has been listed.
                                i = 0;
                                strTmp = objVoNext.PreNo;
                            }
                        }
                        catch { continue; }
                    }

                }
            }



            // Joins the entries with "、" and trims the trailing one; the list is not empty here
            // because the input had at least one number.
            string strTmp1 = "";
            for (int j = 0; j < list.Count; j++)
            {
                strTmp1 += list[j] + "、";
            }

            if (strTmp1 != "")
            {
                strTmp1 = strTmp1.Substring(0, strTmp1.Length - 1);
            }

            // The joined text and 44 are passed to clsPublic.m_mthConvertNewLineStrLbl, which
            // fills strRet through ref; that value is returned.
            clsPublic.m_mthConvertNewLineStrLbl(strTmp1, 44, ref strRet);


            return strRet;

        }
        #endregion



        #region 住院发票行
        /// <summary>
        /// 住院发票行
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public string m_strGetPrnInvoNo(DataView dv)
        {
            string strRet = "";
            // Reads dv.Count directly, so dv must not be null; an empty view returns "".
            if (dv.Count == 0)
            {
                return "";
            }

            // Keyed by trimmed invono, so duplicates collapse into one entry that keeps the flag
            // of the first row seen.
            Hashtable ht = new Hashtable();

            foreach (DataRowView rv in dv)
            {
                string strInvoNo = rv["invono"].ToString().Trim();

                if (!ht.ContainsKey(strInvoNo))
                {
                    clsBihReckoningInvoNo_VO objVo = new clsBihReckoningInvoNo_VO();
                    objVo.Flag = rv["flag"].ToString();
                    objVo.InvoNo = strInvoNo;

                    ht.Add(strInvoNo, objVo);
                }
            }

            ArrayList list = new ArrayList();


            ArrayList arrayList = new ArrayList();
            arrayList.AddRange(ht.Values);

            // Sort(null) uses the default comparer, so clsBihReckoningInvoNo_VO must implement
            // IComparable or the sort throws.
            arrayList.Sort(null);


            // Same range building as m_strGetPrnPreNo, but adjacency comes from
            // clsPublic.m_blnIsNextInvoNo instead of intNumLenght, and there is no try/catch.
            if (arrayList.Count == 1)
            {
                clsBihReckoningInvoNo_VO objVo = arrayList[0] as clsBihReckoningInvoNo_VO;
                list.Add(objVo.InvoNo);
            }
            else
            {
                // i counts consecutive links in the current run and strTmp is the run's first
                // invoice number.
                int i = 0;
                clsBihReckoningInvoNo_VO objVo1 = arrayList[0] as clsBihReckoningInvoNo_VO;
                string strTmp = objVo1.InvoNo;

                for (int k = 1; k < arrayList.Count; k++)
                {
                    clsBihReckoningInvoNo_VO objVo = arrayList[k - 1] as clsBihReckoningInvoNo_VO;
                    clsBihReckoningInvoNo_VO objVoNext = arrayList[k] as clsBihReckoningInvoNo_VO;

                    if (k == arrayList.Count - 1)
                    {
                        // The first two characters are treated as a prefix and the rest is read as
                        // a number; when the rest is not a number, the trailing digits are
                        // compared. Example: AB1001 and AB1002 join into "AB1001-AB1002".
                        if (clsPublic.m_blnIsNextInvoNo(objVo.InvoNo, objVoNext.InvoNo))
                        {
                            if (i > 0)
                            {
                                list.Add(strTmp + "-" + objVoNext.InvoNo);
                            }
                            else
                            {
                                list.Add(objVo.InvoNo + "-" + objVoNext.InvoNo);
                            }
                        }
                        else
                        {
                            if (i > 0)
                            {
                                list.Add(strTmp + "-" + objVo.InvoNo);
                            }
                            else
                            {
                                list.Add(strTmp);
                            }
                            list.Add(objVoNext.InvoNo);
                        }
                    }
                    else
                    {
                        // Consecutive invoices only extend the run; the run is listed when it
                        // breaks or at the last pair.
                        if (clsPublic.m_blnIsNextInvoNo(objVo.InvoNo, objVoNext.InvoNo))
                        {
                            i++;
                            continue;
                        }
                        else
                        {
                            if (i > 0)
                            {
                                list.Add(strTmp + "-" + objVo.InvoNo);
                            }
                            else
                            {
                                list.Add(objVo.InvoNo);
                            }

                            // Resets the run so the next range starts at objVoNext.
                            i = 0;
                            strTmp = objVoNext.InvoNo;
                            continue;
                        }
                    }
                }
            }


            // Joins the entries with "、" and removes the trailing one.
            string strTmp1 = "";
            for (int j = 0; j < list.Count; j++)
            {
                strTmp1 += list[j] + "、";
            }

            if (strTmp1 != "")
            {
                strTmp1 = strTmp1.Substring(0, strTmp1.Length - 1);
            }

            // Same helper as for prepayment numbers, passed 50 instead of 44.
            clsPublic.m_mthConvertNewLineStrLbl(strTmp1, 50, ref strRet);


            return strRet;

        }
        #endregion
        #endregion

        #endregion
        #endregion
    }

    #region clsDcl_OperatingRoomCosts领域控制
    //手术费发生明细表 
    public class clsDcl_OperatingRoomCosts : clsDomainController_Base
    {
        /// <summary>
        /// Stays -1 and leaves p_dtResult null when the proxy call throws; otherwise returns the
        /// service result and table.
        /// </summary>
        public long m_lngGetOperatingRoomCosts(string p_strDepId, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsReport pro = null;
            try
            {
                pro = clsServiceProxyFactory.Create<Inf_clsReport>();
                // Passes the current user principal and the global hjalriria id along with the
                // caller's department and dates.
                lngRes = pro.m_lngGetOperatingRoomCosts(objPrincipal, p_strDepId, p_dtmBegin, p_dtmEnd, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception Err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport)操作异常，" + Err.Message);
            }
            finally
            {
                if (pro != null)
                {
                    pro = null;
                }
            }
            // The error is only logged, so callers must check for -1 themselves.
            return lngRes;
        }

        //手术人员费用统计
        public long m_lngGetOperatingRoomCostsAcount(string p_strDepId, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtResult)
        {
            // Same pattern as m_lngGetOperatingRoomCosts but calls the per-staff cost query; -1
            // and a null table mean the call threw.
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsReport pro = null;
            try
            {
                pro = clsServiceProxyFactory.Create<Inf_clsReport>();
                lngRes = pro.m_lngGetOperatingRoomCostsAcount(objPrincipal, p_strDepId, p_dtmBegin, p_dtmEnd, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception Err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport)操作异常，" + Err.Message);
            }
            finally
            {
                if (pro != null)
                {
                    pro = null;
                }
            }
            // Returns the service result unchanged on success.
            return lngRes;
        }

    }
    #endregion
}
