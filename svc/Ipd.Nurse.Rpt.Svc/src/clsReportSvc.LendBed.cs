using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Rpt.Svc
{
    /// <summary>
    /// 借床记录(235 Inf_clsReportSvc, t_opr_bih_lendbed): 病人在原科室以外的科室借床
    /// </summary>
    public partial class clsReportSvc
    {
        [AutoComplete]
        public long m_lngSaveLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, out string p_strIndex, string p_strHjalririaID)
        {
            p_strIndex = jalmeDor.Ipd.Nurse.Svc.clsBIHOrderExecuteService.s_strNextID("seq_lendbed");
            clsLendBedRecord_VO o = p_objLendBedInfo;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_lendbed (index_chr, hjalririaid_chr, registerid_chr, startdate_dat, enddate_dat, srcdeptid_chr, lenddeptid_chr)
values (?, ?, ?, ?, ?, ?, ?)", p_strIndex, p_strHjalririaID, o.m_strRegisterID, s_objDate(o.m_strStartDate), s_objDate(o.m_strEndDate), o.m_strSrcDeptID, o.m_strLendDeptID);
            if (lngRes <= 0) p_strIndex = string.Empty;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID)
        {
            clsLendBedRecord_VO o = p_objLendBedInfo;
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_lendbed set startdate_dat = ?, enddate_dat = ?, lenddeptid_chr = ? where index_chr = ? and hjalririaid_chr = ?",
                s_objDate(o.m_strStartDate), s_objDate(o.m_strEndDate), o.m_strLendDeptID, o.m_strIndex, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngdeleteLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_lendbed where index_chr = ? and hjalririaid_chr = ?", p_objLendBedInfo.m_strIndex, p_strHjalririaID);
        }

        /// <summary>
        /// 原科室或借床科室为该科室、借床期与时间段相交的借床记录, 带病人与两科室名
        /// </summary>
        [AutoComplete]
        public long m_lngSelectLendBedInfo(IPrincipal p_objPrincipal, string p_strDeptID, string p_strStartDate, string p_strEndDate, out List<clsLendBedRecord_VO> p_lstObjLendBedArr, string p_strHjalririaID)
        {
            p_lstObjLendBedArr = new List<clsLendBedRecord_VO>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select l.index_chr, l.registerid_chr, r.inpatient_dat, l.startdate_dat, l.enddate_dat, l.srcdeptid_chr, sd.deptname_vchr as srcdeptname,
       r.inpatientid_chr, p.lastname_vchr, p.sex_chr, l.lenddeptid_chr, ld.deptname_vchr as lenddeptname
  from t_opr_bih_lendbed l
  join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc sd on sd.deptid_chr = l.srcdeptid_chr and sd.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_deptdesc ld on ld.deptid_chr = l.lenddeptid_chr and ld.hjalririaid_chr = l.hjalririaid_chr
 where l.hjalririaid_chr = ? and (l.srcdeptid_chr = ? or l.lenddeptid_chr = ?)
   and l.startdate_dat <= ? and (l.enddate_dat is null or l.enddate_dat >= ?)
 order by l.startdate_dat", out dt, p_strHjalririaID, p_strDeptID, p_strDeptID, Convert.ToDateTime(p_strEndDate), Convert.ToDateTime(p_strStartDate));
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    clsLendBedRecord_VO o = new clsLendBedRecord_VO();
                    o.m_strIndex = dr["index_chr"].ToString();
                    o.m_strRegisterID = dr["registerid_chr"].ToString();
                    o.m_strInHosDate = dr["inpatient_dat"].ToString();
                    o.m_strStartDate = dr["startdate_dat"].ToString();
                    o.m_strEndDate = dr["enddate_dat"].ToString();
                    o.m_strSrcDeptID = dr["srcdeptid_chr"].ToString();
                    o.m_strSrcDeptName = dr["srcdeptname"].ToString();
                    o.m_strInPatientID = dr["inpatientid_chr"].ToString();
                    o.m_strName = dr["lastname_vchr"].ToString();
                    o.m_strSex = dr["sex_chr"].ToString();
                    o.m_strLendDeptID = dr["lenddeptid_chr"].ToString();
                    o.m_strLendDeptName = dr["lenddeptname"].ToString();
                    p_lstObjLendBedArr.Add(o);
                }
            }
            return lngRes;
        }

        private static object s_objDate(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? (object)dtm : null;
        }
    }

    public partial class clsHISDoctorAdviceNoTransation_Svc
    {
        /// <summary>
        /// 那天各病区(属性 p_strAttribute 的科室)收治的病人: 病区、住院号、姓名、性别、入院时间、诊断
        /// </summary>
        [AutoComplete]
        public long GetTotalbeinHjalririadept(IPrincipal p_objPrincipal, string p_strAttribute, string p_strDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            DateTime dtmDay = Convert.ToDateTime(p_strDate).Date;
            List<object> lstValue = new List<object> { p_strHjalririaID, dtmDay, dtmDay.AddDays(1) };
            string strAttribute = "";
            if (!string.IsNullOrEmpty(p_strAttribute))
            {
                strAttribute = " and a.attributeid = ?";
                lstValue.Add(p_strAttribute);
            }
            return clsParameterSqlTool.s_lngQuery(@"select a.deptname_vchr as areaname, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, r.inpatient_dat, nvl(r.mzdiagnose_vchr, r.diagnose_vchr) as diagnose_vchr,
       d.deptname_vchr, r.type_int
  from t_opr_bih_register r
  join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.status_int = 1
   and r.inpatient_dat >= ? and r.inpatient_dat < ?" + strAttribute + @"
 order by a.deptname_vchr, r.inpatient_dat", out p_dtbResult, lstValue.ToArray());
        }
    }
}
