/*
 * Reads marketing-tool data for one hjalriria: card and deposit types, a user's cards and
 * deposits, coupon relations, discount ways, point tasks, deposit and point settings, account
 * totals, record approval state and payment types. Each method follows the same steps: it builds
 * SQL with positional ? placeholders, creates a clsHRPTableService, binds values in placeholder
 * order, runs the query, then either returns the DataTable or maps the first row (or all rows)
 * into a value object. The class has no fields, so calls share no state and can come in any order.
 * Exceptions are caught and logged inside each method, and the service is disposed in finally.
 */
using System;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using Mkt.Tool.ValueObject;
using System.Collections.Generic;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// ObjectPooling lets COM+ hand the same instance to later callers, which carries nothing over
    /// because the class holds no instance fields. TransactionOption.Supported joins the caller's
    /// transaction when there is one and otherwise runs without one. Each method is AutoComplete,
    /// but its own catch swallows exceptions, so a failed query still returns normally.
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    public class clsMktToolQuerySvc : clsMiddleTierBase
    {

        /// <summary>
        /// 得到所有充值卡类型
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargedCardType(string p_strHjalririaID, out DataTable p_dtResult)
        {
            // lngRes changes only when the query call returns. If anything throws before that, the
            // method returns 0 and the caller has only the log to tell why.
            long lngRes = 0;
            string strSql = string.Empty;
            // The out value is cleared first because C# requires it to be assigned on every path
            // out, including the one through catch.
            p_dtResult = null;

            // The join keeps only money rows whose type in t_web_type has type_int = 2 and is not
            // deleted, with both tables in the same hjalriria. The validity-date conditions are
            // inside SQL comments, so exactly one placeholder is bound and types come back
            // whatever their validity window.
            strSql += @"
select a.id_vchr,
       a.title_vchr,
       a.denomination_dec,
       a.price_dec,
       a.descpt_vchr,
       a.type_vchr,
       a.reimbursable_int,
        a.returningcash_dec,a.validitystarttime_dtm,a.validityendtime_dtm
  from t_web_money a, t_web_type b
 where a.type_vchr = b.id_vchr
   and b.type_int = 2 --充值卡类型
   and b.isdeleted_int = 0
   and a.hjalririaid_vchr = b.hjalririaid_vchr
   and a.hjalririaid_vchr =?
   --and a.validitystarttime_dtm<=to_date (?, 'yyyy-mm-dd')
   --and a.validityendtime_dtm>=to_date (?, 'yyyy-mm-dd')
 ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;

            try
            {
                // The count passed here must equal the number of ? marks in strSql, here one.
                // Index 0 is then filled below.
                objHRPServ.CreateDatabaseParameter(1, ref objParams);


                objParams[0].Value = p_strHjalririaID;

                // p_dtResult goes in by ref as null, and the service puts the result table into
                // it. The service's long result is passed back to the caller unchanged.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // The exception is not rethrown. The caller gets lngRes as it stood and whatever
                // the out value held at that point.
                objLogger.LogError(objEx);
            }
            finally
            {
                // objHRPServ is created before try, so it is always set here. The check only keeps
                // Dispose from running twice if this block is ever reused.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 取得可退充值卡列表
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strUserID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCanRetChargedCard(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            p_dtResult = null;

            // Lists one user's kind-1 cards (b.kindint = 1) whose user row is active (status_int =
            // 1 and moneystatus_int = 1) and has a non-zero denomination_dec. Unlike
            // m_lngGetDeposit, it tests denomination_dec rather than remainder_dec and does not
            // check the type row's status_int.
            strSql += @"
select a.id_vchr,
       a.moneyid_vchr,
       a.userid_vchr,
       a.recharge_dat,
       a.paytype_vchr,
       a.denomination_dec,
       a.remainder_dec,
       a.price_dec,a.no_vchr,
       a.status_int,a.isapproved_int,a.approvedEmpID_vchr,
       b.title_vchr,
       b.reimbursable_int,
b.validitystarttime_dtm,
        b.validityendtime_dtm
  from t_web_usermoney a, t_web_money b
 where a.moneyid_vchr = b.id_vchr
   and a.hjalririaid_vchr  = b.hjalririaid_vchr and b.kindint=1
   and a.hjalririaid_vchr =? and a.status_int=1 and a.moneystatus_int=1 and a.denomination_dec!=0
   and a.userid_vchr = ?
 ";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                // Two parameters, bound as hjalriria then user, the same order as the two ? marks
                // in the statement.
                objHRPServ.CreateDatabaseParameter(2, ref objParams);


                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strUserID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取签字密码
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strUserID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPsword(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            // Returns paypwd_vchr exactly as stored, one row per matching t_web_patientpay row.
            // The method compares nothing itself, and an empty table means the user has no pay row
            // in this hjalriria.
            string strSql = "select paypwd_vchr from t_web_patientpay where userid_vchr=?\r\n" +
                " and hjalririaid_vchr=?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                // Placeholders are bound by position. This statement names the user before the
                // hjalriria, so the array is filled in that order, the reverse of the other
                // methods. Swapping the two assignments would match no rows rather than fail.
                objParams[0].Value = p_strUserID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Dispose is called without the null check used elsewhere. That is enough here
                // because the constructor runs before try, so this block is reached only with a
                // live object.
                objHRPServ.Dispose();
                objHRPServ = null;
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取预存卡
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeposit(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            p_dtResult = null;

            // Lists one user's kind-2 money rows whose type is reimbursable (REIMBURSABLE_INT = 1)
            // and active (b.status_int = 1), and whose user row is active with a non-zero
            // remainder_dec. For example, a row with denomination_dec 100 and remainder_dec 0 is
            // left out, while one with remainder_dec 30 is kept. outpatrecipeid_chr is returned
            // with each row.
            strSql += @"
select a.id_vchr,
       a.moneyid_vchr,
       a.userid_vchr,
       a.recharge_dat,
       a.paytype_vchr,
       a.denomination_dec,
       a.remainder_dec,
       a.price_dec,
       a.status_int,a.isapproved_int,a.approvedEmpID_vchr,
       a.no_vchr,
        a.outpatrecipeid_chr,
       b.descpt_vchr,
       b.title_vchr
  from t_web_usermoney a, t_web_money b
 where a.moneyid_vchr = b.id_vchr
   and a.hjalririaid_vchr = b.hjalririaid_vchr  and b.kindint=2 and b.REIMBURSABLE_INT=1
   and a.hjalririaid_vchr =? and a.remainder_dec!=0  and a.status_int=1 and a.moneystatus_int=1
   and a.userid_vchr=?
   and b.status_int = 1 ";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;

            try
            {
                objHRPServ.CreateDatabaseParameter(2, ref objParams);


                // Hjalriria binds to the first ? and user to the second, matching their order in
                // the WHERE clause.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strUserID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取打折方式
        /// </summary>
        /// <param name="m_lstResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDiscountWay(
            string p_strHjalririaID,
            out List<clsDiscountWayVO> m_lstResult)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            // The list is created only after a non-empty result arrives, so an error before that
            // point also leaves it null.
            m_lstResult = null;

            strSql += @"

select id_int,
       name_vchr,
       uplimit_dec,
       downlimit_dec,
       descpt_vchr,
       isopend,
       OPDUSED
  from t_web_discountway t
 where t.hjalririaid_vchr = ? and t.isopend=1
 ";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {

                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;

                DataTable objResult = null;
                // The raw table stays local. Only the mapped list leaves the method, so a caller
                // cannot see columns that are not copied onto the VO.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objResult, objParams);

                // The list stays null, not empty, when the hjalriria has no open discount way
                // (isopend = 1). Callers must test for null before iterating.
                if (objResult != null && objResult.Rows.Count > 0)
                {
                    m_lstResult = new List<clsDiscountWayVO>();
                    clsDiscountWayVO objDis = null;
                    foreach (DataRow dr in objResult.Rows)
                    {
                        objDis = new clsDiscountWayVO();
                        // id_int is parsed with no empty check. A NULL id makes int.Parse throw,
                        // which is logged, and the caller receives the list holding only the rows
                        // mapped before the failing one.
                        objDis.m_intID = int.Parse(dr["id_int"].ToString());
                        objDis.m_strName_vchr = dr["name_vchr"].ToString();
                        // An empty string is how a database NULL shows up here, because
                        // DBNull.ToString() returns an empty string. A NULL limit leaves
                        // m_decUplimit at its default instead of throwing.
                        if (!string.IsNullOrEmpty(dr["uplimit_dec"].ToString()))
                        {
                            objDis.m_decUplimit = decimal.Parse(dr["uplimit_dec"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr["downlimit_dec"].ToString()))
                        {
                            objDis.m_decDownlimit = decimal.Parse(dr["downlimit_dec"].ToString());
                        }
                        // isopend and OPDUSED are copied as text, not parsed, so their values
                        // reach the VO unchanged.
                        objDis.m_strIsOpend = dr["isopend"].ToString();
                        objDis.m_strOpdUsed = dr["OPDUSED"].ToString();
                        m_lstResult.Add(objDis);

                    }

                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取任务（戴发指定活动）
        /// </summary>
        /// <param name="p_ObjTask"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTasks(string p_strHjalririaID, out clsPointTaskVO p_ObjTask)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            p_ObjTask = null;

            // Only special-activity tasks (specactivity_int = 1) that are not deleted are
            // selected. Of the many columns read, only the ID, both validity times,
            // cashexchangenum_int and pointmultiples_int reach the VO. The rest are dropped.
            strSql = @"
select id_vchr,
       taskname_vchr,
       pointcount_dec,
       url_vchr,
       tasktype_int,
       countlimit,
       validityStarttime_dtm,
       validityEndtime_dtm,
       pointmultiples_int,
       cashexchangenum_int,
       exchangePoint_dec,
       exchangeMoney_dec,
       specActivity_int,
       UpperLimist
  from t_web_pointtasks t
 where t.hjalririaid_vchr =? and t.specactivity_int=1
   and t.isdeleted=0
 ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                objHRPServ.CreateDatabaseParameter(1, ref objParams);


                objParams[0].Value = p_strHjalririaID;

                DataTable objResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objResult, objParams);

                if (objResult != null && objResult.Rows.Count > 0)
                {
                    // When the hjalriria has several active special-activity tasks, sorting by
                    // id_vchr descending and taking the first row keeps exactly one. The rest are
                    // ignored. If the column is text, the order is by character, so "9" sorts
                    // ahead of "10".
                    DataView dv = new DataView(objResult);
                    dv.Sort = "  id_vchr desc ";
                    // ToTable copies the rows in the view's sort order into a new table. Rows[0]
                    // of that copy is the top of the sort, not the first row the database
                    // returned. For example, with IDs "3", "12" and "7" the text order descending
                    // is "7", "3", "12", and "7" is taken.
                    objResult = dv.ToTable();

                    DataRow drRow = objResult.Rows[0];
                    p_ObjTask = new clsPointTaskVO();
                    p_ObjTask.m_strID = drRow["id_vchr"].ToString();
                    // Each optional column is tested for empty text first, so a NULL leaves the VO
                    // field at its default. The date is turned into text and parsed back, so it
                    // goes through the current culture's date format both ways.
                    if (!string.IsNullOrEmpty(drRow["validityStarttime_dtm"].ToString()))
                    {
                        p_ObjTask.m_dtValidityStart = DateTime.Parse(drRow["validityStarttime_dtm"].ToString());
                    }
                    if (!string.IsNullOrEmpty(drRow["validityEndtime_dtm"].ToString()))
                    {
                        p_ObjTask.m_dtValidityEndtime = DateTime.Parse(drRow["validityEndtime_dtm"].ToString());
                    }
                    if (!string.IsNullOrEmpty(drRow["cashexchangenum_int"].ToString()))
                    {
                        // cashexchangenum_int goes to a decimal field and pointmultiples_int to an
                        // int field. If int.Parse fails, the exception is logged and p_ObjTask is
                        // returned holding only the fields set before it.
                        p_ObjTask.m_decCashexchangeNum = decimal.Parse(drRow["cashexchangenum_int"].ToString());
                    }
                    if (!string.IsNullOrEmpty(drRow["pointmultiples_int"].ToString()))
                    {
                        p_ObjTask.m_intPointmultiples = int.Parse(drRow["pointmultiples_int"].ToString());
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }

            return lngRes;

        }

        /// <summary>
        /// 获取可退优惠券关系
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCouponRel(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            // Returns coupon relations with status_int 1 or 3, joined to their coupon in the same
            // hjalriria. No isdeleted filter is active, so relations to deleted coupons come back
            // too. The trailing "\r\n " is what the user clause is appended after.
            string strSql = @"
select a.relid_int,
       a.userid_vchr,
       a.couponid_vchr,a.redeemcode_vchr,
       b.title_vchr,
       b.upperlimit_dec,b.denomination_dec,b.validitystarttime_dtm,b.validityendtime_dtm,b.stock_int,b.coupontype_vchr,b.istotal_int      
  from t_web_couponrel a, t_web_coupon b
 where a.couponid_vchr = b.id_vchr
   and a.status_int  in (1,3)
   and a.hjalririaid_vchr = b.hjalririaid_vchr and a.hjalririaid_vchr=? 
   --and b.isdeleted = 0  --作废之后还可以用，只是不可以再领
" + "\r\n ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                // "%" means all users: the user clause is left out and the coupon relations of
                // every user in the hjalriria are returned. The value is compared literally, so any
                // other value, even one holding "%", is bound as an exact user ID.
                if (p_strUserID != "%")
                {
                    objHRPServ.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strUserID;
                    // The user clause is appended after the hjalriria placeholder, so the parameter
                    // order (hjalriria, then user) matches the order of the ? marks. It only takes
                    // effect because the base text ends with a line break: the last line of the
                    // base text is a -- comment, and without that break this condition would be
                    // commented out.
                    strSql += "and a.userid_vchr=?";
                }
                else
                {
                    // In the all-users case the SQL keeps a single ? mark, so exactly one
                    // parameter is created to match it.
                    objHRPServ.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                }


                // The same call serves both branches. Only the SQL text and the parameter count
                // differ between them.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists pstauts_int for one patient's outpatient recipes in one hjalriria whose status is
        /// -1, -2 or 2, and returns the raw table so the caller decides from the rows. p_strUserID
        /// is bound against patientid_chr, and the status values are written as quoted strings in
        /// the SQL.
        /// </summary>
        [AutoComplete]
        public long m_lngGetFirstComput(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;

            string strSql = @"
select t.pstauts_int from T_OPR_OUTPATIENTRECIPE t Where
t.hjalririaid_chr=?
And t.pstauts_int In ('-1','-2','2')
And  t.patientid_chr=?
 ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                // Bound as hjalriria then patient, matching the order of the two ? marks.
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strUserID;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Returns every active money row of one user, of any kind, with kindint and MULTIPLE_INT
        /// on each row so the caller can tell kinds apart. Unlike m_lngGetCanRetChargedCard and
        /// m_lngGetDeposit, it applies no kindint, reimbursable or type-status filter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCardAndDeposit(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;

            // The filter is on denomination_dec, not remainder_dec. A row with denomination_dec 50
            // and remainder_dec 0 is therefore returned here, although m_lngGetDeposit would leave
            // it out.
            string strSql = @"
select a.id_vchr,
       a.moneyid_vchr,
       a.denomination_dec,
       a.remainder_dec,
       a.no_vchr,
        a.outpatrecipeid_chr,
       b.title_vchr,
       b.reimbursable_int,
       b.kindint,
       b.MULTIPLE_INT,
        b.validitystarttime_dtm,
        b.validityendtime_dtm
  from t_web_usermoney a, t_web_money b
 where a.moneyid_vchr = b.id_vchr
   and a.hjalririaid_vchr = b.hjalririaid_vchr 
   and a.hjalririaid_vchr =?
   and a.status_int = 1 and a.moneystatus_int=1
   and a.denomination_dec != 0 --可用余额不为0
   and a.userid_vchr = ?
 ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strUserID;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取押金配置
        /// </summary>
        /// <param name="p_ObjResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDepositDet(string p_strHjalririaID, out clsBaseSetVO p_ObjResult)
        {
            long lngRes = 0;
            p_ObjResult = null;
            string strSql = @"
select isRetDeposit_VCHR,
       retDepositlimit_dec,
       retchargelimit_dec,
       depRoleID_vchr,
       RecCardRoleID_vchr,b.name_vchr as deproleName,c.name_vchr as reccardroleName
  from t_web_bseset a
  left join t_sys_role b on a.hjalririaid_vchr=b.hjalririaid_chr and a.deproleid_vchr=b.roleid_chr
  left join t_sys_role c on a.hjalririaid_vchr=c.hjalririaid_chr and a.reccardroleid_vchr=c.roleid_chr
  where a.hjalririaid_vchr=? ";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                // One placeholder, the hjalriria, is used for the settings row and both role joins
                // through their join conditions.
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                DataTable dtResult = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                // The left joins keep the settings row even when a role ID matches no role; that
                // role's name then comes back empty. Only the first row is read, and the out value
                // stays null when the hjalriria has no settings row.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_ObjResult = new clsBaseSetVO();
                    // The hjalriria ID on the VO is set from the argument at 616, not from the row.
                    DataRow drRow = dtResult.Rows[0];
                    // isRetDeposit_VCHR is kept as text. The two limits are optional and stay at
                    // their defaults when NULL.
                    p_ObjResult.m_strIsDeposit = drRow["isRetDeposit_VCHR"].ToString();
                    if (!string.IsNullOrEmpty(drRow["retDepositlimit_dec"].ToString()))
                    {
                        p_ObjResult.m_decDepositLimit = decimal.Parse(drRow["retDepositlimit_dec"].ToString());
                    }
                    if (!string.IsNullOrEmpty(drRow["retchargelimit_dec"].ToString()))
                    {
                        p_ObjResult.m_decRecLimit = decimal.Parse(drRow["retchargelimit_dec"].ToString());
                    }
                    // Role IDs come from the settings row and role names from the joined roles.
                    // Both are copied as text, so a missing role gives an empty name rather than
                    // an error.
                    p_ObjResult.m_strDepRoleID = drRow["depRoleID_vchr"].ToString();
                    p_ObjResult.m_strRecCardRoleID = drRow["RecCardRoleID_vchr"].ToString();
                    p_ObjResult.m_strHjalririaID = p_strHjalririaID;
                    p_ObjResult.m_strDepRoleName = drRow["deproleName"].ToString();
                    p_ObjResult.m_strRecCardRoleName = drRow["reccardroleName"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取账户积分
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strUserID"></param>
        /// <param name="p_ObjResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCanUsePoints(string p_strHjalririaID, string p_strUserID, out clsUserAccountVO p_ObjResult)
        {
            long lngRes = 0;
            p_ObjResult = null;
            // Reads the user's account total and point total for one hjalriria. Bound as hjalriria
            // then user.
            string strSql =
            "select a.totalaccount_dec,a.totalpoints from t_web_userAccount a where a.hjalririaid_vchr=? and a.userid_vchr=? ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strUserID;

                DataTable dtResult = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                // p_ObjResult stays null when the user has no account row in this hjalriria. Only
                // the first row is read.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataRow drRow = dtResult.Rows[0];
                    p_ObjResult = new clsUserAccountVO();
                    // Neither column is checked for NULL before decimal.Parse, unlike the other
                    // mappers here. p_ObjResult is already assigned, so if totalaccount_dec is
                    // NULL the parse throws and is logged, and the caller gets a non-null VO with
                    // both totals left at their defaults.
                    p_ObjResult.m_decTotalAccount = decimal.Parse(drRow["totalaccount_dec"].ToString());
                    p_ObjResult.m_decTotalPoints = decimal.Parse(drRow["totalpoints"].ToString());
                    // User and hjalriria come from the arguments, not from the row.
                    p_ObjResult.m_strUserID = p_strUserID;
                    p_ObjResult.m_strHjalririaID = p_strHjalririaID;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;

        }

        /// <summary>
        /// 取积分任务基表
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBaseTask(string p_strHjalririaID, out clsWebBaseTaskVO p_objResult)
        {
            long lngRes = 0;
            p_objResult = null;
            // Reads the point-task settings of one hjalriria, one value for each kind of
            // point-earning action plus limits.
            string strSql = @"
  select registered_dec,
       weixinreg_dec,
       weixinregcount,
       viewofficeweb_dec,
       viewofficewebcount,
       onlineqa_dec,
       onlinecount,
       recommender_dec,
       recommendreg_dec,
       chargepoint_dec,
       canusepoint_dec,
       deduction_dec,
       ValidityCount,
       useUpLimit,PointsByCharge_dec from t_web_baseTask where hjalririaid_vchr = ?
 ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;

                DataTable dtResult = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                // Only the first settings row of the hjalriria is read, and the out value stays
                // null when there is none. Every column is optional: a NULL leaves the matching VO
                // field at its default.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataRow drRow = dtResult.Rows[0];
                    p_objResult = new clsWebBaseTaskVO();
                    if (!string.IsNullOrEmpty(drRow["registered_dec"].ToString()))
                    { p_objResult.m_decRegistered = decimal.Parse(drRow["registered_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["weixinreg_dec"].ToString()))
                    { p_objResult.m_decWeixinreg = decimal.Parse(drRow["weixinreg_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["weixinregcount"].ToString()))
                    { p_objResult.m_intWeixinregCount = int.Parse(drRow["weixinregcount"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["viewofficeweb_dec"].ToString()))
                    { p_objResult.m_decViewofficeWeb = decimal.Parse(drRow["viewofficeweb_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["viewofficewebcount"].ToString()))
                    { p_objResult.m_intViewofficeWebCount = int.Parse(drRow["viewofficewebcount"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["onlineqa_dec"].ToString()))
                    { p_objResult.m_decOnlineqa = decimal.Parse(drRow["onlineqa_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["onlinecount"].ToString()))
                    { p_objResult.m_intOnlinecount = int.Parse(drRow["onlinecount"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["recommender_dec"].ToString()))
                    { p_objResult.m_decRecommender = decimal.Parse(drRow["recommender_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["recommendreg_dec"].ToString()))
                    { p_objResult.m_decRecommendreg = decimal.Parse(drRow["recommendreg_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["chargepoint_dec"].ToString()))
                    { p_objResult.m_decChargepoint = decimal.Parse(drRow["chargepoint_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["canusepoint_dec"].ToString()))
                    { p_objResult.m_decCanusepoint = decimal.Parse(drRow["canusepoint_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["deduction_dec"].ToString()))
                    { p_objResult.m_decDeduction = decimal.Parse(drRow["deduction_dec"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["ValidityCount"].ToString()))
                    { p_objResult.m_intValidityCount = int.Parse(drRow["ValidityCount"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["useUpLimit"].ToString()))
                    { p_objResult.m_decUseUpLimit = decimal.Parse(drRow["useUpLimit"].ToString()); }
                    if (!string.IsNullOrEmpty(drRow["PointsByCharge_dec"].ToString()))
                    { p_objResult.m_decGetPointsByCharge = decimal.Parse(drRow["PointsByCharge_dec"].ToString()); }
                    // The hjalriria ID is taken from the argument.
                    p_objResult.m_strHjalririaid = p_strHjalririaID;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the approval state of one user money record: who approved it, and when it was
        /// applied for and approved. Callers can use it to check a record before acting on it.
        /// </summary>
        [AutoComplete]
        public long m_lngGeUserMoneyStatus(string p_strHjalririaID, string p_strUid, string p_strID, out clsUserMoneyVO p_ObjResult)
        {
            long lngRes = 0;
            p_ObjResult = null;
            string strSql = @"  
  select a.id_vchr,a.moneyid_vchr,a.isapproved_int,a.approvedempid_vchr,applydate_dat,approveddate_dat from t_web_usermoney a 
  where a.hjalririaid_vchr=? and a.userid_vchr=? and a.id_vchr=? ";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                // Three placeholders, bound in order as hjalriria, user, then record ID, matching
                // the WHERE clause.
                objHRPServ.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strUid;
                objParams[2].Value = p_strID;

                DataTable dtResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                // The lookup is keyed by hjalriria, user and record ID together, so a record ID
                // that belongs to another user yields null. User and hjalriria on the VO are copied
                // from the arguments, not read from the row.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataRow drRow = dtResult.Rows[0];
                    p_ObjResult = new clsUserMoneyVO();
                    p_ObjResult.m_strID_vchr = drRow["id_vchr"].ToString();
                    p_ObjResult.m_strMoneyid_vchr = drRow["moneyid_vchr"].ToString();
                    p_ObjResult.m_strUserid_vchr = p_strUid;
                    p_ObjResult.m_strHjalririaID = p_strHjalririaID;
                    // isapproved_int and both dates are optional. Each is parsed only when
                    // non-empty, so a record not yet approved keeps default values in those
                    // fields.
                    if (!string.IsNullOrEmpty(drRow["isapproved_int"].ToString()))
                    {
                        p_ObjResult.m_intIsApproved = int.Parse(drRow["isapproved_int"].ToString());
                    }
                    p_ObjResult.m_strApprovedEmpID = drRow["approvedempid_vchr"].ToString();
                    if (!string.IsNullOrEmpty(drRow["applydate_dat"].ToString()))
                    {
                        p_ObjResult.m_dtApplyDate = DateTime.Parse(drRow["applydate_dat"].ToString());
                    }
                    if (!string.IsNullOrEmpty(drRow["approveddate_dat"].ToString()))
                    {
                        p_ObjResult.m_dtApproved = DateTime.Parse(drRow["approveddate_dat"].ToString());
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetRefund(string p_strHjalririaID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            // Returns every approved (isapproved_int = 1) user money row of the hjalriria. It joins
            // the patient on userid_vchr = patientid_chr for the name, and the card type for
            // kindint, so both card kinds come back together.
            string strSql = @"select a.id_vchr,
       a.userid_vchr,
       a.moneyid_vchr,
       a.denomination_dec,
       a.remainder_dec,
       a.price_dec,
       a.no_vchr,
       a.applydate_dat,a.approvedempid_vchr,
       b.name_vchr,c.kindint
  from t_web_usermoney a, t_bse_patient b,t_web_money c
 where a.userid_vchr = b.patientid_chr and  a.moneyid_vchr=c.id_vchr
   and a.hjalririaid_vchr =?
   and b.hjalririaid_chr =? and c.hjalririaid_vchr=?
   and a.isapproved_int = 1 ";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;

            try
            {
                // The three placeholders are filtered in table order a, b, c. All take the same
                // value, so reordering them would not change the result.
                objHRPServ.CreateDatabaseParameter(3, ref objParams);


                // The same hjalriria ID is bound three times because each joined table is filtered
                // on its own hjalriria column, with one placeholder each.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }

            return lngRes;
        }


        [AutoComplete]
        public long m_lngGetPayType(out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            // No hjalriria column appears in the query, so every caller gets the same list of
            // active payment types.
            string strSql = @"select t.paytypeid_vchr,t.paytype_vchr from t_bse_paytype t
                                where t.status_int=1 ";
            // No parameter array is created because the statement has no ? marks. The
            // parameterless query call is used instead.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {

                // Payment types are not filtered by hjalriria. No parameters are bound, and only
                // rows with status_int = 1 are returned.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                strSql = null;
            }
            return lngRes;
        }
    }
}
