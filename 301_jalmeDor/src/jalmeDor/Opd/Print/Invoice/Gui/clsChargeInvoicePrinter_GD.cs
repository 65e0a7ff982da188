using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using Opd.Print.Invoice.Gui;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// 门诊收费发票打印（现用格式 d_op_invoice_new 系列），取数走 clsSvc_ChargeInvoicePrinter_3Y。
    /// 原有格式见 clsChargeInvoicePrinter_GD_Old。
    /// </summary>
    internal class clsChargeInvoicePrinter_GD
    {
        #region 属性信息
        /// <summary>
        /// 写入医院发票的重复号（"*"：按发票号直接查询，不打重打标记）
        /// </summary>
        public string RepeatNo
        {
            set { this._strRepeatNo = value; }
        }
        /// <summary>
        /// 性病门诊使用，代表某次门诊挂号收费。
        /// </summary>
        public string F2DayNo
        {
            set { this._strF2DayNo = value; }
        }
        /// <summary>
        /// 急诊标识（收费界面传入，非空时打印）
        /// </summary>
        public string Emergency_3y
        {
            set { this._strEmergency = value; }
        }
        /// <summary>
        /// 退费发票（金额前加负号）
        /// </summary>
        public bool IsRefund
        {
            set { this._blnIsRefund = value; }
        }
        /// <summary>
        /// 设置定义的打印发票日期
        /// </summary>
        public string DefinedInvoDate
        {
            set { this._strDefinedInvoDate = value; }
        }
        #endregion

        #region Fields
        private enmHjalriria _emnHjalririaFlag = enmHjalriria.BaseHjalriria;
        private string _strHjalririaName = string.Empty;
        private string _strRepeatNo = string.Empty;
        private string _strF2DayNo = string.Empty;
        private string _strEmergency = string.Empty;
        private bool _blnIsRefund = false;
        private string _strDefinedInvoDate = string.Empty;
        #endregion

        /// <summary>
        /// 收费发票打印类构造函数
        /// </summary>
        public clsChargeInvoicePrinter_GD(enmHjalriria p_emnHjalririaFlag, string p_strHjalririaName)
        {
            this._emnHjalririaFlag = p_emnHjalririaFlag;
            this._strHjalririaName = p_strHjalririaName;
        }

        #region 取数
        /// <summary>
        /// 发票费用类别参数
        /// </summary>
        private DataTable m_dtbGetChargeCat()
        {
            DataTable dtbParaMeter = null;
            Inf_clsSvc_ChargeInvoicePrinter_Common proxyCommon = null;
            try
            {
                proxyCommon = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                proxyCommon.m_lngGetDefChargeCat("2", "1", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbParaMeter);
            }
            catch (Exception err)
            {
                new clsLogText().LogError("连接中间件(clsSvc_ChargeInvoicePrinter_Common)操作异常，" + err.Message);
            }
            finally
            {
                proxyCommon = null;
            }
            return dtbParaMeter;
        }

        /// <summary>
        /// 取发票主表、费用类别、支付方式、收费项目
        /// </summary>
        private long m_lngGetInvoice(string p_strInvoNo, bool p_blnIsChargeNo, out DataTable p_dtbInvoice, out DataTable p_dtbFee, out DataTable p_dtbPayType, out DataTable p_dtbItems)
        {
            long lngRes = 0;
            p_dtbInvoice = null;
            p_dtbFee = null;
            p_dtbPayType = null;
            p_dtbItems = null;
            Inf_clsSvc_ChargeInvoicePrinter_3Y proxy = null;
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                if (p_blnIsChargeNo)
                {
                    lngRes = proxy.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, strHjalririaID, out p_dtbInvoice, out p_dtbFee, out p_dtbPayType, out p_dtbItems);
                }
                else
                {
                    lngRes = proxy.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, strHjalririaID, out p_dtbInvoice, out p_dtbFee, out p_dtbPayType, out p_dtbItems);
                    // "*"：只按发票号查询，本次打印不加重打标记
                    if (this._strRepeatNo == "*")
                    {
                        this._strRepeatNo = "";
                    }
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError("连接中间件(clsSvc_ChargeInvoicePrinter_3Y)操作异常，" + err.Message);
            }
            finally
            {
                proxy = null;
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 获取收费发票打印内容
        /// </summary>
        /// <param name="p_strInvoNo">发票号/缴费号</param>
        /// <param name="p_blnIsChargeNo">true:缴费号,false:发票号</param>
        /// <param name="p_strLibName">数据窗口库</param>
        /// <param name="p_strDataWinObject">数据窗口对象</param>
        /// <param name="p_objPreviewDwc">预览控件</param>
        /// <param name="p_blnIsPreview">是否预览</param>
        public List<string> m_lstGetInvoiceContent(string p_strInvoNo, bool p_blnIsChargeNo, string p_strLibName, string p_strDataWinObject, DataWindowControl p_objPreviewDwc, bool p_blnIsPreview)
        {
            DataTable dtbInvoice, dtbFee, dtbPayType, dtbItems;
            DataTable dtbParaMeter = m_dtbGetChargeCat();
            long lngRes = m_lngGetInvoice(p_strInvoNo, p_blnIsChargeNo, out dtbInvoice, out dtbFee, out dtbPayType, out dtbItems);

            if (lngRes <= 0 || dtbInvoice == null || dtbInvoice.Rows.Count == 0)
            {
                return null;
            }

            DataRow drowInvoice = dtbInvoice.Rows[0];
            List<string> lstSection = new List<string>();

            m_mthAddHead(lstSection, drowInvoice, dtbPayType);

            string strStatus = (drowInvoice["status_int"].ToString() == "2" || this._blnIsRefund) ? "-" : "";
            m_mthAddSum(lstSection, clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["totalsum_mny"]), strStatus);

            lstSection.Add("t_acctsum.text = '" + m_strMoney(drowInvoice["acctsum_mny"]) + "'");
            lstSection.Add("t_sbsum.text = '" + m_strMoney(drowInvoice["sbsum_mny"]) + "'");
            if (this._emnHjalririaFlag == enmHjalriria.LoveHeart || this._emnHjalririaFlag == enmHjalriria.LoveHeart_02 || this._emnHjalririaFlag == enmHjalriria.HjalririaName18)
            {
                lstSection.Add("t_loveheartacctsum.text = '优惠金额:" + m_strMoney(drowInvoice["loveheartacctsum_mny"]) + "'");
            }
            else
            {
                lstSection.Add("t_loveheartacctsum.text = ''");
            }

            //收款人、医生、确认人
            lstSection.Add("t_gatheremp.text = '" + drowInvoice["chargename"].ToString() + "'");
            lstSection.Add("t_doctor.text = '" + drowInvoice["doctorname_chr"].ToString() + "'");
            lstSection.Add("t_confirmemp.text = '(" + drowInvoice["confdept"].ToString() + ")" + drowInvoice["confirmname"].ToString() + "'");
            lstSection.Add("t_deptname.text = '" + drowInvoice["deptname_chr"].ToString() + "'");

            //费用类别
            m_mthAddChargeCat(lstSection, dtbParaMeter, dtbFee, drowInvoice["invoiceno_vchr"].ToString(), strStatus);

            //收费项目明细
            m_mthAddItems(lstSection, dtbItems, strStatus);

            m_mthAddInvoiceNo(lstSection, drowInvoice["invoiceno_vchr"].ToString());

            //取药窗口提示
            string strWindows = drowInvoice["medsendwininfo_vchr"].ToString().Trim();
            if (strWindows != string.Empty)
            {
                string strFlag = string.Empty;
                int intCharIndex = strWindows.IndexOf("(");
                if (intCharIndex > 0)
                {
                    strFlag = strWindows.Substring(intCharIndex);
                    strWindows = strWindows.Substring(0, intCharIndex);
                }
                lstSection.Add("t_sendmedwindowname.text = '请到:" + strWindows + "取药" + strFlag + "'");
            }
            lstSection.Add("t_recipecreatetype.text = '" + drowInvoice["createtype"].ToString() + "'");

            return lstSection;
        }

        /// <summary>
        /// 欠费清单打印内容
        /// </summary>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_drArrearage">欠费行（chargeno_chr/ chargeno_vchr 收费号）</param>
        /// <param name="p_decSbsum">统筹（欠费）金额</param>
        /// <param name="p_strDataWinObject">数据窗口对象</param>
        /// <param name="p_objPreviewDwc">预览控件</param>
        public List<string> m_lstGetInvoiceArrearage(string p_strInvoNo, DataRow p_drArrearage, decimal p_decSbsum, string p_strDataWinObject, DataWindowControl p_objPreviewDwc)
        {
            DataTable dtbInvoice, dtbFee, dtbPayType, dtbItems;
            DataTable dtbParaMeter = m_dtbGetChargeCat();
            long lngRes = m_lngGetInvoice(p_strInvoNo, false, out dtbInvoice, out dtbFee, out dtbPayType, out dtbItems);
            if (lngRes <= 0 || dtbInvoice == null || dtbInvoice.Rows.Count == 0)
            {
                return null;
            }

            DataRow drowInvoice = dtbInvoice.Rows[0];

            //欠费缴款记录
            string strChargeNo = string.Empty;
            if (p_drArrearage != null)
            {
                if (p_drArrearage.Table.Columns.Contains("chargeno_chr"))
                {
                    strChargeNo = p_drArrearage["chargeno_chr"].ToString();
                }
                else if (p_drArrearage.Table.Columns.Contains("chargeno_vchr"))
                {
                    strChargeNo = p_drArrearage["chargeno_vchr"].ToString();
                }
            }
            DataTable dtbArrearage = null;
            Inf_clsSvc_ChargeInvoicePrinter_3Y proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                proxy.m_lngGetPayArrearage(p_strInvoNo, strChargeNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbArrearage);
            }
            catch (Exception err)
            {
                new clsLogText().LogError("连接中间件(clsSvc_ChargeInvoicePrinter_3Y)操作异常，" + err.Message);
            }
            finally
            {
                proxy = null;
            }

            List<string> lstSection = new List<string>();
            m_mthAddHead(lstSection, drowInvoice, dtbArrearage ?? dtbPayType);
            m_mthAddSum(lstSection, p_decSbsum, "");
            lstSection.Add("t_sbsum.text = '" + p_decSbsum.ToString("0.00") + "'");
            lstSection.Add("t_gatheremp.text = '" + drowInvoice["chargename"].ToString() + "'");
            lstSection.Add("t_doctor.text = '" + drowInvoice["doctorname_chr"].ToString() + "'");
            m_mthAddChargeCat(lstSection, dtbParaMeter, dtbFee, drowInvoice["invoiceno_vchr"].ToString(), "");
            m_mthAddInvoiceNo(lstSection, drowInvoice["invoiceno_vchr"].ToString());
            lstSection.Add("t_remark.text = '欠费清单'");
            return lstSection;
        }

        #region 组织打印数据
        private static string m_strMoney(object p_objValue)
        {
            decimal decValue = clsOpdPublic.m_decConvertObjToDecimal(p_objValue);
            return decValue != 0 ? decValue.ToString("0.00") : "";
        }

        /// <summary>
        /// 卡号、日期、缴费号、付别、姓名、付款方式、日结号、急诊
        /// </summary>
        private void m_mthAddHead(List<string> lstSection, DataRow drowInvoice, DataTable dtbPayType)
        {
            lstSection.Add("t_zlkh.text = '" + drowInvoice["patientcardid_chr"].ToString() + "'");

            DateTime dtmInvoice = DateTime.MinValue;
            if (this._strDefinedInvoDate != string.Empty)
            {
                DateTime.TryParse(this._strDefinedInvoDate, out dtmInvoice);
            }
            if (dtmInvoice == DateTime.MinValue)
            {
                dtmInvoice = Convert.ToDateTime(drowInvoice["invdate_dat"].ToString());
            }
            lstSection.Add("t_year.text = '" + dtmInvoice.Year.ToString() + "'");
            lstSection.Add("t_month.text = '" + dtmInvoice.Month.ToString() + "'");
            lstSection.Add("t_day.text = '" + dtmInvoice.Day.ToString() + "'");

            lstSection.Add("t_xlh.text = '" + drowInvoice["seqid_chr"].ToString() + "'");
            lstSection.Add("t_fb.text = '" + drowInvoice["paytypename_vchr"].ToString() + "'");
            lstSection.Add("t_name.text = '" + drowInvoice["patientname_chr"].ToString() + "'");

            string strPayType = "";
            if (dtbPayType != null)
            {
                string[] arrPayName = { "现金", "银行卡", "支票", "IC卡", "银行汇款单", "其他", "预存款" };
                foreach (DataRow dr in dtbPayType.Rows)
                {
                    int intType;
                    if (int.TryParse(dr["paytype_int"].ToString(), out intType) && intType >= 0 && intType < arrPayName.Length)
                    {
                        decimal decPay = clsOpdPublic.m_decConvertObjToDecimal(dr["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dr["refusum_mny"]);
                        strPayType += arrPayName[intType] + "(" + decPay.ToString() + ")";
                    }
                }
            }
            lstSection.Add("t_paytype.text = '" + strPayType + "'");

            lstSection.Add("t_dayno.text = '" + this._strF2DayNo + "'");
            lstSection.Add("t_emergency.text = '" + this._strEmergency + "'");
        }

        /// <summary>
        /// 合计（小写、大写分位）
        /// </summary>
        private void m_mthAddSum(List<string> lstSection, decimal decPatientSum, string strStatus)
        {
            lstSection.Add("t_total.text = '" + strStatus + decPatientSum.ToString("0.00") + "'");
            long lngPayStatus = decimal.ToInt64(decimal.Truncate(decPatientSum * 100)) % 10000000;
            string[] arrField = { "t_w", "t_q", "t_b", "t_s", "t_y", "t_j", "t_f" };
            long lngDiv = 1000000;
            foreach (string strField in arrField)
            {
                lstSection.Add(strField + ".text = '" + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(lngPayStatus / lngDiv)) + "'");
                lngPayStatus = lngPayStatus % lngDiv;
                lngDiv = lngDiv / 10;
            }
        }

        /// <summary>
        /// 按发票费用类别参数输出各类别金额
        /// </summary>
        private void m_mthAddChargeCat(List<string> lstSection, DataTable dtbParaMeter, DataTable dtbFee, string strInvoiceNo, string strStatus)
        {
            if (dtbParaMeter == null || dtbFee == null)
            {
                return;
            }
            Dictionary<string, decimal> dictItemCat = new Dictionary<string, decimal>();
            foreach (DataRow dr in dtbFee.Rows)
            {
                if (dr["invoiceno_vchr"].ToString() != strInvoiceNo)
                {
                    continue;
                }
                string strCat = dr["itemcatid_chr"].ToString();
                decimal decSum = clsOpdPublic.m_decConvertObjToDecimal(dr["totalsum_mny"]);
                dictItemCat[strCat] = dictItemCat.ContainsKey(strCat) ? dictItemCat[strCat] + decSum : decSum;
            }

            foreach (DataRow drPara in dtbParaMeter.Rows)
            {
                string strItemName = drPara["prtclt_vchr"].ToString().Trim();
                if (strItemName == string.Empty)
                {
                    continue;
                }
                decimal decItemcatsum = 0;
                List<string> lstCat;
                if (drPara["type_int"].ToString() == "1")
                {
                    lstCat = clsOpdPublic.m_lstGettoken(drPara["compexp_vchr"].ToString().Trim().Replace("＋", "+"), '+');
                }
                else
                {
                    lstCat = new List<string> { drPara["catid_chr"].ToString() };
                }
                foreach (string strCat in lstCat)
                {
                    if (dictItemCat.ContainsKey(strCat.Trim()))
                    {
                        decItemcatsum += dictItemCat[strCat.Trim()];
                    }
                }
                if (decItemcatsum != 0)
                {
                    lstSection.Add(strItemName + ".text = '" + strStatus + decItemcatsum.ToString("0.00") + "'");
                    if (drPara["prtlabelflag_int"].ToString() == "1")
                    {
                        lstSection.Add("l" + strItemName.Substring(1) + ".visible = '1'");
                    }
                }
                else
                {
                    lstSection.Add(strItemName + ".text = ''");
                }
            }
        }

        /// <summary>
        /// 收费项目明细：每项一行（名称 规格 数量 金额）
        /// </summary>
        private void m_mthAddItems(List<string> lstSection, DataTable dtbItems, string strStatus)
        {
            if (dtbItems == null)
            {
                return;
            }
            System.Text.StringBuilder sbItems = new System.Text.StringBuilder();
            foreach (DataRow dr in dtbItems.Rows)
            {
                if (sbItems.Length > 0)
                {
                    sbItems.Append("~r~n");
                }
                sbItems.Append(dr["itemname"].ToString().Replace("'", "")).Append(' ')
                       .Append(dr["amount"].ToString()).Append(' ')
                       .Append(strStatus).Append(clsOpdPublic.m_decConvertObjToDecimal(dr["itemtotal"]).ToString("0.00"));
            }
            lstSection.Add("t_items.text = '" + sbItems.ToString() + "'");
        }

        /// <summary>
        /// 发票号、重打标记、医院
        /// </summary>
        private void m_mthAddInvoiceNo(List<string> lstSection, string strInvoiceNo)
        {
            if (this._strRepeatNo == "")
            {
                lstSection.Add("t_fph.text = '" + strInvoiceNo + "'");
                lstSection.Add("t_repeatinvono.text = ''");
            }
            else
            {
                lstSection.Add("t_fph.text = '" + this._strRepeatNo + "'");
                lstSection.Add("t_repeatinvono.text = '*REPEAT(" + strInvoiceNo + ")*'");
            }
            lstSection.Add("t_hjalriria.text = '" + this._strHjalririaName + "'");
        }
        #endregion
    }
}
