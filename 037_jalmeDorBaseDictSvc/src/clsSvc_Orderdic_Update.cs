/*
 * Maintains the order item dictionary of one hjalriria inside COM+ transactions: adding or editing
 * an item row, its execution department rows and its alias, replacing its charge links, keeping
 * group names and the charge item isdedicated flag in step, enabling, disabling and deleting
 * items, and recording modification history. m_lngSaveOrderdicChargeItem2 drives the save path in
 * a fixed order: the add or modify method, the group name update, the soft delete of old links,
 * one link insert per charge item, the isdedicated update, then the history writer. It throws to
 * abort the transaction when the running code is not positive. m_lngDeleteOrderdic chains a hard
 * delete of live links with a soft delete of the item and its aliases. Methods that run SQL
 * themselves open their own clsHRPTableService and bind values by position to ? placeholders, and
 * most methods first call m_lngCheckCallPrivilege and return -1 when it is negative.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Collections.Generic;

namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// The class is a pooled serviced component whose calls run in a COM+ transaction, joining the
    /// caller's transaction or starting one. A public AutoComplete method votes to commit when it
    /// returns normally and to abort when an exception leaves it, so throwing is how the save and
    /// delete entry points roll back every write made during the call. The class declares no
    /// instance fields, so pooled instances carry no state from one call to the next.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsSvc_Orderdic_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        #region 获取最大Orderdic流水号(无事务)
        /// <summary>
        /// 获取最大Orderdic流水号
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetMaxOrdericID(string p_strHjalririaID, out string MaxOrdericId)
        {
            // Draws the next value of seq_orderdicid and returns it in MaxOrdericId as a
            // ten-character string left-padded with zeros, so 1234 becomes "0000001234"; Oracle's
            // lpad keeps only the first ten characters of a longer value. Each call consumes a
            // sequence value even if the caller never uses the id. MaxOrdericId is cleared first,
            // so on any failure it is empty rather than stale, and the return value is the query's
            // code, or 0 if the query never returned.
            long lngRes = 0;
            MaxOrdericId = string.Empty;
            string strSql = @" select lpad(seq_orderdicid.nextval,10,'0') p_strRecordID   from dual ";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                DataTable dtbTemp = new DataTable();
                // The query takes no parameters, and its code is kept as the method's result
                // whether or not a row came back.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtbTemp);

                // Both checks are needed: a positive code with an empty table leaves MaxOrdericId
                // empty instead of indexing a row that is not there.
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    MaxOrdericId = Convert.ToString(dtbTemp.Rows[0]["p_strRecordID"].ToString());
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so the caller learns of the failure only
                // from the return code and the empty id.
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                // The finally block disposes the service on every path that reached the try,
                // including after an exception.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 添加诊疗项目
        /// <summary>
        /// 添加诊疗项目
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngAddNewOrderdic(IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO p_objRecord, string p_strHjalririaID)
        {
            // Inserts a new order item row, then fills in and inserts its execution department
            // rows and reactivates or adds its alias. The item id must already be set on
            // p_objRecord, since nothing here generates one. The return value is the code of the
            // last statement that ran, not a combined result, so the caller sees the outcome of
            // the final step only.
            long lngRes = 0;
            // A negative privilege result ends the call with -1 before any SQL runs; zero or a
            // positive result lets it continue.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngAddNewOrderdic"); if (lngRes < 0) return -1;
            string strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            string strSql = @"insert into t_bse_bih_orderdic
            (orderdicid_chr, name_chr, des_vchr, usercode_chr, wbcode_chr,
             pycode_chr, execdept_chr, ordercateid_chr, itemid_chr,
             nullitemdosageunit_chr, nullitemuseunit_chr,
             nullitemdosetypeid_chr, sampleid_vchr, partid_vchr,
             engname_vchr, commname_vchr, nullitemfreqid_vchr,
             nullitemuse_dec, lisapplyunitid_chr, applytypeid_chr,
             newchargetype_int, opexecdept_chr,isdedicated,listypeid,hjalririaid_chr)
     values (?, ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?,
             ?, ?, ?,
             ?, ?, ?,
             ?, ?, ?,
             ?, ? ,?,?,?)";

            // One service instance is used for every statement in this method and is disposed in
            // the finally block.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            lngRes = 0;

            try
            {
                IDataParameter[] objPars = null;
                // The 25 values are bound by position, so the ++i order must match the column list
                // exactly, with the hjalriria id always last. A new column needs a placeholder, a
                // higher count and its value at the same position.
                objHRPSvc.CreateDatabaseParameter(25, out objPars);
                int i = -1;
                objPars[++i].Value = p_objRecord.m_strORDERDICID_CHR;
                objPars[++i].Value = p_objRecord.m_strNAME_CHR;
                objPars[++i].Value = p_objRecord.m_strDES_VCHR;
                objPars[++i].Value = p_objRecord.m_strUSERCODE_CHR;
                objPars[++i].Value = p_objRecord.m_strWBCODE_CHR;
                objPars[++i].Value = p_objRecord.m_strPYCODE_CHR;
                objPars[++i].Value = p_objRecord.m_strEXECDEPT_CHR;
                objPars[++i].Value = p_objRecord.m_strORDERCATEID_CHR;
                objPars[++i].Value = p_objRecord.m_strITEMID_CHR;
                objPars[++i].Value = p_objRecord.m_strNULLITEMDOSAGEUNIT_CHR;
                objPars[++i].Value = p_objRecord.m_strNULLITEMUSEUNIT_CHR;
                objPars[++i].Value = p_objRecord.m_strNULLITEMDOSETYPEID_CHR;
                objPars[++i].Value = p_objRecord.m_strSAMPLEID_VCHR;
                objPars[++i].Value = p_objRecord.m_strPARTID;
                objPars[++i].Value = p_objRecord.m_strENGNAME_VCHR;
                objPars[++i].Value = p_objRecord.m_strCOMMNAME_VCHR;
                objPars[++i].Value = p_objRecord.m_strNULLITEMFREQID_VCHR;
                objPars[++i].Value = p_objRecord.m_strNULLITEMUSE_DEC;
                objPars[++i].Value = p_objRecord.m_strLISAPPLYUNITID_CHR;
                objPars[++i].Value = p_objRecord.m_strAPPLYTYPEID_CHR;
                objPars[++i].Value = p_objRecord.m_intNEWCHARGETYPE_INT;
                objPars[++i].Value = p_objRecord.m_strOPExecDeptID_chr;
                objPars[++i].Value = p_objRecord.m_intIsDedicated;
                objPars[++i].Value = p_objRecord.m_strLISTYPEID;
                objPars[++i].Value = p_strHjalririaID;
                long lngRowAffected = -1;
                lngRes = 0;
                // The insert's code is held only until the alias lookup below overwrites lngRes.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);

                #region 别名操作
                //只停不用操作必须放在此位置,不能放在添加新的时候
                //判断别名表是否存在该诊疗项目,不存在,新增之.不新增,做启用/停用操作,只处理启用/停用   
                strSql = @"select a.orderdicid_chr
                              from t_bse_itemalias_order a
                             where a.deleted_int=0 and  a.orderdicid_chr = ?
                               and a.name_chr = ?
                               and a.hjalririaid_chr = ? ";

                // Looks up a live alias with the same item id and trimmed name in this hjalriria.
                // The steps that follow run only when this lookup call succeeds, whatever the
                // insert returned.
                System.Data.DataTable dt = new System.Data.DataTable();
                // Only the supplied name is trimmed for this lookup; the stored name_chr is
                // compared as it is.
                objHRPSvc.CreateDatabaseParameter(3, out objPars);
                objPars[0].Value = p_objRecord.m_strORDERDICID_CHR;
                objPars[1].Value = p_objRecord.m_strNAME_CHR.Trim();
                objPars[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objPars);

                // Whether the alias is updated or inserted is decided later by dt.Rows.Count, not
                // by this code.
                if (lngRes > 0)
                {

                    // With no execution departments supplied, entries are built for each flag for
                    // this hjalriria, skipping a flag that already has a row for it. The hjalriria
                    // query filters by id, so it yields at most this hjalriria and an unknown id
                    // adds nothing. The built entries carry no execution department id.
                    if (p_objRecord.m_lstOrderdicExecDeptVO == null || p_objRecord.m_lstOrderdicExecDeptVO.Count <= 0)
                    {
                        // A null list is replaced on the caller's object, so after the call
                        // p_objRecord also holds every entry built here;
                        // m_lngSaveOrderdicChargeItem2 passes its own record object straight
                        // through.
                        if (p_objRecord.m_lstOrderdicExecDeptVO == null)
                        {
                            p_objRecord.m_lstOrderdicExecDeptVO = new List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO>();
                        }
                        strSql = @"select a.hjalririaid_chr from t_bse_hjalririainfo a where a.hjalririaid_chr = ?";
                        System.Data.DataTable dtHjalriria = new System.Data.DataTable();
                        IDataParameter[] objParsHispital = null;
                        objHRPSvc.CreateDatabaseParameter(1, out objParsHispital);
                        objParsHispital[0].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtHjalriria, objParsHispital);
                        // iFlag takes only the values 1 and 2, and the hjalriria query yields at
                        // most one row, so at most two entries are built here.
                        for (int iFlag = 1; iFlag < 3; iFlag++)
                        {
                            strSql = @"select a.hjalririaid_chr
                                          from t_bse_bih_orderdic_execdept a
                                         where a.orderdicid_chr = ?
                                           and a.flag_int = ?
                                           and a.hjalririaid_chr = ? ";
                            System.Data.DataTable dtExetime = new System.Data.DataTable();
                            objHRPSvc.CreateDatabaseParameter(3, out objPars);
                            objPars[0].Value = p_objRecord.m_strORDERDICID_CHR;
                            objPars[1].Value = iFlag;
                            objPars[2].Value = p_strHjalririaID;
                            // Each lookup's code overwrites lngRes; the insert and alias steps
                            // further down replace it again.
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtExetime, objPars);
                            List<string> lstExecdeptID = new List<string>();
                            for (int j = 0; j < dtExetime.Rows.Count; j++)
                            {
                                lstExecdeptID.Add(dtExetime.Rows[0][0].ToString().Trim());
                            }
                            int iCount = dtHjalriria.Rows.Count;
                            if (iCount > 0)
                            {
                                for (int j = 0; j < iCount; j++)
                                {
                                    jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO objOrderdicExectime = null;
                                    if (!lstExecdeptID.Contains(dtHjalriria.Rows[j][0].ToString().Trim()))
                                    {
                                        objOrderdicExectime = new jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO();
                                        objOrderdicExectime.m_strHjalririaId = dtHjalriria.Rows[j][0].ToString().Trim();
                                        objOrderdicExectime.m_strOrderdicId = p_objRecord.m_strORDERDICID_CHR;
                                        objOrderdicExectime.m_intFlag = iFlag;
                                        p_objRecord.m_lstOrderdicExecDeptVO.Add(objOrderdicExectime);
                                    }
                                }
                            }
                        }
                    }
                    //修改执行科室时间
                    if (p_objRecord.m_lstOrderdicExecDeptVO != null && p_objRecord.m_lstOrderdicExecDeptVO.Count > 0)
                    {
                        // In this add path nothing is deleted first, so every entry, supplied or
                        // built, becomes a new row; two entries with the same hjalriria and flag
                        // give two rows.
                        List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO> lstExecDeptVO = new List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO>();
                        foreach (jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO objExecDeptVO in p_objRecord.m_lstOrderdicExecDeptVO)
                        {
                            lstExecDeptVO.Add(objExecDeptVO);
                        }
                        if (lstExecDeptVO.Count > 0)
                        {
                            // The four placeholders take hjalriria, item id, execution department
                            // id and flag, matching the order of the column arrays and the DbType
                            // array below.
                            strSql = @"insert into t_bse_bih_orderdic_execdept(hjalririaid_chr, orderdicid_chr, execdeptid_chr, flag_int) values (?, ?, ?, ?)";
                            int iExtRecord = lstExecDeptVO.Count;
                            // The batch call takes column-major arrays, obj[column][row], with one
                            // DbType per column in placeholder order. For two entries, obj[0] =
                            // {hjalriria1, hjalriria2} and obj[3] = {flag1, flag2}.
                            DbType[] types = new DbType[] { System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.Int32 };
                            object[][] obj = new object[4][];
                            for (int j = 0; j < 4; ++j)
                            {
                                obj[j] = new object[iExtRecord];
                            }
                            // Row j of every column comes from entry j, so the four arrays always
                            // have the same length as the entry list.
                            for (int j = 0; j < iExtRecord; j++)
                            {
                                obj[0][j] = lstExecDeptVO[j].m_strHjalririaId;
                                obj[1][j] = lstExecDeptVO[j].m_strOrderdicId;
                                obj[2][j] = lstExecDeptVO[j].m_strExecdeptId;
                                obj[3][j] = lstExecDeptVO[j].m_intFlag;
                            }
                            // The batch code replaces lngRes but does not stop the alias step that
                            // follows.
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, obj, types);
                        }
                    }
                    //判断是否已经存在别名,已经存在直接更新,否则新增
                    if (dt.Rows.Count > 0)
                    {
                        // Setting status_int and sourceflag_int to 1 writes the same values the
                        // insert branch uses, so an existing matching alias ends in the same state
                        // as a new one.
                        strSql = @"update t_bse_itemalias_order
                                       set status_int = 1, sourceflag_int = 1
                                     where deleted_int=0 and   orderdicid_chr = ?
                                       and name_chr = ?
                                       and hjalririaid_chr = ? ";

                        objHRPSvc.CreateDatabaseParameter(3, out objPars);
                        objPars[0].Value = p_objRecord.m_strORDERDICID_CHR;
                        objPars[1].Value = p_objRecord.m_strNAME_CHR;
                        objPars[2].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
                    }
                    else
                    {
                        // status_int is bound as a parameter while sourceflag_int is the literal
                        // 1, which leaves seven placeholders for the seven parameters below.
                        strSql = @"insert into t_bse_itemalias_order
                                              (orderdicid_chr,
                                               name_chr,
                                               usercode_chr,
                                               pycode_chr,
                                               wbcode_chr,
                                               status_int,
                                               sourceflag_int,
                                               hjalririaid_chr)
                                            values
                                              (?, ?, ?, ?, ?, ?, 1, ?) ";

                        objHRPSvc.CreateDatabaseParameter(7, out objPars);
                        objPars[0].Value = p_objRecord.m_strORDERDICID_CHR;
                        objPars[1].Value = p_objRecord.m_strNAME_CHR;
                        objPars[2].Value = p_objRecord.m_strUSERCODE_CHR;
                        objPars[3].Value = p_objRecord.m_strPYCODE_CHR;
                        objPars[4].Value = p_objRecord.m_strWBCODE_CHR;
                        // Setting DbType makes status_int go out as a 16-bit integer instead of a
                        // type inferred from the boxed int.
                        objPars[5].DbType = DbType.Int16;
                        objPars[5].Value = 1;
                        objPars[6].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
                    }
                }
                // dt is released here only on the normal path; when an exception is thrown it is
                // left to the garbage collector.
                dt.Dispose();
                dt = null;
                #endregion


            }
            catch (Exception objEx)
            {
                // A failure anywhere in the try is logged and swallowed, and the method returns
                // the code held at that moment, which may come from a step that had succeeded.
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }
            return lngRes;
        }
        #endregion

        #region 添加诊疗与收费关系
        /// <summary>
        /// 添加诊疗与收费关系(无事务)
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngAddNewOrderdicCharge2(IPrincipal p_objPrincipal, out string p_strRecordID, jalmeDor.Base.ValueObject.clsT_aid_bih_orderdic_charge_VO p_objRecord, string p_strHjalririaID)
        {
            // Draws a new link id, returns it through p_strRecordID and inserts one
            // t_aid_bih_orderdic_charge row for p_objRecord under that id. The id query runs
            // before the try block, so an exception there is not logged by this method and reaches
            // the caller, whose handler logs and rethrows it.
            long lngRes = 0;
            p_strRecordID = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngAddNewOrderdicCharge2"); if (lngRes < 0) return -1;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            lngRes = 0;
            //保存诊疗与收费关系(t_bse_bih_orderdic_charge)
            //获取MOB最大序列值
            string strsql = @"   select lpad(seq_ocmapid.NEXTVAL,18,'0') p_strRecordID   from dual ";
            DataTable dtbTemp = new DataTable();//利用内存表存储临时值
            // The id is the next seq_ocmapid value left-padded with zeros to 18 characters, so 57
            // becomes "000000000000000057".
            lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strsql, out dtbTemp);
            if (lngRes > 0 && dtbTemp.Rows.Count > 0)
            {
                p_strRecordID = Convert.ToString(dtbTemp.Rows[0]["p_strRecordID"].ToString());
            }
            else
            {
                // Without an id no link is inserted and -1 is returned; the caller's loop then
                // stops and the save throws.
                return -1;
            }
            if (lngRes < 0) return lngRes;
            string strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            strsql = @"insert into t_aid_bih_orderdic_charge
                                  (ocmapid_chr,
                                   orderdicid_chr,
                                   itemid_chr,
                                   qty_int,
                                   type_int,
                                   usescope_int,
                                   continueusetype_int,
                                   continuefreqid_chr,
                                   plusflag_int,
                                   executeflag_int,
                                   executedeptid_chr,
                                   inureflag_int,
                                   hjalririaid_chr)
                                values
                                  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
            try
            {
                IDataParameter[] objPars = null;
                // 13 positional values, in the column order of the insert, with the hjalriria id
                // last.
                objHRPSvc.CreateDatabaseParameter(13, out objPars);
                // The key column takes the id drawn above, which is also the value handed back to
                // the caller in p_strRecordID.
                objPars[0].Value = p_strRecordID;
                objPars[1].Value = p_objRecord.m_strORDERDICID_CHR;
                objPars[2].Value = p_objRecord.m_strITEMID_CHR;
                objPars[3].Value = p_objRecord.m_intQTY_INT;
                objPars[4].Value = p_objRecord.m_intTYPE_INT;
                objPars[5].Value = p_objRecord.m_intUSESCOPE_INT;
                objPars[6].Value = p_objRecord.m_intCONTINUEUSETYPE_INT;
                objPars[7].Value = p_objRecord.m_strCONTINUEFREQID_CHR;
                objPars[8].Value = p_objRecord.m_strPlusFlag;
                objPars[9].Value = p_objRecord.m_strExecuteFlag;
                objPars[10].Value = p_objRecord.m_strExecuteDeptId;
                objPars[11].Value = p_objRecord.m_strInureFlag;
                objPars[12].Value = p_strHjalririaID;
                long lngRowAffected = -1;
                lngRes = 0;
                // The insert's code is the method's result, and the caller treats anything not
                // positive as a failed link.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strsql, out lngRowAffected, objPars);
            }
            catch (Exception objEx)
            {
                // An exception here is logged and swallowed, so the caller sees only the code
                // lngRes held when it was thrown.
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }
            return lngRes;

        }
        #endregion

        #region 修改诊疗项目
        /// <summary>
        /// 修改诊疗项目
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngModifyOrderdicByOrderdicid(IPrincipal p_objPrincipal, string p_strOrderdicid, jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO p_objRecord, string p_strHjalririaID)
        {
            // Updates the live item row with trimmed values from p_objRecord, then replaces its
            // execution department rows and updates or adds its alias. Every string field passed
            // through Trim must be non-null: a null throws, is logged, and the method returns 0
            // with nothing written, because lngRes is 0 before the try starts. The result is
            // otherwise the code of the last step that ran.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngModifyOrderdicByOrderdicid"); if (lngRes < 0) return -1;

            string strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // execdept_chr and nullitemdosageunit_chr are written only on insert, so this update
            // leaves them unchanged. Only live rows of this hjalriria are touched.
            string strSql = @"update t_bse_bih_orderdic
                                   set name_chr               = ?,
                                       des_vchr               = ?,
                                       usercode_chr           = ?,
                                       wbcode_chr             = ?,
                                       pycode_chr             = ?,
                                       ordercateid_chr        = ?,
                                       itemid_chr             = ?,
                                       engname_vchr           = ?,
                                       commname_vchr          = ?,
                                       nullitemdosetypeid_chr = ?,
                                       nullitemfreqid_vchr    = ?,
                                       nullitemuse_dec        = ?,
                                       nullitemuseunit_chr    = ?,
                                       sampleid_vchr          = ?,
                                       partid_vchr            = ?,
                                       lisapplyunitid_chr     = ?,
                                       applytypeid_chr        = ?,
                                       newchargetype_int      = ?,
                                       opexecdept_chr         = ?,
                                       isdedicated            = ?,
                                       listypeid              = ?
                                 where  deleted_int=0 and   orderdicid_chr = ?
                                   and hjalririaid_chr = ? ";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            lngRes = 0;

            try
            {
                IDataParameter[] objPars = null;
                // Twenty-three values by position: the 21 set columns in order, then the item id
                // and the hjalriria id for the where clause. opexecdept_chr, listypeid and the
                // hjalriria id are bound without Trim, so null is accepted there.
                objHRPSvc.CreateDatabaseParameter(23, out objPars);
                int i = -1;
                objPars[++i].Value = p_objRecord.m_strNAME_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strDES_VCHR.Trim();
                objPars[++i].Value = p_objRecord.m_strUSERCODE_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strWBCODE_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strPYCODE_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strORDERCATEID_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strITEMID_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strENGNAME_VCHR.Trim();
                objPars[++i].Value = p_objRecord.m_strCOMMNAME_VCHR.Trim();
                objPars[++i].Value = p_objRecord.m_strNULLITEMDOSETYPEID_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strNULLITEMFREQID_VCHR.Trim();
                objPars[++i].Value = p_objRecord.m_strNULLITEMUSE_DEC.Trim();
                objPars[++i].Value = p_objRecord.m_strNULLITEMUSEUNIT_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strSAMPLEID_VCHR.Trim();
                objPars[++i].Value = p_objRecord.m_strPARTID.Trim();
                objPars[++i].Value = p_objRecord.m_strLISAPPLYUNITID_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_strAPPLYTYPEID_CHR.Trim();
                objPars[++i].Value = p_objRecord.m_intNEWCHARGETYPE_INT;
                objPars[++i].Value = p_objRecord.m_strOPExecDeptID_chr;
                objPars[++i].Value = p_objRecord.m_intIsDedicated;
                objPars[++i].Value = p_objRecord.m_strLISTYPEID;
                // The where clause uses p_strOrderdicid rather than p_objRecord's id;
                // m_lngSaveOrderdicChargeItem2 passes p_objRecord.m_strORDERDICID_CHR for both.
                objPars[++i].Value = p_strOrderdicid.Trim();
                objPars[++i].Value = p_strHjalririaID;
                long lngRowAffected = -1;
                lngRes = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);

                #region 别名操作
                //只停不用操作必须放在此位置,不能放在添加新的时候
                //判断别名表是否存在该诊疗项目,不存在,新增之.不新增,做启用/停用操作,只处理启用/停用   
                strSql = "select a.orderdicid_chr from t_bse_itemalias_order a where a.deleted_int=0 and   a.orderdicid_chr = ? and hjalririaid_chr=? ";
                DataTable dt = new DataTable();
                objHRPSvc.CreateDatabaseParameter(2, out objPars);
                objPars[0].Value = p_strOrderdicid.Trim();
                objPars[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objPars);

                if (lngRes > 0)
                {

                    // The same gap-filling as in m_lngAddNewOrderdic: with no supplied entries,
                    // entries are built for flags 1 and 2 where the table has none, and they are
                    // added to p_objRecord's list.
                    if (p_objRecord.m_lstOrderdicExecDeptVO == null || p_objRecord.m_lstOrderdicExecDeptVO.Count <= 0)
                    {
                        if (p_objRecord.m_lstOrderdicExecDeptVO == null)
                        {
                            p_objRecord.m_lstOrderdicExecDeptVO = new List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO>();
                        }
                        strSql = @"select a.hjalririaid_chr from t_bse_hjalririainfo a where a.hjalririaid_chr = ? ";
                        System.Data.DataTable dtHjalriria = new System.Data.DataTable();
                        IDataParameter[] objParsHjalriria = null;
                        objHRPSvc.CreateDatabaseParameter(1, out objParsHjalriria);
                        objParsHjalriria[0].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtHjalriria, objParsHjalriria);
                        for (int iFlag = 1; iFlag < 3; iFlag++)
                        {
                            strSql = "select a.hjalririaid_chr from t_bse_bih_orderdic_execdept a where a.orderdicid_chr = ? and a.flag_int = ? and a.hjalririaid_chr = ? ";
                            System.Data.DataTable dtExetime = new System.Data.DataTable();
                            objHRPSvc.CreateDatabaseParameter(3, out objPars);
                            // The item id is trimmed here and in the built entries, so built rows
                            // carry the trimmed id.
                            objPars[0].Value = p_strOrderdicid.Trim();
                            objPars[1].Value = iFlag;
                            objPars[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtExetime, objPars);
                            List<string> lstExecdeptCode = new List<string>();
                            for (int j = 0; j < dtExetime.Rows.Count; j++)
                            {
                                lstExecdeptCode.Add(dtExetime.Rows[0][0].ToString().Trim());
                            }
                            int iCount = dtHjalriria.Rows.Count;
                            if (iCount > 0)
                            {
                                for (int j = 0; j < iCount; j++)
                                {
                                    jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO objOrderdicExectime = null;
                                    if (!lstExecdeptCode.Contains(dtHjalriria.Rows[j][0].ToString().Trim()))
                                    {
                                        objOrderdicExectime = new jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO();
                                        objOrderdicExectime.m_strHjalririaId = dtHjalriria.Rows[j][0].ToString().Trim();
                                        objOrderdicExectime.m_strOrderdicId = p_strOrderdicid.Trim();
                                        objOrderdicExectime.m_intFlag = iFlag;
                                        p_objRecord.m_lstOrderdicExecDeptVO.Add(objOrderdicExectime);
                                    }
                                }
                            }
                        }
                    }
                    //修改执行科室时间
                    if (p_objRecord.m_lstOrderdicExecDeptVO != null && p_objRecord.m_lstOrderdicExecDeptVO.Count > 0)
                    {
                        List<string> lstCheckCodes = new List<string>();
                        List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO> lstExecDeptVO = new List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO>();
                        List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO> lstDeleteExecDeptVO = new List<jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO>();
                        foreach (jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_execdept_VO objExecDeptVO in p_objRecord.m_lstOrderdicExecDeptVO)
                        {
                            // The key is a plain concatenation, e.g. "H01" + "0000001234" + 1
                            // gives "H0100000012341". It yields one delete per hjalriria, item and
                            // flag, however many entries share that key.
                            string strOnlyCode = objExecDeptVO.m_strHjalririaId + objExecDeptVO.m_strOrderdicId + objExecDeptVO.m_intFlag;
                            if (!lstCheckCodes.Contains(strOnlyCode))
                            {
                                lstCheckCodes.Add(strOnlyCode);
                                lstExecDeptVO.Add(objExecDeptVO);
                            }
                            // Despite its name this list receives every entry, duplicates
                            // included, and feeds the insert. The delete-then-insert therefore
                            // replaces all rows for each hjalriria, item and flag with the supplied
                            // entries.
                            lstDeleteExecDeptVO.Add(objExecDeptVO);
                        }
                        // A delete row is produced only for keys present in the entries, so
                        // supplying entries for flag 1 alone leaves the item's flag 2 rows
                        // untouched.
                        strSql = @"delete from t_bse_bih_orderdic_execdept where hjalririaid_chr = ? and orderdicid_chr = ? and flag_int = ?";
                        // The delete batch is sized from the de-duplicated list, one row per
                        // hjalriria, item and flag key.
                        int iDeleteRecord = lstExecDeptVO.Count;
                        DbType[] DeleteTypes = new DbType[] { System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.Int32 };
                        object[][] objDelete = new object[3][];
                        for (int j = 0; j < 3; ++j)
                        {
                            objDelete[j] = new object[iDeleteRecord];
                        }
                        for (int j = 0; j < iDeleteRecord; j++)
                        {
                            objDelete[0][j] = lstExecDeptVO[j].m_strHjalririaId;
                            objDelete[1][j] = lstExecDeptVO[j].m_strOrderdicId;
                            objDelete[2][j] = lstExecDeptVO[j].m_intFlag;
                        }
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objDelete, DeleteTypes);
                        // The inserts run only when the delete batch code is not negative; if the
                        // delete fails, the old rows stay, no new rows are added, and the alias
                        // step still runs.
                        if (lngRes > -1)
                        {
                            if (lstDeleteExecDeptVO.Count > 0)
                            {
                                strSql = @"insert into t_bse_bih_orderdic_execdept(hjalririaid_chr, orderdicid_chr, execdeptid_chr, flag_int) values (?, ?, ?, ?)";
                                int iExtRecord = lstDeleteExecDeptVO.Count;
                                DbType[] types = new DbType[] { System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.Int32 };
                                object[][] obj = new object[4][];
                                for (int j = 0; j < 4; ++j)
                                {
                                    obj[j] = new object[iExtRecord];
                                }
                                for (int j = 0; j < iExtRecord; j++)
                                {
                                    obj[0][j] = lstDeleteExecDeptVO[j].m_strHjalririaId;
                                    obj[1][j] = lstDeleteExecDeptVO[j].m_strOrderdicId;
                                    obj[2][j] = lstDeleteExecDeptVO[j].m_strExecdeptId;
                                    obj[3][j] = lstDeleteExecDeptVO[j].m_intFlag;
                                }
                                // The insert batch code becomes lngRes, and the alias step below
                                // overwrites it again.
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, obj, types);
                            }
                        }
                    }


                    //判断是否已经存在别名,已经存在直接更新,否则新增
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Only aliases with sourceflag_int = 1 receive the new name and codes;
                        // other live aliases of the item keep theirs, and status_int is left as it
                        // is.
                        strSql = "update t_bse_itemalias_order a\r\n" +
                                 "   set a.name_chr     = ?,\r\n" +
                                 "       a.usercode_chr = ?,\r\n" +
                                 "       a.pycode_chr   = ?,\r\n" +
                                 "       a.wbcode_chr   = ?\r\n" +
                                 " where a.deleted_int=0 and   a.orderdicid_chr = ?\r\n" +
                                 "   and a.sourceflag_int = 1\r\n" +
                                 "   and a.hjalririaid_chr = ? ";

                        objHRPSvc.CreateDatabaseParameter(6, out objPars);
                        // i is reused from the item update and reset to -1 so the six values start
                        // at index 0.
                        i = -1;
                        objPars[++i].Value = p_objRecord.m_strNAME_CHR.Trim();
                        objPars[++i].Value = p_objRecord.m_strUSERCODE_CHR.Trim();
                        objPars[++i].Value = p_objRecord.m_strPYCODE_CHR.Trim();
                        objPars[++i].Value = p_objRecord.m_strWBCODE_CHR.Trim();
                        objPars[++i].Value = p_strOrderdicid.Trim();
                        objPars[++i].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
                    }
                    else
                    {
                        // Reached when the item has no live alias in this hjalriria at all; the
                        // new alias takes the untrimmed name and codes, while the item id is
                        // trimmed.
                        strSql = @"insert into t_bse_itemalias_order
                                            (orderdicid_chr, name_chr, usercode_chr, pycode_chr, wbcode_chr,
                                             status_int, sourceflag_int,hjalririaid_chr)
                                     values (?, ?, ?, ?, ?,
                                             ?, 1,?)";

                        objHRPSvc.CreateDatabaseParameter(7, out objPars);
                        objPars[0].Value = p_strOrderdicid.Trim();
                        objPars[1].Value = p_objRecord.m_strNAME_CHR;
                        objPars[2].Value = p_objRecord.m_strUSERCODE_CHR;
                        objPars[3].Value = p_objRecord.m_strPYCODE_CHR;
                        objPars[4].Value = p_objRecord.m_strWBCODE_CHR;
                        objPars[5].DbType = DbType.Int16;
                        objPars[5].Value = 1;
                        objPars[6].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
                    }
                }
                #endregion
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            // The result is the last step's code, normally that of the alias update or insert.
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 向字典中添加和诊疗有关的收费项目后，需要更新收费项目的属性isdedicated
        /// </summary>
        /// <param name="p_objRecord">诊疗</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngUpdateChargeIsDedicated(jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO p_objRecord, string p_strHjalririaID)
        {
            // Copies the item's isdedicated value to its chief charge item, the charge item whose
            // id is p_objRecord.m_strITEMID_CHR, in this hjalriria. No privilege check is made
            // here. lngRes starts at -1, so an exception before the statement returns -1 rather
            // than 0.
            long lngRes = -1;
            long lngRowAffected = 0;
            // HAVING without GROUP BY treats all link rows of the item as one group: links to
            // charge items A and A give a count of 1 and the charge item is updated, links to A
            // and B give 2 and nothing changes, and an item with no links gives 0 and nothing
            // changes.
            string strSql = @"update t_bse_chargeitem a
                               set a.isdedicated = ?
                             where a.deleted_int=0 and   a.itemid_chr = ?
                               and exists (select 1
                                      from t_aid_bih_orderdic_charge b
                                     where b.orderdicid_chr = ? having
                                     count(distinct b.itemid_chr) = 1)
                               and a.hjalririaid_chr = ?";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objpars = null;
                // Four values in placeholder order: the new flag, the charge item id, the order
                // item id for the subquery, then the hjalriria id.
                objHRPSvc.CreateDatabaseParameter(4, out objpars);
                objpars[0].Value = p_objRecord.m_intIsDedicated;
                objpars[1].Value = p_objRecord.m_strITEMID_CHR;
                objpars[2].Value = p_objRecord.m_strORDERDICID_CHR;
                objpars[3].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objpars);

            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }


        #region 删除诊疗与收费的关系

        /// <summary>
        /// 删除诊疗与收费的关系
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngDelOrderdicCharge(IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO p_objRecord, string p_strHjalririaID)
        {
            // Soft-deletes every live link of the order item in this hjalriria; the rows stay in
            // the table. It returns the statement's code, or 0 if the statement throws.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngAddNewOrderdicCharge2"); if (lngRes < 0) return -1;

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            lngRes = 0;
            try
            {
                //删除诊疗与收费关系
                string strSql = @"update t_aid_bih_orderdic_charge set deleted_int=1
                                   where deleted_int=0 and   orderdicid_chr = ?
                                     and hjalririaid_chr = ?";

                long lngRowAffected = -1;
                IDataParameter[] objPars = null;
                objHRPSvc.CreateDatabaseParameter(2, out objPars);
                objPars[0].Value = p_objRecord.m_strORDERDICID_CHR;
                objPars[1].Value = p_strHjalririaID;
                lngRes = 0;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
                // Returning from inside the try still runs the finally block, so the service is
                // disposed on this path too.
                if (lngRes < 0) return lngRes;
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }


            return lngRes;
        }
        #endregion

        #region 彻底删除诊疗项目
        /// <summary>
        /// 彻底删除诊疗项目
        /// </summary>
        /// <param name="p_strOrderdicid"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteOrderdic(IPrincipal p_objPrincipal, string p_strOrderdicid, string p_strHjalririaID)
        {
            // Removes an item in two steps that run in this order: its live links are hard-deleted
            // first, then the item and its aliases are soft-deleted. Any result of 0 or less,
            // including a privilege result of exactly 0, skips the later steps and throws. Because
            // the exception leaves this AutoComplete method, the transaction is aborted.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngDeleteOrderdicByOrderdicid"); if (lngRes < 0) return -1;
            #region 删除诊疗项目
            if (lngRes > 0)//判断权限检查是否成功
            {
                lngRes = 0;
                //开始删除诊疗与收费关系
                lngRes = m_lngDeleteOrderdicChargeByOrderdicID(p_objPrincipal, p_strOrderdicid, p_strHjalririaID);
            }
            if (lngRes > 0)//判断是否成功删除诊疗与收费关系
            {
                lngRes = 0;
                //开始删除诊疗项目
                lngRes = m_lngDeleteOrderdicByOrderdicid(p_objPrincipal, p_strOrderdicid, p_strHjalririaID);
            }
            // The exception is not caught here, so it propagates to the caller as well as aborting
            // the transaction.
            if (lngRes <= 0)
            {
                throw new Exception("删除诊疗项目错误！");
            }
            #endregion
           
            return lngRes;
        }
        #endregion

        #region 彻底删除诊疗与收费关系
        /// <summary>
        /// 彻底删除诊疗与收费关系
        /// </summary>
        /// <param name="p_strOrderdicID"></param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngDeleteOrderdicChargeByOrderdicID(IPrincipal p_objPrincipal, string p_strOrderdicID, string p_strHjalririaID)
        {
            // Physically deletes the item's live link rows in this hjalriria; links already
            // soft-deleted stay in the table. Both the stored column and the parameter are
            // trimmed, so ids with surrounding spaces still match.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngDeleteOrderdicChargeByOcmapid");
            if (lngRes < 0) return -1;

            string strSql = "delete from t_aid_bih_orderdic_charge where deleted_int=0 and  trim(orderdicid_chr) = ? and hjalririaid_chr=?";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objPars = null;
                long lngRowAffected = -1;
                objHRPSvc.CreateDatabaseParameter(2, out objPars);
                // The value is trimmed in C# and the column with Oracle trim, so " 0000001234" and
                // "0000001234" compare equal.
                objPars[0].Value = p_strOrderdicID.Trim();
                objPars[1].Value = p_strHjalririaID;

                lngRes = 0;
                // The delete's code is returned to m_lngDeleteOrderdic, which goes on to the item
                // delete only when it is positive.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 删除诊疗项目
        /// <summary>
        /// 删除诊疗项目
        /// </summary>
        /// <param name="p_strOrderdicid"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteOrderdicByOrderdicid(IPrincipal p_objPrincipal, string p_strOrderdicid, string p_strHjalririaID)
        {
            // Soft-deletes the item, then all its live aliases in this hjalriria. The return code
            // is that of the alias update, which overwrites the item update's code.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngDeleteOrderdicByOrderdicid"); if (lngRes < 0) return -1;

            string strSql = @"update t_bse_bih_orderdic set deleted_int=1
                               where deleted_int=0 and orderdicid_chr = ?
                                 and hjalririaid_chr = ?";

            long lngRowAffected = -1;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objPars = null;
                objHRPSvc.CreateDatabaseParameter(2, out objPars);
                // Unlike the link delete, the item id is compared here without trimming on either
                // side.
                objPars[0].Value = p_strOrderdicid;
                objPars[1].Value = p_strHjalririaID;
                lngRes = 0;

                // The item update's code is not checked; the alias update runs regardless.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);

                strSql = "update t_bse_itemalias_order set deleted_int=1 where deleted_int=0 and orderdicid_chr = ? and hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objPars);
                objPars[0].Value = p_strOrderdicid;
                objPars[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 启停诊疗项目
        /// <summary>
        /// 启用/停用诊疗项目
        /// </summary>
        /// <param name="p_strOrderdicid"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngStopItemsByOrderdicid(IPrincipal p_objPrincipal, string p_strOrderdicid, bool m_blUsed, string p_strEmpID, string p_strHjalririaID)
        {
            // Sets status_int from m_blUsed, passed as the string "1" or "0". History is written
            // only when a row actually changed, so an unknown, deleted or other-hjalriria item
            // leaves no trace. The history call's result is ignored, so a failed history write
            // does not change the return code.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngStopItemsByOrderdicid"); if (lngRes < 0) return -1;
            string strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSql = "";
            strSql = @"update t_bse_bih_orderdic
                           set status_int = ?
                         where deleted_int=0 and   orderdicid_chr = ?
                           and hjalririaid_chr = ? ";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = 0;
                long lngRowAffected = -1;
                IDataParameter[] objPars = null;
                objHRPSvc.CreateDatabaseParameter(3, out objPars);
                // The value is a string, so the database receives "1" for enable and "0" for
                // disable.
                objPars[0].Value = Convert.ToString(m_blUsed ? 1 : 0);
                objPars[1].Value = p_strOrderdicid.Trim();
                objPars[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
                if (lngRes > 0 && lngRowAffected > 0)
                {
                    //保存修改痕迹
                    jalmeDor.Base.ValueObject.clsModifyOrderdic[] objModifyOrderdicArr = new jalmeDor.Base.ValueObject.clsModifyOrderdic[1];
                    objModifyOrderdicArr[0] = new jalmeDor.Base.ValueObject.clsModifyOrderdic();
                    // m_intType 1 marks a status change in the history; the save path uses 5 for a
                    // newly added item.
                    objModifyOrderdicArr[0].m_intType = 1;
                    string strModifyContext = string.Empty;
                    // The context text is chosen from m_blUsed alone, not from the status the row
                    // had before, so enabling an item that was already enabled still records a
                    // change.
                    if (m_blUsed)
                    {
                        strModifyContext = "诊疗项目: 停用->启用";

                    }
                    else
                    {
                        strModifyContext = "诊疗项目: 启用->停用";
                    }
                    objModifyOrderdicArr[0].m_strModifyContext = strModifyContext;
                    // p_strEmpID must be non-empty, or the history method returns -1 without
                    // writing anything.
                    m_lngSaveOrderdicHistory(p_objPrincipal, p_strEmpID, p_strOrderdicid.Trim(), objModifyOrderdicArr, p_strHjalririaID);
                }
            }
            catch (Exception objEx)
            {
                // A null p_strOrderdicid throws at Trim and is logged here; lngRes is 0 at that
                // point, so the method returns 0.
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }
            return lngRes;

        }
        #endregion

        #region 保存修改痕迹
        /// <summary>
        /// 保存修改痕迹(有事务)
        /// </summary>
        /// <param name="p_strOrderdicID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngSaveOrderdicHistory(IPrincipal p_objPrincipal, string p_strEmpID, string p_strOrderdicID, jalmeDor.Base.ValueObject.clsModifyOrderdic[] p_objRecordArr, string p_strHjalririaID)
        {
            // Writes one header row to t_aid_bih_modifyorderdic and one detail row per entry of
            // p_objRecordArr, tied together by one seq_bih_modifyorderdic value. It returns -1
            // before any write for a negative privilege result, an empty item id, a null or empty
            // array, an empty employee id, or a missing sequence value.
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngSaveOrderdicHistory");
            if (lngRes < 0) return -1;
            if (string.IsNullOrEmpty(p_strOrderdicID) || p_objRecordArr == null || p_objRecordArr.Length <= 0) return -1;
            if (string.IsNullOrEmpty(p_strEmpID)) return -1;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                //保存修改痕迹
                string strSql = "select seq_bih_modifyorderdic.nextval from dual";
                string strNEXTVAL = string.Empty;
                System.Data.DataTable dtbTemp = new System.Data.DataTable();
                // The sequence value is read as a string and used without padding, unlike the
                // padded ids elsewhere in this class.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtbTemp);
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    strNEXTVAL = dtbTemp.Rows[0][0].ToString();
                }
                if (string.IsNullOrEmpty(strNEXTVAL)) return -1;
                strSql = @"insert into t_aid_bih_modifyorderdic
                                      (seqid_vchr, orderdicid_vchr, modifydate_dat, modifyempid_vchr,hjalririaid_chr)
                                    values
                                      (?, ?, sysdate, ?,?)";
                IDataParameter[] objPars = null;
                objHRPSvc.CreateDatabaseParameter(4, out objPars);
                // The header row's key is the sequence value drawn above, and the database
                // supplies the modification time through sysdate.
                objPars[0].Value = strNEXTVAL;
                objPars[1].Value = p_strOrderdicID;
                objPars[2].Value = p_strEmpID;
                objPars[3].Value = p_strHjalririaID;
                long lngRowAffected = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);
                // Exactly one inserted header row is required. Otherwise SetAbort marks the
                // current COM+ transaction for rollback, so all writes of the call are undone even
                // though this method returns normally with -1.
                if (!(lngRes > 0 && lngRowAffected == 1))
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return -1;
                }
                //将修改痕迹写入修改详细表
                strSql = @"insert into t_aid_bih_modifyorderdicdetail
                                      (detailseqid_vchr,
                                       seqid_vchr,
                                       chargeitemid_vchr,
                                       modifycontext,
                                       type_int,
                                       hjalririaid_chr)
                                    values
                                      (seq_bih_modifyorderdic.nextval, ?, ?, ?, ?, ?) ";
                // Each detail row gets its own key from seq_bih_modifyorderdic.nextval inside the
                // insert, the same sequence as the header key, while seqid_vchr repeats the
                // header's value. For three entries the batch writes three rows sharing one seqid,
                // each with a distinct detail key.
                int intLength = p_objRecordArr.Length;
                object[][] objType = new object[5][];
                for (int j = 0; j < 5; j++)
                {
                    objType[j] = new object[intLength];
                }
                // Column-major batch: objType[column][row]. The types match seqid, charge item id,
                // context, type and hjalriria, in placeholder order.
                DbType[] dbtype = new DbType[5] { DbType.String, DbType.String, DbType.String, DbType.Int32, DbType.String };
                for (int i = 0; i < intLength; i++)
                {
                    // iPriter walks the five columns for row i, so the assignment order must
                    // follow the placeholder order and the dbtype array.
                    int iPriter = 0;
                    objType[iPriter++][i] = strNEXTVAL;
                    objType[iPriter++][i] = p_objRecordArr[i].m_strChargeItemID;
                    objType[iPriter++][i] = p_objRecordArr[i].m_strModifyContext;
                    objType[iPriter++][i] = p_objRecordArr[i].m_intType;
                    objType[iPriter++][i] = p_strHjalririaID;
                }
                lngRowAffected = -1;
                // The batch code is the method's result; a negative one returns at once, and the
                // finally block still disposes the service.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objType, dbtype);
                if (lngRes < 0) return lngRes;
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // The exception is logged and swallowed, and the code last assigned to lngRes is
                // returned.
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 保存诊疗项目和收费项目，并保存修改痕迹
        /// <summary>
        /// 保存诊疗项目和收费项目，并保存修改痕迹（有事务）
        /// </summary>
        /// <param name="objItem">诊疗项目和收费项目(无实体主键)</param>
        /// <param name="p_objResult"></param>
        /// <param name="p_objModifyOrderdicArr"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intFlag"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveOrderdicChargeItem2(IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsT_aid_bih_orderdic_charge_VO[] objItem, ref jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO p_objResult, jalmeDor.Base.ValueObject.clsModifyOrderdic[] p_objModifyOrderdicArr, string p_strEmpID, int p_intFlag, string p_strHjalririaID)
        {
            // Saves an order item together with all its charge links in one transaction. p_intFlag
            // 0 adds the item and any other value modifies it; in both cases the item id must
            // already be in p_objResult, since no step here generates one, and
            // m_lngGetMaxOrdericID draws a new one. Changes made on p_objResult, the chief charge
            // item id and any execution department entries built by the add or modify method,
            // remain visible to the caller.
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngSaveOrderdicChargeItem2");
            if (lngRes < 0) return -1;
            // objItem must not be null: its Length is read outside the try, so a null array throws
            // here without being logged by this method.
            if (objItem.Length > 0)
            {
                for (int i = 0; i < objItem.Length; i++)
                {
                    // The first entry whose m_strIsChiefItem trims to "1" supplies the item's
                    // charge item id and the search stops; if none qualifies, m_strITEMID_CHR
                    // keeps the value the caller set. An empty array clears it.
                    if (objItem[i].m_strIsChiefItem.ToString().Trim().Equals("1"))
                    {
                        //如果设置为主项
                        p_objResult.m_strITEMID_CHR = objItem[i].m_strITEMID_CHR;
                        break;
                    }
                }
            }
            else
            {
                p_objResult.m_strITEMID_CHR = "";
            }
            //开始保存
            try
            {

                string p_strRecordID = "";
                //添加
                if (p_intFlag == 0)
                {
                    lngRes = 0;
                    // The add method's result, not the history write's, decides whether the rest
                    // of the save proceeds.
                    lngRes = m_lngAddNewOrderdic(p_objPrincipal, p_objResult, p_strHjalririaID);

                    #region 添加修改历史痕迹  单独方法保存
                    jalmeDor.Base.ValueObject.clsModifyOrderdic[] objModifyOrderdic = new jalmeDor.Base.ValueObject.clsModifyOrderdic[1];
                    objModifyOrderdic[0] = new jalmeDor.Base.ValueObject.clsModifyOrderdic();
                    // Type 5 marks creation of the item; this code sets no charge item id or
                    // context on the entry, and the result of this history write is not checked.
                    objModifyOrderdic[0].m_intType = 5;
                    m_lngSaveOrderdicHistory(p_objPrincipal, p_strEmpID, p_objResult.m_strORDERDICID_CHR, objModifyOrderdic, p_strHjalririaID);
                    #endregion
                }
                else//修改
                {
                    lngRes = 0;
                    // The modify method replaces the item's execution department rows and updates
                    // or adds its alias as well as updating the item row.
                    lngRes = m_lngModifyOrderdicByOrderdicid(p_objPrincipal, p_objResult.m_strORDERDICID_CHR, p_objResult, p_strHjalririaID);
                }
                // Group names are synced only after a successful add or modify, and the group
                // update's code replaces lngRes; if it is not positive, no link is added and the
                // method throws below.
                if (lngRes > 0)//编辑模块或者新增模块成功
                {
                    //更新“组”中关联的诊疗项目名称
                    lngRes = m_lngUpdateTheGroupDataByOrderDic(p_objResult.m_strORDERDICID_CHR, p_strHjalririaID);
                }
                //删除原有的诊疗项目与收费项目的关系
                m_lngDelOrderdicCharge(p_objPrincipal, p_objResult, p_strHjalririaID);
                //添加收费项目
                for (int i = 0; lngRes > 0 && i < objItem.Length; i++)
                {
                    // The old links were soft-deleted just before this loop whatever lngRes held,
                    // and that call's result is not checked. Each new link is stamped with the
                    // saved item's id, so it belongs to that item whatever the entry held.
                    objItem[i].m_strORDERDICID_CHR = p_objResult.m_strORDERDICID_CHR;
                    lngRes = 0;

                    // Each link gets a fresh id. The loop stops at the first failure, so the check
                    // below sees that code, the last insert's code, or the earlier step's code.
                    lngRes = m_lngAddNewOrderdicCharge2(p_objPrincipal, out p_strRecordID, objItem[i], p_strHjalririaID);
                }
                //更新诊疗使用的收费项目的专属属性
                m_lngUpdateChargeIsDedicated(p_objResult, p_strHjalririaID);
                // With an empty objItem the loop never runs, so lngRes is still the group update's
                // code at this check and the item ends up with no live charge links.
                if (lngRes <= 0)
                {
                    // This exception is logged by the handler at the end of this method and then
                    // rethrown, so the transaction is aborted.
                    throw new Exception("操作错误!");
                }

                //保存修改痕迹
                if (!string.IsNullOrEmpty(p_objResult.m_strORDERDICID_CHR) && p_objModifyOrderdicArr != null)
                {
                    //保存别的修改痕迹
                    lngRes = m_lngSaveOrderdicHistory(p_objPrincipal, p_strEmpID, p_objResult.m_strORDERDICID_CHR, p_objModifyOrderdicArr, p_strHjalririaID);
                    // A null p_objModifyOrderdicArr or empty item id skips the history write, but
                    // an empty array or empty p_strEmpID makes it return -1, and this throws.
                    if (lngRes < 0)
                    {
                        throw new Exception("保存修改痕迹错误!");
                    }
                }
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
                throw;
            }
            // On success the result is the history write's code when one ran, otherwise the last
            // link insert's code, or the group update's when there were no links.
            return lngRes;
        }
        #endregion

        #region 修改诊疗项目发生变化后，需要一起同步更新的“组”中的关联名称

        ///修改诊疗项目发生变化后，（在一个统一事务中）需要一起同步更新的“组”中的关联名称
        /// <summary>
        /// 修改诊疗项目发生变化后，（在一个统一事务中）需要一起同步更新的“组”中的关联名称
        /// </summary>
        /// <param name="m_strORDERDICID_CHR"></param>
        /// <returns></returns>
        private long m_lngUpdateTheGroupDataByOrderDic(string m_strORDERDICID_CHR, string p_strHjalririaID)
        {
            // Copies the item's current name into the group detail rows that reference it in this
            // hjalriria. Groups are skipped where the item's category view name equals the literal
            // in the last condition. rownum = 1 keeps the category subquery to a single value for
            // the <> test. If the item row is missing or soft-deleted, that subquery yields null
            // and the <> test is not true. No group row then changes, so the name is never set to
            // null this way.
            long lngRes = 0;
            //修改诊疗项目发生变化后，需要一起同步更新的“组”中的关联名称(药品和非药品不一样，药品是自动生成的)
            string strSql = "update t_aid_bih_ordergroup_detail a\r\n" +
                            "   set a.name_vchr =\r\n" +
                            "       (select b.name_chr\r\n" +
                            "          from t_bse_bih_orderdic b\r\n" +
                            "         where b.deleted_int = 0 and b.orderdicid_chr = ? and b.hjalririaid_chr = ?)\r\n" +
                            " where a.orderdicid_chr = ?\r\n" +
                            "   and a.hjalririaid_chr =? \r\n" +
                            "   and (select c.viewname_vchr\r\n" +
                            "          from t_aid_bih_ordercate c, t_bse_bih_orderdic d\r\n" +
                            "         where d.deleted_int = 0 \r\n" +
                            "           and c.ordercateid_chr = d.ordercateid_chr\r\n" +
                            "           and d.orderdicid_chr = a.orderdicid_chr\r\n" +
                            "           and c.hjalririaid_chr = ?\r\n" +
                            "           and d.hjalririaid_chr = ?\r\n" +
                            "           and rownum = 1) <> '文字医嘱' ";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = 0;
                IDataParameter[] objPars = null;
                // Six values in this order: item id and hjalriria for the name subquery, item id
                // and hjalriria for the outer filter, then the hjalriria twice for the category
                // subquery.
                objHRPSvc.CreateDatabaseParameter(6, out objPars);
                objPars[0].Value = m_strORDERDICID_CHR;
                objPars[1].Value = p_strHjalririaID;
                objPars[2].Value = m_strORDERDICID_CHR;
                objPars[3].Value = p_strHjalririaID;
                objPars[4].Value = p_strHjalririaID;
                objPars[5].Value = p_strHjalririaID;
                long lngRowAffected = -1;
                // The statement's code is returned without checking lngRowAffected; an exception
                // is logged and 0 is returned, because lngRes was reset before the parameters were
                // built.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objPars);

            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                bool Result = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 设备类型对应的申请单类型(逗号分隔的类型ID)
        /// </summary>
        [AutoComplete]
        public long m_lngEditModalityData(string p_strModality, string p_strApplyList, string p_strHospiatlID)
        {
            // Updates every t_ris_modality row whose modalityname_chr equals p_strModality and
            // returns the helper's code as it is; the values follow placeholder order, the type
            // list first. No privilege check is made here.
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_ris_modality set checktype_chr = ? where modalityname_chr = ?", p_strApplyList, p_strModality);
        }
    }
}
