/*
 * Forwards account-scoped requests to a middleware query interface and a middleware update
 * interface, and in a few places reduces the DataTable that comes back to single values, flags or
 * a grouped summary. Each call creates its proxy through clsServiceProxyFactory.Create and returns
 * the middleware's long result code unchanged. Every method except the message sender catches any
 * exception, writes its message to clsLogText and rethrows it, so callers still see the failure.
 * The only shared state is the account id given to the constructor. Outputs such as share ids,
 * share codes and coupon ids are meant to be passed back into other methods here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor;
namespace WcfBiz
{
    /// <summary>
    /// Holds one account id, and nearly every method passes it to a middleware call as the first
    /// key. A single instance therefore serves a single account, and methods that take a key such
    /// as a share code, coupon id or phone instead do not use it.
    /// </summary>
    public class clsCtl_Personal
    {
        /// <summary>
        /// Set only by the constructor, so every account-scoped call made through this instance
        /// uses the same account.
        /// </summary>
        private string m_strAccountId = string.Empty;

        /// <summary>
        /// The id is stored as given, with no check for null or empty; whatever is passed goes to
        /// each middleware call unchanged.
        /// </summary>
        public clsCtl_Personal(string p_strAccountId)
        {
            m_strAccountId = p_strAccountId;
        }

        /// <summary>
        /// Both outputs start as empty strings and keep those values unless the query returns a
        /// code above 0 and at least one row. Only the first row is read, so if the account has
        /// several rows flagged as default, the extra rows are ignored.
        /// </summary>
        public long m_lngGetDefaultPatient(out string p_strPatientName, out string p_strVPId)
        {
            long lngRes = 0;
            DataTable dtResult = null;
            p_strPatientName = "";
            p_strVPId = "";
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetDefaultPatient(this.m_strAccountId, out dtResult);
                // All three conditions are needed before indexing Rows[0]. Without the row-count
                // check, an empty table would throw IndexOutOfRangeException, which the catch
                // would then log as a middleware error.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strVPId = dtResult.Rows[0]["virtualpersonalid_vchr"].ToString();
                    p_strPatientName = dtResult.Rows[0]["name_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                // Rethrowing after logging means a connection failure reaches the caller as an
                // exception rather than as a result code of 0. Callers must handle both outcomes.
                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// Publishes a message rather than calling the middleware. The channel string becomes the
        /// message content, the single employee id becomes a one-element recipient array, and the
        /// timestamp is local server time. There is no try/catch, so a publish failure propagates
        /// without being logged.
        /// </summary>
        public void m_mthSendToPcMessage(string p_strChannel, string p_strHjalririaId, string strToEmpID)
        {
            jalmeDor.Base.ValueObject.clsMQMessage_VO mq = new jalmeDor.Base.ValueObject.clsMQMessage_VO();
            mq.Content = p_strChannel;
            mq.SendDate = DateTime.Now;
            mq.ToEmpIdArr = new string[] { strToEmpID };
            // The UI code "0002" and the hjalriria id are passed through to the publisher
            // unchanged.
            jalmeDor.Base.RabbitMQMessage.Utility.clsPublic.RabbitMQSendMsgByUICodeOnlyWeiXin("0002", mq, p_strHjalririaId);
        }

        /// <summary>
        /// Builds a per-hjalriria summary of stored-value cards for one patient, or for the whole
        /// account when VPId is empty.
        /// </summary>
        public long m_lngLoadAccountInfo(string p_strVPId, out  object objJsonResult)
        {
            // lngRes takes its value from the balance query only. Return codes from the record
            // queries are discarded, so a failed record load still returns the balance query's
            // code, with cardRecords set to null.
            long lngRes = 0;
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objLogicIntf = null;
            DataTable dtResult = null;
            objJsonResult = null;
            try
            {
                // A single proxy is created and reused for both the balance query and the record
                // query in this call.
                objLogicIntf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                // With a VPId, balances are fetched for that patient only; with null or empty, for
                // every patient on the account. The same test is repeated below for the records so
                // that both tables cover the same scope.
                if (!string.IsNullOrEmpty(p_strVPId))
                {
                    lngRes = objLogicIntf.m_lngGetUserMoneyListWithVPid(m_strAccountId, p_strVPId, out dtResult);
                }
                else
                {
                    lngRes = objLogicIntf.m_lngGetUserMoneyList(m_strAccountId, out dtResult);
                }
                // dtRecord stays null, and objJsonResult stays null, whenever the balance query
                // returns a code of 0 or below or no rows. Callers must null-check the out value
                // before serializing it.
                DataTable dtRecord = null;
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {

                    if (!string.IsNullOrEmpty(p_strVPId))
                    {
                        // dtRecord is captured by the lambdas below. Its value at the moment the
                        // caller enumerates the result is the one used, and nothing in this method
                        // reassigns it afterwards.
                        objLogicIntf.m_lngGetUserCardRecordsWithVPid(m_strAccountId, p_strVPId, out dtRecord);
                    }
                    else
                    {
                        objLogicIntf.m_lngGetUserCardRecords(m_strAccountId, out dtRecord);
                    }


                    // Returns one entry per hjalriria id and name pair, each holding its card
                    // details, the summed balance and up to 10 card records. The query is
                    // deferred, so the rows are read only when the caller enumerates
                    // objJsonResult. Any cast failure there (for example Field<int> on a null
                    // type_int) is raised at that point, outside this try block, and is not logged
                    // here. In total_denomination, rows whose status_int is "-1" are skipped and a
                    // null denomination counts as 0. Example: 100 (status 0), 50 (status -1) and
                    // null (status 1) sum to 100. cardRecords is null for every group when no
                    // records came back. Otherwise each group takes the first 10 records in table
                    // order whose hjalririaid_vchr matches its key. amount gets "+" when type_int
                    // is above 0 and "-" otherwise, so 25 with type 1 becomes "+25" and with type
                    // 0 becomes "-25". record_dat becomes an empty string when the column holds a
                    // null value.
                    objJsonResult = dtResult.AsEnumerable().GroupBy(t => new { id = t.Field<string>("hjalririaid_vchr"), name = t.Field<string>("hjalriria_name_chr") }).Select(m => new
                    {
                        id = m.Key.id,
                        name = m.Key.name,
                        details = m.Select(l => new { denomination = l["denomination_dec"].ToString(), price = l["price_dec"].ToString(), total_denomination = l["total_denomination_dec"].ToString(), title = l.Field<string>("title_vchr"), multiple = l["multiple_int"].ToString(), descpt = l.Field<string>("descpt_vchr"), validity_starttime = l["validitystarttime_dtm"].ToString(), validity_endtime = l["validityendtime_dtm"].ToString(), rule_descpt = l.Field<string>("rule_descpt_vchr"), hjalriria_name_chr = l.Field<string>("hjalriria_name_chr"), status = l["status_int"].ToString() }),
                        total_denomination = m.Where(xl => xl["status_int"].ToString() != "-1").Sum(n => n.Field<double?>("denomination_dec") ?? 0),
                        cardRecords = dtRecord == null || dtRecord.Rows.Count < 1 ? null : dtRecord.AsEnumerable().Where(x => x.Field<string>("hjalririaid_vchr") == m.Key.id).Take(10).Select(x => new { status = x["status_int"].ToString(), title = x.Field<string>("title_vchr"), type = x.Field<int>("type_int"), record_dat = string.IsNullOrEmpty(x["record_dat"].ToString()) ? "" : Convert.ToDateTime(x.Field<DateTime>("record_dat")).ToString("yyy-MM-dd HH:mm:ss"), amount = x.Field<int>("type_int") > 0 ? "+" + x.Field<double>("amount_dec") : "-" + x.Field<double>("amount_dec") })

                    });
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取绑定的患者
        /// </summary>
        /// <param name="p_strPatientCardId"></param>
        /// <returns></returns>
        public long m_lngGetPatient(string p_strPatientCardId, out DataTable dtResult)
        {
            // Forwards the account id and the card id to the bound-patient query, and hands its
            // table straight to the caller without inspecting it.
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetBindedPatient(m_strAccountId, p_strPatientCardId, out dtResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        public long m_lngSetPayPwd(string p_strHjalririaId, string p_strVpId, string p_strPayPwd)
        {
            // Sends the password to the update interface exactly as received, in the order
            // account, hjalriria, patient, password. This class does no hashing or format
            // checking.
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngSetPayPwd(m_strAccountId, p_strHjalririaId, p_strVpId, p_strPayPwd);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 查询是否设置有支付密码
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_blnIsSetPayPwd"></param>
        /// <returns></returns>
        public long m_lngCheckSetPayPwd(string p_strVpId, string p_strHjalririaId, out bool p_blnIsSetPayPwd)
        {
            // The flag is true only when the query returns a code above 0 and at least one row.
            // The row's contents are never read, so the presence of any row counts as a password
            // being set. Note that this method takes the patient id before the hjalriria id, the
            // same order the query uses.
            long lngRes = 0;
            p_blnIsSetPayPwd = false;
            try
            {
                DataTable dtResult = null;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetPatientPayPwd(m_strAccountId, p_strVpId, p_strHjalririaId, out dtResult);
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_blnIsSetPayPwd = true;
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取卡余额
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_fltTotalMny"></param>
        /// <param name="p_strPatientName"></param>
        /// <returns></returns>
        public long m_lngGetVPatientDenominationAndName(string p_strVpId, out decimal p_fltTotalMny, out string p_strPatientName)
        {
            // Fetches every patient row for the account and filters by patient id on this side.
            // The name comes from the first matching row, and the balance is the sum of
            // denomination_dec over all matching rows; for example, rows of 100 and 50 give 150.
            // With no matching row, the outputs stay at "" and 0.
            long lngRes = 0;
            p_fltTotalMny = 0;
            p_strPatientName = "";
            try
            {
                DataTable dtResult = null;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetVPatientDenominationAndName(m_strAccountId, out dtResult);
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Doubling single quotes keeps an id containing an apostrophe from breaking
                    // the RowFilter expression; an id O'B is filtered as 'O''B'. A null p_strVpId
                    // throws here, and the exception is logged and rethrown.
                    dtResult = new DataView(dtResult) { RowFilter = string.Format("virtualpersonalid_vchr = '{0}' ", p_strVpId.Replace("'", "''")) }.ToTable();
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {

                        p_strPatientName = dtResult.Rows[0]["name_vchr"].ToString();
                        // If every matching denomination is null, the sum is DBNull, which prints
                        // as an empty string, and decimal.Parse then throws a FormatException that
                        // goes through the catch below. decimal.Parse uses the current culture to
                        // read the printed sum.
                        p_fltTotalMny = decimal.Parse(dtResult.Compute("sum(denomination_dec)", "").ToString());

                    }
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取个人卡劵
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_dtCoupon"></param>
        /// <returns></returns>
        public long m_lngGetPersonalCouponData(string p_strVpId, out DataTable p_dtCoupon)
        {
            // Forwards the account id and the patient id to the coupon query, and returns its
            // table unchanged.
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetCouponData(m_strAccountId, p_strVpId, out p_dtCoupon);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }
        /// <summary>
        /// 获取分享卡劵
        /// </summary>
        /// <param name="p_strId"></param>
        /// <param name="p_dtCoupon"></param>
        /// <returns></returns>
        public long m_lngGetShareCouponData(string p_strId, string p_strHjalririaId, out DataTable p_dtCoupon)
        {
            // The lookup uses only the share id and the hjalriria, so the account id stored in
            // this instance plays no part. Any account can read a share whose id it holds.
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetShareCouponDataById(p_strId, p_strHjalririaId, out p_dtCoupon);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        //本来分享
        public long m_lngShareCoupon(string p_strCouponId, string p_strVpId, string p_strHjalririaId, out string p_strShareId)
        {
            // Records a share of one coupon for this account's patient and returns the new share
            // id through the out parameter. This overload sends no recipient or share code; the
            // overload below adds both, and each maps to its own m_lngSaveShareCoupon overload.
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngSaveShareCoupon(m_strAccountId, p_strHjalririaId, p_strVpId, p_strCouponId, out p_strShareId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 转让卡劵
        /// </summary>
        /// <param name="p_strCouponId"></param>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strToUserId"></param>
        /// <param name="p_strShareCode"></param>
        /// <param name="p_strShareId"></param>
        /// <returns></returns>
        public long m_lngShareCoupon(string p_strCouponId, string p_strVpId, string p_strHjalririaId, string p_strToUserId, string p_strShareCode, out string p_strShareId)
        {
            // Same as the overload above, but it also names the receiving user and the share code.
            // The arguments are forwarded in the order account, hjalriria, patient, coupon,
            // recipient, share code.
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngSaveShareCoupon(m_strAccountId, p_strHjalririaId, p_strVpId, p_strCouponId, p_strToUserId, p_strShareCode, out p_strShareId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 转卡劵之后获取卡劵
        /// </summary>
        /// <param name="p_strPhone"></param>
        /// <param name="p_strGiftedId"></param>
        /// <param name="p_strShareCode"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <returns></returns>
        public long m_lngGetGiftedCoupon(string p_strPhone, string p_strGiftedId, string p_strShareCode, string p_strHjalririaId)
        {
            // Claims a gifted coupon using the phone number, the gifted id, the share code and the
            // hjalriria. The stored account id is not sent, so the recipient is identified only by
            // these arguments.
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngGetGiftedCoupon(p_strPhone, p_strGiftedId, p_strShareCode, p_strHjalririaId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// The share code defaults to an empty string. Unlike most readers here, it takes the first
        /// row's redeemcode_vchr whenever any row exists, whatever the result code, so a
        /// non-positive code with rows still yields a value.
        /// </summary>
        public long m_lngGetCouponShareCode(string p_strCouponId, string p_strHjalririaId, out string p_strShareCode)
        {
            long lngRes = 0;
            p_strShareCode = "";
            try
            {
                DataTable dtResult = null;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetCouponShareCode(p_strCouponId, p_strHjalririaId, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strShareCode = dtResult.Rows[0]["redeemcode_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// The status defaults to 1 when the setting query returns no rows. Otherwise it is the
        /// first row's setstatus_int, read whatever the result code. The setting key "2017" is
        /// passed literally, and the hjalriria id narrows the lookup.
        /// </summary>
        public long m_lngCheckIsReservedAfterDonation(string p_strHjalririaId, out int p_intStatus)
        {
            long lngRes = 0;
            p_intStatus = 1;
            try
            {
                DataTable dtResult = null;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetSYSSetting("2017", p_strHjalririaId, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // int.Parse throws when setstatus_int is null or not an integer, because a
                    // DBNull prints as an empty string. That exception is logged and rethrown like
                    // a middleware failure.
                    p_intStatus = int.Parse(dtResult.Rows[0]["setstatus_int"].ToString());
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Finds a patient by phone number and hjalriria, not by the stored account. It returns the
        /// first row's patientid_chr, or an empty string when there are no rows, whatever the
        /// result code.
        /// </summary>
        public long m_lngUserId(string p_strPatientPhone, string p_strHjalriria, out string p_strUserId)
        {
            long lngRes = 0;

            p_strUserId = "";
            try
            {
                DataTable dtResult = null;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetPatient(p_strPatientPhone, p_strHjalriria, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strUserId = dtResult.Rows[0]["patientid_chr"].ToString();
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取积分
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_intPoints"></param>
        /// <returns></returns>
        public long m_lngGetVPatentPointsSumAndName(string p_strVpId, out int p_intPoints, out string p_strPatientName, string hjalririaid = "")
        {
            // Rows are read whenever any exist, whatever the result code. Because int.TryParse
            // receives the printed sum, a total that prints with a fractional part, such as 12.5,
            // fails to parse and leaves the points at 0 rather than 12.
            long lngRes = 0;
            p_intPoints = 0;
            p_strPatientName = "";
            try
            {
                DataTable dtResult = null;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetVPatentPointsSumAndName(m_strAccountId, p_strVpId, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // A null, empty or whitespace-only hjalririaid sums points across all
                    // hjalririas.
                    if (string.IsNullOrWhiteSpace(hjalririaid))
                    {
                        int.TryParse(dtResult.Compute("sum(totalpoints)", "").ToString(), out p_intPoints);
                        p_strPatientName = dtResult.Rows[0]["name_vchr"].ToString();
                    }
                    else
                    {
                        // Only points for the given hjalriria are summed. The name still comes from
                        // the first row of the unfiltered table, so it is filled in even when no
                        // row matches the hjalriria and the points stay 0.
                        int.TryParse(dtResult.Compute("sum(totalpoints)", string.Format("hjalririaid_vchr = '{0}'", hjalririaid)).ToString(), out p_intPoints);
                        p_strPatientName = dtResult.Rows[0]["name_vchr"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取医院积分规则和积分
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetHjalririaPointsRuleAndPointsSum(string p_strVpId, out DataTable p_dtResult)
        {
            // Forwards the account id and the patient id, and returns the rule-and-points table as
            // the query builds it.
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetHjalririaPointsRuleAndPointsSum(m_strAccountId, p_strVpId, out p_dtResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }




        /// <summary>
        /// 获取虚拟人积分记录
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_dtPointsRecord"></param>
        /// <returns></returns>
        public long m_lngGetVPPointsRecord(string p_strVpId, out DataTable p_dtPointsRecord)
        {
            // Forwards the account id and the patient id, and returns the full points-record table
            // without filtering or paging.
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetVPPointsRecord(m_strAccountId, p_strVpId, out p_dtPointsRecord);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取虚拟人积分记录第N页
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_intCurPage"></param>
        /// <param name="p_intPageCount"></param>
        /// <param name="p_dtPointsRecord"></param>
        /// <returns></returns>
        public long m_lngGetVPPointsRecordNextPage(string p_strVpId, string p_strHjalririaId, int p_intCurPage, int p_intPageCount, out DataTable p_dtPointsRecord)
        {
            // The page number and page size go to the query unchanged. This method does no range
            // check, so how a zero or negative value behaves depends on the query.
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetVPPointsRecordNextPage(m_strAccountId, p_strVpId, p_strHjalririaId, p_intCurPage, p_intPageCount, out p_dtPointsRecord);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }


        public long m_lngLoadCouponByShareCode(string p_strCode, string p_strHjalririaId, out DataTable p_dtCoupon)
        {
            // The table comes straight from the query. No rows means no coupon matched that code
            // in that hjalriria.
            long lngRes = 0;

            try
            {
                // The lookup is keyed only by share code and hjalriria, not by the account.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngLoadCouponByShareCode(p_strCode, p_strHjalririaId, out p_dtCoupon);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }




        /// <summary>
        /// Uses the update interface to bind a shared coupon to this account's patient. The
        /// arguments are forwarded in the order account, patient, coupon, share code, hjalriria.
        /// The result code is the only sign of whether the claim succeeded.
        /// </summary>
        public long m_lngGetCouponByShareCode(string p_strVpId, string p_strCouponId, string p_strCode, string p_strHjalririaId)
        {
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngGetCouponByShareCode(m_strAccountId, p_strVpId, p_strCouponId, p_strCode, p_strHjalririaId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }


        /// <summary>
        /// Both table outputs start as new empty DataTables, not null, so callers can read
        /// Rows.Count without a null check even when nothing is found. The name starts as an empty
        /// string and is filled from whichever query knows the hjalriria.
        /// </summary>
        public long m_lngLoadHjalririaCoupon(string p_strVPId, string p_strHjalririaId, out string p_strHjalririaName, out DataTable p_dtDefualtHjalririaCouponList, out DataTable p_dtOtherHjalririaCouponList)
        {
            long lngRes = 0;
            p_strHjalririaName = "";
            p_dtOtherHjalririaCouponList = new DataTable();
            p_dtDefualtHjalririaCouponList = new DataTable();
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objIntf = null;
            try
            {
                DataTable dtResult = null;
                objIntf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                // This list is not scoped to the account or the patient. It is the set of all
                // hjalririas that have coupons, and after the requested one is removed it becomes
                // the "other hjalririas" output.
                lngRes = objIntf.m_lngLoadHasCouponHjalriria(out dtResult);

                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Looks up the requested hjalriria in the list of hjalririas that have coupons,
                    // so its name can be taken from there.
                    var dr = dtResult.Select("hjalririaid_chr='" + p_strHjalririaId + "'");
                    if (dr.Any())
                    {
                        p_strHjalririaName = dr[0]["hjalriria_name_chr"].ToString();
                        // Only the first matching row is removed, so the "other hjalririas" list
                        // leaves out the requested hjalriria.
                        dtResult.Rows.Remove(dr[0]);
                    }
                    else
                    {
                        // The requested hjalriria has no coupons listed, so its name comes from the
                        // hjalriria info query. This overwrites lngRes.
                        DataTable dtHjalriria = null;
                        lngRes = objIntf.m_lngGetHjalririaInfo(p_strHjalririaId, out dtHjalriria);
                        if (dtHjalriria != null && dtHjalriria.Rows.Count > 0)
                        {
                            p_strHjalririaName = dtHjalriria.Rows[0]["hjalriria_name_chr"].ToString();
                        }
                    }

                    // A copy is handed out, so later changes the caller makes do not touch
                    // dtResult. The copy is taken after the removal above, so it never contains
                    // the matched row.
                    p_dtOtherHjalririaCouponList = dtResult.Copy();
                }

                dtResult = null;
                // This call's code replaces any earlier lngRes, so the value returned reflects
                // only the coupon load for the requested hjalriria and patient.
                lngRes = objIntf.m_lngLoadHjalririaCoupon(m_strAccountId, p_strVPId, p_strHjalririaId, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // The default list is replaced only when rows come back; otherwise the caller
                    // keeps the empty table created at the start.
                    p_dtDefualtHjalririaCouponList = dtResult.Copy();
                }

            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// Returns only the requested hjalriria's coupon table, with no name lookup and no list of
        /// other hjalririas. The out table is whatever the query supplies, so it may be null,
        /// unlike the five-output overload.
        /// </summary>
        public long m_lngLoadHjalririaCoupon(string p_strVPId, string p_strHjalririaId, out DataTable p_dtHjalririaCouponList)
        {
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngLoadHjalririaCoupon(m_strAccountId, p_strVPId, p_strHjalririaId, out p_dtHjalririaCouponList);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// Looks up a coupon by its id and hjalriria only. The account is not part of the key.
        /// </summary>
        public long m_lngGetCouponData(string p_strCouponId, string p_strHjalririaId, out DataTable p_dtCoupon)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetCouponDataById(p_strCouponId, p_strHjalririaId, out p_dtCoupon);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 查询卡劵是否被默认虚拟人获领取过
        /// </summary>
        /// <param name="p_strCouponId"></param>
        /// <param name="p_strVpId"></param>
        /// <param name="p_Status"></param>
        /// <returns></returns>
        public long m_lngCheckDefualtVPHadGotCoupon(string p_strVpId, string p_strCouponId, string p_strHjalririaId, out bool p_Status)
        {
            // The flag is true only when the call returns a code above 0 and reports at least one
            // claim. A count of 0, or any non-positive code, leaves it false, even though the
            // count itself is not passed back to the caller.
            long lngRes = 0;
            p_Status = false;
            try
            {
                int intGotCount = 0;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetCouponGotCountById(m_strAccountId, p_strVpId, p_strCouponId, p_strHjalririaId, out intGotCount);
                if (lngRes > 0 && intGotCount > 0)
                {
                    p_Status = true;
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);


                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// 领取卡劵
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strCouponId"></param>
        /// <param name="p_strShareCode"></param>
        /// <returns></returns>
        public long m_lngReceiveCoupon(string p_strVpId, string p_strHjalririaId, string p_strCouponId, string p_strShareCode)
        {
            // Forwards a receive request to the update interface. The class itself does not check
            // whether the patient already holds the coupon; that count is available separately
            // through the claim-count check above.
            long lngRes = 0;
            try
            {
                // The share code is passed after the coupon id, ahead of the hjalriria id, in the
                // update interface's order.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngReceiveCoupon(m_strAccountId, p_strVpId, p_strCouponId, p_strShareCode, p_strHjalririaId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }
            return lngRes;
        }

        #region  每日金币
        /// <summary>
        /// 获取金币可使用数量
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strCanusepoint"></param>
        /// <param name="p_strDeduction"></param>
        /// <returns></returns>
        public long m_lngGetCanusepointAndDeductionByHjalririaId(string p_strHjalririaId, out string p_strCanusepoint, out string p_strDeduction)
        {
            // Both outputs default to the string "0" and keep that value when no row comes back.
            // Otherwise they are the first row's canusepoint_dec and deduction_dec printed as
            // text, read whatever the result code, so a null column gives "" rather than "0".
            long lngRes = 0;
            p_strCanusepoint = "0";
            p_strDeduction = "0";
            try
            {
                DataTable dtResult = null;
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetBaseTaskByHjalririaId(p_strHjalririaId, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strCanusepoint = dtResult.Rows[0]["canusepoint_dec"].ToString();
                    p_strDeduction = dtResult.Rows[0]["deduction_dec"].ToString();
                }
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// Forwards the account, patient and hjalriria, and returns the task table unchanged.
        /// </summary>
        public long m_lngLoadPointsTask(string p_strVpId, string p_strHjalririaId, out DataTable p_dtPointsTask)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngLoadPointsTask(m_strAccountId, p_strVpId, p_strHjalririaId, out p_dtPointsTask);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up a single task by its id and hjalriria, without using the account.
        /// </summary>
        public long m_lngLoadPointsTaskById(string p_strTaskId, string p_strHjalririaId, out DataTable p_dtPointsTask)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngLoadPointsTaskById(p_strTaskId, p_strHjalririaId, out p_dtPointsTask);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// The count is set only by the query. This method gives it no default, so its value
        /// depends entirely on the callee.
        /// </summary>
        public long m_lngGetPointsTaskGotCountById(string p_strVpId, string p_strPointsTaskId, string p_strHjalririaId, out int p_intCount)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetPointsTaskGotCountById(m_strAccountId, p_strVpId, p_strPointsTaskId, p_strHjalririaId, out p_intCount);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the attempt to the update interface, and returns its code as the only outcome. Any
        /// points awarded are not read back here.
        /// </summary>
        public long m_lngTrytoDoTheTask(string p_strVpId, string p_strTaskId, string p_strHjalririaId)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngTrytoDoTheTask(m_strAccountId, p_strVpId, p_strTaskId, p_strHjalririaId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }
        #endregion

        /// <summary>
        /// Reports a doctor as saved only when the query returns a code above 0 and at least one
        /// row. An empty table or a non-positive code leaves the flag false.
        /// </summary>
        public long m_lngCheckMyCollect(string p_strDoctorId, string p_strHjalririaId, out bool p_blnIsCollect)
        {
            long lngRes = 0;
            p_blnIsCollect = false;
            try
            {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objLogicIntf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                DataTable dtResult = null;
                lngRes = objLogicIntf.m_lngGetMyCollectDoctor(m_strAccountId, p_strDoctorId, p_strHjalririaId, out dtResult);


                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_blnIsCollect = true;
                }
            }

            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }


        /// <summary>
        /// The update interface takes the doctor id before the account id, the reverse of the order
        /// the query uses in the check above.
        /// </summary>
        public long m_lngSaveMyCollect(string p_strDoctorId, string p_strHjalririaId)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngSaveMyCollectDoctor(p_strDoctorId, m_strAccountId, p_strHjalririaId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }



        /// <summary>
        /// Stores the given SMS code against the stored account; the code is not checked or
        /// transformed here.
        /// </summary>
        public long m_lngUpdateSMSCode(string p_strSendsmscodeCode)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngUpdateSMSCodeByAccountID(m_strAccountId, p_strSendsmscodeCode);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }



        /// <summary>
        /// 获取虚拟人名称
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strPatientName"></param>
        /// <returns></returns>
        public long m_lngGetVPName(string p_strVpId, out string p_strPatientName)
        {
            // The name stays an empty string unless the call returns a code above 0 and at least
            // one row. Only the first row's name_vchr is used.
            long lngRes = 0;
            p_strPatientName = "";
            try
            {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objLogicIntf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();

                DataTable dtResult = null;
                lngRes = objLogicIntf.m_lngGetVPName(m_strAccountId, p_strVpId, out dtResult);


                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strPatientName = dtResult.Rows[0]["name_vchr"].ToString();
                }
            }

            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        #region 医生收藏
        /// <summary>
        /// Deletes one saved-doctor entry by its id, scoped to the stored account.
        /// </summary>
        public long m_lngDelMyCollectDR(string p_strId)
        {
            long lngRes = 0;

            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngDelMyCollectDR(m_strAccountId, p_strId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }
        #endregion

        //获取卡记录分页
        public long m_lngGetVPMoneyCardRecordNextPage(string p_strVpId, string p_strHjalririaId, int p_intCurPage, int p_intPageCount, out DataTable p_dtRecord)
        {
            // Paged like the points-record reader: the page number and page size are forwarded
            // with the account, patient and hjalriria, and the page's rows come back unchanged.
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetVPMoneyCardRecordNextPage(m_strAccountId, p_strVpId, p_strHjalririaId, p_intCurPage, p_intPageCount, out p_dtRecord);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// Deletes one coupon record, keyed by account, patient, hjalriria and coupon record id, in
        /// that order.
        /// </summary>
        public long m_lngDelCouponRecord(string p_strVpId, string p_strHjalririaId, string p_strCpId)
        {
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngDelCouponRecord(m_strAccountId, p_strVpId, p_strHjalririaId, p_strCpId);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// Uses the account id passed in, not the one stored at construction, so it can look up the
        /// open id of any account for the given app id.
        /// </summary>
        public long m_lngGetOpenId(string accountid, string appid, out DataTable dtResult)
        {
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetOpenId(accountid, appid, out dtResult);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// The DataTable goes to the update interface as is. Its columns must match whatever layout
        /// that interface expects, since nothing here checks them.
        /// </summary>
        public long m_lngSaveUserOpenId(System.Data.DataTable param)
        {
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngSaveUserOpenId(param);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// Like the save above, it passes the table through untouched, and the update interface
        /// decides which rows and columns it applies.
        /// </summary>
        public long m_lngUpdateUserOpenId(System.Data.DataTable param)
        {
            long lngRes = 0;
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngUpdateUserOpenId(param);
            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }
            return lngRes;
        }
    }
}
