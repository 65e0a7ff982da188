using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Nurse.Record.Svc
{
    /// <summary>
    /// 病区执行单(234)的其余读取: 未执行的医嘱、按用法的执行单、护理与饮食执行、出院病人、病危病重病人、用法与执行单类型、皮试结果, 记账单
    /// </summary>
    public partial class clsReport_d_bihSvc
    {
        /// <summary>
        /// 病区当天还未执行的医嘱(已审核或执行中, 当天无执行记录), 用法属于执行单 p_strORDERID_VCHR; 列同执行单, 执行列为空
        /// </summary>
        private long m_lngGetNotExecSheet(string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, string p_strORDERID_VCHR, string p_strFilter, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            string strBill = "";
            foreach (string strID in (p_strORDERID_VCHR ?? "").Split(',', '*'))
            {
                if (strID.Trim().Length == 0) continue;
                strBill += (strBill == "" ? "?" : ", ?");
                lstValue.Add(strID.Trim());
            }
            DateTime dtmDay = Convert.ToDateTime(p_strBeginDate).Date;
            string strSQL = @"select i.registerid_chr, i.inpatientid_chr, i.inpatient_dat, i.areaid_chr, i.pstatus_int, p.lastname_vchr, p.sex_chr,
       p.birth_dat, bd.code_chr, d.deptname_vchr, b.orderid_chr, b.recipeno_int, b.recipeno2_int, b.executetype_int, b.name_vchr, b.spec_vchr,
       b.dosage_dec, b.dosageunit_chr, b.dosetypeid_chr, b.dosetypename_chr, b.execfreqid_chr, b.execfreqname_chr, b.get_dec, b.getunit_chr,
       nvl(b.outgetmeddays_int, 0) as outgetmeddays_int, to_char(nvl(b.ratetype_int, 0)) as ratetype_int, b.remark_vchr, b.status_int,
       b.exectime_vchr as texectime_vchr, nvl(f.times_int, 1) as times_int, s.orderid_vchr, s.ordername_vchr, null as orderexecid_chr,
       b.createdate_dat, b.creator_chr, null as executedate_vchr, null as exectime, 1 as executedays_int, 0 as isfirst_int, 0 as isrecruit_int,
       0 as repare_int, 0 as serialno_int, i.areaid_chr as exeareaid_chr, '' as feelresult, '' as execresult, bd.bed_no, 1 as execno,
       i.deptid_chr, b.ordercateid_chr, b.finishdate_dat, b.sampleid_vchr, i.registerid_chr as t_opr_bih_order_registerid_chr
  from t_opr_bih_order b
  join t_opr_bih_register i on i.registerid_chr = b.registerid_chr and i.hjalririaid_chr = b.hjalririaid_chr
  " + (strBill == "" ? "left" : "") + @" join t_opr_setusage s on s.usageid_chr = b.dosetypeid_chr and s.hjalririaid_chr = b.hjalririaid_chr" + (strBill == "" ? " and 1 = 0" : " and s.orderid_vchr in (" + strBill + ")") + @"
  left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_bed bd on bd.bedid_chr = i.bedid_chr and bd.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr
  left join t_aid_recipefreq f on f.freqid_chr = b.execfreqid_chr and f.hjalririaid_chr = b.hjalririaid_chr
 where i.areaid_chr = ?
   and b.hjalririaid_chr = ?
   and (b.status_int = 5 or (b.status_int = 2 and b.executetype_int = 1))
   and i.status_int = 1
   and not exists (select 1 from t_opr_bih_orderexecute e
                    where e.orderid_chr = b.orderid_chr and e.hjalririaid_chr = b.hjalririaid_chr
                      and nvl(e.status_int, 1) = 1 and e.createdate_dat >= ? and e.createdate_dat < ?)";
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(dtmDay);
            lstValue.Add(dtmDay.AddDays(1));
            strSQL += s_strBedCondition(p_strBedIDarr, lstValue).Replace("r.registerid_chr", "i.registerid_chr") + (p_strFilter ?? "");
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by bd.code_chr, i.registerid_chr, b.recipeno_int", out p_dtbRecord, lstValue.ToArray());
        }

        /// <summary>
        /// 滴注贴瓶单(未执行): 当天还未执行的滴注医嘱, 调用者的过滤串接在条件后
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihdroptie_notExec(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_ORDERID_VCHR, string p_strFileter, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetNotExecSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_ORDERID_VCHR, p_strFileter, out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 滴注巡视卡(详细, 未执行)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihliquidseedetail_notExec(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime p_dtPrintDate, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, int p_intHisPatient, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetNotExecSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_strORDERID_VCHR, p_intHisPatient == 1 ? " and nvl(i.pstatus_int, 0) <> 3" : "", out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 滴注巡视卡(详细): 同静脉滴注执行单
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihliquidseedetail(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, "", out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 临床路径的检查执行单: 同静脉滴注执行单
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihdrioppingTest_CP(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, "", out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 治疗护理单按所给用法(而非执行单类型)取当天的执行; 不给用法时按执行单类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihdriopping_hy(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, bool p_blnIsObdatix, string[] m_strUsageid, string p_strHjalririaID)
        {
            if (m_strUsageid == null || m_strUsageid.Length == 0)
            {
                return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, "", out p_dtbRecord, p_strHjalririaID);
            }
            List<object> lstUsage = new List<object>();
            foreach (string strUsage in m_strUsageid) lstUsage.Add(strUsage);
            string strFilter = " and b.dosetypeid_chr in (" + string.Join(", ", lstUsage.ConvertAll(o => "?").ToArray()) + ")";
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, "", strFilter, out p_dtbRecord, p_strHjalririaID, null, lstUsage);
        }

        /// <summary>
        /// 新开饮食护理单: 当天护理类(住院医嘱参数 nursecate, type_int 1)与饮食类(eatdiccate, type_int 2)医嘱的执行, name_chr 为医嘱名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihnewcare(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return m_lngGetCareSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 病区饮食护理单: 同新开饮食护理单
        /// </summary>
        [AutoComplete]
        public long m_lngGetBiheatcare(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return m_lngGetCareSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 当天护理类与饮食类医嘱的执行, 每行加 type_int (1 护理, 2 饮食) 与 name_chr (医嘱名称), 饮食护理单按它们分列
        /// </summary>
        private long m_lngGetCareSheet(string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            long lngRes = m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, 0, "",
                " and (b.ordercateid_chr in (select c.nursecate from t_bse_bih_specordercate c where c.hjalririaid_chr = b.hjalririaid_chr)" +
                " or b.ordercateid_chr in (select c.eatdiccate from t_bse_bih_specordercate c where c.hjalririaid_chr = b.hjalririaid_chr))", out p_dtbRecord, p_strHjalririaID);
            if (lngRes <= 0 || p_dtbRecord == null)
            {
                return lngRes;
            }
            DataTable dtbCate;
            lngRes = clsParameterSqlTool.s_lngQuery("select nursecate from t_bse_bih_specordercate where hjalririaid_chr = ?", out dtbCate, p_strHjalririaID);
            List<string> lstNurseCate = new List<string>();
            if (dtbCate != null)
            {
                foreach (DataRow drCate in dtbCate.Rows) lstNurseCate.Add(drCate["nursecate"].ToString().Trim());
            }
            p_dtbRecord.Columns.Add("type_int", typeof(int));
            p_dtbRecord.Columns.Add("name_chr", typeof(string));
            foreach (DataRow drRecord in p_dtbRecord.Rows)
            {
                drRecord["type_int"] = lstNurseCate.Contains(drRecord["ordercateid_chr"].ToString().Trim()) ? 1 : 2;
                drRecord["name_chr"] = drRecord["name_vchr"];
            }
            return lngRes;
        }

        /// <summary>
        /// 病区在时间段内出院的病人(有效出院记录): 住院号、姓名、性别、床号、入出院时间、出院诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetReport_d_bih_outHjalriria(IPrincipal p_objPrincipal, string p_strAreaID, DateTime m_dtBeginDate, DateTime m_dtEndDate, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, b.code_chr, r.inpatient_dat, l.outhjalriria_dat,
       l.diagnose_vchr, d.deptname_vchr
  from t_opr_bih_leave l
  join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = l.outbedid_chr and b.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = l.outdeptid_chr and d.hjalririaid_chr = l.hjalririaid_chr
 where nvl(l.outareaid_chr, r.areaid_chr) = ?
   and l.hjalririaid_chr = ?
   and nvl(l.status_int, 1) = 1
   and l.outhjalriria_dat between ? and ?
 order by l.outhjalriria_dat", out p_dtbRecord, p_strAreaID, p_strHjalririaID, m_dtBeginDate, m_dtEndDate);
        }

        /// <summary>
        /// 科室在院病人中有未停的病危、病重医嘱的(病危病重报告)
        /// </summary>
        [AutoComplete]
        public long m_lngQuerySiceReportInfo(IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, b.code_chr, d.deptname_vchr,
       r.diagnose_vchr, o.orderid_chr, o.name_vchr, o.startdate_dat, o.doctor_vchr
  from t_opr_bih_order o
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr and r.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where r.deptid_chr = ?
   and o.hjalririaid_chr = ?
   and r.status_int = 1
   and nvl(r.pstatus_int, 0) <> 3
   and o.status_int in (1, 2, 5)
   and (o.name_vchr like '%病危%' or o.name_vchr like '%病重%')
 order by b.code_chr, o.startdate_dat", out p_dtResult, p_strDeptID, p_strHjalririaID);
        }

        /// <summary>
        /// 全部用法(编号、名称、助记码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllUsage(IPrincipal p_objPrincipal, int p_intTest, int p_intScope, out DataTable dtUsage, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select usageid_chr, usagename_vchr, usercode_chr from t_bse_usagetype where hjalririaid_chr = ? order by usercode_chr, usageid_chr", out dtUsage, p_strHjalririaID);
        }

        /// <summary>
        /// 执行单类型(t_opr_setusage.orderid_vchr)所含的用法
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageByOrderid_int(IPrincipal p_objPrincipal, string strOrderid_int, out DataTable dtUsage, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.usageid_chr, u.usagename_vchr, s.ordername_vchr
  from t_opr_setusage s
  left join t_bse_usagetype u on u.usageid_chr = s.usageid_chr and u.hjalririaid_chr = s.hjalririaid_chr
 where s.orderid_vchr = ?
   and s.hjalririaid_chr = ?
 order by s.usageid_chr", out dtUsage, strOrderid_int, p_strHjalririaID);
        }

        /// <summary>
        /// 执行单类型名所含的用法, 以逗号连成一格
        /// </summary>
        [AutoComplete]
        public long m_lngGetTypeUsage(IPrincipal p_objPrincipal, string p_strTypeName, out DataTable dtUsage, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select string_agg(usageid_chr, ',' order by usageid_chr) as usageids
  from t_opr_setusage
 where ordername_vchr = ?
   and hjalririaid_chr = ?
having count(*) > 0", out dtUsage, p_strTypeName, p_strHjalririaID);
        }

        /// <summary>
        /// 执行单类型名(第一列), 供执行单按类型筛选
        /// </summary>
        [AutoComplete]
        public long m_lngGetFilterType(IPrincipal p_objPrincipal, out DataTable dtFilterType, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select distinct ordername_vchr from t_opr_setusage where hjalririaid_chr = ? order by ordername_vchr", out dtFilterType, p_strHjalririaID);
        }

        private const string c_strFeelSelect = @"select f.orderfeelid_chr, f.orderid_chr, f.registerid_chr, o.name_vchr, f.resulttype_int, f.des_vchr, f.create_dat,
       case f.resulttype_int when 1 then '阴性(-)' when 2 then '阳性(+)' else '' end as execresult, b.code_chr, p.lastname_vchr
  from t_opr_bih_orderfeel f
  left join t_opr_bih_order o on o.orderid_chr = f.orderid_chr
  left join t_opr_bih_register r on r.registerid_chr = f.registerid_chr and r.hjalririaid_chr = f.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where f.hjalririaid_chr = ?";

        /// <summary>
        /// 病人的皮试结果(医嘱名 name_vchr, 结果 execresult), 最近的在前
        /// </summary>
        [AutoComplete]
        public long m_lngFeelResult(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strFeelSelect + " and f.registerid_chr = ? order by f.create_dat desc", out p_dtbResult, p_strHjalririaID, p_strRegisterId);
        }

        /// <summary>
        /// 病区时间段内记下的皮试
        /// </summary>
        [AutoComplete]
        public long m_lngSkinTextItemQuery(IPrincipal p_objPrincipal, string p_strAreaId, string p_strBegin, string p_strEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strFeelSelect + " and r.areaid_chr = ? and f.create_dat between ? and ? order by b.code_chr, f.create_dat", out p_dtbResult,
                p_strHjalririaID, p_strAreaId, Convert.ToDateTime(p_strBegin), Convert.ToDateTime(p_strEnd));
        }

        /// <summary>
        /// 病区在院病人需皮试的医嘱(已提交、审核或执行中); p_blnGetPsOnly 时只取还没有皮试结果的
        /// </summary>
        [AutoComplete]
        public long m_lngGetFeelOrderByAreaID(IPrincipal p_objPrincipal, bool p_blnGetPsOnly, string m_strAreaid_chr, out DataTable m_dtExecOrder, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderid_chr, o.registerid_chr, o.name_vchr, o.dosage_dec, o.dosageunit_chr, o.dosetypename_chr, o.status_int, o.createdate_dat,
       b.code_chr, p.lastname_vchr, r.inpatientid_chr
  from t_opr_bih_order o
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr and r.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.areaid_chr = ?
   and o.hjalririaid_chr = ?
   and r.status_int = 1
   and nvl(o.isneedfeel_int, 0) = 1
   and o.status_int in (1, 2, 5)" + (p_blnGetPsOnly ? @"
   and not exists (select 1 from t_opr_bih_orderfeel f where f.orderid_chr = o.orderid_chr and f.hjalririaid_chr = o.hjalririaid_chr and f.resulttype_int in (1, 2))" : "") + @"
 order by b.code_chr, o.createdate_dat", out m_dtExecOrder, m_strAreaid_chr, p_strHjalririaID);
        }

        /// <summary>
        /// 确认记账单(与 235 的共用): 病区病人在时间段内由医嘱执行记入的费用
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihCharge_zj(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return s_lngGetBihCharge(p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, NEEDCONFIRM_INT, "", out p_dtbRecord, p_strHjalririaID);
        }

        internal static long s_lngGetBihCharge(string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, string p_strCondition, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(m_dtBeginDate);
            lstValue.Add(m_dtEndDate);
            string strSQL = @"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, b.code_chr as bedcode, a.orderid_chr, a.recipeno_int,
       a.executetype_int, a.name_vchr, c.pchargeid_chr, c.chargeitemid_chr, c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.unitprice_dec,
       c.amount_dec, c.totalmoney_dec, c.create_dat, c.creator_chr, c.status_int, c.pstatus_int, c.needconfirm_int, e.executedate_vchr,
       nvl(e.isrecruit_int, 0) as isrecruit_int, r.registerid_chr as t_opr_bih_patientcharge_registerid_chr
  from t_opr_bih_patientcharge c
  join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  join t_opr_bih_order a on a.orderid_chr = c.orderid_chr and a.hjalririaid_chr = c.hjalririaid_chr
  left join t_opr_bih_orderexecute e on e.orderexecid_chr = c.orderexecid_chr and e.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.areaid_chr = ?
   and c.hjalririaid_chr = ?
   and c.create_dat between ? and ?" + s_strBedCondition(p_strBedIDarr, lstValue);
            strSQL += s_strExecutionCondition(m_intEXECUTETYPE, ISRECRUIT_INT, lstValue) + p_strCondition;
            switch (NEEDCONFIRM_INT)
            {
                case 0: strSQL += " and c.status_int = 1 and nvl(c.pstatus_int, 0) = 0"; break;
                case 1: strSQL += " and c.status_int = 1 and c.pstatus_int = 1"; break;
                case 2: strSQL += " and c.status_int = 0"; break;
            }
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by b.code_chr, r.registerid_chr, a.recipeno_int, c.create_dat", out p_dtbRecord, lstValue.ToArray());
        }
    }
}
