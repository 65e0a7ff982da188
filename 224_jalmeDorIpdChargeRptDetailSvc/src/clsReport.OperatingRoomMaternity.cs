/*
 * Runs inpatient report queries against the HRP database and returns each result as a DataTable
 * through an out parameter, with a long status code as the return value. Each method builds its
 * SQL text, creates a clsHRPTableService and sizes its positional parameter array. It fills that
 * array in the exact order of the ? markers, executes the query, and disposes the service in
 * finally. Exceptions are caught and logged with clsLogText, not rethrown, so callers see failure
 * only through the return code and a null or empty table. Several queries repeat the caller's
 * hospital id on each joined table, and the payment and hospital-info queries widen it to that
 * hospital plus the hospitals whose parent it is.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsReport: clsMiddleTierBase
    {
        /// <summary>
        ///  取得手术室费用明细数据源
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">截止时间</param>
        /// <param name="p_lstDeptId">科室编码集</param>
        /// <param name="p_dtbResult">结果集</param>
        [AutoComplete]
        public long m_lngOperatingRoomCostDetail(string p_strBeginDate,
                                                 string p_strEndDate,
                                                 List<string> p_lstDeptId,
                                                 out DataTable p_dtbResult,
                                                 string p_strHjalririaID)
        {
            // lngRes stays -1 if the query call never completes, so callers read -1 as failure;
            // p_dtbResult is then left null.
            long lngRes = -1;
            p_dtbResult = null;

            //取得Where部分,注意要与参数列表相符合
            //手术科室
            List<string> lstParameter = new List<string>();
            // The five hospital-id values come first because their markers on tables a, b, c, d
            // and e appear before the {0} clause in the SQL; binding is by position, so this block
            // must stay ahead of the department values.
            for (int h = 0; h < 5; h++)
            {
                lstParameter.Add(p_strHjalririaID);
            }
            // Stays empty when no departments are given, which removes the department filter
            // entirely.
            string strWhere = string.Empty;
            StringBuilder sbr = new StringBuilder();
            // Adds one "?," marker and one value per department. With departments X and Y, sbr
            // becomes "?,?," and the list so far is five hospital ids, X, Y.
            foreach (string s in p_lstDeptId)
            {
                sbr.Append("?,");
                lstParameter.Add(s);
            }
            // The same ids are queued a second time because the marker list is used in two IN
            // tests. For X and Y the list becomes five hospital ids, X, Y, X, Y.
            foreach (string s in p_lstDeptId)
            {
                lstParameter.Add(s);
            }
            // The dates go last, matching the two to_date markers after {0}; both are strings in
            // 'yyyy-mm-dd hh24:mi:ss' form. For X and Y the total is eleven values for eleven
            // markers.
            lstParameter.Add(p_strBeginDate);
            lstParameter.Add(p_strEndDate);
            
            // With an empty department list no clause is added and no department values were
            // queued, so the markers and values still line up.
            if (sbr.Length > 0)
            {
                // {0} is used twice so one marker list serves both IN tests: a charge is kept if
                // either its clacarea_chr or its createarea_chr is among the departments.
                strWhere = string.Format("and (a.clacarea_chr in ( {0} ) or a.createarea_chr in ( {0} ))",
                                         sbr.ToString().TrimEnd(','));
            }
            // Pivots charges into one row per department, bed, patient name and inpatient number.
            // Each sum column adds totalmoney_dec only where the trimmed category name equals its
            // label (手术费, 材料费 and so on), else 0. Only categories with flag_int 3 and charges with
            // pstatus_int not 0 and chargeactive_dat in the range count. Example: charges of 手术费
            // 200, 材料费 50 and 手术费 30 for one patient give operatingcost 230, materialcost 50 and 0
            // in the other columns.
            string strSql = @"select e.deptname_vchr,
                                       c.bed_no,
                                       d.lastname_vchr,
                                       d.inpatientid_chr,
                                       sum(decode(trim(b.typename_vchr), '手术费', a.totalmoney_dec, 0)) as operatingcost,
                                       sum(decode(trim(b.typename_vchr), '材料费', a.totalmoney_dec, 0)) as materialcost,
                                       sum(decode(trim(b.typename_vchr), '治疗费', a.totalmoney_dec, 0)) as curecost,
                                       sum(decode(trim(b.typename_vchr), '胃镜', a.totalmoney_dec, 0)) as gastroscopecost,
                                       sum(decode(trim(b.typename_vchr), '西药费', a.totalmoney_dec, 0)) as wmcost,
                                       sum(decode(trim(b.typename_vchr), '麻醉费', a.totalmoney_dec, 0)) as narcosiscost
                                  from t_opr_bih_patientcharge a,
                                       t_bse_chargeitemextype  b,
                                       t_bse_bed               c,
                                       t_bse_patient           d,
                                       t_bse_deptdesc          e
                                 where a.calccateid_chr = b.typeid_chr(+)
                                   and a.curbedid_chr = c.bedid_chr(+)
                                   and a.patientid_chr = d.patientid_chr
                                   and a.curareaid_chr = e.deptid_chr(+)
                                   and b.flag_int = 3
                                   and a.pstatus_int <> 0
 and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=? 
 and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=?
                                   {0}
                                   and a.chargeactive_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                 group by e.deptid_chr,
                                          e.deptname_vchr,
                                          c.bed_no,
                                          d.lastname_vchr,
                                          d.inpatientid_chr";

            // Inserts the department clause at {0}; the SQL holds no other braces, which
            // string.Format would otherwise try to read as placeholders.
            strSql = string.Format(strSql, strWhere);



            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams  = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // Array length follows lstParameter.Count, so it grows with the number of
                // departments (5 + 2n + 2).
                objHRPSvc.CreateDatabaseParameter(lstParameter.Count, out objParams);
                for(int i = 0;i<lstParameter.Count ;i++)
                {
                    objParams[i].Value = lstParameter[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);

                // The query has no ORDER BY. Sorting the DefaultView and copying it with ToTable
                // replaces p_dtbResult with a new table ordered by department name, then bed
                // number. A null or empty result is returned unsorted.
                if (p_dtbResult!=null && p_dtbResult.Rows.Count > 0)
                {
                    p_dtbResult.DefaultView.Sort = "deptname_vchr,bed_no";
                    p_dtbResult = p_dtbResult.DefaultView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                // The error is only logged, and the method returns whatever lngRes held at that
                // point.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Runs on success and failure alike; the null check covers a constructor that
                // threw before objHRPSvc was assigned.
                if (objHRPSvc != null)
                    objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 孕产妇与母子保健人员信息统计报表数据查询（入院为产科，出院为除婴儿的其他科室）
        /// </summary>
        [AutoComplete]
        public long m_lngMaternalChildbirth(string p_strBeginDate,
                                                 string p_strEndDate,
                                                 string p_strDeptId,
                                                 out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // The query keeps stays whose leave record has status_int 1, a discharge date in the
            // range and outdeptid_chr equal to p_strDeptId. Inner joins then require a register
            // row with status_int 1, a patient row, a register detail row and a main record with
            // status 1. Check-in form, check-out form and operation data are left-joined, so their
            // columns are empty when absent. DISTINCT removes only identical rows, so one stay
            // with several operation rows yields several rows. lngRes stays -1 if the call fails.
            long lngRes = -1;
            p_dtbResult = null;
            // Age is floor((admission date minus birth date) / 365) in days; for example, 10,000
            // days gives 27.39, so 27. 分娩方式 concatenates the label of every delivery checkbox item
            // present, each ending in a comma, and substr drops the final character, so 顺产 and 剖宫产
            // give "顺产,剖宫产". In t4 and t5, max over case(itemid) collapses a form's item rows into
            // one row per registration. Several columns fall back to the literal 'NULL', which the
            // outer sex and malformation CASE expressions test for.
            string strSql = @"select distinct 
                            info.lastname_vchr 产妇姓名,
                            info.age           年龄,
                            ''                 户口性质,
                            t4.zfxm 丈夫姓名,
                            t4.zfnl 丈夫年龄,
                            case   
                              when  t5.yeqkn = 'True'  then '男'
                              when  t5.yeqkn = 'NULL'  and t5.yeqknu = 'True' then '女'
                              else ''
                            end 新生儿性别,
                            info.inpatientid_chr 住院号,
                            t4.mcyj 末次月经,
                            t4.ycq 预产期,
                            t5.fmrq 分娩时间,
                            substr(t5.fmsc||t5.fmwfm||t5.fmtqy||t5.fmtx||t5.fmtzc||fmpgc,0,length(t5.fmsc||t5.fmwfm||t5.fmtqy||t5.fmtx||t5.fmtzc||fmpgc)-1) 分娩方式,
                            t5.sszz 剖宫产原因,
                            info.RESIDENCEPLACE_VCHR 户籍地址,
                            info.nowaddress  丈夫地址,
                            '示例诊疗中心' 分娩医院,
                            info.nowtel 联系电话,
                            t5.cyzd   产次,
                            t5.yeqk   新生儿情况,
                            t5.cyzd   分娩孕周,
                            info.outhjalriria_dat 出院日期,
                            case
                              when t5.yejxy = 'True' then '是'
                              when t5.yejxy = 'NULL' and t5.yejxw = 'True' then '否'
                              else  ''
                            end 畸形,
                            case 
                              when t5.st = 'True' then '是'
                              else  ''
                            end 死胎,
                            case
                              when t5.sc = 'True' then '是'
                              else ''
                            end 死产,
                            case
                               when t5.xsesw = 'True' then '是'
                               else ''
                            end  新生儿死亡,
                            f_getempnamebyid(info.inhjalririadt) 住院医生,
                            t3.operationname 手术名称,
                            t3.operationdate 手术时间,
                            f_getempnamebyid(t3.operator) 接生医生,
                            f_getempnamebyid(info.doctor) 门急诊医生,
                            f_getempnamebyid(t3.assistant1) 一助,
                            f_getempnamebyid(t3.assistant2)  二助,
                            info.inpatient_dat 入院时间
                             from 
                            (select  t.registerid_chr ,
                            t6.lastname_vchr ,
                            floor(to_number((t.inpatient_dat - t6.birth_dat)/365)) age,
                            '' hkxz,
                            t.inpatientid_chr ,
                            t7.RESIDENCEPLACE_VCHR,
                            t7.nowaddress ,
                            '示例诊疗中心' hos,
                            t7.nowtel,
                            t1.outhjalriria_dat,
                            t2.inhjalririadt,
                            t2.doctor,
                            t.inpatient_dat  
                            from t_opr_bih_register t,
                            (select t1.outhjalriria_dat,t1.registerid_chr,t1.outdeptid_chr
                             from t_opr_bih_leave t1
                            where t1.status_int = 1 and t1.hjalririaid_chr=?
                            and t1.outhjalriria_dat between 
                            to_date(?,'yyyy-mm-dd hh24:mi:ss')
                            and to_date(?,'yyyy-mm-dd hh24:mi:ss')
                            )t1,
                            inhjalririamainrecord_content t2,--产科住院记录 
                            t_bse_patient t6,
                            t_opr_bih_registerdetail t7
                            where t.registerid_chr = t1.registerid_chr
                            and t1.registerid_chr = t2.registerid_chr
                            and t.patientid_chr = t6.patientid_chr
                            and t.registerid_chr = t7.registerid_chr
                            and t.status_int = 1
                            and t2.status = 1 and t.hjalririaid_chr=? and t2.hjalririaid_chr=?
 and t6.hjalririaid_chr=? and t7.hjalririaid_chr=?
                            and t1.outdeptid_chr = ?
                            ) info
                            left join
                            (select a.registerid_chr,
                            max(case b.itemid when 'dateTime_MCYJ' then b.itemcontent else '' end) mcyj,
                            max(case b.itemid when 'dateTime_YCQ' then b.itemcontent else '' end) ycq,
                            max(case b.itemid when 'ctl_ZFXM' then b.itemcontent else '' end) zfxm,
                            max(case b.itemid when 'ctl_ZFNL' then b.itemcontent else '' end) zfnl
                            from inpatmedrec a,inpatmedrec_item b
                            where a.registerid_chr = b.registerid_chr
                            and a.opendate = b.opendate
                            and a.status = 0 and a.hjalririaid_chr(+)=? and b.hjalririaid_chr(+)=?
                            and a.typeid = 'frmIMR_ObestetricsCheckIn'
                            group by a.registerid_chr)t4
                            on info.registerid_chr = t4.registerid_chr
                            left join
                            (select a.registerid_chr,
                            max(case b.itemid when 'ctlRich_CYZD' then b.itemcontent else '' end) cyzd,--出院诊断
                            max(case b.itemid when 'ctl_YEQK' then b.itemcontent else '' end) yeqk,--婴儿情况
                            max(case b.itemid when 'radioButton_YEQKN' then b.itemcontent else 'NULL' end) yeqkn,--男
                            max(case b.itemid when 'radioButton_YEQKNu' then b.itemcontent else 'NULL' end) yeqknu,--女
                            max(case b.itemid when 'checkBox_SC' then b.itemcontent else 'NULL' end) sc,--死产
                            max(case b.itemid when 'checkBox_ST' then b.itemcontent else 'NULL' end) st,--死胎
                            max(case b.itemid when 'checkBox_XSESW' then b.itemcontent else '' end) xsesw,--新生儿死亡
                            max(case b.itemid when 'radioButton_YEJXY' then b.itemcontent else 'NULL' end) yejxy,--婴儿畸形有
                            max(case b.itemid when 'radioButton_YEJXW' then b.itemcontent else 'NULL' end) yejxw,--婴儿畸形无
                            max(case b.itemid when 'dateTime_FMRQ' then b.itemcontent else '' end) fmrq,--分娩日期
                            max(case b.itemid when 'ctl_SSZZ' then b.itemcontent else '' end) sszz,--手术指征
                            max(case b.itemid when 'checkBox_FMSC' then '顺产,' else '' end) fmsc,--顺产
                            max(case b.itemid when 'checkBox_FMWFM' then '未分娩,' else '' end) fmwfm,--未分娩
                            max(case b.itemid when 'checkBox_FMTQY' then '产钳,' else '' end) fmtqy,--产钳
                            max(case b.itemid when 'checkBox_FMTX' then '胎吸,' else '' end) fmtx,--分娩胎吸
                            max(case b.itemid when 'checkBox_FMTZC' then '臀助产,' else '' end) fmtzc,--分娩臀助产
                            max(case b.itemid when 'checkBox_FMPGC' then '剖宫产,' else '' end) fmpgc--分娩剖宫产
                            from inpatmedrec a,inpatmedrec_item b
                            where a.registerid_chr = b.registerid_chr
                            and a.opendate = b.opendate
                            and a.status = 0 and a.hjalririaid_chr(+)=? and b.hjalririaid_chr(+)=?
                            and a.typeid = 'frmIMR_ObstetricsCheckOut'
                            group by a.registerid_chr)t5
                            on t5.registerid_chr = info.registerid_chr
                            left join 
                            inhjalririamainrecord_operation t3
                            on info.registerid_chr = t3.registerid_chr 
                            and t3.status = 1 and t3.hjalririaid_chr(+)=?";

            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // Thirteen markers are bound in text order: hospital id, begin and end for the
                // leave subquery; four hospital ids for t, t2, t6 and t7; the department id; two
                // ids each for the check-in and check-out subqueries; one for the operation join.
                // Any edit to the SQL must keep this order.
                objHRPSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strBeginDate;
                objParams[2].Value = p_strEndDate;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strDeptId;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = p_strHjalririaID;
                // Unlike the cost-detail report, the rows come back in database order, with no
                // sort applied.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);

              
            }
            catch (Exception objEx)
            {
                // The error is only logged, and the method returns -1 unless the query call had
                // already set lngRes.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                    objHRPSvc.Dispose();
            }

            return lngRes;
        }

       /// <summary>
        /// 执行简单sql查询，返回DataTableb
       /// </summary>
        [AutoComplete]
        public long m_lngGetDataBysql(string sql, out DataTable dtResult)
        {
            // Returned unchanged if the service constructor or the query throws before assigning
            // it.
            long lngRes = -1;
            // dtResult starts as an empty table, so a failure before the service assigns it still
            // leaves the caller a non-null table.
            dtResult = new DataTable();
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // The caller's text runs as given, with no parameters, so every value must already
                // be written into it.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(sql, out dtResult);

            }
            catch (Exception objEx)
            {
                // The error is only logged, and the method returns lngRes as it stood.
                new clsLogText().LogError(objEx);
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
        /// Builds a charge-against-payment summary for the period, per registration when RptType is
        /// 0 and per hospital otherwise. Dates are bound as DateTime values, not as formatted
        /// strings. AutoComplete lets COM+ vote to commit when the method returns normally, which
        /// it does even after a caught exception.
        /// </summary>
        [AutoComplete]
        public long m_lngGetZyPay(IPrincipal p_objPrincipal, int RptType,string SelectHjalririaID, DateTime beginDate, DateTime endDate, out DataTable p_dtResult,string p_strHjalririaID,int p_intInHosStatus)
        {
            long lngRes = 0;
            clsHRPTableService objHrpService = null;
            string strSQL = string.Empty;
            p_dtResult = new DataTable();
            // The caller's principal is checked against the class name and the method-name string
            // given here. A negative result returns -1 before any query runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetZyDept");
            if (lngRes < 0)
                return -1;

            string inhjalririasql = string.Empty;
            // Value 0 keeps registrations whose b.pstatus_int is not 3, and 1 keeps only those
            // equal to 3. Any other value leaves inhjalririasql empty, so both groups are
            // included. The fragment is concatenated into the SQL, not bound, so it adds no
            // markers.
            switch (p_intInHosStatus)
            {
                case 0://所有在院患者
                    inhjalririasql = @" and b.pstatus_int!=3 ";
                    break;
                case 1://出院患者
                    inhjalririasql = @" and b.pstatus_int=3 ";
                    break;
            }
            try
            {
                // RptType 0 reports under the logged-in hospital p_strHjalririaID; any other value
                // reports under SelectHjalririaID and its child hospitals.
                if (RptType == 0)
                {
                    // a1 sums round(unitprice_dec * amount_dec, 2) per registration for active
                    // charges with pstatus_int 1 or 2 in the period, and a2 sums only the
                    // pstatus_int 2 part. newtotalmny1 is total minus that part and newtotalmny2
                    // is that part; for example, 500 and 200 give 300 and 200. a3 nets payments
                    // minus refunds per registration and payment-type label by operdate_dat. Each
                    // label yields its own row, repeating a1's figures, and a registration with no
                    // payment gets '空行' and 0.
                    strSQL = @"select a1.registerid_chr,
                                   a1.inpatientid_chr,
                                   a1.lastname_vchr,
                                   pt.paytypename_vchr,
                                   a1.newtotalmny,
                                   nvl(a1.newtotalmny,0)-nvl(a2.newtotalmny1,0) as newtotalmny1,
                                   nvl(a2.newtotalmny1,0) as newtotalmny2,
                                   nvl(a3.paytype_int,'空行') as paytype_int,
                                   nvl(a3.paymoney,0) as paymoney
                              from (select a.registerid_chr,
                                           b.inpatientid_chr,
                                           b1.lastname_vchr,
                                           b.paytypeid_chr,
                                           sum(round(a.unitprice_dec * a.amount_dec, 2)) as newtotalmny
                                      from t_opr_bih_patientcharge a
                                      left join t_opr_bih_register b
                                        on a.registerid_chr = b.registerid_chr
                                       and b.hjalririaid_chr = ?
                                      left join t_opr_bih_registerdetail b1
                                       on a.registerid_chr=b1.registerid_chr and b1.hjalririaid_chr = ?
                                     where a.chargeactive_dat is not null
                                       and a.pstatus_int in (1, 2)
                                       and a.status_int = 1
                                       " + inhjalririasql + @"
                                       and (a.chargeactive_dat between ? and ?)
                                       and a.hjalririaid_chr = ?
                                     group by a.registerid_chr,
                                              b.paytypeid_chr,
                                              b.inpatientid_chr,
                                              b1.lastname_vchr) a1
                              left join (select registerid_chr,
                                                sum(round(unitprice_dec * amount_dec, 2)) as newtotalmny1
                                           from t_opr_bih_patientcharge
                                          where chargeactive_dat is not null
                                            and pstatus_int = 2
                                            and status_int = 1
                                            and (chargeactive_dat between ? and ?)
                                            and hjalririaid_chr = ?
                                          group by registerid_chr) a2
                                on a1.registerid_chr= a2.registerid_chr
                              left join (select t.registerid_chr, t.paytype_int, sum(t.paymoney) as paymoney
                                           from (select d.registerid_chr,
                                                        d.operdate_dat,
                                                        case c.paytype_int
                                                          when 0 then '预交款'
                                                          when 1 then '现金'
                                                          when 2 then '支票'
                                                          when 3 then '银行卡'
                                                          when 4 then '铁路 IC卡'
                                                          when 5 then '汇款'
                                                          else '其他'
                                                        end as paytype_int,
                                                        (nvl(c.paysum_mny, 0) - nvl(c.refusum_mny, 0)) as paymoney
                                                   from t_opr_bih_payment c
                                                   left join t_opr_bih_charge d
                                                     on c.chargeno_vchr = d.chargeno_chr
                                                    and d.hjalririaid_chr = ?
                                                  where c.hjalririaid_chr = ?) t
                                          where t.operdate_dat between ? and ?
                                          group by t.registerid_chr, t.paytype_int) a3
                                on a1.registerid_chr = a3.registerid_chr
                            left join (select paytypeid_chr,paytypename_vchr from t_bse_patientpaytype where hjalririaid_chr=?) pt on a1.paytypeid_chr = pt.paytypeid_chr
                            ";
                   objHrpService = new clsHRPTableService();
                   IDataParameter[] objParams = null;
                   // Thirteen markers in text order: two hospital ids for b and b1, begin, end,
                   // the charge hospital id; begin, end and hospital id for a2; ids for d and c,
                   // then begin and end for a3; the id for the payment-type lookup.
                   objHrpService.CreateDatabaseParameter(13, out objParams);

                   objParams[0].Value = p_strHjalririaID;
                   objParams[1].Value = p_strHjalririaID;
                   objParams[2].Value = beginDate;
                   objParams[3].Value = endDate;
                   objParams[4].Value = p_strHjalririaID;
                   objParams[5].Value = beginDate;
                   objParams[6].Value = endDate;
                   objParams[7].Value = p_strHjalririaID;
                   objParams[8].Value = p_strHjalririaID;
                   objParams[9].Value = p_strHjalririaID;
                   objParams[10].Value = beginDate;
                   objParams[11].Value = endDate;
                   objParams[12].Value = p_strHjalririaID;
                   lngRes = objHrpService.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParams);
                }
                else
                {
                     // Overwrites the local copy of p_strHjalririaID, so every hospital marker
                     // below is bound to the selected hospital rather than the logged-in one.
                     p_strHjalririaID = SelectHjalririaID;
                    // Computes the same totals and payment breakdown grouped by hospital instead
                    // of by registration. Each subquery keeps charges or payments of the selected
                    // hospital and of hospitals whose parent_hjalririaid_chr equals it. Joins to
                    // register and charge rows match on the row's own hospital id, and the
                    // hospital name comes from t_bse_hjalririainfo.
                    strSQL = @"select a1.hjalririaid_chr,
                                   hos.hjalriria_name_chr,
                                   a1.newtotalmny,
                                   nvl(a1.newtotalmny,0)-nvl(a2.newtotalmny1,0) as newtotalmny1,
                                   nvl(a2.newtotalmny1,0) as newtotalmny2,
                                   nvl(a3.paytype_int,'空行') as paytype_int,
                                   nvl(a3.paymoney,0) as paymoney
                              from (select a.hjalririaid_chr,
                                           sum(round(a.unitprice_dec * a.amount_dec, 2)) as newtotalmny
                                      from t_opr_bih_patientcharge a
                                      left join t_opr_bih_register b
                                        on a.registerid_chr = b.registerid_chr
                                       and a.hjalririaid_chr=b.hjalririaid_chr
                                      left join t_opr_bih_registerdetail b1
                                       on a.registerid_chr=b1.registerid_chr and a.hjalririaid_chr=b1.hjalririaid_chr
                                     where a.chargeactive_dat is not null
                                       and a.pstatus_int in (1, 2)
                                       and a.status_int = 1
                                       " + inhjalririasql + @"
                                       and (a.chargeactive_dat between ? and ?)
                                       and a.hjalririaid_chr in (select h.hjalririaid_chr
                                                                  from t_bse_hjalririainfo h
                                                                 where (h.hjalririaid_chr = ? or h.parent_hjalririaid_chr = ?))
                                     group by a.hjalririaid_chr) a1
                              left join (select hjalririaid_chr,
                                                sum(round(unitprice_dec * amount_dec, 2)) as newtotalmny1
                                           from t_opr_bih_patientcharge
                                          where chargeactive_dat is not null
                                            and pstatus_int = 2
                                            and status_int = 1
                                            and (chargeactive_dat between ? and ?)
                                            and hjalririaid_chr in (select h1.hjalririaid_chr
                                                                  from t_bse_hjalririainfo h1
                                                                 where (h1.hjalririaid_chr = ? or h1.parent_hjalririaid_chr = ?))
                                          group by hjalririaid_chr) a2
                                on a1.hjalririaid_chr= a2.hjalririaid_chr
                              left join (select t.hjalririaid_chr, t.paytype_int, sum(t.paymoney) as paymoney
                                           from (select d.hjalririaid_chr,
                                                        d.operdate_dat,
                                                        case c.paytype_int
                                                          when 0 then '预交款'
                                                          when 1 then '现金'
                                                          when 2 then '支票'
                                                          when 3 then '银行卡'
                                                          when 4 then '铁路 ic卡'
                                                          when 5 then '汇款'
                                                          else '其他'
                                                        end as paytype_int,
                                                        (nvl(c.paysum_mny, 0) - nvl(c.refusum_mny, 0)) as paymoney
                                                   from t_opr_bih_payment c
                                                   left join t_opr_bih_charge d
                                                     on c.chargeno_vchr = d.chargeno_chr
                                                    and c.hjalririaid_chr = d.hjalririaid_chr
                                                  where c.hjalririaid_chr in
                                                        (select h1.hjalririaid_chr
                                                           from t_bse_hjalririainfo h1
                                                          where (h1.hjalririaid_chr = ? or h1.parent_hjalririaid_chr = ?))) t
                                          where t.operdate_dat between ? and ?
                                          group by t.hjalririaid_chr, t.paytype_int) a3
                                on a1.hjalririaid_chr = a3.hjalririaid_chr
                              left join t_bse_hjalririainfo hos
                                on a1.hjalririaid_chr = hos.hjalririaid_chr
                            ";

                    objHrpService = new clsHRPTableService();
                    IDataParameter[] objParams = null;
                    // Twelve markers in text order: begin, end and two hospital ids for a1; the
                    // same four for a2; two hospital ids, then begin and end for a3.
                    objHrpService.CreateDatabaseParameter(12, out objParams);
                    objParams[0].Value = beginDate;
                    objParams[1].Value = endDate;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = beginDate;
                    objParams[5].Value = endDate;
                    objParams[6].Value = p_strHjalririaID;
                    objParams[7].Value = p_strHjalririaID;
                    objParams[8].Value = p_strHjalririaID;
                    objParams[9].Value = p_strHjalririaID;
                    objParams[10].Value = beginDate;
                    objParams[11].Value = endDate;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParams);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, and the method returns lngRes as last assigned, which
                // is the privilege-check result if the query call did not finish.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
                
               
            }
            return lngRes;
        }



        //根据登录登录医院ID，查询医院信息
        [AutoComplete]
        public long m_lngGetHjalririaInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            // Starts at 0, so an exception during the query returns 0, while p_dtbResult stays
            // null unless the service assigned it.
            long lngRes = 0;
          
            // Returns the hospital with the given id together with every hospital whose
            // parent_hjalririaid_chr is that id. Both markers take the same id. Rows are ordered
            // by isbranchcourts_int, then id.
            string strSQL = @"select t.hjalriria_name_chr,
                                   t.address_vchr,
                                   t.longlatitude,
                                   t.latitude,
                                   t.logoimage,
                                   t.hjalririaimage,
                                   t.phone_number_chr,
                                   t.phone_number2_chr,
                                   t.zip_chr,
                                   t.memo_vchr,
                                   t.hjalriria_no_chr,
                                   t.hjalririaid_chr,
                                   t.hjalriria_realname_chr,
                                   t.isbranchcourts_int
                              from t_bse_hjalririainfo t
                             where t.hjalririaid_chr in
                             ( select hjalririaid_chr from t_bse_hjalririainfo b 
                              where b.parent_hjalririaid_chr=?
                             ) or t.hjalririaid_chr=?
                           order by t.isbranchcourts_int, t.hjalririaid_chr";
            // Created outside the try, so a constructor exception propagates to the caller instead
            // of being logged. That is why finally can dispose it without a null check.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParams);
               
               
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The error is only logged, and the method returns 0 unless the query had already
                // set lngRes.
                objLog.LogError(objEx);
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
