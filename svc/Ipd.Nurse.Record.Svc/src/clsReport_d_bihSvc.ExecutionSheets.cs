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
    /// 病区执行单(234 滴注贴瓶单、检查单、肌肉注射单、静脉推注单、服药单、治疗护理单、静脉滴注执行单、巡视卡): 一天内的医嘱执行,
    /// 只取用法属于执行单类型(菜单给出的 ShowWithParm 参数, 多个以逗号分隔; t_opr_setusage 的用法与执行单对照)的医嘱
    /// </summary>
    public partial class clsReport_d_bihSvc
    {
        /// <summary>
        /// 执行单的列(别名 e 执行, b 医嘱, i 入院登记, p 病人, bd 床位, d 科室, f 频率, s 执行单用法; 登记号另以报表按床位筛选的列名
        /// t_opr_bih_order_registerid_chr 给出); 医嘱与登记的别名与
        /// 贴瓶单的过滤串(234 clsDcl_Report_d_bih.m_lngGetBihdroptie)一致
        /// </summary>
        private const string c_strSheetSelect = @"select i.registerid_chr, i.inpatientid_chr, i.inpatient_dat, i.areaid_chr, i.pstatus_int, p.lastname_vchr, p.sex_chr,
       p.birth_dat, trunc(months_between(sysdate, p.birth_dat) / 12) as age, bd.code_chr, d.deptname_vchr, b.orderid_chr, b.recipeno_int, b.recipeno2_int, b.executetype_int, b.name_vchr, b.spec_vchr,
       b.dosage_dec, b.dosageunit_chr, b.dosetypeid_chr, b.dosetypename_chr, b.execfreqid_chr, b.execfreqname_chr, b.get_dec, b.getunit_chr,
       nvl(b.outgetmeddays_int, 0) as outgetmeddays_int, to_char(nvl(b.ratetype_int, 0)) as ratetype_int, b.remark_vchr, b.status_int,
       b.exectime_vchr as texectime_vchr, nvl(f.times_int, 1) as times_int, s.orderid_vchr, s.ordername_vchr, e.orderexecid_chr,
       e.createdate_dat, e.creator_chr, e.executedate_vchr, e.executedate_vchr as exectime, nvl(e.executedays_int, 1) as executedays_int,
       nvl(e.isfirst_int, 0) as isfirst_int, nvl(e.isrecruit_int, 0) as isrecruit_int, nvl(e.repare_int, 0) as repare_int,
       nvl(e.serialno_int, 0) as serialno_int, nvl(e.exeareaid_chr, i.areaid_chr) as exeareaid_chr, '' as feelresult, '' as execresult,
       bd.bed_no, nvl(e.executetime_int, 1) as execno, i.deptid_chr, b.ordercateid_chr, b.finishdate_dat, b.sampleid_vchr,
       i.registerid_chr as t_opr_bih_order_registerid_chr
  from t_opr_bih_orderexecute e
  join t_opr_bih_order b on b.orderid_chr = e.orderid_chr and b.hjalririaid_chr = e.hjalririaid_chr
  join t_opr_bih_register i on i.registerid_chr = b.registerid_chr and i.hjalririaid_chr = b.hjalririaid_chr
  {0} join t_opr_setusage s on s.usageid_chr = b.dosetypeid_chr and s.hjalririaid_chr = b.hjalririaid_chr{1}
  left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_bed bd on bd.bedid_chr = i.bedid_chr and bd.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr
  left join t_aid_recipefreq f on f.freqid_chr = b.execfreqid_chr and f.hjalririaid_chr = b.hjalririaid_chr
 where nvl(e.exeareaid_chr, i.areaid_chr) = ?
   and e.hjalririaid_chr = ?
   and nvl(e.status_int, 1) = 1
   and b.status_int <> -1
   and e.createdate_dat >= ? and e.createdate_dat < ?";

        /// <summary>
        /// 病区在 p_strBeginDate 那天的执行(p_intSerchType 1 新增医嘱: 只取自上次打印以来(clsReportOperateSvc)未打印过的执行, 3 今日新增医嘱: 只取首次执行), 用法属于执行单 p_strORDERID_VCHR
        /// (为空时不按执行单); p_intHisPatient 1 时只取在院病人; p_strFilter 为调用者的附加条件. 按床号、方号排列
        /// </summary>
        private long m_lngGetSheet(string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR,
            string p_strFilter, out DataTable p_dtbRecord, string p_strHjalririaID, DateTime? p_dtmEnd = null, List<object> p_lstFilterValue = null)
        {
            List<object> lstBill = new List<object>();
            string strBill = "";
            foreach (string strID in (p_strORDERID_VCHR ?? "").Split(',', '*'))
            {
                if (strID.Trim().Length == 0) continue;
                strBill += (strBill == "" ? "?" : ", ?");
                lstBill.Add(strID.Trim());
            }
            string strSQL = string.Format(c_strSheetSelect, strBill == "" ? "left" : "", strBill == "" ? " and 1 = 0" : " and s.orderid_vchr in (" + strBill + ")");
            List<object> lstValue = new List<object>(lstBill);
            DateTime dtmDay = Convert.ToDateTime(p_strBeginDate).Date;
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_dtmEnd == null ? dtmDay : Convert.ToDateTime(p_strBeginDate));
            lstValue.Add(p_dtmEnd ?? dtmDay.AddDays(1));
            if (p_intSerchType == 1) strSQL += " and e.printdate_dat is null";
            if (p_intSerchType == 3) strSQL += " and e.isfirst_int = 1";
            if (p_intHisPatient == 1) strSQL += " and nvl(i.pstatus_int, 0) <> 3";
            strSQL += s_strBedCondition(p_strBedIDarr, lstValue).Replace("r.registerid_chr", "i.registerid_chr") + (p_strFilter ?? "");
            if (p_lstFilterValue != null) lstValue.AddRange(p_lstFilterValue);
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by bd.code_chr, i.registerid_chr, b.recipeno_int, e.createdate_dat", out p_dtbRecord, lstValue.ToArray());
        }

        /// <summary>
        /// 静脉滴注执行单、检查单、注射单、治疗护理单、巡视卡(详细)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihdriopping(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, bool p_blnIsObdatix, string p_strHjalririaID)
        {
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, "", out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 病区服药单、巡视卡(简明)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihdriopping_Med(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, "", out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 静脉推注单
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihdriopping2(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, "", out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 滴注贴瓶单: 调用者的过滤串(停止、出院与转科条件)接在条件后
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihdroptie(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_ORDERID_VCHR, string p_strFileter, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_ORDERID_VCHR, p_strFileter, out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 病区饮食单: 时间段内饮食类医嘱(住院医嘱参数 t_bse_bih_specordercate.eatdiccate)的执行; m_intEXECUTETYPE 非 0 时只取该类医嘱,
        /// ISRECRUIT_INT 为 0 或 1 时只取正常或补次的执行
        /// </summary>
        [AutoComplete]
        public long m_lngGetBiheat(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            string strFilter = " and b.ordercateid_chr in (select c.eatdiccate from t_bse_bih_specordercate c where c.hjalririaid_chr = b.hjalririaid_chr)";
            List<object> lstFilterValue = new List<object>();
            if (m_intEXECUTETYPE != 0) { strFilter += " and b.executetype_int = ?"; lstFilterValue.Add(m_intEXECUTETYPE); }
            if (ISRECRUIT_INT == 0 || ISRECRUIT_INT == 1) { strFilter += " and nvl(e.isrecruit_int, 0) = ?"; lstFilterValue.Add(ISRECRUIT_INT); }
            return m_lngGetSheet(p_strAreaID, p_strBedIDarr, m_dtBeginDate.ToString(), 0, 0, "", strFilter, out p_dtbRecord, p_strHjalririaID, m_dtEndDate, lstFilterValue);
        }

        /// <summary>
        /// 执行频率及每天次数(t_aid_recipefreq): 注射单与执行单按次数拆行
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecFreq(IPrincipal p_objPrincipal, out DataTable dtbFreq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select freqid_chr, freqname_chr, nvl(times_int, 1) as times_int, days_int from t_aid_recipefreq where hjalririaid_chr = ? order by freqid_chr",
                out dtbFreq, p_strHjalririaID);
        }

        /// <summary>
        /// 登记是否婴儿的(婴儿登记带母亲的登记号 relateregisterid_chr)
        /// </summary>
        [AutoComplete]
        public bool m_blnPatIsBaby(IPrincipal p_objPrincipal, string p_strRegiserId, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select registerid_chr from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ? and relateregisterid_chr is not null and relateregisterid_chr <> ''",
                out dtbResult, p_strRegiserId, p_strHjalririaID);
            return lngRes > 0 && dtbResult.Rows.Count > 0;
        }

        /// <summary>
        /// 病区查找(编码、拼音码或名称)
        /// </summary>
        [AutoComplete]
        public long m_lngFindArea(IPrincipal p_objPrincipal, String strCode, out jalmeDor.Ipd.ValueObject.clsBIHArea[] arrArea, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Svc.clsOrdersPrintSvc().m_lngFindArea(p_objPrincipal, strCode, out arrArea, p_strHjalririaID);
        }
    }
}
