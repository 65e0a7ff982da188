/*
 * Answers lookup questions for outpatient registration from the database: whether a patient card
 * has been used or is active, a patient's birth date, fields of a registration, the hjalriria
 * list, card searches, cardless appointments and their fees, and new certificate numbers. The
 * methods share no state. Each one creates its own clsHRPTableService, binds any values to the
 * positional ? placeholders in SQL order, runs the query, reads the result into its outputs and
 * disposes the service in finally. Outputs get defaults before the query, so a failure or an empty
 * result leaves those defaults. Most methods return the service's code, while the reserve checks
 * return only a bool.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Security.Permissions;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
	/// 用于提供挂号相关的辅助方法
	/// </summary>
    public partial class clsRegister_SupportedSvc: clsMiddleTierBase
	{
        /// <summary>
        /// 通过指定医院ID和就诊卡ID查询就诊卡是否已使用
        /// </summary>
        [AutoComplete]
        public long m_lngPateintCardIsUsed(String p_strPatientCard, string p_strHjalririaID,out bool p_blnIsUsed)
        {
            long returnValue = 0;
            // Starts as false, so a failed query or an exception reports the card as unused. Only
            // the returned code lets a caller tell "unused" apart from "could not check".
            p_blnIsUsed = false;

            // Two probes joined by UNION. The first finds any registration made with this card.
            // The second finds any recipe of a patient who holds this card at the hjalriria.
            // Because UNION drops duplicate rows and both branches select the constant 1, the
            // result has at most one row.
            String sqlStr = @" select 1
                              from t_opr_patientregister t1
                             where t1.hjalririaid_chr = ? and t1.patientcardid_chr = ?
                            union
                            select 1
                              from t_opr_outpatientrecipe t2
                             where exists (select 1
                                      from t_bse_patientcard t
                                     where t.patientid_chr = t2.patientid_chr 
                                       and t.hjalririaid_chr = ?
                                       and t.patientcardid_chr = ?) and t2.hjalririaid_chr = ?";
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                // Five placeholders appear across both branches of the UNION, so the array must
                // have exactly five slots.
                s_objHRPSvc.CreateDatabaseParameter(5, out objParam);

                // The placeholders are positional, so the values must follow their order in the
                // SQL: hjalriria, card, hjalriria, card, hjalriria. Adding a condition means
                // inserting its value at the same position.
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strPatientCard;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strPatientCard;
                objParam[4].Value = p_strHjalririaID;

                DataTable dtbTemp = null;
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(sqlStr, out dtbTemp, objParam);

                // A row counts only when the service also reported a positive code, so rows from a
                // call that reported failure are ignored.
                if (returnValue > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    p_blnIsUsed = true;
                }
            }
            catch (Exception objEx)
            {
                clsLogText logTest = new clsLogText();
                logTest.LogError(objEx);
            }
            finally
            {
                // Runs after success and after an exception alike. If the exception came before
                // the query returned, returnValue is still 0.
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }

            return returnValue;
        }


        /// <summary>
        /// 通过指定医院ID和就诊卡ID查询就诊卡是否有效
        /// </summary>
        [AutoComplete]
        public long m_lngPateintCardIsEffect(String p_strPatientCard, string p_strHjalririaID, out bool p_blnIsEffect)
        {
            long returnValue = 0;
            // Starts as true, the opposite default to the used-card check. The card counts as
            // effective unless a query with a positive code finds no active row, so an exception
            // or a failure code leaves it effective.
            p_blnIsEffect = true;

            // Only status_int above 0 counts as active. A status of 0 or a negative status such as
            // -2 (returned and disabled in m_lngGetCarData's labels) finds no row.
            String sqlStr = " select 1 from t_bse_patientcard t where t.hjalririaid_chr = ? and t.patientcardid_chr = ? and t.status_int > 0 ";
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                s_objHRPSvc.CreateDatabaseParameter(2, out objParam);

                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strPatientCard;

                DataTable dtbTemp = null;
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(sqlStr, out dtbTemp, objParam);

                // Only a positive code can clear the flag. For example, code 1 with zero rows sets
                // it to false, while code -1 leaves it true whatever the table holds.
                if (returnValue > 0)
                {
                    if (dtbTemp == null || dtbTemp.Rows.Count == 0)
                    {
                        p_blnIsEffect = false;
                    }
                }                
            }
            catch (Exception objEx)
            {
                clsLogText logTest = new clsLogText();
                logTest.LogError(objEx);
            }
            finally
            {
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Reads birth_dat for the patient who holds the given card. Patient and card rows are both
        /// limited to the same hjalriria and are joined on patientid_chr.
        /// </summary>
        [AutoComplete]
        public long m_lngGetBirthdayByPatientCard(String p_strPatientCard, string p_strHjalririaID, out String strDate)
        {
            // null means no birth date was found. A matching row whose birth date is DBNull gives
            // an empty string instead, because DBNull.ToString() returns "".
            strDate = null;
            // -1 is replaced by whatever code the query service returns, so it survives only if an
            // exception happens before the query.
            long returnValue = -1;

            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                DataTable dtbTemp = null;

                string strSql = @"select a.birth_dat
                                      from t_bse_patient a, t_bse_patientcard b
                                     where a.hjalririaid_chr = ? and b.hjalririaid_chr = ?
                                       and a.patientid_chr = b.patientid_chr
                                       and b.patientcardid_chr = ?";
                IDataParameter[] objParams = null;                
                objHrpService.CreateDatabaseParameter(3, out objParams);

                // The values bind as hjalriria, hjalriria, card, matching the two hjalriria
                // conditions that come before the card condition in the SQL.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strPatientCard;

                returnValue = objHrpService.lngGetDataTableWithParameters(strSql, out dtbTemp, objParams);
                // If no table comes back, reading Rows throws, and the empty catch below turns
                // that into strDate null with the code the service returned.
                if (dtbTemp.Rows.Count > 0)
                {
                    // Only the first row is used. The text is the value's ToString form, so for a
                    // date column its format follows the server's current culture.
                    strDate = dtbTemp.Rows[0][0].ToString().Trim();
                }
                dtbTemp.Dispose();
                dtbTemp = null;
            }
            catch { }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }
            return returnValue;            
        }

        /// <summary>
        /// Reads planperiod_chr of one registration. The out value is an empty string, not null,
        /// when nothing is found.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegDatePeriodByRegId(string p_strRegisterId, string p_strHjalririaID, out string p_strDatePeriod)
        {
            p_strDatePeriod = string.Empty;
            long returnValue = -1;

            clsHRPTableService objHrpService = null;
            IDataParameter[] objParams = null;
            string strSql = string.Empty;

            try
            {
                objHrpService = new clsHRPTableService();
                strSql = @"select t.planperiod_chr from t_opr_patientregister t where t.hjalririaid_chr = ? and t.registerid_chr = ?";                
                objHrpService.CreateDatabaseParameter(2, out objParams);

                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strRegisterId;

                DataTable dtTemp = null;
                returnValue = objHrpService.lngGetDataTableWithParameters(strSql, out dtTemp, objParams);
                // The period is read only when the service reported a positive code and returned
                // at least one row. Otherwise it stays empty.
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // The name indexer throws if the planperiod_chr column is absent. This inner
                    // catch turns that into an empty period without logging, while errors
                    // elsewhere reach the outer catch and are logged.
                    try
                    {
                        p_strDatePeriod = dtTemp.Rows[0]["planperiod_chr"].ToString().Trim();
                    }
                    catch
                    {
                        p_strDatePeriod = string.Empty;
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                objLogText = null;
            }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads reserveid_chr of one registration by hjalriria and register id. An empty string
        /// means no row matched.
        /// </summary>
        [AutoComplete]
        public long m_lngGetReservePlatformNeed(String p_strRegisterId, string p_strHjalririaID, out string p_strReserveId)
        {
            long returnValue = 0;
            p_strReserveId = String.Empty;

            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                string strSql = @"  select t.reserveid_chr
                                      from t_opr_patientregister t
                                     where t.hjalririaid_chr = ? and t.registerid_chr = ? ";
                IDataParameter[] dpParam = null;
                objHrpService.CreateDatabaseParameter(2, out dpParam);
                dpParam[0].Value = p_strHjalririaID;
                dpParam[1].Value = p_strRegisterId;

                DataTable dtTmp = null;
                returnValue = objHrpService.lngGetDataTableWithParameters(strSql, out dtTmp, dpParam);
                // Unlike the neighbouring lookups, this does not test the returned code. Any row
                // that comes back is used, even when the code is not positive.
                if (dtTmp != null && dtTmp.Rows.Count > 0)
                {
                    DataRow row = dtTmp.Rows[0];
                    p_strReserveId = row["reserveid_chr"].ToString().Trim();
                }
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;
                clsLogText objLog = new clsLogText();
                bool blnRet = objLog.LogError(exp);
            }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }

            return returnValue;            
        }

        /// <summary>
        /// 获取医院列表
        /// </summary>
        [AutoComplete]
        public Dictionary<string, string> m_dictGetHjalririaList()
        {
            // Keys are trimmed hjalriria ids and values are trimmed names. With rows A and B the
            // result is {"": "全部", A: name, B: name}.
            Dictionary<string, string> dictRet = new Dictionary<string, string>();

            long lngRes = -1;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSql = string.Empty;

            try
            {
                strSql = @"select  t.hjalririaid_chr,
                                   t.hjalriria_name_chr
                              from t_bse_hjalririainfo t
                             order by t.isbranchcourts_int";
                DataTable dtbResult = null;
                // No parameters are bound, so this lists every hjalriria in the table.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtbResult);

                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // The empty key labelled "全部" stands for all hjalririas. It is added only when
                    // there is more than one hjalriria, so a single-hjalriria site gets just its own
                    // entry.
                    if (dtbResult.Rows.Count > 1)
                    {
                        dictRet.Add("", "全部");
                    }

                    foreach (DataRow row in dtbResult.Rows)
                    {
                        // Dictionary.Add throws on a repeated key, so a repeated hjalriria id keeps
                        // only its first name. The ORDER BY on isbranchcourts_int decides which
                        // name that is. An id that trims to empty is also skipped once the "全部"
                        // entry is present.
                        if (!dictRet.ContainsKey( row["hjalririaid_chr"].ToString().Trim()))
                        {
                            dictRet.Add(row["hjalririaid_chr"].ToString().Trim(), row["hjalriria_name_chr"].ToString().Trim());
                        }
                    }                    
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
                objLog = null;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // Returns an empty dictionary when the query fails. If an exception happens partway
            // through the loop, the entries added before it are still returned.
            return dictRet;
        }

        /// <summary>
        /// Searches card records for the hjalriria with optional filters. Each status_int is shown
        /// as a label: 0 means returned, -2 means disabled and above 0 means normal; any other
        /// value gives a null label. If the privilege check fails, dt is an empty table and the
        /// method returns -1 without querying.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCarData(IPrincipal p_objPrincipal,String startDate, String endDate, out System.Data.DataTable dt,   string strCardID, string strName, string p_strHjalririaID)
        {
            dt = new System.Data.DataTable();
            // The principal is checked against a fixed class and method name pair. Any negative
            // result stops the method before the SQL is built.
            long returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetCarData");
            if (returnValue < 0)
            {
                return -1;
            }

            String strSql =  @"select a.patientcardid_chr, a.patientid_chr,
                                     case
                                        when a.status_int = 0
                                           then '已退卡'
                                        when a.status_int = -2
                                           then '已停用'
                                        when a.status_int > 0
                                           then '正常'
                                     end as status,
                                     b.lastname_vchr
                                from t_bse_patientcard a, t_bse_patient b
                               where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.patientid_chr = b.patientid_chr";

            // Values are kept in the same order as their placeholders. Each optional filter
            // appends its SQL text and its values together, and the parameter array is then sized
            // from this list. For example, with dates and a name but no card id there are five
            // values: hjalriria, hjalriria, start, end, name.
            List<object> lstParamValues = new List<object>();
            lstParamValues.Add(p_strHjalririaID);
            lstParamValues.Add(p_strHjalririaID);

            // The date filter is switched on by startDate alone, and endDate is used as given.
            // Both are expected as yyyy-mm-dd, so appending 00:00:00 and 23:59:59 makes the range
            // cover whole days and matches the to_date mask.
            if (startDate != null)
            {
                strSql += " and issue_date between  to_date(?,'yyyy-mm-dd HH24:mi:ss') and  to_date(?,'yyyy-mm-dd HH24:mi:ss')";
                lstParamValues.Add(startDate + " 00:00:00");
                lstParamValues.Add(endDate + " 23:59:59");
            }
            // A card id that is null, empty or only whitespace skips the filter. Otherwise the
            // untrimmed value is bound.
            if (strCardID != null && strCardID.Trim() != "")
            {
                strSql += " and a.patientcardid_chr=?";
                lstParamValues.Add(strCardID);
            }
            if (strName != null && strName.Trim() != "")
            {
                // LIKE uses the name exactly as passed and no wildcards are added. Without a % in
                // strName it matches only names equal to it.
                strSql += " and b.lastname_vchr like ?";
                lstParamValues.Add(strName);
            }

            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                s_objHRPSvc.CreateDatabaseParameter(lstParamValues.Count, out objParam);

                for (int i = 0; i < lstParamValues.Count; i++)
                {
                    objParam[i].Value = lstParamValues[i];
                }

                // Replaces the empty table created at the start with the one the service returns.
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,objParam);
            }
            catch (Exception objEx)
            {
                String strMsg = objEx.Message;
                clsLogText logTest = new clsLogText();
                bool blnRet = logTest.LogError(objEx);

            }
            finally
            {
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns 3 when a card with this id exists for the hjalriria and has a status other than 0
        /// (not returned). Otherwise it returns the query service's own code, or -1 when the
        /// privilege check fails.
        /// </summary>
        [AutoComplete]
        public long m_lngCheckCarID(IPrincipal p_objPrincipal, String CarID, string p_strHjalririaID)
        {
            long returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngCheckCarID");
            if (returnValue < 0)
            {
                return -1;
            }

            // status_int != 0 excludes only returned cards. A disabled card (-2) still counts as
            // existing and can give 3.
            String strSql = @"select patientcardid_chr, patientid_chr, issue_date, status_int
                                from t_bse_patientcard
                               where hjalririaid_chr = ? and patientcardid_chr = ? and status_int != 0";
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtTmp = new DataTable();
                IDataParameter[] objParam = null;
                s_objHRPSvc.CreateDatabaseParameter(2, out objParam);

                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = CarID;
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(strSql,out dtTmp,objParam);

                s_objHRPSvc.Dispose();

                if (dtTmp.Rows.Count > 0)
                {
                    // The stored card id is compared with CarID again as an exact string match.
                    // Only that case gives 3, and otherwise the query's code is returned.
                    if (dtTmp.Rows[0]["PATIENTCARDID_CHR"].ToString() == CarID)
                    {
                        returnValue = 3;
                        // Returning from inside try still runs the finally block below.
                        return returnValue;
                    }
                }
            }
            catch (Exception objEx)
            {
                String strMsg = objEx.Message;
                clsLogText logTest = new clsLogText();
                bool blnRet = logTest.LogError(objEx);
            }
            finally
            {
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }

            return returnValue;
        }

        //判断是否已经预约
        [AutoComplete]
        public bool m_blnIsExistsReserve(DateTime p_dtDate, string p_strPatientCard, string p_strHjalririaID)
        {
            // The query's code is not passed back, so a failed query and "no reservation" both
            // give false.
            bool p_blnRes = false;        // 设置返回参数
            long returnValue = 0;

            // Counts only appointments with status '0' for this card on the whole calendar day.
            String strSql = @"select 1
                                      from t_opr_appointmentregister t
                                     where t.status = '0'
                                       and t.hjalririaid_chr = ?
                                       and t.reservedate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
            
                           and t.patientcardid_chr = ? ";
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                s_objHRPSvc.CreateDatabaseParameter(4, out objParam);

                objParam[0].Value = p_strHjalririaID;
                // Both bounds come from the date part of p_dtDate in the to_date mask's layout, so
                // the time of day in p_dtDate has no effect.
                objParam[1].Value = p_dtDate.ToString("yyyy-MM-dd 00:00:00");
                objParam[2].Value = p_dtDate.ToString("yyyy-MM-dd 23:59:59");
                objParam[3].Value = p_strPatientCard;

                DataTable dtTmp = null;
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(strSql,out dtTmp,objParam);

                if (dtTmp != null && dtTmp.Rows.Count > 0)
                {
                    p_blnRes = true;
                }
            }
            catch (Exception objEx)
            {
                String strMsg = objEx.Message;
                clsLogText logTest = new clsLogText();
                bool blnRet = logTest.LogError(objEx);
            }
            finally
            {
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }

            return p_blnRes;
        }

        /// <summary>
        /// Finds a cardless appointment (patientcardid_chr '0') with status '0' or '4' whose
        /// patientidentity equals the idcard_chr of a patient holding the given card. The patient
        /// and card lookup inside EXISTS has no hjalriria condition; only the appointment row is
        /// limited to the hjalriria.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsExistsNewReserve(DateTime p_dtDate, string p_strPatientCard, string p_strHjalririaID, out string p_strIDCard)
        {
            bool p_blnRes = false;        // 设置返回参数
            p_strIDCard = "";
            long returnValue = 0;

            String strSql = @"select t.patientidentity
  from t_opr_appointmentregister t
 where (t.status = '0' or t.status = '4')
   and t.hjalririaid_chr = ?
   and t.reservedate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t.patientcardid_chr = '0'
   and exists (select 1
          from t_bse_patient b, t_bse_patientcard c
         where b.patientid_chr = c.patientid_chr
           and b.idcard_chr = t.patientidentity
           and c.patientcardid_chr = ?)";
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                s_objHRPSvc.CreateDatabaseParameter(4, out objParam);

                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_dtDate.ToString("yyyy-MM-dd 00:00:00");
                objParam[2].Value = p_dtDate.ToString("yyyy-MM-dd 23:59:59");
                // The card id binds last because its placeholder sits inside the EXISTS subquery
                // at the end of the SQL.
                objParam[3].Value = p_strPatientCard;

                DataTable dtTmp = null;
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(strSql, out dtTmp, objParam);

                if (dtTmp != null && dtTmp.Rows.Count > 0)
                {
                    // Only the first row's identity is returned. The SQL has no ORDER BY, so with
                    // several matches which one comes first is not fixed.
                    p_strIDCard = dtTmp.Rows[0][0].ToString();
                    p_blnRes = true;
                }
            }
            catch (Exception objEx)
            {
                String strMsg = objEx.Message;
                clsLogText logTest = new clsLogText();
                bool blnRet = logTest.LogError(objEx);
            }
            finally
            {
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }

            return p_blnRes;
        }


        /// <summary>
        /// Overload that matches the cardless appointment by exact patient name and expertid_chr
        /// instead of through a card, with the same status and whole-day rules.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsExistsNewReserve(DateTime p_dtDate, string p_strPatientName, string p_strDoctorID, string p_strHjalririaID, out string p_strIDCard)
        {
            bool p_blnRes = false;        // 设置返回参数
            p_strIDCard = "";
            long returnValue = 0;

            String strSql = @"select t.patientidentity
  from t_opr_appointmentregister t
 where (t.status = '0' or t.status = '4')
   and t.hjalririaid_chr = ?
   and t.reservedate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t.patientcardid_chr = '0'
   and t.patientname = ?
   and t.expertid_chr = ?";
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                s_objHRPSvc.CreateDatabaseParameter(5, out objParam);

                // The values bind as hjalriria, day start, day end, name, doctor, following the
                // SQL.
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_dtDate.ToString("yyyy-MM-dd 00:00:00");
                objParam[2].Value = p_dtDate.ToString("yyyy-MM-dd 23:59:59");
                objParam[3].Value = p_strPatientName;
                objParam[4].Value = p_strDoctorID;

                DataTable dtTmp = null;
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(strSql, out dtTmp, objParam);

                if (dtTmp != null && dtTmp.Rows.Count > 0)
                {
                    p_strIDCard = dtTmp.Rows[0][0].ToString();
                    p_blnRes = true;
                }
            }
            catch (Exception objEx)
            {
                String strMsg = objEx.Message;
                clsLogText logTest = new clsLogText();
                bool blnRet = logTest.LogError(objEx);
            }
            finally
            {
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }

            return p_blnRes;
        }


        /// <summary>
        /// Looks up a cardless appointment with status '4' matched by identity number, doctor and
        /// day. strTempStatus therefore comes back as "4" when found and as an empty string
        /// otherwise.
        /// </summary>
        [AutoComplete]
		public long m_lngGetNewReserveStatus(DateTime dateTime,string strIDCard,string strDoctorID, string p_strHjalririaID,out string strTempStatus,out string m_strMoney1,out string m_strMoney2)
		{
			strTempStatus="";
			m_strMoney1="";
			m_strMoney2="";
			long returnValue=0;

            String strSql = @"select t.status,t.ghfee_dec,t.zlfee_dec
  from t_opr_appointmentregister t
 where t.status = '4'
   and t.hjalririaid_chr = ?
   and t.reservedate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t.patientcardid_chr = '0'
   and t.patientidentity = ?
   and t.expertid_chr = ?";
            clsHRPTableService s_objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                s_objHRPSvc.CreateDatabaseParameter(5, out objParam);

                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = dateTime.ToString("yyyy-MM-dd 00:00:00");
                objParam[2].Value = dateTime.ToString("yyyy-MM-dd 23:59:59");
                objParam[3].Value = strIDCard;
                objParam[4].Value = strDoctorID;

                DataTable dtTmp = null;                
                returnValue = s_objHRPSvc.lngGetDataTableWithParameters(strSql,out dtTmp,objParam);
				
				if(dtTmp!=null && dtTmp.Rows.Count > 0)
				{
                    // Only the first matching row is used. The two fee columns go through
                    // clsCommon.ConvertObjToDecimal before being turned into strings.
                    strTempStatus = dtTmp.Rows[0][0].ToString();
                    m_strMoney1 = clsCommon.ConvertObjToDecimal(dtTmp.Rows[0]["ghfee_dec"]).ToString();
                    m_strMoney2 = clsCommon.ConvertObjToDecimal(dtTmp.Rows[0]["zlfee_dec"]).ToString();
                }
			}
			catch(Exception objEx)
			{
				string strMsg=objEx.Message;
				clsLogText logTest=new clsLogText();
				bool blnRet=logTest.LogError(objEx);
			}
			finally
			{
                s_objHRPSvc.Dispose();
                s_objHRPSvc = null;
            }
			return returnValue;
		}

        /// <summary>
        /// 生成一个预挂号证号，如果产生错误，该值为空
        /// </summary>
        /// <param name="p_strRegCertNo">获取的号码，如果是空表示错误</param>
        /// <returns>小于0 表示错误</returns>
        [AutoComplete]
        public long m_lngCreateRegCertNo(string p_strHjalririaID, out string p_strRegCertNo)
        {
            p_strRegCertNo = string.Empty;
            long returnValue = -1;

            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                // Takes the next value of the seq_regcertno sequence from dual. Each call uses up
                // a number even when the caller discards it, because sequence values are not given
                // back on rollback.
                string strSql = @"select seq_regcertno.nextval as regcertno from dual";
                DataTable objDataTable = null;

                returnValue = objHrpService.lngGetDataTableWithoutParameters(strSql, out objDataTable);

                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    // The number is left-padded with zeros to ten characters, so 123 becomes
                    // "0000000123". A value with more than ten digits is returned whole, not cut.
                    p_strRegCertNo = objDataTable.Rows[0]["regcertno"].ToString().Trim().PadLeft(10, '0');
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                objLogText = null;
            }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Starting from a registration id, finds the cardless status '4' appointment of the same
        /// patient, matched by id card, with the same doctor on the same day, where trunc drops the
        /// time part of both dates. The values bind as hjalriria, hjalriria, register id,
        /// hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngGetNewPlanInfo(string strRegisterID, string p_strHjalririaID, out string m_strextendid, out string m_strFee)
        {
            long returnValue = 0;

            m_strextendid = string.Empty;
            m_strFee = string.Empty;

            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                string strSql = @"select a.extendid_vchr, a.ghfee_dec, a.zlfee_dec
  from t_opr_appointmentregister a
 where a.patientcardid_chr = '0'
   and exists (select 1
          from t_bse_patient b, t_opr_patientregister c
         where b.patientid_chr = c.patientid_chr
           and b.idcard_chr = a.patientidentity
           and c.diagdoctor_chr = a.expertid_chr
           and trunc(c.reservetime_dat) = trunc(a.reservedate)
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and c.registerid_chr = ?)
   and a.hjalririaid_chr = ?
   and a.status = '4'";
                IDataParameter[] objParams = null;
                objHrpService.CreateDatabaseParameter(4, out objParams);

                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = strRegisterID;
                objParams[3].Value = p_strHjalririaID;

                DataTable objDataTable = null;
                returnValue = objHrpService.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);

                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    DataRow objRow = objDataTable.Rows[0];
                    m_strextendid = objRow["extendid_vchr"].ToString().Trim();

                    // The fee is the sum of the two fee columns.
                    decimal fee = clsCommon.ConvertObjToDecimal(objRow["ghfee_dec"]) + clsCommon.ConvertObjToDecimal(objRow["zlfee_dec"]);
                    // Multiplying by 100 gives the amount in hundredths. Decimal keeps the scale
                    // of its operands, so a total held as 15.50 becomes "1550.00", not "1550", and
                    // the text follows the current culture's number format.
                    m_strFee = (fee * 100).ToString();
                }
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;
                clsLogText objLog = new clsLogText();
                bool blnRet = objLog.LogError(exp);
            }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Variant that ties the appointment to the registration through reserveid = reserveid_chr,
        /// with no patient, doctor or day matching. The values bind as hjalriria, register id,
        /// hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngGetNewPlanInfo_Not3y(string strRegisterID, string p_strHjalririaID, out string m_strextendid, out string m_strFee)
        {
            long returnValue = 0;

            m_strextendid = string.Empty;
            m_strFee = string.Empty;

            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                string strSql = @"select a.extendid_vchr, a.ghfee_dec, a.zlfee_dec
  from t_opr_appointmentregister a
 where a.patientcardid_chr = '0'
   and exists (select 1
          from t_opr_patientregister c
         where a.reserveid = c.reserveid_chr
           and c.hjalririaid_chr = ?
           and c.registerid_chr = ?)
   and a.hjalririaid_chr = ?
   and a.status = '4'";
                IDataParameter[] objParams = null;
                objHrpService.CreateDatabaseParameter(3, out objParams);

                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strRegisterID;
                objParams[2].Value = p_strHjalririaID;

                DataTable objDataTable = null;
                returnValue = objHrpService.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);

                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    DataRow objRow = objDataTable.Rows[0];
                    m_strextendid = objRow["extendid_vchr"].ToString().Trim();

                    decimal fee = clsCommon.ConvertObjToDecimal(objRow["ghfee_dec"]) + clsCommon.ConvertObjToDecimal(objRow["zlfee_dec"]);
                    // Same hundredths conversion as in m_lngGetNewPlanInfo: ghfee_dec plus
                    // zlfee_dec, times 100.
                    m_strFee = (fee * 100).ToString();
                }
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;
                clsLogText objLog = new clsLogText();
                bool blnRet = objLog.LogError(exp);
            }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Looks only at today's cardless appointments, with "today" taken from the database clock
        /// (sysdate), and skips status '2'. The six values bind in order: hjalriria, hjalriria, card
        /// id, hjalriria, docindept_chr value, reserveid value.
        /// </summary>
        [AutoComplete]
        public long m_lngGetNewAppointmentInfo(string p_strPatientID, string p_stPeriod, string p_strDeptID, string p_strDoctID, string p_strHjalririaID,
            out string m_strextendid, out string m_strStatus, out string m_strMoney1, out string m_strMoney2)
        {
            long returnValue = 0;

            m_strextendid = string.Empty;
            m_strStatus = string.Empty;
            m_strMoney1 = string.Empty;
            m_strMoney2 = string.Empty;

            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                string strSql = @"select a.extendid_vchr, a.status, a.ghfee_dec, a.zlfee_dec
  from t_opr_appointmentregister a
 where a.patientcardid_chr = '0'
   and (a.reservedate between
       to_date(to_char(sysdate, 'yyyy-mm-dd') || ' 00:00:00',
                'yyyy-mm-dd hh24:mi:ss') and
       to_date(to_char(sysdate, 'yyyy-mm-dd') || ' 23:59:59',
                'yyyy-mm-dd hh24:mi:ss'))
   and exists (select 1
          from t_bse_patient b, t_bse_patientcard c
         where b.patientid_chr = c.patientid_chr
           and b.idcard_chr = a.patientidentity
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and c.patientcardid_chr = ?)
   and a.hjalririaid_chr = ?
   and a.docindept_chr = ?
   and a.reserveid = ?
   and a.status <> '2'";


                IDataParameter[] objParams = null;
                objHrpService.CreateDatabaseParameter(6, out objParams);

                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // The value named p_strPatientID is bound as the card id in the EXISTS subquery.
                objParams[2].Value = p_strPatientID;
                objParams[3].Value = p_strHjalririaID;
                // p_strDeptID is bound to docindept_chr and p_strDoctID to reserveid, as the SQL's
                // placeholder order requires.
                objParams[4].Value = p_strDeptID;
                objParams[5].Value = p_strDoctID;

                DataTable objDataTable = null;
                returnValue = objHrpService.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);

                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    DataRow objRow = objDataTable.Rows[0];
                    m_strextendid = objRow["extendid_vchr"].ToString().Trim();
                    // Because the SQL excludes status '2', this can never be "2".
                    m_strStatus = objRow["status"].ToString().Trim();
                    m_strMoney1 = clsCommon.ConvertObjToDecimal(objRow["ghfee_dec"]).ToString();
                    m_strMoney2 = clsCommon.ConvertObjToDecimal(objRow["zlfee_dec"]).ToString();
                }
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;
                clsLogText objLog = new clsLogText();
                bool blnRet = objLog.LogError(exp);
            }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }

            return returnValue;
        }

        /// <summary>
        /// 根据预约号码获取预约信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetNewAppointmentInfo(string p_strReserveExtendId, string p_strHjalririaID, out string m_strextendid, out string m_strStatus, out string m_strMoney1, out string m_strMoney2,out string m_strCompanyCode)
        {
            long returnValue = 0;

            m_strextendid = string.Empty;
            m_strStatus = string.Empty;
            m_strMoney1 = string.Empty;
            m_strMoney2 = string.Empty;
            m_strCompanyCode = string.Empty;

            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                string strSql = @"select a.reserveid, a.status, a.ghfee_dec, a.zlfee_dec, companyid_chr
  from t_opr_appointmentregister a
 where a.hjalririaid_chr = ? and a.reserveid = ?";


                IDataParameter[] objParams = null;
                objHrpService.CreateDatabaseParameter(2, out objParams);

                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strReserveExtendId;

                DataTable objDataTable = null;
                returnValue = objHrpService.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);

                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    DataRow objRow = objDataTable.Rows[0];
                    // m_strextendid receives reserveid here, not extendid_vchr as in the other
                    // overload.
                    m_strextendid = objRow["reserveid"].ToString().Trim();
                    m_strStatus = objRow["status"].ToString().Trim();
                    m_strMoney1 = clsCommon.ConvertObjToDecimal(objRow["ghfee_dec"]).ToString();
                    m_strMoney2 = clsCommon.ConvertObjToDecimal(objRow["zlfee_dec"]).ToString();
                    // An empty company code can mean either no row or a company column with no
                    // value.
                    m_strCompanyCode = objRow["companyid_chr"].ToString().Trim();
                }
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;
                clsLogText objLog = new clsLogText();
                bool blnRet = objLog.LogError(exp);
            }
            finally
            {
                objHrpService.Dispose();
                objHrpService = null;
            }

            return returnValue;
        }
    }
}
