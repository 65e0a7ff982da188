/*
 * Answers read-only inpatient charge queries from a pooled COM+ component that joins a caller's
 * transaction only when one is already open. The queries cover a department's billed items over a
 * period, order executions whose charge state is out of step, the charge rows behind those
 * executions, charge lines being refunded along with their already-refunded amounts, and a
 * patient's register status. Every query is limited by p_strHjalririaID, which is either bound as
 * a parameter or pasted into the SQL text after m_strEscapeSqlValue doubles its quotes. Every
 * method except the department listing first calls m_lngCheckCallPrivilege and returns -1 if it
 * fails. Each query runs on its own clsHRPTableService, and a negative result from it is passed
 * back as failure.
 */
namespace jalmeDor.Ipd.Base.Svc {
    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;
    using System.Text;

    /// <summary>
    /// 此类方法不需要事务
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase {
        /// <summary>
        /// 将拼入SQL字符串常量的值中的单引号转义
        /// </summary>
        private static string m_strEscapeSqlValue(string value) {
            // Doubling each single quote keeps the value inside its quoted SQL literal, so ab'c
            // becomes ab''c. Null stays null, and concatenating it leaves nothing between the
            // quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 科室在院病人清单查询
        /// <summary>
        /// 科室在院病人清单查询
        /// </summary>
        /// <param name="AreaID">科室</param>
        /// <param name="Startingtime">起始时间</param>
        /// <param name="EndTime">终止时间</param>
        /// <param name="dt">返回科室在院病人的结果</param>
        /// <returns>1：成功，-1：失败</returns>
        [AutoComplete()]
        public Int64 m_lngGetDepartmentpatientin(String AreaID, DateTime Startingtime, DateTime EndTime, String p_strHjalririaID, out DataTable dt) {
            Int64 returnValue = 0;
            //中间层接口定义
            clsHRPTableService objSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            // The ID is pasted into ten quoted literals below, so it is escaped first; the
            // department and the two times are bound through ? placeholders instead.
            p_strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);

            // Placeholders bind by position: createarea_chr first, then the two create_dat bounds.
            // Tables joined with (+) are Oracle outer joins. Their ID filters also carry (+), so a
            // charge with no matching department, day-account, insurance-type or medicine row is
            // still kept. 合计金额 is price times amount, and 应付金额 scales that by discount_dec
            // percent: price 12.5, amount 3 and discount 80 give 37.5 and 30.00. 自付 shows
            // newdiscount_dec when discountflag is 1, discount_dec for pstatus 2, and otherwise
            // the insurance item's precent_dec.
            string strSql = @"select p.lastname_vchr 姓名,
       decode(a.active_dat, null, a.chargeactive_dat, a.active_dat) 发生日期,
       case a.orderexectype_int
         when 1 then
          '长嘱'
         when 2 then
          '临嘱'
         when 3 then
          '长嘱新开加'
         when 4 then
          '出院带药'
         when 7 then
          '补期账'
         when 8 then
          '直收'
         when 9 then
          '补记账'
         else
          '其他'
       end 医嘱分类,
       b.itemcode_vchr 项目代码,
       a.chargeitemname_chr 项目名称,
       a.amount_dec 数量,
       round(a.unitprice_dec * a.amount_dec, 2) 合计金额,
       a.unitprice_dec 单价,
       a.insuracedesc_vchr 医保名称,
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          e.precent_dec
       end) || '%' 自付,
       round((a.unitprice_dec * a.amount_dec * a.discount_dec) / 100, 2) 应付金额,
       a.spec_vchr 规格,
       a.unit_vchr 单位,
       h.deptname_vchr as 所在病区,
       a.doctor_vchr 主治医生,
       f.typename_vchr 费用分类,
       a.chargedoctor_vchr 开单医生,
       emp.lastname_vchr 执行人,
       case a.activatetype_int
         when 1 then
          '其它'
         when 2 then
          '补记账'
         when 3 then
          '确认记账'
         when 4 then
          '确认收费'
         when 5 then
          '直接收费'
         else
          '未知'
       end 来源,
       a.chearaccount_dat 清账时间,
       h.deptname_vchr 开单病区,
       g.deptname_vchr 执行病区,
       case a.pstatus_int
         when 0 then
          '待确认'
         when 1 then
          '未结'
         when 2 then
          '已结'
         else
          '未知'
       end 状态

  from t_opr_bih_patientcharge  a,
       t_bse_chargeitem         b,
       t_opr_bih_dayaccount     c,
       t_opr_bih_register       d,
       t_aid_inschargeitem      e,
       t_aid_zalranextype       i,
       t_bse_chargeitemextype   f,
       t_bse_deptdesc           g,
       t_bse_deptdesc           h,
       t_bse_medicine           j,
       t_opr_bih_register       o,
       t_bse_employee          emp,
       t_opr_bih_registerdetail p
 where b.itemipinvtype_chr = f.typeid_chr
   and a.creator_chr = emp.empid_chr
   and a.clacarea_chr = g.deptid_chr(+)
   and a.createarea_chr = h.deptid_chr(+)
   and o.registerid_chr = p.registerid_chr
   and o.registerid_chr = a.registerid_chr
   and a.dayaccountid_chr = c.dayaccountid_chr(+)
   and b.inpinsurancetype_vchr = i.typeid_chr(+)
   and b.itemid_chr = e.itemid_chr
   and b.itemsrcid_vchr = j.medicineid_chr(+)
   and a.chargeitemid_chr = b.itemid_chr
   and d.paytypeid_chr = e.copayid_chr
   and a.registerid_chr = d.registerid_chr
   and f.flag_int = 4
   and a.chargeactive_dat is not null
   and a.pstatus_int in (1, 2)
    and a.status_int = 1
    and a.createarea_chr = ?
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and j.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
  and a.create_dat between ? and ?
order by p.lastname_vchr,decode(a.active_dat, null, a.chargeactive_dat, a.active_dat)";

            //创建分析参数
            objSvc.CreateDatabaseParameter(3, ref objParams);
            // Parameter 0 keeps the service's default type and is matched against createarea_chr.
            objParams[0].Value = AreaID;

            // Typing both bounds as DateTime lets create_dat be compared as dates; between
            // includes both ends, so a charge created exactly at EndTime is returned.
            objParams[1].DbType = DbType.DateTime;
            objParams[1].Value = Startingtime;

            objParams[2].DbType = DbType.DateTime;
            objParams[2].Value = EndTime;

            // The out table must be assigned before the call; the service fills it by reference.
            dt = null;
            returnValue = objSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);

