/*
 * Inpatient charge middle-tier operations. They move charges to another executing department with
 * a log, switch a registration's pay type, list and confirm supplementary order-execution charges,
 * store discharge-checkout audit rows, sum charged amounts for one item and read a dispensing
 * flag. Each method calls m_lngCheckCallPrivilege and returns -1 when it is negative. It then
 * works through its own clsHRPTableService instance and scopes every statement by the hjalriria
 * ID. In m_lngQueryChargeModifyExecdept and m_lngChangeInPatientPayType, the later writes run only
 * when the first update returns a positive result. Exceptions inside the try blocks are logged,
 * not rethrown, and the caller sees a long result code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.Charge.Svc;


using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 费用计费 中间件
    /// </summary>
    public partial class clsCharge : clsMiddleTierBase
    {
        /// <summary>
        /// Gives each input row's charge its new executing department, then writes one log row per
        /// charge if that batch update succeeds. A null or empty table returns -1 before the
        /// privilege check. Rows must carry newexecdeptid_chr, pchargeid_chr, clacarea_chr,
        /// chargeitemid_chr, modifyemp_chr and allowemp_chr.
        /// </summary>
        [AutoComplete]
        public long m_lngQueryChargeModifyExecdept(IPrincipal p_objPrincipal, System.Data.DataTable p_dtbModifyExecdept, string p_strHjalririaID)
        {
            long lngRes = -1;
            if (p_dtbModifyExecdept == null || p_dtbModifyExecdept.Rows.Count == 0)
                return lngRes;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngQueryChargeModifyExecdept");
            if (lngRes < 0)
                return -1;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                int intCount = p_dtbModifyExecdept.Rows.Count;
                DataRow dtbRow;
                string strModifyExecdeptSql = "update t_opr_bih_patientcharge a set a.clacarea_chr = ? where a.pchargeid_chr = ? and a.hjalririaid_chr = ?";
                DbType[] arrUpdateStringType;
                arrUpdateStringType = new DbType[] { DbType.String, DbType.String, DbType.String };
                object[][] arrUpdateObjectValue;
                // Values are laid out by parameter first and row second:
                // arrUpdateObjectValue[p][r] holds parameter p for row r, next to one DbType per
                // parameter. Two input rows give three arrays of length two.
                arrUpdateObjectValue = new object[arrUpdateStringType.Length][];
                for (int index = 0; index < arrUpdateObjectValue.Length; index++)
                {
                    arrUpdateObjectValue[index] = new object[intCount];
                }
                int indexParameter = 0;
                for (int index = 0; index < intCount; index++)
                {
                    // The parameter index restarts for every row, so the three assignments fill
                    // slots 0, 1 and 2 in placeholder order: new department, charge ID, hjalriria
                    // ID.
                    indexParameter = 0;
                    dtbRow = p_dtbModifyExecdept.Rows[index];
                    arrUpdateObjectValue[indexParameter++][index] = dtbRow["newexecdeptid_chr"].ToString();
                    arrUpdateObjectValue[indexParameter++][index] = dtbRow["pchargeid_chr"].ToString();
                    arrUpdateObjectValue[indexParameter++][index] = p_strHjalririaID;
                }
                // All rows go to the database in one array call, and its result decides whether
                // the log batch runs.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strModifyExecdeptSql, arrUpdateObjectValue, arrUpdateStringType);
                // When the update does not return a positive value, no log rows are written and
                // the update's result is returned as it is.
                if (lngRes > 0)
                {
                    strModifyExecdeptSql = @"insert into t_opr_bih_modifyexecdept_log
  (pchargeid_chr, newexecdeptid_chr, oldexecdeptid_chr, itemid_chr, modifydate_dat, modifyemp_chr, allowemp_chr, hjalririaid_chr)
values
  (?, ?, ?, ?, sysdate, ?, ?, ?)";


                    arrUpdateStringType = new DbType[] { DbType.String, DbType.String, DbType.String, DbType.String, DbType.String, DbType.String, DbType.String };
                    arrUpdateObjectValue = new object[arrUpdateStringType.Length][];
                    DataRow dtRow;
                    for (int index = 0; index < arrUpdateObjectValue.Length; index++)
                    {
                        arrUpdateObjectValue[index] = new object[intCount];
                    }
                    for (int index = 0; index < intCount; index++)
                    {
                        dtRow = p_dtbModifyExecdept.Rows[index];
                        indexParameter = 0;
                        arrUpdateObjectValue[indexParameter++][index] = dtRow["pchargeid_chr"].ToString();
                        arrUpdateObjectValue[indexParameter++][index] = dtRow["newexecdeptid_chr"].ToString();
                        // The old department comes from the caller's clacarea_chr column, not from
                        // the database. The update above changed only the table rows, so this
                        // still holds the value from before the change.
                        arrUpdateObjectValue[indexParameter++][index] = dtRow["clacarea_chr"].ToString();
                        arrUpdateObjectValue[indexParameter++][index] = dtRow["chargeitemid_chr"].ToString();
                        arrUpdateObjectValue[indexParameter++][index] = dtRow["modifyemp_chr"].ToString();
                        arrUpdateObjectValue[indexParameter++][index] = dtRow["allowemp_chr"].ToString();
                        arrUpdateObjectValue[indexParameter++][index] = p_strHjalririaID;
                    }
                    // The method returns the result of this insert, so a positive return means
                    // both batches reported success.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strModifyExecdeptSql, arrUpdateObjectValue, arrUpdateStringType);
                }

                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception objEx)
            {
                string test = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            // Exceptions are only logged, so the returned value is whatever lngRes held when the
            // exception was thrown, or the last step's result otherwise.
            return lngRes;
        }


        /// <summary>
        /// Sets a registration's pay type, replaces the patient's identity-number entry for that
        /// pay type with one that has an empty ID number, and logs the change. A blank or null
        /// registration ID or pay type returns -1 before the privilege check. The patient ID is not
        /// checked.
        /// </summary>
        [AutoComplete]
        public long m_lngChangeInPatientPayType(IPrincipal p_objPrincipal,
                                   string p_strRegisterId,
                                   string p_strPatientId,
                                   string p_strPayTypeId,
                                   string p_strOpEmpId,
                                   string p_strLogDetail,
            string p_strHjalririaID)
        {
            long lngRes = -1;
            if (p_strRegisterId == null ||
                p_strRegisterId.Trim() == "" ||
                p_strPayTypeId == null ||
                p_strPayTypeId.Trim() == "")
                return lngRes;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngChangeInPatientPayType");
            if (lngRes < 0)
                return -1;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                //更新就诊表
                String strSQL = "update t_opr_bih_register t set t.paytypeid_chr = ? where t.registerid_chr = ? and t.hjalririaid_chr = ?";
                IDataParameter[] arrParam = null;
                objHRPSvc.CreateDatabaseParameter(3, out arrParam);
                arrParam[0].Value = p_strPayTypeId;
                arrParam[1].Value = p_strRegisterId;
                arrParam[2].Value = p_strHjalririaID;

                long Row = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out Row, arrParam);

                // The follow-up statements run only when the register update reports success.
                // Their own results are not tested one by one, and the method returns the result
                // of the final log insert.
                if (lngRes > 0)
                {
                    //删除身份证对应得带入信息
                    strSQL = "delete from t_bse_patientidentityno where patientid_chr = ? and paytypeid_chr = ? and hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(3, out arrParam);
                    arrParam[0].Value = p_strPatientId;
                    arrParam[1].Value = p_strPayTypeId;
                    arrParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out Row, arrParam);

                    //插入带入信息
                    strSQL = "insert into t_bse_patientidentityno(patientid_chr, paytypeid_chr, idno_vchr, hjalririaid_chr) values(?, ?, ?, ?)";
                    objHRPSvc.CreateDatabaseParameter(4, out arrParam);
                    arrParam[0].Value = p_strPatientId;
                    arrParam[1].Value = p_strPayTypeId;
                    // The ID number is stored as an empty string; no value is taken from the
                    // caller for it.
                    arrParam[2].Value = "";
                    arrParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out Row, arrParam);

                    //插入病人变动日志
                    strSQL = @"insert into t_opr_bih_patientinf_log
  (seq_int,
   operate_date,
   registerid_chr,
   operatorid_chr,
   detail_vchr,
   desc_vchr,
   hjalririaid_chr)
values
  (seq_patientinf_log.nextval, sysdate, ?, ?, ?, ?, ?)";
                    // seq_int comes from seq_patientinf_log.nextval and operate_date from the
                    // database clock. Only five values are bound: registration, operator, log
                    // detail, an empty description and the hjalriria ID.
                    objHRPSvc.CreateDatabaseParameter(5, out arrParam);
                    arrParam[0].Value = p_strRegisterId;
                    arrParam[1].Value = p_strOpEmpId;
                    arrParam[2].Value = p_strLogDetail;
                    arrParam[3].Value = "";
                    arrParam[4].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out Row, arrParam);
                }


                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string test = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // The -1 result and SetAbort vote against committing the surrounding COM+
                // transaction, if there is one, so statements already run in this call are not
                // committed with it.
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }




        /// <summary>
        /// 获取待确认补录费用的医嘱信息
        /// </summary>
        /// <param name="p_objPrincipal">用户主体</param>
        /// <param name="p_dtmBegin">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_strCalAreaid">当前科室ID</param>
        /// <param name="p_intFlag">查询标识(1或2)</param>
        /// <param name="dtResult">返回结果集</param>
        [AutoComplete]
        public long m_lngGetUnConfirmReparePatient_Obdatix(IPrincipal p_objPrincipal, DateTime p_dtmBegin,
                                                   DateTime p_dtmEnd, string p_strCalAreaid, int p_intFlag, string InpatientNO, string CreateAreaID, out System.Data.DataTable dtResult
            ,string p_strHjalririaID)
        {
            //时间参数处理
            p_dtmBegin = DateTime.Parse(p_dtmBegin.ToString("yyyy-MM-dd") + " 00:00:00");
            // Together with the line above, this widens the range to whole days. A begin time of
            // 14:30 becomes 00:00:00 that day, and an end time of 09:15 becomes 23:59:59 of its
            // day, in the form the to_date calls expect.
            p_dtmEnd = DateTime.Parse(p_dtmEnd.ToString("yyyy-MM-dd") + " 23:59:59");

            long lngRes = -1;
            dtResult = null;
            System.Data.IDataParameter[] dbParam = null;
            string strSQL = string.Empty;
            string strSub = string.Empty;
            ArrayList arrParam = new ArrayList();
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetUnConfirmReparePatient_Obdatix");
            if (lngRes < 0)
                return -1;
            // The optional filters are added as text, and their values are queued in arrParam in
            // the same order: department first, then inpatient number. [strSub] sits at the very
            // end of both queries, so these values must fill the last parameter slots.
            if (!string.IsNullOrEmpty(CreateAreaID))
            {
                strSub += " and d.deptid_chr = ? ";
                arrParam.Add(CreateAreaID);
            }
            if (!string.IsNullOrEmpty(InpatientNO))
            {
                strSub += " and d.inpatientid_chr = ? ";
                arrParam.Add(InpatientNO);
            }

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            #region 查询语句
            // Flag 1 picks repare executions already at status 1 that have no charge still at
            // status 0. Flag 2 picks executions at status 0 joined to their status-0 charges, and
            // distinct merges the repeated rows an execution with several charges would give. Both
            // require registration status_int 1, pstatus_int 0, 1, 2 or 4, order status 2, and a
            // current nurse unit linked to the employee in t_bse_deptemp.
            if (p_intFlag == 1)
            {
                strSQL = @"select b.orderid_chr,b.recipeno_int,
                                       b.name_vchr,
                                       b.creator_chr,
                                       b.createareaname_vchr,
                                       b.createdate_dat,
                                       tb.orderexecid_chr,
                                       c.registerid_chr,
                                       c.lastname_vchr,
                                       c.sex_chr,
                                       d.inpatientid_chr,
                                       e.deptname_vchr
                                  from t_opr_bih_order          b,
                                       t_opr_bih_orderexecute   tb,
                                       t_opr_bih_registerdetail c,
                                       t_opr_bih_register       d,
                                       t_bse_deptdesc           e
                                 where b.registerid_chr = c.registerid_chr
                                   and c.registerid_chr = d.registerid_chr
                                   and b.registerid_chr = d.registerid_chr
                                   and b.orderid_chr = tb.orderid_chr
                                   and d.areaid_chr = e.deptid_chr
                                   and d.pstatus_int in (0, 1, 2, 4)
                                   and b.status_int = 2
                                   and d.status_int = 1
                                   and tb.status_int=1 
                                   and tb.repare_int = 1
                                   and b.hjalririaid_chr = ?
                                   and tb.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?
                                   and d.hjalririaid_chr = ?
                                   and e.hjalririaid_chr = ?
                                   and exists (select 1
                                          from t_bse_deptemp te
                                         where b.curnurseunit_vchr = te.deptid_chr
                                           and te.empid_chr = ?
                                           and te.hjalririaid_chr = ?)
                                   and not exists
                                 (select 1
                                          from t_opr_bih_patientcharge ta
                                         where ta.status_int=0
                                           and ta.orderexecid_chr = tb.orderexecid_chr
                                           and ta.hjalririaid_chr = ?)
                                   and tb.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') [strSub]";
                //开始、结束时间
                objHRPSvc.CreateDatabaseParameter(10 + arrParam.Count, out dbParam);
                // The ten fixed slots follow placeholder order: five hjalriria IDs for b, tb, c, d
                // and e, then p_strCalAreaid bound to te.empid_chr, then the hjalriria ID for te
                // and for ta, then the formatted begin and end.
                int intIndex = -1;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strCalAreaid;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss");
                dbParam[++intIndex].Value = p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
            }

            else if (p_intFlag == 2)
            {
                strSQL = @"select distinct b.orderid_chr,b.recipeno_int,
                                       b.name_vchr,
                                       b.creator_chr,
                                       b.createareaname_vchr,
                                       b.createdate_dat,
                                       tb.orderexecid_chr,
                                       c.registerid_chr,
                                       c.lastname_vchr,
                                       c.sex_chr,
                                       d.inpatientid_chr,
                                       e.deptname_vchr
                                  from t_opr_bih_order          b,
                                       t_opr_bih_orderexecute   tb,
                                       t_opr_bih_registerdetail c,
                                       t_opr_bih_register       d,
                                       t_bse_deptdesc           e,
                                       t_opr_bih_patientcharge ta
                                 where b.registerid_chr = c.registerid_chr
                                   and c.registerid_chr = d.registerid_chr
                                   and b.registerid_chr = d.registerid_chr
                                   and b.orderid_chr = tb.orderid_chr
                                   and d.areaid_chr = e.deptid_chr
                                   and ta.orderexecid_chr = tb.orderexecid_chr
                                   and d.pstatus_int in (0, 1, 2, 4)
                                   and b.status_int = 2
                                   and d.status_int = 1
                                   and tb.status_int = 0
                                   and tb.repare_int = 1
                                   and ta.status_int = 0
                                   and b.hjalririaid_chr = ?
                                   and tb.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?
                                   and d.hjalririaid_chr = ?
                                   and e.hjalririaid_chr = ?
                                   and ta.hjalririaid_chr = ?
                                   and exists (select 1
                                          from t_bse_deptemp te
                                         where b.curnurseunit_vchr = te.deptid_chr
                                           and te.empid_chr = ?
                                           and te.hjalririaid_chr = ?)
                                   and tb.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') [strSub]";
                // Eleven fixed slots are needed here because the joined charge table ta adds a
                // sixth hjalriria placeholder before the employee ID.
                objHRPSvc.CreateDatabaseParameter(11 + arrParam.Count, out dbParam);
                int intIndex = -1;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strCalAreaid;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_strHjalririaID;
                dbParam[++intIndex].Value = p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss");
                dbParam[++intIndex].Value = p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
            }
            #endregion
            // With no optional filter, strSub is empty and the marker simply disappears from the
            // query.
            strSQL = strSQL.Replace("[strSub]", strSub);
            try
            {
                // interval starts one slot before the optional values. For flag 1 with both
                // filters, dbParam has 12 slots, interval starts at 12 - 2 - 1 = 9, and the two
                // values land in slots 10 and 11.
                int interval = dbParam == null ? -1 : dbParam.Length - arrParam.Count - 1;
                foreach (string item  in arrParam)
                {
                    dbParam[++interval].Value = item;
                }
                arrParam = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtResult, dbParam);
                if (dtResult.Rows.Count > 0)
                {
                    // Sorting happens in memory. ToTable builds a new table ordered by department
                    // name, inpatient number and recipe number, and it replaces the unsorted
                    // result only when rows exist.
                    dtResult.DefaultView.Sort = "deptname_vchr,inpatientid_chr,recipeno_int";
                    dtResult = dtResult.DefaultView.ToTable();
                }

                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (lngRes < 0)
                    return lngRes;
            }
            catch (Exception objEx)
            {
                string test = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 确认补录费用
        /// </summary>
        /// <param name="p_objPrincipal">用户主体</param>
        /// <param name="p_glsOrderExecID">医嘱执行ID列表</param>
        /// <param name="p_glsPChargeID">费用ID列表</param>
        /// <param name="p_glsSeccu">返回未能确认的费用ID，全部成功时为null</param>
        [AutoComplete]
        public long m_lngConfirmRepareCharge(IPrincipal p_objPrincipal, List<string> p_glsOrderExecID, List<string> p_glsPChargeID, out List<string> p_glsSeccu, string p_strHjalririaID)
        {
            // Confirms supplementary charges in three passes on one service: order executions,
            // then charges, then dispensing details. Each pass issues one update per ID that moves
            // status_int from 0 to 1. A pass runs whatever the result of the pass before it.
            p_glsSeccu = null;
            string strSQL = @"update  t_opr_bih_orderexecute
                                   set status_int = 1
                                 where orderexecid_chr = ?
                                   and status_int = 0 
                                   and hjalririaid_chr = ?";

            long lngRes = -1;
            long lngAffectRow = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngConfirmRepareCharge");
            if (lngRes < 0)
                return -1;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                #region 更新医嘱执行
                System.Data.IDataParameter[] dbParam = null;
                for (int i = 0; i < p_glsOrderExecID.Count; i++)
                {
                    objHRPSvc.CreateDatabaseParameter(2, out dbParam);
                    dbParam[0].Value = p_glsOrderExecID[i].Trim();
                    dbParam[1].Value = p_strHjalririaID;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffectRow, dbParam);
                    lngAffectRow = -1;
                }
                strSQL = @"update   t_opr_bih_patientcharge
                                   set status_int = 1
                                 where pchargeid_chr = ?
                                   and status_int = 0 
                                   and hjalririaid_chr = ?";
                dbParam = null;
                p_glsSeccu = new List<string>();
                for (int i = 0; i < p_glsPChargeID.Count; i++)
                {
                    objHRPSvc.CreateDatabaseParameter(2, out dbParam);
                    dbParam[0].Value = p_glsPChargeID[i].Trim();
                    dbParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffectRow, dbParam);
                    // A charge counts as not confirmed when the statement fails or touches no row,
                    // which includes a charge that is already confirmed or belongs to another
                    // hjalriria. Failures of the execution and dispensing updates are not reported
                    // in p_glsSeccu.
                    if (lngRes < 0 || lngAffectRow < 1)
                    {
                        p_glsSeccu.Add(p_glsPChargeID[i].Trim());
                    }
                    // Reset before the next ID, so the affected-row test above reflects only the
                    // current statement.
                    lngAffectRow = -1;
                }
                strSQL = @"update   t_bih_opr_putmeddetail
                                   set status_int = 1
                                 where pchargeid_chr = ?
                                   and status_int = 0
                                   and repare_int = 1
                                   and hjalririaid_chr = ?";
                dbParam = null;
                // Dispensing rows match by charge ID and must also have repare_int = 1. Their
                // results are not collected, and lngRes ends as the result of the last of these
                // updates, or of an earlier statement when the charge list is empty.
                for (int i = 0; i < p_glsPChargeID.Count; i++)
                {
                    objHRPSvc.CreateDatabaseParameter(2, out dbParam);
                    dbParam[0].Value = p_glsPChargeID[i].Trim();
                    dbParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffectRow, dbParam);
                }
                #endregion
                // The out list is trimmed when it holds IDs and set to null when every charge was
                // confirmed, which is the signal the documentation gives to callers.
                if (p_glsSeccu.Count > 0)
                    p_glsSeccu.TrimExcess();
                else
                    p_glsSeccu = null;

                objHRPSvc.Dispose();
                objHRPSvc = null;
                lngAffectRow = -1;

            }
            catch (Exception objEx)
            {
                string test = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            return lngRes;
        }


        /// <summary>
        /// 保存出院结账审核记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheck(IPrincipal p_objPrincipal,Hashtable ht_Check,string p_strHjalririaID)
        {
            // Inserts one checkout-audit row from ht_Check, whose values are looked up by
            // upper-case column names. A missing key makes the Hashtable indexer return null for
            // that parameter.
            long lngRes = 0;
            long lngRow = 0;
            clsHRPTableService objHRPSvc=null;
            
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetCheck");
            if (lngRes < 0)
                return -1;

            try
            {
                objHRPSvc = new clsHRPTableService();

                IDataParameter[] dbParam=null;

                string strSQL = @"insert into t_opr_checkoutauditing(operator_chr,operatorno_chr,operatortime_tim,
                                             auditingstateno_chr,auditingstate_chr,registerid_chr,frmlocal_chr,hjalririaid_chr)
                                             values(?,?,?,?,?,?,?,?)";

                // Eight placeholders bind in column order: operator, operator number, time, audit
                // state number, audit state, registration, frmlocal_chr and hjalriria ID.
                objHRPSvc.CreateDatabaseParameter(8,out dbParam);
                dbParam[0].Value = ht_Check["OPERATOR_CHR"];
                dbParam[1].Value = ht_Check["OPERATORNO_CHR"];
                dbParam[2].DbType = DbType.DateTime;
                // DbType is set explicitly so the value binds as a date. Convert.ToDateTime turns
                // a missing value into DateTime.MinValue and throws on text it cannot parse. In
                // that case the error is logged and the method returns -1.
                dbParam[2].Value = Convert.ToDateTime(ht_Check["OPERATORTIME_TIM"]);
                dbParam[3].Value = ht_Check["AUDITINGSTATENO_CHR"];
                dbParam[4].Value = ht_Check["AUDITINGSTATE_CHR"];
                dbParam[5].Value = ht_Check["REGISTERID_CHR"];
                dbParam[6].Value = ht_Check["FRMLOCAL_CHR"];
                dbParam[7].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out lngRow,dbParam);
                
            }
            catch (Exception objEx)
            {
                string test = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
            }
            finally
            {
                // Runs after a logged exception too, so the service is released on every path that
                // created it.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }


            return lngRes;
        }



        /// <summary>
        /// 获取住院项目执行数量
        /// </summary>
        /// <param name="p_strRegisterID">住院登记ID</param>
        /// <param name="p_strChargeItemID">收费项目ID</param>
        /// <param name="p_decRealNum">返回数量合计</param>
        [AutoComplete]
        public long m_lngGetRealNum(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeItemID, ref decimal p_decRealNum, string p_strHjalririaID)
        {

            // Adds up amount_dec over all charge rows for the item on the registration, with no
            // filter on status_int. p_decRealNum is reset to zero only when rows are found, so
            // with no rows the caller's incoming value comes back unchanged. For example, rows of
            // 2 and 1.5 give 3.5.
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetRealNum");
            if (lngRes < 0)
                return -1;

            string strSQL = @"select a.pchargeid_chr,
                                     a.chargeitemid_chr,
                                     a.chargeitemname_chr,
                                     a.amount_dec
                                from t_opr_bih_patientcharge a
                                where a.chargeitemid_chr = ?
                                and a.registerid_chr = ? 
                                and a.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] dbParam = null;

                objHRPSvc.CreateDatabaseParameter(3, out dbParam);
                dbParam[0].Value = p_strChargeItemID;
                dbParam[1].Value = p_strRegisterID;
                dbParam[2].Value = p_strHjalririaID;
                DataTable objTable = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objTable, dbParam);
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    p_decRealNum = 0;
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        // A DBNull amount makes Convert.ToDecimal throw. The catch logs only the
                        // message, and p_decRealNum keeps the sum of the rows before it.
                        decimal amount = Convert.ToDecimal(objTable.Rows[i]["amount_dec"]);
                        p_decRealNum += amount;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx.Message);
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

        /// <summary>
        /// 获取补药类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetPutmedIsput(IPrincipal p_objPrincipal, string p_strChargeID, ref string p_strIsput,string p_strHjalririaID)
        {
            long lngRes = 0;
            // Starts at "0", so a denied call, no matching row or a logged exception all hand back
            // "0".
            p_strIsput = "0";

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetPutmedIsput");
            if (lngRes < 0)
                return -1;

            // Only dispensing rows at status_int 1 count, the state that m_lngConfirmRepareCharge
            // sets.
            string strSQL = @"select a.pchargeid_chr,a.status_int,isput_int
                                      from t_bih_opr_putmeddetail a
                                     where a.pchargeid_chr = ? 
                                       and a.status_int = 1 
                                       and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] dbParam = null;

                objHRPSvc.CreateDatabaseParameter(2, out dbParam);
                dbParam[0].Value = p_strChargeID;
                dbParam[1].Value = p_strHjalririaID;
                DataTable objTable = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objTable, dbParam);
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    // Each row overwrites the value, so with several matches the last row returned
                    // decides. The query has no order by, so that is whichever row the database
                    // returns last.
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        p_strIsput = objTable.Rows[i]["isput_int"].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx.Message);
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

    }
}
