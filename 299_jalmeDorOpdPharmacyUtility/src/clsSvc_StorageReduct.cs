/*
 * Logs a prescription's stock deductions and picks the pharmacy windows that will process and
 * dispense it. m_lngSaveStorageReductRecord copies deducted rows of one prescription, joined to
 * storage details, into a log table in a single insert-select. m_lngGetMedStoreWin reads hjalriria
 * settings through m_dtGetSetting and, when setting 0422 has status 1, calls
 * m_lngGetMedStoreWin_CP. That method reuses a window pair the patient already holds today, or
 * else ranks working windows by today's load and asks m_lngGetMedStoreWin_Send for a linked
 * dispensing window, taking the first candidate that has one. Each query runs on its own
 * clsHRPTableService with positional ? placeholders, so values must be bound in the order the
 * placeholders appear; exceptions are logged through clsLogText and swallowed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Utility
{
    /// <summary>
    /// Holds no fields, so calls share no state; each method creates and disposes its own service
    /// object for its queries.
    /// </summary>
    public class clsSvc_StorageReduct
    {
        /// <summary>
        /// Returns the code from lngExecuteParameterSQL, or 0 when an exception is thrown before or
        /// during the insert, since the catch only logs it. The item ID decides which rows are
        /// logged: an empty string takes every deducted row of the prescription, anything else only
        /// rows tied to that charge item.
        /// </summary>
        public long m_lngSaveStorageReductRecord( string strItemID, string strOutpatientRecipeID,
            List<clsMedDeductHistory_VO> lstData, string flag, string p_strHjalririaID)
        {
            long lngRes=0;
            string strSQL = "";
            string strRecordDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            clsHRPTableService objSvc = null;
            try
            {
                objSvc = new clsHRPTableService();
                // An empty item ID logs every deducted row of the prescription. The storage match
                // is a left join with the hjalriria test inside the join, so a row with no matching
                // storage detail is still logged, with null available gross and medicine ID.
                if ( strItemID=="")
                {
                  // Columns map by position: the deducted amount goes to ipamount_dec, the
                  // storage's available gross to iprealgross_int, the row's charge type to
                  // operateflag_int, and the database clock (sysdate) gives the record date.
                  strSQL = "insert into t_opr_recipereducelog\r\n                                      (outpatrecipeid_chr,\r\n                                       ipamount_dec,\r\n                                       iprealgross_int,\r\n                                       medicineid_chr,\r\n                                       operateflag_int,\r\n                                       recorddate_dat)\r\n                                      select a.outpatrecipeid_chr,\r\n                                             a.ipamount_dec,\r\n                                             b.ipavailablegross_num,\r\n                                             b.medicineid_chr,\r\n                                             a.chargetype_int,\r\n                                             sysdate\r\n                                        from t_opr_recipededuct a left join t_ds_storage_detail b on a.medseriesid_int = b.seriesid_int and b.hjalririaid_chr = ?\r\n                                       where a.outpatrecipeid_chr = ?\r\n                                         and a.hjalririaid_chr = ?";
                    IDataParameter[] prmSQLParam = null;
                    objSvc.CreateDatabaseParameter(3, ref prmSQLParam);
                    // The first placeholder sits in the join condition, ahead of the where clause,
                    // so the hjalriria ID is bound first.
                    prmSQLParam[0].Value = p_strHjalririaID;
                    prmSQLParam[1].Value = strOutpatientRecipeID;
                    prmSQLParam[2].Value = p_strHjalririaID;
                    // The affected-row count is filled in by the service but not passed back;
                    // callers only see the result code.
                    long lngRowsAffected = -1;
                    lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, prmSQLParam);
                }
                else
                {
                    // Inner joins here, so a deducted row is logged only if its series has a
                    // storage detail whose medicine maps through itemsrcid_vchr to a non-deleted
                    // charge item with this item ID; rows with no match are not logged. If several
                    // storage details or charge items match, one log row is written for each
                    // combination.
                    strSQL = "insert into t_opr_recipereducelog\r\n                                      (outpatrecipeid_chr,\r\n                                       ipamount_dec,\r\n                                       iprealgross_int,\r\n                                       medicineid_chr,\r\n                                       operateflag_int,\r\n                                       recorddate_dat)\r\n                                      select a.outpatrecipeid_chr,\r\n                                             a.ipamount_dec,\r\n                                             b.ipavailablegross_num,\r\n                                             b.medicineid_chr,\r\n                                             a.chargetype_int,\r\n                                             sysdate\r\n                                        from t_opr_recipededuct a, t_ds_storage_detail b, t_bse_chargeitem c\r\n                                       where a.medseriesid_int = b.seriesid_int\r\n                                         and b.medicineid_chr = c.itemsrcid_vchr\r\n                                         and c.itemid_chr = ? and c.deleted_int = 0\r\n                                         and a.outpatrecipeid_chr = ?\r\n                                         and a.hjalririaid_chr = ?\r\n                                         and b.hjalririaid_chr = ?\r\n                                         and c.hjalririaid_chr = ?";
                    IDataParameter[] prmSQLParam = null;
                    // Five placeholders in order: item ID, prescription ID, then the hjalriria ID
                    // for the deduct, storage and charge item tables.
                    objSvc.CreateDatabaseParameter(5, ref prmSQLParam);
                    prmSQLParam[0].Value = strItemID;
                    prmSQLParam[1].Value = strOutpatientRecipeID;
                    prmSQLParam[2].Value = p_strHjalririaID;
                    prmSQLParam[3].Value = p_strHjalririaID;
                    prmSQLParam[4].Value = p_strHjalririaID;
                    long lngRowsAffected = -1;
                    lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, prmSQLParam);
                }
                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {                
                // The exception is logged and not rethrown, so the caller learns of failure only
                // through the return value.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 获得药房发药窗口
        /// <para>p_strPatientID  -[Input ]</para>
        /// <para>p_strMedStoreID -[Input ]</para>
        /// </summary>
        public long m_lngGetMedStoreWin(string p_strPatientID, string p_strMedStoreID, string p_strRecipeType, string p_strHjalririaID,out clsMedStoreWindowsVo p_objMedStoreVO)
        {
            // The output starts as null and is set only by m_lngGetMedStoreWin_CP; every path that
            // skips that call returns -1 with a null window object.
            p_objMedStoreVO = null;
            // Defaults to 1, so a hjalriria with no 0422 row still gets window assignment.
            int intCPStatus = 1;
            int intWT5Status = 0;
            //读取系统设置数据集
            List<string> lstSetting = new List<string>();
            lstSetting.Add("0422");//长病人发药窗口设置0不启用 1启用
            lstSetting.Add("0413");
            //获得系统参数
            DataTable dtbSetting = m_dtGetSetting(p_strHjalririaID,lstSetting);

            // A null table, which m_dtGetSetting returns when its query fails, leaves both
            // statuses at their defaults.
            if (dtbSetting != null)
            {
                foreach (DataRow objrow in dtbSetting.Rows)
                {
                    // If the same setting ID came back more than once, the later row overwrites
                    // the earlier one.
                    switch (objrow["setid_chr"].ToString())
                    {
                        case "0422":
                            // This method has no try block, so a setstatus_int that is not an
                            // integer makes int.Parse throw to the caller.
                            intCPStatus =int.Parse(objrow["setstatus_int"].ToString());
                            break;
                            case "0413":
                            intWT5Status = int.Parse(objrow["setstatus_int"].ToString());
                            break;
                    }
                }
                dtbSetting.Dispose();
                dtbSetting = null;
            }

            long lngStatus = -1;
            // Only status 1 runs the lookup; 0 and any other value return -1 with a null window
            // object.
            if (intCPStatus == 1)
            {
                lngStatus = this.m_lngGetMedStoreWin_CP(p_strPatientID, p_strMedStoreID, p_strRecipeType, p_strHjalririaID, out p_objMedStoreVO);
            }
            else if (intCPStatus == 0)
            {
                return lngStatus;
            }
            return lngStatus;
        }

        /// <summary>
        /// 获得药房发药窗口
        /// </summary>
        /// <param name="p_objMedStoreVO">发药窗口对象</param>
        /// <returns>-1失败，1成功</returns>
        private long m_lngGetMedStoreWin_CP(string p_strPatientID, string p_strMedStoreID, string p_strRecipeType, string p_strHjalririaID, out clsMedStoreWindowsVo p_objMedStoreVO)
        {
            // Holds the result of the latest query, so the value returned reflects the last call
            // made, not whether a window was found.
            long lngRes = -1;
            p_objMedStoreVO = null;
            DataTable dtbResult = null;           
            string strSQL = string.Empty;
            clsHRPTableService objSvc = null;
            IDataParameter[] prmSQLParam = null;
            // Today's date as yyyy-MM-dd, compared for equality with createdate_chr of send
            // records.
            string tmp = System.DateTime.Now.ToString("yyyy-MM-dd");
            // A LIKE pattern of today's date as yyyyMMdd followed by %, matched against
            // outpatrecipeid_chr so only queue entries whose prescription ID starts with today's
            // date are counted.
            string strCreateDatas = System.DateTime.Now.ToString("yyyyMMdd") + "%";
            // Set when the requested prescription type has a dedicated window in this store; it
            // decides both how an existing entry is reused and which query picks new windows.
            bool blnSameRecipeType = false;
            DataRow[] foundRows=null;
            string strRecipeType = "";

            try
            {
                //读取指定处方类型所在药房药窗情况
                strSQL = "select distinct a.recipetype_int from t_bse_medstorewinrecipetypedef a where a.hjalririaid_chr = ? and a.medstoreid_chr = ? ";
                // Reads every prescription type that has a dedicated window in this store of the
                // hjalriria.
                objSvc = new clsHRPTableService();                
                objSvc.CreateDatabaseParameter(2, ref prmSQLParam);
                prmSQLParam[0].Value = p_strHjalririaID;
                prmSQLParam[1].Value = p_strMedStoreID;
                // If this query fails and leaves dtbResult null, the Select below throws and the
                // catch ends the lookup with a null output.
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, prmSQLParam);

                // The type string is pasted into a DataTable filter expression, so a non-numeric
                // type makes the expression fail and the lookup ends in the catch with a null
                // output.
                foundRows =dtbResult.Select("recipetype_int = "+ p_strRecipeType);
                if (foundRows.Length>0)
                {
                    blnSameRecipeType = true;
                }

                if (dtbResult.Rows.Count > 0)
                {
                    foreach (DataRow row in dtbResult.Rows)
                    {
                        // Builds a comma list of dedicated types; for types 1 and 3 the loop gives
                        // "1,3," and TrimEnd leaves "1,3". With no rows the list stays empty and
                        // later filters on it are skipped.
                        strRecipeType += row["recipetype_int"].ToString() + ",";
                    }
                }
                strRecipeType = strRecipeType.TrimEnd(',');


                //读取正在排队－－待发药的还未发药完毕的病人信息 （统计正在发药窗口，一个窗口只允许处理该病人的一个处方）
                strSQL = "select  a.windowid_chr, c.windowflag_int as treatwindowflag_int,\r\n                                   c.workstatus_int as treatwindowworkstatus_int,\r\n                                   c.windowname_vchr as treatwindowname, a.pstatus_int, a.senddate_dat,\r\n                                   a.sendemp_chr, a.treatdate_dat, a.treatemp_chr, a.autoprint_int,a.recorddate_dat,\r\n                                   a.medstoreid_chr, a.sendwindowid_chr,\r\n                                   e.windowflag_int as sendwindowflag_int,\r\n                                   e.workstatus_int as sendwindowworkstatus_int,\r\n                                   e.windowname_vchr as sendwindowname, 0 as order_int, g.type_int\r\n                              from t_opr_recipesend a, t_bse_medstorewin c, t_bse_medstorewin e,\r\n                                   t_opr_recipesendentry f, t_opr_outpatientrecipe g\r\n                             where a.sid_int = f.sid_int\r\n                               and a.pstatus_int <> -1\r\n                               and c.windowtype_int = 1\r\n                               and c.workstatus_int = 1\r\n                               and e.workstatus_int = 1\r\n                               and a.medstoreid_chr = c.medstoreid_chr\r\n                               and a.windowid_chr = c.windowid_chr\r\n                               and a.sendwindowid_chr = e.windowid_chr\r\n                               and f.outpatrecipeid_chr = g.outpatrecipeid_chr\r\n                               and a.hjalririaid_chr = ?\r\n                               and c.hjalririaid_chr = ?\r\n                               and e.hjalririaid_chr = ?\r\n                               and f.hjalririaid_chr = ?\r\n                               and g.hjalririaid_chr = ?\r\n                               and a.createdate_chr = ?\r\n                               and a.patientid_chr = ?\r\n                               and a.medstoreid_chr = ?";
                // Eight placeholders: the hjalriria ID five times, then today's date, the patient
                // and the store, in that order.
                objSvc.CreateDatabaseParameter(8, ref prmSQLParam);
                prmSQLParam[0].Value = p_strHjalririaID;
                prmSQLParam[1].Value = p_strHjalririaID;
                prmSQLParam[2].Value = p_strHjalririaID;
                prmSQLParam[3].Value = p_strHjalririaID;
                prmSQLParam[4].Value = p_strHjalririaID;
                prmSQLParam[5].Value = tmp;
                prmSQLParam[6].Value = p_strPatientID;
                prmSQLParam[7].Value = p_strMedStoreID;
                // Returns one row per send entry today for this patient in this store whose status
                // is not -1 and whose processing and dispensing windows are both working; a send
                // holding several prescriptions yields several rows, each carrying its
                // prescription's type_int.
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, prmSQLParam);
                
                // When the patient already has an active send today, the window pair from that
                // entry is reused instead of assigning new windows.
                if (dtbResult.Rows.Count > 0)
                {
                    //优先一个发药窗口
                    if (blnSameRecipeType && strRecipeType !="")
                    {
                        // Keeps only entries whose prescription type has a dedicated window,
                        // newest recorddate_dat first, and takes the first; with none, the output
                        // stays null and new windows are chosen below.
                        foundRows = dtbResult.Select("type_int in (" +strRecipeType+ ")","recorddate_dat desc");
                        if (foundRows.Length > 0)
                        {
                            p_objMedStoreVO = new clsMedStoreWindowsVo();
                            //排队窗口信息
                            p_objMedStoreVO.m_strSendWindowID = foundRows[0]["sendwindowid_chr"].ToString();
                            p_objMedStoreVO.m_strSendWindowName = foundRows[0]["sendwindowname"].ToString();
                            // order_int is the constant 0 in the query, so both order numbers on
                            // this reuse path are 1.
                            p_objMedStoreVO.m_intSendWindowOrderNo =int.Parse(foundRows[0]["order_int"].ToString())+1;

                            //处理窗口信息
                            p_objMedStoreVO.m_intWindowOrderNo = int.Parse(foundRows[0]["order_int"].ToString()) + 1;
                            p_objMedStoreVO.m_strWindowID = foundRows[0]["windowid_chr"].ToString();
                            p_objMedStoreVO.m_strWindowName = foundRows[0]["treatwindowname"].ToString();
                        }
                        else
                        {
                            //无处理信息
                            p_objMedStoreVO = null;
                        }
                    }
                    //常规处理方式
                    else
                    {
                        // Even for a type without a dedicated window, an earlier entry of a
                        // dedicated type is preferred when one exists.
                        if (strRecipeType != "")
                        {
                            foundRows = dtbResult.Select("type_int in (" + strRecipeType + ")", "recorddate_dat desc");
                            if (foundRows.Length > 0)
                            {
                                p_objMedStoreVO = new clsMedStoreWindowsVo();
                                //排队窗口信息
                                p_objMedStoreVO.m_strSendWindowID = foundRows[0]["sendwindowid_chr"].ToString();
                                p_objMedStoreVO.m_strSendWindowName = foundRows[0]["sendwindowname"].ToString();
                                p_objMedStoreVO.m_intSendWindowOrderNo = int.Parse(foundRows[0]["order_int"].ToString()) + 1;

                                //处理窗口信息
                                p_objMedStoreVO.m_intWindowOrderNo = int.Parse(foundRows[0]["order_int"].ToString()) + 1;
                                p_objMedStoreVO.m_strWindowID = foundRows[0]["windowid_chr"].ToString();
                                p_objMedStoreVO.m_strWindowName = foundRows[0]["treatwindowname"].ToString();
                            }
                            else
                            {
                                // Falls back to the first row of the unsorted result, so which
                                // entry is reused depends on the order the database returns rows.
                                p_objMedStoreVO = new clsMedStoreWindowsVo();
                                //排队窗口信息
                                p_objMedStoreVO.m_strSendWindowID = dtbResult.Rows[0]["sendwindowid_chr"].ToString();
                                p_objMedStoreVO.m_strSendWindowName = dtbResult.Rows[0]["sendwindowname"].ToString();
                                p_objMedStoreVO.m_intSendWindowOrderNo = int.Parse(dtbResult.Rows[0]["order_int"].ToString()) + 1;

                                //处理窗口信息
                                p_objMedStoreVO.m_intWindowOrderNo = int.Parse(dtbResult.Rows[0]["order_int"].ToString()) + 1;
                                p_objMedStoreVO.m_strWindowID = dtbResult.Rows[0]["windowid_chr"].ToString();
                                p_objMedStoreVO.m_strWindowName = dtbResult.Rows[0]["treatwindowname"].ToString();
                            }
                        }
                        else
                        {
                            // The store has no dedicated types, so the first returned entry is
                            // reused.
                            p_objMedStoreVO = new clsMedStoreWindowsVo();
                            //排队窗口信息
                            p_objMedStoreVO.m_strSendWindowID = dtbResult.Rows[0]["sendwindowid_chr"].ToString();
                            p_objMedStoreVO.m_strSendWindowName = dtbResult.Rows[0]["sendwindowname"].ToString();
                            p_objMedStoreVO.m_intSendWindowOrderNo = int.Parse(dtbResult.Rows[0]["order_int"].ToString()) + 1;

                            //处理窗口信息
                            p_objMedStoreVO.m_intWindowOrderNo = int.Parse(dtbResult.Rows[0]["order_int"].ToString()) + 1;
                            p_objMedStoreVO.m_strWindowID = dtbResult.Rows[0]["windowid_chr"].ToString();
                            p_objMedStoreVO.m_strWindowName = dtbResult.Rows[0]["treatwindowname"].ToString();
                        }
                    }
                }

                // Reached when the patient has no reusable entry today, or when the dedicated-type
                // filter found nothing; new windows are chosen from a load-ordered candidate list.
                if (p_objMedStoreVO==null)
                {
                    if (blnSameRecipeType)
                    {
                        // Candidates are working windows with windowtype_int and winproperty_int
                        // of 1 that are defined for this prescription type; the outer joins to
                        // today's queue counts give windows with no entries 0 through nvl, and
                        // ordering by numcount puts the least-queued window first.
                        strSQL = "select  t1.windowid_chr, t1.windowname_vchr, nvl(t3.ordermax, 0) as ordermax,\r\n                                           nvl(t3.ordercount, 0) as numcount\r\n                                      from t_bse_medstorewin t1,\r\n                                           (select windowid_chr\r\n                                               from t_bse_medstorewinrecipetypedef\r\n                                              where recipetype_int = ?\r\n                                                and medstoreid_chr = ?\r\n                                                and hjalririaid_chr = ? ) t2,\r\n                                           (select a.medstoreid_chr, a.windowid_chr, b.ordercount, a.ordermax\r\n                                               from (select medstoreid_chr, windowid_chr,\r\n                                                             max(order_int) as ordermax\r\n                                                        from t_opr_medstorewinque\r\n                                                       where windowtype_int = 1\r\n                                                         and medstoreid_chr = ?\r\n                                                         and hjalririaid_chr = ? \r\n                                                         and outpatrecipeid_chr like ?\r\n                                                       group by medstoreid_chr, windowid_chr) a,\r\n                                                    (select medstoreid_chr, windowid_chr,\r\n                                                             count(order_int) as ordercount\r\n                                                        from t_opr_medstorewinque\r\n                                                       where windowtype_int = 1\r\n                                                         and medstoreid_chr = ?\r\n                                                         and hjalririaid_chr = ? \r\n                                                         and outpatrecipeid_chr like ?\r\n                                                       group by medstoreid_chr, windowid_chr) b\r\n                                              where a.medstoreid_chr = b.medstoreid_chr\r\n                                                and a.windowid_chr = b.windowid_chr) t3\r\n                                     where t1.winproperty_int = 1\r\n                                       and t1.windowtype_int = 1\r\n                                       and t1.workstatus_int = 1\r\n                                       and t1.hjalririaid_chr = ? \r\n                                       and t1.windowid_chr = t2.windowid_chr\r\n                                       and t1.windowid_chr = t3.windowid_chr(+)\r\n                                       and t1.medstoreid_chr = t3.medstoreid_chr(+)\r\n                                     order by numcount";
                        objSvc.CreateDatabaseParameter(10, ref prmSQLParam);
                        // The type is parsed and sent as Int16, so a non-numeric type throws
                        // FormatException into the catch.
                        prmSQLParam[0].Value = int.Parse(p_strRecipeType);
                        prmSQLParam[0].DbType = DbType.Int16;
                        prmSQLParam[1].Value =  p_strMedStoreID;
                        prmSQLParam[2].Value = p_strHjalririaID;
                        prmSQLParam[3].Value = p_strMedStoreID;
                        prmSQLParam[4].Value = p_strHjalririaID;
                        // The same date pattern is bound for both queue subqueries, at indexes 5
                        // and 8.
                        prmSQLParam[5].Value = strCreateDatas;
                        prmSQLParam[6].Value = p_strMedStoreID;
                        prmSQLParam[7].Value =p_strHjalririaID;
                        prmSQLParam[8].Value = strCreateDatas;
                        prmSQLParam[9].Value = p_strHjalririaID;

                    }
                    else
                    {
                        //get处理窗口
                        strSQL = "select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,\r\n                                           sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate\r\n                                      from t_bse_medstorewin a,\r\n                                           (select b.sid_int, b.windowid_chr\r\n                                               from t_opr_recipesend b\r\n                                              where b.createdate_chr = ?\r\n                                                and b.medstoreid_chr = ?\r\n                                                and b.hjalririaid_chr = ?\r\n                                                and b.pstatus_int = 1) c,\r\n                                           (select max(b.treatdate_dat) as lastdate, b.windowid_chr\r\n                                               from t_opr_recipesend b\r\n                                              where b.createdate_chr = ?\r\n                                                and b.medstoreid_chr = ?\r\n                                                and b.hjalririaid_chr = ?\r\n                                              group by b.windowid_chr) d\r\n                                     where a.windowid_chr = c.windowid_chr(+)\r\n                                       and a.windowid_chr = d.windowid_chr(+)\r\n                                       and a.medstoreid_chr = ?\r\n                                       and a.hjalririaid_chr = ?\r\n                                       and a.workstatus_int = 1\r\n                                     group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,\r\n                                              a.windowflag_int, d.lastdate order by numcount, d.lastdate";
                        // Candidates are every working window of the store; numcount counts
                        // today's sends with status 1 at that window (decode turns a matched sid
                        // into 1) and lastdate is the latest treatment today. Ordering is by
                        // fewest sends, then earliest last treatment; under Oracle's default, a
                        // window with no treatment today sorts after others with the same count.
                        objSvc.CreateDatabaseParameter(8, ref prmSQLParam);

                        prmSQLParam[0].Value = tmp;
                        prmSQLParam[1].Value = p_strMedStoreID;
                        prmSQLParam[2].Value = p_strHjalririaID;
                        prmSQLParam[3].Value = tmp;
                        prmSQLParam[4].Value = p_strMedStoreID;
                        prmSQLParam[5].Value = p_strHjalririaID;
                        prmSQLParam[6].Value = p_strMedStoreID;
                        prmSQLParam[7].Value = p_strHjalririaID;
                    }
                    // Runs whichever of the two queries was prepared; both return windowid_chr,
                    // windowname_vchr and numcount, the columns read below.
                    lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, prmSQLParam);

                    // The service is released before the loop because m_lngGetMedStoreWin_Send
                    // opens its own for each candidate.
                    objSvc.Dispose();
                    objSvc = null;

                    if (dtbResult.Rows.Count > 0)
                    {
                        p_objMedStoreVO = new clsMedStoreWindowsVo();
                        DataRow row = null;
                        int wintotal = dtbResult.Rows.Count;
                        // Tries candidates from least to most loaded; for windows A with 0 sends
                        // and B with 2, A is tried first and B only if A has no dispensing window
                        // linked.
                        for (int i = 0; i < wintotal; i++)
                        {
                            row = dtbResult.Rows[i];
                            // On this path the processing order number is the window's current
                            // count, without the +1 used when an entry is reused; Convert.ToInt16
                            // throws above 32767.
                            p_objMedStoreVO.m_intWindowOrderNo = Convert.ToInt16(row["numcount"]);
                            p_objMedStoreVO.m_strWindowID = row["windowid_chr"].ToString();
                            p_objMedStoreVO.m_strWindowName = row["windowname_vchr"].ToString();
                            // The same object is passed for each candidate; the send method
                            // overwrites its dispensing fields every time, and its return code is
                            // not used here.
                            m_lngGetMedStoreWin_Send(blnSameRecipeType,tmp, p_strMedStoreID, p_strHjalririaID, ref p_objMedStoreVO);
                            if (!string.IsNullOrEmpty(p_objMedStoreVO.m_strSendWindowID))
                            {
                                break;
                            }
                        }
                        // No candidate had a linked dispensing window, so no assignment is
                        // returned.
                        if (string.IsNullOrEmpty(p_objMedStoreVO.m_strSendWindowID))
                        {
                            p_objMedStoreVO = null;
                        }
                    }
                    else
                    {
                        p_objMedStoreVO = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The error is only logged; lngRes keeps the code of the last query that ran,
                // which may report success even though the output is null.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 获得药房药盒窗口
        /// </summary>
        private long m_lngGetMedStoreWin_Send(bool p_blnSpecRecipe,string p_strCreateDat, string p_strMedStoreID, string p_strHjalririaID, ref clsMedStoreWindowsVo p_objMedStoreVO)
        {
            // Expects m_strWindowID on the object to be the chosen processing window, since it is
            // bound as the treatwinid_chr to match.
            long lngRes = -1;
            DataTable dtbResult = null;
            try
            {
                string strSQL = string.Empty;
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] prmSQLParam = null;
                //获取同一药房对处方窗口的优先关系 //将当前药窗正在使用的药盒窗口（忙的）排除
                strSQL = "select  windowid_chr, windowname_vchr, medstoreid_chr, windowflag_int,\r\n                                   numcount\r\n                              from (select a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,\r\n                                            a.windowflag_int,\r\n                                            sum(decode(c.sid_int, null, 0, 1)) as numcount\r\n                                       from t_bse_medstorewin a,\r\n                                            (select b.sid_int, b.sendwindowid_chr\r\n                                                from t_opr_recipesend b\r\n                                               where b.createdate_chr = ?\r\n                                                 and b.medstoreid_chr = ?\r\n                                                 and b.hjalririaid_chr = ?\r\n                                                 and b.pstatus_int = 2) c\r\n                                      where a.windowid_chr = c.sendwindowid_chr(+)\r\n                                        and a.medstoreid_chr = ? \r\n                                        and a.hjalririaid_chr = ?\r\n                                        and a.workstatus_int = 1\r\n                                      group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,\r\n                                               a.windowflag_int\r\n                                      order by numcount) d, t_opr_medstorewinrlt e\r\n                             where e.treatwinid_chr = ?\r\n                               and e.hjalririaid_chr = ?\r\n                               and e.givewinid_chr = d.windowid_chr\r\n                             order by numcount";
                objSvc.CreateDatabaseParameter(7, ref prmSQLParam);
                prmSQLParam[0].Value = p_strCreateDat;
                prmSQLParam[1].Value = p_strMedStoreID;
                prmSQLParam[2].Value = p_strHjalririaID;
                prmSQLParam[3].Value = p_strMedStoreID;
                prmSQLParam[4].Value = p_strHjalririaID;
                // The processing window set by the caller selects which dispensing windows are
                // linked.
                prmSQLParam[5].Value = p_objMedStoreVO.m_strWindowID;
                prmSQLParam[6].Value = p_strHjalririaID;
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, prmSQLParam);

                objSvc.Dispose();
                objSvc = null;
                if (dtbResult.Rows.Count > 0)
                {
                    p_objMedStoreVO.m_strSendWindowID = dtbResult.Rows[0]["windowid_chr"].ToString();
                    p_objMedStoreVO.m_strSendWindowName = dtbResult.Rows[0]["windowname_vchr"].ToString();
                    // The dispensing order number is the window's current count of status-2 sends,
                    // so an idle window gives 0.
                    p_objMedStoreVO.m_intSendWindowOrderNo = int.Parse(dtbResult.Rows[0]["numcount"].ToString());
                }
                else
                {
                    // Clears the fields to empty so the caller's IsNullOrEmpty test rejects this
                    // candidate; this matters because the same object is reused across candidates.
                    p_objMedStoreVO.m_strSendWindowID = string.Empty;
                    p_objMedStoreVO.m_strSendWindowName = string.Empty;
                    p_objMedStoreVO.m_intSendWindowOrderNo = 0;
                }
            }
            catch (Exception objEx)
            {
                // On an exception the dispensing fields keep whatever values they had before the
                // call.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(objEx);
            }            
            return lngRes;
        }

        /// <summary>
        /// 获取药房基本参数
        /// </summary>
        private DataTable m_dtGetSetting(string p_strHjalririaID, List<string> p_glstSettingID)
        {
            // Returns the rows of setid_chr and setstatus_int for the given IDs, or null if the
            // query fails or throws.
            long lngRes = -1;
            StringBuilder strbSetID = new StringBuilder(8 * p_glstSettingID.Count);
            // Builds one placeholder per ID: three IDs give "?,?,?". The capacity of 8 per ID is
            // only a starting size for the builder. An empty list leaves the IN list empty.
            for (int intIndex = 0; intIndex < p_glstSettingID.Count; intIndex++)
            {
                if (intIndex == 0)
                {
                    strbSetID.Append("?");
                }
                else
                {
                    strbSetID.Append(",?");
                }
            }
            //读取药房基本参数设置
            string strSQL = "select a.setid_chr,a.setstatus_int from t_sys_setting a where a.hjalririaid_chr = ?" 
                + " and a.setid_chr in (" + strbSetID.ToString().Trim() + ")";
            DataTable dtbResult = null;
            strbSetID = null;
            try
            {
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] prmSQLParam = null;
                // The hjalriria ID takes the first placeholder, so the count is the number of IDs
                // plus 1 and the IDs bind from index 1 in list order, trimmed.
                objSvc.CreateDatabaseParameter(p_glstSettingID.Count + 1, ref prmSQLParam);
                prmSQLParam[0].Value = p_strHjalririaID;
                for (int intIndex = 0; intIndex < p_glstSettingID.Count; intIndex++)
                {
                    prmSQLParam[intIndex + 1].Value = p_glstSettingID[intIndex].Trim();
                }
                // Setting IDs with no row for this hjalriria are simply absent from the result, so
                // callers keep their own defaults for them.
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, prmSQLParam);
                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(objEx); 
            }
            
            // Null when the query threw; the caller checks for null before reading rows.
            return dtbResult;
        }
    }
}
