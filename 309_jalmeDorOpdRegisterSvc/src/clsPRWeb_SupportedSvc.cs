/*
 * Read-only lookups over phone bindings, bound patient cards, unevaluated recipes, news rows and
 * the hjalriria list, returned as a DataTable or a bool. Each method builds SQL with positional ?
 * markers and creates its own clsHRPTableService. Where there are markers, it asks the service for
 * that many parameters and fills them in marker order. It then runs the query and disposes the
 * service in finally. Caught exceptions are logged through clsLogText and not rethrown, so a
 * long-returning method then returns its initial 0. No state is shared between calls.
 */
using System;
using System.Linq;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.Base.Svc;
namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// Runs as a pooled COM+ serviced component. TransactionOption.Supported joins a caller's
    /// transaction when there is one and runs without one otherwise.
    /// </summary>
    [ObjectPooling(Enabled = true), Transaction(TransactionOption.Supported)]
    public class clsPRWeb_SupportedSvc : clsMiddleTierBase
    {
      
      
        /// <summary>
        /// 根据卡号取绑定信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindInfoByCardID(string p_strCardID, string strHjalririaId, out DataTable dtResult)
        {
            // The out table is set before anything can throw, so it is non-null even if parameter
            // creation fails before the query is reached.
            dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            // Each call creates its own table service and the finally block disposes it, so a
            // pooled instance holds no service between calls.
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                // Joins a phone's login row to its bound cards, giving one row per binding that
                // matches both the card ID and the hjalriria. A card whose phone has no
                // t_web_userbindinfo row yields nothing because of the inner join.
                strSQL = @"select t1.phone_vchr,
                                   t1.password_vchr,
                                   t2.patientcardid_vchr,
                                   t2.name_vchr,
                                   t2.hjalririaid_chr
                              from t_web_userbindinfo t1
                             inner join t_web_userbindcard t2
                                on t2.phone_vchr = t1.phone_vchr
                             where t2.patientcardid_vchr = ?
                               and t2.hjalririaid_chr = ? ";
                System.Data.IDataParameter[] parmScrpparam =null;
                
                // CreateDatabaseParameter gives an array of the requested size. Values are then
                // set in the order the ? markers appear: card ID first, hjalriria second.
                objHrpTS.CreateDatabaseParameter(2, out parmScrpparam);
                parmScrpparam[0].Value = p_strCardID;
                parmScrpparam[1].Value = strHjalririaId;
                // The service's return code is passed back unchanged. If the call throws,
                // lngReturn stays at 0.
                lngReturn = objHrpTS.lngGetDataTableWithParameters(strSQL,
                    out dtResult, parmScrpparam);
            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed, so the method returns normally and
                // [AutoComplete] sees no exception.
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            // A caller cannot rely on the table alone. After a caught exception the table may be
            // empty and the code still 0.
            return lngReturn;
        }

        /// <summary>
        /// 判断手机是否绑定
        /// </summary>
        [AutoComplete]
        public bool m_boolGetBindPhone(string p_strPhone)
        {
            // False is the result for no rows and also for any caught exception, so false covers
            // both an unbound phone and a failed lookup.
            bool boolRev = false;
            DataTable dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                // Only the login table is checked, so a phone counts as bound even with no rows in
                // t_web_userbindcard.
                strSQL = "select phone_vchr, password_vchr from t_web_userbindinfo where phone_vchr= ? ";
                System.Data.IDataParameter[] parmScrpparam =null;
                
                objHrpTS.CreateDatabaseParameter(1, out parmScrpparam);
                parmScrpparam[0].Value = p_strPhone;
                lngReturn = objHrpTS.lngGetDataTableWithParameters(strSQL,
                    out dtResult, parmScrpparam);
                // Any row at all means bound. Duplicate rows for one phone still give true.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    boolRev = true;
                }
            }
            catch (Exception objEx)
            {
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            return boolRev;
        }

        /// <summary>
        /// Lists every card bound to a phone across all hjalririas, oldest binding first by
        /// createtime.
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindCardListByPhone(string p_strPhone,out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                // The inner join to t_bse_hjalririainfo leaves out cards whose hjalriria has no row
                // there.
                strSQL = @"select t1.phone_vchr,
                                   t2.patientcardid_vchr,
                                   t2.name_vchr,
                                   t2.hjalririaid_chr,
                                   t2.isdefault,
                                   t2.createtime,
                                   t3.hjalriria_name_chr
                              from t_web_userbindinfo t1
                             inner join t_web_userbindcard t2
                                on t2.phone_vchr = t1.phone_vchr
                             inner join t_bse_hjalririainfo t3
                                on t3.hjalririaid_chr = t2.hjalririaid_chr
                             where t1.phone_vchr = ?
                             order by t2.createtime ";
                System.Data.IDataParameter[] parmScrpparam = null;
                
                objHrpTS.CreateDatabaseParameter(1, out parmScrpparam);
                parmScrpparam[0].Value = p_strPhone;
                lngReturn = objHrpTS.lngGetDataTableWithParameters(strSQL,
                    out dtResult, parmScrpparam);
            }
            catch (Exception objEx)
            {
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            return lngReturn;
        }

        /// <summary>
        /// 根据手机号和ID取所有的绑定信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindInfoByPhone(string p_strPhone, string strHjalririaId, out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                // Same join as the card lookup, limited to one phone within one hjalriria, and it
                // also returns isdefault.
                strSQL = @"select t1.phone_vchr,
                                   t1.password_vchr,
                                   t2.patientcardid_vchr,
                                   t2.name_vchr,
                                   t2.hjalririaid_chr,
                                   t2.isdefault
                              from t_web_userbindinfo t1
                             inner join t_web_userbindcard t2
                                on t2.phone_vchr = t1.phone_vchr
                             where t1.phone_vchr = ?
                               and t2.hjalririaid_chr = ? ";
                System.Data.IDataParameter[] parmScrpparam = null;
                
                // Phone is bound first and hjalriria second, matching the marker order in the
                // where clause.
                objHrpTS.CreateDatabaseParameter(2, out parmScrpparam);
                parmScrpparam[0].Value = p_strPhone;
                parmScrpparam[1].Value = strHjalririaId;
                lngReturn = objHrpTS.lngGetDataTableWithParameters(strSQL,
                    out dtResult, parmScrpparam);
            }
            catch (Exception objEx)
            {
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            return lngReturn;
        }

        /// <summary>
        /// Lists one patient's recipes in one hjalriria that have pstauts_int = 2 and no matching
        /// evaluation row, newest first by recipeorgdate_dat. The left join keeps a recipe whose
        /// diagnosing doctor has no employee row in that hjalriria, leaving doctorname_chr null.
        /// Every row carries the literal columns flag = 7 and an empty groupid.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEvaluationList(string p_strPatientID, string strHjalririaId, out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                // The not exists subquery drops a recipe as soon as one evaluation row matches its
                // recipe ID, this patient and this hjalriria.
                strSQL = @"select a.outpatrecipeid_chr,
                                           a.recipeorgdate_dat,
                                           i.lastname_vchr AS doctorname_chr,
                                           7 flag,
                                           '' groupid,
                                           a.pstauts_int
                                      from t_opr_outpatientrecipe a
                                      left join t_bse_employee i on a.diagdr_chr = i.empid_chr and i.hjalririaid_chr = ?
                                     where  not exists( select '1' from  t_web_doctor_evaluation b 
                                                       where b.outpatrecipeid_chr=a.outpatrecipeid_chr
                                                       and b.patientid_chr=a.patientid_chr
                                                       and b.patientid_chr = ? 
                                                       and b.hjalririaid_chr= ?
                                                       )
                                       and a.pstauts_int = 2
                                       and a.patientid_chr = ? 
                                       and a.hjalririaid_chr = ?
                                       
                                     order by recipeorgdate_dat desc";
                System.Data.IDataParameter[] parmScrpparam = null;
                
                // Five markers in text order: the doctor's hjalriria, the evaluation patient and
                // hjalriria, then the recipe patient and hjalriria.
                objHrpTS.CreateDatabaseParameter(5, out parmScrpparam);
                parmScrpparam[0].Value = strHjalririaId;
                parmScrpparam[1].Value = p_strPatientID;
                parmScrpparam[2].Value = strHjalririaId;
                parmScrpparam[3].Value = p_strPatientID;
                parmScrpparam[4].Value = strHjalririaId;
                lngReturn = objHrpTS.lngGetDataTableWithParameters(strSQL,
                    out dtResult, parmScrpparam);
            }
            catch (Exception objEx)
            {
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            return lngReturn;
        }

        /// <summary>
        /// Returns news rows with status 1 for one hjalriria. The query has no order by, so row
        /// order is left to the database.
        /// </summary>
        [AutoComplete]
        public long m_lngGetNewList(string strHjalririaId, out DataTable dtResult)
        {
            // As in the other lookups, the table starts empty so it is non-null if the query is
            // never reached.
            dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                strSQL = @"select t.newsid,t.newstitle,t.newscreatetime,t.newsimg,t.newssummary,t.newscontent from T_PR_NEWS t
where t.status=1 and t.hjalririaid_chr=? ";
                System.Data.IDataParameter[] parmScrpparam = null;
                
                objHrpTS.CreateDatabaseParameter(1, out parmScrpparam);
                parmScrpparam[0].Value = strHjalririaId;               
                lngReturn = objHrpTS.lngGetDataTableWithParameters(strSQL,
                    out dtResult, parmScrpparam);
            }
            catch (Exception objEx)
            {
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            return lngReturn;

        }

        /// <summary>
        /// Returns all hjalririas, with no filter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaList(out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                // There is no filter, so lngGetDataTableWithoutParameters is used and no parameter
                // array is built.
                strSQL = @"select t.hjalriria_name_chr,t.hjalririaid_chr from t_bse_hjalririainfo t";
                lngReturn = objHrpTS.lngGetDataTableWithoutParameters(strSQL, out dtResult);
            }
            catch (Exception objEx)
            {
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            return lngReturn;
        }

        /// <summary>
        /// Returns the distinct hjalriria IDs the phone has cards in: one row per hjalriria, however
        /// many cards are bound there.
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindHjalririaListByPhone(string p_strPhone,out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngReturn = 0;
            string strSQL = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                // Distinct collapses several cards in the same hjalriria: three cards spread over
                // two hjalririas give two rows. Only t_web_userbindcard is read, so a phone
                // without a t_web_userbindinfo row still returns its hjalririas, unlike the joined
                // lookups.
                strSQL = @"select distinct t.hjalririaid_chr from t_web_userbindcard t where t.phone_vchr=? ";
                System.Data.IDataParameter[] parmScrpparam =null;
                
                objHrpTS.CreateDatabaseParameter(1, out parmScrpparam);
                parmScrpparam[0].Value = p_strPhone;
                lngReturn = objHrpTS.lngGetDataTableWithParameters(strSQL,
                    out dtResult, parmScrpparam);
            }
            catch (Exception objEx)
            {
                string ex = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                objHrpTS.Dispose();
                objHrpTS = null;
            }
            return lngReturn;
        }
    }
}
