/*
 * Serves three read-only queries for outpatient charging and pharmacy dispensing, each an
 * [AutoComplete] method on the class's middle-tier base. Every method creates its own HRP table
 * service, takes the current time from the database clock rather than the local machine, and runs
 * Oracle SQL with positional ? parameters that all scope the tables to the same hjalriria id. The
 * service is disposed in a finally block. m_lngGetRecipeInvoice steps through one operator's
 * charge invoices for today and fills a receipt value object from four successive lookups.
 * m_lngGetWorkStorage picks the storage on duty for the current weekday and time, and
 * lngGetWindowIDByStorage ranks a storage's dispensing windows by today's load and offers them to
 * window info helpers until one yields a result. The methods share no fields, and the two
 * privilege-checked methods return -1 before any database work when the check fails.
 */
using System;
using System.Data;

using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Svc
{
	/// <summary>
	/// clsSvc_OPCharge_Query类
	/// </summary>
	public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
	{
		#region ------⌒☆……基础……☆⌒------

        #region 门诊药房管理_查询处方收费发票
        /// <summary>
        /// parameter p_intType : 0 - 上一张发票；1 - 下一张发票；
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeInvoice(string p_strInvoNo, string p_strOperID, int p_intType, string p_strHjalririaID, ref clsRecipeInvoice_VO p_objRecipeInvoice)
        {
            // lngRes holds the result of the most recent query call, so the value returned is that
            // of the last lookup that ran. It stays 0 if an exception is thrown before the first
            // query returns.
            long lngRes = 0;
            string strSql = string.Empty;
            // The caller's object is always replaced by a fresh one. When no charge of today
            // matches, the caller gets an empty value object rather than its old data.
            p_objRecipeInvoice = new clsRecipeInvoice_VO();

            // The service is created per call and released in the finally block. It also supplies
            // the database time used for the day window below, so the window follows the server
            // clock.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                //查询门诊收费表
                strSql = @" select a.chargeno_chr, a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, c.invoiceno_vchr,
                                c.patientname_chr, c.outpatrecipeid_chr  
                                  from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                                 where a.chargeno_chr = b.chargeno_chr
                                   and b.invoiceno_vchr = c.invoiceno_vchr
                                   and c.status_int = 1
                                   and a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and a.type_int= 1
                                   and a.status_int = 1
                                   and a.operemp_chr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?
                                 order by a.operdate_dat asc";
                DateTime dtmToday = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                // The six positional parameters fill the ? marks in text order: the two day
                // bounds, the operator, then the same hjalriria id for tables a, b and c.
                objHRPSvc.CreateDatabaseParameter(6, ref objHRPParams);
                // The two bounds span the whole current database day, from 00:00:00 to 23:59:59,
                // in the format the to_date mask expects. Only charges made today by this operator
                // can therefore be navigated.
                objHRPParams[0].Value = dtmToday.ToString("yyyy-MM-dd 00:00:00");
                objHRPParams[1].Value = dtmToday.ToString("yyyy-MM-dd 23:59:59");
                objHRPParams[2].Value = p_strOperID;
                objHRPParams[3].Value = p_strHjalririaID;
                objHRPParams[4].Value = p_strHjalririaID;
                objHRPParams[5].Value = p_strHjalririaID;
                DataTable objTable = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref objTable, objHRPParams);
                // Nothing is filled in unless the query succeeded and returned at least one row.
                // Rows come back in ascending operation time, and the index arithmetic below
                // depends on that order.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    #region 查询出要返回的收费记录号
                    // When no invoice number is given, or the given one is not among today's rows,
                    // the last row is used. That is the charge with the latest operation time.
                    int i = objTable.Rows.Count - 1; //默认第一个收费记录号
                    if (p_strInvoNo != string.Empty)
                    {
                        int p = -1;
                        // The search stops at the first row whose invoice number matches exactly.
                        // The three-table join yields one row per linked invoice, so a charge with
                        // several invoices appears several times.
                        for (int m = 0; m < objTable.Rows.Count; m++)
                        {
                            if (objTable.Rows[m]["invoiceno_vchr"].ToString() == p_strInvoNo)
                            {
                                p = m;
                                break;
                            }
                        }
                        if (p != -1)
                        {
                            // Type 1 steps to the row before the match (earlier operation time),
                            // and any other value, 0 included, steps to the row after it. Both
                            // directions clamp at the ends. With five rows and a match at index 2,
                            // type 1 gives 1 and type 0 gives 3; a match at 0 with type 1 stays 0,
                            // and a match at 4 with type 0 stays 4.
                            if (p_intType == 1)
                            {
                                if (p > 0)
                                {
                                    i = p - 1;
                                }
                                else
                                {
                                    i = 0;
                                }
                            }
                            else
                            {
                                if (p < objTable.Rows.Count - 1)
                                {
                                    i = p + 1;
                                }
                                else
                                {
                                    i = objTable.Rows.Count - 1;
                                }
                            }
                        }
                    }
                    #endregion
                    // The chosen row's charge number keys the patient and payment queries below,
                    // and its recipe id keys the department and doctor query. Amounts are copied
                    // as their string forms.
                    DataRow objRow = objTable.Rows[i];
                    string strChargeNo = objRow["chargeno_chr"].ToString();     //收费号
                    p_objRecipeInvoice.strInvoNo = objRow["invoiceno_vchr"].ToString();          //发票号
                    p_objRecipeInvoice.strRecipeID = objRow["outpatrecipeid_chr"].ToString();    //处方号
                    p_objRecipeInvoice.strTotalSum = objRow["totalsum_mny"].ToString();          //费用金额
                    p_objRecipeInvoice.strSbSum = objRow["sbsum_mny"].ToString();                //医保部份
                    p_objRecipeInvoice.strAcctSum = objRow["acctsum_mny"].ToString();            //个人账户部份

                    //查询患者和医保等信息
                    strSql = @" select b.lastname_vchr, b.sex_chr, c.paytypename_vchr
                               from t_opr_charge a, t_bse_patient b, t_bse_patientpaytype c
                              where a.patientid_chr = b.patientid_chr
                                and a.paytypeid_chr = c.paytypeid_chr
                                and a.chargeno_chr = ?
                                and a.hjalririaid_chr = ?
                                and b.hjalririaid_chr = ?
                                and c.hjalririaid_chr = ?";
                    // Each lookup re-creates the parameter array with its own count, because the
                    // previous array's length and values do not fit the next statement.
                    objHRPSvc.CreateDatabaseParameter(4, ref objHRPParams);
                    objHRPParams[0].Value = strChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    objHRPParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref objTable, objHRPParams);
                    // Only the first row is read. If the patient or pay type join finds nothing,
                    // the name, sex and pay type name stay unset while the other fields are still
                    // returned.
                    if (objTable.Rows.Count > 0)
                    {
                        objRow = objTable.Rows[0];
                        p_objRecipeInvoice.strPatName = objRow["lastname_vchr"].ToString();
                        p_objRecipeInvoice.strSex = objRow["sex_chr"].ToString();
                        p_objRecipeInvoice.strPayTypeName = objRow["paytypename_vchr"].ToString();
                    }

                    //查询患者支付方式
                    strSql = @"select b.paytype_int, b.paysum_mny, b.refusum_mny
                             from t_opr_charge a, t_opr_payment b
                            where a.chargeno_chr = b.chargeno_vchr
                              and a.chargeno_chr = ?
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(3, ref objHRPParams);
                    objHRPParams[0].Value = strChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    // This statement has no ORDER BY, so the database decides which payment row
                    // lands in slot 1 and which in slot 2.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref objTable, objHRPParams);
                    if (objTable.Rows.Count > 0)
                    {
                        string strPayType = string.Empty;
                        decimal decTmpSum = 0;
                        for (int j = 0; j < objTable.Rows.Count; j++)
                        {
                            objRow = objTable.Rows[j];
                            strPayType = objRow["paytype_int"].ToString();
                            // Codes 0 to 5 become the labels for cash, bank card, cheque, IC card,
                            // remittance and other. Any other code is kept as its digits.
                            if (strPayType == "0")
                            {
                                strPayType = "现金";
                            }
                            else if (strPayType == "1")
                            {
                                strPayType = "银行卡";
                            }
                            else if (strPayType == "2")
                            {
                                strPayType = "支票";
                            }
                            else if (strPayType == "3")
                            {
                                strPayType = "IC卡";
                            }
                            else if (strPayType == "4")
                            {
                                strPayType = "汇款单";
                            }
                            else if (strPayType == "5")
                            {
                                strPayType = "其他";
                            }
                            // Only the first two payment rows are stored, and the refund amounts
                            // of just those two are summed into strRefSum. An empty refund value
                            // adds nothing; refunds of 3.50 and 1.00 give 4.50.
                            if (j == 0)
                            {
                                p_objRecipeInvoice.strPayment1Name = strPayType;
                                p_objRecipeInvoice.strPayment1Sum = objRow["paysum_mny"].ToString();
                                if (objRow["refusum_mny"].ToString() != string.Empty)
                                {
                                    decTmpSum += decimal.Parse(objRow["refusum_mny"].ToString());
                                }
                            }
                            else if (j == 1)
                            {
                                p_objRecipeInvoice.strPayment2Name = strPayType;
                                p_objRecipeInvoice.strPayment2Sum = objRow["paysum_mny"].ToString();
                                if (objRow["refusum_mny"].ToString() != string.Empty)
                                {
                                    decTmpSum += decimal.Parse(objRow["refusum_mny"].ToString());
                                }
                            }
                            else    //现只显示2种支付方式。
                            {
                                break;
                            }
                        }
                        // strRefSum is set only when payment rows exist. With none, it keeps
                        // whatever the fresh value object holds.
                        p_objRecipeInvoice.strRefSum = decTmpSum.ToString();
                    }

                    //查询处方的录入科室和医生。
                    strSql = @"select b.deptname_vchr, c.lastname_vchr
                              from t_opr_outpatientrecipe a, t_bse_deptdesc b, t_bse_employee c
                             where a.diagdept_chr = b.deptid_chr
                               and a.diagdr_chr = c.empid_chr
                               and a.outpatrecipeid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(4, ref objHRPParams);
                    // This query relies on strRecipeID already being set from the chosen charge
                    // row, so it must run after that assignment.
                    objHRPParams[0].Value = p_objRecipeInvoice.strRecipeID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    objHRPParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref objTable, objHRPParams);
                    if (objTable.Rows.Count > 0)
                    {
                        objRow = objTable.Rows[0];
                        p_objRecipeInvoice.strDeptName = objRow["deptname_vchr"].ToString();
                        p_objRecipeInvoice.strDoctName = objRow["lastname_vchr"].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. The method then returns the last lngRes with
                // the value object only partly filled.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Dispose runs on every path, including after a logged exception.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        #endregion

        #region 查询可工作的设备
        /// <summary>
        /// 查询当前时间值班的库房
        /// 如果库房当天没有值班记录，则取当前库房
        /// 如果当前时间在值班时间内，则取当前库房，否则取值班记录对应的库房
        /// </summary>
        /// <param name="p_objPrincipal">权限对象</param>
        /// <param name="strOldStorageID">当前库房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="strNewStorageID">值班库房ID</param>
        /// <returns></returns>
        [AutoComplete]
        public  long m_lngGetWorkStorage(System.Security.Principal.IPrincipal p_objPrincipal, string strOldStorageID,string p_strHjalririaID, out string strNewStorageID)
        {
            long lngRes = 0;
            // strNewStorageID stays empty when the privilege check fails.
            strNewStorageID = "";

            //权限检查
            lngRes = m_lngCheckCallPrivilege(
                p_objPrincipal, 
                "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc",
                "m_lngAddNew");
            // A negative privilege result ends the call with -1 before the table service is
            // created.
            if(lngRes < 0)
            {
                return -1;
            }
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            if (lngRes < 0) return lngRes;

            // The database clock supplies both the weekday and the instant that is compared
            // against the duty periods.
            DateTime t = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();

            int weekday = 0;
            // The enum names map to 1 for Monday through 7 for Sunday, which is the numbering
            // weekday_int is queried with. Sunday becomes 7 here rather than the enum's 0.
            switch (t.DayOfWeek.ToString() )
            {
                case "Monday":
                    weekday = 1;
                    break;
                case "Tuesday":
                    weekday = 2;
                    break;

                case "Wednesday":
                    weekday = 3;
                    break;

                case "Thursday":
                    weekday = 4;
                    break;

                case "Friday":
                    weekday = 5;
                    break;

                case "Saturday":
                    weekday = 6;
                    break;

                case "Sunday":
                    weekday = 7;
                    break;


            }
            // Duty rows are matched by the current storage, today's weekday number and the
            // hjalriria id, and the three ? marks take their values in that order.
            String sql = "select a.seq_int, a.typeid_int, a.deptid_vchr, a.weekday_int, a.worktime_vchr,\r\n" +
                "       a.objectdeptid_vchr, a.remark_vchr\r\n" +
                "  from t_bse_deptduty a\r\n" +
                " where a.deptid_vchr = ? and a.weekday_int = ?\r\n" +
                " and a.hjalririaid_chr = ?";
            DataTable dt = new DataTable();

            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objHRPParams);
                objHRPParams[0].Value = strOldStorageID;
                objHRPParams[1].Value = weekday; ;
                objHRPParams[2].Value =  p_strHjalririaID;


               
                
                // An exception here is swallowed and leaves dt empty. The code then takes the same
                // path as a day without a duty record.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref dt, objHRPParams);
                
            }
            catch (Exception)
            {

            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // There are three outcomes. No duty row keeps the current storage and returns 1, and
            // so does a row whose work time contains the current instant. Otherwise the row's
            // objectdeptid_vchr becomes the new storage and the query result is returned. Only the
            // first duty row is examined.
            if (dt.Rows.Count > 0)
            {
                // A null or empty work time means no period can match, so the call falls through
                // to the duty row's target storage.
                if ((dt.Rows[0]["WORKTIME_VCHR"] != System.DBNull.Value) &&(dt.Rows[0]["WORKTIME_VCHR"].ToString()!=""))
                {
                    string[] seps1 = { "|" };
                    // worktime_vchr holds periods separated by '|', each a start and an end
                    // separated by '-'. A value of '08:00-12:00|14:00-17:30' gives two periods.
                    // Pieces that do not split into exactly two parts are skipped.
                    string[] wts = dt.Rows[0]["WORKTIME_VCHR"].ToString().Split(seps1, StringSplitOptions.None);
                    for (int i = 0; i < wts.Length; ++i)
                    {
                        string[] seps = { "-" };
                        string[] w = wts[i].Split(seps, StringSplitOptions.None);
                        if (w.Length == 2)
                        {
                            DateTime StartTime = t.Date;
                            
                            // Each bound is today's date plus the stored time text, parsed with
                            // DateTime.Parse. Both ends are inclusive, so at exactly 12:00 the
                            // first example period still matches.
                            String START = StartTime.ToString("yyyy-MM-dd") + " " + w[0];
                            String ENDtime = t.Date.ToString("yyyy-MM-dd") + " " + w[1];
                            if ((t >= DateTime.Parse(START))&& (t <= DateTime.Parse(ENDtime)))
                            {
                                strNewStorageID = strOldStorageID;
                                return 1;
                            }
                        }

                    }
                }                
            }
            else
            {
                strNewStorageID = strOldStorageID;
                return 1;
            }

            // This is reached only when a duty row exists but none of its periods contains the
            // current time. Column lookup on a DataTable ignores case, so the upper-case names
            // find the selected columns.
            strNewStorageID =dt.Rows[0]["OBJECTDEPTID_VCHR"].ToString();
                      
            return lngRes;
        }

        /// <summary>
        /// 根据库房ID动态分配发药窗口
        /// </summary>
        /// <param name="p_objPrincipal">权限对象</param>
        /// <param name="storageID">库房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objWindowsVo">窗口对象</param>
        /// <param name="CheckScope">是否包括所有窗口属性</param>
        /// <param name="m_blnWindowType">窗口标志排序方式</param>
        /// <param name="m_blnWindowRelation">是否按窗口关系查询</param>
        /// <param name="p_intSeting">1 - 统计状态1,2,3的处方；其他 - 只统计状态1的处方</param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 lngGetWindowIDByStorage(System.Security.Principal.IPrincipal p_objPrincipal, string storageID,string p_strHjalririaID,out clsMedStoreWindowsVo m_objWindowsVo,bool CheckScope,bool m_blnWindowType,bool m_blnWindowRelation,int p_intSeting)
        {
            // The out window object starts null. It stays null when the privilege check fails,
            // when the query finds no window, or when no candidate yields a window.
            m_objWindowsVo = null;

            Int64 lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsWindowsCortrol", "lngGetWindowIDByStorage");
            if (lngRes < 0)
            {
                return -1;
            }

			//t_bse_medstorewin.windowtype_int 1 发药窗口

			string recipeStatus = "";
            // The two statement variants differ only in the false branch's extra condition
            // winproperty_int = 0. The true branch takes every working dispensing window of the
            // storage.
            if (CheckScope)
            {
                // numcount counts, per window, today's send records for this storage that pass the
                // status filter; the outer join gives a window without records a count of 0.
                // lastdate is the latest treatdate_dat among today's records for the window, with
                // no status filter. Only windows of type 1 with work status 1 are candidates.
                recipeStatus = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from  (select * from t_bse_medstorewin where hjalririaid_chr = ?) a,
                                   (select b.sid_int, b.windowid_chr
                                       from (select * from t_opr_recipesend where hjalririaid_chr = ?) b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = ?) b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
            }
            else
            {
                recipeStatus = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from  (select * from t_bse_medstorewin where hjalririaid_chr = ?) a,
                                   (select b.sid_int, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = ?) b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = ?) b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.winproperty_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
            }
            
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
				// The {0} slot is filled before execution with the filter on pstatus_int: 1, 2 and
				// 3 when p_intSeting is 1, otherwise only 1. The text contains no other braces, so
				// String.Format changes only that slot.
				if( p_intSeting == 1 )
				{
					recipeStatus = String.Format( recipeStatus , " and b.pstatus_int in (1,2,3) " );
				}
				else
				{
					recipeStatus = String.Format( recipeStatus , " and b.pstatus_int = 1 " );
				}
                
                DateTime dtCurrentDate = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                // createdate_chr is compared with the database date formatted as a 'yyyy-MM-dd'
                // string, so only records created today count toward load and lastdate.
                string date = dtCurrentDate.ToString("yyyy-MM-dd");

                DataTable dt = new DataTable();
                IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(8, ref objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = date;
                objHRPParams[3].Value = storageID;
                objHRPParams[4].Value = p_strHjalririaID;
                objHRPParams[5].Value = date;
                objHRPParams[6].Value = storageID;
                // The eight positional parameters must follow the order of the ? marks in the
                // text: hjalriria for a, hjalriria and date and storage for c, hjalriria and date and
                // storage for d, then storage for a.medstoreid_chr. Both query variants share this
                // order.
                objHRPParams[7].Value = storageID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(recipeStatus, ref dt, objHRPParams);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    DataView dv = dt.DefaultView;
                    // The ranking puts windowflag_int first, descending when m_blnWindowType is
                    // set and ascending otherwise. After that come fewer counted records, then the
                    // earlier last dispensing time.
                    if (m_blnWindowType)
                    {
                        dv.Sort = " windowflag_int desc,numcount, lastdate";
                    }
                    else
                    {
                        dv.Sort = "windowflag_int ,numcount,lastdate";
                    }
                    // ToTable materialises the sorted view so that Rows[i] follows the ranking.
                    // The original table would still be in query order.
                    dt = dv.ToTable();
                    int iCount = dt.Rows.Count;
                    DataRow dr = null;
                    for (int i = 0; i < iCount; i++)
                    {
                        dr = dt.Rows[i];
                        m_objWindowsVo = new clsMedStoreWindowsVo();
                        m_objWindowsVo.m_strWindowID = dr["WINDOWID_CHR"].ToString();
                        m_objWindowsVo.m_strWindowName = dr["windowname_vchr"].ToString();
                        // The order number is the counted records plus one, so a window with 3
                        // records today gets 4.
                        m_objWindowsVo.m_intWindowOrderNo = int.Parse(dr["numcount"].ToString()) + 1;
                        // Each candidate goes by ref to one of two window info helpers, chosen by
                        // m_blnWindowRelation; only the second helper receives the sort flag. The
                        // loop keeps the first candidate for which the helper leaves the object
                        // non-null, and otherwise moves to the next row.
                        if (m_blnWindowRelation)
                        {
                            this.lngGetSendWindowInfoByWindowid(p_objPrincipal, storageID,m_objWindowsVo.m_strWindowID,p_strHjalririaID, ref m_objWindowsVo);
                        }
                        else
                        {
                            this.lngGetSendWindowInfo(p_objPrincipal, storageID,p_strHjalririaID, ref m_objWindowsVo, m_blnWindowType);
                        }
                        if (m_objWindowsVo != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    m_objWindowsVo = null;
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and the query result is still returned. If the failure
                // came from a helper, m_objWindowsVo may hold a partly filled candidate.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            

            // The return value is the query result and does not tell whether a window was chosen.
            // Callers must check m_objWindowsVo for null.
            return lngRes;
        }
        #endregion

		#endregion
    }
}
