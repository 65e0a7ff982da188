using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text.RegularExpressions;
using Emr.EditorToolValueObject;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历书写时限 (查询)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsTimeLimitSvc : clsMiddleTierBase
    {
        internal static long s_lngGetTimeLimits(string p_strHjalririaID, string p_strWhere, out clsTimeLimitVO[] p_objTimeLimitArr, params object[] p_objValues)
        {
            List<object> lstValues = new List<object>();
            lstValues.Add(p_strHjalririaID);
            lstValues.AddRange(p_objValues);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.timelimitid_chr, t.timelimitname_vchr, t.starttablename_vchr, t.startfieldname_vchr, t.limitvalue_int,
       t.unitcode_chr, u.unitname_vchr, u.minutes_int
  from t_emr_timelimit t
  left join t_emr_timelimitunit u on u.unitcode_chr = t.unitcode_chr
 where t.hjalririaid_chr = ? and t.status_int = 1 " + p_strWhere + " order by t.timelimitid_chr", out dtbValue, lstValues.ToArray());
            List<clsTimeLimitVO> lstLimit = new List<clsTimeLimitVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTimeLimitVO objLimit = new clsTimeLimitVO();
                objLimit.m_strTimeLimitID = dr["timelimitid_chr"].ToString();
                objLimit.m_strTimeLimitName = dr["timelimitname_vchr"].ToString();
                objLimit.m_strStartTableName = dr["starttablename_vchr"].ToString();
                objLimit.m_strStartFieldName = dr["startfieldname_vchr"].ToString();
                objLimit.m_lngLimitValue = dr["limitvalue_int"] == DBNull.Value ? 0 : Convert.ToInt64(dr["limitvalue_int"]);
                objLimit.m_strUnitCode = dr["unitcode_chr"].ToString();
                objLimit.m_strUnit = dr["unitname_vchr"].ToString();
                lstLimit.Add(objLimit);
            }
            p_objTimeLimitArr = lstLimit.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetTimeLimit(string p_strHjalririaID, out clsTimeLimitVO[] p_objTimeLimitVOArr)
        {
            return s_lngGetTimeLimits(p_strHjalririaID, "", out p_objTimeLimitVOArr);
        }

        [AutoComplete]
        public long m_lngGetTimeLimitByID(string p_strHjalririaID, string p_str1, out clsTimeLimitVO p_objTimeLimitVO)
        {
            clsTimeLimitVO[] objLimitArr;
            long lngRes = s_lngGetTimeLimits(p_strHjalririaID, "and t.timelimitid_chr = ?", out objLimitArr, p_str1);
            p_objTimeLimitVO = objLimitArr.Length > 0 ? objLimitArr[0] : null;
            return lngRes;
        }
    }

    /// <summary>
    /// 病历书写时限 (修改): 新增、修改、停用时限, 时限单位。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsTimeLimitSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddTimeLimit(string p_strHjalririaID, clsTimeLimitVO p_objTimeLimitVO)
        {
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_timelimit", out lngSeq);
            if (lngRes <= 0)
                return -1;
            if (string.IsNullOrEmpty(p_objTimeLimitVO.m_strTimeLimitID))
                p_objTimeLimitVO.m_strTimeLimitID = "L" + lngSeq.ToString("0000000");
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_timelimit
    (timelimitid_chr, hjalririaid_chr, timelimitname_vchr, starttablename_vchr, startfieldname_vchr, limitvalue_int, unitcode_chr, status_int)
values (?, ?, ?, ?, ?, ?, ?, 1)", p_objTimeLimitVO.m_strTimeLimitID, p_strHjalririaID, p_objTimeLimitVO.m_strTimeLimitName, p_objTimeLimitVO.m_strStartTableName,
                p_objTimeLimitVO.m_strStartFieldName, p_objTimeLimitVO.m_lngLimitValue, p_objTimeLimitVO.m_strUnitCode);
        }

        [AutoComplete]
        public long m_lngUpdateTimeLimit(string p_strHjalririaID, clsTimeLimitVO p_objTimeLimitVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_timelimit
   set timelimitname_vchr = ?, starttablename_vchr = ?, startfieldname_vchr = ?, limitvalue_int = ?, unitcode_chr = ?
 where timelimitid_chr = ? and hjalririaid_chr = ?", p_objTimeLimitVO.m_strTimeLimitName, p_objTimeLimitVO.m_strStartTableName, p_objTimeLimitVO.m_strStartFieldName,
                p_objTimeLimitVO.m_lngLimitValue, p_objTimeLimitVO.m_strUnitCode, p_objTimeLimitVO.m_strTimeLimitID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteTimeLimit(string p_strHjalririaID, clsTimeLimitVO p_objTimeLimitVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_timelimit set status_int = 0 where timelimitid_chr = ? and hjalririaid_chr = ?",
                p_objTimeLimitVO.m_strTimeLimitID, p_strHjalririaID);
        }

        /// <summary>
        /// 时限单位: 代码 → 名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetTimeLimitUnit(out Dictionary<string, string> p_dicTimeUnit)
        {
            p_dicTimeUnit = new Dictionary<string, string>();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select unitcode_chr, unitname_vchr from t_emr_timelimitunit order by minutes_int", out dtbValue);
            foreach (DataRow dr in dtbValue.Rows)
                p_dicTimeUnit[dr["unitcode_chr"].ToString()] = dr["unitname_vchr"].ToString();
            return lngRes;
        }
    }

    /// <summary>
    /// 病历质控: 时限病历的完成情况
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsQuanlityControlSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 这些住院病人各份有时限的病历 (名称含 p_strCaseName) 的完成情况: 按时完成、超时完成、未完成 (未到时限)、超时未完成。
        /// 时限自其起始表字段的时间 (按住院流水号取) 起算; 给了时间段时只看此段内写的病历
        /// </summary>
        [AutoComplete]
        public long m_lngGetTimeLimitState(string p_strHjalririaID, string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd,
            out clsCaseQuanlityControlVO[] p_objResultArr)
        {
            List<clsCaseQuanlityControlVO> lstResult = new List<clsCaseQuanlityControlVO>();
            p_objResultArr = lstResult.ToArray();
            clsCaseTemplateVO[] objTemplateArr;
            long lngRes = clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, "and timelimitid_chr is not null and casename_vchr like ?", out objTemplateArr,
                "%" + (p_strCaseName ?? "") + "%");
            for (int i = 0; lngRes > 0 && p_strRegisterIdArr != null && i < p_strRegisterIdArr.Length; i++)
            {
                DataTable dtbPatient;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select r.deptid_chr, d.deptname_vchr, p.lastname_vchr from t_opr_bih_register r
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtbPatient, p_strRegisterIdArr[i], p_strHjalririaID);
                foreach (clsCaseTemplateVO objTemplate in objTemplateArr)
                {
                    clsTimeLimitVO[] objLimitArr;
                    clsTimeLimitSvc.s_lngGetTimeLimits(p_strHjalririaID, "and t.timelimitid_chr = ?", out objLimitArr, objTemplate.m_strTimeLimitID);
                    DateTime? dtmDeadline = objLimitArr.Length == 0 ? null : s_dtmDeadline(p_strHjalririaID, p_strRegisterIdArr[i], objLimitArr[0]);
                    if (dtmDeadline == null)
                        continue;
                    clsCaseInfoVO[] objCaseArr;
                    clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, false, "and caseid_chr = ? and registerid_chr = ?", out objCaseArr, objTemplate.m_strCaseID, p_strRegisterIdArr[i]);
                    clsCaseInfoVO objCase = objCaseArr.Length > 0 ? objCaseArr[0] : null;
                    if (objCase != null && ((p_dtmStart != DateTime.MinValue && objCase.m_strCreatDate < p_dtmStart) || (p_dtmEnd != DateTime.MinValue && objCase.m_strCreatDate > p_dtmEnd)))
                        continue;
                    clsCaseQuanlityControlVO objResult = new clsCaseQuanlityControlVO();
                    objResult.m_strCaseID = objTemplate.m_strCaseID;
                    objResult.m_strCaseName = objTemplate.m_strCaseName;
                    if (dtbPatient.Rows.Count > 0)
                    {
                        objResult.m_strDeptId = dtbPatient.Rows[0]["deptid_chr"].ToString();
                        objResult.m_strDeptName = dtbPatient.Rows[0]["deptname_vchr"].ToString();
                        objResult.m_strPatientName = dtbPatient.Rows[0]["lastname_vchr"].ToString();
                    }
                    if (objCase != null)
                    {
                        objResult.m_strCaseCreateDate = objCase.m_strCreatDate.ToString("yyyy-MM-dd HH:mm:ss");
                        objResult.m_strCaseCreatorId = objCase.m_strCreatDoctorID;
                        objResult.m_strTimeLimitFinishedStatus = objCase.m_strCreatDate <= dtmDeadline.Value ? "按时完成" : "超时完成";
                    }
                    else
                    {
                        objResult.m_strTimeLimitFinishedStatus = DateTime.Now <= dtmDeadline.Value ? "未完成" : "超时未完成";
                    }
                    lstResult.Add(objResult);
                }
            }
            p_objResultArr = lstResult.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 这些住院病人已写的病历 (名称含 p_strCaseName, 给了时间段时只看此段内写的) 中, 其关联的病历文书 (静态关系) 尚未写的: 缺写的病历名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetLackCase(string p_strHjalririaID, string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd,
            out clsCaseQuanlityControlVO[] p_objResultArr)
        {
            List<clsCaseQuanlityControlVO> lstResult = new List<clsCaseQuanlityControlVO>();
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_strRegisterIdArr != null && i < p_strRegisterIdArr.Length; i++)
            {
                DataTable dtbCase;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select c.caseid_chr, c.casename_vchr, c.createdate_dat, c.createdoctorid_chr, e.lastname_vchr doctorname,
       r.deptid_chr, d.deptname_vchr, p.lastname_vchr
  from t_emr_case c
  left join t_bse_employee e on e.empid_chr = c.createdoctorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 and c.casename_vchr like ?
 order by c.createdate_dat", out dtbCase, p_strRegisterIdArr[i], p_strHjalririaID, "%" + (p_strCaseName ?? "") + "%");
                foreach (DataRow dr in dtbCase.Rows)
                {
                    DateTime dtmCreate = Convert.ToDateTime(dr["createdate_dat"]);
                    if ((p_dtmStart != DateTime.MinValue && dtmCreate < p_dtmStart) || (p_dtmEnd != DateTime.MinValue && dtmCreate > p_dtmEnd))
                        continue;
                    Emr.EditorValueObject.clsCaseRelationVO[] objRelationArr;
                    clsCaseRelationSvc.s_lngGetRelations(p_strHjalririaID, "and r.caseaid_chr = ? and r.rel_int = 1", p_strRegisterIdArr[i], out objRelationArr, dr["caseid_chr"].ToString());
                    List<string> lstLack = new List<string>();
                    foreach (Emr.EditorValueObject.clsCaseRelationVO objRelation in objRelationArr)
                    {
                        if (objRelation.iCaseBCount == 0)
                            lstLack.Add(objRelation.m_strCaseBName);
                    }
                    if (lstLack.Count == 0)
                        continue;
                    clsCaseQuanlityControlVO objResult = new clsCaseQuanlityControlVO();
                    objResult.m_strCaseID = dr["caseid_chr"].ToString();
                    objResult.m_strCaseName = dr["casename_vchr"].ToString();
                    objResult.m_strCaseCreateDate = dtmCreate.ToString("yyyy-MM-dd HH:mm:ss");
                    objResult.m_strCaseCreatorId = dr["createdoctorid_chr"].ToString();
                    objResult.m_strCaseCreatorName = dr["doctorname"].ToString();
                    objResult.m_strDeptId = dr["deptid_chr"].ToString();
                    objResult.m_strDeptName = dr["deptname_vchr"].ToString();
                    objResult.m_strPatientName = dr["lastname_vchr"].ToString();
                    objResult.m_strLackCaseNames = string.Join("、", lstLack.ToArray());
                    lstResult.Add(objResult);
                }
            }
            p_objResultArr = lstResult.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 时限的截止时间: 起始表字段的时间 (按住院流水号) 加时限; 起始表、字段须为表名、列名
        /// </summary>
        private static DateTime? s_dtmDeadline(string p_strHjalririaID, string p_strRegisterID, clsTimeLimitVO p_objLimit)
        {
            DateTime? dtmStart = s_dtmStart(p_strHjalririaID, p_strRegisterID, p_objLimit);
            if (dtmStart == null)
                return null;
            DataTable dtbUnit;
            clsParameterSqlTool.s_lngQuery("select minutes_int from t_emr_timelimitunit where unitcode_chr = ?", out dtbUnit, p_objLimit.m_strUnitCode);
            if (dtbUnit.Rows.Count == 0)
                return null;
            return dtmStart.Value.AddMinutes(p_objLimit.m_lngLimitValue * Convert.ToDouble(dtbUnit.Rows[0][0]));
        }

        /// <summary>
        /// 时限的起始时间: 起始表字段的时间 (按住院流水号); 起始表、字段须为表名、列名, 没有时为 null
        /// </summary>
        internal static DateTime? s_dtmStart(string p_strHjalririaID, string p_strRegisterID, clsTimeLimitVO p_objLimit)
        {
            Regex regName = new Regex("^[A-Za-z_][A-Za-z_0-9]*$");
            if (p_objLimit == null || !regName.IsMatch(p_objLimit.m_strStartTableName ?? "") || !regName.IsMatch(p_objLimit.m_strStartFieldName ?? ""))
                return null;
            DataTable dtbStart;
            clsParameterSqlTool.s_lngQuery("select " + p_objLimit.m_strStartFieldName + " from " + p_objLimit.m_strStartTableName
                + " where registerid_chr = ? and hjalririaid_chr = ?", out dtbStart, p_strRegisterID, p_strHjalririaID);
            if (dtbStart.Rows.Count == 0 || dtbStart.Rows[0][0] == DBNull.Value)
                return null;
            return Convert.ToDateTime(dtbStart.Rows[0][0]);
        }
    }
}
