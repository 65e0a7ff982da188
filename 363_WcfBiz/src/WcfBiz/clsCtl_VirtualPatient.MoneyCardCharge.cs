/*
 * Computes and settles a virtual patient's prescription payment against coupons, points and
 * stored-value cards, with data access going through remote query proxies created by
 * clsServiceProxyFactory. m_lngCalPayMoneyReg works out how much of a total coupons cover, then
 * how much points cover, and what is left to pay. m_blnCheckMoneyCardPwd checks each card's
 * payment password and adds up the usable card denominations. m_lngMergeRecipeCharge takes these
 * amounts, splits the card payment across the cards, builds the payment, card and order tables,
 * and passes them to m_mthReckoning. Card and password lookups pass the shared m_strAccountId
 * field, and wrapped proxy failures are logged through clsLogText.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Opd.Charge.Gui;
using jalmeDor.Pub.Utility;

namespace WcfBiz
{
    /// <summary>
    /// 账户类
    /// </summary>
    public partial class clsCtl_VirtualPatient
    {
        #region "定时任务相关"

        /// <summary>
        /// Splits p_Totalmoney into coupon money, point money and a remainder to pay, in that
        /// order: coupons come first and are capped at the total, then points apply only to what
        /// coupons left. The return value is the last result code obtained: from the point lookup
        /// if points are used, otherwise from m_lngIsFirstVisit if a coupon list was given,
        /// otherwise from the ratio lookup.
        /// </summary>
        public long m_lngCalPayMoneyReg(string p_strVpId,string p_strHjalririaId, decimal p_Totalmoney, string p_strCouponList, bool p_isUsePoint,
            out Int32 p_intUsablepointnum, out decimal p_decPointmny,out decimal p_decCouponmny,out decimal p_Paymoney,out decimal p_decCangetByuse)
        {
            long lngRes = 0;
            // The amounts are zeroed first, so an early return leaves them at 0, except
            // p_decCangetByuse, which the ratio lookup below fills.
            p_Paymoney = 0;
            p_intUsablepointnum = 0;
            p_decPointmny = 0;
            p_decCouponmny = 0;
            p_decCangetByuse = 0;
            //本次使用点数抵扣金额
            decimal decUsePointmny = 0;
            //兑换比例
            decimal decPponpointexchangeratio = 0;
            //点数抵扣上限
            decimal decUplimitpointexchangeratio = 0;

            //账户使用掉的
            decimal decUseMny = 0;

            //获取兑换比例，上限比例，抵扣上限点数
            lngRes = m_lngGetPointKAndUplimitAndChargePointByHjalririaId(p_strHjalririaId, out decPponpointexchangeratio, out decUplimitpointexchangeratio,out p_decCangetByuse);
            // Any result below 1 from the ratio lookup is passed back unchanged before coupons or
            // points are considered.
            if (lngRes < 1)
            {
                return lngRes;
            }

            //优惠券
            if (!string.IsNullOrEmpty(p_strCouponList))
            {
                // Ids are comma separated, and Distinct below stops a repeated id from being
                // counted twice.
                string[] strCouponList = p_strCouponList.Split(',');
                if (strCouponList.Length > 0)
                {
                    bool isFirstVisit;//是否首次挂号
                    DataTable dtCoupon = new DataTable();
                    foreach (string strCouponId in strCouponList.Distinct())
                    {
                        DataTable dtTemp = null;
                        //获取优惠券信息
                        m_lngGetCouponDataById(strCouponId, p_strVpId, p_strHjalririaId, out dtTemp);
                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            // Rows of each found coupon are merged into one table; ids that return
                            // no rows are skipped, and the lookup's own result code is not
                            // checked.
                            dtCoupon.Merge(dtTemp);
                        }
                    }
                    //判断是否是首次挂号
                    lngRes = m_lngIsFirstVisit(p_strVpId, p_strHjalririaId, out isFirstVisit);
                    // A coupon counts when it is type 1 and its upperlimit_dec threshold is at
                    // most the total, or it is type 3, or it is type 2 on a first visit; && binds
                    // tighter than ||, so the threshold applies only to type 1. It must also fall
                    // in its validity window, compared by calendar day against the row's
                    // currenttime: with both ends set the day must lie between them inclusive,
                    // with one end set only that end is checked, and with neither set it passes.
                    // Matching denominations are summed.
                    decimal intSum = dtCoupon.AsEnumerable().Where(x =>
                        (x["typeid_int"].ToString() == "1" &&  //通用抵扣券，需要使用金额大于等于门槛
                            decimal.Parse(x["upperlimit_dec"].ToString()) <= p_Totalmoney ||
                        (x["typeid_int"].ToString() == "3" ||   //实物折扣券
                            x["typeid_int"].ToString() == "2" && isFirstVisit)     //专属抵扣券，专属于首次挂号
                        )
                        &&
                        (       //判断优惠券是否在有效期内
                            (x["validitystarttime_dtm"] != null && x["validitystarttime_dtm"].ToString() != "")
                            ?
                        (
                            (x["validityendtime_dtm"] != null && x["validityendtime_dtm"].ToString() != "")
                            ?
                            (
                            (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")),
                                                DateTime.Parse(DateTime.Parse(x["validitystarttime_dtm"].ToString()).ToString("yyyy-MM-dd"))) >= 0)
                               &&
                            (!((DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")),
                                                DateTime.Parse(DateTime.Parse(x["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) > 0))
                            )
                            )
                            :
                            (DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")),
                                                DateTime.Parse(DateTime.Parse(x["validitystarttime_dtm"].ToString()).ToString("yyyy-MM-dd"))) >= 0)
                        )
                        :
                        (x["validityendtime_dtm"] == null || x["validityendtime_dtm"].ToString() == "" ||
                        (!((DateTime.Compare(DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd")),
                                                DateTime.Parse(DateTime.Parse(x["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"))) > 0))))
                        )
                        ).Sum(x => decimal.Parse(x["denomination_dec"].ToString()));
                    //如果总金额<优惠券汇总金额
                    if (p_Totalmoney > intSum)
                    {
                        // Example: a total of 100 with coupons of 30 and 20 gives coupon money 50;
                        // coupons worth 120 are capped to 100 by the else branch, which leaves
                        // nothing for points or payment.
                        p_decCouponmny = intSum;
                        decUseMny = decUseMny + intSum;
                    }
                    else //否则优惠券为总金额
                    {
                        p_decCouponmny = p_Totalmoney;
                        decUseMny = decUseMny + p_Totalmoney;
                    }
                }
            }
            //是否勾选使用意诊点数
            if (p_isUsePoint)
            {
                Int32 intPointSum;
                // Fetches the patient's point balance for this Hjalriria; a result below 1 returns
                // early, after p_decCouponmny has already been set.
                lngRes = m_lngGetPointByVPIdWithHjalririaId(p_strVpId, p_strHjalririaId, out intPointSum);
                if (lngRes < 1)
                {
                    return lngRes;
                }
                //判断意诊点数是否大于最大的抵扣点数
                decimal intChangePointNum = ((decimal)intPointSum >= decUplimitpointexchangeratio ?
                    decUplimitpointexchangeratio : (decimal)intPointSum);
                // The points used are the balance capped at decUplimitpointexchangeratio, which
                // acts as a point count here, and their money is points times
                // decPponpointexchangeratio. Example: a balance of 800, a limit of 500 and a ratio
                // of 0.2 give 500 points worth 100.
                decimal decChangeMny = intChangePointNum * decPponpointexchangeratio;
                //判断抵除了上述优惠券额度后额度是否足够
                if ((p_Totalmoney - decUseMny) < decChangeMny)    //如果抵除了上述优惠券额度后额度不足
                {
                    // When the remaining amount is smaller, only enough points to cover it are
                    // used, rounded up, and the point money is exactly the remainder. Continuing
                    // the example with a total of 100 and coupons of 50: 50 < 100, so points =
                    // ceil(50 / 0.2) = 250 and point money is 50. Rounding up can charge a little
                    // more than is credited: a remainder of 50.05 needs 250.25 points, so 251 are
                    // taken.
                    p_intUsablepointnum = (Int32)Math.Ceiling((p_Totalmoney - decUseMny) / decPponpointexchangeratio);
                    p_decPointmny = p_Totalmoney - decUseMny;
                    decUseMny = decUseMny + p_decPointmny;
                    //使用的点数=当前点数转换额度
                }
                else
                {
                    //使用自己的点数
                    p_intUsablepointnum = (Int32)intChangePointNum;
                    // Otherwise all capped points are used. With a ratio of 0.1, 500 points give
                    // 50, which equals a remainder of 50 and lands here because the test above is
                    // strict.
                    p_decPointmny = decChangeMny;
                    decUseMny = decUseMny + p_decPointmny;
                }
            }
            //使用掉的费用是否小于等于总费用
            if (p_Totalmoney >= decUseMny)
            {
                //账户可得
                p_Paymoney = p_Totalmoney - decUseMny;
            }
            return lngRes;
        }


        /// <summary>
        /// 获取可用的储值卡
        /// </summary>
        /// <param name="p_strVpId">虚拟病人ID</param>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_dtMoneyCard">储值卡数据集</param>
        public long m_lngGetUsableMoneyCard(string p_strVpId, string p_strHjalririaId,out DataTable p_dtMoneyCard)
        {
            long lngRes = 0;

            try
            {
                //连接中间件远程调用接口
                Inf_clsValrilorWebInvoking_Query RemoteObject = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The card list comes from the remote query, keyed by m_strAccountId as well as
                // the patient and Hjalriria ids; this method only forwards the result code and the
                // table.
                lngRes = RemoteObject.m_lngGetUsableMoneyCard(m_strAccountId, p_strVpId, p_strHjalririaId, out p_dtMoneyCard);
            }
            catch (Exception ex)
            {
                // Failures reaching the middleware are logged and rethrown, so callers see the
                // exception rather than a result code.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
           
            return lngRes;
        }

        /// <summary>
        /// 校验储值卡密码
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strCardList">使用储值卡列表</param>
        /// <param name="p_AbleMoney">储值卡可用余额</param>
        /// <returns></returns>
        public bool m_blnCheckMoneyCardPwd(string p_strHjalririaId, string p_strCardList,out decimal p_AbleMoney)
        {
            // Each entry is split on '-'. Part 0 is used for the password lookup and, together
            // with part 1, for the card lookup, and part 2 is the plain password. An entry with
            // fewer parts throws on indexing, which is logged and rethrown; a null list throws
            // here, before the try block, without logging.
            string[] cardlist = p_strCardList.Split(',');
            // The flag starts true and is cleared by a failing card; p_AbleMoney sums the
            // denominations of the cards accepted before that point.
            bool flag = true;
            p_AbleMoney = 0;
            Inf_clsValrilorWebInvoking_Query client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                //校验储值卡密码
                foreach (string cardInfo in cardlist)
                {
                    string[] arrInfo = cardInfo.Split('-');
                    DataTable dtResult = null;
                    // A lookup result of 0 or less clears the flag but does not leave the loop, so
                    // later cards are still checked and may still add to p_AbleMoney, while the
                    // method returns false.
                    if (client.m_lngGetPatientPayPwd(m_strAccountId, arrInfo[0], p_strHjalririaId, out dtResult) > 0)
                    {
                        if (dtResult.Rows.Count > 0)
                        {
                            // The password is hashed with MD5 over its UTF-8 bytes, and each hash
                            // byte is appended as its decimal value with no padding or separator,
                            // so bytes 5, 17 and 200 become "517200". paypwd_vchr must hold a
                            // string built the same way for the comparison to match.
                            MD5 md5 = MD5.Create();//实例化一个md5对像  
                            byte[] es = md5.ComputeHash(Encoding.UTF8.GetBytes(arrInfo[2]));
                            StringBuilder sb = new StringBuilder();
                            foreach (byte b in es)
                            {
                                sb.Append(b);
                            }
                            if (dtResult.Rows[0]["paypwd_vchr"].ToString() == sb.ToString())
                            {
                                // After a password match, the card named by parts 0 and 1 must
                                // still be returned as usable before its denomination_dec is
                                // added; the same dtResult variable is reused for this second
                                // lookup.
                                if (client.m_lngGetUsableMoneyCardById(m_strAccountId, arrInfo[0], arrInfo[1], p_strHjalririaId, out dtResult) > 0 && dtResult.Rows.Count > 0)
                                {
                                    p_AbleMoney = p_AbleMoney + decimal.Parse(dtResult.Rows[0]["denomination_dec"].ToString());
                                    continue;
                                }
                                else
                                {
                                    flag = false;
                                    break;
                                }
                            }
                            else
                            {
                                flag = false;
                                break;
                            }

                        }
                        else
                        {
                            flag = false;
                            break;
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return flag;

        }

        /// <summary>
        /// 合并收费业务方法
        /// </summary>
        /// <param name="p_strVpId">当前操作器虚拟病人ID</param>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strCFID">处方ID</param>
        /// <param name="p_strYLFYZE">医疗费用总额</param>
        /// <param name="p_strJBYLTCZF">基本医疗统筹支付</param>
        /// <param name="p_strGRZFZE">个人支付总额</param>
        /// <param name="p_strZFFS">支付方式</param>
        /// <param name="p_strCouponList">优惠券列表</param>
        /// <param name="p_decCouponMny">优惠券使用额</param>
        /// <param name="p_intUsePointSum">使用点数总和</param>
        /// <param name="p_decUsePointMny">使用点数额</param>
        /// <param name="p_strCardList">使用储值卡列表</param>
        /// <param name="p_decCardMny">储值卡支付额</param>
        /// <param name="strOutMessage">回传消息</param>
        /// <param name="p_decCangetByuse">使用意诊点数获取额度</param>
        /// <returns></returns>
        public long m_lngMergeRecipeCharge(string p_strVpId, string p_strHjalririaId, string p_strCFID, string p_strYLFYZE,
            string p_strJBYLTCZF, string p_strGRZFZE, string p_strZFFS, string p_strCouponList, decimal p_decCouponMny,
            int p_intUsePointSum, decimal p_decUsePointMny, string p_strCardList, decimal p_decCardMny, decimal p_decDiscountMny,
            string p_OrderNo, out string strOutMessage,decimal p_decCangetByuse,bool p_blnIsNewOrder, string p_strTransactionId = "", string p_strOutTradeNo = "")
        {
            // Returns 0 when no prescription ids are given; -9 when system parameter "2020" cannot
            // be read; -1 when no web employee is set or no rows are found to reckon; 0 with a
            // message when prescription status has changed or any exception reaches the outer
            // catch; and otherwise the result of m_mthReckoning.
            long lngRes = 0;
            strOutMessage = string.Empty;

            try
            {

                ArrayList arrCfids = new ArrayList();
                //处方集合（分割处方编码）
                if (!string.IsNullOrEmpty(p_strCFID))
                {
                    // m_ArrGettoken splits the comma-separated prescription ids; a null or empty
                    // p_strCFID returns 0 before any remote call.
                    arrCfids = m_ArrGettoken(p_strCFID, ",");
                }
                else
                {
                    return lngRes;
                }
                bool isShowActualmoney = false;//是否只显示实际医保统筹支付金额
                try
                {
                    int intSysParam = 0;
                    // The parameter value for this Hjalriria decides how JBYLTCZF is written: 1
                    // sets isShowActualmoney, and any other value leaves it false. A failed read
                    // or an exception returns -9 without rethrowing.
                    if (clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetSysParam(p_strHjalririaId, "2020", out intSysParam) <= 0)
                    {
                        return -9;
                    }
                    if (intSysParam == 1)
                    {
                        isShowActualmoney = true;
                    }
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                    return -9;
                }
                //切换账号使用掉的金额
                DataTable dtchangeaccountmny = new DataTable();
                // The single row below is filled by ItemArray in column order, so the eight values
                // in js must keep these columns' order and types: YHQ takes the coupon money, JF
                // the point money, BL the discounted total and CARD the card money.
                dtchangeaccountmny.Columns.Add("YLFYZE", System.Type.GetType("System.String"));
                dtchangeaccountmny.Columns.Add("JBYLTCZF", System.Type.GetType("System.String"));
                dtchangeaccountmny.Columns.Add("GRZFZE", System.Type.GetType("System.String"));
                dtchangeaccountmny.Columns.Add("ZFFS", System.Type.GetType("System.String"));
                dtchangeaccountmny.Columns.Add("YHQ", typeof(decimal));
                dtchangeaccountmny.Columns.Add("JF", typeof(decimal));
                dtchangeaccountmny.Columns.Add("BL", typeof(decimal));//本来应用余额支付的(余额总额-优惠折扣)
                dtchangeaccountmny.Columns.Add("CARD", typeof(decimal));
                DataRow drchangeaccountmny = dtchangeaccountmny.NewRow();
                //医疗费用总额
                decimal ylMny = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_strYLFYZE), 2);
                //减去优惠折扣金额
                ylMny = ylMny - p_decDiscountMny;
                // ylMny is p_strYLFYZE rounded to 2 places minus p_decDiscountMny, so 120.45 with
                // a discount of 10 gives 110.45. With isShowActualmoney set, the JBYLTCZF value
                // passed on is "0"; otherwise it is ylMny in the "F" format. Either way, whatever
                // the caller passed is overwritten.
                if (isShowActualmoney)
                {
                    p_strJBYLTCZF = "0";
                }
                else
                {
                    p_strJBYLTCZF = ylMny.ToString("F");
                }
                object[] js = { p_strYLFYZE, p_strJBYLTCZF, p_strGRZFZE, p_strZFFS, p_decCouponMny, p_decUsePointMny, ylMny, p_decCardMny };
                drchangeaccountmny.ItemArray = js;
                dtchangeaccountmny.Rows.Add(drchangeaccountmny);
                m_mthInitPay(p_strHjalririaId);

                string strWebEmp = "";//web专属收费员
                // 药品处方
                if (arrCfids != null && arrCfids.Count > 0)
                {

                    string strInvoiceId = "";//web专属发票号
                    //获取web收费员工
                    try
                    {
                        //连接中间件远程调用接口
                        Inf_clsValrilorWebInvoking_Query RemoteObject = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                        // The employee and the invoice number come from the same proxy. Each call
                        // overwrites lngRes, and only the returned strings are checked below.
                        lngRes = RemoteObject.m_lngGetWebEmployee(p_strHjalririaId, out strWebEmp);
                        //获取web专属发票号
                        lngRes = RemoteObject.m_lngGetVirtualInvoiceNo(out strInvoiceId);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                        throw ex;
                    }                  
                    //初始化DT
                    DataTable dtEmpMonInfo = new DataTable();
                    // Charging cannot continue without the web employee, so an empty one returns
                    // -1 with a message; an empty invoice number instead falls back to a fixed
                    // default.
                    if (string.IsNullOrEmpty(strWebEmp))
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("没有维护web专属员工，请检查");
                        strOutMessage = "没有维护web专属员工，请检查";
                        lngRes = -1;
                        return lngRes;
                    }
                    if (string.IsNullOrEmpty(strInvoiceId))
                    {
                        strInvoiceId = "JS80000001";
                    }
                    //优惠券集合
                    ArrayList arrCouponList = new ArrayList();
                    if (!string.IsNullOrEmpty(p_strCouponList))
                    {
                        //优惠券拆分
                        arrCouponList = m_ArrGettoken(p_strCouponList, ",");
                    }
                    //储值卡记录
                    DataTable dtMoneyCard = new DataTable();
                    // Each card row records the card's denomination and remainder after this
                    // payment, the amount taken from it, and the web employee, by position in the
                    // object array built in the loop.
                    dtMoneyCard.Columns.Add("userid", typeof(string));
                    dtMoneyCard.Columns.Add("usermoneyid", typeof(string));
                    dtMoneyCard.Columns.Add("denomination", typeof(decimal));
                    dtMoneyCard.Columns.Add("remainder", typeof(decimal));
                    dtMoneyCard.Columns.Add("amount", typeof(decimal));//本次使用额度
                    dtMoneyCard.Columns.Add("empid", typeof(string));

                    if (!string.IsNullOrEmpty(p_strCardList))
                    {
                        try
                        {
                            //储值卡拆分
                            ArrayList arrCardList = m_ArrGettoken(p_strCardList, ",");
                            Inf_clsValrilorWebInvoking_Query client = null;
                            client = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();

                            DataTable dtResult;
                            // p_decCardMny is spread over the cards in list order, with each card
                            // taking as much as it can until the amount is used up.
                            decimal decAmount = p_decCardMny;
                            foreach (string card in arrCardList)
                            {
                                // Entries use the same '-' form as in m_blnCheckMoneyCardPwd, with
                                // parts 0 and 1 naming the card; cards the lookup does not return
                                // are skipped and get no row.
                                string[] arrInfo = card.Split('-');
                                //获取储值卡基本信息
                                lngRes = client.m_lngGetUsableMoneyCardById(m_strAccountId, arrInfo[0], arrInfo[1], p_strHjalririaId, out dtResult);
                                if (lngRes > 0 && dtResult.Rows.Count > 0)
                                {
                                    //储值卡金额
                                    decimal decMoney = decimal.Parse(dtResult.Rows[0]["denomination_dec"].ToString());
                                    //储值卡余额
                                    decimal decRemainder = decimal.Parse(dtResult.Rows[0]["remainder_dec"].ToString());
                                    //储值卡ID
                                    string strID = dtResult.Rows[0]["id_vchr"].ToString();
                                    string strUserId = dtResult.Rows[0]["userid_vchr"].ToString();
                                    //储值卡剩余
                                    decimal decRemainder_old = decRemainder;
                                    //使用额度
                                    decimal amout = 0;
                                    // A card whose denomination fits in what is left is used in
                                    // full, which leaves its denomination and remainder at 0.
                                    // Otherwise it covers the rest, and its denomination and
                                    // remainder drop by that amount, never below 0. Example:
                                    // paying 300 over a card of 200 and a card of 150 with
                                    // remainder 150, the first gives 200 and leaves 100, and the
                                    // second gives 100, leaving 50 of each. Cards after the amount
                                    // reaches 0 still get a row with amount 0.
                                    if (decMoney <= decAmount)
                                    {
                                        amout = decMoney;
                                        decAmount = decAmount - decMoney;
                                        decMoney = 0;
                                        decRemainder_old = 0;
                                    }
                                    else
                                    {
                                        decMoney = decMoney - decAmount;
                                        amout = decAmount;
                                        decAmount = 0;
                                        decRemainder_old = decRemainder_old == 0 ? 0 : amout >= decRemainder ? 0 : decRemainder - amout;
                                    }
                                    // The earlier payment row has already been added to its table
                                    // before this variable is reused as the row for each further
                                    // table.
                                    drchangeaccountmny = dtMoneyCard.NewRow();
                                    object[] jsaccountmny = { strUserId, strID, decMoney, decRemainder_old, amout, strWebEmp };
                                    drchangeaccountmny.ItemArray = jsaccountmny;
                                    dtMoneyCard.Rows.Add(drchangeaccountmny);
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            clsLogText objLog = new clsLogText();
                            objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                            throw ex;
                        }
                    }

                    //处方
                    DataTable dtRecipe = new DataTable();
                    // Order table for m_mthReckoning. Its single row sets paystatus 2 and type 1
                    // and stores p_strGRZFZE as paymoney, the fixed title, the caller's coupon,
                    // point and card lists and amounts, and the transaction and out trade numbers,
                    // all matched to the columns by position.
                    dtRecipe.Columns.Add("orderno", typeof(string));
                    dtRecipe.Columns.Add("phone", typeof(string));
                    dtRecipe.Columns.Add("vpid", typeof(string));
                    dtRecipe.Columns.Add("hjalririaid", typeof(string));
                    dtRecipe.Columns.Add("title", typeof(string));
                    dtRecipe.Columns.Add("paymoney", typeof(string));
                    dtRecipe.Columns.Add("paystatus", typeof(int));
                    dtRecipe.Columns.Add("pointsum", typeof(int));
                    dtRecipe.Columns.Add("pointmoney", typeof(decimal));
                    dtRecipe.Columns.Add("couponlist", typeof(string));
                    dtRecipe.Columns.Add("couponmoney", typeof(decimal));
                    dtRecipe.Columns.Add("usermoneylist", typeof(string));
                    dtRecipe.Columns.Add("usermoneymny", typeof(decimal));
                    dtRecipe.Columns.Add("type", typeof(int));
                    dtRecipe.Columns.Add("totalmoney", typeof(decimal));
                    dtRecipe.Columns.Add("discountmoney", typeof(decimal));
                    dtRecipe.Columns.Add("outpatientrecipelist", typeof(string));
                    dtRecipe.Columns.Add("wxtransactionid", typeof(string));
                    dtRecipe.Columns.Add("wxouttradeno", typeof(string));
                    object[] orderinfo = { p_OrderNo, m_strAccountId, p_strVpId, p_strHjalririaId, "处方费", p_strGRZFZE, 2, p_intUsePointSum,
                                                 p_decUsePointMny, p_strCouponList, p_decCouponMny, p_strCardList, p_decCardMny, 1,p_strYLFYZE,p_decDiscountMny,p_strCFID,p_strTransactionId,p_strOutTradeNo};
                    drchangeaccountmny = dtRecipe.NewRow();
                    drchangeaccountmny.ItemArray = orderinfo;
                    dtRecipe.Rows.Add(drchangeaccountmny);
                    bool blnIsEqual = false;
                    bool blnRes = false;
                    //获取处方下所有医嘱
                    try
                    {
                        //连接中间件远程调用接口
                        Inf_clsSvc_OPCharge_Query RemoteObject = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                        // m_blnVerifyRecipeStatus checks the prescriptions and fills dtEmpMonInfo.
                        // A false result sets a message and result 0 and skips charging; it falls
                        // through to the final return rather than returning early.
                        blnRes = RemoteObject.m_blnVerifyRecipeStatus(arrCfids, p_strHjalririaId, out dtEmpMonInfo, out blnIsEqual);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + ex.Message);
                        throw ex;
                    }
                    

                    //判断处方是否发生变化
                    if (!blnRes)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("处方状态发生变化，获取不到该诊疗单的费用，请重新选择！");
                        strOutMessage = "处方状态发生变化，获取不到该诊疗单的费用，请重新选择！";
                        lngRes = 0;
                      
                    }
                    else
                    {
                        DataTable dtReckonings = new DataTable();
                        decimal decMulitiple = 1;
                        // m_mthGetAllRecipe fills dtReckonings and may change decMulitiple, which
                        // starts at 1 and is then passed to m_mthReckoning.
                        m_mthGetAllRecipe(p_strHjalririaId, arrCfids, dtEmpMonInfo, ref decMulitiple, ref dtReckonings);
                        if (dtReckonings != null && dtReckonings.Rows.Count > 0)
                        {

                            DataTable dtMedInfo = new DataTable();
                            DataTable dtInstruction = new DataTable();
                            DataTable dtDosage = new DataTable();
                            // The reckoning receives every table built above plus
                            // p_decCangetByuse, p_blnIsNewOrder and isShowActualmoney, and its
                            // result becomes the method's return value. strWebEmp is non-empty
                            // here because the empty case returned earlier.
                            lngRes = strWebEmp == "" ? 0 : m_mthReckoning(p_strHjalririaId, strWebEmp, strInvoiceId, decMulitiple, dtchangeaccountmny, dtEmpMonInfo,
                                                dtReckonings, ref dtMedInfo, ref dtInstruction, ref dtDosage, arrCouponList, p_intUsePointSum, dtMoneyCard, dtRecipe, out strOutMessage, p_decCangetByuse, p_blnIsNewOrder,isShowActualmoney);

                        }
                        else
                        {
                            // Having no rows to reckon is reported as a failed payment
                            // confirmation and returns -1.
                            clsLogText objLog = new clsLogText();
                            objLog.LogError("微信缴费确认失败！");
                            strOutMessage = "微信缴费确认失败！";
                            lngRes = -1;
                            return lngRes;//没有收费

                        }

                    }
                }

             
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by the inner catch blocks end here, so callers get 0 and a
                // message that carries the full exception text instead of an exception.
                new clsLogText().LogError(ex);
                strOutMessage = "微信缴费确认失败！" + ex.ToString();
                lngRes = 0;
            }
            return lngRes;
        }

        #endregion
    }
}
