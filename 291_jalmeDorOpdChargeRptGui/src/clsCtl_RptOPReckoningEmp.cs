namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Windows.Forms;

    using Sybase.DataWindow;

    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Rpt.Gui;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.Base.Gui;
    using jalmeDor.Base.Global.Data;

    #endregion

    /// <summary>
    /// Controller for frmRptOPReckoningEmp. The report methods take the DataWindowControl to fill
    /// as a parameter, and the stored viewer is used only to wrap long invoice-number texts.
    /// </summary>
    public class clsCtl_RptOPReckoningEmp : clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance runs. It is passed to m_strGetPrnInvoNo and called directly
        /// for the invono(orginvono) list, so with a null viewer a report that has matching
        /// invoice-report rows ends in the error message box of the report method.
        /// </summary>
        private frmRptOPReckoningEmp m_objViewer;
        /// <summary>
        /// m_intCharCount
        /// </summary>
        public int m_intCharCount;
        /// <summary>
        /// Earliest invotime of the last report built by m_mthEmpDayReckoning or
        /// m_mthEmpDayReckoning_Sollavio. m_mthEmpDayReckoning_GY never sets it, and an empty invoice
        /// list keeps the previous value.
        /// </summary>
        public DateTime dteNoBegin;
        public bool blIsCheckModifyrcd = false;
        /// <summary>
        /// 室内设置医疗卡所收取的手续费比率
        /// </summary>
        private decimal m_decYhksxfScale = 0.0005M;
        /// <summary>
        /// Backing field for HjalririaName. It is empty only until the constructor copies the
        /// global name into it, and m_mthEmpDayReckoning_Sollavio reads it through the property
        /// when it builds the title.
        /// </summary>
        private string _HjalririaName = "";
        /// <summary>
        /// 收费员结账删除或者作废过的发票
        /// </summary>
        public List<string> arrInvoNo = new List<string>();

        public clsCtl_RptOPReckoningEmp()
        {
            // Read once at construction. The setter can replace it, and m_mthEmpDayReckoning_Sollavio
            // puts it into the report title.
            _HjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// Receives the hosting form. The cast throws InvalidCastException for any other form type,
        /// and the stored reference is what the report methods later use to wrap text.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objViewer = (frmRptOPReckoningEmp)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HjalririaName
        {
            get
            {
                return this._HjalririaName;
            }
            set
            {
                this._HjalririaName = value;
            }
        }
        /// <summary>
        /// 员工一日账单
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <param name="IsRec"></param>
        /// <param name="RecTimeArr"></param>
        /// <param name="RptID"></param>
        public void m_mthEmpDayReckoning(string p_strHjalririaId, string EmpID, string EmpName,
                                         bool IsRec, List<string> RecTimeArr, string RptID,
                                         List<string> arrPaytype, List<string> arrPaytype1,
                                         List<string> arrPaytype2, List<string> arrPaytype3,
                                         List<string> arrPaytypeRailway, List<string> arrPaytypeNoBill,
                                         List<string> arrHjalririaPay,DataWindowControl dwRep, List<string> p_lstPayType_ObdatixCwd)
        {
            // The service fills these tables through out parameters. If the call throws, they stay
            // null and res stays 0, so the report body below is skipped and the DataWindow is left
            // unchanged; the error is only logged.
            DataTable dt_LBIH_INVOICERECENT = null;
            DataTable dt_LBIH_INVORPT = null;
            DataTable dt_PayDetail = null;
            DataTable dt_ChargeType = null;
            DataTable dt_CatDetail = null;
            DataTable dtLoveHjalririaPayType = null;
            // Anything that throws after a successful fetch lands in the catch at the end, which
            // restores redraw and shows the message. Examples are a null table, a RecTimeArr entry
            // shorter than ten characters, or a non-numeric invoice number inside
            // m_strGetPrnInvoNo.
            try
            {
                long res = 0;

                Inf_clsSvc_ChargeReport_Query query = null;
                // Errors from the proxy or the service call are caught here and logged. They never
                // reach the outer handler or the user.
                try
                {
                    query = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    res = query.m_lngDayReckoning(p_strHjalririaId, EmpID, IsRec, RecTimeArr, RptID,
                                                  out dt_LBIH_INVOICERECENT, out dt_LBIH_INVORPT,
                                                  out dt_PayDetail, out dt_ChargeType, out dt_CatDetail);
                }
                catch (Exception e)
                {
                    clsLogText oclsLog = new clsLogText();
                    oclsLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (query != null)
                        query = null;
                }

                // The service result gates all drawing. Zero or a negative value skips everything,
                // including the redraw switching, and the method returns without a message.
                if (res > 0)
                {

                    // Redraw is switched off before Reset so the long run of Modify calls below
                    // does not repaint each time. Both the end of this block and the outer catch
                    // switch it back on.
                    dwRep.SetRedrawOff();
                    dwRep.Reset();

                    // With HuangJing the payment section uses a different field mapping, t_yxps
                    // gets a valid count, and each charge category gets its own row in place of
                    // the four-per-row grid.
                    bool blnZYYY_HJ_Flag = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HuangJing;
                    // True for the SLYY site when the derive version is not Standard. Together
                    // with the next flag it turns on the arrPaytype3 bucket in the invoice loop
                    // and the t_gyjz object.
                    bool blnSLYY_WSGY_Flag = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SLYY && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Standard);
                    // True for either GARROTRAYfoGD or DGSFY. Besides turning on the arrPaytype3
                    // bucket, it stops the charge-category grid from being added when HuangJing is
                    // not set.
                    bool blnDGSFY_ZGY_Flag = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GARROTRAYfoGD ||
                                             clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DGSFY;

                    decimal deBecombinedSum = 0;
                    decimal deLoveHeartSum = 0;
                    // A DataView is used so the rows can be read in invotime order without
                    // reordering the table the service returned.
                    DataView dvLBIH_INVOICERECENT
                        = new System.Data.DataView(dt_LBIH_INVOICERECENT);
                    // Count of all invoice rows the service returned, of any type_int. It stays in
                    // the public field for callers after the method returns.
                    m_intCharCount = dt_LBIH_INVOICERECENT.Rows.Count;
                    // When IsRec is true, RecTimeArr must hold an entry with at least ten
                    // characters, and those first ten become t_jzrq. A shorter entry throws
                    // ArgumentOutOfRangeException, which ends in the outer handler.
                    if (IsRec)
                        dwRep.Modify("t_jzrq.text = '" + RecTimeArr[0].ToString().Substring(0, 10) + "'");
                    else
                        dwRep.Modify("t_jzrq.text = ''");
                    // The ascending sort makes view row 0 the earliest invotime and the last row
                    // the latest, which gives the two ends of the t_fpsj range text.
                    dvLBIH_INVOICERECENT.Sort = "invotime asc";
                    if (dvLBIH_INVOICERECENT.Count > 0)
                    {
                        dteNoBegin = Convert.ToDateTime(dvLBIH_INVOICERECENT[0]["invotime"]);
                        dwRep.Modify("t_fpsj.text = '" + dvLBIH_INVOICERECENT[0]["invotime"].ToString().Trim() + "～" +
                                     dvLBIH_INVOICERECENT[dvLBIH_INVOICERECENT.Count - 1]["invotime"].ToString().Trim() +
                                     "'");
                    }
                    else
                        dwRep.Modify("t_fpsj.text = ''");
                    int intPrintCount = 0;
                    int intCancelCount = 0;
                    int intReturnCount = 0;

                    decimal deCashSum = 0;
                    decimal deReturnSum = 0;
                    decimal deCancelSum = 0;

                    decimal deTotalSum = 0;
                    decimal deSelfPaySum = 0;
                    decimal deCY = 0;
                    decimal deLoveHjalriria = 0;
                    decimal deArrearageSum = 0;
                    int intYxCount = 0;
                    decimal deLifeAccount = 0;
                    decimal deYllq = 0;
                    decimal deYhk = 0;
                    decimal deByzgje = 0;
                    decimal deGmryBcfSum = 0;
                    decimal deDypzSum = 0;

                    // Each row adds to at most one of the three count and sum pairs, chosen by
                    // type_int 1, 2 or 4. Rows of any other type count in none of them but still
                    // add to the totals and pay-type buckets below.
                    foreach (DataRowView drvLBIH_INVOICERECENT in dvLBIH_INVOICERECENT)
                    {
                        if (drvLBIH_INVOICERECENT["type_int"].ToString() == "1")
                        {
                            intPrintCount++;
                            deCashSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["totalsum_mny"]);
                        }
                        else if (drvLBIH_INVOICERECENT["type_int"].ToString() == "2")
                        {
                            intReturnCount++;
                            deReturnSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["totalsum_mny"]);
                        }
                        else if (drvLBIH_INVOICERECENT["type_int"].ToString() == "4")
                        {
                            intCancelCount++;
                            deCancelSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["totalsum_mny"]);
                        }
                        // The grand total takes totalsum_mny from every row whatever its type_int,
                        // so return and cancel rows change it by whatever sign their stored
                        // amounts carry.
                        deTotalSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["totalsum_mny"]); //合计金额
                        deLoveHeartSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["loveheartacctsum_mny"]);
                        // arrearagesum_mny is summed over all rows for t_qfjzje, which is written
                        // in every site branch.
                        deArrearageSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["arrearagesum_mny"]);

                        string strPaytypeID = drvLBIH_INVOICERECENT["paytypeid_chr"].ToString();
                        // The order of these tests decides where an ID lands. An ID in none of the
                        // five lists is self-pay. The railway list wins over every other list. The
                        // arrPaytype3 branch is reached only for IDs that are also in one of the
                        // other lists, and only for those two site flags. IDs found only in
                        // p_lstPayType_ObdatixCwd go to deYhk in Standard and to no bucket otherwise.
                        if (arrPaytype1.IndexOf(strPaytypeID) < 0 &&
                            arrPaytype2.IndexOf(strPaytypeID) < 0 && arrPaytypeRailway.IndexOf(strPaytypeID) < 0 &&
                            arrHjalririaPay.IndexOf(strPaytypeID) < 0 && p_lstPayType_ObdatixCwd.IndexOf(strPaytypeID) < 0)
                        {
                            deSelfPaySum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        }
                        else if (arrPaytypeRailway.IndexOf(strPaytypeID) >= 0)
                        {
                            deLifeAccount += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        }
                        else if ((blnSLYY_WSGY_Flag || blnDGSFY_ZGY_Flag) && arrPaytype3.IndexOf(strPaytypeID) >= 0)
                        {
                            deYllq += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        }
                        else if (arrPaytype1.IndexOf(strPaytypeID) >= 0 || arrPaytype2.IndexOf(strPaytypeID) >= 0)
                        {
                            deYhk += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        }
                        else if (arrHjalririaPay.IndexOf(strPaytypeID) >= 0)
                        {
                            deLoveHjalriria += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        }
                        else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Standard) && p_lstPayType_ObdatixCwd.IndexOf(strPaytypeID) >= 0)
                        {
                            deYhk += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        }

                        // This split is separate from the chain above. Each row's acctsum_mny goes
                        // to exactly one of deBecombinedSum (ID in arrPaytypeNoBill) or deCY, so
                        // deCY starts as the account total of all rows not in the NoBill list.
                        if (arrPaytypeNoBill.IndexOf(strPaytypeID) >= 0)
                            deBecombinedSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        else deCY += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        // A third independent split, shown only in the HuangJing branch as t_sq,
                        // t_sb and t_jz. arrPaytype1 is checked before the literal ID 0009, so an
                        // ID in arrPaytype1 never reaches deDypzSum. arrPaytype is checked last,
                        // and anything left over goes to deByzgje.
                        if (arrPaytype1.IndexOf(strPaytypeID) >= 0)
                            deGmryBcfSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        else if (strPaytypeID == "0009")
                            deDypzSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        else if (arrPaytype.IndexOf(strPaytypeID) >= 0)
                            deGmryBcfSum += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                        else deByzgje += clsOpdPublic.m_decConvertObjToDecimal(drvLBIH_INVOICERECENT["acctsum_mny"]);
                    }

                    // In Standard builds the railway bucket is folded into deYhk before the
                    // deduction below. deCY therefore drops by the same total, and outside
                    // HuangJing t_tcj shows both amounts: railway 100.00 and deYhk 200.00 become
                    // deYhk 300.00 and railway 0.
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Standard))
                    {
                        deYhk += deLifeAccount;
                        deLifeAccount = 0;
                    }

                    // deCY becomes the non-NoBill amount left after the railway, deYhk, hjalriria
                    // and deYllq buckets are taken out.
                    deCY = deCY - deLifeAccount - deYhk - deLoveHjalriria - deYllq;
                    // The loveheart sum is added only after deCY has been reduced, so it raises
                    // the hjalriria figure and leaves deCY unchanged.
                    deLoveHjalriria += deLoveHeartSum;

                    // t_kps is written again further down when the invoice-report table has flag
                    // 999 rows for this employee. That later value is the printed count plus those
                    // rows.
                    if (intPrintCount > 0)
                    {
                        dwRep.Modify("t_kps.text = '" + intPrintCount.ToString() + "张'");
                        // The format groups thousands and always keeps two decimals: 1234567.5
                        // shows as ￥1,234,567.50 and 0.5 as ￥0.50.
                        dwRep.Modify("t_kphj.text = '￥" + deCashSum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_kps.text = ''");
                        dwRep.Modify("t_kphj.text = ''");
                    }
                    if (intCancelCount > 0)
                    {
                        dwRep.Modify("t_zfs.text = '" + intCancelCount.ToString() + "张'");
                        dwRep.Modify("t_zfhj.text = '￥" + deCancelSum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_zfs.text = ''");
                        dwRep.Modify("t_zfhj.text = ''");
                    }
                    if (intReturnCount > 0)
                    {
                        dwRep.Modify("t_tps.text = '" + intReturnCount.ToString() + "张'");
                        dwRep.Modify("t_tphj.text = '￥" + deReturnSum.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_tps.text = ''");
                        dwRep.Modify("t_tphj.text = ''");
                    }

                    // Unlike the other two report methods, both total objects are written even
                    // when the total is zero.
                    dwRep.Modify("t_hjje_d.text = '" + clsOpdPublic.DoubleConvertToCurrency((double)deTotalSum) + "'");
                    dwRep.Modify("t_hjje_x.text = '￥" + deTotalSum.ToString("###,##0.00") + "'");

                    // Buckets for dt_PayDetail rows, keyed by paytype code. The code-to-bucket
                    // mapping is fixed in the loop below, while the object each bucket is written
                    // to depends on the site flags.
                    decimal deXJ = 0;

                    decimal deYLK = 0;
                    decimal deBYZG = 0;
                    decimal deBYYYS = 0;
                    decimal deBCF = 0;
                    decimal deQTK = 0;
                    decimal deKNH = 0;
                    decimal deJZ = 0;
                    decimal deByzgs = 0;
                    decimal deTldz = 0;
                    decimal deGyjz = 0;
                    decimal deGmryCount = 0;
                    decimal deZfjt_zjt = 0;
                    // Default captions for the tt_ label objects. A caption changes only when the
                    // pay-type name table has a row with the matching code.
                    string jhy = "现金"; string yhk = "银行卡";
                    string zp = "支票"; string hkd = "汇款单";
                    string tldz = "铁路记帐";
                    string wxzf = "微信支付"; string zfb = "支付宝";
                    string ybk = "医保卡";
                    string fs = "省区记账";
                    string zfb_hn = "湛健通";
                    // When the name table is present, rows with codes #0 to #8 and #21 replace the
                    // matching default caption. A later row with the same code overwrites an
                    // earlier one.
                    if (dtLoveHjalririaPayType != null)
                    {
                        for (int i = 0; i < dtLoveHjalririaPayType.Rows.Count; i++)
                        {
                            if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#0")
                            {
                                jhy = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#1")
                            {
                                yhk = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#2")
                            {
                                zp = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#3")
                            {
                                ybk = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#4")
                            {
                                wxzf = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#5")
                            {
                                zfb = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#6")
                            {
                                hkd = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#7")
                            {
                                fs = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#8")
                            {
                                tldz = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#9")
                            {
                                var s1 = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#10")
                            {
                                var s2 = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                            else if (dtLoveHjalririaPayType.Rows[i]["paytype"].ToString() == "#21")
                            {
                                zfb_hn = dtLoveHjalririaPayType.Rows[i]["payname"].ToString();
                            }
                        }
                    }
                    // Any exception from these caption writes is swallowed, so the figures below
                    // are still written.
                    try
                    {
                        dwRep.Modify("tt_xj.text = '" + jhy + "'");
                        dwRep.Modify("tt_yhk.text = '" + yhk + "'");
                        dwRep.Modify("tt_zp.text = '" + zp + "'");
                        dwRep.Modify("tt_hkd.text = '" + hkd + "'");
                        dwRep.Modify("tt_tldz.text = '" + tldz + "'");
                        dwRep.Modify("tt_wxzf.text = '" + wxzf + "'");
                        dwRep.Modify("tt_zfb.text = '" + zfb + "'");
                        dwRep.Modify("tt_ybk.text = '" + ybk + "'");
                        dwRep.Modify("tt_jz.text = '" + fs + "'");
                        dwRep.Modify("tt_jz.text = '" + fs + "'");
                        dwRep.Modify("tt_zjt.text = '" + zfb_hn + "'");
                    }
                    catch { }
                    // Sums paysum by pay code. "#8" has its own bucket in every build. Every
                    // unlisted code falls into the final else.
                    for (int i = 0; i < dt_PayDetail.Rows.Count; i++)
                    {
                        // Codes are compared as exact strings, so the chain matches only codes
                        // written exactly like these. Any other text, including an empty paytype,
                        // falls to the final else.
                        if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#0")
                        {
                            deXJ +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#1")
                        {
                            deYLK +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#2")
                        {
                            deBYZG +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#3")
                        {
                            deBYYYS +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#4")
                        {
                            deBCF +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#5")
                        {
                            deKNH +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#6")
                        {
                            deQTK +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#7")
                        {
                            deJZ +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#8")
                        {
                            deTldz +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#9")
                        {
                            deGyjz +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#10")
                        {
                            deGmryCount +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else if (dt_PayDetail.Rows[i]["paytype"].ToString() == "#21")
                        {
                            deZfjt_zjt +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                        else
                        {
                            deByzgs +=
                                clsOpdPublic.m_decConvertObjToDecimal(dt_PayDetail.Rows[i]["paysum"]);
                        }
                    }
                    // For HuangJing the #4 sum is folded into the #2 sum before output, so #2
                    // 300.00 and #4 50.00 show together as 350.00 in t_zp.
                    if (blnZYYY_HJ_Flag)
                    {
                        deBYZG += deBCF;
                    }

                    // t_xj takes the #0 pay sum in every site branch, and a zero sum blanks it.
                    if (deXJ != 0)
                    {
                        dwRep.Modify("t_xj.text = '￥" + deXJ.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_xj.text = ''");
                    }
                    // HuangJing mapping: t_yhk and t_zp come from pay codes, while t_sq, t_sb and
                    // t_jz come from the third invoice split, not from the pay-detail table.
                    if (blnZYYY_HJ_Flag)
                    {
                        if (deYLK != 0)
                        {
                            dwRep.Modify("t_yhk.text = '￥" + deYLK.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_yhk.text = ''");
                        }
                        if (deBYZG != 0)
                        {
                            dwRep.Modify("t_zp.text = '￥" + deBYZG.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_zp.text = ''");
                        }
                        if (deGmryBcfSum != 0)
                        {
                            dwRep.Modify("t_sq.text = '￥" + deGmryBcfSum.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_sq.text = ''");
                        }
                        if (deDypzSum != 0)
                        {
                            dwRep.Modify("t_sb.text = '￥" + deDypzSum.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_sb.text = ''");
                        }

                        if (deByzgje != 0)
                        {
                            dwRep.Modify("t_jz.text = '￥" + deByzgje.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_jz.text = ''");
                        }
                    }
                    else
                    {
                        // Mapping when HuangJing is not set: t_jz takes the #7 pay sum, and t_tcj
                        // takes the deYhk invoice bucket, which in Standard already includes the
                        // railway amount.
                        if (deJZ != 0)
                        {
                            dwRep.Modify("t_jz.text = '￥" + deJZ.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_jz.text = ''");
                        }
                        if (deYhk != 0)
                        {
                            dwRep.Modify("t_tcj.text = '￥" + deYhk.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_tcj.text = ''");
                        }
                        // t_gyjz shows the #9 pay sum and is written only under the two site
                        // flags. Without them this method does not touch it.
                        if ((blnSLYY_WSGY_Flag || blnDGSFY_ZGY_Flag) && deGyjz != 0)
                        {
                            dwRep.Modify("t_gyjz.text = '￥" + deGyjz.ToString("###,##0.00") + "'");
                        }
                        else if (blnSLYY_WSGY_Flag || blnDGSFY_ZGY_Flag)
                        {
                            dwRep.Modify("t_gyjz.text = ''");
                        }
                        // Standard builds show the #1 card amount net of a fee, together with
                        // t_yhksxf and t_ybk. They do not write the objects for #2, #4, #5, #6,
                        // #8, #10, #21, deCY, the hjalriria amount or t_jsje that the other branch
                        // fills.
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Standard))
                        {
                            // The fee is rounded by formatting it to two places and parsing it
                            // back, so the net card amount is worked out from the same fee that is
                            // printed.
                            var deYHKsxf = System.Convert.ToDecimal((deYLK * this.m_decYhksxfScale).ToString("0.00"));
                            // The card object shows deYLK minus the rounded fee: 2000.00 gives a
                            // fee of 1.00 and shows ￥1,999.00.
                            if (deYLK != 0)
                            {
                                dwRep.Modify("t_yhk.text = '￥" + (deYLK - deYHKsxf).ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_yhk.text = ''");
                            }
                            // A small card total can round the fee to zero. For example, 8.00 ×
                            // 0.0005 = 0.004, which formats as 0.00, so t_yhksxf is blanked and
                            // t_yhk shows the full 8.00.
                            if (deYHKsxf != 0)
                            {
                                dwRep.Modify("t_yhksxf.text = '￥" + deYHKsxf.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_yhksxf.text = ''");
                            }
                            // The #3 sum goes to t_ybk. Any exception from this write is swallowed
                            // so the arrearage and invoice sections still run.
                            try
                            {
                                if (deBYYYS != 0)
                                {
                                    dwRep.Modify("t_ybk.text = '￥" + deBYYYS.ToString("###,##0.00") + "'");
                                }
                                else
                                {
                                    dwRep.Modify("t_ybk.text = ''");
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            // Mapping of pay codes to objects in this branch: #1 t_yhk, #2 t_zp,
                            // #4 t_wxzf, #6 t_hkd, #5 t_zfb, #8 t_tldz, #10 t_wjzdje, #3 t_ybk and
                            // #21 t_zjt. deCY goes to t_jzdje and the hjalriria amount to
                            // t_yydzje.
                            if (deYLK != 0)
                            {
                                dwRep.Modify("t_yhk.text = '￥" + deYLK.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_yhk.text = ''");
                            }
                            if (deBYZG != 0)
                            {
                                dwRep.Modify("t_zp.text = '￥" + deBYZG.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_zp.text = ''");
                            }
                            if (deBCF != 0)
                            {
                                dwRep.Modify("t_wxzf.text = '￥" + deBCF.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_wxzf.text = ''");
                            }
                            if (deQTK != 0)
                            {
                                dwRep.Modify("t_hkd.text = '￥" + deQTK.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_hkd.text = ''");
                            }
                            if (deKNH != 0)
                            {
                                dwRep.Modify("t_zfb.text = '￥" + deKNH.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_zfb.text = ''");
                            }

                            if (deTldz != 0)
                            {
                                dwRep.Modify("t_tldz.text = '￥" + deTldz.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_tldz.text = ''");
                            }
                            // t_jzdje shows deCY after the bucket deductions. For example, rows
                            // outside the NoBill list worth 1000.00, with 300.00 of them in
                            // deducted buckets, show ￥700.00.
                            if (deCY != 0)
                            {
                                dwRep.Modify("t_jzdje.text = '￥" + deCY.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_jzdje.text = ''");
                            }
                            // Here t_wjzdje shows the #10 pay sum, while
                            // m_mthEmpDayReckoning_Sollavio puts the NoBill sum into an object of
                            // the same name.
                            if (deGmryCount != 0)
                            {
                                dwRep.Modify("t_wjzdje.text = '￥" + deGmryCount.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_wjzdje.text = ''");
                            }
                            // The hjalriria amount is negated before it is shown and before t_jsje
                            // is computed, so t_jsje is the total minus that amount. Example:
                            // total 500.00 and hjalriria 30.00 show -30.00 and 470.00. The Standard
                            // branch above does not negate it.
                            if (deLoveHjalriria != 0)
                            {
                                deLoveHjalriria = -deLoveHjalriria;
                                dwRep.Modify("t_yydzje.text = '￥" + deLoveHjalriria.ToString("###,##0.00") + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_yydzje.text = ''");
                            }
                            // The #3 sum goes to t_ybk. Exceptions from this write are swallowed
                            // so t_jsje and t_zjt are still attempted.
                            try
                            {
                                if (deBYYYS != 0)
                                {
                                    dwRep.Modify("t_ybk.text = '￥" + deBYYYS.ToString("###,##0.00") + "'");
                                }
                                else
                                {
                                    dwRep.Modify("t_ybk.text = ''");
                                }
                            }
                            catch { }
                            try
                            {
                                if (deTotalSum != 0)
                                    dwRep.Modify("t_jsje.text='￥" + (deTotalSum + deLoveHjalriria).ToString("###,##0.00") + "'");
                                else dwRep.Modify("t_jsje.text = ''");
                            }
                            catch { }

                            try
                            {
                                // The #21 sum goes to t_zjt. Exceptions are swallowed so the
                                // arrearage and invoice-number sections below still run.
                                if (deZfjt_zjt != 0)
                                    dwRep.Modify("t_zjt.text='￥" + deZfjt_zjt.ToString("###,##0.00") + "'");
                                else dwRep.Modify("t_zjt.text = ''");
                            }
                            catch { }
                        }
                    }
                    // Written in every site branch, through ModifyExt rather than Modify. A zero
                    // arrearage sum blanks it.
                    if (deArrearageSum != 0)
                    {
                        dwRep.ModifyExt(string.Concat("t_qfjzje.text = '￥",
                            deArrearageSum.ToString("###,##0.00"), "'"));
                    }
                    else
                    {
                        dwRep.ModifyExt("t_qfjzje.text = ''");
                    }

                    // One view serves all the invoice-number lists below; each block only swaps
                    // the RowFilter, and m_strGetPrnInvoNo sorts it by invono again. EmpID must
                    // not contain a single quote, because it is placed between quotes in the
                    // filter text.
                    DataView dvForSelectWindow = new DataView(dt_LBIH_INVORPT) { Sort = "invono asc" };

                    //发票
                    dvForSelectWindow.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";

                    // Flags 1 and 999 are listed together for t_kpdh. The returned text is already
                    // merged into ranges and wrapped by the viewer.
                    string strInvNoOut = m_strGetPrnInvoNo(dvForSelectWindow, m_objViewer);

                    // An empty result means no row for this employee matched the filter, and the
                    // object is blanked.
                    if (strInvNoOut != "")
                    {
                        dwRep.Modify("t_kpdh.text = '" + strInvNoOut + "'");
                        if (strInvNoOut.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length > 2)
                        {
                            int intLineCount = strInvNoOut.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length;
                        }
                    }
                    else
                        dwRep.Modify("t_kpdh.text = ''");

                    //发票
                    dvForSelectWindow.RowFilter = "empid = '" + EmpID + "' and flag = 4";
                    // Rows with flag 4 fill t_zfdh in the same merged and wrapped form.
                    strInvNoOut = m_strGetPrnInvoNo(dvForSelectWindow, m_objViewer);

                    if (strInvNoOut != "")
                    {
                        dwRep.Modify("t_zfdh.text = '" + strInvNoOut + "'");
                        if (strInvNoOut.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length > 1)
                        {
                            int intLineCount = strInvNoOut.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length;
                        }
                    }
                    else
                        dwRep.Modify("t_zfdh.text = ''");

                    //退票
                    dvForSelectWindow.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                    // Rows with flag 2 fill t_tpdh in the same merged and wrapped form.
                    strInvNoOut = m_strGetPrnInvoNo(dvForSelectWindow, m_objViewer);

                    if (strInvNoOut != "")
                    {
                        dwRep.Modify("t_tpdh.text = '" + strInvNoOut + "'");
                        if (strInvNoOut.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length > 1)
                        {
                            int intLineCount = strInvNoOut.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length;
                        }
                    }
                    else
                        dwRep.Modify("t_tpdh.text = ''");


                    //废票
                    dvForSelectWindow.RowFilter = "empid = '" + EmpID + "' and flag = 999";

                    //打印 原发票信息
                    string strOrgInvoNo = string.Empty, strOrgInvoList = string.Empty;
                    // Builds "invono(orginvono) " for each flag 999 row in invono order. For
                    // example, XX00105 with original XX00101 gives "XX00105(XX00101) ". Unlike the
                    // other lists, these are not merged into ranges.
                    foreach (DataRowView dr in dvForSelectWindow)
                    {
                        strOrgInvoList += dr["invono"].ToString() + "(" + dr["orginvono"].ToString() + ") ";
                    }
                    if (strOrgInvoList != string.Empty)
                    {
                        // The viewer wraps the list at width 66 and writes the result into
                        // strOrgInvoNo. With no flag 999 rows it stays empty and t_cddh is
                        // blanked.
                        this.m_objViewer.m_mthConvertNewLineStrLbl(strOrgInvoList, 66, ref strOrgInvoNo);
                    }
                    if (strOrgInvoNo != "")
                    {
                        dwRep.Modify("t_cddh.text = '" + strOrgInvoNo + "'");
                        if (strOrgInvoNo.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length > 1)
                        {
                            int intLineCount = strOrgInvoNo.Split(new string[] { "~r~n" }, StringSplitOptions.None).Length;
                        }
                    }
                    else
                        dwRep.Modify("t_cddh.text = ''");

                    //废票数
                    int intReversionCount = dvForSelectWindow.Count;
                    // The view still has the flag 999 filter, so this is the count of those rows.
                    // When it is nonzero, t_kps is replaced by printed plus these rows, for
                    // example 40 and 3 give 43张, even if no type_int 1 rows exist.
                    if (intReversionCount > 0)
                    {
                        dwRep.Modify("t_kps.text = '" + Convert.ToString(intPrintCount + intReversionCount) + "张'");
                        dwRep.Modify("t_cdps.text = '" + intReversionCount.ToString() + "张'");
                    }
                    else
                    {
                        dwRep.Modify("t_cdps.text = ''");
                    }

                    //医社保回销发票
                    try
                    {
                        // Rows with flag 998 fill t_hxdh. Any exception here, from the filter, the
                        // viewer or the write, is swallowed.
                        dvForSelectWindow.RowFilter = "empid = '" + EmpID + "' and flag = 998";
                        string strInvNoBac = m_strGetPrnInvoNo(dvForSelectWindow, m_objViewer);

                        if (strInvNoBac != "")
                            dwRep.Modify("t_hxdh.text = '" + strInvNoBac + "'");
                        else
                            dwRep.Modify("t_hxdh.text = ''");
                    }
                    catch { }

                    //有效总页数
                    if (blnZYYY_HJ_Flag)
                    {
                        // The valid count is printed minus returned minus cancelled, for example
                        // 50 − 3 − 2 = 45. A result of zero or less shows only the 张 suffix with
                        // no number.
                        intYxCount = intPrintCount - intReturnCount - intCancelCount;
                        dwRep.Modify("t_yxps.text = '" + (intYxCount > 0 ? intYxCount.ToString() : "") + "张'");
                    }
                    //打印类别统计
                    if (blnZYYY_HJ_Flag)
                    {
                        // HuangJing lists each category on its own row. dwRep is reset again, and
                        // a row is added for each nonzero catsum in dt_CatDetail order.
                        DataView cattotail
                            = new System.Data.DataView(dt_CatDetail);
                        int flag;

                        //初始化
                        dwRep.Reset();


                        //绑定数据
                        foreach (DataRowView drv in cattotail)
                        {
                            // Categories with a zero sum are skipped; catsum is turned into a
                            // string before it is converted.
                            if (clsOpdPublic.m_decConvertObjToDecimal(drv["catsum"].ToString()) == 0)
                                continue;

                            // InsertRow(0) adds a row after the last one and returns its row
                            // number, which the next two calls write into.
                            flag = dwRep.InsertRow(0);
                            dwRep.SetItemString(flag, "colcatname", drv["catname"].ToString().Trim());
                            dwRep.SetItemString(flag, "colcatsum", clsOpdPublic.m_decConvertObjToDecimal(drv["catsum"].ToString()).ToString("0.00"));

                        }

                    }
                    else if (!blnDGSFY_ZGY_Flag)
                    {
                        DataView groupcat
                        = new System.Data.DataView(dt_ChargeType);
                        groupcat.Sort = "groupid_chr asc";
                        try
                        {
                            m_mthAppendChargeCat(dwRep, groupcat);
                        }
                        catch { }
                    }
                    // The employee name passed in is written last, after every site branch.
                    dwRep.Modify("t_jkr.text = '" + EmpName + "'");
                    // Redraw resumes only after all objects and rows are set, and Refresh then
                    // repaints once.
                    dwRep.SetRedrawOn();
                    dwRep.Refresh();
                }
            }
            catch (Exception exp)
            {
                // Redraw is switched on here even if the exception came before it was switched
                // off, and then the exception message is shown.
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show(exp.Message, "失败",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 按每行四列追加收费类别
        /// </summary>
        /// <param name="dwRep"></param>
        /// <param name="dvChargeCat"></param>
        private static void m_mthAppendChargeCat(DataWindowControl dwRep, DataView dvChargeCat)
        {
            // Fills the grid that m_mthEmpDayReckoning uses. A null or empty view still adds one
            // empty row and returns.
            if (dvChargeCat == null || dvChargeCat.Count <= 0)
            {
                dwRep.InsertRow();
                return;
            }

            // intIndex counts the categories placed so far, and every fourth one starts a new row.
            // Six categories fill mc_1 to mc_4 of the first row and mc_1 and mc_2 of the second,
            // leaving mc_3 and mc_4 of the second row unwritten.
            int intIndex = 0;
            int intRow = 0;
            int intCol = 1;
            foreach (DataRowView drv in dvChargeCat)
            {
                if (intIndex % 4 == 0)
                {
                    intRow = dwRep.InsertRow();
                    intCol = 1;
                }
                // A blank group name is shown as 未分类项目. Amounts are formatted 0.00 with no
                // thousands grouping, so 1234.5 shows as 1234.50.
                string strGroupName = drv["groupname_chr"].ToString().Trim();
                if (strGroupName == "")
                    strGroupName = "未分类项目";
                dwRep.SetItemString(intRow, "mc_" + intCol.ToString(), strGroupName);
                dwRep.SetItemString(intRow, "je_" + intCol.ToString(), clsOpdPublic.m_decConvertObjToDecimal(drv["catsum"].ToString()).ToString("0.00"));
                intIndex++;
                intCol++;
            }
        }

        /// <summary>
        /// 按增加的行高调整表头
        /// </summary>
        private void m_mthSetHeader(int int_addRow_1, int int_addRow_2, int int_addRow_3, int int_addRow_4, DataWindowControl dwRep)
        {
            // The offsets are cumulative, so each later band moves down by the growth of every
            // band above it. Example: additions of 20, 0, 10 and 5 give intOffset2 = 20,
            // intOffset3 = 30 and intOffset4 = 35.
            int intOffset2 = int_addRow_1 + int_addRow_2;
            int intOffset3 = intOffset2 + int_addRow_3;
            int intOffset4 = intOffset3 + int_addRow_4;

            // Band 1, with 20 added: t_12 moves to 273 + 10 = 283, and line l_h_1 moves to 302 +
            // 20 = 322.
            if (int_addRow_1 != 0)
            {
                dwRep.Modify(string.Format("t_12.y = '{0}'", 273 + int_addRow_1 / 2));
                dwRep.Modify(string.Format("l_h_1.y1 = '{0}'", 302 + int_addRow_1));
                dwRep.Modify(string.Format("l_h_1.y2 = '{0}'", 302 + int_addRow_1));
            }
            // The body runs only when the first or second addition is nonzero. With 20 and 0, t_22
            // goes to 309 + 20 + 0 = 329, t_zfdh to 326 and l_h_2 to 353.
            if (intOffset2 != 0 || int_addRow_1 != 0 || int_addRow_2 != 0)
            {
                if (int_addRow_1 != 0 || int_addRow_2 != 0)
                {
                    // The half uses integer division, so an odd addition of 15 moves the label by
                    // 7 for this band.
                    dwRep.Modify(string.Format("t_22.y='{0}'", 309 + int_addRow_1 + int_addRow_2 / 2));
                    dwRep.Modify(string.Format("t_zfdh.y='{0}'", 306 + int_addRow_1));
                    dwRep.Modify(string.Format("l_h_2.y1='{0}'", 333 + intOffset2));
                    dwRep.Modify(string.Format("l_h_2.y2='{0}'", 333 + intOffset2));
                }
            }
            // Band 3, with 20, 0 and 10: t_23 goes to 340 + 20 + 5 = 365, t_tpdh to 357, and l_h_3
            // to 366 + 30 = 396.
            if (int_addRow_1 != 0 || int_addRow_2 != 0 || int_addRow_3 != 0)
            {
                dwRep.Modify(string.Format("t_23.y='{0}'", 340 + intOffset2 + int_addRow_3 / 2));
                dwRep.Modify(string.Format("t_tpdh.y='{0}'", 337 + intOffset2));
                dwRep.Modify(string.Format("l_h_3.y1='{0}'", 366 + intOffset3));
                dwRep.Modify(string.Format("l_h_3.y2='{0}'", 366 + intOffset3));
            }
            // Band 4, with 20, 0, 10 and 5: t_14 goes to 375 + 30 + 2 = 407, t_cddh to 401 and
            // l_h_4 to 436, and the header height is set to the same 436 as the last line. If all
            // four additions are zero, nothing is changed.
            if (int_addRow_1 != 0 || int_addRow_2 != 0 || int_addRow_3 != 0 || int_addRow_4 != 0)
            {
                dwRep.Modify(string.Format("t_14.y='{0}'", 375 + intOffset3 + int_addRow_4 / 2));
                dwRep.Modify(string.Format("t_cddh.y='{0}'", 371 + intOffset3));
                dwRep.Modify(string.Format("l_h_4.y1='{0}'", 401 + intOffset4));
                dwRep.Modify(string.Format("l_h_4.y2='{0}'", 401 + intOffset4));
                dwRep.Refresh();
                dwRep.Modify(string.Format("datawindow.header.height = '{0}'", 401 + intOffset4));
            }
        }

        /// <summary>
        /// 员工一日账单(按数量和金额统计)
        /// </summary>
        public void m_mthEmpDayReckoning_GY(bool MonitorFlag, string EmpID, string EmpName, bool IsRec,
                                            List<string> RecEmpId, List<string> RecTimeArr, string RptID,
                                            List<string> arrPaytype1, List<string> arrPaytype2, List<string> arrPaytypeRailway,
                                            List<string> p_arrJz_slx, List<string> p_arrJz_syb, List<string> p_arrJz_byzg,
                                            List<string> p_arrJz_xyzg, List<string> p_arrJz_bylx, List<string> p_arrJz_xylx,
                                            List<string> p_arrJz_Zgtm, List<string> p_arrJz_Jmtm, List<string> p_arrYlk_xj,
                                            List<string> p_arrYbk_ykt, List<string> p_arrTm, DataWindowControl dwRep, string ConfirmEmpName)
        {
            // The tables arrive through out parameters of m_lngDayReckoning_GY. A service
            // exception is logged and leaves res at 0, which ends the method at the result check
            // without touching the report.
            DataTable dtInvoice = null;
            DataTable dtInvoRpt = null;
            DataTable dtPayDetail = null;
            DataTable dtCatDetail = null;
            string strBalanceNo = string.Empty;
            string strEmpCode = string.Empty;
            try
            {
                long res = 0;

                Inf_clsSvc_ChargeReport_Query query = null;
                try
                {
                    query = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    // EmpName, the employee code and the balance number are passed by ref, so
                    // t_jkr and t_xiaojiehao show whatever the service leaves in them.
                    res = query.m_lngDayReckoning_GY(ref strEmpCode, ref strBalanceNo, ref EmpName, EmpID, IsRec,
                                                     RecEmpId, RecTimeArr, RptID,
                                                     out dtInvoice, out dtInvoRpt, out dtPayDetail, out dtCatDetail);
                }
                catch (Exception e)
                {
                    clsLogText oclsLog = new clsLogText();
                    oclsLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (query != null)
                        query = null;
                }

                // No drawing happens for a zero or negative result, and no message is shown.
                if (res <= 0)
                    return;

                dwRep.SetRedrawOff();
                dwRep.Reset();
                // One data row is inserted because the method ends by writing EmpID into column
                // col1 of row 1.
                dwRep.InsertRow(0);

                DataView dvInvoice = new DataView(dtInvoice);
                m_intCharCount = dtInvoice.Rows.Count;
                if (IsRec)
                    dwRep.Modify("t_jzrq.text = '" + RecTimeArr[0].ToString().Substring(0, 10) + "'");
                else
                    dwRep.Modify("t_jzrq.text = ''");
                // Same earliest-to-latest invotime range as in the other reports.
                dvInvoice.Sort = "invotime asc";
                if (dvInvoice.Count > 0)
                {
                    dwRep.Modify("t_fpsj.text = '" + dvInvoice[0]["invotime"].ToString().Trim() + "～" +
                                 dvInvoice[dvInvoice.Count - 1]["invotime"].ToString().Trim() + "'");
                }
                else
                    dwRep.Modify("t_fpsj.text = ''");

                int intPrintCount = 0;
                int intCancelCount = 0;
                int intReturnCount = 0;
                decimal dePrintSum = 0;
                decimal deCancelSum = 0;
                decimal deReturnSum = 0;
                decimal deTotalSum = 0;
                decimal deAcctSum = 0;
                decimal deLoveHeartSum = 0;

                // Count and sum pairs by type_int work as in m_mthEmpDayReckoning, and the total
                // and loveheart sums take every row.
                foreach (DataRowView drv in dvInvoice)
                {
                    string strType = drv["type_int"].ToString();
                    if (strType == "1")
                    {
                        intPrintCount++;
                        dePrintSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    }
                    else if (strType == "2")
                    {
                        intReturnCount++;
                        deReturnSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    }
                    else if (strType == "4")
                    {
                        intCancelCount++;
                        deCancelSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    }
                    deTotalSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    deLoveHeartSum += clsOpdPublic.m_decConvertObjToDecimal(drv["loveheartacctsum_mny"]);

                    string strPaytypeID = drv["paytypeid_chr"].ToString();
                    // deAcctSum takes acctsum_mny from rows whose ID is in none of arrPaytype1,
                    // arrPaytype2 and p_arrYbk_ykt, and is shown in t_jz.
                    if (arrPaytype1.IndexOf(strPaytypeID) < 0 && arrPaytype2.IndexOf(strPaytypeID) < 0 &&
                        p_arrYbk_ykt.IndexOf(strPaytypeID) < 0)
                    {
                        deAcctSum += clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"]);
                    }
                }

                if (intPrintCount > 0)
                {
                    dwRep.Modify("t_kps.text = '" + intPrintCount.ToString() + "张'");
                    dwRep.Modify("t_kphj.text = '￥" + dePrintSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_kps.text = ''");
                    dwRep.Modify("t_kphj.text = ''");
                }
                if (intCancelCount > 0)
                {
                    dwRep.Modify("t_zfs.text = '" + intCancelCount.ToString() + "张'");
                    dwRep.Modify("t_zfhj.text = '￥" + deCancelSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_zfs.text = ''");
                    dwRep.Modify("t_zfhj.text = ''");
                }
                if (intReturnCount > 0)
                {
                    dwRep.Modify("t_tps.text = '" + intReturnCount.ToString() + "张'");
                    dwRep.Modify("t_tphj.text = '￥" + deReturnSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_tps.text = ''");
                    dwRep.Modify("t_tphj.text = ''");
                }
                // A zero total blanks both total objects instead of showing zero amounts.
                if (deTotalSum != 0)
                {
                    dwRep.Modify("t_hjje_d.text = '" + clsOpdPublic.DoubleConvertToCurrency((double)deTotalSum) + "'");
                    dwRep.Modify("t_hjje_x.text = '￥" + deTotalSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_hjje_d.text = ''");
                    dwRep.Modify("t_hjje_x.text = ''");
                }
                // The loveheart total goes to t_tldz, formatted without the ￥ prefix that the
                // other amounts carry.
                if (deLoveHeartSum != 0)
                    dwRep.Modify("t_tldz.text = '" + deLoveHeartSum.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_tldz.text = ''");

                //按支付方式汇总
                decimal deXJ = 0;
                decimal deYLK = 0;
                decimal deZP = 0;
                decimal deICK = 0;
                decimal deHKD = 0;
                decimal deQT = 0;
                decimal deYFK = 0;

                // DefaultView belongs to the table, so each RowFilter set below replaces the one
                // before, and the last filter is still on the table after the method ends.
                DataView dvPayDetail = dtPayDetail.DefaultView;
                // Rows of type 0 are summed by pay code. #5 and every other code not listed land
                // in deQT.
                dvPayDetail.RowFilter = "type=0";
                foreach (DataRowView drv in dvPayDetail)
                {
                    decimal dePaySum = clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"]);
                    clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString());
                    switch (drv["paytype"].ToString())
                    {
                        case "#0":
                            deXJ += dePaySum;
                            break;
                        case "#1":
                            deYLK += dePaySum;
                            break;
                        case "#2":
                            deZP += dePaySum;
                            break;
                        case "#3":
                            deICK += dePaySum;
                            break;
                        case "#4":
                            deHKD += dePaySum;
                            break;
                        case "#6":
                            deYFK += dePaySum;
                            break;
                        default:
                            deQT += dePaySum;
                            break;
                    }
                }

                if (deXJ != 0)
                    dwRep.Modify("t_xj.text = '￥" + deXJ.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_xj.text = ''");
                if (deYLK != 0)
                    dwRep.Modify("t_yhk.text = '￥" + deYLK.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_yhk.text = ''");
                if (deZP != 0)
                    dwRep.Modify("t_zp.text = '￥" + deZP.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_zp.text = ''");
                if (deICK != 0)
                    dwRep.Modify("t_ick.text = '￥" + deICK.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_ick.text = ''");
                if (deHKD != 0)
                    dwRep.Modify("t_hkd.text = '￥" + deHKD.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_hkd.text = ''");
                if (deQT != 0)
                    dwRep.Modify("t_qt.text = '￥" + deQT.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_qt.text = ''");
                if (deYFK != 0)
                    dwRep.Modify("t_yfk.text = '￥" + deYFK.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_yfk.text = ''");
                // t_jz shows the invoice-based deAcctSum, not a pay-detail sum.
                if (deAcctSum != 0)
                    dwRep.Modify("t_jz.text = '￥" + deAcctSum.ToString("###,##0.00") + "'");
                else
                    dwRep.Modify("t_jz.text = ''");

                //按数量和金额统计
                decimal deYlkCount = 0, deYlkSum = 0;
                decimal deYlJhCount = 0, deYlJhSum = 0;
                decimal deYlNjhCount = 0, deYlNjhSum = 0;
                decimal deYbkJhCount = 0, deYbkJhSum = 0;
                decimal deYbkNhCount = 0, deYbkNhSum = 0;
                decimal deYbkGhCount = 0, deYbkGhSum = 0;
                decimal deYbkJmCount = 0, deYbkJmSum = 0;
                decimal deJzLxCount = 0, deJzLxSum = 0;
                decimal deJzYbCount = 0, deJzYbSum = 0;
                decimal deJzZgtmCount = 0, deJzZgtmSum = 0;
                decimal deJzJmtmCount = 0, deJzJmtmSum = 0;
                decimal deJzByCount = 0, deJzBySum = 0;
                decimal deJzZgCount = 0, deJzZgSum = 0;
                decimal deJzBylxCount = 0, deJzBylxSum = 0;
                decimal deJzXylxCount = 0, deJzXylxSum = 0;
                decimal deXjCount = 0, deXjSum = 0;
                decimal deYfkByCount = 0, deYfkBySum = 0;
                decimal deYfkZgCount = 0, deYfkZgSum = 0;
                decimal deYhCount = 0, deYhSum = 0;
                decimal deQtCount = 0, deQtSum = 0;
                // deNums and deSum hold the count and amount of the current row and are reused by
                // the two loops below.
                decimal deNums;
                decimal deSum;

                // Rows of type 1 carry a count in chargenums and an amount in paysum. A row that
                // matches none of the tests below is left out of every total, because no later
                // filter takes type 1.
                dvPayDetail.RowFilter = "type=1";
                foreach (DataRowView drv in dvPayDetail)
                {
                    deNums = clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString().Trim());
                    deSum = clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"].ToString().Trim());
                    string strPayType = drv["paytype"].ToString().Trim();
                    // Tests are substrings and the first match wins. "#建行银联卡" does not contain
                    // "#银联卡", because # comes before 建, so it needs its own test; it then counts
                    // in the card total and the 建行 sub-bucket. A name with 建行 but no card marker
                    // lands in deYbkJh, and a name containing the digit 1 that missed the earlier
                    // tests lands in deYbkJm.
                    if (strPayType.Contains("#银联卡") || strPayType.Contains("#建行银联卡"))
                    {
                        deYlkCount += deNums;
                        deYlkSum += deSum;
                        if (strPayType.Contains("#建行银联卡"))
                        {
                            deYlJhCount += deNums;
                            deYlJhSum += deSum;
                        }
                        else
                        {
                            deYlNjhCount += deNums;
                            deYlNjhSum += deSum;
                        }
                    }
                    else if (strPayType.Contains("建行"))
                    {
                        deYbkJhCount += deNums;
                        deYbkJhSum += deSum;
                    }
                    else if (strPayType.Contains("农行"))
                    {
                        deYbkNhCount += deNums;
                        deYbkNhSum += deSum;
                    }
                    else if (strPayType.Contains("工行"))
                    {
                        deYbkGhCount += deNums;
                        deYbkGhSum += deSum;
                    }
                    else if (strPayType.Contains("居民") || strPayType.Contains("1"))
                    {
                        deYbkJmCount += deNums;
                        deYbkJmSum += deSum;
                    }
                }

                // Invoice rows give the counts for the account buckets: type_int 1 counts +1 and
                // any other type −1. Two printed rows and one return in one bucket give a count of
                // 1, and amounts add as stored.
                foreach (DataRowView drv in dvInvoice)
                {
                    string strPaytypeID = drv["paytypeid_chr"].ToString();
                    deNums = drv["type_int"].ToString() == "1" ? 1 : -1;
                    deSum = clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"].ToString().Trim());
                    // The first list that contains the ID wins, and IDs in none of these lists are
                    // skipped. p_arrJz_syb is not tested here; it is applied to #6 pay rows below.
                    if (p_arrJz_slx.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzLxCount += deNums;
                        deJzLxSum += deSum;
                    }
                    else if (p_arrJz_byzg.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzByCount += deNums;
                        deJzBySum += deSum;
                    }
                    else if (p_arrJz_xyzg.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzZgCount += deNums;
                        deJzZgSum += deSum;
                    }
                    else if (p_arrJz_bylx.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzBylxCount += deNums;
                        deJzBylxSum += deSum;
                    }
                    else if (p_arrJz_xylx.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzXylxCount += deNums;
                        deJzXylxSum += deSum;
                    }
                    else if (p_arrJz_Zgtm.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzZgtmCount += deNums;
                        deJzZgtmSum += deSum;
                    }
                    else if (p_arrJz_Jmtm.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzJmtmCount += deNums;
                        deJzJmtmSum += deSum;
                    }
                }

                // Codes #0, #2 and #4 are summed together for the t_xj_je and t_xj_sl pair. These
                // are separate from the t_xj object written from #0 alone above.
                dvPayDetail.RowFilter = "type=0 and (paytype='#0' or paytype='#2' or paytype='#4')";
                foreach (DataRowView drv in dvPayDetail)
                {
                    deXjCount += clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString().Trim());
                    deXjSum += clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"].ToString().Trim());
                }

                // Rows with #6 are split by paytypeid_chr, so the pay-detail table must have that
                // column. Rows whose ID is in none of the three lists are dropped.
                dvPayDetail.RowFilter = "type=0 and paytype='#6'";
                foreach (DataRowView drv in dvPayDetail)
                {
                    string strPaytypeID = drv["paytypeid_chr"].ToString();
                    if (p_arrJz_byzg.IndexOf(strPaytypeID) >= 0)
                    {
                        deYfkByCount += clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString().Trim());
                        deYfkBySum += clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"].ToString().Trim());
                    }
                    else if (p_arrJz_xyzg.IndexOf(strPaytypeID) >= 0)
                    {
                        deYfkZgCount += clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString().Trim());
                        deYfkZgSum += clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"].ToString().Trim());
                    }
                    else if (p_arrJz_syb.IndexOf(strPaytypeID) >= 0)
                    {
                        deJzYbCount += clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString().Trim());
                        deJzYbSum += clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"].ToString().Trim());
                    }
                }

                // Only type 2 rows whose paytype is exactly '#优惠金额' are read.
                dvPayDetail.RowFilter = "type=2 and paytype='#优惠金额'";
                foreach (DataRowView drv in dvPayDetail)
                {
                    deYhCount += clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString().Trim());
                    deYhSum += clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"].ToString().Trim());
                }

                // Every type 0 code other than #0, #1, #2, #3, #4 and #6, such as #5 or #21, goes
                // to the t_qt_je and t_qt_sl pair.
                dvPayDetail.RowFilter = "type=0 and paytype<>'#0' and paytype<>'#1' and paytype<>'#2' and paytype<>'#3' and paytype<>'#4' and paytype<>'#6'";
                foreach (DataRowView drv in dvPayDetail)
                {
                    deQtCount += clsOpdPublic.m_decConvertObjToDecimal(drv["chargenums"].ToString().Trim());
                    deQtSum += clsOpdPublic.m_decConvertObjToDecimal(drv["paysum"].ToString().Trim());
                }

                // Each call writes <prefix>_je and <prefix>_sl. A null format uses the decimal's
                // default text, so t_jz_by is the only amount forced to two decimals.
                m_mthSetAmountAndCount(dwRep, "t_ylk", deYlkSum, deYlkCount, null);
                m_mthSetAmountAndCount(dwRep, "t_yljh", deYlJhSum, deYlJhCount, null);
                m_mthSetAmountAndCount(dwRep, "t_ylnjh", deYlNjhSum, deYlNjhCount, null);
                m_mthSetAmountAndCount(dwRep, "t_ybk_jh", deYbkJhSum, deYbkJhCount, null);
                m_mthSetAmountAndCount(dwRep, "t_ybk_nh", deYbkNhSum, deYbkNhCount, null);
                m_mthSetAmountAndCount(dwRep, "t_ybk_gh", deYbkGhSum, deYbkGhCount, null);
                m_mthSetAmountAndCount(dwRep, "t_ybk_jm", deYbkJmSum, deYbkJmCount, null);
                m_mthSetAmountAndCount(dwRep, "t_jz_lx", deJzLxSum, deJzLxCount, null);
                m_mthSetAmountAndCount(dwRep, "t_jz_yb", deJzYbSum, deJzYbCount, null);
                m_mthSetAmountAndCount(dwRep, "t_jz_zgtm", deJzZgtmSum, deJzZgtmCount, null);
                m_mthSetAmountAndCount(dwRep, "t_jz_jmtm", deJzJmtmSum, deJzJmtmCount, null);
                m_mthSetAmountAndCount(dwRep, "t_jz_by", deJzBySum, deJzByCount, "0.00");
                m_mthSetAmountAndCount(dwRep, "t_jz_zg", deJzZgSum, deJzZgCount, null);
                m_mthSetAmountAndCount(dwRep, "t_jz_bylx", deJzBylxSum, deJzBylxCount, null);
                m_mthSetAmountAndCount(dwRep, "t_jz_xylx", deJzXylxSum, deJzXylxCount, null);
                m_mthSetAmountAndCount(dwRep, "t_xj", deXjSum, deXjCount, null);
                m_mthSetAmountAndCount(dwRep, "t_yfk_by", deYfkBySum, deYfkByCount, null);
                m_mthSetAmountAndCount(dwRep, "t_yfk_zg", deYfkZgSum, deYfkZgCount, null);
                m_mthSetAmountAndCount(dwRep, "t_yh", deYhSum, deYhCount, null);
                m_mthSetAmountAndCount(dwRep, "t_qt", deQtSum, deQtCount, null);

                //发票
                DataView dvInvoRpt = new DataView(dtInvoRpt)
                {
                    Sort = "invono asc",
                    RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)"
                };
                // t_kpdh, t_zfdh, t_tpdh and t_cddh use the same flag sets as in
                // m_mthEmpDayReckoning.
                string strInvNoOut = m_strGetPrnInvoNo(dvInvoRpt, m_objViewer);
                if (strInvNoOut != "")
                    dwRep.Modify("t_kpdh.text = '" + strInvNoOut + "'");
                else
                    dwRep.Modify("t_kpdh.text = ''");
                dwRep.SetRedrawOn();
                dwRep.Refresh();

                dvInvoRpt.RowFilter = "empid = '" + EmpID + "' and flag = 4";
                strInvNoOut = m_strGetPrnInvoNo(dvInvoRpt, m_objViewer);
                if (strInvNoOut != "")
                    dwRep.Modify("t_zfdh.text = '" + strInvNoOut + "'");
                else
                    dwRep.Modify("t_zfdh.text = ''");

                //退票
                dvInvoRpt.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                strInvNoOut = m_strGetPrnInvoNo(dvInvoRpt, m_objViewer);
                if (strInvNoOut != "")
                    dwRep.Modify("t_tpdh.text = '" + strInvNoOut + "'");
                else
                    dwRep.Modify("t_tpdh.text = ''");

                //废票
                dvInvoRpt.RowFilter = "empid = '" + EmpID + "' and flag = 999";
                // Here t_cddh lists flag 999 invoice numbers as merged ranges, not the
                // invono(orginvono) pairs the other two reports show.
                strInvNoOut = m_strGetPrnInvoNo(dvInvoRpt, m_objViewer);
                if (strInvNoOut != "")
                    dwRep.Modify("t_cddh.text = '" + strInvNoOut + "'");
                else
                    dwRep.Modify("t_cddh.text = ''");

                // Counted while the flag 999 filter is still applied. A nonzero count rewrites
                // t_kps as printed plus these rows.
                int intReversionCount = dvInvoRpt.Count;
                if (intReversionCount > 0)
                {
                    dwRep.Modify("t_kps.text = '" + Convert.ToString(intPrintCount + intReversionCount) + "张'");
                    dwRep.Modify("t_cdps.text = '" + intReversionCount.ToString() + "张'");
                }
                else
                {
                    dwRep.Modify("t_cdps.text = ''");
                }

                //收费类别
                DataView dvCat = new DataView(dtCatDetail);
                dvCat.Sort = "groupid_chr asc";
                try
                {
                    // All 16 name and amount slot pairs are blanked first, so slots beyond the
                    // number of categories stay empty.
                    for (int intCol = 1; intCol <= 16; intCol++)
                    {
                        dwRep.Modify("t_mc_" + intCol.ToString() + ".text = ''");
                        dwRep.Modify("t_je_" + intCol.ToString() + ".text = ''");
                    }
                    // Categories fill slots 1 to 16 in groupid_chr order, and any beyond 16 are
                    // dropped. Unlike the grid helper, zero sums and blank names are written as
                    // they are, and any exception is swallowed.
                    int intIndex = 1;
                    foreach (DataRowView drv in dvCat)
                    {
                        if (intIndex > 16)
                            break;
                        dwRep.Modify("t_mc_" + intIndex.ToString() + ".text = '" + drv["groupname_chr"].ToString().Trim() + "'");
                        dwRep.Modify("t_je_" + intIndex.ToString() + ".text = '" + clsOpdPublic.m_decConvertObjToDecimal(drv["catsum"].ToString()).ToString("0.00") + "'");
                        intIndex++;
                    }
                }
                catch { }

                // The balance number is the value the service returned through its ref parameter.
                dwRep.Modify("t_xiaojiehao.text = '" + strBalanceNo + "'");
                // Shown as the name followed by the code in brackets, so name X with code 0123
                // gives X[0123]. An empty name blanks the object even if a code came back.
                if (EmpName != "")
                    dwRep.Modify("t_jkr.text = '" + EmpName + "[" + strEmpCode + "]'");
                else
                    dwRep.Modify("t_jkr.text = ''");
                // Row 1 exists because of the InsertRow at the start; EmpID is stored there in
                // col1 as a SqlString.
                dwRep.SetItemSqlString(1, "col1", new SqlString(EmpID));
                // With MonitorFlag set, the confirming employee's name and today's date in
                // yyyy-MM-dd form are added.
                if (MonitorFlag)
                {
                    dwRep.Modify("t_shr.text = '" + ConfirmEmpName + "'");
                    dwRep.Modify("t_shsj.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                }
                dwRep.SetRedrawOn();
                // The report is set to read-only after everything is drawn, and then refreshed.
                dwRep.Modify("DataWindow.ReadOnly='yes'");
                dwRep.Refresh();
            }
            catch (Exception exp)
            {
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show(exp.Message, "失败",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置金额与数量
        /// </summary>
        private static void m_mthSetAmountAndCount(DataWindowControl dwRep, string strPrefix, decimal decAmount, decimal decCount, string strAmountFormat)
        {
            // A zero amount blanks both texts even when the count is not zero, for example a count
            // of 2 with amounts of +50.00 and −50.00.
            if (decAmount != 0)
            {
                dwRep.Modify(strPrefix + "_je.text = '" + decAmount.ToString(strAmountFormat) + "'");
                dwRep.Modify(strPrefix + "_sl.text = '" + decCount.ToString() + "'");
            }
            else
            {
                dwRep.Modify(strPrefix + "_je.text = ''");
                dwRep.Modify(strPrefix + "_sl.text = ''");
            }
        }

        /// <summary>
        /// 员工一日账单(含作废、退费明细)
        /// </summary>
        public void m_mthEmpDayReckoning_Sollavio(string p_strHjalririaId, string EmpID, string EmpName, bool IsRec,
                                              List<string> RecTimeArr, string RptID,
                                              List<string> arrPaytype1, List<string> arrPaytype2, List<string> arrPaytype3,
                                              List<string> arrPaytypeRailway, List<string> arrPaytypeNoBill,
                                              List<string> arrHjalririaPay, DataWindowControl dwRep)
        {
            // The tables and the two counts arrive through out parameters. A service exception is
            // logged and leaves res at 0, so the method returns before touching the report.
            DataTable dtInvoice = null;
            DataTable dtInvoRpt = null;
            DataTable dtPayDetail = null;
            DataTable dtChargeType = null;
            DataTable dtCatDetail = null;
            DataTable dtDetail = null;
            // Both counts come straight from the service and fill t_jzs and t_cfs when they are
            // above zero.
            decimal decCfCount = 0;
            decimal decJzCount = 0;
            try
            {
                long res = 0;

                Inf_clsSvc_ChargeReport_Query query = null;
                try
                {
                    query = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    // The list sent to the service joins five lists, then removes each arrPaytype3
                    // entry once. List.Remove drops only the first match, so arrPaytype1 {A, B},
                    // arrHjalririaPay {B} and arrPaytype3 {B} send {A, B}.
                    List<string> lstPaytype = new List<string>();
                    if (arrPaytype1 != null && arrPaytype1.Count > 0)
                        lstPaytype.AddRange(arrPaytype1);
                    if (arrPaytype2 != null && arrPaytype2.Count > 0)
                        lstPaytype.AddRange(arrPaytype2);
                    if (arrPaytypeRailway != null && arrPaytypeRailway.Count > 0)
                        lstPaytype.AddRange(arrPaytypeRailway);
                    if (arrHjalririaPay != null && arrHjalririaPay.Count > 0)
                        lstPaytype.AddRange(arrHjalririaPay);
                    if (arrPaytypeNoBill != null && arrPaytypeNoBill.Count > 0)
                        lstPaytype.AddRange(arrPaytypeNoBill);
                    // Null lists are skipped only while this list is built. The invoice loop below
                    // calls IndexOf on the pay-type lists, so they must not be null once any
                    // invoice row exists.
                    if (arrPaytype3 != null && arrPaytype3.Count > 0)
                    {
                        foreach (string strPaytype in arrPaytype3)
                        {
                            lstPaytype.Remove(strPaytype);
                        }
                    }
                    res = query.m_lngDayReckoning_Sollavio(p_strHjalririaId, EmpID, IsRec, RecTimeArr, RptID,
                                                       out dtInvoice, out dtInvoRpt, out dtPayDetail, out dtChargeType, out dtCatDetail,
                                                       out decJzCount, out decCfCount, lstPaytype, out dtDetail);
                }
                catch (Exception e)
                {
                    clsLogText oclsLog = new clsLogText();
                    oclsLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (query != null)
                        query = null;
                }

                if (res <= 0)
                    return;

                // Header figures go to the child d_bih_tranferdept. t_jzrq, t_hjje_x and t_jsje
                // are also written on dwRep itself.
                dwRep.SetRedrawOff();
                dwRep.Reset();
                // The child is reset and gets a single row before its text objects are set.
                DataWindowChild dwcMain = dwRep.GetChild("d_bih_tranferdept");
                dwcMain.Reset();
                dwcMain.InsertRow(0);
                // The title is HjalririaName followed by a fixed suffix, so setting the property
                // before the call changes the title.
                dwcMain.Modify("t_title.text = '" + HjalririaName + "门诊日缴款报表'");
                // The print date is written in yyyy/MM/dd form, unlike the yyyy-MM-dd date used in
                // m_mthEmpDayReckoning_GY.
                dwcMain.Modify("t_dyrq.text = '" + DateTime.Now.ToString("yyyy/MM/dd") + "'");

                decimal deLoveHeartSum = 0;
                DataView dvInvoice = new DataView(dtInvoice);
                // Overwritten on each successful fetch, as in the other reports.
                m_intCharCount = dtInvoice.Rows.Count;
                if (IsRec)
                {
                    string strRecDate = RecTimeArr[0].ToString().Substring(0, 10);
                    dwcMain.Modify("t_jzrq.text = '" + strRecDate + "'");
                    dwRep.Modify("t_jzrq.text = '" + strRecDate + "'");
                }
                else
                {
                    dwcMain.Modify("t_jzrq.text = ''");
                    dwRep.Modify("t_jzrq.text = ''");
                }
                dvInvoice.Sort = "invotime asc";
                if (dvInvoice.Count > 0)
                {
                    dteNoBegin = Convert.ToDateTime(dvInvoice[0]["invotime"]);
                    dwcMain.Modify("t_fpsj.text = '" + dvInvoice[0]["invotime"].ToString().Trim() + "～" +
                                   dvInvoice[dvInvoice.Count - 1]["invotime"].ToString().Trim() + "'");
                }
                else
                    dwcMain.Modify("t_fpsj.text = ''");

                int intPrintCount = 0;
                int intCancelCount = 0;
                int intReturnCount = 0;
                decimal dePrintSum = 0;
                decimal deCancelSum = 0;
                decimal deReturnSum = 0;
                decimal deTotalSum = 0;
                decimal deJzSum = 0;
                decimal deRailwaySum = 0;
                decimal deYhk = 0;
                decimal deGyjz = 0;
                decimal deCY = 0;
                decimal deBecombinedSum = 0;
                decimal deLoveHjalriria = 0;
                decimal deICK = 0;

                // Counts and totals by type_int follow the same rules as in m_mthEmpDayReckoning.
                foreach (DataRowView drv in dvInvoice)
                {
                    string strType = drv["type_int"].ToString();
                    if (strType == "1")
                    {
                        intPrintCount++;
                        dePrintSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    }
                    else if (strType == "2")
                    {
                        intReturnCount++;
                        deReturnSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    }
                    else if (strType == "4")
                    {
                        intCancelCount++;
                        deCancelSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    }
                    deTotalSum += clsOpdPublic.m_decConvertObjToDecimal(drv["totalsum_mny"]);
                    deLoveHeartSum += clsOpdPublic.m_decConvertObjToDecimal(drv["loveheartacctsum_mny"]);

                    string strPaytypeID = drv["paytypeid_chr"].ToString();
                    // Unlike m_mthEmpDayReckoning there is no self-pay branch, and arrPaytype3
                    // applies at every site. Railway is still tested first, and an ID in none of
                    // the four lists joins no bucket.
                    if (arrPaytypeRailway.IndexOf(strPaytypeID) >= 0)
                    {
                        deRailwaySum += clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"]);
                    }
                    else if (arrPaytype3.IndexOf(strPaytypeID) >= 0)
                    {
                        deGyjz += clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"]);
                    }
                    else if (arrPaytype1.IndexOf(strPaytypeID) >= 0 || arrPaytype2.IndexOf(strPaytypeID) >= 0)
                    {
                        deYhk += clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"]);
                    }
                    else if (arrHjalririaPay.IndexOf(strPaytypeID) >= 0)
                    {
                        deLoveHjalriria += clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"]);
                    }

                    // As in m_mthEmpDayReckoning, each row adds to exactly one of the NoBill sum
                    // and deCY.
                    if (arrPaytypeNoBill.IndexOf(strPaytypeID) >= 0)
                        deBecombinedSum += clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"]);
                    else
                        deCY += clsOpdPublic.m_decConvertObjToDecimal(drv["acctsum_mny"]);
                }

                // Worked example: non-NoBill rows of 1000 containing railway 100, deYhk 200,
                // hjalriria 50 and deGyjz 30, plus NoBill rows of 80. This gives deCY = 620 and
                // deJzSum = 620 + 80 + 100 + 200 + 50 = 1050, which is every account amount except
                // deGyjz. Both values are computed before the loveheart sum joins the hjalriria
                // figure.
                deCY = deCY - deRailwaySum - deYhk - deLoveHjalriria - deGyjz;
                deJzSum = deCY + deBecombinedSum + deRailwaySum + deYhk + deLoveHjalriria;
                deLoveHjalriria += deLoveHeartSum;

                if (intPrintCount > 0)
                {
                    dwcMain.Modify("t_kps.text = '" + intPrintCount.ToString() + "张'");
                    dwcMain.Modify("t_kphj.text = '￥" + dePrintSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwcMain.Modify("t_kps.text = ''");
                    dwcMain.Modify("t_kphj.text = ''");
                }
                // Counts of zero or less blank these objects.
                if (decJzCount > 0)
                    dwcMain.Modify("t_jzs.text = '" + decJzCount.ToString() + "张'");
                else
                    dwcMain.Modify("t_jzs.text = ''");
                if (decCfCount > 0)
                    dwcMain.Modify("t_cfs.text = '" + decCfCount.ToString() + "张'");
                else
                    dwcMain.Modify("t_cfs.text = ''");
                if (intCancelCount > 0)
                {
                    dwcMain.Modify("t_zfs.text = '" + intCancelCount.ToString() + "张'");
                    dwcMain.Modify("t_zfhj.text = '￥" + deCancelSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwcMain.Modify("t_zfs.text = ''");
                    dwcMain.Modify("t_zfhj.text = ''");
                }
                if (intReturnCount > 0)
                {
                    dwcMain.Modify("t_tps.text = '" + intReturnCount.ToString() + "张'");
                    dwcMain.Modify("t_tphj.text = '￥" + deReturnSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwcMain.Modify("t_tps.text = ''");
                    dwcMain.Modify("t_tphj.text = ''");
                }
                // On a zero total the child's two total objects are blanked, but dwRep's t_hjje_x
                // is not written.
                if (deTotalSum != 0)
                {
                    dwcMain.Modify("t_hjje_d.text = '" + clsOpdPublic.DoubleConvertToCurrency((double)deTotalSum) + "'");
                    dwcMain.Modify("t_hjje_x.text = '￥" + deTotalSum.ToString("###,##0.00") + "'");
                    // The small-form total is also written on the parent DataWindow.
                    dwRep.Modify("t_hjje_x.text = '￥" + deTotalSum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwcMain.Modify("t_hjje_d.text = ''");
                    dwcMain.Modify("t_hjje_x.text = ''");
                }

                decimal deXJ = 0;
                decimal deYLK = 0;
                decimal deZP = 0;
                decimal deHKD = 0;
                decimal deQT = 0;
                // No filter is applied, so every pay row counts. #6 and any code beyond #0 to #4
                // land in deQT.
                for (int i = 0; i < dtPayDetail.Rows.Count; i++)
                {
                    decimal dePaySum = clsOpdPublic.m_decConvertObjToDecimal(dtPayDetail.Rows[i]["paysum"]);
                    switch (dtPayDetail.Rows[i]["paytype"].ToString())
                    {
                        case "#0":
                            deXJ += dePaySum;
                            break;
                        case "#1":
                            deYLK += dePaySum;
                            break;
                        case "#2":
                            deZP += dePaySum;
                            break;
                        case "#3":
                            deICK += dePaySum;
                            break;
                        case "#4":
                            deHKD += dePaySum;
                            break;
                        default:
                            deQT += dePaySum;
                            break;
                    }
                }

                if (deXJ != 0)
                    dwcMain.Modify("t_xj.text = '￥" + deXJ.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_xj.text = ''");
                if (deYLK != 0)
                    dwcMain.Modify("t_yhk.text = '￥" + deYLK.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_yhk.text = ''");
                if (deZP != 0)
                    dwcMain.Modify("t_zp.text = '￥" + deZP.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_zp.text = ''");
                if (deICK != 0)
                    dwcMain.Modify("t_ick.text = '￥" + deICK.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_ick.text = ''");
                if (deHKD != 0)
                    dwcMain.Modify("t_hkd.text = '￥" + deHKD.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_hkd.text = ''");
                if (deQT != 0)
                    dwcMain.Modify("t_qt.text = '￥" + deQT.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_qt.text = ''");
                // t_jz shows deJzSum, which is every account amount except the arrPaytype3 bucket
                // (see the worked example above).
                if (deJzSum != 0)
                    dwcMain.Modify("t_jz.text = '￥" + deJzSum.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_jz.text = ''");
                if (deRailwaySum != 0)
                    dwcMain.Modify("t_tldz.text = '￥" + deRailwaySum.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_tldz.text = ''");
                if (deYhk != 0)
                    dwcMain.Modify("t_tcj.text = '￥" + deYhk.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_tcj.text = ''");
                if (deGyjz != 0)
                    dwcMain.Modify("t_gyjz.text = '￥" + deGyjz.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_gyjz.text = ''");
                if (deCY != 0)
                    dwcMain.Modify("t_jzdje.text = '￥" + deCY.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_jzdje.text = ''");
                // Here t_wjzdje carries the NoBill sum.
                if (deBecombinedSum != 0)
                    dwcMain.Modify("t_wjzdje.text = '￥" + deBecombinedSum.ToString("###,##0.00") + "'");
                else
                    dwcMain.Modify("t_wjzdje.text = ''");
                // Negated as in the standard report, so t_jsje is the total minus the hjalriria
                // amount.
                if (deLoveHjalriria != 0)
                {
                    deLoveHjalriria = -deLoveHjalriria;
                    dwcMain.Modify("t_yydzje.text = '￥" + deLoveHjalriria.ToString("###,##0.00") + "'");
                }
                else
                    dwcMain.Modify("t_yydzje.text = ''");
                try
                {
                    if (deTotalSum != 0)
                        dwRep.Modify("t_jsje.text='￥" + (deTotalSum + deLoveHjalriria).ToString("###,##0.00") + "'");
                    else
                        dwRep.Modify("t_jsje.text = ''");
                }
                catch { }

                //发票
                DataView dvInvoRpt = new DataView(dtInvoRpt);
                // The invoice-number lists use the same filters as m_mthEmpDayReckoning but are
                // written to the child.
                dvInvoRpt.Sort = "invono asc";
                dvInvoRpt.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";
                string strInvNoOut = m_strGetPrnInvoNo(dvInvoRpt, m_objViewer);
                if (strInvNoOut != "")
                    dwcMain.Modify("t_kpdh.text = '" + strInvNoOut + "'");
                else
                    dwcMain.Modify("t_kpdh.text = ''");

                dvInvoRpt.RowFilter = "empid = '" + EmpID + "' and flag = 4";
                strInvNoOut = m_strGetPrnInvoNo(dvInvoRpt, m_objViewer);
                if (strInvNoOut != "")
                    dwcMain.Modify("t_zfdh.text = '" + strInvNoOut + "'");
                else
                    dwcMain.Modify("t_zfdh.text = ''");

                //退票
                dvInvoRpt.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                strInvNoOut = m_strGetPrnInvoNo(dvInvoRpt, m_objViewer);
                if (strInvNoOut != "")
                    dwcMain.Modify("t_tpdh.text = '" + strInvNoOut + "'");
                else
                    dwcMain.Modify("t_tpdh.text = ''");

                //废票
                dvInvoRpt.RowFilter = "empid = '" + EmpID + "' and flag = 999";
                // Flag 999 rows become invono(orginvono) pairs wrapped at width 66, as in
                // m_mthEmpDayReckoning.
                string strOrgInvoNo = string.Empty, strOrgInvoList = string.Empty;
                foreach (DataRowView dr in dvInvoRpt)
                {
                    strOrgInvoList += dr["invono"].ToString() + "(" + dr["orginvono"].ToString() + ") ";
                }
                if (strOrgInvoList != string.Empty)
                {
                    this.m_objViewer.m_mthConvertNewLineStrLbl(strOrgInvoList, 66, ref strOrgInvoNo);
                }
                if (strOrgInvoNo != "")
                    dwcMain.Modify("t_cddh.text = '" + strOrgInvoNo + "'");
                else
                    dwcMain.Modify("t_cddh.text = ''");

                // When the flag 999 count is nonzero, t_kps is rewritten as printed plus these
                // rows.
                int intReversionCount = dvInvoRpt.Count;
                if (intReversionCount > 0)
                {
                    dwcMain.Modify("t_kps.text = '" + Convert.ToString(intPrintCount + intReversionCount) + "张'");
                    dwcMain.Modify("t_cdps.text = '" + intReversionCount.ToString() + "张'");
                }
                else
                {
                    dwcMain.Modify("t_cdps.text = ''");
                }
                dwcMain.Modify("t_jkr.text = '" + EmpName + "'");
                // Redraw resumes before the detail children are bound.
                dwRep.SetRedrawOn();
                dwRep.Refresh();

                //作废、退费明细
                if (dtDetail.Rows.Count > 0)
                {
                    // The table's DefaultView is filtered to type_int 4 and copied with ToTable
                    // for the cancellation child, then filtered to 2 for the refund child; it
                    // stays filtered to 2. A null detail table throws in the row-count test and
                    // ends in the outer handler.
                    dtDetail.DefaultView.RowFilter = "type_int = '4'";
                    bindDwc_1(dwRep, dtDetail.DefaultView.ToTable());
                    dtDetail.DefaultView.RowFilter = "type_int = '2'";
                    bindDwc_2(dwRep, dtDetail.DefaultView.ToTable());
                }
            }
            catch (Exception exp)
            {
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show(exp.Message, "失败",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///填充dw_1
        /// </summary>
        /// <param name="dwRep"></param>
        /// <param name="m_dtInputDetail"></param>
        private void bindDwc_1(DataWindowControl dwRep, DataTable m_dtRecord)
        {
            // Finds the d_bih_beinhjalririadeptdetail child. With a null or empty table nothing is
            // done, and the child keeps its contents.
            DataWindowChild dwc_1 = dwRep.GetChild("d_bih_beinhjalririadeptdetail");

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                dwc_1.Modify("t_title.text = '作废明细'");
                // Loads the rows, applies the child's own sort and recalculates its groups, then
                // restores redraw on the parent.
                dwc_1.RetrieveExt(m_dtRecord);
                dwc_1.Sort();
                dwc_1.CalculateGroups();
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
        }
        /// <summary>
        /// 填充dw_2
        /// </summary>
        /// <param name="dwRep"></param>
        /// <param name="m_dtRecord"></param>
        private void bindDwc_2(DataWindowControl dwRep, DataTable m_dtRecord)
        {
            // Works like bindDwc_1, for the d_bih_tranferdeptin child with the refund title.
            DataWindowChild dwc_1 = dwRep.GetChild("d_bih_tranferdeptin");

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                dwc_1.Modify("t_title.text = '退费明细'");
                dwc_1.RetrieveExt(m_dtRecord);
                dwc_1.Sort();
                dwc_1.CalculateGroups();
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }


        }
        /// <summary>
        /// 拼接发票号
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public static string m_strGetPrnInvoNo(DataView dv, frmDataWindowReportBase p_objViewer)
        {
            // Merges the view's invoice numbers into ranges. XX00100, XX00101, XX00102 and XX00105
            // give "XX00100-XX00102、XX00105", which the viewer then wraps at width 66.
            string strInvoNosOut = "";
            // An empty view returns "" without touching the viewer, so in that case a null viewer
            // does not fail.
            if (dv.Count == 0)
                return "";

            List<string> arrInvoNosPrv = new List<string>();
            // The number column is invono when the table has it, and invoiceno_vchr otherwise.
            string seportfield = "invoiceno_vchr";
            if (dv.Table.Columns.Contains("invono"))
            {
                seportfield = "invono";
            }
            // This sort is set on the caller's view and stays on it after the method returns.
            dv.Sort = seportfield;
            foreach (DataRowView drv in dv)
            {
                // Numbers are trimmed and duplicates dropped, keeping the sorted order.
                string strInvoNoF = drv[seportfield].ToString().Trim();
                if (!arrInvoNosPrv.Contains(strInvoNoF))
                    arrInvoNosPrv.Add(strInvoNoF);
            }

            List<string> arrInvoNos = new List<string>();
            // A single number is returned as it is; with two or more, the loop compares each
            // neighbouring pair.
            if (arrInvoNosPrv.Count == 1) arrInvoNos.Add(arrInvoNosPrv[0]);
            else
            {
                // index counts consecutive steps since strBegin, the first number of the current
                // run.
                int index = 0;
                string strBegin = arrInvoNosPrv[0], strInvPrv = string.Empty, strInvcur = string.Empty;
                for (int i = 1; i < arrInvoNosPrv.Count; i++)
                {
                    strInvPrv = arrInvoNosPrv[i - 1];
                    strInvcur = arrInvoNosPrv[i];
                    string strInvoPrvValue = "";
                    string strInvoCurValue = "";
                    // In Standard with InvoUseNumeralOnly, only ten-character numbers lose their
                    // first two characters before parsing, and other lengths are parsed whole.
                    // Otherwise the first two characters are always dropped, so a number shorter
                    // than two characters throws.
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Standard) && clsOpdInvoice.InvoUseNumeralOnly)
                    {
                        if (strInvPrv.Length == 10)
                        {
                            strInvoPrvValue = strInvPrv.Substring(2);
                        }
                        else strInvoPrvValue = strInvPrv;

                        if (strInvcur.Length == 10)
                        {
                            strInvoCurValue = strInvcur.Substring(2);
                        }
                        else strInvoCurValue = strInvcur;
                    }
                    else
                    {
                        strInvoPrvValue = strInvPrv.Substring(2);
                        strInvoCurValue = strInvcur.Substring(2);
                    }

                    // The last pair closes the list. If it is consecutive, the run ends at
                    // strInvcur; if not, the open run (or strBegin alone) is added and strInvcur
                    // stands by itself.
                    if (i == arrInvoNosPrv.Count - 1)
                    {
                        // Convert.ToInt32 throws FormatException on non-digits and
                        // OverflowException above Int32.MaxValue. Both reach the catch of the
                        // report method that called this.
                        if (Convert.ToInt32(strInvoPrvValue) + 1 == Convert.ToInt32(strInvoCurValue))
                        {
                            if (index > 0)
                                arrInvoNos.Add(strBegin + '-' + strInvcur);
                            else arrInvoNos.Add(strInvPrv + '-' + strInvcur);
                        }
                        else
                        {
                            if (index > 0) arrInvoNos.Add(strBegin + '-' + strInvPrv);
                            else arrInvoNos.Add(strBegin);
                            arrInvoNos.Add(strInvcur);
                        }
                    }
                    else
                    {
                        // A gap adds the run so far, as "begin-prev", or prev alone when the run
                        // has one number, and starts a new run at strInvcur.
                        if (Convert.ToInt32(strInvoPrvValue) + 1 == Convert.ToInt32(strInvoCurValue))
                        {
                            index++;
                        }
                        else
                        {
                            if (index > 0)
                                arrInvoNos.Add(strBegin + '-' + strInvPrv);
                            else
                                arrInvoNos.Add(strInvPrv);
                            index = 0;
                            strBegin = strInvcur;
                        }
                    }
                }
            }

            string strInvoNos = "";
            for (int i = 0; i < arrInvoNos.Count; i++)
            {
                strInvoNos += arrInvoNos[i] + "、";
            }

            // Entries are joined with 、 and the trailing separator is cut off.
            if (strInvoNos != "")
                strInvoNos = strInvoNos.Substring(0, strInvoNos.Length - 1);

            // The viewer wraps the text at width 66 and writes the result into strInvoNosOut,
            // which is returned.
            p_objViewer.m_mthConvertNewLineStrLbl(strInvoNos, 66, ref strInvoNosOut);

            return strInvoNosOut;
        }

        /// <summary>
        /// 日账单审核、取消审核
        /// </summary>
        /// <param name="strRec">审核的记录</param>
        /// <param name="strEmp">收费员</param>
        /// <param name="strType">审核类型:1审核，2取消审核</param>
        /// <param name="strRemark">备注</param>
        public void m_mthVerify(string strRec, string strEmp, string strType, string strRemark)
        {
            // strType "1" sends a verify and "2" a cancel. Any other value shows an empty message
            // box whatever the result. The service call has no exception handling here, so its
            // exceptions reach the caller.
            string strMsg = "";

            Inf_clsSvc_ChargeReport_Update updateService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Update>();

            // A result above zero counts as success, and anything else selects the failure text.
            if (updateService.m_lngVerify(strRec, strEmp, strType, strRemark) > 0)
            {
                if (strType == "1")
                {
                    strMsg = "审核成功！";
                }
                else if (strType == "2")
                {
                    strMsg = "取消审核成功！";
                }
            }
            else
            {
                if (strType == "1")
                {
                    strMsg = "审核失败！";
                }
                else if (strType == "2")
                {
                    strMsg = "取消审核失败！";
                }
            }
            MessageBox.Show(strMsg, "提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Question);
        }


        /// <summary>
        /// Works like m_mthVerify, but sends an array of record keys in one m_lngVerifyArr call.
        /// The same strType values choose the message, and the same lack of exception handling
        /// applies.
        /// </summary>
        public void m_mthVerifyArr(string[] strRec, string strEmp, string strType, string strRemark)
        {
            string strMsg = "";

            Inf_clsSvc_ChargeReport_Update updateService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Update>();

            if (updateService.m_lngVerifyArr(strRec, strEmp, strType, strRemark) > 0)
            {
                if (strType == "1")
                {
                    strMsg = "审核成功！";
                }
                else if (strType == "2")
                {
                    strMsg = "取消审核成功！";
                }
            }
            else
            {
                if (strType == "1")
                {
                    strMsg = "审核失败！";
                }
                else if (strType == "2")
                {
                    strMsg = "取消审核失败！";
                }
            }
            MessageBox.Show(strMsg, "提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Question);
        }
    }
}
