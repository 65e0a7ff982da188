using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径执行更新(088 Inf_clsCpRequired_Svc): 病人入径, 写入阶段执行过程(入径第1阶段、进入下一阶段)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCpRequired_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 病人入径
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCpPatient(clsCpPatient_VO objCpPatient, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_opr_cp_patient where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ?",
                objCpPatient.strRegisterID, objCpPatient.strCpID, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_opr_cp_executeprocess where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ?",
                objCpPatient.strRegisterID, objCpPatient.strCpID, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_patient (registerid_chr, hjalririaid_chr, cpid_vchr, patientid_chr, doctorid_chr, deptid_chr,
       incp_dat, isvariation_int, isdropout_int, icd10_vchr, icd10name_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", objCpPatient.strRegisterID, p_strHjalririaID, objCpPatient.strCpID, objCpPatient.strPatientID,
                objCpPatient.strDoctorID, objCpPatient.strDeptID, objCpPatient.dtmInCp, objCpPatient.intIsVariation, objCpPatient.intIsDropOut,
                objCpPatient.m_strICD10, objCpPatient.m_strICD10Name);
            return lngRes < 0 ? lngRes : 1;
        }

        /// <summary>
        /// 病人进入路径的某阶段(该阶段成为当前阶段)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCpExecuteProcess(clsCpExecuteProcess_VO objExeProVO, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_opr_cp_executeprocess where registerid_chr = ? and cpid_vchr = ? and node_int = ? and hjalririaid_chr = ?",
                objExeProVO.strRegsiterId, objExeProVO.strCpId, objExeProVO.intCpNode, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_executeprocess (registerid_chr, hjalririaid_chr, cpid_vchr, node_int, nowflag_int, indate_dat, doctorid_chr)
values (?, ?, ?, ?, ?, ?, ?)", objExeProVO.strRegsiterId, p_strHjalririaID, objExeProVO.strCpId, objExeProVO.intCpNode, objExeProVO.intNowFlag,
                objExeProVO.dtmCpIndate == DateTime.MinValue ? DateTime.Now : objExeProVO.dtmCpIndate, objExeProVO.strDoctorId);
            return lngRes < 0 ? lngRes : 1;
        }
    }
}
