using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径执行更新(088 Inf_clsCpRequired_Svc): 病人入径, 写入阶段执行过程(入径第1阶段、进入下一阶段), 未生成医嘱的删除理由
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

        /// <summary>
        /// 病人退出路径(frmDropOutReason): 出径时间, 退出类型与原因, 出径状态, 院内感染/手术感染/并发症标记及并发症; 标为退出(及变异)
        /// </summary>
        [AutoComplete]
        public long m_lngCpDropOut(string strRegisterID, string strCpId, string strReason, string strReasonType, int intOutStat, clsOutDetailInfo_VO objOutDetailVO, System.Collections.ArrayList arrComplication, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_cp_patient
   set isdropout_int = 1, isvariation_int = ?, outcp_dat = ?, dropouttype_vchr = ?, dropoutreason_vchr = ?, outstatus_int = ?,
       isinfection_int = ?, issurgeryinfect_int = ?, iscomplications_int = ?
 where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ? and nvl(isdropout_int, 0) = 0", out lngAffected, objOutDetailVO.intIsVariation, objOutDetailVO.dtmOutCpDat, strReasonType, strReason, intOutStat,
                objOutDetailVO.intIsInfection, objOutDetailVO.intIsSurgeryinfect, objOutDetailVO.intIsComplications, strRegisterID, strCpId, p_strHjalririaID);
            // A patient who is not in this pathway, or has left it already, is not taken out again.
            if (lngRes <= 0 || lngAffected <= 0) return -1;
            foreach (object objComplication in arrComplication ?? new System.Collections.ArrayList())
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_complication (registerid_chr, hjalririaid_chr, cpid_vchr, complication_vchr) values (?, ?, ?, ?)",
                    strRegisterID, p_strHjalririaID, strCpId, objComplication.ToString());
                if (lngRes < 0) return lngRes;
            }
            return 1;
        }

        /// <summary>
        /// 变异记录(frmVariationEntry): intFlag 1 登记(病人标为变异), 3 删除(按阶段名称与变异类型)
        /// </summary>
        [AutoComplete]
        public long m_lngCpVariaRecordFromCpManager(System.Collections.Generic.List<clsCpVariation_VO> objVariaVO, int intFlag, string p_strSeq, string p_strHjalririaID)
        {
            foreach (clsCpVariation_VO objVO in objVariaVO)
            {
                long lngRes;
                if (intFlag == 3)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_opr_cp_variation
 where registerid_chr = ? and cpid_vchr = ? and cpnodename_vchr = ? and variatype_vchr = ? and hjalririaid_chr = ?",
                        objVO.strRegisterID, objVO.strCpId, objVO.strCpNodeName, objVO.strVariaType, p_strHjalririaID);
                }
                else
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_variation (registerid_chr, hjalririaid_chr, cpid_vchr, cpnode_int, cpnodename_vchr,
       v_direction_int, variatype_vchr, variaeffect_vchr, variation_vchr, v_date, v_measures_chr, v_txtsolve_chr, v_txtdoctor_chr, v_txtqcnurse_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", objVO.strRegisterID, p_strHjalririaID, objVO.strCpId, objVO.intCpVariationNodeNO, objVO.strCpNodeName,
                        objVO.strDirection_int, objVO.strVariaType, objVO.strVariaEffect, objVO.strCpVariation, objVO.strv_date, objVO.strMeasures_chr,
                        objVO.strTxtSolve_chr, objVO.strTxtDoctor_chr, objVO.strTxtQCNurse_chr);
                    if (lngRes >= 0)
                        lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_cp_patient set isvariation_int = 1 where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ?",
                            objVO.strRegisterID, objVO.strCpId, p_strHjalririaID);
                }
                if (lngRes < 0) return lngRes;
            }
            return 1;
        }

        /// <summary>
        /// 生成节点医嘱时未选的模板医嘱及其删除理由(frmNodeOrderGenerate)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDeleteReason(jalmeDor.Ipd.ValueObject.clsBIHOrder order, string m_strOrderNode, string m_strCpid, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_orderdelreason (registerid_chr, hjalririaid_chr, cpid_vchr, cpnodeno_int, orderseq_vchr,
       orderdicid_chr, name_vchr, reason_vchr, creatorid_chr, create_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", order.m_strRegisterID, p_strHjalririaID, m_strCpid, int.Parse(m_strOrderNode), order.m_strCPOrderseq,
                order.m_strOrderDicID, order.m_strName, order.m_strDeleteReason, order.m_strCreatorID, DateTime.Now);
            return lngRes < 0 ? lngRes : 1;
        }
    }
}
