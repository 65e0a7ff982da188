/*
 * Undoes or finishes in-patient movements in the database: cancelling a holiday (leave) record,
 * releasing wrap-bed rows, copying charges to a new register, setting a sync flag on the
 * master-index table, turning an observation stay into an in-patient stay, and undoing a
 * department transfer, with a check to run before that undo. Each method checks call privilege
 * through m_lngCheckCallPrivilege before it runs any SQL. All statements go through
 * clsHRPTableService with positional '?' parameters, so the parameter order must match the SQL
 * text, and every statement also filters on the hjalriria ID passed in. m_lngTurntoInHjalriria
 * chains m_lngUndoWarpBedByRegID, the leave and transfer services,
 * m_lngTurnToHjalririaCancelBedStatus and m_lngCopyPatientCharge in a fixed order, and throws as
 * soon as one step returns a negative value. Most other failures are caught, logged through
 * clsLogText and reported as a return value.
 */
using jalmeDor;
using System;
using System.Data;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsBIHTransferSvc : clsMiddleTierBase
    {
        #region 撤消病人请假
        /// <summary>
        /// 撤消病人请假
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_objRecord">需撤消的请假记录</param>
        /// <returns>返回值小于0时撤消病人请假失败</returns>
        [AutoComplete]
        public long m_lngUndoHoliday(IPrincipal p_objPrincipal, clsHolidayRecord_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRes = 0;
            // A negative privilege result ends the call with -1 before any service object is
            // created or any query runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngUndoHoliday");
            if (lngRes < 0) return -1;
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                long lngAffectedRows = 0;
                IDataParameter[] objParam = null;
                clsHISBeInHjalririaNoTransation_Svc objHosTime = new clsHISBeInHjalririaNoTransation_Svc();
                // The time comes from m_dtGetCurrentDateTime, not the local clock. It is formatted
                // to whole seconds and parsed back with Convert.ToDateTime where it is used, so
                // the cancel_dat written below and the transfer-detail time share the same instant
                // without fractions.
                string strCurDateTime = objHosTime.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
                objHosTime.Dispose();

                // Only rows with status_int 1 are cancelled, and the new status comes from the
                // caller's m_intSTATUS_INT rather than a fixed value. The match is on register and
                // hjalriria only, so if several status-1 rows exist for the register, all of them
                // are updated.
                string strSQL = @"update t_opr_bih_holidayrecord
                                       set status_int = ?, cancel_dat = ?, cancelerid_chr = ?
                                     where status_int = 1
                                       and registerid_chr = ? and hjalririaid_chr=? 
                                    ";

                // The parameters are positional and follow the order of the '?' marks: new status,
                // cancel time, canceller, register, hjalriria.
                objService.CreateDatabaseParameter(5, out objParam);
                objParam[0].Value = p_objRecord.m_intSTATUS_INT;
                objParam[1].Value = System.Convert.ToDateTime(strCurDateTime);
                objParam[2].Value = p_objRecord.m_strCANCELERID_CHR;
                objParam[3].Value = p_objRecord.m_strREGISTERID_CHR;
                objParam[4].Value = p_strHjalririaID;

                // The value returned by the execute call is overwritten by later steps, so only
                // the affected-row count decides whether the method carries on.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);
                if (lngAffectedRows < 1)
                {
                    // Zero rows means there is no active leave for this register and hjalriria. The
                    // register update and transfer detail below are then not attempted.
                    throw new Exception("该病人不符合撤消请假条件,修改请假记录失败！");
                }

                // The register goes from pstatus_int 4 back to 1 only while its bed still equals
                // the record's m_strBedID. For example, if the record names bed B1 but the
                // register now shows B2, zero rows change and the throw below ends the call.
                strSQL = @"update t_opr_bih_register
                           set pstatus_int = 1
                         where pstatus_int = 4
                           and registerid_chr = ?
                           and bedid_chr = ? and hjalririaid_chr=? 
                        ";

                objService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_objRecord.m_strREGISTERID_CHR;
                objParam[1].Value = p_objRecord.m_strBedID;
                objParam[2].Value = p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);
                if (lngAffectedRows < 1)
                {
                    throw new Exception("该病人不符合撤消请假条件,修改入院登记表失败！");
                }

                // The table service is released before the transfer detail is written through a
                // separate clsBIHCommonInfo_Svc instance.
                objService.Dispose();
                objService = null;

                clsBIHCommonInfo_Svc objTransfer = new clsBIHCommonInfo_Svc();

                // The from and to department, area and bed are the same values because no move
                // takes place. The call passes -6 as the type argument, the canceller as operator,
                // the shared server time and string.Empty for the text argument.
                lngRes = objTransfer.m_lngSaveTransferDetail(null, p_objRecord.m_strREGISTERID_CHR, -6, p_objRecord.m_strCANCELERID_CHR, p_objRecord.m_strDeptID,
                   p_objRecord.m_strAreaID, p_objRecord.m_strBedID, p_objRecord.m_strDeptID, p_objRecord.m_strAreaID, p_objRecord.m_strBedID, System.Convert.ToDateTime(strCurDateTime), string.Empty, p_strHjalririaID);

                objTransfer.Dispose();
                objTransfer = null;

                // A result of 0 counts as failure here as well, while the privilege check above
                // rejects only negative values.
                if (lngRes < 1)
                    throw new Exception("增加调转详细信息失败！");
            }
            catch (Exception ex)
            {
                // Every failure ends here, including the two row-count throws: the exception is
                // logged and the caller receives -1.
                string strErrInfo = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                lngRes = -1;
            }
            // On success lngRes holds the transfer-detail save result, which the check above
            // guarantees is at least 1.
            return lngRes;
        }
        #endregion

        #region 撤消病人包床信息
        /// <summary>
        /// 撤消病人包床信息
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_strRegisterID">登记编码</param>
        /// <returns>返回值小于0时执行撤消病人包床信息失败</returns>
        [AutoComplete]
        public long m_lngCancelWrapBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            long lngRes = 0, lngAffectedRowCount = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngCancelWrapBed");
            if (lngRes < 0) return -1;
            try
            {
                //更改病人所占床位状态
                string strSQL = @"update t_bse_bed t1
                                   set t1.status_int = 1,
                                       t1.areaid_chr = null,
                                       t1.bihregisterid_chr = null
                                 where t1.status_int = 4 and t1.hjalririaid_chr=? 
                                   and exists (
                                          select 1
                                            from t_opr_bih_wrapbed t2
                                           where t2.bedid_chr = t1.bedid_chr and t2.hjalririaid_chr=? 
                                             and t2.registerid_chr = ?)";

                // Only beds with status_int 4 that are listed in t_opr_bih_wrapbed for this
                // register go back to status 1, with area and register cleared. The update must
                // run before the delete, because the EXISTS subquery needs the wrap-bed rows to
                // find those beds.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParam = null;

                // The hjalriria ID is bound twice: once for the bed table and once inside the
                // subquery.
                objService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strRegisterID;

                // The affected count is not checked, so a register with no matching beds still
                // goes on to the delete.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRowCount, objParam);

                //删除所有包床记录
                strSQL = "delete t_opr_bih_wrapbed t1 where t1.registerid_chr = ? and t1.hjalririaid_chr=? ";

                // The delete removes every wrap-bed row of the register, including rows whose bed
                // was not in status 4 and so was left unchanged by the update.
                objService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strRegisterID;
                objParam[1].Value = p_strHjalririaID;

                // On success the value returned is the delete's result.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRowCount, objParam);

                objService.Dispose();
            }
            catch (Exception ex)
            {
                // lngRes is not set to -1 here. After an exception the caller receives whatever
                // the privilege check or the last completed statement left in it.
                string strErrInfo = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 根据登记号撤消病人包床信息
        /// <summary>
        /// 根据登记号撤消病人包床信息
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_strRegisterID">登记编码</param>
        /// <returns>返回值小于0时执行撤消病人包床信息失败</returns>
        [AutoComplete]
        public long m_lngUndoWarpBedByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperateID, string p_strHjalririaID)
        {
            long lngRes = -1L;
            long lngAffectedRows = 0;
            string strSQL = "";
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngUndoWarpBedByRegID");
            if (lngRes < 0) return -1;
            try
            {
                //获取当前系统时间
                clsHISBeInHjalririaNoTransation_Svc objHosTime = new clsHISBeInHjalririaNoTransation_Svc();
                // This server time, cut to seconds, becomes end_dat on the history rows. The
                // transfer details written further down pass DateTime.MinValue instead.
                string strCurDateTime = objHosTime.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
                objHosTime.Dispose();

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParam = null;

                //历史表中的包床记录结束时间更新
                strSQL = @"update t_opr_bih_warpbedhistory set end_dat = ?, endoperatorid_chr = ? where registerid_chr = ? and endoperatorid_chr is null  and hjalririaid_chr=?";
                // Closes every open history row of the register, meaning rows whose
                // endoperatorid_chr is still null, by setting the end time and the operator. Rows
                // that are already closed are not touched, so calling this a second time changes
                // nothing in this step.
                objService.CreateDatabaseParameter(4, out objParam);
                objParam[0].Value = System.Convert.ToDateTime(strCurDateTime);
                objParam[1].Value = p_strOperateID;
                objParam[2].Value = p_strRegisterID;
                objParam[3].Value = p_strHjalririaID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);
                objService.Dispose();
                objService = null;

                //该病人当前床位
                strSQL = @"select t.bedid_chr from t_opr_bih_wrapbed t where t.registerid_chr = ?  and t.hjalririaid_chr=?";
                objParam = null;
                // The wrapped beds are read before the bed update and the delete below, because
                // both of those depend on the same rows and the delete removes them. intCount is
                // the number of wrapped beds.
                DataTable objCurBedTable = new DataTable();
                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strRegisterID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out objCurBedTable, objParam);

                int intCount = objCurBedTable.Rows.Count;
                // With no wrap-bed rows, no transfer detail is written, and the bed update and
                // delete below match nothing.
                if (intCount > 0)
                {
                    //查询立帐档该病人当前地点信息
                    strSQL = @"select a.deptid_chr, a.areaid_chr, a.bedid_chr
  from t_opr_bih_register a
 where a.registerid_chr = ?
   and a.status_int = 1  and a.hjalririaid_chr=?";
                    // Only a register row with status_int 1 supplies the current location. If
                    // there is none, no transfer details are saved, although the beds are still
                    // released below.
                    DataTable objCurLocationTable = new DataTable();
                    objParam = null;
                    objService.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_strRegisterID;
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objService.lngGetDataTableWithParameters(strSQL, out objCurLocationTable, objParam);
                    if (objCurLocationTable.Rows.Count > 0)
                    {
                        string strFromDeptID = string.Empty;
                        string strFromAreaID = string.Empty;
                        string strFromBedID = string.Empty;
                        // A null department, area or bed leaves the matching string empty.
                        if (objCurLocationTable.Rows[0]["deptid_chr"] != DBNull.Value)
                        {
                            strFromDeptID = objCurLocationTable.Rows[0]["deptid_chr"].ToString();
                        }

                        if (objCurLocationTable.Rows[0]["areaid_chr"] != DBNull.Value)
                        {
                            strFromAreaID = objCurLocationTable.Rows[0]["areaid_chr"].ToString();
                        }

                        if (objCurLocationTable.Rows[0]["bedid_chr"] != DBNull.Value)
                        {
                            strFromBedID = objCurLocationTable.Rows[0]["bedid_chr"].ToString();
                        }

                        clsBIHCommonInfo_Svc objTransfer = new clsBIHCommonInfo_Svc();

                        // One transfer detail is written for each wrapped bed. Department and area
                        // are the register's current ones on both sides, the from bed is the
                        // register's bed and the to bed is the wrapped bed. For example, a
                        // register in bed B1 with wrapped beds B2 and B3 yields two rows, B1 to B2
                        // and B1 to B3, each passing -11. The save results are not checked.
                        for (int irow = 0; irow < intCount; irow++)
                        {
                            //保存病人调转明细信息
                            objTransfer.m_lngSaveTransferDetail(null, p_strRegisterID, -11, p_strOperateID, strFromDeptID,
                                strFromAreaID, strFromBedID, strFromDeptID, strFromAreaID, objCurBedTable.Rows[irow][0].ToString(), DateTime.MinValue, string.Empty, p_strHjalririaID);
                        }

                        objTransfer.Dispose();
                        objTransfer = null;
                    }
                }

                objService.Dispose();
                objService = null;

                //更改病人所占床位状态
                strSQL = @"update t_bse_bed t1
                              set t1.status_int = 1,
                                  t1.areaid_chr = null,
                                  t1.bihregisterid_chr = null
                            where t1.status_int = 4
                              and t1.bedid_chr in (select t2.bedid_chr
                                                 from t_opr_bih_wrapbed t2 
                                                where t2.registerid_chr = ?  and t2.hjalririaid_chr=?) and t1.hjalririaid_chr=?";

                // The subquery reads t_opr_bih_wrapbed, so this update has to run before the
                // delete that follows. The parameters are the register, then the hjalriria ID
                // twice, once for the subquery and once for the bed table, in the order the '?'
                // marks appear.
                objParam = null;
                objService = new clsHRPTableService();

                objService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strRegisterID;
                objParam[1].Value =p_strHjalririaID;
                objParam[2].Value =p_strHjalririaID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);

                //删除所有临时包床记录
                strSQL = "delete from t_opr_bih_wrapbed a where a.registerid_chr = ?  and a.hjalririaid_chr=?";
                // Once the beds are released, all wrap-bed rows of the register are deleted.
                objService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strRegisterID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);
                objService.Dispose();
                objService = null;
            }
            catch (Exception ex)
            {
                // An exception in any step, including the reads, is logged and sets the result to
                // -1.
                string strErrInfo = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                lngRes = -1;
            }
            // On success the value returned is the result of the final delete.
            return lngRes;
        }
        #endregion

        #region 拷贝病人费用档
        /// <summary>
        /// Copies the charges of the original register to the new register, then marks every charge
        /// of the original register with status_int -1. The caller's employee ID is recorded on the
        /// copies.
        /// </summary>
        [AutoComplete]
        public long m_lngCopyPatientCharge(IPrincipal p_objPrincipal, string m_strOrgRegister, string m_strNewRegister, string empID, string p_strHjalririaID)
        {
            long lngRes = -1L;
            long lngAffectedRows = -1L;
            string strSQL = "";
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngCopyPatientCharge");
            if (lngRes < 0) return -1;
            clsHRPTableService objService = null;
            try
            {
                // Each copy gets a new ID from seq_pchargeid, left-padded with zeros to 18
                // characters. It also gets orderexectype_int 7, createtype_int 4, status_int 1 and
                // sysdate for the active, create and chargeactive dates. The remaining columns,
                // hjalriria included, are copied from the source row. Only source rows with
                // status_int 1 are copied.
                strSQL = @"insert into t_opr_bih_patientcharge
                                (pchargeid_chr, patientid_chr, registerid_chr, active_dat,
                                 orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr,
                                 createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr,
                                 chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec,
                                 discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
                                 create_dat, operator_chr, modify_dat, deactivator_chr,
                                 deactivate_dat, status_int, pstatus_int, chearaccount_dat,
                                 dayaccountid_chr, paymoneyid_chr, activator_chr,
                                 activatetype_int, isrich_int, isconfirmrefundment,
                                 refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                 curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr,
                                 needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat,
                                 chargeactive_dat, insuracedesc_vchr, spec_vchr, totalmoney_dec,
                                 acctmoney_dec, patientnurse_int, newdiscount_dec,
                                 attachorderid_vchr, attachorderbasenum_dec, putmedicineflag_int,
                                 chargedoctorid_chr, chargedoctor_vchr,
                                 chargedoctorgroupid_chr, discountemp_chr, discountdate,
                                 discountflag, sendflag_int, returnmedbillno,hjalririaid_chr)
                       select lpad (seq_pchargeid.nextval, 18, '0'), a.patientid_chr, ?, sysdate,
                              a.orderid_chr, 7, a.orderexecid_chr, a.clacarea_chr,
                              a.createarea_chr, a.calccateid_chr, a.invcateid_chr,
                              a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr,
                              a.unitprice_dec, a.amount_dec, a.discount_dec, a.ismepay_int,
                              a.des_vchr, 4, ?, sysdate, ?, a.modify_dat,
                              a.deactivator_chr, a.deactivate_dat, 1, a.pstatus_int,
                              a.chearaccount_dat, a.dayaccountid_chr, a.paymoneyid_chr, ?,
                              a.activatetype_int, a.isrich_int, a.isconfirmrefundment,
                              a.refundmentchecker, a.refundmentdate, a.bmstatus_int,
                              a.curareaid_chr, a.curbedid_chr, a.doctorid_chr, a.doctor_vchr,
                              a.doctorgroupid_chr, a.needconfirm_int, a.confirmerid_chr,
                              a.confirmer_vchr, a.confirm_dat, sysdate, a.insuracedesc_vchr,
                              a.spec_vchr, a.totalmoney_dec, a.acctmoney_dec, a.patientnurse_int,
                              a.newdiscount_dec, a.attachorderid_vchr, a.attachorderbasenum_dec,
                              a.putmedicineflag_int, a.chargedoctorid_chr, a.chargedoctor_vchr,
                              a.chargedoctorgroupid_chr, a.discountemp_chr,
                              a.discountdate, a.discountflag, a.sendflag_int, a.returnmedbillno,a.hjalririaid_chr
                         from t_opr_bih_patientcharge a
                        where a.status_int = 1 and a.registerid_chr = ? and a.hjalririaid_chr=?";
                objService = new clsHRPTableService();
                IDataParameter[] objParam = null;

                // Placeholder order in the statement is: new register, creator_chr, operator_chr,
                // activator_chr, original register, hjalriria. That is why empID fills three
                // consecutive slots.
                objService.CreateDatabaseParameter(6, out objParam);
                objParam[0].Value = m_strNewRegister;
                objParam[1].Value = empID;
                objParam[2].Value = empID;
                objParam[3].Value = empID;
                objParam[4].Value = m_strOrgRegister;
                objParam[5].Value =p_strHjalririaID;

                // The insert's row count is not checked. A register with no status-1 charges
                // copies nothing, and the status update below still runs.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);

                // The update is not limited to status_int 1, so every charge row of the original
                // register ends at -1 whatever its status was. It has to come after the insert,
                // because the insert selects status-1 rows and would find none once they are set
                // to -1.
                strSQL = @"update t_opr_bih_patientcharge set status_int = -1 where registerid_chr = ? and hjalririaid_chr=?";

                objService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = m_strOrgRegister;
                objParam[1].Value =p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);
                objService.Dispose();
                objService = null;
            }
            catch (Exception ex)
            {
                // The exception is logged with LogDetailError and the result becomes -1. Nothing
                // else is undone here.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
                lngRes = -1;
            }
            finally
            {
                objService = null;
            }
            // On success the value returned is the status update's result.
            return lngRes;
        }
        #endregion

        #region 修改中间表的状态
        /// <summary>
        ///　修改中间表的状态，同步标志修改为 1
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <returns>long类型</returns>
        [AutoComplete]
        public long m_lngUpdateMiddleTableStatus(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strHjalririaID)
        {
            long lngRes = 0;
            // A null or empty in-patient number returns 0 at once, with no privilege check and no
            // query. Callers therefore see 0, not an error, for that input.
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                //不做任何修改
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngUpdateMiddleTableStatus");
            // Here a privilege result of 0 also stops the call, and the check's own value is
            // returned, so the caller may receive 0 or any negative number rather than -1.
            if (lngRes <= 0) return lngRes;
            clsHRPTableService objHRPSvc = null;
            try
            {
                // Sets synchflag_chr to 1 on every master-index row with this inp_no and hjalriria
                // ID. The affected count in lngReslut is not inspected.
                string strSql = "update t_tmp_pat_master_index t set t.synchflag_chr = 1 where t.inp_no = ? and hjalririaid_chr=?";
                IDataParameter[] dbParams = null;
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(2, out dbParams);
                dbParams[0].Value = p_strInPatientID;
                dbParams[1].Value = p_strHjalririaID;
                long lngReslut = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngReslut, dbParams);
                objHRPSvc.Dispose();
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(err, true);
                lngRes = -1;
            }
            finally
            {
                objHRPSvc = null;
                // Setting the parameter to null changes only the local copy; the caller's string
                // is untouched.
                p_strInPatientID = null;
            }
            return lngRes;
        }
        #endregion

        #region 留观病人转住院
        /// <summary>
        /// 留观病人转住院
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="m_strNewRegisterID">新的登记编码</param>
        /// <param name="objPatientVO">病人出院信息</param>
        /// <param name="m_strEmpID">操作人</param>
        /// <returns>返回值小于0时转住院失败</returns>
        [AutoComplete]
        public long m_lngTurntoInHjalriria(IPrincipal p_objPrincipal, string m_strNewRegisterID, clsT_Opr_Bih_Leave_VO objPatientVO, string m_strEmpID, string p_strHjalririaID)
        {
            // Unlike the other methods, failures after the privilege check are reported by
            // throwing rather than by a return code. Under AutoComplete, an exception that leaves
            // the method votes to abort the COM+ transaction, while a normal return completes it.
            // A failed privilege check still returns -1 without throwing.
            long lngRes = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngTurntoInHjalriria");
            if (lngRes < 0) return -1;

            //查询并处理病人的所有包床信息
            lngRes = m_lngUndoWarpBedByRegID(p_objPrincipal, objPatientVO.m_strREGISTERID_CHR, m_strEmpID, p_strHjalririaID);
            // m_lngUndoWarpBedByRegID runs its own privilege check and returns -1 on any error it
            // catches, and that value turns into this exception. Wrap beds are released before any
            // leave record is changed.
            if (lngRes < 0)
            {
                throw new Exception("查询并处理病人的所有包床信息失败！");
            }

            //作废原有的出院记录
            clsHRPTableService objService = null;
            try
            {
                objService = new clsHRPTableService();
                // The register's status-1 leave rows are set to status_int 0 before a new leave
                // row is inserted, so the earlier rows no longer match status_int 1 once the new
                // one exists.
                string strSQL = "update t_opr_bih_leave t set t.status_int = 0 where t.registerid_chr = ? and t.status_int = 1 and t.hjalririaid_chr=?";
                IDataParameter[] objParam = null;
                objService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = objPatientVO.m_strREGISTERID_CHR;
                objParam[1].Value = p_strHjalririaID;
                long lngAffectedRows = -1;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);
                objService.Dispose();
            }
            catch (Exception ex)
            {
                string strErrInfo = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                objService = null;
            }
            // A negative result, whether from the catch or from the execute call, becomes this
            // exception. Zero affected rows does not, so a register without a status-1 leave row
            // carries on.
            if (lngRes < 0)
            {
                throw new Exception("处理病人的出院记录失败！");
            }

            //新增出院记录
            clsBihLeaHosSvc objLeaHosSvc = new clsBihLeaHosSvc();
            lngRes = objLeaHosSvc.InsertBihLeave(p_objPrincipal, objPatientVO, p_strHjalririaID);
            if (lngRes < 0)
            {
                throw new Exception("处理病人的出院记录失败！");
            }

            //新增调转记录
            lngRes = objLeaHosSvc.InsertTransfer(p_objPrincipal, objPatientVO.m_strOUTDEPTID_CHR, objPatientVO.m_strOUTAREAID_CHR, objPatientVO.m_strOUTBEDID_CHR,
                objPatientVO.m_strOUTDEPTID_CHR, objPatientVO.m_strOUTAREAID_CHR, objPatientVO.m_strOUTBEDID_CHR, "6", null, objPatientVO.m_strOPERATORID_CHR, objPatientVO.m_strREGISTERID_CHR, p_strHjalririaID);
            // The transfer record uses the VO's out department, area and bed as both source and
            // target, with type "6" and the VO's operator ID, not m_strEmpID.
            if (lngRes < 0)
            {
                throw new Exception("处理病人的调转记录失败！");
            }

            //修改床位状态
            lngRes = m_lngTurnToHjalririaCancelBedStatus(p_objPrincipal, objPatientVO.m_strREGISTERID_CHR, p_strHjalririaID);
            // Beds whose bihregisterid_chr is this register are released. Unlike the wrap-bed
            // release, this step does not filter on status_int and does not clear
            // bihregisterid_chr.
            if (lngRes < 0)
            {
                throw new Exception("修改床位状态失败！");
            }

            // The time read here is not used; the object is only disposed further down.
            clsHISBeInHjalririaNoTransation_Svc objHosTime = new clsHISBeInHjalririaNoTransation_Svc();
            objHosTime.m_dtGetCurrentDateTime();

            //更新登记信息
            lngRes = objLeaHosSvc.UpdateRegister(p_objPrincipal, objPatientVO.m_strREGISTERID_CHR, "3", p_strHjalririaID);
            if (lngRes < 0)
            {
                throw new Exception("更新登记信息失败！");
            }

            // Both services are released after their last use and before the charge copy, which
            // creates its own table service.
            objLeaHosSvc.Dispose();
            objLeaHosSvc = null;
            objHosTime.Dispose();
            objHosTime = null;

            //拷贝病人费用
            lngRes = m_lngCopyPatientCharge(p_objPrincipal, objPatientVO.m_strREGISTERID_CHR, m_strNewRegisterID, m_strEmpID, p_strHjalririaID);
            // Charges are copied last, after the register update. The copy's result, which is the
            // result of its status update, is what this method returns.
            if (lngRes < 0)
            {
                throw new Exception("保存留观转住院费用信息失败！");
            }
            return lngRes;
        }
        #endregion

        #region 转住院时释放病人床位
        /// <summary>
        /// 转住院时释放病人所占床位
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_strRegID">登记编码</param>
        /// <returns>返回值小于0时修改床位状态失败</returns>
        [AutoComplete]
        private long m_lngTurnToHjalririaCancelBedStatus(IPrincipal p_objPrincipal, string p_strRegID, string p_strHjalririaID)
        {
            // Although private and called from m_lngTurntoInHjalriria, this method repeats the
            // privilege check under its own method name.
            long lngRes = -1;
            long lngAffectedRows = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngTurnToHjalririaCancelBedStatus");
            if (lngRes < 0) return -1;

            // Every bed row held by the register, in any status, returns to status_int 1 with
            // areaid_chr cleared, while bihregisterid_chr stays set. The affected count is not
            // checked.
            string strSQL = "update t_bse_bed set status_int = 1, areaid_chr = null where bihregisterid_chr = ? and hjalririaid_chr=?";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strRegID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedRows, objParam);
                objService.Dispose();
                objService = null;
            }
            catch (Exception ex)
            {
                string strErrInfo = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                // Errors are logged and -1 returned, which m_lngTurntoInHjalriria turns into an
                // exception.
                lngRes = -1;
            }
            return lngRes;
        }
        #endregion

        #region 检查病人第二次入院的病人ID是否已经存在
        /// <summary>
        /// 检查病人第二次入院的病人ID是否已经存在
        /// </summary>
        /// <param name="p_objPrincipal">用户登录账户信息</param>
        /// <param name="p_strInPatientID">病人ID</param>
        /// <param name="p_intUsed">Out:是否使用过，1为使用过，0未使用过</param>
        /// <returns>正数为正常，负数为出现异常</returns>
        [AutoComplete]
        public long m_lngQueryInPatientIDHasUsed(IPrincipal p_objPrincipal, string p_strInPatientID, out int p_intUsed, string p_strHjalririaID)
        {
            // p_intUsed starts at 0, so the early returns and failures report "not used". Only a
            // positive count sets it to 1.
            p_intUsed = 0;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                // For a null or empty in-patient number the method returns 0, with p_intUsed 0 and
                // no query.
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngQueryInPatientIDHasUsed");
            // As in m_lngUpdateMiddleTableStatus, a privilege result of 0 or below is returned
            // unchanged.
            if (lngRes <= 0) return lngRes;
            clsHRPTableService objHRPServ = null;
            try
            {
                // Counts the master-index rows with this inp_no and hjalriria ID.
                string strSql = "select count(*) as times from t_tmp_pat_master_index t where t.inp_no = ? and t.hjalririaid_chr=?";
                objHRPServ = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                DataTable objTable = null;
                objHRPServ.CreateDatabaseParameter(2, out dbParams);
                dbParams[0].Value = p_strInPatientID;
                dbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out objTable, dbParams);
                // The count is read only when the query returned a positive value and at least one
                // row. TryParse leaves intTimes at 0 for a value it cannot parse, so p_intUsed
                // then stays 0.
                if (lngRes > 0 && objTable!=null && objTable.Rows.Count >0)
                {
                    int intTimes = 0;
                    int.TryParse(objTable.Rows[0][0].ToString(), out intTimes);
                    if (intTimes > 0)
                    {
                        p_intUsed = 1;
                        //还需要更新中间件的状态

                        //修改中间表的状态,无需判断错误信息
                        strSql = "update t_tmp_pat_master_index t set t.synchflag_chr = '0' where t.inp_no = ? and t.hjalririaid_chr=?";
                        // When the number is already in use, synchflag_chr is reset to the text
                        // '0', while m_lngUpdateMiddleTableStatus writes the number 1. The execute
                        // result replaces lngRes and becomes the return value.
                        long lngAffectedRows = 0;
                        objHRPServ.CreateDatabaseParameter(2, out dbParams);
                        dbParams[0].Value = p_strInPatientID;
                        dbParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRows, dbParams);
                        objHRPServ.Dispose();
                    }
                }
                objHRPServ.Dispose();
            }
            catch (Exception err)
            {
                // lngRes is not reset here, so after an exception the return keeps the last value
                // set. p_intUsed may already be 1 if the failure came during the flag update.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(err, true);
            }
            finally
            {
                objHRPServ = null;
                p_strInPatientID = null;
            }
            return lngRes;
        }
        #endregion

        #region 撤消病人转科
        /// <summary>
        /// 撤消病人转科
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_strRegID">登记编码</param>
        /// <param name="p_strBedID">标调整床位</param>
        /// <param name="p_strOpratorID">操作人</param>
        /// <param name="blnResult">出参：执行结果</param>
        /// <returns>返回值小于0时撤消病人转科失败</returns>
        /// <history>
        /// 更改病人的登记记录里包床和当前科室设置为空
        /// </history>
        [AutoComplete]
        public long m_lngCancelTrunIn(IPrincipal p_objPrincipal, string p_strRegID, string p_strBedID, string p_strOpratorID, out bool blnResult, string p_strHjalririaID)
        {
            // blnResult starts false and becomes true only on the success path at the end. Every
            // early return and the catch leave it false.
            long lngRes = -1;
            long lngRowsAffects = -1;
            String strSql = "";
            blnResult = false;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngCancelTrunIn");
            if (lngRes < 0) return -1; ;

            try
            {
                //更改病人床位表
                strSql = @"update  t_bse_bed t1
                               set t1.areaid_chr = null, t1.status_int = 1, t1.bihregisterid_chr = null
                             where t1.bedid_chr = ? and t1.hjalririaid_chr=?";
                // The given bed is freed whatever its current status. If no bed row matches, the
                // transaction is marked for abort and -1 is returned.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strBedID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngRowsAffects, objParams);
                if (lngRowsAffects < 1)
                {
                    // ContextUtil.SetAbort votes to abort the COM+ transaction of the current
                    // context when the method returns. The same abort, dispose and return -1
                    // sequence follows each update that must change at least one row.
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    return -1;
                }

                //更改调转记录表
                strSql =
        @"update t_opr_bih_transfer a
   set a.targetbedid_chr   = null,
       a.operatorid_chr    = null,
       a.doctorid_chr      = null,
       a.doctorgroupid_chr = null
 where a.transferid_chr = (select max(b.transferid_chr)
                             from t_opr_bih_transfer b
                            where b.type_int in (3, 4, 5)
                              and b.registerid_chr = ? and b.hjalririaid_chr=?) and a.hjalririaid_chr=?";
                // Target bed, operator, doctor and doctor group are cleared only on the transfer
                // row with the greatest transferid_chr among type_int 3, 4 or 5 for the register.
                // The parameters are the register and hjalriria ID for the subquery, then the
                // hjalriria ID again for the outer table.
                objHRPServ.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strRegID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value =p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngRowsAffects, objParams);
                if (lngRowsAffects < 1)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    return -1;
                }

                //更改病人在科记录表
                strSql = "update t_opr_bih_inpatienttransfer set status_int = 0 where registerid_chr = ? and status_int = 1 and hjalririaid_chr=?";
                // The register's in-department rows with status_int 1 are set to 0. Having no such
                // row aborts the transaction and returns -1.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegID;
                objParams[1].Value =p_strHjalririaID;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngRowsAffects, objParams);
                if (lngRowsAffects < 1)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    return -1;
                }


                //更改病人调转明细表
                //查询病人上次转科至的科室信息
                strSql = @"select a.targetdeptid_vchr, a.targetareaid_vchr, a.targetbedid_vchr
  from t_opr_bih_transferdetail a
 where a.transferid_vchr = (select max(b.transferid_vchr)
                              from t_opr_bih_transferdetail b
                             where b.registerid_vchr = ?
                               and b.type_int = 2 and b.hjalririaid_chr=?) and a.hjalririaid_chr=?";
                // Reads the target department and area of the transferdetail row with the greatest
                // transferid_vchr among type_int 2 rows for the register.
                objHRPServ.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strRegID;
                objParams[1].Value =p_strHjalririaID;
                objParams[2].Value =p_strHjalririaID;
                DataTable objTable = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out objTable, objParams);
                // Without such a row no transfer detail is written, and the method goes straight
                // on to the register update.
                if (objTable.Rows.Count > 0)
                {
                    string strDeptID = string.Empty;
                    string strAreaID = string.Empty;
                    if (objTable.Rows[0]["targetdeptid_vchr"] != DBNull.Value)
                    {
                        strDeptID = objTable.Rows[0]["targetdeptid_vchr"].ToString();
                    }

                    if (objTable.Rows[0]["targetareaid_vchr"] != DBNull.Value)
                    {
                        strAreaID = objTable.Rows[0]["targetareaid_vchr"].ToString();
                    }

                    clsBIHCommonInfo_Svc objTransfer = new clsBIHCommonInfo_Svc();
                    // Writes a detail passing -2, going from the last transfer target's department
                    // and area and the bed being freed, to empty department, area and bed, with
                    // DateTime.MinValue as the time. Its result is not checked.
                    lngRes = objTransfer.m_lngSaveTransferDetail(null, p_strRegID, -2, p_strOpratorID, strDeptID,
                                strAreaID, p_strBedID, string.Empty, string.Empty, string.Empty, DateTime.MinValue, string.Empty, p_strHjalririaID);
                    objTransfer.Dispose();
                    objTransfer = null;
                }

                //更改登记表
                strSql = @"update  t_opr_bih_register
                               set areaid_chr = null, bedid_chr = null,
                                   pstatus_int = 0, casedoctor_chr = null, inareadate_dat = null,
                                   nursing_class = null
                             where status_int = 1
                               and pstatus_int = 1
                               and registerid_chr = ? and hjalririaid_chr=?";
                // The register must have status_int 1 and pstatus_int 1. Its area, bed, case
                // doctor, in-area date and nursing class are cleared and pstatus_int set to 0. A
                // register in any other state changes zero rows and aborts.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegID;
                objParams[1].Value =p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngRowsAffects, objParams);
                if (lngRowsAffects < 1)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    return -1;
                }
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                // An exception returns -1 without calling SetAbort, and blnResult stays false.
                string strErrInfo = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            // On success lngRes holds the register update's result.
            blnResult = true;
            return lngRes;
        }
        #endregion

        #region 判断病人是否存在欠费或病区已领取药品及医嘱
        /// <summary>
        /// 判断病人是否存在欠费或病区已领取药品及医嘱
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_strRegID">登记编码</param>
        /// <param name="intResult">出参：0 没有欠费或病区已领取药品和医嘱；1 存在欠费；2 病区已领取药品和医嘱</param>
        /// <returns>返回值小于0时查询病人信息失败</returns>
        [AutoComplete]
        public long m_lngVerifyCancelTrunIn(IPrincipal p_objPrincipal, string p_strRegID, string p_strDeptID, out int intResult, string p_strHjalririaID)
        {
            // intResult starts at 0. The two checks run in order and the first one that finds a
            // row returns, so when both apply the result is 1, not 2.
            long lngRes = -1;
            DataTable bldtResult = null;
            String strSql = "";
            intResult = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngVerifyCancelTrunIn");
            if (lngRes < 0) return -1; ;

            try
            {
                
                // Looks for charge rows with status_int 1 and pstatus_int 1 whose curareaid_chr
                // equals p_strDeptID; the department argument is compared with the area column.
                strSql = @" select a.pchargeid_chr
   from t_opr_bih_patientcharge a
  where a.status_int = 1
    and a.pstatus_int = 1
    and a.registerid_chr = ?
    and a.curareaid_chr = ?  and a.hjalririaid_chr=?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strRegID;
                objParams[1].Value = p_strDeptID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out bldtResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                // Any such row sets intResult to 1 and skips the order check.
                if ((bldtResult.Rows.Count > 0) )
                {
                    intResult = 1;
                    return lngRes;
                }

                // A new table service is created because the first one has already been disposed.
                // The parameters are the same three, in the same order.
                objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strRegID;
                objParams[1].Value = p_strDeptID;
                objParams[2].Value = p_strHjalririaID;
                // Looks for orders of the register in that area whose status_int is anything other
                // than -2.
                strSql = @"select a.orderid_chr
  from t_opr_bih_order a
 where a.status_int <> -2
   and a.registerid_chr = ?
   and a.curareaid_chr = ?  and a.hjalririaid_chr=?";
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out bldtResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                if ((bldtResult.Rows.Count > 0))
                {
                    intResult = 2;
                    return lngRes;
                }
                
            }
            catch (Exception ex)
            {
                // The error is logged but lngRes keeps its last value, so a failure after the
                // first query can reach the caller as a non-negative result with intResult 0.
                string strErrInfo = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            // Reaching this point without an exception means neither query found a row, so
            // intResult stays 0.
            return lngRes;
        }
        #endregion
    }
}
