/*
 * Six registration-support lookups, each opening its own clsHRPTableService and running one
 * parameterized query scoped to a hjalriria id. Every method first sets its out value to a
 * default, binds parameters in the order of the ? placeholders, reads the result and disposes the
 * service in finally. Exceptions are logged and not rethrown, so the caller gets a normal return
 * with the default out value and whatever return code was reached. The methods share no state and
 * need no call order; the long return and the out value must be read together.
 */
using System;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Opd.Base.Svc;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Base.MessageSender.Utility;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using System.Data;
using System.Security.Principal;
using Microsoft.VisualBasic;

namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Reads the pay type stored on one registration. The return is what
        /// lngGetDataTableWithParameters gave, or 0 if an exception came before it returned;
        /// p_strPayTypeId stays empty when no row matches or the query fails.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterPayTypeId(string p_strRegisterId, string p_strHjalririaID, out string p_strPayTypeId)
        {
            // Assigned before the try so the out parameter has a value on every path, including
            // the catch.
            p_strPayTypeId = "";

            long lngRes = 0;
            // Placeholders are positional, so objParam must be filled in the order the ? marks
            // appear: hjalriria first, then registration id.
            string strSql = "select t.paytypeid_chr"
                            + "  from t_opr_patientregister t"
                            + " where t.hjalririaid_chr = ?"
                            + "   and t.registerid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                // The count of 2 must match the number of ? marks; adding a condition to the SQL
                // needs a matching increase here and another Value assignment.
                objHRPServ.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strRegisterId;
                DataTable dtbResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtbResult, objParam);
                // Only the first row is read, and the query sets no ordering, so duplicate
                // registrations would give an arbitrary one.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Trim drops surrounding whitespace so callers can compare the id directly.
                    p_strPayTypeId = dtbResult.Rows[0]["paytypeid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string str = objEx.Message;
                // The error is logged and swallowed; callers cannot tell a failed query from "no
                // row" by the out value alone.
                jalmeDor.Pub.Utility.clsLogText myLog = new jalmeDor.Pub.Utility.clsLogText();
                bool result = myLog.LogError(objEx);
            }
            finally
            {
                // Runs on success and failure alike, so the service never outlives the call.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 用卡的卡号（VIP卡的卡号，不是身份证卡）来找VIP卡绑定患者的就诊卡号，如果没有返回空串，如果有返回就诊卡号。
        /// </summary>
        /// <param name="p_strVipCard">卡号</param>
        /// <param name="p_strPatientCard">输出</param>
        [AutoComplete]
        public long m_lngFindPatientByVipCard(string p_strVipCard, string p_strHjalririaID, out string p_strPatientCard)
        {
            // An empty string doubles as "no bound patient card" and as the result after an
            // exception.
            p_strPatientCard = "";

            long lngRes = 0;
            // A card is found only when the patient is flagged VIP, the VIP card is not stopped
            // and the patient card status is above zero. All three tables are filtered by the same
            // hjalriria, hence three copies of p_strHjalririaID.
            string strSql = "select b.patientcardid_chr"
                            + "  from t_bse_vipcardinfo t, t_bse_patient a, t_bse_patientcard b"
                            + " where t.patientid_chr = a.patientid_chr"
                            + "   and t.patientid_chr = b.patientid_chr"
                            + "   and a.isvip_int = 1"
                            + "   and b.status_int > 0"
                            + "   and t.isstop_int = 0"
                            + "   and a.hjalririaid_chr = ?"
                            + "   and b.hjalririaid_chr = ?"
                            + "   and t.hjalririaid_chr = ?"
                            + "   and t.vipcardno_vchr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(4, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                // The card number goes last because its ? is the final placeholder.
                objParam[3].Value = p_strVipCard;
                DataTable dtResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtResult, objParam);
                // A patient with several cards whose status is above zero can produce several
                // rows; only the first card id is returned.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strPatientCard = dtResult.Rows[0]["patientcardid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string str = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText myLog = new jalmeDor.Pub.Utility.clsLogText();
                bool result = myLog.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 判断患者是否免挂号费
        /// </summary>
        /// <param name="p_strPatientId">患者Id</param>
        /// <param name="p_blnIsRegFree">输出：免挂号费标识</param>
        [AutoComplete]
        public long m_lngCheckPatientIsRegFree(string p_strPatientId, string p_strHjalririaID, out bool p_blnIsRegFree)
        {
            p_blnIsRegFree = false;

            long lngRes = 0;
            // Only existence matters, so the query selects a constant and the row count decides
            // the flag. The VIP flag, an unstopped card and isregfree_int = 1 must all hold.
            string strSql = "select 1"
                            + "  from t_bse_vipcardinfo t, t_bse_patient a"
                            + " where t.patientid_chr = a.patientid_chr"
                            + "   and a.isvip_int = 1"
                            + "   and t.isstop_int = 0"
                            + "   and t.isregfree_int = 1"
                            + "   and a.hjalririaid_chr = ?"
                            + "   and t.hjalririaid_chr = ?"
                            + "   and t.patientid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                // Parameter order follows the placeholders: two hjalriria ids, then the patient
                // id.
                objParam[2].Value = p_strPatientId;
                DataTable dtResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtResult, objParam);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Any matching row, however many, yields true; with no row or an error the
                    // flag stays false.
                    p_blnIsRegFree = true;
                }
            }
            catch (Exception objEx)
            {
                string str = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText myLog = new jalmeDor.Pub.Utility.clsLogText();
                bool result = myLog.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 判断是否医保患者
        /// </summary>
        /// <param name="p_strPatientCard">就诊卡</param>
        /// <param name="p_blnIsGovRegister">{True/False}是/否医保患者</param>
        [AutoComplete]
        public long m_lngIsGovRegisterToday(string p_strPatientCard, string p_strHjalririaID, out bool p_blnIsGovRegister)
        {
            p_blnIsGovRegister = false;

            long lngRes = 0;
            // A registration counts only if its pay type is marked internal and no row sharing its
            // invoice number has flag_int = 3. The six parameters follow the ? order: three
            // hjalriria ids, the card, then the window start and end.
            string strSql = "select 1" + "\r\n"
                            + "  from t_opr_patientregister t, t_bse_patientpaytype b" + "\r\n"
                            + " where t.paytypeid_chr = b.paytypeid_chr" + "\r\n"
                            + "   and b.internalflag_int = 1" + "\r\n"
                            + "   and t.hjalririaid_chr = ?" + "\r\n"
                            + "   and b.hjalririaid_chr = ?" + "\r\n"
                            + "   and not exists" + "\r\n"
                            + " (select 1" + "\r\n"
                            + "          from t_opr_patientregister t1" + "\r\n"
                            + "         where t1.invno_chr = t.invno_chr" + "\r\n"
                            + "           and t1.hjalririaid_chr = ?" + "\r\n"
                            + "           and t1.flag_int = 3)" + "\r\n"
                            + "   and t.patientcardid_chr = ?" + "\r\n"
                            + "   and t.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and" + "\r\n"
                            + "       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // Setting "0067" is read as a number of hours for the look-back window. For
                // example "48" makes the window span the 48 hours before the database time. If the
                // value is missing or not an integer, TryParse leaves 0 and the window shrinks to
                // the current second, so almost nothing matches.
                int intBaseSettingCardLife = 0;
                int.TryParse(objHRPServ.m_strGetSysSettingValue("0067", p_strHjalririaID), out intBaseSettingCardLife);
                // The database clock is used, not the calling machine's, so the window is measured
                // against the same clock as the stored record dates.
                DateTime dtmServerTime = objHRPServ.m_mthGetDateCurrentTimeByDataBase();
                // The .NET format yyyy-MM-dd HH:mm:ss lines up with the SQL mask yyyy-mm-dd
                // hh24:mi:ss; changing either alone would break to_date.
                string strBeginDate = dtmServerTime.AddHours(-intBaseSettingCardLife).ToString("yyyy-MM-dd HH:mm:ss");
                string strNowDate = dtmServerTime.ToString("yyyy-MM-dd HH:mm:ss");

                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(6, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strPatientCard;
                // Begin is bound before now because BETWEEN expects the lower bound first; both
                // ends are inclusive.
                objParam[4].Value = strBeginDate;
                objParam[5].Value = strNowDate;
                DataTable dtResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtResult, objParam);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // One matching registration in the window is enough for true.
                    p_blnIsGovRegister = true;
                }
            }
            catch (Exception objEx)
            {
                string str = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText myLog = new jalmeDor.Pub.Utility.clsLogText();
                bool result = myLog.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 储蓄卡/银行卡通过卡号获取档案号
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCardID(string p_strBankCardNo, string p_strHjalririaID, out DataTable dtResult)
        {
            // Starts at -1 so a failure before the query call returns is reported as -1 with
            // dtResult still null.
            long lngRes = -1;
            dtResult = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                string strSql = @"select t.patientcardid_chr
                                  from t_opr_shm_bankcardbinding t
                                 where t.bankcardno_chr = ?
                                   and t.hjalririaid_chr = ?
                                   and t.iseffective = 1
                                   and t.status_int = 1";
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(2, out objParam);
                // A null card number throws here; the catch logs it and the method returns -1 with
                // a null table.
                objParam[0].Value = p_strBankCardNo.Trim();
                objParam[1].Value = p_strHjalririaID;
                // The whole result table is handed back, unlike the other methods; it may hold
                // zero rows or several effective bindings, and the caller chooses.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtResult, objParam);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText myLog = new jalmeDor.Pub.Utility.clsLogText();
                // LogDetailError is used here instead of LogError, and the error is still not
                // rethrown.
                myLog.LogDetailError(objEx, true);
            }
            finally
            {
                // The null check guards disposal in finally, whatever path the try took.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取当前操作员未结账挂号记录的最后登记时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayItemNum(IPrincipal objPri, string empid_chr, string p_strHjalririaID, out string strItemsDate)
        {
            // Empty means no unsettled registration was found, or the lookup failed.
            strItemsDate = "";
            long lngRes = -1;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // Picks the latest record time among this operator's registrations that have no
                // balance date yet, within one hjalriria.
                string strSql = @" select max(recorddate_dat) from t_opr_patientregister t where 
                             t.registeremp_chr = ?
                             and t.hjalririaid_chr = ?
                             and t.balance_dat is null ";
                DataTable dtRes = null;
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = empid_chr;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtRes, objParams);
                // This method alone also requires a positive return code before reading. MAX
                // always yields one row, even with no matches, so the row-count test alone would
                // not detect "nothing found".
                if (lngRes > 0 && dtRes != null && dtRes.Rows.Count > 0)
                {
                    // With no matching rows the aggregate is DBNull, whose ToString is an empty
                    // string, so strItemsDate stays empty. Otherwise the text form of the date
                    // depends on how the column arrives in the DataTable.
                    strItemsDate = dtRes.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string str = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText myLog = new jalmeDor.Pub.Utility.clsLogText();
                bool result = myLog.LogError(objEx);
            }
            finally
            {
                // Disposed unconditionally, since the service is created before the try and cannot
                // be null here.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }
    }
}
