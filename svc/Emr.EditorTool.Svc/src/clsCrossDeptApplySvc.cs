using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 跨科协作 (116 跨科协作申请/我的申请, 130 跨科协作审核): 主管医生为在床病人向另一科室申请协作 (t_emr_crossdeptapply),
    /// 协作类型为公用字典 (t_aid_dict) 种类 30 的项; 状态 1 申请中, 2 同意, 3 驳回 (带理由), 0 作废 (申请人撤销)
    /// </summary>
    internal static class clsCrossDeptApplyStore
    {
        internal const string c_strTypeKind = "30";

        internal const string c_strApplySql = @"select a.rid_vchr, a.registerid_chr, a.applydeptid_vchr, ad.deptname_vchr ""applydeptName"", ad.deptname_vchr,
       a.applyid_vchr, ae.lastname_vchr ""applyName"", ae.lastname_vchr emplastname, a.applytime_dat, a.cooperationtype_vchr,
       t.dictname_vchr ""cooperationtypeName"", a.cooperationdeptid_chr, cd.deptname_vchr ""cooperationdeptName"", a.illness_vchr, a.remarks_vchr,
       a.status_int ""Status_int"", a.hjalririaid_chr, a.refusal_vchr ""Refusal_VCHR"", p.lastname_vchr, p.lastname_vchr patientlastname, p.sex_chr
  from t_emr_crossdeptapply a
  left join t_bse_deptdesc ad on ad.deptid_chr = a.applydeptid_vchr and ad.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc cd on cd.deptid_chr = a.cooperationdeptid_chr and cd.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee ae on ae.empid_chr = a.applyid_vchr and ae.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_dict t on t.dictkind_chr = '" + c_strTypeKind + @"' and t.dictdefinecode_vchr = a.cooperationtype_vchr and t.hjalririaid_chr = a.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where a.hjalririaid_chr = ? ";
    }

    public partial class clsTimeLimitSvc_Modify
    {
        /// <summary>
        /// 协作类型: 列 dictdefinecode_vchr, Dictname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetCrossDeptType(string p_strHjalririaID, out DataTable p_StrCorssDeptType)
        {
            return clsParameterSqlTool.s_lngQuery(@"select dictdefinecode_vchr, dictname_vchr ""Dictname_vchr"" from t_aid_dict
 where hjalririaid_chr = ? and dictkind_chr = ? and dictid_chr <> '0' order by dictdefinecode_vchr", out p_StrCorssDeptType, p_strHjalririaID, clsCrossDeptApplyStore.c_strTypeKind);
        }

        [AutoComplete]
        public long m_lngAddCrossDeptApply(string p_strHjalririaID, string p_strEmpID, clsCrossDeptApply p_objApplyInfo)
        {
            clsCrossDeptApply a = p_objApplyInfo;
            string strId = clsBlockConstraintStore.s_strNextId("X");
            if (strId == null || a == null || string.IsNullOrEmpty(a.Registerid_chr))
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_crossdeptapply (rid_vchr, hjalririaid_chr, registerid_chr, applydeptid_vchr, applyid_vchr, applytime_dat,
       cooperationtype_vchr, cooperationdeptid_chr, illness_vchr, remarks_vchr, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)", strId, p_strHjalririaID, a.Registerid_chr,
                a.Applydeptid_vcar, p_strEmpID, DateTime.Now, a.Cooperationtype_vcar, a.Cooperationdeptid_chr, a.Illness_vcar, a.Remarks_vcar);
            if (lngRes > 0)
                a.RID = strId;
            return lngRes;
        }

        /// <summary>
        /// 同一病人向同一科室申请中的协作 (有则不再申请)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCrossDeptApplyCount(string p_strHjalririaID, clsCrossDeptApply p_objApply, out DataTable p_dt)
        {
            return clsParameterSqlTool.s_lngQuery("select rid_vchr from t_emr_crossdeptapply where hjalririaid_chr = ? and registerid_chr = ? and cooperationdeptid_chr = ? and status_int = 1",
                out p_dt, p_strHjalririaID, p_objApply.Registerid_chr, p_objApply.Cooperationdeptid_chr);
        }

        /// <summary>
        /// 医生近 p_iDays 天内的申请, 状态在所给之列, 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetCrossDeptApplyList(List<string> p_lstStatus, int p_iDays, string p_strEmpID, string p_strHjalririaID, out DataTable p_dt)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strEmpID, DateTime.Now.Date.AddDays(-p_iDays) };
            List<string> lstMark = new List<string>();
            foreach (string strStatus in p_lstStatus ?? new List<string>())
            {
                int intStatus;
                if (int.TryParse(strStatus, out intStatus))
                {
                    lstParam.Add(intStatus);
                    lstMark.Add("?");
                }
            }
            if (lstMark.Count == 0)
                lstMark.Add("null");
            return clsParameterSqlTool.s_lngQuery(clsCrossDeptApplyStore.c_strApplySql + "and a.applyid_vchr = ? and a.applytime_dat >= ? and a.status_int in ("
                + string.Join(", ", lstMark.ToArray()) + ") order by a.applytime_dat desc", out p_dt, lstParam.ToArray());
        }

        /// <summary>
        /// 申请人撤销申请中的协作 (作废); 返回 1 成功
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCrossDeptApply(string p_strHjalririaID, string p_strRID)
        {
            long lngRows;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_crossdeptapply set status_int = 0 where rid_vchr = ? and hjalririaid_chr = ? and status_int = 1",
                out lngRows, p_strRID, p_strHjalririaID);
            return lngRes > 0 && lngRows == 1 ? 1 : 0;
        }
    }

    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 协作科室 (员工的默认住院科室) 待审的跨科协作申请
        /// </summary>
        [AutoComplete]
        public long m_lngGetEMRModificationApp(string p_strHjalririaID, string p_strEmpID, string p_strDefaultIPDID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(clsCrossDeptApplyStore.c_strApplySql + "and a.cooperationdeptid_chr = ? and a.status_int = 1 order by a.applytime_dat",
                out p_dtbResult, p_strHjalririaID, p_strDefaultIPDID);
        }
    }

    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 协作科室审核申请中的跨科协作: 同意 (2) 或驳回 (3, 带理由)
        /// </summary>
        [AutoComplete]
        public long m_lngIsPass(string p_strHjalririaID, string p_strRID, bool p_blnPassType, string p_strNoPassReason)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_crossdeptapply set status_int = ?, refusal_vchr = ? where rid_vchr = ? and hjalririaid_chr = ? and status_int = 1",
                p_blnPassType ? 2 : 3, p_blnPassType ? null : p_strNoPassReason, p_strRID, p_strHjalririaID);
        }
    }
}
