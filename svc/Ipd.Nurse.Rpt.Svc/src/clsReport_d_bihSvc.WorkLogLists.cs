using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Rpt.Svc
{
    /// <summary>
    /// 病区工作日志(235)的名单: 科室(或医疗组: 病人有该组开的医嘱)那天的入院、转入、转出、出院病人与在院来源; 费别; 病区;
    /// 执行单的读取交给 svc/Ipd.Nurse.Record.Svc
    /// </summary>
    public partial class clsReport_d_bihSvc
    {
        private const string c_strListPatient = @"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, b.code_chr as bedcode, r.paytypeid_chr, t.paytypename_vchr,
       r.inpatient_dat, nvl(r.mzdiagnose_vchr, r.diagnose_vchr) as diagnose_vchr, d.deptname_vchr{0}
  from t_opr_bih_register r
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr{1}
 where r.hjalririaid_chr = ?";

        private const string c_strGroup = " and exists (select 1 from t_opr_bih_order o where o.registerid_chr = r.registerid_chr and o.hjalririaid_chr = r.hjalririaid_chr and o.doctorgroupid_chr = ?)";

        /// <summary>
        /// 一类名单: 0 入院(登记入院时间在那天), 1 转入(那天由他科转来, 调转记录 type_int 3), 2 转出, 3 出院(有效出院记录), 4 那天结束时在院;
        /// p_blnGroup 时 p_strID 为医疗组, 否则为科室
        /// </summary>
        private static long s_lngList(int p_intKind, bool p_blnGroup, string p_strID, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID, string p_strPayType = null)
        {
            DateTime dtmBegin = Convert.ToDateTime(p_strDate).Date, dtmEnd = dtmBegin.AddDays(1);
            List<object> lstValue = new List<object>();
            string strExtra = "", strJoin = "", strWhere = "";
            string strDept = p_blnGroup ? "" : " and {0} = ?";
            switch (p_intKind)
            {
                case 0:
                    strWhere = " and r.status_int = 1 and r.inpatient_dat >= ? and r.inpatient_dat < ?" + string.Format(strDept, "r.deptid_chr");
                    break;
                case 1:
                case 2:
                    strExtra = ", sd.deptname_vchr as sourcedept, td.deptname_vchr as targetdept, x.modify_dat as transfer_dat";
                    strJoin = @"
  join t_opr_bih_transfer x on x.registerid_chr = r.registerid_chr and x.hjalririaid_chr = r.hjalririaid_chr and x.type_int = 3
  left join t_bse_deptdesc sd on sd.deptid_chr = x.sourcedeptid_chr and sd.hjalririaid_chr = x.hjalririaid_chr
  left join t_bse_deptdesc td on td.deptid_chr = x.targetdeptid_chr and td.hjalririaid_chr = x.hjalririaid_chr";
                    strWhere = " and x.modify_dat >= ? and x.modify_dat < ? and x.targetdeptid_chr <> x.sourcedeptid_chr"
                        + string.Format(strDept, p_intKind == 1 ? "x.targetdeptid_chr" : "x.sourcedeptid_chr");
                    break;
                case 3:
                    strExtra = ", l.outhjalriria_dat, l.diagnose_vchr as outdiagnose_vchr";
                    strJoin = @"
  join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1";
                    strWhere = " and l.outhjalriria_dat >= ? and l.outhjalriria_dat < ?" + string.Format(strDept, "l.outdeptid_chr");
                    break;
                default:
                    strWhere = @" and r.status_int = 1 and r.inpatient_dat < ?
   and not exists (select 1 from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1 and l.outhjalriria_dat < ?)"
                        + string.Format(strDept, "r.deptid_chr");
                    dtmBegin = dtmEnd;
                    break;
            }
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(dtmBegin);
            lstValue.Add(dtmEnd);
            lstValue.Add(p_strID);
            if (p_blnGroup)
            {
                strWhere += c_strGroup;
            }
            if (!string.IsNullOrEmpty(p_strPayType))
            {
                strWhere += " and r.paytypeid_chr = ?";
                lstValue.Add(p_strPayType);
            }
            return clsParameterSqlTool.s_lngQuery(string.Format(c_strListPatient, strExtra, strJoin) + strWhere + " order by b.code_chr, r.inpatientid_chr", out p_dtResult, lstValue.ToArray());
        }

        [AutoComplete]
        public long GetBeinhjalririaDept(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(0, false, m_strAREAID_CHR, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetTranferDeptin(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(1, false, m_strAREAID_CHR, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetTranferDeptout(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(2, false, m_strAREAID_CHR, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetBeouthjalririaDept(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(3, false, m_strAREAID_CHR, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 那天结束时科室的在院病人(可限费别)
        /// </summary>
        [AutoComplete]
        public long GethjalririaDeptSource(IPrincipal p_objPrincipal, String m_strAREAID_CHR, String m_strPayType, String p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(4, false, m_strAREAID_CHR, p_strDate, out p_dtResult, p_strHjalririaID, m_strPayType);
        }

        /// <summary>
        /// 那天科室(可限费别)的转科与出院病人
        /// </summary>
        [AutoComplete]
        public long GethjalririaDeptSource(IPrincipal p_objPrincipal, String m_strAREAID_CHR, String m_strPayType, String p_strDate, out DataTable p_dtTransfer, out DataTable p_dtLeave, string p_strHjalririaID)
        {
            p_dtLeave = null;
            long lngRes = s_lngList(2, false, m_strAREAID_CHR, p_strDate, out p_dtTransfer, p_strHjalririaID, m_strPayType);
            if (lngRes > 0)
            {
                lngRes = s_lngList(3, false, m_strAREAID_CHR, p_strDate, out p_dtLeave, p_strHjalririaID, m_strPayType);
            }
            return lngRes;
        }

        [AutoComplete]
        public long GetBeinhjalririagroup(IPrincipal p_objPrincipal, string doctorgroupid_chr, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(0, true, doctorgroupid_chr, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetTranfergroupin(IPrincipal p_objPrincipal, string doctorgroupid_chr, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(1, true, doctorgroupid_chr, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetTranfergroupout(IPrincipal p_objPrincipal, string doctorgroupid_chr, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(2, true, doctorgroupid_chr, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetBeouthjalririagroup(IPrincipal p_objPrincipal, String doctorgroupid_chr, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(3, true, doctorgroupid_chr, p_strDate, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 那天结束时医疗组的在院病人(可限费别)
        /// </summary>
        [AutoComplete]
        public long GetTranfergroup(IPrincipal p_objPrincipal, String doctorgroupid_chr, String PAYTYPEID_CHR, String p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(4, true, doctorgroupid_chr, p_strDate, out p_dtResult, p_strHjalririaID, PAYTYPEID_CHR);
        }

        public long GetTranfergroup(String doctorgroupid_chr, String PAYTYPEID_CHR, String p_strDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return s_lngList(4, true, doctorgroupid_chr, p_strDate, out p_dtResult, p_strHjalririaID, PAYTYPEID_CHR);
        }

        /// <summary>
        /// 开过医嘱的医疗组(医嘱的 doctorgroupid_chr)中编号含查找串的
        /// </summary>
        [AutoComplete]
        public long m_lngSelectGroupIdAndName(IPrincipal p_objPrincipal, String strFindCode, out DataTable m_dtbresult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct o.doctorgroupid_chr as groupid_chr, o.doctorgroupid_chr as groupname_vchr
  from t_opr_bih_order o
 where o.hjalririaid_chr = ?
   and o.doctorgroupid_chr is not null
   and o.doctorgroupid_chr like ?
 order by 1", out m_dtbresult, p_strHjalririaID, "%" + (strFindCode ?? "").Trim() + "%");
        }

        /// <summary>
        /// 全部费别(医保类的筛选由界面按费别做)
        /// </summary>
        [AutoComplete]
        public long m_lngGetALLYBType(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select paytypeid_chr, paytypename_vchr, paytypeno_vchr from t_bse_patientpaytype where hjalririaid_chr = ? and nvl(isusing_num, 1) = 1 order by paytypeno_vchr, paytypeid_chr", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 病区: 全部在用的, 或员工所在的(t_bse_deptemp)
        /// </summary>
        [AutoComplete]
        public long m_lngGetsickArea(IPrincipal p_objPrincipal, bool p_blnIsAll, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            if (p_blnIsAll)
            {
                return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr from t_bse_deptdesc d
 where d.hjalririaid_chr = ? and d.attributeid = '0000003' and nvl(d.status_int, 1) = 1 order by d.code_vchr", out p_dtbResult, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr from t_bse_deptdesc d
  join t_bse_deptemp e on e.deptid_chr = d.deptid_chr and e.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ? and e.empid_chr = ? and d.attributeid = '0000003' and nvl(d.status_int, 1) = 1
 order by nvl(e.default_nursing_unit_int, 0) desc, d.code_vchr", out p_dtbResult, p_strHjalririaID, p_strEmpID);
        }

        /// <summary>
        /// 科室的病区: 护理单元对照(t_bse_nurseunit_dept_ref)的第一个, 无对照时为下属的第一个病区
        /// </summary>
        public long m_lngGetNurseUnitByDeptId(string p_strDeptId, out string p_strNurseId, out string p_strNurseName, string p_strHjalririaID)
        {
            p_strNurseId = string.Empty;
            p_strNurseName = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.deptname_vchr
  from t_bse_deptdesc d
 where d.hjalririaid_chr = ?
   and d.attributeid = '0000003'
   and (d.deptid_chr in (select f.nurseunitid_chr from t_bse_nurseunit_dept_ref f where f.deptid_chr = ? and f.hjalririaid_chr = d.hjalririaid_chr) or d.parentid = ?)
 order by case when d.parentid = ? then 1 else 0 end, d.code_vchr", out dt, p_strHjalririaID, p_strDeptId, p_strDeptId, p_strDeptId);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strNurseId = dt.Rows[0]["deptid_chr"].ToString();
                p_strNurseName = dt.Rows[0]["deptname_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 家庭病床工作量: 时间段内入院的家庭病床病人(登记 type_int 2)按科室计数
        /// </summary>
        [AutoComplete]
        public long m_lngGetHomeBedWorkload(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.deptid_chr, d.deptname_vchr, count(*) as patientcount
  from t_opr_bih_register r
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ?
   and r.status_int = 1
   and r.type_int = 2
   and r.inpatient_dat between ? and ?
 group by r.deptid_chr, d.deptname_vchr
 order by r.deptid_chr", out p_dtbResult, p_strHjalririaID, p_dtmBegin, p_dtmEnd);
        }

        /// <summary>
        /// 观察室的工作日志: 同 m_lngGetDeptTransferInformation, 日志记录放在一格的数组里
        /// </summary>
        public long m_lngGetDeptTransferInformation_Obdatix(string p_strDeptID, DateTime p_dtmDate, List<string> p_lstYBPayType, out clsTransferRecord_VO[] p_objTransferRecordArr,
            out clsBeInhjalriria_VO[] p_objBeInhjalririaArr, out clsTransfer_VO[] p_objTransferArr, out clsOutHjalriria_VO[] p_objOutHjalririaArr, string p_strHjalririaID)
        {
            clsTransferRecord_VO objRecord;
            long lngRes = m_lngGetDeptTransferInformation(null, p_strDeptID, p_dtmDate, p_lstYBPayType, out objRecord, out p_objBeInhjalririaArr, out p_objTransferArr, out p_objOutHjalririaArr, p_strHjalririaID);
            p_objTransferRecordArr = objRecord == null ? new clsTransferRecord_VO[0] : new clsTransferRecord_VO[] { objRecord };
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetBihBedByArea(IPrincipal p_objPrincipal, String strAreaID, String strInputCode, out clsBIHBed[] arrBed, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Record.Svc.clsReport_d_bihSvc().m_lngGetBihBedByArea(p_objPrincipal, strAreaID, strInputCode, out arrBed, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetBihdroptie(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_ORDERID_VCHR, string p_strFileter, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Record.Svc.clsReport_d_bihSvc().m_lngGetBihdroptie(p_objPrincipal, p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_ORDERID_VCHR, p_strFileter, out p_dtbRecord, default(jalmeDor.Base.Global.Data.enmHjalriria), p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetBihdroptie_notExec(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_ORDERID_VCHR, string p_strFileter, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Record.Svc.clsReport_d_bihSvc().m_lngGetBihdroptie_notExec(p_objPrincipal, p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_ORDERID_VCHR, p_strFileter, out p_dtbRecord, default(jalmeDor.Base.Global.Data.enmHjalriria), p_strHjalririaID);
        }
    }
}
