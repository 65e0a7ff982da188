using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 病人回访 (回访登记 clsVisit_VO → t_opr_visit, 每次回访的记录 clsVisitRecord_VO → t_opr_visitrecord): 284 clsDcl_Appointment 的回访部分
    /// (controllers clsCtl_Addvisit/ReturnVisit/RetVisitView, whose forms are in no file). status_int: 0 未回访, 1 已回访, -1 逾期 (过了 overdue_dat 仍未回访).
    /// </summary>
    public partial class clsAppointPlatSvc
    {
        private const string c_strVisitSelect = @"select v.seqid_chr as seqid, v.patientcardid_chr as PatientCard, v.name_vchr as pName, v.sex_chr as pSex, v.cellphone_vchr,
                                                         v.type_int as pClientType, v.diagnosis_vchr as pDiagno, v.visitdate_dat as VisitDate, v.deptid_chr, d.deptname_vchr as pDeptName,
                                                         v.doctorid_chr as doctorid, nvl(e.lastname_vchr, v.docname_vchr) as pDocName, v.status_int as pstatus, v.from_int as pFrom,
                                                         v.remark_vchr as pRemark, v.recorddate_dat as recordDate, v.overdue_dat, v.patientid_chr as patientid
                                                    from t_opr_visit v
                                                    left join t_bse_deptdesc d on d.deptid_chr = v.deptid_chr and d.hjalririaid_chr = v.hjalririaid_chr
                                                    left join t_bse_employee e on e.empid_chr = v.doctorid_chr and e.hjalririaid_chr = v.hjalririaid_chr
                                                   where v.hjalririaid_chr = ?";

        /// <summary>
        /// 回访查询: 回访日期段 (yyyy-MM-dd HH:mm:ss) 内, 按医生、卡号、电话、科室、姓名、来源 (-1 不限)、状态 (-2 不限) 过滤;
        /// p_intPageEnd 大于 p_intPageStart 时只取这一页 (第 p_intPageStart+1 至 p_intPageEnd 行), p_intTotal 为全部行数
        /// </summary>
        [AutoComplete]
        public long m_lngQueryVisits(string p_strDocID, string p_strHjalririaID, string p_strBegin, string p_strEnd, string p_strCard, string p_strPhone, string p_strDeptID,
            string p_strName, int p_intFrom, int p_intType, out DataTable p_dtResult, int p_intPageEnd, int p_intPageStart, out int p_intTotal)
        {
            p_intTotal = 0;
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strBegin, p_strEnd };
            string strWhere = " and v.visitdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            string[,] arrFilter = { { "v.doctorid_chr = ?", p_strDocID }, { "v.patientcardid_chr = ?", p_strCard }, { "v.cellphone_vchr = ?", p_strPhone },
                                    { "v.deptid_chr = ?", p_strDeptID }, { "v.name_vchr like ?", string.IsNullOrEmpty(p_strName) ? p_strName : p_strName.Trim() + "%" } };
            for (int i = 0; i < arrFilter.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(arrFilter[i, 1]) && arrFilter[i, 1].Trim() != string.Empty)
                {
                    strWhere += " and " + arrFilter[i, 0];
                    lstParam.Add(arrFilter[i, 1].Trim());
                }
            }
            if (p_intFrom != -1)
            {
                strWhere += " and v.from_int = ?";
                lstParam.Add((decimal)p_intFrom);
            }
            if (p_intType != -2)
            {
                strWhere += " and v.status_int = ?";
                lstParam.Add((decimal)p_intType);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strVisitSelect + strWhere + " order by v.visitdate_dat, v.seqid_chr", out p_dtResult, lstParam.ToArray());
            if (lngRes <= 0)
                return lngRes;
            p_intTotal = p_dtResult.Rows.Count;
            if (p_intPageEnd > p_intPageStart)
            {
                for (int i = p_dtResult.Rows.Count - 1; i >= 0; i--)
                {
                    if (i < p_intPageStart || i >= p_intPageEnd)
                        p_dtResult.Rows.RemoveAt(i);
                }
                p_dtResult.AcceptChanges();
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的回访登记 (p_strIDtype "1" 为诊疗卡号, 否则病人ID; 医生给定时只取他的) 与病历 (指定病历或最近一份): 现病史、既往史、过敏史
        /// </summary>
        [AutoComplete]
        public long m_lngPatientInfo(string p_strHjalririaID, string p_strID, string p_strIDtype, out DataTable p_dtResult, out DataTable p_dtRecord, string p_strCaseHisID, string p_strDocID)
        {
            p_dtRecord = new DataTable();
            string strPatient = p_strIDtype == "1" ? "(select c.patientid_chr from t_bse_patientcard c where c.patientcardid_chr = ?)" : "?";
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strID };
            string strDoc = string.Empty;
            if (!string.IsNullOrEmpty(p_strDocID))
            {
                strDoc = " and v.doctorid_chr = ?";
                lstParam.Add(p_strDocID);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select v.seqid_chr as seqid, v.patientid_chr as patientid, nvl(v.name_vchr, p.lastname_vchr) as pname, nvl(v.sex_chr, p.sex_chr) as sex,
                                                                  p.birth_dat, p.homeaddress_vchr, p.occupation_vchr, nvl(v.patientcardid_chr, c.patientcardid_chr) as patientcardid_chr,
                                                                  v.visitdate_dat as visitdate, v.doctorid_chr as doctorid, nvl(e.lastname_vchr, v.docname_vchr) as lastname_vchr,
                                                                  v.diagnosis_vchr as diagnosis, v.jiwangs_chr, v.xianbings_chr, v.guomings_chr, v.operhistory_chr, v.otherhistory_chr,
                                                                  v.note_chr, v.status_int, d.deptname_vchr
                                                             from t_opr_visit v
                                                             left join t_bse_patient p on p.patientid_chr = v.patientid_chr
                                                             left join t_bse_patientcard c on c.patientid_chr = v.patientid_chr
                                                             left join t_bse_employee e on e.empid_chr = v.doctorid_chr and e.hjalririaid_chr = v.hjalririaid_chr
                                                             left join t_bse_deptdesc d on d.deptid_chr = v.deptid_chr and d.hjalririaid_chr = v.hjalririaid_chr
                                                            where v.hjalririaid_chr = ? and v.patientid_chr = " + strPatient + strDoc + @"
                                                            order by v.seqid_chr", out p_dtResult, lstParam.ToArray());
            if (lngRes <= 0)
                return lngRes;
            string strCase = string.IsNullOrEmpty(p_strCaseHisID) ? "a.patientid_chr = " + strPatient : "a.casehisid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(@"select a.casehisid_chr, a.diagcurr_vchr, a.diaghis_vchr, a.anaphylaxis_vchr, a.diag_vchr, a.recorddate_dat
                                                     from t_opr_outpatientcasehis a
                                                    where a.hjalririaid_chr = ? and " + strCase + " order by a.recorddate_dat desc",
                out p_dtRecord, p_strHjalririaID, string.IsNullOrEmpty(p_strCaseHisID) ? p_strID : p_strCaseHisID);
        }

        /// <summary>
        /// 查看回访 (同 m_lngPatientInfo)
        /// </summary>
        [AutoComplete]
        public long m_lngPatientInfoView(string p_strHjalririaID, string p_strID, string p_strIDtype, out DataTable p_dtResult, out DataTable p_dtRecord, string p_strCaseHisID, string p_strDocID)
        {
            return m_lngPatientInfo(p_strHjalririaID, p_strID, p_strIDtype, out p_dtResult, out p_dtRecord, p_strCaseHisID, p_strDocID);
        }

        /// <summary>
        /// 病人在该医生处的回访记录: SEQID, SEQIDX, DTREVISITDAT, FUZHENDATE, HUIFANGRECORDHIS, MEDDETAILS, DOCTORADVICE, FUZHENRECORD
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordDetails(string p_strPatientID, string p_strDoctorID, out DataTable p_dtRecord)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.seqid_chr as SEQID, r.seqidx_chr as SEQIDX, r.revisit_dat as DTREVISITDAT, r.fuzhen_dat as FUZHENDATE,
                                                           r.huifangrecord_vchr as HUIFANGRECORDHIS, r.meddetails_vchr as MEDDETAILS, r.doctoradvice_vchr as DOCTORADVICE,
                                                           r.fuzhenrecord_vchr as FUZHENRECORD, r.maindoctorid_chr
                                                      from t_opr_visitrecord r
                                                     where r.patientid_chr = ? and r.maindoctorid_chr = ?
                                                     order by r.revisit_dat", out p_dtRecord, p_strPatientID, p_strDoctorID);
        }
    }

    public partial class clsAppointPlatUpdateSvc
    {
        private static string s_strNextVisitId()
        {
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select to_char(sysdate, 'yyyymmdd') || lpad(to_char(seq_opr_visit.nextval), 8, '0') as id from dual", out dt);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["id"].ToString() : string.Empty;
        }

        private static object s_objDate(DateTime p_dtm)
        {
            return p_dtm == DateTime.MinValue ? (object)DBNull.Value : p_dtm;
        }

        /// <summary>
        /// 新的回访登记 (各取新的登记号, 回写 m_strIdxID; 未回访)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveVisits(List<clsVisit_VO> p_lstVisitVO, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsVisit_VO vo in p_lstVisitVO)
            {
                vo.m_strIdxID = s_strNextVisitId();
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_visit (seqid_chr, patientid_chr, patientcardid_chr, name_vchr, cellphone_vchr, sex_chr, type_int, diagnosis_vchr,
                        visitdate_dat, deptid_chr, doctorid_chr, docname_vchr, status_int, from_int, remark_vchr, recorddate_dat, overdue_dat, note_chr, otherhistory_chr, operhistory_chr,
                        xianbings_chr, jiwangs_chr, guomings_chr, maininfo_vchr, hjalririaid_chr)
                        values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    vo.m_strIdxID, vo.m_strPatientID, vo.m_strPatientCardID, vo.m_strName, vo.m_strCellPhone, vo.m_strSex, (decimal)vo.m_intType, vo.m_strDiagnosis,
                    s_objDate(vo.m_dtVisitDate), vo.m_strDeptID, vo.m_strDoctorID, vo.m_strDocName, (decimal)vo.m_intSatus, (decimal)vo.m_intFrom, vo.m_strRemark,
                    s_objDate(vo.m_dtOverDue), vo.m_strNote, vo.m_strOtherHistory, vo.m_strOprHistory, vo.m_strXianbings, vo.m_strJiwangs, vo.m_strGuomings, vo.m_strMainInfo,
                    p_strHjalririaID);
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }

        /// <summary>
        /// 回访时改登记: 病史、注意事项、诊断、医生、回访日期与状态
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateVisits(string p_strHjalririaID, clsVisit_VO p_objVisitVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_visit set operhistory_chr = ?, otherhistory_chr = ?, note_chr = ?, visitdate_dat = ?, guomings_chr = ?, jiwangs_chr = ?,
                    xianbings_chr = ?, diagnosis_vchr = ?, docname_vchr = ?, doctorid_chr = ?, status_int = ?
                    where seqid_chr = ? and hjalririaid_chr = ?", p_objVisitVO.m_strOprHistory, p_objVisitVO.m_strOtherHistory, p_objVisitVO.m_strNote,
                s_objDate(p_objVisitVO.m_dtVisitDate), p_objVisitVO.m_strGuomings, p_objVisitVO.m_strJiwangs, p_objVisitVO.m_strXianbings, p_objVisitVO.m_strDiagnosis,
                p_objVisitVO.m_strDocName, p_objVisitVO.m_strDoctorID, (decimal)p_objVisitVO.m_intSatus, p_objVisitVO.m_strIdxID, p_strHjalririaID);
        }

        /// <summary>
        /// 下次回访: 照登记 p_strIdx 新登记一次, 回访日期 p_dtVisitD, 未回访
        /// </summary>
        [AutoComplete]
        public long m_lngSaveNewVisitRecord(DateTime p_dtVisitD, string p_strHjalririaID, string p_strIdx)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_visit (seqid_chr, patientid_chr, patientcardid_chr, name_vchr, cellphone_vchr, sex_chr, type_int, diagnosis_vchr,
                    visitdate_dat, deptid_chr, doctorid_chr, docname_vchr, status_int, from_int, remark_vchr, recorddate_dat, note_chr, otherhistory_chr, operhistory_chr,
                    xianbings_chr, jiwangs_chr, guomings_chr, maininfo_vchr, hjalririaid_chr)
                    select ?, patientid_chr, patientcardid_chr, name_vchr, cellphone_vchr, sex_chr, type_int, diagnosis_vchr, ?, deptid_chr, doctorid_chr, docname_vchr, 0, from_int,
                           remark_vchr, sysdate, note_chr, otherhistory_chr, operhistory_chr, xianbings_chr, jiwangs_chr, guomings_chr, maininfo_vchr, hjalririaid_chr
                      from t_opr_visit where seqid_chr = ? and hjalririaid_chr = ?", s_strNextVisitId(), p_dtVisitD, p_strIdx, p_strHjalririaID);
        }

        /// <summary>
        /// 登记的状态; 没有该登记时改动 0 行
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateVisitStatus(string p_strHjalririaID, clsVisit_VO p_objVisitVO)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_visit set status_int = ? where seqid_chr = ? and hjalririaid_chr = ?", out lngAffected,
                (decimal)p_objVisitVO.m_intSatus, p_objVisitVO.m_strIdxID, p_strHjalririaID);
            return lngRes > 0 ? lngAffected : lngRes;
        }

        /// <summary>
        /// 登记的类型 (结果)、来源、备注、电话、科室与回访日期
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateVisitVO(string p_strHjalririaID, clsVisit_VO p_objVisitVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_visit set type_int = ?, from_int = ?, remark_vchr = ?, cellphone_vchr = ?, deptid_chr = ?, visitdate_dat = nvl(?, visitdate_dat)
                    where seqid_chr = ? and hjalririaid_chr = ?", (decimal)p_objVisitVO.m_intType, (decimal)p_objVisitVO.m_intFrom, p_objVisitVO.m_strRemark,
                p_objVisitVO.m_strCellPhone, p_objVisitVO.m_strDeptID, s_objDate(p_objVisitVO.m_dtVisitDate), p_objVisitVO.m_strIdxID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateVisitVO(string p_strHjalririaID, List<clsVisit_VO> p_lstVisitVO)
        {
            long lngRes = 1;
            foreach (clsVisit_VO vo in p_lstVisitVO)
            {
                lngRes = m_lngUpdateVisitVO(p_strHjalririaID, vo);
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }

        /// <summary>
        /// 回访记录: p_lstAddVO 新记 (m_strIndex 为所属登记), p_lstUpdateVO 按记录号 (m_strIndex) 改
        /// </summary>
        [AutoComplete]
        public long m_mthSaveVisitRecord_VO(string p_strHjalririaID, List<clsVisitRecord_VO> p_lstAddVO, List<clsVisitRecord_VO> p_lstUpdateVO)
        {
            long lngRes = 1;
            foreach (clsVisitRecord_VO vo in p_lstAddVO ?? new List<clsVisitRecord_VO>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_visitrecord (seqid_chr, seqidx_chr, patientid_chr, revisit_dat, fuzhen_dat, huifangrecord_vchr, meddetails_vchr,
                        doctoradvice_vchr, fuzhenrecord_vchr, oldreturn_dat, maindoctorid_chr, hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    s_strNextVisitId(), vo.m_strIndex, vo.m_strPatientID, s_objDate(vo.m_dtRetVisitDat), s_objDate(vo.m_dtFuzhenDat), vo.m_strHuifangRecord, vo.m_strMedDetails,
                    vo.m_strAdvice, vo.m_strFuzhenRecord, s_objDate(vo.m_dtOldReturn), vo.m_strMainDoctorID, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            foreach (clsVisitRecord_VO vo in p_lstUpdateVO ?? new List<clsVisitRecord_VO>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_visitrecord set revisit_dat = ?, fuzhen_dat = ?, huifangrecord_vchr = ?, meddetails_vchr = ?, doctoradvice_vchr = ?,
                        fuzhenrecord_vchr = ?, maindoctorid_chr = ? where seqid_chr = ? and hjalririaid_chr = ?", s_objDate(vo.m_dtRetVisitDat), s_objDate(vo.m_dtFuzhenDat),
                    vo.m_strHuifangRecord, vo.m_strMedDetails, vo.m_strAdvice, vo.m_strFuzhenRecord, vo.m_strMainDoctorID, vo.m_strIndex, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除病人的回访登记及其记录
        /// </summary>
        [AutoComplete]
        public long m_lngDelVisitInfo(string p_strIdxID, string p_strPatientid, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_visitrecord where seqidx_chr = ? and hjalririaid_chr = ?", p_strIdxID, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_visit where seqid_chr = ? and patientid_chr = ? and hjalririaid_chr = ?", p_strIdxID, p_strPatientid, p_strHjalririaID);
            return lngRes;
        }

        /// <summary>
        /// 回访日期在时段内、过了逾期日仍未回访的登记记为逾期 (-1)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateStatus(string p_strBegin, string p_strEnd, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_visit set status_int = -1
                    where hjalririaid_chr = ? and status_int = 0 and overdue_dat < sysdate
                      and visitdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')", p_strHjalririaID, p_strBegin, p_strEnd);
        }
    }
}