            // Every negative code from the service collapses to -1, while zero and positive codes
            // pass through unchanged.
            if (returnValue < 0)
                return -1;

            return returnValue;
        }
        #endregion

        #region 病人状态异常费用查询
        /// <summary>
        /// 病人状态错误的记录查询
        /// </summary>
        /// <param name="p_objPrincipal">访问中间层的方法需要该参数</param>
        /// <param name="p_dtmBegin">记账开始时间</param>
        /// <param name="p_dtmEnd">记账结束时间</param>
        /// <param name="p_strCalAreaid">记费科室(相当调用该函数的登陆人的科室)</param>
        /// <param name="p_intFlag">标识(1表示查询确认及未收费的记录,2表示查询确认且制卡未收费的记录)</param>
        /// <param name="InpatientNO">病人住院号</param>
        /// <param name="CreateAreaID">记账科室</param>
        /// <returns>141表示没有发现记录,大于0表示成功,小于0表示失败</returns>
        [AutoComplete()]
        public long m_lngGetUnConfirmPatient(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCalAreaid, int p_intFlag, string InpatientNO, string CreateAreaID, out DataTable dtResult,String p_strHjalririaID) {
            // Both bounds are widened to whole days by rebuilding them from their date text: a
            // begin of 14:30 becomes 00:00:00 and an end of 09:10 becomes 23:59:59 of the same
            // day.
            p_dtmBegin = DateTime.Parse(p_dtmBegin.ToString("yyyy-MM-dd") + " 00:00:00");
            p_dtmEnd = DateTime.Parse(p_dtmEnd.ToString("yyyy-MM-dd") + " 23:59:59");
            Int64 intResult = -1;
            dtResult = null;
            string strSql = string.Empty;
            ArrayList arlInput = new ArrayList();
            // The privilege check runs before any SQL is built; on failure nothing is queried and
            // dtResult stays null.
            intResult = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetUnConfirmPatient");
            if (intResult < 0) {
                return -1;
            }

            // Optional filters are collected as SQL text plus values in arlInput. The values must
            // be added in the same order as their ? marks, department before inpatient number,
            // because binding is positional.
            string strSub = "";

            if (!string.IsNullOrEmpty(CreateAreaID)) {
                strSub += " and d.deptid_chr = ? ";
                arlInput.Add(CreateAreaID);
            }

            if (!string.IsNullOrEmpty(InpatientNO)) {
                strSub += " and d.inpatientid_chr = ? ";
                arlInput.Add(InpatientNO);
            }

            // The ID is inlined into several literals in both templates, so its quotes are doubled
            // here.
            p_strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);

            // Flag 1 lists executions (tb.status_int 1) of orders with status 2 in an active
            // register, restricted to orders whose executing department lists the given employee.
            // It also requires that no charge is waiting with pstatus 0, status 1 and no
            // active_dat. The not-exists test is what separates this case from flag 2.
            if (p_intFlag == 1) {
                strSql = @"select distinct b.orderid_chr,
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
   and b.hjalririaid_chr='" + p_strHjalririaID + "' and tb.hjalririaid_chr='" + p_strHjalririaID + "' and c.hjalririaid_chr='" + p_strHjalririaID + "' and d.hjalririaid_chr='" + p_strHjalririaID + "' and e.hjalririaid_chr='" + p_strHjalririaID + @"'
                               and exists (select 1
                                      from t_bse_deptemp te
                                     where b.execdeptid_chr = te.deptid_chr
                                       and te.empid_chr = ? and te.hjalririaid_chr='" + p_strHjalririaID + @"')
                               and not exists
                             (select 1
                                      from t_opr_bih_patientcharge ta
                                     where ta.active_dat is null
                                       and ta.pstatus_int = 0 and ta.status_int=1
                                       and ta.orderexecid_chr = tb.orderexecid_chr  and ta.hjalririaid_chr='" + p_strHjalririaID + @"')
                               and tb.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') [strSub]";
            } else if (p_intFlag == 2) {
                // Flag 2 joins the charge table directly and keeps only executions that do have a
                // charge with no active_dat, pstatus 0, status 1 and putmedicineflag_int 0. An
                // execution with several such charges still appears once because of distinct.
                strSql = @"select distinct b.orderid_chr,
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
                               and tb.status_int=1
                               and ta.active_dat is null
                               and ta.pstatus_int = 0
                               and ta.status_int=1
                               and ta.putmedicineflag_int=0
 and b.hjalririaid_chr='" + p_strHjalririaID + "' and tb.hjalririaid_chr='" + p_strHjalririaID + "' and c.hjalririaid_chr='" + p_strHjalririaID + "' and d.hjalririaid_chr='" + p_strHjalririaID + "' and e.hjalririaid_chr='" + p_strHjalririaID + "' and ta.hjalririaid_chr='" + p_strHjalririaID + @"'
                               and exists (select 1
                                      from t_bse_deptemp te
                                     where b.execdeptid_chr = te.deptid_chr
                                       and te.empid_chr = ? and te.hjalririaid_chr='" + p_strHjalririaID + @"')
                               and tb.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') [strSub]";
            }
            // The optional filters are spliced in at the end of the text, so their ? marks always
            // follow the two date placeholders.
            strSql = strSql.Replace("[strSub]", strSub);

            try {
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Three fixed placeholders exist in either template, plus one per optional filter,
                // so the array holds three to five parameters.
                objHRPSvc.CreateDatabaseParameter(3 + arlInput.Count, ref objParams); //构造SQL参数
                int i = -1;

                // The first ? is te.empid_chr, and it is filled from p_strCalAreaid. With both
                // optional filters present, the order is p_strCalAreaid, begin, end, CreateAreaID,
                // InpatientNO.
                objParams[++i].Value = p_strCalAreaid;
                // Times are sent as text in yyyy-MM-dd HH:mm:ss to match the to_date mask
                // 'yyyy-mm-dd hh24:mi:ss' in the SQL.
                objParams[++i].Value = p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss");
                objParams[++i].Value = p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");

                // Values are bound in the order they were added, which matches their ? marks in
                // strSub.
                foreach (string item in arlInput) {
                    objParams[++i].Value = item;
                }
                arlInput = null;

                // The service returns a status code and fills dtResult by reference; a negative
                // code is returned as it is.
                intResult = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (intResult < 0) {
                    return intResult;
                }
            } catch (Exception ex) {
                // Exceptions are logged through clsLogText and not rethrown; the method then
                // returns whatever intResult last held.
                string strERROR = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return intResult;
        }
        #endregion

        #region 病人状态异常费用数据库内的数据查询
        /// <summary>
        /// 病人状态错误的记录数据库内部数据查询
        /// </summary>
        /// <param name="p_objPrincipal">访问中间层的方法需要该参数</param>
        /// <param name="p_glsOrderexecID">执行的医嘱ID集合</param>
        /// <param name="p_intFlag">标识(1表示查询确认及未收费的记录,2表示查询确认且制卡未收费的记录)</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <returns>141表示没有发现记录,大于0表示成功,小于0表示失败</returns>
        [AutoComplete()]
        public long m_lngGetUnConfirmData(IPrincipal p_objPrincipal, List<string> p_glsOrderexecID, int p_intFlag, out DataTable dtResult, String p_strHjalririaID) {
            // Builds a quoted, comma-separated IN list: IDs "A1 " and "B'2" become 'A1','B''2'
            // after trimming and escaping. The list must hold at least one ID, because the last
            // element is read at index i after the loop; an empty list makes that indexer throw.
            int i = 0;
            int size = p_glsOrderexecID.Count;
            // Reserves about 21 characters per ID as the starting capacity only; the builder grows
            // if IDs are longer.
            StringBuilder argument = new StringBuilder(size * 21);
            for (i = 0; i < size - 1; i++) {
                argument.Append("'" + m_strEscapeSqlValue(p_glsOrderexecID[i].Trim()) + "',");
            }
            argument.Append("'" + m_strEscapeSqlValue(p_glsOrderexecID[i].Trim()) + "'");

            Int64 intResult = -1;
            dtResult = null;
            string strSql = string.Empty;
            // The ID is inlined into three literals, one of them on the outer-joined employee
            // table.
            p_strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);

            // Flag 2 returns charges still awaiting confirmation (pstatus 0) and flag 1 returns
            // unsettled ones (pstatus 1). The employee join is outer, so a charge with no
            // activator still appears, with a null activator_chr.
            if (p_intFlag == 2) {
                strSql = @"select  a.unit_vchr, a.unitprice_dec, a.amount_dec, a.totalmoney_dec,
                                   a.orderexecid_chr, a.chargeitemid_chr, a.chargeitemname_chr,
                                   a.chargeactive_dat, d.lastname_vchr as activator_chr, a.active_dat,
                                   a.pstatus_int, a.active_dat, a.spec_vchr, a.pchargeid_chr,
                                   a.activatetype_int, a.pchargeidorg_chr
                              from t_opr_bih_patientcharge a, t_opr_bih_order c,t_bse_employee d
                             where a.status_int = 1
                              and a.pstatus_int = 0
                              and a.orderid_chr = c.orderid_chr 
                              and a.activator_chr = d.empid_chr(+)
                              and a.orderexecid_chr in (" + argument.ToString().Trim() + @") and a.hjalririaid_chr='" + p_strHjalririaID + "' and c.hjalririaid_chr='" + p_strHjalririaID + "' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"'";
            } else if (p_intFlag == 1) {
                strSql = @"select  a.unit_vchr, a.unitprice_dec, a.amount_dec, a.totalmoney_dec,
                                   a.orderexecid_chr, a.chargeitemid_chr, a.chargeitemname_chr,
                                   a.chargeactive_dat, d.lastname_vchr as activator_chr, a.active_dat,
                                   a.pstatus_int, a.active_dat, a.spec_vchr, a.pchargeid_chr,
                                   a.activatetype_int, a.pchargeidorg_chr
                              from t_opr_bih_patientcharge a, t_opr_bih_order c,t_bse_employee d
                             where a.status_int = 1
                              and a.pstatus_int = 1
                              and a.orderid_chr = c.orderid_chr 
                              and a.activator_chr = d.empid_chr(+)
                              and a.orderexecid_chr in (" + argument.ToString().Trim() + @") and a.hjalririaid_chr='" + p_strHjalririaID + "' and c.hjalririaid_chr='" + p_strHjalririaID + "' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"'";
            }

            // The SQL is only built before this check; nothing reaches the database unless the
            // caller passes it.
            intResult = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetUnConfirmData");
            if (intResult < 0) {
                return -1;
            }

            try {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // All values are already in the SQL text, so the call takes no parameters.
                intResult = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref dtResult);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (intResult < 0) {
                    // On a failed query the COM+ context is marked to abort before the error code
                    // is returned.
                    ContextUtil.SetAbort();
                    return intResult;
                }
            } catch (Exception ex) {
                string strERROR = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return intResult;
        }
        #endregion

        #region 退费时查询条码信息
        /// <summary>
        /// 退费时查询条码信息(此出用中间层，而不使用业务层
        /// 因为下层可以处于事务中，如果使用DoTransaction会抛出异常 
        /// </summary>
        /// <param name="p_objPrincipal">中间层用户主体信息</param>
        /// <param name="p_strEmpID">操作员ID</param>
        /// <param name="p_glsPChargeID">医嘱执行记账单ID</param>
        /// <param name="p_gDicResult">返回的医嘱执行记账单信息</param>
        /// <param name="p_strOrderExecutID">医嘱执行ID</param>
        /// <param name="intFlag">标识(查询来源，1表示申请单处查询，2表示费用查询)</param>
        /// <returns>0:成功，小于0:失败</returns>
        [AutoComplete()]
        public long m_lngCancelCharge(IPrincipal p_objPrincipal, string p_strEmpID, List<string> p_glsPChargeID, out Dictionary<string, clsCancelCharge_VO> p_gDicResult, string p_strOrderExecutID, out int intFlag, String p_strHjalririaID) {
            // intFlag starts at 1, so every early return reports 1.
            intFlag = 1;
            p_gDicResult = null;
            Int64 returnValue = -1;
            DataTable p_dtbResult = null;
            // size is one less than the count: the loop appends every ID but the last with a
            // trailing comma, and the last is appended alone. Three IDs give 'a','b','c'. The list
            // must not be empty, since index i would then be out of range.
            Int32 size = p_glsPChargeID.Count - 1;
            StringBuilder argument = new StringBuilder(21 * size);
            Int32 i = 0;
            for (i = 0; i < size; i++) {
                argument.Append("'" + m_strEscapeSqlValue(p_glsPChargeID[i]) + "',");
            }
            argument.Append("'" + m_strEscapeSqlValue(p_glsPChargeID[i]) + "'");
            // The four ? marks bind in order: the ID three times, then p_strEmpID. Only charges
            // whose billing department (clacarea_chr) lists that employee in t_bse_deptemp are
            // returned.
            string strSql = string.Concat(
                    @" select   a.pchargeid_chr, a.unitprice_dec, a.amount_dec, a.chargeitemname_chr, b.itemcode_vchr
                                   from t_opr_bih_patientcharge a, t_bse_chargeitem b
                                  where a.chargeitemid_chr = b.itemid_chr(+) and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? 
                                    and exists (select 1
                                           from t_bse_deptemp te
                                          where a.clacarea_chr = te.deptid_chr and te.hjalririaid_chr=?
                                            and te.empid_chr = ?)
                                    and a.pchargeid_chr in (", argument.ToString().Trim(), ")");
            argument = null;
            // The caller's list is dropped here; a new list built from the rows actually found
            // replaces it before the refund lookup.
            p_glsPChargeID = null;
            //参数验证
            returnValue = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngCancelCharge");
            if (returnValue < 0) {
                return -1;
            }

            try {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strEmpID;
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // When nothing matches, the method returns the service code with p_gDicResult
                // still null.
                if (returnValue < 0 || p_dtbResult == null || p_dtbResult.Rows.Count < 1) {
                    return returnValue;
                }
                // Results are keyed by pchargeid_chr. If two rows share an ID, Add throws an
                // ArgumentException, which the catch logs.
                p_gDicResult = new Dictionary<string, clsCancelCharge_VO>(p_dtbResult.Rows.Count);
                p_glsPChargeID = new List<string>(p_dtbResult.Rows.Count);
                foreach (DataRow dr in p_dtbResult.Rows) {
                    clsCancelCharge_VO aa = new clsCancelCharge_VO();
                    // Values are parsed from their text form, so a DBNull amount or price makes
                    // decimal.Parse throw into the catch.
                    aa.m_dclAmount = decimal.Parse(dr["amount_dec"].ToString());
                    aa.m_dclUnitPrice = decimal.Parse(dr["unitprice_dec"].ToString());
                    aa.m_strItemCode = dr["itemcode_vchr"].ToString();
                    aa.m_strPChargeID = dr["pchargeid_chr"].ToString();
                    aa.m_strChargeItemName = dr["chargeitemname_chr"].ToString();
                    p_gDicResult.Add(dr["pchargeid_chr"].ToString(), aa);
                    p_glsPChargeID.Add(dr["pchargeid_chr"].ToString());
                }
                // The IN list is rebuilt only from IDs that passed the department check, so
                // refunds are looked up just for lines the caller may see.
                argument = new StringBuilder(21 * p_glsPChargeID.Count);
                i = 0;
                size = p_glsPChargeID.Count - 1;
                for (i = 0; i < size; i++) {
                    argument.Append("'" + m_strEscapeSqlValue(p_glsPChargeID[i]) + "',");
                }
                argument.Append("'" + m_strEscapeSqlValue(p_glsPChargeID[i]) + "'");
                // Refund rows carry a negative amount and point back to the original line through
                // pchargeidorg_chr. Their amounts are added into that line's m_dclPatchAmount, so
                // refunds of -2 and -1 lower it by 3.
                strSql =
                    @"select  a.pchargeidorg_chr, a.amount_dec
                              from t_opr_bih_patientcharge a
                             where a.pchargeidorg_chr in (" + argument.ToString().Trim() + @") and a.amount_dec<0 and a.hjalririaid_chr='" + m_strEscapeSqlValue(p_strHjalririaID) + @"'";
                objHRPSvc = new clsHRPTableService();
                returnValue = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref p_dtbResult);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (returnValue < 0) {
                    return returnValue;
                }
                foreach (DataRow dr in p_dtbResult.Rows) {
                    // The guard skips refund rows whose original is not among the returned lines.
                    if (p_gDicResult.ContainsKey(dr["pchargeidorg_chr"].ToString())) {
                        p_gDicResult[dr["pchargeidorg_chr"].ToString()].m_dclPatchAmount += decimal.Parse(dr["amount_dec"].ToString());
                    }
                }
                // Looks up the part and order category of the single execution p_strOrderExecutID;
                // the four ? marks bind as the ID three times, then the execution ID.
                strSql =
                    @"select  a.partid_vchr, c.ordercateid_chr
                              from t_opr_bih_orderexecute b, t_bse_bih_orderdic c, t_opr_bih_order a
                             where a.orderdicid_chr = c.orderdicid_chr
                               and b.orderid_chr = a.orderid_chr and b.hjalririaid_chr=? and c.hjalririaid_chr=? and a.hjalririaid_chr=? 
                               and b.orderexecid_chr = ?";
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strOrderExecutID;
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // Anything other than exactly one row returns -1, even though p_gDicResult has
                // already been filled and stays set for the caller.
                if (returnValue < 0 || p_dtbResult.Rows.Count != 1) {
                    return -1;
                }

                // intFlag becomes 2 whenever partid_vchr has a value. Otherwise the special
                // category lookup runs, its return code becomes the method's result, and intFlag
                // is 1 when the order category matches the LIS category from that lookup.
                if (p_dtbResult.Rows[0]["partid_vchr"] == DBNull.Value) {
                    clsSPECORDERCATE objSPECORDERCATE = null;
                    clsBIHSPM_Svc m_bihspm = new clsBIHSPM_Svc();
                    returnValue = m_bihspm.m_strGetSpecordercateBySP(p_objPrincipal, out objSPECORDERCATE, p_strHjalririaID);
                    if (p_dtbResult.Rows[0]["ordercateid_chr"].ToString() == objSPECORDERCATE.m_strORDERCATEID_LIS_CHR) {
                        intFlag = 1;
                    }
                } else {
                    intFlag = 2;
                }
                // The table reused across all three queries is released here, after the dictionary
                // and intFlag are final.
                p_dtbResult.Dispose();
                p_dtbResult = null;
            } catch (Exception ex) {
                // Failures are logged and not rethrown; the method returns the last returnValue,
                // which may reflect a step that had already succeeded.
                string strERROR = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return returnValue;
        }
        #endregion

        #region 查询病人状态
        /// <summary>
        /// 查询病人状态
        /// </summary>
        /// <param name="p_objPrincipal">中间层用户主体信息</param>
        /// <param name="p_strRegisterID">病人登记ID</param>
        /// <param name="p_strStatus">病人状态</param>
        /// <returns>0：成功，小于0：失败</returns>
        [AutoComplete()]
        public long m_lngGetPatientStatus(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strStatus, String p_strHjalririaID) {
            // An empty or null register ID returns -1 before the privilege check, leaving
            // p_strStatus empty.
            Int64 returnValue = -1;
            p_strStatus = string.Empty;
            if (string.IsNullOrEmpty(p_strRegisterID)) {
                return returnValue;
            }
            // Both values are bound as parameters here, so the ID is not escaped.
            String strSql = @"select a.pstatus_int from t_opr_bih_register a where a.registerid_chr=? and a.hjalririaid_chr=? ";
            IDataParameter[] aParams = null;
            clsHRPTableService p_objHRPService = new clsHRPTableService();
            /*参数验证*/
            returnValue = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetPatientStatus");
            if (returnValue < 0) {
                return -1;
            }

            try {
                p_objHRPService.CreateDatabaseParameter(2, ref aParams);
                aParams[0].DbType = DbType.String;
                aParams[0].Value = p_strRegisterID;
                aParams[1].Value = p_strHjalririaID;
                DataTable dtResult = null;
                returnValue = p_objHRPService.lngGetDataTableWithParameters(strSql, ref dtResult, aParams);
                // Only a positive code with a table fills the status: the first row's pstatus_int
                // as text. With no rows, the status stays empty.
                if (returnValue > 0 && dtResult != null) {
                    int iCount = dtResult.Rows.Count;
                    if (iCount > 0) {
                        DataRow p_dr = dtResult.Rows[0];
                        p_strStatus = p_dr["pstatus_int"].ToString();
                        p_dr = null;
                        dtResult.Clear();
                    } else {
                        p_strStatus = string.Empty;
                    }
                }
            } catch (Exception ex) {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            } finally {
                // The service is disposed in finally so it is released whether the query succeeds,
                // fails or throws.
                p_objHRPService.Dispose();
                p_objHRPService = null;
            }
            // The service's code is returned as it is; an exception leaves the privilege result in
            // returnValue.
            return returnValue;
        }
        #endregion
    }
}
