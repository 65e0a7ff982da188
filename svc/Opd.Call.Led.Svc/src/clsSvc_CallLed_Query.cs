using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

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
        /// 医生今天的候诊名单, 按排队顺序 (patientcardid: 网站的候诊页按它找病人的位置); p_strOP 为时段 (空: 全天)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientList(string p_strDoctorID, string p_strOP, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select w.registerid_chr, r.patientcardid_chr as patientcardid, w.order_int, w.registerop_vchr as period
                                from t_opr_waitdiaglist w
                                join t_opr_patientregister r on r.registerid_chr = w.registerid_chr and r.hjalririaid_chr = w.hjalririaid_chr
                               where w.waitdiagdr_chr = ? and w.hjalririaid_chr = ? and w.pstatus_int = 1 and w.registerdate_dat >= trunc(sysdate)
                                 and (? = ' ' or w.registerop_vchr = ?)
                               order by nvl(w.sort_int, w.order_int), w.order_int", out p_dtbResult, p_strDoctorID, p_strHjalririaID,
                string.IsNullOrEmpty(p_strOP) ? " " : p_strOP, p_strOP ?? "");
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

        /// <summary>
        /// 医生照片 (叫号屏 287): faceimage; no table here keeps an employee's photo, so it is null and the screen shows none
        /// </summary>
        [AutoComplete]
        public long m_lnggettp(string p_strHjalririaID, string empno_chr, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select e.empid_chr, e.empno_chr, null as faceimage from t_bse_employee e where e.hjalririaid_chr = ? and e.empid_chr = ?",
                out dtResult, p_strHjalririaID, empno_chr);
        }

        /// <summary>
        /// 诊区今天的叫号语音 (t_opr_sendsound, 287 按 status_int 0 播放): soundmsgid_int, message_vchr, status_int, patientid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngFindSendSound(int strDiagnoseareaid_int, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.soundmsgid_int, a.message_vchr, a.status_int, a.patientid_chr, a.roomid_int
                                                     from t_opr_sendsound a
                                                    where a.diagnoseareaid_int = ? and a.hjalririaid_chr = ? and a.createdate_dat >= trunc(sysdate)
                                                    order by a.soundmsgid_int", out dtResult, (decimal)strDiagnoseareaid_int, p_strHjalririaID);
        }

        /// <summary>
        /// 叫号语音所叫的病人
        /// </summary>
        [AutoComplete]
        public long m_mthGetPatient(string strPatient, int diagnoseareaid_int, out string Patientid)
        {
            Patientid = null;
            decimal decMsgId;
            if (!decimal.TryParse(strPatient, out decMsgId))
                return 0;
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select a.patientid_chr from t_opr_sendsound a where a.soundmsgid_int = ? and a.diagnoseareaid_int = ?",
                out dtResult, decMsgId, (decimal)diagnoseareaid_int);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                Patientid = dtResult.Rows[0]["patientid_chr"].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 医生今天的叫号 (p_strScreenNum 为诊区): soundmsgid_int, patientid_chr, 病人名, message_vchr, status_int, createdate_dat
        /// </summary>
        [AutoComplete]
        public long m_lngGetCallInfo(string p_strScreenNum, string p_strHjalririaID, string p_strDoctorID, out DataTable p_dtbResult)
        {
            decimal decArea;
            decimal.TryParse(p_strScreenNum, out decArea);
            return clsParameterSqlTool.s_lngQuery(@"select a.soundmsgid_int, a.patientid_chr, p.lastname_vchr, a.message_vchr, a.status_int, a.createdate_dat
                                                     from t_opr_sendsound a
                                                     left join t_bse_patient p on p.patientid_chr = a.patientid_chr
                                                    where a.diagnoseareaid_int = ? and a.hjalririaid_chr = ? and a.doctorid_chr = ? and a.createdate_dat >= trunc(sysdate)
                                                    order by a.soundmsgid_int desc", out p_dtbResult, decArea, p_strHjalririaID, p_strDoctorID);
        }

        /// <summary>
        /// 科室今天坐诊的医生 (叫号屏 frmDoctorCallNumberScreen/frmLEDScreenWait_GY): the doctors m_lngAreaDoc finds, the room named by the
        /// department, the period of today's plan, and how many patients each has taken today (intReccount)
        /// </summary>
        private List<clsDoctorPlanFoxYX_VO> m_lstGetDeptDoctors(string p_strDeptID)
        {
            List<clsDoctorPlanFoxYX_VO> lstDoc = new List<clsDoctorPlanFoxYX_VO>();
            DataTable dtbDoc;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.lastname_vchr, d.deptid_chr, d.deptname_vchr,
                                                                  (select min(p.planperiod_chr) from t_opr_opdoctorplan p where p.opdcotor_chr = e.empid_chr and p.opdept_chr = d.deptid_chr
                                                                      and p.status_int = 1 and p.plandate_dat = trunc(sysdate)) as period,
                                                                  (select count(1) from t_opr_takediagrec t, t_opr_patientregister r where t.registerid_chr = r.registerid_chr
                                                                      and t.takediagdr_chr = e.empid_chr and r.registerdate_dat >= trunc(sysdate)) as takecount
                                                             from t_bse_employee e, t_bse_deptdesc d
                                                            where d.deptid_chr = ? and e.hjalririaid_chr = d.hjalririaid_chr
                                                              and e.empid_chr in (select p.opdcotor_chr from t_opr_opdoctorplan p
                                                                                   where p.opdept_chr = d.deptid_chr and p.status_int = 1 and p.plandate_dat = trunc(sysdate)
                                                                                  union
                                                                                  select w.waitdiagdr_chr from t_opr_waitdiaglist w
                                                                                   where w.waitdiagdept_chr = d.deptid_chr and w.registerdate_dat >= trunc(sysdate) and w.pstatus_int = 1)
                                                            order by e.empno_chr, e.empid_chr", out dtbDoc, p_strDeptID);
            if (lngRes <= 0)
                return lstDoc;
            foreach (DataRow dr in dtbDoc.Rows)
            {
                clsDoctorPlanFoxYX_VO objDoc = new clsDoctorPlanFoxYX_VO();
                objDoc.strDoctorID = dr["empid_chr"].ToString().Trim();
                objDoc.strDoctorName = dr["lastname_vchr"].ToString().Trim();
                objDoc.strDeptID = objDoc.strRoomID = dr["deptid_chr"].ToString().Trim();
                objDoc.strRoomName = dr["deptname_vchr"].ToString().Trim();
                objDoc.m_strTime = dr["period"].ToString().Trim();
                objDoc.intReccount = Convert.ToInt32(dr["takecount"]);
                lstDoc.Add(objDoc);
            }
            return lstDoc;
        }

        [AutoComplete]
        public long m_lngGetPlanForYX(string p_strDeptID, out clsDoctorPlanFoxYX_VO[] p_objResult)
        {
            p_objResult = m_lstGetDeptDoctors(p_strDeptID).ToArray();
            return 1;
        }

        [AutoComplete]
        public long m_lngGetPlanForGY(string p_strAreaId, out List<clsDoctorPlanFoxYX_VO> p_lstResult)
        {
            p_lstResult = m_lstGetDeptDoctors(p_strAreaId);
            return 1;
        }

        /// <summary>
        /// 医生今天候诊的病人 (p_strTime 为时段时只取该时段): order_int, lastname_vchr, patientState, docname, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientListForYX(string p_strDoctorID, string p_strTime, out DataTable p_dtbResult)
        {
            List<object> lstParam = new List<object> { p_strDoctorID };
            string strPeriod = string.Empty;
            if (!string.IsNullOrEmpty(p_strTime))
            {
                strPeriod = " and w.registerop_vchr = ?";
                lstParam.Add(p_strTime);
            }
            return clsParameterSqlTool.s_lngQuery(@"select to_char(w.order_int) as order_int, nvl(p.lastname_vchr, ' ') as lastname_vchr, '候诊' as patientState,
                                                           e.lastname_vchr as docname, d.deptname_vchr
                                                      from t_opr_waitdiaglist w
                                                      left join t_opr_patientregister r on r.registerid_chr = w.registerid_chr
                                                      left join t_bse_patient p on p.patientid_chr = r.patientid_chr
                                                      left join t_bse_employee e on e.empid_chr = w.waitdiagdr_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = w.waitdiagdept_chr
                                                     where w.waitdiagdr_chr = ? and w.pstatus_int = 1 and w.registerdate_dat >= trunc(sysdate)" + strPeriod + @"
                                                     order by nvl(w.sort_int, w.order_int), w.order_int", out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 医生今天候诊的前 p_intRowNum 个病人 (候诊屏 frmLEDScreenWait_GY): orderno, patientname
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientListForGY(clsDoctorPlanFoxYX_VO p_objDocVO, int p_intRowNum, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select * from (select w.order_int as orderno, nvl(p.lastname_vchr, ' ') as patientname
                                                                     from t_opr_waitdiaglist w
                                                                     left join t_opr_patientregister r on r.registerid_chr = w.registerid_chr
                                                                     left join t_bse_patient p on p.patientid_chr = r.patientid_chr
                                                                    where w.waitdiagdr_chr = ? and w.waitdiagdept_chr = ? and w.pstatus_int = 1 and w.registerdate_dat >= trunc(sysdate)
                                                                    order by nvl(w.sort_int, w.order_int), w.order_int) a
                                                     where rownum <= ?", out p_dtbResult, p_objDocVO.strDoctorID, p_objDocVO.strDeptID, (decimal)p_intRowNum);
        }
    }
}
