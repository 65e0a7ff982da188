using System;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历中的诊断 (t_emr_diagnosis): 一次住院各科的中医 (0) / 西医 (1) 诊断, 按序号; status_num 1 有效, 10 作废
    /// </summary>
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 住院 (登记号) 在某科 (空为各科) 的有效诊断, 按中西医、序号
        /// </summary>
        [AutoComplete]
        public long m_lnggGetDiagnosisInfo(string p_strHjalririaID, string p_strRegisterID, string p_strDept, out DataTable p_dtbValue)
        {
            string strSql = @"select d.rid_vchr, d.registerid_chr, d.diagnosisdeptid_chr, dd.deptname_vchr, d.diagnosiszxtype_num, d.maindiagnosis_num ""mainDiagnosis_num"",
       d.diagnosisid_vchr, d.diagnosisname_vchr ""diagnosisName_vchr"", d.diagnosistype_num, d.iscontagious_num, d.diagnosisdate_dte, d.t_vchr, d.n_vchr, d.m_vchr,
       d.serialnumber_num, p.lastname_vchr
  from t_emr_diagnosis d
  left join t_bse_deptdesc dd on dd.deptid_chr = d.diagnosisdeptid_chr and dd.hjalririaid_chr = d.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = d.registerid_chr and r.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.registerid_chr = ? and d.status_num = 1";
            if (string.IsNullOrEmpty(p_strDept))
                return clsParameterSqlTool.s_lngQuery(strSql + " order by d.diagnosiszxtype_num, d.serialnumber_num", out p_dtbValue, p_strHjalririaID, p_strRegisterID);
            return clsParameterSqlTool.s_lngQuery(strSql + " and d.diagnosisdeptid_chr = ? order by d.diagnosiszxtype_num, d.serialnumber_num", out p_dtbValue,
                p_strHjalririaID, p_strRegisterID, p_strDept);
        }

        /// <summary>
        /// 科室名称 (列 deptid_chr, deptname_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptNameInfo(string p_strHosptalId, string p_strDept, out DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery("select deptid_chr, deptname_vchr from t_bse_deptdesc where deptid_chr = ? and hjalririaid_chr = ?", out p_dtbValue, p_strDept, p_strHosptalId);
        }

        /// <summary>
        /// 名称含所给标记 (如 ICU) 的科室 (列 deptid_chr, deptname_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptTagInfo(string p_strHosptalId, string p_strDeptName, out DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery("select deptid_chr, deptname_vchr from t_bse_deptdesc where hjalririaid_chr = ? and upper(deptname_vchr) like ? order by deptid_chr",
                out p_dtbValue, p_strHosptalId, "%" + (p_strDeptName ?? "").ToUpper() + "%");
        }
    }

    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 加一条诊断, 排在该住院同科同类诊断之后 (序号)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertDiagnosisInfo(string p_strHjalririaID, string p_strREGISTERID_CHR, clsDiagnosisInfoVO p_objDiagnosisInfo)
        {
            clsDiagnosisInfoVO d = p_objDiagnosisInfo;
            if (d == null || string.IsNullOrEmpty(p_strREGISTERID_CHR))
                return -1;
            string strId = clsBlockConstraintStore.s_strNextId("D");
            if (strId == null)
                return -1;
            DataTable dtbMax;
            clsParameterSqlTool.s_lngQuery(@"select coalesce(max(serialnumber_num), 0) from t_emr_diagnosis
 where registerid_chr = ? and hjalririaid_chr = ? and coalesce(diagnosisdeptid_chr, '-') = coalesce(?, '-') and diagnosiszxtype_num = ? and status_num = 1",
                out dtbMax, p_strREGISTERID_CHR, p_strHjalririaID, d.m_strDiagnosisDeptId, d.m_intDiagnosisZxType);
            int intSerial = dtbMax.Rows.Count > 0 ? Convert.ToInt32(dtbMax.Rows[0][0]) + 1 : 1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_diagnosis (rid_vchr, hjalririaid_chr, registerid_chr, diagnosisdeptid_chr, diagnosiszxtype_num,
       maindiagnosis_num, diagnosisid_vchr, diagnosisname_vchr, diagnosistype_num, iscontagious_num, diagnosisdate_dte, t_vchr, n_vchr, m_vchr, serialnumber_num, status_num)
 values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)", strId, p_strHjalririaID, p_strREGISTERID_CHR, d.m_strDiagnosisDeptId, d.m_intDiagnosisZxType,
                d.m_intMainDiagnosis, d.m_strdiagnosisId, d.m_strDiagnosisName, d.m_intDiagnosisType, d.m_intIsContagious,
                d.m_datDiagnosisDate == DateTime.MinValue ? DateTime.Now : d.m_datDiagnosisDate, d.m_strT, d.m_strN, d.m_strM, intSerial);
            if (lngRes > 0)
            {
                d.m_strRid = strId;
                d.m_intSerialNumber = intSerial;
                if (d.m_intMainDiagnosis == 1)
                    lngRes = m_lngSetMainDiagnosisInfo(strId, p_strHjalririaID, p_strREGISTERID_CHR);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyDiagnosisInfo(string p_strHjalririaID, string p_strREGISTERID_CHR, clsDiagnosisInfoVO p_objDiagnosisInfo)
        {
            clsDiagnosisInfoVO d = p_objDiagnosisInfo;
            if (d == null || string.IsNullOrEmpty(d.m_strRid))
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_diagnosis set diagnosisid_vchr = ?, diagnosisname_vchr = ?, diagnosistype_num = ?, iscontagious_num = ?,
       diagnosisdate_dte = coalesce(?, diagnosisdate_dte), t_vchr = ?, n_vchr = ?, m_vchr = ?
 where rid_vchr = ? and hjalririaid_chr = ? and status_num = 1", d.m_strdiagnosisId, d.m_strDiagnosisName, d.m_intDiagnosisType, d.m_intIsContagious,
                d.m_datDiagnosisDate == DateTime.MinValue ? (object)DBNull.Value : d.m_datDiagnosisDate, d.m_strT, d.m_strN, d.m_strM, d.m_strRid, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCancelDiagnosisInfo(string p_strRID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_diagnosis set status_num = 10, maindiagnosis_num = 0 where rid_vchr = ? and hjalririaid_chr = ?", p_strRID, p_strHjalririaID);
        }

        /// <summary>
        /// 诊断上移 (p_intMoveRow 0) 或下移 (1): 与同住院同科同类的相邻一条交换序号; 已在顶/底时不动 (返回 0)
        /// </summary>
        [AutoComplete]
        public long m_lngMoveDiagnosisInfo(string p_strRID, string p_strHjalririaID, int p_diagnosisZXType, string p_strREGISTERID_CHR, int p_intOldSerialNumber, int p_intMoveRow)
        {
            DataTable dtbSelf;
            clsParameterSqlTool.s_lngQuery("select diagnosisdeptid_chr, serialnumber_num from t_emr_diagnosis where rid_vchr = ? and hjalririaid_chr = ? and status_num = 1",
                out dtbSelf, p_strRID, p_strHjalririaID);
            if (dtbSelf.Rows.Count == 0)
                return -1;
            object objDept = dtbSelf.Rows[0][0];
            int intSerial = Convert.ToInt32(dtbSelf.Rows[0][1]);
            DataTable dtbOther;
            clsParameterSqlTool.s_lngQuery(@"select rid_vchr, serialnumber_num from t_emr_diagnosis
 where registerid_chr = ? and hjalririaid_chr = ? and coalesce(diagnosisdeptid_chr, '-') = coalesce(?, '-') and diagnosiszxtype_num = ? and status_num = 1
   and serialnumber_num " + (p_intMoveRow == 0 ? "< ? order by serialnumber_num desc" : "> ? order by serialnumber_num") + " limit 1",
                out dtbOther, p_strREGISTERID_CHR, p_strHjalririaID, objDept == DBNull.Value ? null : objDept.ToString(), p_diagnosisZXType, intSerial);
            if (dtbOther.Rows.Count == 0)
                return 0;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_diagnosis set serialnumber_num = ? where rid_vchr = ? and hjalririaid_chr = ?",
                dtbOther.Rows[0][1], p_strRID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("update t_emr_diagnosis set serialnumber_num = ? where rid_vchr = ? and hjalririaid_chr = ?",
                intSerial, dtbOther.Rows[0][0], p_strHjalririaID);
        }

        /// <summary>
        /// 设为主诊断: 同住院同类 (中医/西医) 的其他诊断不再是主诊断
        /// </summary>
        [AutoComplete]
        public long m_lngSetMainDiagnosisInfo(string p_strRID, string p_strHjalririaID, string p_strREGISTERID_CHR)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_diagnosis set maindiagnosis_num = 0
 where registerid_chr = ? and hjalririaid_chr = ? and rid_vchr <> ?
   and diagnosiszxtype_num = (select diagnosiszxtype_num from t_emr_diagnosis where rid_vchr = ? and hjalririaid_chr = ?)", p_strREGISTERID_CHR, p_strHjalririaID, p_strRID, p_strRID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("update t_emr_diagnosis set maindiagnosis_num = 1 where rid_vchr = ? and hjalririaid_chr = ? and status_num = 1", p_strRID, p_strHjalririaID);
        }
    }
}
