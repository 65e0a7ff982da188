/*
 * Outpatient charge query methods look up the database and return rows, flags, strings or sums
 * about green recipes, default add-on charge items, sub-items, same-day registrations,
 * departments, experts, recipe states and insurance sums. Each method creates its own
 * clsHRPTableService, binds positional "?" placeholders in the order they appear in the SQL text,
 * runs lngGetDataTableWithParameters, and disposes the service in a finally block. Exceptions
 * inside the try blocks are logged through clsLogText rather than rethrown, so callers see failure
 * only as a zero or negative code, a false flag, an empty string or an empty table. No state is
 * shared between the methods, and they can be called in any order. Because those exceptions are
 * caught, an [AutoComplete] method leaves its try block through a normal return, which
 * EnterpriseServices treats as a completed transaction vote.
 */
using System;
using System.Data;
using System.EnterpriseServices;//使用EnterpriseServices命名空间下的类
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
	/// <summary>
	/// clsSvc_OPCharge_Query类服务代码
	/// </summary>
	public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
	{
        /// <summary>
        /// Sets p_blnStatus true only when the recipe is flagged green, has status 4, and appears
        /// in a green charge of type 2 or 4 for the same hjalriria. Errors are logged, not thrown,
        /// so callers must read both the return code and the flag.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngCheckGreenRecipe(string p_strHjalririaId,string p_strRecipeID, ref bool p_blnStatus)
        {
            // The return code stays 0 if an exception is thrown before the query runs, so callers
            // can tell that case from a successful query.
            long lngRetVal = 0;
            string strSql = string.Empty;
            // The flag is cleared before any work starts, so a failed lookup or an empty result
            // leaves it false and never keeps a value the caller passed in.
            p_blnStatus = false;
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                // The inner query joins green charges to charge item entries by charge number and
                // keeps only charges of type 2 or 4 that name this recipe. The outer query then
                // requires the recipe row itself to carry greenflag 1 and status 4. Only the
                // existence of a row matters, so the query selects the constant 1.
                strSql = @"select 1
                              from t_opr_outpatientrecipe t
                             where t.greenflag_int = 1
                               and t.pstauts_int = 4
                               and t.outpatrecipeid_chr in
                                   (select b.recipeid_chr
                                      from t_opr_charge_green a, t_opr_chargeitementry b
                                     where a.chargeno_chr = b.chargeno_chr
                                       and (a.type_int = 2 or a.type_int = 4)
                                       and a.hjalririaid_chr  = ?
                                       and b.hjalririaid_chr = ?
                                       and b.recipeid_chr = ?)
                                       and t.hjalririaid_chr = ?";
                IDataParameter[] objParams = null;
                DataTable dt = null;

                // Positional placeholders bind in text order. The hjalriria id fills the first,
                // second and fourth; the recipe id fills the third.
                s.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = p_strHjalririaId;
                objParams[2].Value = p_strRecipeID;
                objParams[3].Value = p_strHjalririaId;
              
                lngRetVal = s.lngGetDataTableWithParameters(strSql, out dt, objParams);

                // Both conditions are needed: a positive return code with an empty table means the
                // query ran but no recipe matched.
                if (lngRetVal > 0 && dt.Rows.Count > 0)
                    p_blnStatus = true;
            }
            catch (Exception exp)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(exp);
            }
            finally
            {
                // Disposal happens in finally, so the data service is released on the success path
                // and the logged-error path alike.
                s.Dispose();
                s = null;
            }
            return lngRetVal;
        }

		/// <summary>
		/// 取得默认加收项目
		/// </summary>
		/// <param name="strPatientTypeID"></param>
		/// <param name="strRegister"></param>
		/// <param name="strRecipeFlag"></param>
		/// <param name="strExpert"></param>
		/// <returns></returns>
		[AutoComplete]
        public long m_mthGetDefaultItem(string strPatientTypeID, string strRegister, string strRecipeflag, string strExpert, string p_strHjalririaID, out DataTable dt)
		{
            // The table is created before the query, so if the call throws before it assigns the
            // out parameter, the caller still gets a non-null empty table.
            dt = new DataTable();
			long lngRes = 0;
            // Each filter accepts either the exact value or a wildcard row: pay type '0000' or a
            // flag of 0. A rule stored with 0 therefore applies to every caller. For example,
            // strRegister "1" matches rows whose register_int is 1 or 0.
            string strSql = @"select a.paytypeid_chr, a.itemid_chr, a.qty_dec, a.register_int,
                                   a.recipeflag_int, a.expert_int
                              from t_aid_chargepaytype a
                             where (a.paytypeid_chr = ? or a.paytypeid_chr = '0000')
                               and (a.register_int = ? or a.register_int = 0)
                               and (a.recipeflag_int = ? or a.recipeflag_int = 0)
                               and (a.expert_int = ? or a.expert_int = 0)
                               and a.hjalririaid_chr = ?";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                
                s.CreateDatabaseParameter(5, out objHRPParams);
                objHRPParams[0].Value = strPatientTypeID;
                objHRPParams[1].Value = strRegister;
                objHRPParams[2].Value = strRecipeflag;
                objHRPParams[3].Value = strExpert;
                objHRPParams[4].Value = p_strHjalririaID;
               
                // lngRes becomes the data service's return code; it stays 0 if an exception occurs
                // before this call.
                lngRes = s.lngGetDataTableWithParameters(strSql,out dt, objHRPParams);
               
            }
            catch (Exception e)
            {
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
			return lngRes;
		}
        /// <summary>
        /// Picks default add-on items for an outpatient charge. It first works out a registration
        /// flag (1 or 2) from the register and the diagnosing doctor. When that step sets the
        /// compel flag, it can also append regflag 3 items for configured register types.
        /// </summary>
        [AutoComplete]
        public long m_mthGetDefaultItem(string p_strHjalririaId,out DataTable dt,string strPatientTypeID,string strRecipeflag,string strDuty, string strRecipeID,string strRegID,string p_strDiagDocId)
        {
            dt = new DataTable();
            long lngRes = 0;
            // The wildcards work as in the shorter overload, and the duty value '全部' matches any
            // duty. The time window compares the database's current time as an "hh24:mi" string
            // with begintime_chr and endtime_chr. This works as a plain text comparison because
            // the values are zero-padded: "09:30" falls between "08:00" and "12:00".
            string strSql = @"select a.paytypeid_chr, a.itemid_chr, a.qty_dec, a.regflag_int, a.recflag_int,
                               a.dutyname_vchr, a.begintime_chr, a.endtime_chr
                          from t_aid_outpatientdefaultadditem a
                         where (a.paytypeid_chr = ? or a.paytypeid_chr = '0000')
                           and (a.regflag_int = ? or a.regflag_int = 0)
                           and (a.recflag_int = ? or a.recflag_int = 0)
                           and (a.dutyname_vchr = ? or a.dutyname_vchr = '全部')
                           and (to_char (sysdate, 'hh24:mi') between a.begintime_chr and a.endtime_chr)
                           and a.hjalririaid_chr = ?";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;

                // Slot 1 is filled only after regisFlag has been decided below, so the slot order
                // must stay the same as the placeholder order in strSql.
                s.CreateDatabaseParameter(5, out objHRPParams);
                objHRPParams[0].Value = strPatientTypeID;

                // The default of 2 applies when no register id is given, when the register is a
                // nurse register, and when neither doctor rule below matches. The compel flag
                // stays false in those cases.
                int regisFlag = 2;
                bool blnCompel2Charge = false;//强制挂号流程收取挂号、诊疗费
                //如果是回写门诊挂号流程产生的处方则判断该处方的开嘱医生是否为门诊挂号的门诊医生，如果是则按急诊挂号处理
                if (strRegID.Trim() != "")
                {
                    // If the register belongs to this hjalriria id and has isnurseregister_int 1,
                    // this query returns a row and the branch below is skipped, leaving regisFlag
                    // at 2.
                    string recipeSql = @"select 1 from t_opr_patientregister t where t.hjalririaid_chr = ? and t.isnurseregister_int = 1 and t.registerid_chr = ?";
                    IDataParameter[] recipeParameters = null;
                    s.CreateDatabaseParameter(2, out recipeParameters);
                    recipeParameters[0].Value = p_strHjalririaId.Trim();
                    recipeParameters[1].Value = strRegID.Trim();
                    DataTable dtRecipe = null;
                    lngRes = s.lngGetDataTableWithParameters(recipeSql, out dtRecipe, recipeParameters);
                    // A null table is treated like an empty one, so a failed lookup also goes on
                    // to the recipe checks.
                    if (dtRecipe == null || dtRecipe.Rows.Count == 0)
                    {
                        // Lists every recipe filed under this register together with the
                        // register's taking doctor, so the doctor rules below can test all of them
                        // at once.
                        recipeSql = @"select a.createtype_int, a.outpatrecipeid_chr, a.diagdr_chr, a.pstauts_int, b.takedoctor_chr
                                  from t_opr_outpatientrecipe a, t_opr_patientregister b
                                 where a.registerid_chr = b.registerid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and a.registerid_chr = ?";
                        recipeParameters = null;
                        s.CreateDatabaseParameter(3, out recipeParameters);
                        recipeParameters[0].Value = p_strHjalririaId.Trim();
                        recipeParameters[1].Value = p_strHjalririaId.Trim();
                        recipeParameters[2].Value = strRegID.Trim();
                        dtRecipe = null;
                        lngRes = s.lngGetDataTableWithParameters(recipeSql, out dtRecipe, recipeParameters);
                        // The doctor rules run only when the join returned rows; otherwise the
                        // else branch below applies.
                        if (lngRes > 0 && dtRecipe != null && dtRecipe.Rows.Count > 0)
                        {
                            // First rule: if the register's taking doctor is the diagnosing doctor
                            // passed in, the charge is handled with flag 1 and the compel flag.
                            // For example, register R1 taken by doctor D, with p_strDiagDocId D,
                            // gives regisFlag 1.
                            DataRow[] aDrs = dtRecipe.Select("takedoctor_chr = '" + p_strDiagDocId + "'");
                            if (aDrs != null && aDrs.Length > 0)
                            {
                                regisFlag = 1;
                                blnCompel2Charge = true;
                            }
                            else
                            {
                                // Second rule: a recipe with createtype_int 1 whose diagnosing
                                // doctor is the same doctor also gives flag 1 and the compel flag.
                                aDrs = dtRecipe.Select("createtype_int = 1 and diagdr_chr = '" + p_strDiagDocId + "'");
                                if (aDrs != null && aDrs.Length > 0)
                                {
                                    regisFlag = 1;
                                    blnCompel2Charge = true;
                                }
                                else
                                {
                                    // No rule matched, so flag 2 is kept and the compel flag stays
                                    // false.
                                    regisFlag = 2;
                                }
                            }
                        }
                        else
                        {
                            // When the join finds no rows (no recipe under the register yet) or
                            // the query fails, the register is treated as flag 1 with the compel
                            // flag set.
                            regisFlag = 1;
                            blnCompel2Charge = true;
                        }
                    }
                }

                // The earlier lookups changed lngRes, but their codes matter only through
                // regisFlag; the main query below overwrites lngRes.
                objHRPParams[1].Value = regisFlag;
                objHRPParams[2].Value = strRecipeflag;
                objHRPParams[3].Value = strDuty;
                objHRPParams[4].Value = p_strHjalririaId;

                // Runs the main default-item query with the decided flag. dt holds these rows
                // before any regflag 3 rows are added.
                lngRes = s.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);

                // The second phase runs only when one of the rules above set the compel flag.
                if (blnCompel2Charge)
                {
                    bool blnIntradayRegister = false;//判断是否为当前的已接诊的患者后续处方收取转诊诊费默认加收项目
                    string strRegTypeId = string.Empty;
                    // Reads the register type of this register; only its first row is used.
                    string strGetOneYearNoChgRegis = @" select t.registertypeid_chr from t_opr_patientregister t where t.hjalririaid_chr = ? and t.registerid_chr = ? ";
                    IDataParameter[] aParas = null;
                    s.CreateDatabaseParameter(2, out aParas);
                    aParas[0].Value = p_strHjalririaId.Trim();
                    aParas[1].Value = strRegID.Trim();
                    DataTable tmpdt = null;
                    // The return code is ignored here; an empty or null table simply leaves
                    // strRegTypeId empty and skips the check.
                    s.lngGetDataTableWithParameters(strGetOneYearNoChgRegis, out tmpdt, aParas);
                    if (tmpdt != null && tmpdt.Rows.Count > 0)
                    {
                        strRegTypeId = tmpdt.Rows[0]["registertypeid_chr"].ToString().Trim();
                    }
                    tmpdt = null;
                    // With no register type found, blnIntradayRegister stays false and no extra
                    // items are added.
                    if (strRegTypeId != string.Empty)
                    {
                        // The parameter value is matched as a ";"-separated list: either the whole
                        // value equals the type id, or it contains ";id" or "id;". For example,
                        // the value "01;05" matches type "05" through ";05" and type "01" through
                        // "01;".
                        string strOneYearNoChgReg = s.m_strGetSysParaValue("9098", p_strHjalririaId);
                        if (strOneYearNoChgReg == strRegTypeId || strOneYearNoChgReg.Contains(";" + strRegTypeId) || strOneYearNoChgReg.Contains(strRegTypeId + ";"))
                        {
                            blnIntradayRegister = true;
                        }
                    }
                    if (blnIntradayRegister)
                    {
                        // The regflag 3 rows are fetched into a separate table and then combined
                        // with the main result.
                        DataTable dt2 = null;
                        //收取转诊诊费默认加收项目
                        strSql = @"select a.paytypeid_chr, a.itemid_chr, a.qty_dec, a.regflag_int, a.recflag_int,
                               a.dutyname_vchr, a.begintime_chr, a.endtime_chr
                          from t_aid_outpatientdefaultadditem a
                         where (a.paytypeid_chr = ? or a.paytypeid_chr = '0000')
                           and a.regflag_int = 3
                           and (a.recflag_int = ? or a.recflag_int = 0)
                           and (a.dutyname_vchr = ? or a.dutyname_vchr = '全部')
                           and (to_char (sysdate, 'hh24:mi') between a.begintime_chr and a.endtime_chr)
                           and a.hjalririaid_chr = ?";

                        // objHRPParams is replaced by a new four-slot array. This query has no
                        // register flag placeholder, so the remaining values shift down one index.
                        s.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = strPatientTypeID;
                        objHRPParams[1].Value = strRecipeflag;
                        objHRPParams[2].Value = strDuty;
                        objHRPParams[3].Value = p_strHjalririaId;

                        // From here lngRes reports this last query rather than the main one.
                        lngRes = s.lngGetDataTableWithParameters(strSql, out dt2, objHRPParams);
                        // dt2 is used directly when there is no main table. Otherwise its rows are
                        // merged into dt, which has the same column list, so callers get one
                        // combined table.
                        if (dt == null)
                        {
                            dt = dt2;
                        }
                        else if (dt2 != null)
                        {
                            dt.Merge(dt2);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
		/// <summary>
		/// 取得默认加收项目
		/// </summary>
		/// <param name="strItemID"></param>
		/// <param name="strPatType"></param>
		/// <param name="blnIsAppend"></param>
		/// <returns></returns>
		[AutoComplete]
        public long m_mthGetDefaultItem(string strItemID, string strPatType, bool blnIsAppend, string p_strDutyName,string p_strHjalririaID, out DataTable dt)
		{
			// Returns full charge item details for one default add-on item, with its insurance
			// percentage for the patient type. It chooses either the regular default items or the
			// regflag 3 items for a given duty.
			long lngRes = 0;
            dt = new DataTable();
            // The first placeholder is selected as the constant column isappend_int, so every row
            // carries 0 or 1 and shows which mode produced it. Subquery f limits insurance rows to
            // the copay id passed as strPatType. Table c is joined on that same copay id and on
            // the item id. {0} is replaced by the duty clause, which comes after every other
            // placeholder in the text.
            string strSql = @"select distinct a.itemid_chr, a.itemname_vchr, a.itemspec_vchr,
                                    a.itemengname_vchr, a.itemcode_vchr as tempitemcode,
                                    a.insuranceid_chr, a.itemopunit_chr, a.itemprice_mny,
                                    a.itemopinvtype_chr, a.itemcatid_chr, a.selfdefine_int,
                                    a.itemcode_vchr, a.itemopcalctype_chr, a.dosage_dec,
                                    a.dosageunit_chr, f.precent_dec, c.qty_dec as itemnum,
                                    b.noqtyflag_int, a.itemipunit_chr,
                                    round (a.itemprice_mny / a.packqty_dec, 4) submoney,
                                    a.opchargeflg_int, a.itemunit_chr as unit,a.ybself_scale, ? as isappend_int
                               from t_bse_chargeitem a left join
                                    t_bse_medicine b on a.itemsrcid_vchr = b.medicineid_chr
                                    and b.hjalririaid_chr = ?,
                                    (select precent_dec, itemid_chr, copayid_chr
                                       from t_aid_inschargeitem
                                      where copayid_chr = ?
                                      and hjalririaid_chr = ?) f,
                                    t_aid_outpatientdefaultadditem c
                              where a.hjalririaid_chr = ?
                                and c.hjalririaid_chr = ?
                                and a.ifstop_int = 0
                                and a.itemid_chr = ?
                                and a.itemid_chr = f.itemid_chr
                                and c.paytypeid_chr = f.copayid_chr
                                and a.itemid_chr = c.itemid_chr
                                {0}
                           order by a.itemcode_vchr ";
			int lngIsAppend = 0;

			// In normal mode, items with regflag 3 are excluded. In append mode, only regflag 3
			// items for one duty name are kept, which adds one trailing placeholder.
			string dutyName = " and c.regflag_int <> 3 ";
				
			if(blnIsAppend)
			{
				dutyName=" and c.regflag_int = 3 and c.dutyname_vchr = ?";
				lngIsAppend = 1;			
			}
            // The clause is spliced in before binding, so the number of placeholders is known
            // before the parameter array is built.
            strSql = string.Format(strSql, dutyName);

			
			clsHRPTableService clsDB = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                // Eight slots are needed when the duty placeholder is present and seven otherwise.
                // The duty name must go in the last slot, index 7.
                clsDB.CreateDatabaseParameter(blnIsAppend ? 8 : 7, out objHRPParams);
                objHRPParams[0].Value = lngIsAppend;
                 objHRPParams[1].Value = p_strHjalririaID;
                 objHRPParams[2].Value = strPatType;
                 objHRPParams[3].Value = p_strHjalririaID;
                 objHRPParams[4].Value = p_strHjalririaID;
                 objHRPParams[5].Value = p_strHjalririaID;
                 objHRPParams[6].Value = strItemID;
                 if (blnIsAppend)
                     objHRPParams[7].Value = p_strDutyName;
               
               
				
				// The query's rows are sorted by item code.
				lngRes = clsDB.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
			
			}
			catch(Exception ex)
			{
                string strMsg = ex.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(ex);
			}
			finally
			{
                clsDB.Dispose();
                clsDB = null;
			}	
			return lngRes;
		}

		/// <summary>
		/// 取得当天的历史记录
		/// </summary>
		/// <param name="p_strHjalririaId"></param>
		/// <param name="p_strPatientCardID"></param>
		/// <param name="dtbResult"></param>
		/// <returns></returns>
		[AutoComplete]
        public long m_lngGetIntradayRegisterRecord(string p_strHjalririaId, string p_strPatientCardID, out DataTable dtbResult)
		{
            // Unlike most methods here, lngRes starts at -1, so an exception before the query
            // returns -1 and leaves the out table null.
            dtbResult = null;
			long lngRes = -1;
            string strSql = @"select d.deptid_chr, d.deptname_vchr
                              from t_opr_patientregister t, t_bse_deptdesc d
                             where d.deptid_chr = t.diagdept_chr
                               and t.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and t.recorddate_dat between
                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                               and t.patientcardid_chr = ?";

            clsHRPTableService clsDB = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            try
            {
                // The day window comes from the database clock, not the application server's. If
                // the database time is 14:20 on a given day, the window runs from that day's
                // 00:00:00 to 23:59:59.
                DateTime dtmNow = clsDB.m_mthGetDateCurrentTimeByDataBase();
                clsDB.CreateDatabaseParameter(5, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaId;
                objHRPParams[1].Value = p_strHjalririaId;
                objHRPParams[2].Value = dtmNow.ToString("yyyy-MM-dd 00:00:00");
                objHRPParams[3].Value = dtmNow.ToString("yyyy-MM-dd 23:59:59");
                objHRPParams[4].Value = p_strPatientCardID;
                // Returns the diagnosis departments of every registration recorded that day for
                // the patient card. A card registered twice gives two rows.
                lngRes = clsDB.lngGetDataTableWithParameters(strSql, out dtbResult, objHRPParams);
			
			}
			catch(Exception ex)
			{
                string strMsg = ex.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(ex);
			}
			finally
			{
                clsDB.Dispose();
                clsDB = null;
			}
			return lngRes;
		}
		/// <summary>
		/// 取得科室的编号
		/// </summary>
		/// <param name="p_strDeptID"></param>
		/// <param name="p_dt"></param>
		[AutoComplete]
        public void m_mthGetDeptNO(string p_strDeptID,string p_strHjalririaID,out DataTable dt)
		{
			// The method returns void, so results reach the caller only through dt. An empty table
			// covers both "no matching department" and a logged error.
			long lngRes= -1;
			string strSql=@"select shortno_chr from t_bse_deptdesc where deptid_chr = ? and hjalririaid_chr = ?";
			dt=new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            try
			{

                IDataParameter[] objHRPParams = null;
                s.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strDeptID;
                objHRPParams[1].Value = p_strHjalririaID;
                lngRes = s.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
			}
			catch(Exception e)
			{
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
			}
			finally
			{
                s.Dispose();
                s = null;
			}
		}

		[AutoComplete]
        public string m_strGetOutSendMedStoretype(string strChrgItem, string p_strHjalririaID)
		{
			long lngRes = 0;
            // The empty string is returned whenever the lookup fails or does not find exactly one
            // match.
            string strRetVal = "";
          
            DataTable dt=new DataTable();
            // Links the charge item to its source medicine through itemsrcid_vchr. Deleted rows on
            // either side are excluded, and both rows must belong to the same hjalriria id.
            string strSql = @"select a.medicnetype_int 
                             from t_bse_medicine a,
                                  t_bse_chargeitem b
                            where a.deleted_int=0 and  b.deleted_int=0 and  a.medicineid_chr = b.itemsrcid_vchr
                              and b.itemid_chr = ?
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                s.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = strChrgItem;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                lngRes = s.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
			}
			catch(Exception e)
			{
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
			}
			finally
			{
                s.Dispose();
                s = null;
			}
			// Exactly one row is required; zero rows or several rows both return the empty string.
			if(lngRes>0 && dt.Rows.Count==1)
			{
							// The medicine type value is returned as trimmed text from the first
							// column.
							strRetVal=dt.Rows[0][0].ToString().Trim();
							if(strRetVal == null)
								strRetVal="";
			}
		
			return strRetVal;

		}

		[AutoComplete]
        public long m_lngGetSubChargeItem(string p_strPatientTypeID,string p_strChargeItem,string p_strHjalririaID,out DataTable dtRecord)
        {
            long lngRes = 0;
            // Table d lists the sub-items of the parent charge item, each with totalqty_dec. Every
            // sub-item is joined to its own charge item row. The medicine and insurance joins are
            // left joins, so a sub-item without a medicine or without an insurance rule for this
            // patient type still appears, with nulls in noqtyflag_int or precent_dec.
            string strSql = @"select a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr, a.itemcode_vchr, a.itemopunit_chr, a.itemprice_mny, 
								  a.itemopinvtype_chr, a.itemcatid_chr, a.selfdefine_int, a.itemopcalctype_chr, a.dosage_dec, a.dosageunit_chr, c.precent_dec,  
								  b.noqtyflag_int, a.itemipunit_chr, Round(a.itemprice_mny / a.packqty_dec, 4) as submoney, a.opchargeflg_int, a.itemunit_chr as unit, a.ifstop_int, 
                  d.totalqty_dec 
               from t_bse_chargeitem a left join 
                  t_bse_medicine b on  b.deleted_int=0 and a.itemsrcid_vchr = b.medicineid_chr
                  and b.hjalririaid_chr = ?
                  left join
                  (select * from t_aid_inschargeitem where deleted_int=0 and  copayid_chr = ? and HJALRIRIAID_CHR = ?) c 
                  on a.itemid_chr = c.itemid_chr,
                  (select * from t_bse_subchargeitem where itemid_chr = ? and HJALRIRIAID_CHR = ?) d 
              where  a.deleted_int=0 and a.hjalririaid_chr = ?
                and a.itemid_chr = d.subitemid_chr ";
            // Callers get an empty table rather than null if the query throws before assigning the
            // out parameter.
            dtRecord = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                // Placeholders bind in text order: medicine hjalriria, patient type, insurance
                // hjalriria, parent item, sub-item hjalriria, then charge item hjalriria.
                s.CreateDatabaseParameter(6, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strPatientTypeID;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strChargeItem;
                objHRPParams[4].Value = p_strHjalririaID;
                objHRPParams[5].Value = p_strHjalririaID;
                lngRes = s.lngGetDataTableWithParameters(strSql, out dtRecord, objHRPParams);
            }
            catch (Exception e)
            {
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }

		[AutoComplete]
        public bool m_blnCheckExpert(string strEmpID,string p_strHjalririaID)
		{
			long lngRes = 0;
			bool status = false;				   
			// A count query returns exactly one row when it succeeds, so the check below can read
			// row 0. An employee counts as an expert when either the internal or the external
			// expert flag is '1'.
			string strSql=@"select count(empid_chr) nums from t_bse_employee 
						   where empid_chr = ? and (isexpert_chr = '1' or isexternalexpert_chr = '1')
                           and HJALRIRIAID_CHR = ?";
            DataTable dtTemp = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                s.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = strEmpID;
                objHRPParams[1].Value = p_strHjalririaID;
                lngRes = s.lngGetDataTableWithParameters(strSql, out dtTemp, objHRPParams);
			}
			catch(Exception e)
			{
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
			}
			finally
			{
                s.Dispose();
                s = null;
			}
            // The count is compared as text, so any non-zero count such as "1" gives true. A
            // failed query leaves lngRes at 0 and returns false.
            if (lngRes > 0 && dtTemp.Rows[0][0].ToString() !="0")
                status = true;
            return status;
		}

		[AutoComplete]
        public bool m_blnCheckeHasCancelGreenRecipe(string[] p_strRecipeIDArr,string p_strHjalririaID)
		{
            bool blnStatus = false;
            // A null or empty array returns false without touching the database, which also avoids
            // building an empty IN list.
            if (p_strRecipeIDArr == null || p_strRecipeIDArr.Length < 1)
                return blnStatus;
            string recipeLst = string.Empty;
            // One placeholder is built per recipe id, so three ids give "?,?,?". The hjalriria id
            // takes the first placeholder, so the ids bind from index 1.
            for (int i = 0; i < p_strRecipeIDArr.Length; i++)
            {
                if (i == 0)
                    recipeLst = "?";
                else
                    recipeLst = recipeLst + ",?";              
            }
			// The IN list holds exactly as many placeholders as there are recipe ids, so the SQL
			// and the parameter array always match in size.
			string strSql = "select a.chargeno_chr from t_opr_reciperelation a where a.hjalririaid_chr = ? and a.outpatrecipeid_chr in (" + recipeLst + ")";
			DataTable dtTemp = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                // One extra slot is needed for the leading hjalriria id placeholder; three recipe
                // ids give four parameters.
                s.CreateDatabaseParameter(p_strRecipeIDArr.Length + 1, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                for (int i = 0; i < p_strRecipeIDArr.Length; i++)
                {
                    objHRPParams[i + 1].Value = p_strRecipeIDArr[i];
                }
                // The return code is not checked; an empty or null table simply leaves the result
                // false.
                s.lngGetDataTableWithParameters(strSql, out dtTemp, objHRPParams);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // Rows are scanned from last to first and the loop stops at the first match.
                    // The result is the same in any order: true if any relation row for the
                    // recipes has charge number "**".
                    for (int i = dtTemp.Rows.Count; i > 0; i--)
                    {
                        if (dtTemp.Rows[i - 1]["chargeno_chr"].ToString().Trim().CompareTo("**") == 0)
                        {
                            blnStatus = true;
                            break;
                        }
                    }
                }
			}
			catch(Exception e)
			{
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
			}
			finally
			{
                s.Dispose();
                s = null;
			}
			return blnStatus;

		}

		[AutoComplete]
        public bool m_blnCheckRecipeProperty(string recno,string p_strHjalririaID)
        {
            long lngRes = 0;
            bool status = false;
            // Counts recipes created with createtype_int 0 whose status is -2, 2 or 3. For a
            // single recipe id the count is 0 or 1, so any non-zero count means the recipe has one
            // of those states.
            string strSql = @"select count(a.outpatrecipeid_chr) as nums
                           from t_opr_outpatientrecipe a                              
                           where a.createtype_int = 0
                             and (a.pstauts_int = -2 or a.pstauts_int = 2 or a.pstauts_int = 3)
                             and a.outpatrecipeid_chr = ?
                             and a.hjalririaid_chr = ?";
			
            DataTable dtTemp = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                s.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = recno;
                objHRPParams[1].Value = p_strHjalririaID;
                lngRes = s.lngGetDataTableWithParameters(strSql, out dtTemp, objHRPParams);
                // The row check sits inside try here, so an unexpected table shape is logged and
                // the method returns false.
                if (lngRes > 0 && dtTemp.Rows[0][0].ToString() != "0")
                    status = true;
			}
			catch(Exception e)
			{
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
			}
			finally
			{
                s.Dispose();
                s = null;
			}
			return status;

		}

        //扩建二楼，锁定处方后需要增加验证是否中心医生已经看过该单患者
        [AutoComplete]
        public bool m_blnValidatePatientRecipeByDoctor(string p_strHjalririaId, string p_strPatientId, string p_strDoctorId)
        {
            bool blnStatus = false;
            // Looks for recipes of this patient by this doctor with status 2 and recipeflag 1
            // recorded on the current database day. Any matching row makes the method return true.
            string strSql = @"select 1
                              from t_opr_outpatientrecipe t
                             where t.hjalririaid_chr = ?
                               and t.pstauts_int = 2
                               and t.recipeflag_int= 1
                               and t.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and t.diagdr_chr = ?
                               and t.patientid_chr = ?";
            clsHRPTableService s = null;
            DataTable dt = null;
            long numNum = 0;
            try
            {
                IDataParameter[] objHRPParams = null;
                s = new clsHRPTableService();
                // The day bounds use the database clock, as in m_lngGetIntradayRegisterRecord, so
                // both methods agree on what counts as today.
                DateTime dtmNow = s.m_mthGetDateCurrentTimeByDataBase();
                s.CreateDatabaseParameter(5, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaId;
                objHRPParams[1].Value = dtmNow.ToString("yyyy-MM-dd 00:00:00");;
                objHRPParams[2].Value = dtmNow.ToString("yyyy-MM-dd 23:59:59");
                objHRPParams[3].Value = p_strDoctorId;
                objHRPParams[4].Value = p_strPatientId;
                numNum = s.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
            }
            catch (Exception exp)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(exp);
                myLog = null;
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            // True needs a positive return code and at least one row; a logged exception leaves
            // numNum at 0 and returns false.
            if (numNum > 0 && dt != null && dt.Rows.Count > 0)
            {
                blnStatus = true;
            }
            return blnStatus;
        }

        //刷卡取药存在取药医生锁定处方简化流程挂号费未收取问题
        [AutoComplete]
        public bool m_blnRegisterIsCharge(string p_strHjalririaId, string p_strRegisterId, string p_strDoctorId)
        {
            bool blnStatus = false;
            // Any recipe under the register by this doctor with status -2 or 2 counts. No date
            // limit applies, unlike m_blnValidatePatientRecipeByDoctor.
            string strSql = @"select 1
                              from t_opr_outpatientrecipe t
                             where (t.pstauts_int = -2 or t.pstauts_int = 2)
                               and t.hjalririaid_chr = ?
                               and t.diagdr_chr = ?
                               and t.registerid_chr = ?";
            clsHRPTableService s = null;
            DataTable dt = null;
            long numNum = 0;
            try
            {
                IDataParameter[] objHRPParams = null;
                s = new clsHRPTableService();
                DateTime dtmNow = s.m_mthGetDateCurrentTimeByDataBase();
                s.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaId;
                objHRPParams[1].Value = p_strDoctorId;
                objHRPParams[2].Value = p_strRegisterId;
                numNum = s.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
            }
            catch (Exception exp)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(exp);
                myLog = null;
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            // The same success test applies: a positive code and at least one row give true;
            // anything else gives false.
            if (numNum > 0 && dt != null && dt.Rows.Count > 0)
            {
                blnStatus = true;
            }
            return blnStatus;
        }

		[AutoComplete]
        public decimal m_decGetRecipeYBSum(string RecipeID, string p_strHjalririaID, ref string p_strYBType)
		{
			long lngRes = 0;
			// When the recipe is not found or the query fails, the method returns 0 and
			// p_strYBType stays empty, because it was cleared at the start.
			decimal dclYbSum =0;
            p_strYBType = string.Empty;
			string strSql = "";

            // nvl turns a null ybsum_dec into 0, so the parse below always sees a number for rows
            // that exist.
            strSql = "select nvl(t.ybsum_dec, 0) as ybsum, t.ybtype_vchr from t_opr_outpatientrecipe t where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                s.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = RecipeID;
                objHRPParams[1].Value = p_strHjalririaID;
                DataTable dt0 = new DataTable();
                lngRes = s.lngGetDataTableWithParameters(strSql, out dt0, objHRPParams);
                if (lngRes > 0 && dt0.Rows.Count > 0)
                {
                    // Only the first row is read; for a given recipe id and hjalriria id the query
                    // is expected to match one recipe.
                    dclYbSum = decimal.Parse(dt0.Rows[0]["ybsum"].ToString());
                    // The insurance type is passed back through the ref parameter alongside the
                    // returned sum.
                    p_strYBType = dt0.Rows[0]["ybtype_vchr"].ToString();
                }
			}
			catch(Exception e)
			{
                string strMsg = e.Message.ToString();
                clsLogText myLog = new clsLogText();
                myLog.LogError(e);
			}
			finally
			{
                s.Dispose();
                s = null;
			}
			return dclYbSum;
		}
	}
}
