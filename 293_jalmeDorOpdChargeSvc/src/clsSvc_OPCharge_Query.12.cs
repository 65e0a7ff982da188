/*
 * Finds pharmacy windows for outpatient dispensing and answers a few related charge queries.
 * lngGetWindowIDByStorage_Special ranks the active receiving windows at a store by flag, today's
 * load and last activity. For each candidate it asks lngGetSendWindowInfoByWindowid (linked send
 * windows) or lngGetSendWindowInfo (any active send window) to attach a send window, and it stops
 * at the first candidate that gets one. Each query method opens its own clsHRPTableService, takes
 * "today" from the database clock, binds values in order to question-mark placeholders, and
 * disposes the service in finally. Exceptions are logged rather than rethrown, and the return
 * value is the data layer's result, or -1 when a privilege check fails.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using Mkt.Tool.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Opd.Pharmacy.Utility;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// Summary description for clsSvc_OPCharge_Query.
    /// </summary>
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 特殊收费根据药房中的特殊处方类型，获取药房 中收药处信息
        /// </summary>
        /// <param name="m_strMedStoreid"></param>
        /// <param name="m_objWindowsVo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long lngGetWindowIDByStorage_Special(IPrincipal p_objPrincipal, string storageID,string p_strHjalririaID, out clsMedStoreWindowsVo m_objWindowsVo, bool CheckScope, bool m_blnWindowType,
                                                    bool m_blnWindowRelation, int p_intSeting, int p_intRecipeType, bool p_blnSpecial)
        {
            // The out value is cleared before anything else, so the early -1 return and a query
            // that finds no rows both leave the caller with null.
            m_objWindowsVo = null;
            long lngRes = 0;

            //权限检查过程
            long lngCheckResult = 0;
            // The privilege is checked against the entry named lngGetWindowIDByStorage under the
            // windows-control class, not against this method's own name. A negative result returns
            // -1 before any SQL is built.
            lngCheckResult = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsWindowsCortrol", "lngGetWindowIDByStorage");
            if (lngCheckResult < 0)
            {
                return -1;
            }
            // The hjalriria id is concatenated into the text, not bound, so single quotes are
            // doubled to keep it inside its string literal.
            string strSafeHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
            // Three flags pick one of six query texts. CheckScope false adds winproperty_int = 0
            // to every variant. m_blnWindowType takes precedence over p_blnSpecial. Without either
            // flag, windows that have any recipe-type definition at the store are excluded.
            string strSql = "";
            if (CheckScope)
            {
                // Default variant: c lists today's dispatch rows at the store, narrowed later by
                // the {0} status filter. d gives each window's latest treatdate_dat today. The
                // not-exists clause drops any window that has a recipe-type definition for this
                // store. It has six placeholders.
                strSql = "select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,\r\n                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate\r\n                              from  (select * from t_bse_medstorewin where hjalririaid_chr = '" + strSafeHjalririaID + @"') a,
                                   (select b.sid_int, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and not exists (select 1
                                      from  (select * from t_bse_medstorewinrecipetypedef where hjalririaid_chr = '" + strSafeHjalririaID + @"') t
                                     where t.medstoreid_chr = ?
                                       and t.windowid_chr = a.windowid_chr)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                // Window-type variant: every active receiving window at the store is kept,
                // whatever its recipe-type definitions. It has five placeholders: date, store,
                // date, store, store.
                if (m_blnWindowType)
                {
                    strSql = "select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,\r\n                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate\r\n                              from  (select * from t_bse_medstorewin where hjalririaid_chr = '" + strSafeHjalririaID + @"') a,
                                   (select b.sid_int, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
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
                else if (p_blnSpecial)
                {
                    // Special variant: e is an inner join, so only windows defined for the
                    // requested recipe type remain. Windows without that definition disappear
                    // instead of showing a zero count. It has seven placeholders: date, store,
                    // date, store, store, recipe type, store.
                    strSql = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from  (select * from t_bse_medstorewin where hjalririaid_chr = '" + strSafeHjalririaID + @"') a,
                                   (select b.sid_int, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d,
                                   (select distinct t.medstoreid_chr, t.windowid_chr
                                      from  (select * from t_bse_medstorewinrecipetypedef where hjalririaid_chr = '" + strSafeHjalririaID + @"') t
                                     where t.medstoreid_chr = ?
                                       and t.recipetype_int = ? ) e
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.windowid_chr = e.windowid_chr
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";

                }
            }
            else
            {
                // Same default logic as the CheckScope branch, but only windows with
                // winproperty_int = 0 qualify. It has six placeholders, in the same order as
                // before.
                strSql = "select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,\r\n                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate\r\n                              from  (select * from t_bse_medstorewin where hjalririaid_chr = '" + strSafeHjalririaID + @"') a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and not exists (select 1
                                      from  (select * from t_bse_medstorewinrecipetypedef where hjalririaid_chr = '" + strSafeHjalririaID + @"') t
                                     where t.medstoreid_chr = ?
                                       and t.windowid_chr = a.windowid_chr)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.winproperty_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                // Window-type variant restricted to winproperty_int = 0. Like its CheckScope
                // counterpart, it needs five parameters.
                if (m_blnWindowType)
                {
                    strSql = "select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,\r\n                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate\r\n                              from  (select * from t_bse_medstorewin where hjalririaid_chr = '" + strSafeHjalririaID + @"') a,
                                   (select b.sid_int, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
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
                else if (p_blnSpecial)
                {
                    // Special variant restricted to winproperty_int = 0. It needs the same seven
                    // parameters, with the recipe type bound sixth.
                    strSql = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from  (select * from t_bse_medstorewin where hjalririaid_chr = '" + strSafeHjalririaID + @"') a,
                                   (select b.sid_int, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from  (select * from t_opr_recipesend where hjalririaid_chr = '" + strSafeHjalririaID + @"') b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d,
                                   (select distinct t.medstoreid_chr, t.windowid_chr
                                      from  (select * from t_bse_medstorewinrecipetypedef where hjalririaid_chr = '" + strSafeHjalririaID + @"') t
                                     where t.medstoreid_chr = ?
                                       and t.recipetype_int = ? ) e
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.windowid_chr = e.windowid_chr
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.winproperty_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";

                }
            }

            // The service is created outside the try so that the finally block can always dispose
            // it.
            clsHRPTableService objPDHelper = new clsHRPTableService();
            try
            {
                //根据参数值 看是待配药还是待发药
                if (p_intSeting == 1)
                {
                    // {0} is filled after the hjalriria id has been pasted into the text, so a
                    // brace in the id makes Format throw. The catch below then logs it, and the
                    // method returns 0 with no window.
                    strSql = string.Format(strSql, @" and b.pstatus_int in (1,2,3) ");

                }
                else
                {
                    // Any p_intSeting other than 1, including 0 or a negative value, counts only
                    // status 1 rows toward a window's load. A setting of 1 counts statuses 1, 2
                    // and 3.
                    strSql = string.Format(strSql, @" and b.pstatus_int = 1 ");
                }
                // The day comes from the database server, formatted as yyyy-MM-dd, and is compared
                // by equality with createdate_chr. Only rows stamped with exactly that day's text
                // are counted.
                DateTime currentDate = objPDHelper.m_mthGetDateCurrentTimeByDataBase();
                string date = currentDate.ToString("yyyy-MM-dd");

                DataTable dtResult = new DataTable();
                IDataParameter[] paramsRetunDept = null;
                // The parameter count must equal the placeholders of the variant chosen above.
                // Both places give m_blnWindowType precedence, so when both flags are true the
                // five-parameter window-type query and five values are used.
                if (p_blnSpecial && !m_blnWindowType)
                {
                    objPDHelper.CreateDatabaseParameter(7, ref paramsRetunDept);
                    paramsRetunDept[0].Value = date;
                    paramsRetunDept[1].Value = storageID;
                    paramsRetunDept[2].Value = date;
                    paramsRetunDept[3].Value = storageID;
                    paramsRetunDept[4].Value = storageID;
                    // The recipe type fills e's recipetype_int placeholder. It sits between e's
                    // store value and the outer query's store value.
                    paramsRetunDept[5].Value = p_intRecipeType;
                    paramsRetunDept[6].Value = storageID;
                }
                else if (m_blnWindowType)
                {
                    objPDHelper.CreateDatabaseParameter(5, ref paramsRetunDept);
                    paramsRetunDept[0].Value = date;
                    paramsRetunDept[1].Value = storageID;
                    paramsRetunDept[2].Value = date;
                    paramsRetunDept[3].Value = storageID;
                    paramsRetunDept[4].Value = storageID;
                }
                else
                {
                    objPDHelper.CreateDatabaseParameter(6, ref paramsRetunDept);
                    paramsRetunDept[0].Value = date;
                    paramsRetunDept[1].Value = storageID;
                    paramsRetunDept[2].Value = date;
                    paramsRetunDept[3].Value = storageID;
                    paramsRetunDept[4].Value = storageID;
                    paramsRetunDept[5].Value = storageID;
                }

                // lngRes keeps the data layer's result, and it is what the method finally returns.
                // Only a positive result with at least one row goes on to ranking.
                lngRes = objPDHelper.lngGetDataTableWithParameters(strSql, ref dtResult, paramsRetunDept);

                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    DataView dv = dtResult.DefaultView;
                    // Ranking example: A has flag 0 and 2 rows, B has flag 1 and 0 rows, C has
                    // flag 0 and 2 rows with an earlier lastdate. Ascending flag gives C, A, B.
                    // With m_blnWindowType the flag sorts descending, so B comes first, then C, A.
                    if (m_blnWindowType)
                    {
                        //抢药
                        dv.Sort = " windowflag_int desc,numcount, lastdate";
                    }
                    else
                    {
                        dv.Sort = "windowflag_int ,numcount,lastdate";
                    }
                    // ToTable copies the rows in the view's sorted order. Without it,
                    // Rows[intIndex] would follow the unsorted query order.
                    dtResult = dv.ToTable();
                    int intRowsCount = dtResult.Rows.Count;
                    DataRow drWinRow = null;
                    for (int intIndex = 0; intIndex < intRowsCount; intIndex++)
                    {
                        drWinRow = dtResult.Rows[intIndex];
                        // A new object is made for each candidate because both helper methods
                        // replace the reference with null when they find no send window.
                        m_objWindowsVo = new clsMedStoreWindowsVo();
                        m_objWindowsVo.m_strWindowID = drWinRow["WINDOWID_CHR"].ToString();
                        m_objWindowsVo.m_strWindowName = drWinRow["windowname_vchr"].ToString();
                        // numcount is the number of today's counted rows already assigned to the
                        // window, so the order number is the next place in line. For example, 3
                        // gives 4. A value that int.Parse rejects ends in the catch below.
                        m_objWindowsVo.m_intWindowOrderNo = int.Parse(drWinRow["numcount"].ToString()) + 1;
                        // With m_blnWindowRelation, only send windows linked to this receiving
                        // window in t_opr_medstorewinrlt are considered. Otherwise any active send
                        // window at the store may be chosen. Both helpers fill the send-window
                        // fields of the same object.
                        if (m_blnWindowRelation)
                        {
                            lngGetSendWindowInfoByWindowid(p_objPrincipal, storageID, m_objWindowsVo.m_strWindowID, p_strHjalririaID, ref m_objWindowsVo);
                        }
                        else
                        {
                            lngGetSendWindowInfo(p_objPrincipal, storageID, p_strHjalririaID, ref m_objWindowsVo, m_blnWindowType);
                        }
                        // The loop stops at the first candidate whose lookup left the object
                        // non-null. A helper that returns -1 on its privilege check leaves the
                        // object as it is, so that also stops the loop. If every candidate fails,
                        // the out value is null while lngRes is still positive, so callers must
                        // test the object, not only the return code.
                        if (m_objWindowsVo != null)
                        {
                            //如果找到发药窗口则退出
                            break;
                        }
                    }

                }
                else
                {
                    // Reached when the query failed or found no window.
                    m_objWindowsVo = null;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on every path, including the privilege check inside the try-free part? No:
                // only after the try was entered. The service is disposed and the reference
                // cleared.
                objPDHelper.Dispose();
                objPDHelper = null;

            }
            return lngRes;
        }

        /// <summary>
        /// 根据发药窗口获取对应的收药窗口
        /// </summary>
        /// <param name="m_strMedStoreid">收药处</param>
        /// <param name="m_strWindowid">发药窗口</param>
        /// <param name="m_objWindowsVo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long lngGetSendWindowInfoByWindowid(IPrincipal p_objPrincipal, string m_strMedStoreid, string m_strWindowid,string p_strHjalririaID, ref clsMedStoreWindowsVo m_objWindowsVo)
        {
            long lngRes = 0;
            //权限检查过程
            long lngCheckResult = 0;
            // Unlike the caller above, this method checks the privilege entry that carries its own
            // name.
            lngCheckResult = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsWindowsCortrol", "lngGetSendWindowInfoByWindowid");
            if (lngCheckResult < 0)
            {
                return -1;
            }
            string strSafeHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
            // The inner query counts today's status 2 rows per active send window (windowtype_int
            // = 0) at the store, matched through sendwindowid_chr. The outer join keeps windows
            // that have no rows, with count 0. Joining t_opr_medstorewinrlt keeps only send
            // windows whose givewinid_chr is linked to the given treatwinid_chr. Ordering by
            // numcount puts the least loaded linked window in row 0.
            string strSql = @"select windowid_chr,
           windowname_vchr,
           medstoreid_chr,
           windowflag_int,
           numcount
      from (select a.windowid_chr,
                   a.windowname_vchr,
                   a.medstoreid_chr,
                   a.windowflag_int,
                   sum(decode(c.sid_int, null, 0, 1)) as numcount
              from t_bse_medstorewin a,
                   (select b.sid_int, b.sendwindowid_chr
                      from t_opr_recipesend b
                     where b.createdate_chr = ?
                       and b.medstoreid_chr = ?
                       and b.pstatus_int = 2
                       and b.hjalririaid_chr = '" + strSafeHjalririaID + @"') c
             where a.windowid_chr = c.sendwindowid_chr(+)
               and a.medstoreid_chr = ?
               and a.windowtype_int = 0
               and a.workstatus_int = 1
               and a.hjalririaid_chr = '" + strSafeHjalririaID + @"'
             group by a.windowid_chr,
                      a.windowname_vchr,
                      a.medstoreid_chr,
                      a.windowflag_int
             order by numcount) d,
           t_opr_medstorewinrlt e
     where e.treatwinid_chr =?
       and e.hjalririaid_chr = '" + strSafeHjalririaID + @"'
       and e.givewinid_chr = d.windowid_chr order by numcount";

            clsHRPTableService objPDHelper = new clsHRPTableService();
            DataTable dtResult = new DataTable();
            try
            {
                DateTime currentDate = objPDHelper.m_mthGetDateCurrentTimeByDataBase();
                string date = currentDate.ToString("yyyy-MM-dd");

                IDataParameter[] paramsRetunDept = null;
                // There are four placeholders in text order: date, store for c, store for a, and
                // the receiving window id for e.
                objPDHelper.CreateDatabaseParameter(4, ref paramsRetunDept);
                paramsRetunDept[0].Value = date;
                paramsRetunDept[1].Value = m_strMedStoreid;
                paramsRetunDept[2].Value = m_strMedStoreid;
                paramsRetunDept[3].Value = m_strWindowid;

                lngRes = objPDHelper.lngGetDataTableWithParameters(strSql, ref dtResult, paramsRetunDept);

                // Only row 0 is used, which is the least loaded linked send window after the
                // ordering in the SQL.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataRow drWinRow = dtResult.Rows[0];
                    // The object is created only when the caller passed null. Otherwise the
                    // caller's receiving-window fields stay as they are, and only the send-window
                    // fields are written.
                    if (m_objWindowsVo == null)
                    {
                        m_objWindowsVo = new clsMedStoreWindowsVo();

                    }
                    m_objWindowsVo.m_strSendWindowID = drWinRow["windowid_chr"].ToString();
                    m_objWindowsVo.m_strSendWindowName = drWinRow["windowname_vchr"].ToString();
                    // A linked send window with no status 2 rows today gets order number 1.
                    m_objWindowsVo.m_intSendWindowOrderNo = int.Parse(drWinRow["numcount"].ToString()) + 1;

                }
                else
                {
                    // When no linked send window exists, the caller's reference is set to null
                    // through ref, discarding any receiving-window data it held.
                    // lngGetWindowIDByStorage_Special uses this to move on to its next candidate.
                    m_objWindowsVo = null;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // The exception is logged with the method name, and the object is left as it was
                // when the failure happened.
                objLogger.LogError("lngGetSendWindowInfoByWindowid:" + objEx.ToString());
            }
            finally
            {
                if (objPDHelper != null)
                {
                    objPDHelper.Dispose();
                    objPDHelper = null;
                }
                // The result table is local to this method, so it is disposed here as well as the
                // service.
                if (dtResult != null)
                {
                    dtResult.Dispose();
                    dtResult = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取发药窗口
        /// </summary>
        /// <param name="m_strMedStoreid"></param>
        /// <param name="m_objWindowsVo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long lngGetSendWindowInfo(IPrincipal p_objPrincipal, string m_strMedStoreid,string p_strHjalririaID, ref clsMedStoreWindowsVo m_objWindowsVo, bool m_blnWindowType)
        {
            long lngRes = 0;

            //权限检查过程
            long lngCheckResult = 0;
            // This method checks the privilege entry named lngGetSendWindowInfoByWindowid, so the
            // same grant controls both send-window lookups.
            lngCheckResult = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsWindowsCortrol", "lngGetSendWindowInfoByWindowid");
            if (lngCheckResult < 0)
            {
                return -1;
            }
            string strSafeHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
            // c counts, per send window, today's rows at the store that are not yet called
            // (called_int = 0) and have status 1 or 2. d gives the latest senddate_dat of today's
            // status 3 rows. Every active send window at the store is outer-joined, so idle
            // windows appear with numcount 0 and an empty lastdate. It has five placeholders:
            // date, store, date, store, store.
            string strSql = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.sendwindowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        and b.called_int = 0
                                        and b.pstatus_int in (1, 2)
                                        and b.hjalririaid_chr = '" + strSafeHjalririaID + @"') c,
                                   (select max(b.senddate_dat) as lastdate, b.sendwindowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        and b.pstatus_int = 3
                                        and b.hjalririaid_chr = '" + strSafeHjalririaID + @"'
                                      group by b.sendwindowid_chr) d
                             where a.windowid_chr = c.sendwindowid_chr(+)
                               and a.windowid_chr = d.sendwindowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 0
                               and a.workstatus_int = 1
                               and a.hjalririaid_chr = '" + strSafeHjalririaID + @"'
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";

            clsHRPTableService objPDHelper = new clsHRPTableService();
            
            try
            {
                DateTime currentDate = objPDHelper.m_mthGetDateCurrentTimeByDataBase();
                string date = currentDate.ToString("yyyy-MM-dd");

                DataTable dtResult = new DataTable();
                IDataParameter[] paramsRetunDept = null;
                objPDHelper.CreateDatabaseParameter(5, ref paramsRetunDept);
                paramsRetunDept[0].Value = date;
                paramsRetunDept[1].Value = m_strMedStoreid;
                paramsRetunDept[2].Value = date;
                paramsRetunDept[3].Value = m_strMedStoreid;
                paramsRetunDept[4].Value = m_strMedStoreid;
                lngRes = objPDHelper.lngGetDataTableWithParameters(strSql, ref dtResult, paramsRetunDept);

                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    // m_blnWindowType reverses the flag order, the same way the receiving-window
                    // ranking does. Ties are then broken by the smaller load and then by lastdate.
                    if (m_blnWindowType)
                    {
                        dtResult.DefaultView.Sort = "windowflag_int desc,numcount, lastdate";
                    }
                    else
                    {
                        dtResult.DefaultView.Sort = " windowflag_int,numcount, lastdate";
                    }
                    // The sorted copy is taken before reading Rows[0]. Reading the original table
                    // would ignore the view's Sort.
                    dtResult = dtResult.DefaultView.ToTable();
                    DataRow drWinRow = dtResult.Rows[0];
                    // The same rule as in the linked lookup applies: a null argument gets a new
                    // object, and an existing one keeps its receiving-window fields.
                    if (m_objWindowsVo == null)
                    {
                        m_objWindowsVo = new clsMedStoreWindowsVo();

                    }
                    m_objWindowsVo.m_strSendWindowID = drWinRow["windowid_chr"].ToString();
                    m_objWindowsVo.m_strSendWindowName = drWinRow["windowname_vchr"].ToString();
                    m_objWindowsVo.m_intSendWindowOrderNo = int.Parse(drWinRow["numcount"].ToString()) + 1;

                }
                else
                {
                    // No send window at all means the caller's object is replaced with null, so a
                    // receiving window without any send window is rejected.
                    m_objWindowsVo = null;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Failures are logged and the object is left unchanged. The return value is lngRes
                // as last set.
                objLogger.LogError(objEx);
            }
            finally
            {
                objPDHelper.Dispose();
                objPDHelper = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 是否有过哦发,一旦有过即时生快处方报销情况
        /// </summary>
        /// <param name="strMedStoreID"></param>
        /// <param name="strPatientID"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool m_blnJudgeGFRecipeReckoning(string strPayTypeID, string strMedStoreID, string strPatientID, string p_strHjalririaID)
        {
            // Returns true only when at least one matching row exists. An empty result, a failed
            // query and an exception all give false.
            long lngRes = 0;

            string strSql = string.Empty;
            DataTable dt = new DataTable();
            // A null or empty list yields no entries. For example, "'01', 02," splits into "'01'"
            // and " 02", and the trailing empty entry is dropped.
            string[] arrPayTypeID = (strPayTypeID ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] arrPayTypePlaceholders = new string[arrPayTypeID.Length];
            for (int intIdx = 0; intIdx < arrPayTypeID.Length; intIdx++)
            {
                // Whitespace is trimmed first and then single quotes, so "'01'" binds as 01.
                // Quoted and unquoted lists therefore behave the same.
                arrPayTypeID[intIdx] = arrPayTypeID[intIdx].Trim().Trim('\'');
                arrPayTypePlaceholders[intIdx] = "?";
            }
            // Each pay type gets its own placeholder. With none, the clause becomes in (null),
            // which matches no row, so the method returns false with only the nine fixed
            // parameters bound.
            string strPayTypeParams = arrPayTypePlaceholders.Length > 0 ? string.Join(", ", arrPayTypePlaceholders) : "null";
            // The five-table join looks for any recipe of this patient in status 2 or 3 with one
            // of the pay types that was dispatched from this store. Its charge must fall within
            // today, and every table is restricted to the same hjalriria id.
            strSql = @"select 1
                          from t_opr_outpatientrecipe a, t_opr_charge b, t_opr_reciperelation c,t_opr_recipesend d,t_opr_recipesendentry e
                         where a.outpatrecipeid_chr = c.outpatrecipeid_chr
                           and b.chargeno_chr = c.chargeno_chr
                           and a.outpatrecipeid_chr = e.outpatrecipeid_chr
                           and e.sid_int = d.sid_int
                           and d.medstoreid_chr = ?
                           and a.pstauts_int in (2, 3)
                           and a.patientid_chr = ?
                           and a.paytypeid_chr in (" + strPayTypeParams + @")
                           and b.operdate_dat between
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?
                           and e.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                
                // The day bounds come from the database clock, the same source the window lookups
                // use.
                DateTime currentDate = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] paramsMain = null;
                int intPayTypeCount = arrPayTypeID.Length;
                // Nine fixed parameters plus one per pay type. With 3 pay types that makes 12: 0
                // store, 1 patient, 2 to 4 pay types, 5 and 6 the day bounds, 7 to 11 the hjalriria
                // id for each of the five tables.
                objHRPSvc.CreateDatabaseParameter(9 + intPayTypeCount, ref paramsMain);
                paramsMain[0].Value = strMedStoreID;
                paramsMain[1].Value = strPatientID;
                for (int intIdx = 0; intIdx < intPayTypeCount; intIdx++)
                {
                    paramsMain[2 + intIdx].Value = arrPayTypeID[intIdx];
                }
                // The day runs from 00:00:00 to 23:59:59 of the database's current date. Both
                // bounds are passed as text and converted by to_date with the matching mask.
                paramsMain[2 + intPayTypeCount].Value = currentDate.ToString("yyyy-MM-dd") + " 00:00:00";
                paramsMain[3 + intPayTypeCount].Value = currentDate.ToString("yyyy-MM-dd") + " 23:59:59";
                paramsMain[4 + intPayTypeCount].Value = p_strHjalririaID;
                paramsMain[5 + intPayTypeCount].Value = p_strHjalririaID;
                paramsMain[6 + intPayTypeCount].Value = p_strHjalririaID;
                paramsMain[7 + intPayTypeCount].Value = p_strHjalririaID;
                paramsMain[8 + intPayTypeCount].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, paramsMain);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                // The exception is logged and false is returned, so a caller cannot tell a failed
                // query from a patient with no matching recipe today.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                return false;
            }
            finally
            {
                // The service is disposed after either return statement in the try or the catch
                // has produced its value.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
        }

        /// <summary>
        /// 获取收药处的收药窗口
        /// </summary>
        /// <param name="p_strMedStoreID">收药处ID</param>
        /// <param name="p_strRecipeType">处方类型1中药、2西药，3挂号， 4附加费，/后4种类型暂时不用, 5体检，12抗菌药</param>
        /// <param name="p_objMedStoreVO">收药窗口对象</param>
        /// <returns>收药窗口</returns>
        [AutoComplete]
        public long m_lngGetMedStoreWin(string p_strPatientID, string p_strMedStoreID, string p_strRecipeType, string p_strHjalririaID, out clsMedStoreWindowsVo p_objMedStoreVO)
        {
            long lngRes = 0;
            p_objMedStoreVO = null;
            // The work is delegated entirely to clsSvc_StorageReduct with the same arguments, and
            // its return value and out object are passed back unchanged. No privilege check is
            // made in this method.
            clsSvc_StorageReduct m_objComFunc = new clsSvc_StorageReduct();
            lngRes = m_objComFunc.m_lngGetMedStoreWin(p_strPatientID, p_strMedStoreID, p_strRecipeType, p_strHjalririaID, out p_objMedStoreVO);
            return lngRes;
        }

        /// <summary>
        /// 根据卡号查询病患的绿色处方单
        /// </summary>
        /// <param name="p_strHjalririaId">医院</param>
        /// <param name="p_strCardNO">卡的卡号</param>
        /// <param name="p_dtResult">结果</param>
        /// <returns>成功返回大于0,否则失败</returns>
        [AutoComplete]
        public long m_lngGetGreenPatientInfoByCardNO(string p_strHjalririaId, string p_strCardNO,string p_strHjalririaID,out DataTable p_dtResult)
        {
            long lngRes = 0;
            // a.hjalririaid_chr is bound twice, to p_strHjalririaId and to p_strHjalririaID, so rows
            // come back only when both name the same hjalriria. distinct collapses the duplicates
            // from several recipes on one charge. A charge whose recipes come from different
            // departments or doctors still yields one row per combination.
            string strSql = @"select distinct a.chargeno_chr,
                               a.operdate_dat,
                               a.totalsum_mny,
                               d.lastname_vchr as patname,
                               d.sex_chr,
                               f.lastname_vchr as opername,
                               g.deptname_vchr as deptname,
                               h.lastname_vchr as doctname
                          from t_opr_charge_green     a,
                               t_opr_reciperelation   b,
                               t_opr_outpatientrecipe c,
                               t_bse_patient          d,
                               t_bse_patientcard      e,
                               t_bse_employee         f,
                               t_bse_deptdesc         g,
                               t_bse_employee         h
                         where a.chargeno_chr = b.gchargeno_chr
                           and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                           and a.patientid_chr = d.patientid_chr
                           and a.patientid_chr = e.patientid_chr
                           and a.operemp_chr = f.empid_chr
                           and c.diagdept_chr = g.deptid_chr
                           and c.diagdr_chr = h.empid_chr
                           and a.status_int = 1
                           and c.pstauts_int = 2
                           and a.hjalririaid_chr = ?
                           and e.patientcardid_chr = ?
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?
                           and e.hjalririaid_chr = ?
                           and f.hjalririaid_chr = ?
                           and g.hjalririaid_chr = ?
                           and h.hjalririaid_chr = ?
                         order by a.operdate_dat asc";
            // The result table is created before the try, so the out parameter holds a table even
            // when building parameters or querying throws.
            p_dtResult = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] paramsMain = null;
                // There are ten question marks in order: hjalriria, card number, then the hjalriria
                // id for the eight joined tables.
                objHRPSvc.CreateDatabaseParameter(10, ref paramsMain);
                paramsMain[0].Value = p_strHjalririaId;
                paramsMain[1].Value = p_strCardNO;
                paramsMain[2].Value = p_strHjalririaID;
                paramsMain[3].Value = p_strHjalririaID;
                paramsMain[4].Value = p_strHjalririaID;
                paramsMain[5].Value = p_strHjalririaID;
                paramsMain[6].Value = p_strHjalririaID;
                paramsMain[7].Value = p_strHjalririaID;
                paramsMain[8].Value = p_strHjalririaID;
                paramsMain[9].Value = p_strHjalririaID;
                // The result is filled through ref, with rows in ascending operation time. lngRes
                // stays 0 if the call throws.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, paramsMain);
                
            }
            catch (Exception objEx)
            {
                // The exception is only logged. The method returns lngRes, which is 0 when the
                // query call itself threw, so callers should treat a result that is not positive
                // as failure.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

    }
}
