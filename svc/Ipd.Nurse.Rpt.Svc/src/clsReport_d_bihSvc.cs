using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Rpt.Svc
{
    /// <summary>
    /// 病区护理报表(235 Inf_clsReport_d_bihSvc): 病区查找、确认记账单与病区工作日志
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public partial class clsReport_d_bihSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 在用的病区(attributeid '0000003'): 编码、拼音码以查找串开头或名称含查找串的; 查找串为空时全部
        /// </summary>
        [AutoComplete]
        public long m_lngFindArea(IPrincipal p_objPrincipal, String strCode, out clsBIHArea[] arrArea, string p_strHjalririaID)
        {
            return jalmeDor.Ipd.Nurse.Svc.clsIpdWardOrderSql.s_lngFindArea(strCode, out arrArea, p_strHjalririaID);
        }

        /// <summary>
        /// 确认记账单: 病区病人在时间段内由医嘱执行记入的费用(t_opr_bih_patientcharge), 带医嘱与执行单;
        /// m_intEXECUTETYPE 非 0 时只取该类医嘱, ISRECRUIT_INT 为 0 或 1 时只取正常或补次的执行;
        /// NEEDCONFIRM_INT: 0 未确认(有效、未生效), 1 已确认(有效、已生效), 2 已作废, 其他全部. 按床号、方号排列;
        /// 登记号另以报表按床位筛选的列名 t_opr_bih_patientcharge_registerid_chr 给出
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihCharge_zj(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return jalmeDor.Ipd.Nurse.Record.Svc.clsReport_d_bihSvc.s_lngGetBihCharge(p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, NEEDCONFIRM_INT, "", out p_dtbRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 确认收费单: 同确认记账单, 只取要护士确认收费的费用(needconfirm_int 1)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihCharge_sf(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return jalmeDor.Ipd.Nurse.Record.Svc.clsReport_d_bihSvc.s_lngGetBihCharge(p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, NEEDCONFIRM_INT, " and c.needconfirm_int = 1", out p_dtbRecord, p_strHjalririaID);
        }


        /// <summary>
        /// 所打印执行单明细的执行记打印时间(svc/Ipd.Nurse.Record.Svc clsReportOperateSvc)
        /// </summary>
        [AutoComplete]
        public long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, clsPrintDetailVO[] p_objPrintDetailVOArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Record.Svc.clsReportOperateSvc().UpdateBihOrderExecPrintDate(p_objPrincipal, p_objPrintDetailVOArr, p_strHjalririaID);
        }

        /// <summary>
        /// 病区手术单(235 frmReport_d_bih_operation): 病区执行单的读取(svc/Ipd.Nurse.Record.Svc), 执行单类型为菜单给出的参数
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihliquidseedetail(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient,
            string p_strORDERID_VCHR, out DataTable p_dtbRecord, jalmeDor.Base.Global.Data.enmHjalriria p_strenmHjalriria, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Record.Svc.clsReport_d_bihSvc().m_lngGetBihdriopping(p_objPrincipal, p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType,
                p_intHisPatient, p_strORDERID_VCHR, out p_dtbRecord, p_strenmHjalriria, false, p_strHjalririaID);
        }

        /// <summary>
        /// 病区发放单(235 frmReportMaterial): 病区那天(p_intSerchType 1 新增医嘱: 今天, 其执行未打印过的)的摆药明细(t_bih_opr_putmeddetail, 未作废),
        /// 药品类型 medicnetype_int 为 p_intMedType(2 中药, 3 材料, 菜单 Show 时 0 西药), 带病人、床位与医嘱. 按床号、方号排列
        /// </summary>
        [AutoComplete]
        public long GetMaterialByAreaId(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBeginDate, int p_intSerchType, int p_intMedType, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            DateTime dtmDay = p_intSerchType == 1 ? DateTime.Today : Convert.ToDateTime(p_strBeginDate).Date;
            return clsParameterSqlTool.s_lngQuery(@"select d.registerid_chr, r.inpatientid_chr, p.lastname_vchr, b.code_chr, b.bed_no, d.orderid_chr, d.recipeno_int, a.name_vchr,
       a.executetype_int, d.medid_chr, d.medname_vchr, d.dosage_dec, d.dosageunit_vchr, d.get_dec, d.unit_vchr, d.unitprice_mny,
       d.get_dec * d.unitprice_mny as totalmoney_dec, d.isput_int, d.create_dat, d.medstoreid_chr, d.medicnetype_int, d.orderexecid_chr,
       d.registerid_chr as t_opr_bih_order_registerid_chr
  from t_bih_opr_putmeddetail d
  left join t_opr_bih_orderexecute e on e.orderexecid_chr = d.orderexecid_chr and e.hjalririaid_chr = d.hjalririaid_chr
  join t_opr_bih_register r on r.registerid_chr = d.registerid_chr and r.hjalririaid_chr = d.hjalririaid_chr
  left join t_opr_bih_order a on a.orderid_chr = d.orderid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where d.areaid_chr = ?
   and d.hjalririaid_chr = ?
   and nvl(d.status_int, 1) <> -1
   and nvl(d.medicnetype_int, 0) = ?
   and d.create_dat >= ? and d.create_dat < ?
   and (? <> 1 or e.printdate_dat is null)
 order by b.code_chr, d.registerid_chr, d.recipeno_int, d.create_dat", out p_dtbRecord, p_strAreaID, p_strHjalririaID, p_intMedType, dtmDay, dtmDay.AddDays(1), p_intSerchType);
        }

        /// <summary>
        /// 病区工作日志(235 frmReport_d_bih_tranferDeptlist): 科室那天的入院(登记入院时间在那天的有效登记)、转入转出(转科调转记录 type_int 3,
        /// 由他科转入 flags 0, 转往他科 flags 1)、出院(有效出院记录, 出院科室为该科)的病人, 及当日留存(那天结束前入院、未在那天结束前出院的有效登记)
        /// 与其中医保(费用类别在 p_lstYBPayType 中)的人数; 昨日留存 = 当日留存 - 入院 - 转入 + 转出 + 出院. 死亡人数无记录可数, 为 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptTransferInformation(IPrincipal p_objPrincipal, String p_strDeptID, DateTime p_dtmDate, List<string> p_lstYBPayType, out clsTransferRecord_VO p_objTransferRecord,
            out clsBeInhjalriria_VO[] p_objBeInhjalririaArr, out clsTransfer_VO[] p_objTransferArr, out clsOutHjalriria_VO[] p_objOutHjalririaArr, string p_strHjalririaID)
        {
            p_objTransferRecord = null;
            p_objBeInhjalririaArr = null;
            p_objTransferArr = null;
            p_objOutHjalririaArr = null;
            DateTime dtmBegin = p_dtmDate.Date, dtmEnd = p_dtmDate.Date.AddDays(1);
            const string c_strPatient = @"r.inpatientid_chr, p.lastname_vchr, p.sex_chr, b.code_chr as bedcode
  from t_opr_bih_register r
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr";
            DataTable dtbIn, dtbTransfer = null, dtbOut = null, dtbToday = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(r.mzdiagnose_vchr, r.diagnose_vchr) as diagnose_vchr, d.deptname_vchr, " + c_strPatient + @"
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where r.deptid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1 and r.inpatient_dat >= ? and r.inpatient_dat < ?
 order by r.inpatientid_chr", out dtbIn, p_strDeptID, p_strHjalririaID, dtmBegin, dtmEnd);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select case when t.targetdeptid_chr = ? then 0 else 1 end as flags, td.deptname_vchr, sd.deptname_vchr as sourcedept,
       sb.code_chr as sourcebed, tb.code_chr as targetbed, " + c_strPatient + @"
  join t_opr_bih_transfer t on t.registerid_chr = r.registerid_chr and t.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc td on td.deptid_chr = t.targetdeptid_chr and td.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_deptdesc sd on sd.deptid_chr = t.sourcedeptid_chr and sd.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_bed sb on sb.bedid_chr = t.sourcebedid_chr and sb.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_bed tb on tb.bedid_chr = t.targetbedid_chr and tb.hjalririaid_chr = t.hjalririaid_chr
 where t.type_int = 3 and t.hjalririaid_chr = ? and t.modify_dat >= ? and t.modify_dat < ?
   and (t.targetdeptid_chr = ? or t.sourcedeptid_chr = ?) and t.targetdeptid_chr <> t.sourcedeptid_chr
 order by t.modify_dat", out dtbTransfer, p_strDeptID, p_strHjalririaID, dtmBegin, dtmEnd, p_strDeptID, p_strDeptID);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select decode(l.pstatus_int, 0, '预出院', '出院') as outstatus, nvl(l.diagnose_vchr, r.outdiagnose_vchr) as outdiagnose_vchr,
       d.deptname_vchr, ob.code_chr as outbed, " + c_strPatient + @"
  join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = l.outdeptid_chr and d.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_bed ob on ob.bedid_chr = l.outbedid_chr and ob.hjalririaid_chr = l.hjalririaid_chr
 where l.outdeptid_chr = ? and l.hjalririaid_chr = ? and l.status_int = 1 and l.outhjalriria_dat >= ? and l.outhjalriria_dat < ?
 order by l.outhjalriria_dat", out dtbOut, p_strDeptID, p_strHjalririaID, dtmBegin, dtmEnd);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.paytypeid_chr
  from t_opr_bih_register r
 where r.deptid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1 and r.inpatient_dat < ?
   and not exists (select 1 from t_opr_bih_leave l
                    where l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1 and l.outhjalriria_dat < ?)",
                    out dtbToday, p_strDeptID, p_strHjalririaID, dtmEnd, dtmEnd);
            }
            if (lngRes <= 0)
            {
                return lngRes;
            }
            List<clsBeInhjalriria_VO> lstIn = new List<clsBeInhjalriria_VO>();
            foreach (DataRow dr in dtbIn.Rows)
            {
                lstIn.Add(new clsBeInhjalriria_VO { m_strInpatientNO = dr["inpatientid_chr"].ToString().Trim(), m_strPatientName = dr["lastname_vchr"].ToString().Trim(),
                    m_strSex = dr["sex_chr"].ToString().Trim(), m_strBedNO = dr["bedcode"].ToString().Trim(), m_strInDept = dr["deptname_vchr"].ToString().Trim(),
                    m_strDiagnoss = dr["diagnose_vchr"].ToString().Trim() });
            }
            List<clsTransfer_VO> lstTransfer = new List<clsTransfer_VO>();
            foreach (DataRow dr in dtbTransfer.Rows)
            {
                lstTransfer.Add(new clsTransfer_VO { m_intFlags = Convert.ToInt32(dr["flags"]), m_strInpatientNO = dr["inpatientid_chr"].ToString().Trim(),
                    m_strPatientName = dr["lastname_vchr"].ToString().Trim(), m_strSex = dr["sex_chr"].ToString().Trim(), m_strBedNO = dr["targetbed"].ToString().Trim(),
                    m_strInDept = dr["deptname_vchr"].ToString().Trim(), m_strSourceBedNO = dr["sourcebed"].ToString().Trim(), m_strSourceDept = dr["sourcedept"].ToString().Trim() });
            }
            List<clsOutHjalriria_VO> lstOut = new List<clsOutHjalriria_VO>();
            foreach (DataRow dr in dtbOut.Rows)
            {
                lstOut.Add(new clsOutHjalriria_VO { m_strInpatientNO = dr["inpatientid_chr"].ToString().Trim(), m_strPatientName = dr["lastname_vchr"].ToString().Trim(),
                    m_strSex = dr["sex_chr"].ToString().Trim(), m_strSourceBedNO = dr["outbed"].ToString().Trim(), m_strSourceDept = dr["deptname_vchr"].ToString().Trim(),
                    m_strOutStatus = dr["outstatus"].ToString(), m_strOutDiagnose = dr["outdiagnose_vchr"].ToString().Trim() });
            }
            p_objBeInhjalririaArr = lstIn.ToArray();
            p_objTransferArr = lstTransfer.ToArray();
            p_objOutHjalririaArr = lstOut.ToArray();
            p_objTransferRecord = new clsTransferRecord_VO();
            p_objTransferRecord.m_intInHjalriria = lstIn.Count;
            p_objTransferRecord.m_intTransferIn = lstTransfer.FindAll(t => t.m_intFlags == 0).Count;
            p_objTransferRecord.m_intTransferOut = lstTransfer.Count - p_objTransferRecord.m_intTransferIn;
            p_objTransferRecord.m_intOutHjalriria = lstOut.Count;
            p_objTransferRecord.m_intToday = dtbToday.Rows.Count;
            p_objTransferRecord.m_intYesterday = p_objTransferRecord.m_intToday - p_objTransferRecord.m_intInHjalriria - p_objTransferRecord.m_intTransferIn
                + p_objTransferRecord.m_intTransferOut + p_objTransferRecord.m_intOutHjalriria;
            foreach (DataRow dr in dtbToday.Rows)
            {
                if (p_lstYBPayType != null && p_lstYBPayType.Contains(dr["paytypeid_chr"].ToString().Trim()))
                {
                    p_objTransferRecord.m_intYB++;
                }
            }
            return lngRes;
        }
    }
}
