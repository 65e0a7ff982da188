/*
 * Reads outpatient charge data for one hjalriria: pay type ratios, charge item rows, today's
 * dispensing records, invoice sequence IDs, recipe doctor and diagnosis data, insurance categories
 * and bill numbers, discount percentages, order type IDs, recipe status checks, doctor group IDs
 * and drug storage batches. The public methods share no state. Each builds SQL text with ?
 * placeholders, creates a clsHRPTableService, binds values in the exact order the placeholders
 * appear, and runs lngGetDataTableWithParameters. It then returns the table, or copies the first
 * row into out or ref values. Exceptions are logged through clsLogText and not rethrown, so
 * callers see a failure only as a return code, a default value or an empty or null result. Three
 * methods splice a generated run of placeholders into an IN list, so their parameter count depends
 * on the size of the input.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Pharmacy.Utility;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>                          
    /// <c>clsSvc_OPCharge_Query</c> 
    /// <para>
    ///		类系统:门诊收费管理
    ///		子系统:门诊收费管理
    ///		功能:查询门诊收费数据
    /// </para>
    /// </summary> 
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 根据项目ID查找支付方式的比例
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPayTypeScale(string ID, string p_strHjalririaID, out decimal decScale)
        {
            // lngRes starts at 0, so an exception thrown before the query finishes makes the
            // method return 0 while decScale keeps its default.
            long lngRes = 0;
            // 100 is the ratio returned when the pay type has no active row for the hjalriria, the
            // stored value is blank, or the lookup fails.
            decScale = 100;
            // The service is created before the try block so that the finally block can always
            // reach it and dispose it.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                string strSQL;
                IDataParameter[] objParams = null;
                strSQL = @"select  a.chargepercent_dec
                                  from t_bse_patientpaytype a
                                 where a.isusing_num = 1
                                   and a.paytypeid_chr = ?
                                   and a.hjalririaid_chr = ?";
                // Two parameters are bound in placeholder order: the pay type ID first, then the
                // hjalriria ID.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;
                DataTable dtbResult = new DataTable();

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                // All three checks must pass before the default is replaced: the query reported
                // success, at least one row came back, and the first column is not blank. A null
                // column becomes "" through ToString, so a stored null keeps 100, while a stored
                // 80 gives decScale = 80. Only the first row is read if several active rows match.
                if ((lngRes > 0) && (dtbResult.Rows.Count > 0) && (dtbResult.Rows[0][0].ToString().Trim() != ""))
                {
                    // Convert.ToDecimal parses the text with the current culture. Non-numeric text
                    // throws before decScale is assigned, so the exception handler runs and the
                    // method still reports 100.
                    decScale = Convert.ToDecimal(dtbResult.Rows[0][0].ToString());
                }
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogErr = new clsLogText();
                // The exception is logged and swallowed. The caller gets whatever lngRes held when
                // the failure happened, so it is 0 if the query itself threw.
                objLogErr.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据收费项目ID查询例整数信息
        /// </summary>
        /// <param name="ItemID">项目ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRoundingItem(string ItemID, string p_strHjalririaID, out DataTable dt)
		{
            long lngRes = 0;
			// dt starts as an empty table, so the caller receives a non-null table if the code
			// fails before the query replaces it.
			dt = new DataTable();
			clsHRPTableService objHRPServ = new clsHRPTableService();
			try 
			{
				string strSQL;
				IDataParameter[] objParams = null;
				// The SELECT adds the constants 100 as precent_dec and 0 as noqtyflag_int. Every
				// row therefore carries a full percentage and a zero flag, whatever the charge
				// item table stores. itemcode_vchr is returned twice: once under the alias
				// tempitemcode and once under its own name.
				strSQL = @"select a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
                                      a.itemcode_vchr as tempitemcode, a.insuranceid_chr, a.itemopunit_chr,
                                      a.itemprice_mny, a.itemopinvtype_chr, a.itemcatid_chr, a.selfdefine_int, 
                                      a.itemcode_vchr, a.itemopcalctype_chr, a.dosage_dec, a.dosageunit_chr, 
                                      100 as precent_dec, 0 as noqtyflag_int, a.opchargeflg_int, a.itemunit_chr  
                                 from t_bse_chargeitem a 
                                where a.itemid_chr = ?
                                  and a.hjalririaid_chr = ? ";
				// Two parameters in placeholder order: the item ID, then the hjalriria ID.
				objHRPServ.CreateDatabaseParameter(2, out objParams); 
                objParams[0].Value = ItemID;
                objParams[1].Value = p_strHjalririaID;
                // dt is replaced by the table the service produces. lngRes goes back to the caller
                // unchanged, and the caller must test it together with the row count.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dt, objParams);
			}
			catch( Exception objEx)
			{
                string strMsg = objEx.Message;
				clsLogText objLogErr = new clsLogText();
				objLogErr.LogError(objEx);
			}
			finally
			{
				objHRPServ.Dispose();
				objHRPServ = null;
			}
			return lngRes;
		}


        /// <summary>
        /// 根据病人ID查询发药数据
        /// </summary>
        /// <param name="pid">病人ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetsendmedinfoBypid(string pid, string medid, string p_strHjalririaID, out DataTable dtRecord)
        {
            // dtRecord is created up front so the out value is a table even when the query is
            // never reached.
            dtRecord = new DataTable();
            long lngRes = 0;
            // Table c is joined as the treating window (windowtype_int = 1) and e as the sending
            // window (windowtype_int = 0). Both must have workstatus_int = 1, and send records
            // with pstatus_int = -1 are excluded. Each send record is also joined to its entry
            // rows in f without DISTINCT, so a record with three entries comes back as three
            // identical rows.
            string p_strSQL = @"select  a.windowid_chr, c.windowflag_int as treatwindowflag_int,
                                   c.workstatus_int as treatwindowworkstatus_int,
                                   c.windowname_vchr as treatwindowname, a.pstatus_int, a.senddate_dat,
                                   a.sendemp_chr, a.treatdate_dat, a.treatemp_chr, a.autoprint_int,
                                   a.medstoreid_chr, a.sendwindowid_chr,
                                   e.windowflag_int as sendwindowflag_int,
                                   e.workstatus_int as sendwindowworkstatus_int,
                                   e.windowname_vchr as sendwindowname, 0 as order_int
                              from t_opr_recipesend a, t_bse_medstorewin c, t_bse_medstorewin e,
                                   t_opr_recipesendentry f
                             where a.sid_int = f.sid_int
                               and a.pstatus_int <> -1
                               and c.windowtype_int = 1
                               and c.workstatus_int = 1
                               and e.workstatus_int = 1
                               and e.windowtype_int = 0
                               and a.medstoreid_chr = c.medstoreid_chr
                               and a.windowid_chr = c.windowid_chr
                               and a.sendwindowid_chr = e.windowid_chr
                               and a.createdate_chr = ?
                               and a.patientid_chr = ?
                               and a.medstoreid_chr = ?
                               and a.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and e.hjalririaid_chr = ?
                               and f.hjalririaid_chr = ?";

            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                IDataParameter[] objParams = null;
                // Seven parameters in placeholder order: date, patient, store, then the hjalriria
                // ID once for each of a, c, e and f.
                objHRPServ.CreateDatabaseParameter(7, out objParams);
                // The creation date is compared as text with the server's current date in
                // yyyy-MM-dd form. Only records whose createdate_chr holds today's date in exactly
                // that format can match.
                objParams[0].Value = System.DateTime.Now.ToString("yyyy-MM-dd");
                objParams[1].Value = pid;
                objParams[2].Value = medid;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                // Any failure inside the call is caught below, and lngRes keeps its initial 0.
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtRecord, objParams);
            }
            catch (System.Exception Err)
            {
                string strMsg = Err.Message;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }

            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 根据发票单审核查询发票印刷表中序列号
        /// </summary>
        /// <param name="strInoNO">发票号</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetSeqIDbyInoNO(string strInoNO, string p_strHjalririaID, ref string strSeqID)
        {
            DataTable dtRecord = new DataTable();
            long lngRes = 0;
            // The lookup matches the invoice number and hjalriria on the invoice table and returns
            // only the sequence ID column.
            string p_strSQL = @"select a.seqid_chr from t_opr_outpatientrecipeinv a where a.invoiceno_vchr = ? and a.hjalririaid_chr = ?";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Two parameters in placeholder order: the invoice number, then the hjalriria ID.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = strInoNO;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtRecord, objParams);
                // strSeqID is passed by ref, so it is written only when exactly one row matches.
                // No match, or two rows with the same invoice number, leaves the caller's value as
                // it was.
                if ((lngRes > 0) && (dtRecord.Rows.Count == 1))
                    strSeqID = dtRecord.Rows[0][0].ToString();
            }
            catch (System.Exception Err)
            {
                string strMsg = Err.Message;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }

            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 根据处方号查询处方相关医生，科室，诊断的数据
        /// </summary>
        /// <param name="p_strRecipeID">处方号</param>
        /// <returns></returns>
        [AutoComplete()]
        public System.Int64 m_lngGetUnionRecipeDia(string p_strRecipeID, string p_strHjalririaID, out System.Data.DataTable dtResult)
        {
            // A null or empty recipe ID returns -1 with dtResult null and does not touch the
            // database. -1 is not otherwise produced before the query runs.
            long lngRes = -1;
            dtResult = null;
            if (string.IsNullOrEmpty(p_strRecipeID))
            {
                return lngRes;
            }

            // The inner joins require the recipe to have a case history, doctor and department row
            // in the same hjalriria; otherwise no row comes back. The -- line is an SQL comment
            // inside the string, so recipes in every status are returned.
            string p_strSQL = @"select a.outpatrecipeid_chr,
                               a.registerid_chr,
                               c.empid_chr,
                               c.lastname_vchr,
                               c.technicalrank_chr,
                               d.deptid_chr,
                               d.deptname_vchr,
                               b.diag_vchr
                          from t_opr_outpatientrecipe  a,
                               t_opr_outpatientcasehis b,
                               t_bse_employee          c,
                               t_bse_deptdesc          d
                         where a.casehisid_chr = b.casehisid_chr
                           and a.diagdr_chr = c.empid_chr
                           and a.diagdept_chr = d.deptid_chr
                              --and (a.pstauts_int = 1 or a.pstauts_int = 4)
                           and a.outpatrecipeid_chr = ?
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?";

            DataTable dtTempResult = new DataTable();
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Five parameters in placeholder order: the recipe ID, then the hjalriria ID once
                // for each of a, b, c and d.
                objHRPServ.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_strRecipeID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                // dtResult is assigned only by this call. If the call throws before assigning it,
                // the caller still sees the null set at the start.
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtResult, objParams);
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询社保的门诊收费类别
        /// </summary>
        /// <param name="p_strCityCode">城市编码</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public System.Int64 m_lngGetYbDefCategory(System.String p_strCityCode, System.String p_strHjalririaID, out System.Data.DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = new DataTable();
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // The parameters are created before the SQL text is built; what matters is that
                // their order matches the placeholders: city code first, then hjalriria.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strCityCode;
                objParams[1].Value = p_strHjalririaID;
                string p_strSQL = @"select  a.citycode_chr, a.ybtypecode_vchr, a.ybtypename_vchr,
                                       a.opinvtypecode_vchr, a.opinvtypename_vchr
                                  from t_opr_ybdefcategory a
                                 where a.citycode_chr = ?
                                   and a.hjalririaid_chr = ?";
                // An unknown city code or hjalriria gives an empty table; dtResult is created up
                // front, so it is never null after an exception.
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtResult, objParams);


            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取付款方式
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngPayTypeAndName(string p_strRecipeID, string p_strHjalririaID, out string p_strPaTypeID, out string p_strPaTypeName)
        {
            // -1 with both names empty is the result for a missing recipe ID, and it is returned
            // without a query.
            long lngRes = -1;
            p_strPaTypeID = String.Empty; ;
            p_strPaTypeName = String.Empty;
            if (string.IsNullOrEmpty(p_strRecipeID))
            {
                return lngRes;
            }
            // The recipe's pay type ID is joined to the pay type table, with both sides limited to
            // the same hjalriria. A recipe whose pay type has no row there yields no result, and
            // the out values stay empty.
            string p_strSQL = @"select a.paytypeid_chr,a.paytypename_vchr
  from t_opr_outpatientrecipe t,t_bse_patientpaytype a 
 where t.paytypeid_chr =a.paytypeid_chr
and t.outpatrecipeid_chr=?
and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?";
            DataTable dtResult = new DataTable();
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Three parameters in placeholder order: the recipe ID, then the hjalriria ID for
                // t and then for a.
                objHRPServ.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strRecipeID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtResult, objParams);
                // Only the first row is copied, and lngRes is not consulted here. The row count
                // alone decides whether the out values are filled.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strPaTypeID = dtResult.Rows[0]["paytypeid_chr"].ToString();
                    p_strPaTypeName = dtResult.Rows[0]["paytypename_vchr"].ToString();
                }
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);

            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;

        }

        /// <summary>
        /// 按项目id，付费方式查询折扣比例
        /// </summary>
        /// <param name="ID">项目ID</param>
        /// <param name="PatientTypeID">付费方式</param>
        /// <returns>折扣比例</returns>
        [AutoComplete]
        public decimal m_mthGetDiscountByID(string ID, string PatientTypeID, string p_strHjalririaID)
        {
            // 100 is both the default and the fallback. The method returns the percentage itself
            // rather than a status code, so a caller cannot tell a failed lookup from a stored
            // 100.
            decimal decDiscount = 100;
            long lngRes = 0;
            DataTable dtbResult = null;
            // A row is identified by the charge item ID, the copay or patient type ID and the
            // hjalriria.
            string strSQL = @"select precent_dec
                              from t_aid_inschargeitem
                             where itemid_chr = ? and copayid_chr = ?
                             and hjalririaid_chr = ?";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Three parameters in placeholder order: the item ID, the patient type ID and the
                // hjalriria ID.
                objHRPServ.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = PatientTypeID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                // The column is read as "PRECENT_DEC" while the SQL names it precent_dec. This
                // works because the DataTable column indexer falls back to a case-insensitive
                // match when no exact-case name exists. As above, a blank or null value keeps 100.
                if ((lngRes > 0) && (dtbResult.Rows.Count > 0) && (dtbResult.Rows[0]["PRECENT_DEC"].ToString().Trim() != ""))
                {
                    // Text that cannot be parsed throws here, and the method returns 100 after
                    // logging.
                    decDiscount = Convert.ToDecimal(dtbResult.Rows[0]["PRECENT_DEC"].ToString());
                }

            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return decDiscount;
        }


        /// <summary>
        /// 根据检查项目类型
        /// </summary>
        /// <param name="p_strOrdericID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public string m_strGetTypeID(string p_strOrdericID, string p_strHjalririaID)
        {
            // An empty string is the result for a null or empty order ID and for any lookup that
            // finds nothing.
            string p_strRetruntypeid = String.Empty;
            if (string.IsNullOrEmpty(p_strOrdericID))
            {
                return p_strRetruntypeid;
            }
            // Rows with a null applytypeid_chr are filtered out in SQL, so a non-empty result
            // always carries a value in the first column.
            string p_strSQL = @"select a.applytypeid_chr
  from t_bse_bih_orderdic a
 where a.applytypeid_chr is not null
   and a.orderdicid_chr = ?
   and a.hjalririaid_chr = ?";

            DataTable dtResult = new DataTable();
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strOrdericID;
                objParams[1].Value = p_strHjalririaID;
                // The return code is ignored; whether a row exists decides the result, and the
                // first row wins if several match.
                objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtResult, objParams);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strRetruntypeid = dtResult.Rows[0][0].ToString();
                }

            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return p_strRetruntypeid;


        }


        /// <summary>
        /// 根据his处方号查询医保交易号
        /// </summary>
        /// <param name="Recno">处方号</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetybbillno(string Recno, string p_strHjalririaID, ref string Billno)
        {
            DataTable dtRecord = new DataTable();
            long lngRes = 0;
            // The relation table maps a recipe number to billno_chr for the given hjalriria.
            string p_strSQL = @"select billno_chr 
                             from t_opr_reciperelation 
                            where outpatrecipeid_chr = ?
                              and hjalririaid_chr = ?";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = Recno;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtRecord, objParams);
                // As with the invoice lookup, Billno is a ref value overwritten only when exactly
                // one relation row exists. Zero or several rows leave the caller's value in place.
                if ((lngRes > 0) && (dtRecord.Rows.Count == 1))
                    Billno = dtRecord.Rows[0][0].ToString();
            }
            catch (System.Exception Err)
            {
                string strMsg = Err.Message;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }

            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 验证处方状态
        /// 用于批量收费时：有的处方状态被修改了
        /// </summary>
        /// <param name="OutPatientRecipe_VOArr">处方</param>
        /// <returns></returns>
        [AutoComplete()]
        public bool m_blnVerifyRecipeStatus(jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, string p_strHjalririaID)
        {
            // A null or empty array counts as verified and returns true without a query.
            if (OutPatientRecipe_VOArr == null || OutPatientRecipe_VOArr.Length == 0)
            {
                return true;
            }
            long lngRes = -1;
            // IsTrue changes only when the query succeeds and finds a disallowed status, so an
            // exception also leaves the result true.
            bool IsTrue = true;
            string p_strwheresql = string.Empty;
            // One "?, " is appended per recipe, and on the last pass the trailing ", " is cut off.
            // Three recipes give "?, ?, ?", matching the parameters bound below.
            for (int i = 0; i < OutPatientRecipe_VOArr.Length; i++)
            {
                p_strwheresql = p_strwheresql + "?, ";
                if (i == OutPatientRecipe_VOArr.Length - 1)
                    p_strwheresql = p_strwheresql.Substring(0, p_strwheresql.Length - 2);
            }
            // The IN list is spliced into the text, and the hjalriria placeholder comes after it.
            string p_strSQL = @"select a.outpatrecipeid_chr, a.pstauts_int
  from t_opr_outpatientrecipe a
 where a.outpatrecipeid_chr in (" + p_strwheresql + @")and a.hjalririaid_chr = ?";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                DataTable dtbResult = null;
                // Recipe IDs fill indices 0 to Length-1, and the hjalriria ID takes the last slot
                // to match its placeholder after the IN list. With 2 recipes that is 3 parameters,
                // the reverse order of the ArrayList overload.
                objHRPServ.CreateDatabaseParameter(OutPatientRecipe_VOArr.Length + 1, out objParams);
                for (int i = 0; i < OutPatientRecipe_VOArr.Length; i++)
                    objParams[i].Value = OutPatientRecipe_VOArr[i].m_strOutpatRecipeID;
                objParams[OutPatientRecipe_VOArr.Length].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, out dtbResult, objParams);
                objHRPServ.Dispose();
                if (lngRes > 0)
                {
                    if (dtbResult != null)
                    {
                        // Rows whose status is 1 or 4 are counted, and any other status makes the
                        // count fall short of the table's row count. For statuses 1, 4 and 2 the
                        // count is 2 out of 3, so the method returns false. A recipe ID that is
                        // absent from the table produces no row and cannot make the check fail.
                        DataRow[] rowResult = dtbResult.Select("pstauts_int = 1 or pstauts_int = 4");
                        if (rowResult.Length < dtbResult.Rows.Count)
                            IsTrue = false;

                    }

                }
            }
            catch (Exception Err)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }

            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return IsTrue;
        }

        /// <summary>
        /// 验证处方状态并查询处方相关信息
        /// </summary>
        /// <param name="OutPatientRecipe_VOArr">处方号</param>
        /// <param name="dtbResult">结果集</param>
        /// <returns></returns>
        [AutoComplete()]
        public bool m_blnVerifyRecipeStatus(System.Collections.ArrayList OutPatientRecipe_VOArr, string p_strHjalririaID, out System.Data.DataTable dtbResult, out bool p_blnStatus)
        {
            // The defaults mean "statuses acceptable" and "no mixed times". An empty input returns
            // them with dtbResult null.
            bool blnResult = true;
            p_blnStatus = false;
            dtbResult = null;

            if (OutPatientRecipe_VOArr == null || OutPatientRecipe_VOArr.Count == 0)
            {
                return blnResult;
            }

            long lngRes = -1;
            string p_strwheresql = string.Empty;
            // The placeholder list is built the same way as in the array overload. It is then used
            // by both queries in this method, so both bind one parameter per recipe in list order.
            for (int i = 0; i < OutPatientRecipe_VOArr.Count; i++)
            {
                p_strwheresql = p_strwheresql + "?, ";
                if (i == OutPatientRecipe_VOArr.Count - 1)
                    p_strwheresql = p_strwheresql.Substring(0, p_strwheresql.Length - 2);
            }

            // The (+) on the hjalriria predicates of d, e, f and g keeps those tables outer-joined
            // in Oracle. Without it, the filter would drop any recipe that lacks a case history,
            // pay type, department or doctor row. b and c are inner-joined, so a recipe whose
            // patient has no patient or card row in this hjalriria is missing from the result. A
            // patient with several card rows yields one row per card.
            string strSQL = @"select b.idcard_chr gmsfhm,
       d.paytypeid_chr jzlb,
       to_char(a.createdate_dat, 'yyyymmdd') jzrq,       
       a.diagdept_chr bqdm,
       f.deptname_vchr bqmc,
       a.registerid_chr regid,
       a.outpatrecipeid_chr cfid,
       '0' ylfyze,
       '0' cffyje,
       b.homephone_vchr lxdh,
       e.empno_chr ysgh,
       e.lastname_vchr ysmc,
       '' bz,
       '1' zfcf,
       a.paytypeid_chr,
       a.pstauts_int,
       a.recipeflag_int,
       a.diagdr_chr,
       e.technicalrank_chr,
       a.patientid_chr,b.insuranceid_vchr,a.createdate_dat,b.lastname_vchr,b.sex_chr,b.birth_dat,
       b.homeaddress_vchr,b.homephone_vchr,g.diag_vchr,
       c.patientcardid_chr
  from t_opr_outpatientrecipe  a,
       t_bse_patient           b,
       t_bse_patientcard       c,
       t_bse_patientpaytype    d,
       t_bse_employee          e,
       t_bse_deptdesc          f,
       t_opr_outpatientcasehis g
 where a.patientid_chr = b.patientid_chr
   and a.patientid_chr = c.patientid_chr
   and a.casehisid_chr = g.casehisid_chr(+) 
   and a.paytypeid_chr = d.paytypeid_chr(+)
   and a.diagdept_chr = f.deptid_chr(+)
   and a.diagdr_chr = e.empid_chr(+)
   and a.hjalririaid_chr =  ?
   and b.hjalririaid_chr =  ?
   and c.hjalririaid_chr =  ?
   and d.hjalririaid_chr(+) = ?
   and e.hjalririaid_chr(+) =  ?
   and f.hjalririaid_chr(+) = ?
   and g.hjalririaid_chr(+) =  ?
   and a.outpatrecipeid_chr in (" + p_strwheresql + @") order by a.recipeflag_int,a.createdate_dat";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Parameter order must follow placeholder order in the text. The seven hjalriria
                // IDs come first because their placeholders precede the IN list, then the recipe
                // IDs follow. With 3 recipes that is 10 parameters: indices 0-6 hold the hjalriria
                // and 7-9 the recipes.
                objHRPServ.CreateDatabaseParameter(OutPatientRecipe_VOArr.Count + 7, out objParams);
                for (int i = 0; i < 7; i++)
                    objParams[i].Value = p_strHjalririaID;
                // Each element's ToString().Trim() is used as the recipe ID, so the list must hold
                // values whose text form is the recipe ID itself, not recipe objects.
                for (int i = 0; i < OutPatientRecipe_VOArr.Count; i++)
                    objParams[i + 7].Value = OutPatientRecipe_VOArr[i].ToString().Trim();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                objHRPServ.Dispose();
                if (lngRes > 0)
                {
                    if (dtbResult != null)
                    {
                        // The status rule matches the array overload: any returned row with a
                        // status other than 1 or 4 makes blnResult false. A patient with several
                        // card rows repeats the same status, and the outcome is the same.
                        DataRow[] rowResult = dtbResult.Select("pstauts_int = 1 or pstauts_int = 4");
                        if (rowResult.Length < dtbResult.Rows.Count)
                            blnResult = false;

                    }
                }

                // This query reuses the same placeholder list but has no hjalriria filter, so it
                // binds exactly the recipe IDs, in the same order. p_blnStatus becomes true only
                // when the recipes carry more than one distinct times_int value; a single value or
                // no rows leaves it false.
                strSQL = @"select distinct t.times_int
                              from t_tmp_outpatientcmrecipede t
                             where t.outpatrecipeid_chr in (" + p_strwheresql + ")";
                // dtResult here is a separate local; only the first query's table is handed back
                // through dtbResult.
                DataTable dtResult = new DataTable();
                objParams = null;
                // The parameter array is rebuilt at the recipe count alone, matching the second
                // query's placeholders.
                objHRPServ.CreateDatabaseParameter(OutPatientRecipe_VOArr.Count, out objParams);
                for (int i = 0; i < OutPatientRecipe_VOArr.Count; i++)
                    objParams[i].Value = OutPatientRecipe_VOArr[i].ToString().Trim();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtResult, objParams);
                if (lngRes > 0)
                {
                    // More than one distinct times_int value across the selected recipes sets the
                    // flag. For example, values 1 and 2 give two rows and true.
                    if (dtResult.Rows.Count > 1)
                    {
                        p_blnStatus = true;
                    }
                }
            }
            catch (Exception Err)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(Err);
            }

            // blnResult reflects only the status check from the first query. The times check
            // reports through p_blnStatus.
            return blnResult;
        }

        /// <summary>
        /// 根据医当前号得到医生属性分组ID
        /// </summary>
        /// <param name="p_strDocId"></param>
        /// <returns></returns>
        [AutoComplete()]
        public System.Int64 m_lngGetDoctorGroupId(string p_strDocId, string p_strHjalririaID, out string p_strGroupId)
        {
            // An empty group ID is the result when the doctor has no current group membership or
            // the query fails.
            p_strGroupId = string.Empty;
            long p_lngRes = 0;
            string p_strSQL = string.Empty;
            clsHRPTableService p_objHRPTableService = null;
            IDataParameter[] p_objParams = null;
            try
            {
                p_objHRPTableService = new clsHRPTableService();
                // The unqualified end_dat filter keeps only memberships with no end date. If the
                // doctor belongs to several current groups, only the first returned row is used.
                p_strSQL = @"select b.groupid_chr
                              from t_bse_groupemp a, t_bse_groupdesc b
                             where a.groupid_chr = b.groupid_chr
                               and a.empid_chr = ?
                               and end_dat is null
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?";
                // Three parameters in placeholder order: the employee ID, then the hjalriria ID
                // for a and then for b.
                p_objHRPTableService.CreateDatabaseParameter(3, out p_objParams);
                p_objParams[0].Value = p_strDocId;
                p_objParams[1].Value = p_strHjalririaID;
                p_objParams[2].Value = p_strHjalririaID;
                DataTable p_objTempDataTable = null;
                // The service's return code is not kept. The method returns 0 on every path, so
                // callers must judge the outcome by p_strGroupId.
                p_objHRPTableService.lngGetDataTableWithParameters(p_strSQL, out p_objTempDataTable, p_objParams);
                if (p_objTempDataTable != null && p_objTempDataTable.Rows.Count > 0)
                {
                    // The group ID is trimmed, so padded fixed-width values come back without
                    // trailing spaces.
                    p_strGroupId = p_objTempDataTable.Rows[0]["groupid_chr"].ToString().Trim();
                }
            }
            catch (Exception p_objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(p_objEx);
            }
            finally
            {
                p_objHRPTableService.Dispose();
                p_objHRPTableService = null;
            }
            return p_lngRes;
        }

        /// <summary>
        /// 调拨单上查询相关信息
        /// </summary>
        /// <param name="MedDeductArr"></param>
        /// <param name="p_strHjalririaID"></param>
        [AutoComplete()]
        public System.Int64 m_lngGetStorageInfo(System.Collections.ArrayList MedDeductArr, string p_strHjalririaID, out System.Data.DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = null;

            #region 根据药库，药品查询库存
            // The Hashtables drop duplicate store and medicine IDs, and the ArrayLists keep the
            // first-seen order used for binding. Deducts (S1,M1), (S1,M2) and (S2,M1) give stores
            // S1,S2 and medicines M1,M2, each with the placeholder text "?, ?, ".
            Hashtable StoreIDHash = new Hashtable();
            Hashtable MedIDHash = new Hashtable();
            ArrayList StoreIDArr = new ArrayList();
            ArrayList MedIDArr = new ArrayList();
            string strStoreIDs = string.Empty;
            string strMedIDs = string.Empty;
            for (int i = 0; i < MedDeductArr.Count; i++)
            {
                // Every element must be a clsMedDeduct_VO. Any other type makes the as-cast yield
                // null, and the property access then throws a NullReferenceException outside the
                // try block, which reaches the caller.
                clsMedDeduct_VO objMed = MedDeductArr[i] as clsMedDeduct_VO;
                if (!StoreIDHash.ContainsKey(objMed.DrugStoreID))
                {
                    strStoreIDs += "?, ";
                    StoreIDHash.Add(objMed.DrugStoreID, objMed.DrugStoreID);
                    StoreIDArr.Add(objMed.DrugStoreID);
                }
                if (!MedIDHash.ContainsKey(objMed.MedicineID))
                {
                    strMedIDs += "?, ";
                    MedIDHash.Add(objMed.MedicineID, objMed.MedicineID);
                    MedIDArr.Add(objMed.MedicineID);
                }
            }

            // The first element always adds both a new store and a new medicine, so the two lists
            // are non-empty together, and testing the store list is enough before both trailing ",
            // " are trimmed.
            if (strStoreIDs != "")
            {
                strStoreIDs = strStoreIDs.Substring(0, strStoreIDs.Length - 2);
                strMedIDs = strMedIDs.Substring(0, strMedIDs.Length - 2);
            }

            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                // The store and medicine IN lists are applied independently. A batch row comes
                // back for any listed medicine in any listed store, not only for the store and
                // medicine pairs that appeared together in the input, and only rows with status 1
                // and canprovide_int 1 are returned.
                string strSQL = @"select a.seriesid_int, a.medicineid_chr, a.instoragedate_dat,
                                         a.validperiod_dat, a.lotno_vchr, a.iprealgross_int, a.packqty_dec,
                                         a.storagerackid_chr, a.drugstoreid_chr, a.opavailablegross_num as jbsl,
                                         a.ipavailablegross_num as zxsl
                                    from t_ds_storage_detail a
                                   where a.status = 1
                                     and a.canprovide_int = 1
                                     and a.drugstoreid_chr in (" + strStoreIDs + @")
                                     and a.medicineid_chr in (" + strMedIDs + @")
                                     and hjalririaid_chr = ?";
                IDataParameter[] objParams = null;
                // Parameter order follows the text: store IDs, then medicine IDs, then the
                // hjalriria ID. With 2 stores and 3 medicines that is 6 parameters, with the
                // hjalriria ID at index 5.
                objHRPServ.CreateDatabaseParameter(StoreIDArr.Count + MedIDArr.Count + 1, out objParams);
                // intIndex walks through the parameter array: the stores fill the first slots, the
                // medicines continue from there, and the final slot holds the hjalriria ID.
                int intIndex = 0;
                foreach (object objID in StoreIDArr)
                    objParams[intIndex++].Value = objID;
                foreach (object objID in MedIDArr)
                    objParams[intIndex++].Value = objID;
                objParams[intIndex].Value = p_strHjalririaID;
                // dtbResult stays null if the query throws, and lngRes is then 0.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            #endregion

            return lngRes;
        }
    }
}
