using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历锁定 (查询): 某份病历 (病历序号 + 登记号) 的锁、解锁申请、临时解锁; 科室的锁与待处理的解锁申请.
    /// 锁 (t_emr_caselock) status_int: 1 锁定, 2 临时解锁中, 0 已解锁; 申请 (t_emr_caseunlockapply) status_int: 0 待处理, 1 已解锁, -1 已拒绝;
    /// 临时解锁 (t_emr_caseunlocktemp) 自 unlockdate_dat 起 unlockdelay_dbl 天 (到期由编辑器打开病历时重新锁定).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEmrLockSvc : clsMiddleTierBase
    {
        private const string c_strLockSql = @"select l.lockid_chr, l.caseid_chr, l.caseseqid_chr, l.registerid_chr, l.recorddate_dat, l.lockempid_chr, le.lastname_vchr lockempname,
       l.lockdate_dat, l.remark_vchr, l.status_int, l.unlockempid_chr, ue.lastname_vchr unlockempname, l.unlockdate_dat,
       c.casename_vchr, p.lastname_vchr patientname, r.inpatientid_chr, r.inpatient_dat, t.unlockdate_dat tempdate, t.unlockdelay_dbl
  from t_emr_caselock l
  left join t_emr_case c on c.caseseqid_chr = l.caseseqid_chr and c.hjalririaid_chr = l.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee le on le.empid_chr = l.lockempid_chr and le.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_employee ue on ue.empid_chr = l.unlockempid_chr and ue.hjalririaid_chr = l.hjalririaid_chr
  left join t_emr_caseunlocktemp t on t.lockid_chr = l.lockid_chr and t.hjalririaid_chr = l.hjalririaid_chr
 where l.hjalririaid_chr = ? ";

        private const string c_strApplySql = @"select a.applyid_chr, a.lockid_chr, a.caseid_chr, a.caseseqid_chr, a.registerid_chr, a.recorddate_dat, a.applyempid_chr, e.lastname_vchr applyempname,
       a.applydate_dat, a.remark_vchr, a.type_int, a.status_int, c.casename_vchr, p.lastname_vchr patientname, r.inpatientid_chr, r.inpatient_dat
  from t_emr_caseunlockapply a
  left join t_emr_case c on c.caseseqid_chr = a.caseseqid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = a.applyempid_chr and e.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? ";

        private static DateTime s_dtmValue(object p_objValue)
        {
            return p_objValue == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(p_objValue);
        }

        private static long s_lngGetLocks(string p_strWhere, out clsEmrLock_VO[] p_objLockArr, params object[] p_objParams)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strLockSql + p_strWhere + " order by l.lockdate_dat desc, l.lockid_chr desc", out dtbValue, p_objParams);
            List<clsEmrLock_VO> lst = new List<clsEmrLock_VO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsEmrLock_VO obj = new clsEmrLock_VO();
                obj.m_strLockID = dr["lockid_chr"].ToString();
                obj.m_strCaseID = dr["caseid_chr"].ToString();
                obj.m_strCaseSeqID = dr["caseseqid_chr"].ToString();
                obj.m_StrCaseName = dr["casename_vchr"].ToString();
                obj.m_strRegsterID = dr["registerid_chr"].ToString();
                obj.m_strPatientName = dr["patientname"].ToString();
                obj.m_strInPatientID = dr["inpatientid_chr"].ToString();
                obj.m_dtmInPatientDate = s_dtmValue(dr["inpatient_dat"]);
                obj.m_dtmRecordDate = s_dtmValue(dr["recorddate_dat"]);
                obj.m_dtmCreatDate = s_dtmValue(dr["lockdate_dat"]);
                obj.m_strRemark = dr["remark_vchr"].ToString();
                obj.m_strLockRemark = obj.m_strRemark;
                obj.m_strStatus = dr["status_int"].ToString();
                obj.m_strLockEmpID = dr["lockempid_chr"].ToString();
                obj.m_strLockEmpName = dr["lockempname"].ToString();
                obj.m_strUnLockEmpID = dr["unlockempid_chr"].ToString();
                obj.m_strUnLockEmpName = dr["unlockempname"].ToString();
                obj.m_dtmUnlockDate = dr["tempdate"] != DBNull.Value ? Convert.ToDateTime(dr["tempdate"]) : s_dtmValue(dr["unlockdate_dat"]);
                obj.m_dblUnLockDelay = dr["unlockdelay_dbl"] == DBNull.Value ? 0 : Convert.ToDouble(dr["unlockdelay_dbl"]);
                lst.Add(obj);
            }
            p_objLockArr = lst.ToArray();
            return lngRes;
        }

        private static long s_lngGetApplies(string p_strWhere, out clsEmrLockApplyVO[] p_objApplyArr, params object[] p_objParams)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strApplySql + p_strWhere + " order by a.applydate_dat desc, a.applyid_chr desc", out dtbValue, p_objParams);
            List<clsEmrLockApplyVO> lst = new List<clsEmrLockApplyVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsEmrLockApplyVO obj = new clsEmrLockApplyVO();
                obj.m_strLockID = dr["lockid_chr"].ToString();
                obj.m_strCaseID = dr["caseid_chr"].ToString();
                obj.m_strCaseSeqID = dr["caseseqid_chr"].ToString();
                obj.m_StrCaseName = dr["casename_vchr"].ToString();
                obj.m_strRegsterID = dr["registerid_chr"].ToString();
                obj.m_strPatientName = dr["patientname"].ToString();
                obj.m_strInPatientID = dr["inpatientid_chr"].ToString();
                obj.m_dtmInPatientDate = s_dtmValue(dr["inpatient_dat"]);
                obj.m_dtmRecordDate = s_dtmValue(dr["recorddate_dat"]);
                obj.m_strApplyEmpID = dr["applyempid_chr"].ToString();
                obj.m_strApplyEmpName = dr["applyempname"].ToString();
                obj.m_dtmApplyDate = s_dtmValue(dr["applydate_dat"]);
                obj.m_intStatus = Convert.ToInt32(dr["status_int"]);
                obj.m_strRemark = dr["remark_vchr"].ToString();
                obj.m_intType = dr["type_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["type_int"]);
                lst.Add(obj);
            }
            p_objApplyArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 科室 (空为全院) 在院病人的被锁定的病历
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmrLock(string p_strHjalririaID, string p_strDeptID, out clsEmrLock_VO[] p_objLockArr)
        {
            if (string.IsNullOrEmpty(p_strDeptID))
                return s_lngGetLocks("and l.status_int = 1", out p_objLockArr, p_strHjalririaID);
            return s_lngGetLocks("and l.status_int = 1 and r.deptid_chr = ?", out p_objLockArr, p_strHjalririaID, p_strDeptID);
        }

        /// <summary>
        /// 科室 (空为全院) 待处理的解锁申请
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmrUnLockApply(string p_strHjalririaID, string p_strDeptID, out clsEmrLockApplyVO[] p_objLockApplyArr)
        {
            if (string.IsNullOrEmpty(p_strDeptID))
                return s_lngGetApplies("and a.status_int = 0", out p_objLockApplyArr, p_strHjalririaID);
            return s_lngGetApplies("and a.status_int = 0 and r.deptid_chr = ?", out p_objLockApplyArr, p_strHjalririaID, p_strDeptID);
        }

        /// <summary>
        /// 病历当前的锁 (锁定中的); 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetLockByID(string p_strHjalririaID, string p_strCaseSeqID, string p_strRegsterID, out clsEmrLock_VO p_objLock)
        {
            clsEmrLock_VO[] objArr;
            long lngRes = s_lngGetLocks("and l.status_int = 1 and l.caseseqid_chr = ? and l.registerid_chr = ?", out objArr, p_strHjalririaID, p_strCaseSeqID, p_strRegsterID);
            p_objLock = objArr.Length > 0 ? objArr[0] : null;
            return lngRes;
        }

        /// <summary>
        /// 所给病历序号中被锁定的那些
        /// </summary>
        [AutoComplete]
        public long m_lngGetLockByID(string p_strHjalririaID, List<string> p_lstCaseSeqID, out List<string> p_strResult)
        {
            p_strResult = new List<string>();
            if (p_lstCaseSeqID == null || p_lstCaseSeqID.Count == 0)
                return 1;
            List<object> lstParam = new List<object> { p_strHjalririaID };
            string strIn = clsBlockConstraintStore.s_strIn(p_lstCaseSeqID, lstParam);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select distinct caseseqid_chr from t_emr_caselock where hjalririaid_chr = ? and status_int = 1 and caseseqid_chr in " + strIn,
                out dtbValue, lstParam.ToArray());
            foreach (DataRow dr in dtbValue.Rows)
                p_strResult.Add(dr[0].ToString());
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetLockCaseLogRemark(string p_strHjalririaID, string p_strLockId, out string p_strRemark)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select remark_vchr from t_emr_caselock where lockid_chr = ? and hjalririaid_chr = ?", out dtbValue, p_strLockId, p_strHjalririaID);
            p_strRemark = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][0].ToString() : null;
            return lngRes;
        }

        /// <summary>
        /// 病历待处理的解锁申请; 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnLockApplyByID(string p_strHjalririaID, string p_strCaseSeqID, string p_strRegsterID, out clsEmrLockApplyVO p_objEmrLockApply)
        {
            clsEmrLockApplyVO[] objArr;
            long lngRes = s_lngGetApplies("and a.status_int = 0 and a.caseseqid_chr = ? and a.registerid_chr = ?", out objArr, p_strHjalririaID, p_strCaseSeqID, p_strRegsterID);
            p_objEmrLockApply = objArr.Length > 0 ? objArr[0] : null;
            return lngRes;
        }

        /// <summary>
        /// 病历的临时解锁; 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnLockTempByID(string p_strHjalririaID, string p_strCaseSeqID, string p_strRegsterID, out clsCaseUnlockTempVO p_objUnlockTemp)
        {
            p_objUnlockTemp = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.lockid_chr, t.caseid_chr, t.caseseqid_chr, t.registerid_chr, t.unlockdate_dat, t.unlockdelay_dbl, t.unlocktype_int,
       c.casename_vchr, p.lastname_vchr patientname, r.inpatientid_chr
  from t_emr_caseunlocktemp t
  left join t_emr_case c on c.caseseqid_chr = t.caseseqid_chr and c.hjalririaid_chr = t.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = t.registerid_chr and r.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where t.hjalririaid_chr = ? and t.caseseqid_chr = ? and t.registerid_chr = ? order by t.unlockdate_dat desc", out dtbValue, p_strHjalririaID, p_strCaseSeqID, p_strRegsterID);
            if (dtbValue.Rows.Count > 0)
            {
                DataRow dr = dtbValue.Rows[0];
                p_objUnlockTemp = new clsCaseUnlockTempVO();
                p_objUnlockTemp.m_strLockid = dr["lockid_chr"].ToString();
                p_objUnlockTemp.m_strCaseID = dr["caseid_chr"].ToString();
                p_objUnlockTemp.m_strCaseSeqID = dr["caseseqid_chr"].ToString();
                p_objUnlockTemp.m_strRegsterID = dr["registerid_chr"].ToString();
                p_objUnlockTemp.m_StrCaseName = dr["casename_vchr"].ToString();
                p_objUnlockTemp.m_strPatientName = dr["patientname"].ToString();
                p_objUnlockTemp.m_strInPatientID = dr["inpatientid_chr"].ToString();
                p_objUnlockTemp.m_dtmUnlockDate = s_dtmValue(dr["unlockdate_dat"]);
                p_objUnlockTemp.m_dblUnLockDelay = dr["unlockdelay_dbl"] == DBNull.Value ? 0 : Convert.ToDouble(dr["unlockdelay_dbl"]);
                p_objUnlockTemp.m_intUnlockType = dr["unlocktype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["unlocktype_int"]);
            }
            return lngRes;
        }
        private const string c_strTempUnlocked = " and l.status_int = 2 and t.unlockdate_dat + t.unlockdelay_dbl * interval '1 day' > now()";

        /// <summary>
        /// 此次住院在临时解锁期内的病历锁 (入院时间用以核对是此次住院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllUnEmrLock(string p_strHjalririaID, string p_strRegsterid, DateTime p_dtmHISInpatientDate, out clsEmrLock_VO[] p_objLockArr)
        {
            return s_lngGetLocks("and l.registerid_chr = ?" + c_strTempUnlocked, out p_objLockArr, p_strHjalririaID, p_strRegsterid);
        }

        /// <summary>
        /// 就诊某模板、某记录时间的病历在临时解锁期内的锁; 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnEmrLockByID(string p_strHjalririaID, string p_strCaseID, string p_strRegsterID, DateTime p_dtmRecordDate, out clsEmrLock_VO p_objLock)
        {
            clsEmrLock_VO[] objLockArr;
            long lngRes = s_lngGetLocks("and l.caseid_chr = ? and l.registerid_chr = ? and coalesce(l.recorddate_dat, c.recorddate_dat) = ?" + c_strTempUnlocked, out objLockArr,
                p_strHjalririaID, p_strCaseID, p_strRegsterID, p_dtmRecordDate);
            p_objLock = objLockArr.Length > 0 ? objLockArr[0] : null;
            return lngRes;
        }
    }

    /// <summary>
    /// 病历锁定 (写): 锁定, 申请解锁, 临时解锁, 永久解锁, 拒绝申请
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsEmrLockSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 锁定病历 (各 VO 的病历序号、登记号、锁定人、原因 m_strRemark); 锁号为空时取新号
        /// </summary>
        [AutoComplete]
        public long m_lngLockCase(string p_strHjalririaID, clsEmrLock_VO[] p_objUnLockInfo)
        {
            if (p_objUnLockInfo == null || p_objUnLockInfo.Length == 0)
                return -1;
            long lngRes = -1;
            foreach (clsEmrLock_VO l in p_objUnLockInfo)
            {
                if (l == null || string.IsNullOrEmpty(l.m_strCaseSeqID))
                    return -1;
                if (string.IsNullOrEmpty(l.m_strLockID))
                    l.m_strLockID = clsBlockConstraintStore.s_strNextId("L");
                if (l.m_strLockID == null)
                    return -1;
                string strRemark = string.IsNullOrEmpty(l.m_strRemark) ? l.m_strLockRemark : l.m_strRemark;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_caselock (lockid_chr, hjalririaid_chr, caseid_chr, caseseqid_chr, registerid_chr, recorddate_dat,
       lockempid_chr, lockdate_dat, remark_vchr, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, 1)",
                    l.m_strLockID, p_strHjalririaID, l.m_strCaseID, l.m_strCaseSeqID, l.m_strRegsterID,
                    l.m_dtmRecordDate == DateTime.MinValue ? (object)DBNull.Value : l.m_dtmRecordDate, l.m_strLockEmpID, DateTime.Now, strRemark);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 申请解锁一份病历 (锁号为空时取病历当前的锁)
        /// </summary>
        [AutoComplete]
        public long m_lngAddEmrUnLockCaseApply(string p_strHjalririaID, clsEmrLockApplyVO p_objUnLockApply)
        {
            clsEmrLockApplyVO a = p_objUnLockApply;
            if (a == null || string.IsNullOrEmpty(a.m_strCaseSeqID))
                return -1;
            if (string.IsNullOrEmpty(a.m_strLockID))
            {
                DataTable dtbLock;
                clsParameterSqlTool.s_lngQuery("select lockid_chr from t_emr_caselock where hjalririaid_chr = ? and caseseqid_chr = ? and registerid_chr = ? and status_int = 1 order by lockdate_dat desc",
                    out dtbLock, p_strHjalririaID, a.m_strCaseSeqID, a.m_strRegsterID);
                if (dtbLock.Rows.Count > 0)
                    a.m_strLockID = dtbLock.Rows[0][0].ToString();
            }
            string strId = clsBlockConstraintStore.s_strNextId("A");
            if (strId == null)
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_caseunlockapply (applyid_chr, hjalririaid_chr, lockid_chr, caseid_chr, caseseqid_chr, registerid_chr, recorddate_dat,
       applyempid_chr, applydate_dat, remark_vchr, type_int, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                strId, p_strHjalririaID, a.m_strLockID, a.m_strCaseID, a.m_strCaseSeqID, a.m_strRegsterID,
                a.m_dtmRecordDate == DateTime.MinValue ? (object)DBNull.Value : a.m_dtmRecordDate, a.m_strApplyEmpID,
                a.m_dtmApplyDate == DateTime.MinValue ? DateTime.Now : a.m_dtmApplyDate, a.m_strRemark, a.m_intType);
        }

        [AutoComplete]
        public long m_lngAddEmrUnLockApply(string p_strHjalririaID, clsEmrLockApplyVO[] p_objLockApplyArr)
        {
            if (p_objLockApplyArr == null || p_objLockApplyArr.Length == 0)
                return -1;
            long lngRes = -1;
            foreach (clsEmrLockApplyVO a in p_objLockApplyArr)
            {
                lngRes = m_lngAddEmrUnLockCaseApply(p_strHjalririaID, a);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 拒绝锁的待处理解锁申请
        /// </summary>
        [AutoComplete]
        public long m_lngRefuseUnLock(string p_strHjalririaID, clsEmrLockApplyVO[] p_objLockApplyArr)
        {
            if (p_objLockApplyArr == null || p_objLockApplyArr.Length == 0)
                return -1;
            long lngRes = -1;
            foreach (clsEmrLockApplyVO a in p_objLockApplyArr)
            {
                lngRes = string.IsNullOrEmpty(a.m_strLockID)
                    ? clsParameterSqlTool.s_lngExecute("update t_emr_caseunlockapply set status_int = -1 where hjalririaid_chr = ? and caseseqid_chr = ? and registerid_chr = ? and status_int = 0",
                        p_strHjalririaID, a.m_strCaseSeqID, a.m_strRegsterID)
                    : clsParameterSqlTool.s_lngExecute("update t_emr_caseunlockapply set status_int = -1 where hjalririaid_chr = ? and lockid_chr = ? and status_int = 0",
                        p_strHjalririaID, a.m_strLockID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 临时解锁: 自 m_dtmUnlockDate (未给为此刻) 起 m_dblUnLockDelay 天; 锁转为临时解锁中, 其待处理申请为已解锁
        /// </summary>
        [AutoComplete]
        public long m_lngUnLockCase(string p_strHjalririaID, clsCaseUnlockTempVO[] p_objUnLockInfo)
        {
            if (p_objUnLockInfo == null || p_objUnLockInfo.Length == 0)
                return -1;
            long lngRes = -1;
            foreach (clsCaseUnlockTempVO t in p_objUnLockInfo)
            {
                if (t == null || string.IsNullOrEmpty(t.m_strLockid))
                    return -1;
                DataTable dtbLock;
                lngRes = clsParameterSqlTool.s_lngQuery("select caseid_chr, caseseqid_chr, registerid_chr from t_emr_caselock where lockid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                    out dtbLock, t.m_strLockid, p_strHjalririaID);
                if (lngRes <= 0 || dtbLock.Rows.Count == 0)
                    return -1;
                DataRow dr = dtbLock.Rows[0];
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_caseunlocktemp where lockid_chr = ? and hjalririaid_chr = ?", t.m_strLockid, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_caseunlocktemp (lockid_chr, hjalririaid_chr, caseid_chr, caseseqid_chr, registerid_chr, unlockdate_dat,
       unlockdelay_dbl, unlocktype_int) values (?, ?, ?, ?, ?, ?, ?, ?)", t.m_strLockid, p_strHjalririaID, dr["caseid_chr"], dr["caseseqid_chr"], dr["registerid_chr"],
                    t.m_dtmUnlockDate == DateTime.MinValue ? DateTime.Now : t.m_dtmUnlockDate, t.m_dblUnLockDelay, t.m_intUnlockType);
                if (lngRes <= 0)
                    return lngRes;
                lngRes = s_lngEndLock(p_strHjalririaID, t.m_strLockid, 2);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 永久解锁: 锁为已解锁, 去掉其临时解锁, 待处理申请为已解锁
        /// </summary>
        [AutoComplete]
        public long m_lngUnLockForever(string p_strHjalririaID, string[] p_strLockIdArr)
        {
            if (p_strLockIdArr == null || p_strLockIdArr.Length == 0)
                return -1;
            long lngRes = -1;
            foreach (string strLockId in p_strLockIdArr)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_caseunlocktemp where lockid_chr = ? and hjalririaid_chr = ?", strLockId, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
                lngRes = s_lngEndLock(p_strHjalririaID, strLockId, 0);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 去掉病历的临时解锁 (到期时编辑器先去掉, 再重新锁定); 其锁为已解锁. 没有临时解锁也算成功
        /// </summary>
        [AutoComplete]
        public long m_lngDelLockTemp(string p_strHjalririaID, string p_strCaseSeqId, string p_strRegisterId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_caselock set status_int = 0, unlockdate_dat = ?
 where hjalririaid_chr = ? and status_int = 2 and lockid_chr in (select lockid_chr from t_emr_caseunlocktemp where hjalririaid_chr = ? and caseseqid_chr = ? and registerid_chr = ?)",
                DateTime.Now, p_strHjalririaID, p_strHjalririaID, p_strCaseSeqId, p_strRegisterId);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_caseunlocktemp where hjalririaid_chr = ? and caseseqid_chr = ? and registerid_chr = ?",
                p_strHjalririaID, p_strCaseSeqId, p_strRegisterId);
        }

        private static long s_lngEndLock(string p_strHjalririaID, string p_strLockId, int p_intStatus)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_caselock set status_int = ?, unlockdate_dat = ? where lockid_chr = ? and hjalririaid_chr = ?",
                p_intStatus, DateTime.Now, p_strLockId, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("update t_emr_caseunlockapply set status_int = 1 where lockid_chr = ? and hjalririaid_chr = ? and status_int = 0",
                p_strLockId, p_strHjalririaID);
        }
        /// <summary>
        /// 所给病历 (病历序号 + 登记号) 中锁定着的 (锁定中, 或临时解锁已到期) 的名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetLockTempAndLockByID(string p_strHjalririaID, string p_strEmpID, List<clsCaseApplyVO> p_lstCaseApply, out List<string> p_lstCaseName)
        {
            p_lstCaseName = new List<string>();
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_lstCaseApply != null && i < p_lstCaseApply.Count; i++)
            {
                DataTable dtbValue;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select c.casename_vchr from t_emr_caselock l
  left join t_emr_case c on c.caseseqid_chr = l.caseseqid_chr and c.hjalririaid_chr = l.hjalririaid_chr
  left join t_emr_caseunlocktemp t on t.lockid_chr = l.lockid_chr and t.hjalririaid_chr = l.hjalririaid_chr
 where l.hjalririaid_chr = ? and l.caseseqid_chr = ? and l.registerid_chr = ?
   and (l.status_int = 1 or (l.status_int = 2 and t.unlockdate_dat + t.unlockdelay_dbl * interval '1 day' <= now()))",
                    out dtbValue, p_strHjalririaID, p_lstCaseApply[i].m_strCaseSeqID, p_lstCaseApply[i].m_strRegisterId);
                if (dtbValue.Rows.Count > 0)
                    p_lstCaseName.Add(dtbValue.Rows[0]["casename_vchr"].ToString());
            }
            return lngRes;
        }
    }
}
