using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Call.Led.Svc
{
    /// <summary>
    /// 业务层：候诊叫号屏 (诊区医生、候诊名单)
    /// 调用者: Opd.Call.Led.Gui (frmLCDScreen_3y 等叫号屏)
    /// No table here names a waiting area or its consulting rooms: an area is an outpatient department (its id is the screen's
    /// Screen\WaitRoom\AreaId), its doctors are those working there today (出诊安排) or with patients waiting there today, and a
    /// doctor's room is named by the department. The waiting list is the registration's (t_opr_waitdiaglist, pstatus_int 1 候诊,
    /// 2 退号; registerop_vchr holds the period).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_CallLed_Query : clsMiddleTierBase
    {
        public clsSvc_CallLed_Query()
            : base()
        {
            this.strObjectName = "clsSvc_CallLed_Query";
        }

        /// <summary>
        /// 诊区医生: docid, docname, roomname, deptid (one row a doctor, by employee number)
        /// </summary>
        [AutoComplete]
        public long m_lngAreaDoc(string p_strAreaId, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            string strSql = @"select e.empid_chr as docid, e.lastname_vchr as docname, d.deptname_vchr as roomname, d.deptid_chr as deptid
                                from t_bse_employee e, t_bse_deptdesc d
                               where e.hjalririaid_chr = ? and d.hjalririaid_chr = ? and d.deptid_chr = ?
                                 and e.empid_chr in (select p.opdcotor_chr from t_opr_opdoctorplan p
                                                      where p.hjalririaid_chr = ? and p.opdept_chr = ? and p.status_int = 1
                                                        and p.plandate_dat = trunc(sysdate)
                                                     union
                                                     select w.waitdiagdr_chr from t_opr_waitdiaglist w
                                                      where w.hjalririaid_chr = ? and w.waitdiagdept_chr = ?
                                                        and w.registerdate_dat >= trunc(sysdate) and w.pstatus_int = 1)
                               order by e.empno_chr, e.empid_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out p_dtbResult, p_strHjalririaID, p_strHjalririaID, p_strAreaId,
                p_strHjalririaID, p_strAreaId, p_strHjalririaID, p_strAreaId);
        }

        /// <summary>
        /// 今天候诊的病人 (所列医生): docid, orderno, registerno, patientname, period, regtypename, registerid, deptid;
        /// by the waiting order (sort_int when p_blnSortBySort, else the registration order number)
        /// </summary>
        [AutoComplete]
        public DataTable m_dtbGetWaitPatient_HY(List<string> p_lstEmpId, bool p_blnSortBySort, string p_strHjalririaID)
        {
            DataTable dtResult = new DataTable();
            if (p_lstEmpId == null || p_lstEmpId.Count == 0)
            {
                return dtResult;
            }
            List<object> lstParam = new List<object>();
            StringBuilder sbIn = new StringBuilder();
            foreach (string strEmpId in p_lstEmpId)
            {
                sbIn.Append(sbIn.Length == 0 ? "?" : ", ?");
                lstParam.Add(strEmpId);
            }
            string strHjalriria = string.Empty;
            if (!string.IsNullOrEmpty(p_strHjalririaID))
            {
                strHjalriria = " and w.hjalririaid_chr = ?";
                lstParam.Add(p_strHjalririaID);
            }
            string strSql = @"select w.waitdiagdr_chr as docid, w.order_int as orderno, r.registerno_chr as registerno,
                                     nvl(p.lastname_vchr, ' ') as patientname, w.registerop_vchr as period,
                                     t.registertypename_vchr as regtypename, w.registerid_chr as registerid, w.waitdiagdept_chr as deptid
                                from t_opr_waitdiaglist w
                                left join t_opr_patientregister r on r.registerid_chr = w.registerid_chr
                                left join t_bse_patient p on p.patientid_chr = r.patientid_chr
                                left join t_bse_registertype t on t.registertypeid_chr = r.registertypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
                               where w.pstatus_int = 1
                                 and w.registerdate_dat >= trunc(sysdate)
                                 and w.waitdiagdr_chr in (" + sbIn.ToString() + ")" + strHjalriria + @"
                               order by w.waitdiagdr_chr, " + (p_blnSortBySort ? "nvl(w.sort_int, w.order_int), " : "") + "w.order_int";
            clsParameterSqlTool.s_lngQuery(strSql, out dtResult, lstParam.ToArray());
            return dtResult ?? new DataTable();
        }

        /// <summary>
        /// 今天候诊的病人 (所列医生, 各院区)
        /// </summary>
        [AutoComplete]
        public DataTable m_dtbGetWaitPatient(List<string> p_lstEmpId, bool p_blnSortBySort)
        {
            return m_dtbGetWaitPatient_HY(p_lstEmpId, p_blnSortBySort, null);
        }
            /// <summary>
        /// 诊区坐诊医生 (叫号屏 287): the doctors of the area (the department whose id, leading zeros aside, is areaID) as m_lngAreaDoc
        /// finds them — today's plan or patients waiting today; the room is the department. weekday_int is today's, which the plan's
        /// date already holds.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorCallByAreaID(string p_strHjalririaID, int weekday_int, int areaID, out DataTable p_objResult)
        {
            string strSql = @"select e.empid_chr as doctorid_chr, e.lastname_vchr, d.deptname_vchr, d.deptname_vchr as roomname_vchr,
                                     e.technicalrank_chr, e.doctoradvantage
                                from t_bse_employee e, t_bse_deptdesc d
                               where e.hjalririaid_chr = ? and d.hjalririaid_chr = ? and ltrim(d.deptid_chr, '0') = ?
                                 and e.empid_chr in (select p.opdcotor_chr from t_opr_opdoctorplan p
                                                      where p.hjalririaid_chr = ? and p.opdept_chr = d.deptid_chr and p.status_int = 1
                                                        and p.plandate_dat = trunc(sysdate)
                                                     union
                                                     select w.waitdiagdr_chr from t_opr_waitdiaglist w
                                                      where w.hjalririaid_chr = ? and w.waitdiagdept_chr = d.deptid_chr
                                                        and w.registerdate_dat >= trunc(sysdate) and w.pstatus_int in (1, 3))
                               order by e.empno_chr, e.empid_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out p_objResult, p_strHjalririaID, p_strHjalririaID, areaID.ToString(), p_strHjalririaID, p_strHjalririaID);
        }
    }
}
