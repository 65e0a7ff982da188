using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径执行查询(088 Inf_clsCpSupported_Svc): 临床路径管理(frmCpManager)的病区、科室、床位病人(交 238 Ipd.Patient.Svc),
    /// 病人所在路径及各阶段内容, 满意度, 是否已入径
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsCpSupported_Svc : clsMiddleTierBase
    {
        #region 病区、科室、床位
        /// <summary>
        /// 全部科室: deptid_chr, code_vchr, pycode_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllArea(out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, code_vchr, pycode_chr, wbcode_chr, deptname_vchr
  from t_bse_deptdesc
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1
 order by code_vchr, deptid_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 员工可见的病区(同住院病人管理)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaList(string p_strEmpID, out clsAreaInfoVO[] p_objResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngGetAreaList(null, p_strEmpID, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 病区下的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetShortDeptList(string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngGetShortDeptList(null, p_strNurseunitId, out p_objDeptBaseInfoVOArr, p_strHjalririaID);
        }

        /// <summary>
        /// 病区的床位及在床病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedInfoByArearID(string p_strAreaID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngGetBedInfoByArearID(null, p_strAreaID, out p_objResultArr, p_strHjalririaID);
        }
        #endregion

        #region 病人路径
        /// <summary>
        /// 病人当前所在(未退出, 最近入径)的路径
        /// </summary>
        internal static long s_lngGetPatientCp(string p_strRegisterId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.registerid_chr, p.cpid_vchr, p.incp_dat, p.doctorid_chr, p.deptid_chr, p.satisfaction_vchr,
       c.cpname_vchr, c.cpnodecount_int, nvl(p.icd10_vchr, c.icd10_vchr) icdcode_vchr, nvl(p.icd10name_vchr, c.diag_vchr) diagnose_vchr,
       c.minday_int, c.maxday_int
  from t_opr_cp_patient p
  join t_cp_main c on c.cpid_vchr = p.cpid_vchr and c.hjalririaid_chr = p.hjalririaid_chr
 where p.registerid_chr = ?
   and p.hjalririaid_chr = ?
   and nvl(p.isdropout_int, 0) = 0
 order by p.incp_dat desc", out p_dtbResult, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 病人是否已在路径中
        /// </summary>
        [AutoComplete]
        public bool m_blnJudgePatientInCp(string p_strRegisterId, string p_strHjalririaID)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select registerid_chr from t_opr_cp_patient
 where registerid_chr = ? and hjalririaid_chr = ? and nvl(isdropout_int, 0) = 0 and outcp_dat is null", out dtb, p_strRegisterId, p_strHjalririaID);
            return lngRes > 0 && dtb.Rows.Count > 0;
        }

        /// <summary>
        /// 病人所在路径的全部信息: 路径(cpid_vchr, cpname_vchr, icdcode_vchr, diagnose_vchr, cpnodecount_int), 当前阶段(node_int),
        /// 各阶段的医嘱、诊疗、护理、阶段说明、病历
        /// </summary>
        [AutoComplete]
        public long m_lngCpGetAllInfoByRegisterId(string strRegisterID, out DataTable dtBasicInfo, out DataTable dtNowNode, out DataTable dtOrder, out DataTable dtTreat, out DataTable dtNurse, out DataTable dtNodeInfo, out DataTable dtEmr, string p_strHjalririaID)
        {
            dtNowNode = new DataTable();
            dtOrder = new DataTable();
            dtTreat = new DataTable();
            dtNurse = new DataTable();
            dtNodeInfo = new DataTable();
            dtEmr = new DataTable();
            long lngRes = s_lngGetPatientCp(strRegisterID, out dtBasicInfo, p_strHjalririaID);
            if (lngRes < 0 || dtBasicInfo.Rows.Count == 0) return lngRes;
            string strCpId = dtBasicInfo.Rows[0]["cpid_vchr"].ToString();

            lngRes = clsParameterSqlTool.s_lngQuery(@"select node_int, indate_dat, nowflag_int, doctorid_chr
  from t_opr_cp_executeprocess
 where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ?
 order by node_int desc", out dtNowNode, strRegisterID, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select o.ordernodeno_int, o.executetype_int, o.name_vchr, o.use_dec, o.dosageunit_chr useunit_chr, f.freqname_chr,
       o.orderdicid_chr, o.recipeno_int, o.orderseq_vchr
  from t_cp_order o
  left join t_aid_recipefreq f on f.freqid_chr = o.freqid_chr and f.hjalririaid_chr = o.hjalririaid_chr
 where o.cpid_vchr = ? and o.hjalririaid_chr = ?
 order by o.ordernodeno_int, o.recipeno_int, o.orderseq_vchr", out dtOrder, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select treatnodeno_int, treatments_vchr from t_cp_treat where cpid_vchr = ? and hjalririaid_chr = ? order by treatnodeno_int, seq_int", out dtTreat, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select nursenodeno_int, nurse_vchr from t_cp_nurse where cpid_vchr = ? and hjalririaid_chr = ? order by nursenodeno_int, seq_int", out dtNurse, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select node_int, nodedec_vchr, minday_int, maxday_int from t_cp_node where cpid_vchr = ? and hjalririaid_chr = ? order by node_int", out dtNodeInfo, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select emrnodeno_int, emrid_vchr, emrname_vchr, emrtype_int from t_cp_emr where cpid_vchr = ? and hjalririaid_chr = ? order by emrnodeno_int, emrtype_int", out dtEmr, strCpId, p_strHjalririaID);
        }

        /// <summary>
        /// 病人(所在路径)的满意度
        /// </summary>
        [AutoComplete]
        public long m_lngCpGetSatiscation(string m_strRegisterId, out string m_strSatisfaction, string p_strHjalririaID)
        {
            m_strSatisfaction = string.Empty;
            DataTable dtb;
            long lngRes = s_lngGetPatientCp(m_strRegisterId, out dtb, p_strHjalririaID);
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                m_strSatisfaction = dtb.Rows[0]["satisfaction_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 保存病人(所在路径)的满意度 objPatienVO.m_strSatisfaction
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSatisfaction(IPrincipal p_objPrincipal, string m_strRegisterId, clsCpDict_VO objPatienVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_cp_patient set satisfaction_vchr = ?
 where registerid_chr = ? and hjalririaid_chr = ? and nvl(isdropout_int, 0) = 0", out lngAffected, objPatienVO.m_strSatisfaction, m_strRegisterId, p_strHjalririaID);
            return lngRes < 0 ? lngRes : lngAffected;
        }
        #endregion

        #region 变异
        /// <summary>
        /// 路径的阶段: node_int, nodedec_vchr, minday_int, maxday_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpNodeInfo(string p_strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select node_int, nodedec_vchr, minday_int, maxday_int
  from t_cp_node where cpid_vchr = ? and hjalririaid_chr = ? order by node_int", out dtResult, p_strCpId, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的变异记录(frmVariationEntry 的列表)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpVariaRecord(string p_strRegisterId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select cpid_vchr, cpnode_int, cpnodename_vchr, v_direction_int, variatype_vchr, variaeffect_vchr,
       to_char(v_date, 'yyyy-mm-dd hh24:mi:ss') v_date, v_measures_chr, v_txtsolve_chr, v_txtdoctor_chr, v_txtqcnurse_chr
  from t_opr_cp_variation where registerid_chr = ? and hjalririaid_chr = ? order by cpnode_int, seq_int", out dtResult, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 变异原因与变异影响的字典(临床路径变异字典 1473 维护)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpBasicInfoVaria(out DataTable dtType, out DataTable dtEffect, string p_strHjalririaID)
        {
            dtEffect = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select variatypeid_vchr, variatypename_vchr, variatypecode_vchr, variatypeclass_int
  from t_cp_variatype where hjalririaid_chr = ? order by variatypeclass_int, variatypeid_vchr", out dtType, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select variationid_vchr, variaeffect_vchr, variaeffcode_vchr
  from t_cp_variaeffect where hjalririaid_chr = ? order by variationid_vchr", out dtEffect, p_strHjalririaID);
        }
        #endregion

        #region 临床路径表单
        /// <summary>
        /// 病人(住院号)的各次住院: registerid_chr, inpatient_dat, lastname_vchr, sex_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientData(string m_strInpatientID, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, to_char(r.inpatient_dat, 'yyyy-mm-dd hh24:mi:ss') inpatient_dat, b.lastname_vchr, b.sex_chr
  from t_opr_bih_register r
  left join t_bse_patient b on b.patientid_chr = r.patientid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.inpatientid_chr = ? and r.hjalririaid_chr = ?
 order by r.inpatient_dat desc", out dtResult, m_strInpatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 本次住院最近进入的路径, 没有时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetMaxCPbyRegisterID(string p_strRegisterId, out string p_strLastCpID, string p_strHjalririaID)
        {
            p_strLastCpID = string.Empty;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select cpid_vchr from t_opr_cp_patient
 where registerid_chr = ? and hjalririaid_chr = ? order by incp_dat desc", out dtb, p_strRegisterId, p_strHjalririaID);
            if (lngRes > 0 && dtb.Rows.Count > 0) p_strLastCpID = dtb.Rows[0]["cpid_vchr"].ToString();
            return lngRes;
        }

        /// <summary>
        /// 表单的病人(lastname_vchr, sex_chr, birth_dat, inpatient_dat, patientcardid_chr, inpatientid_chr, outhjalriria_dat)、
        /// 路径(cpname_vchr, cpnodecount_int, suittarget_vchr, minday_int, maxday_int, deptname_vchr)、阶段执行过程、变异、
        /// 阶段(node_int, nodedec_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpAndPatientInfoForReport(string p_strRegisterId, string p_strCpId, out DataTable dtPatient, out DataTable dtCpBasic,
            out DataTable dtTreat, out DataTable dtOrder, out DataTable dtNurse, out DataTable dtNode, string p_strHjalririaID)
        {
            dtCpBasic = dtTreat = dtOrder = dtNurse = dtNode = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select b.lastname_vchr, b.sex_chr, b.birth_dat, r.inpatient_dat, c.patientcardid_chr, r.inpatientid_chr,
       (select max(l.outhjalriria_dat) from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr) outhjalriria_dat
  from t_opr_bih_register r
  left join t_bse_patient b on b.patientid_chr = r.patientid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientcard c on c.patientid_chr = r.patientid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtPatient, p_strRegisterId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select m.cpid_vchr, m.cpname_vchr, m.cpnodecount_int, m.suittarget_vchr, m.minday_int, m.maxday_int, d.deptname_vchr
  from t_cp_main m
  left join t_bse_deptdesc d on d.deptid_chr = m.deptid_chr and d.hjalririaid_chr = m.hjalririaid_chr
 where m.cpid_vchr = ? and m.hjalririaid_chr = ?", out dtCpBasic, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select node_int, nowflag_int, indate_dat, doctorid_chr from t_opr_cp_executeprocess
 where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ? order by node_int", out dtTreat, p_strRegisterId, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select cpnode_int, cpnodename_vchr, variatype_vchr, variaeffect_vchr, v_date from t_opr_cp_variation
 where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ? order by cpnode_int, seq_int", out dtOrder, p_strRegisterId, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            dtNurse = dtOrder.Copy();
            return clsParameterSqlTool.s_lngQuery(@"select node_int, nodedec_vchr, minday_int, maxday_int from t_cp_node
 where cpid_vchr = ? and hjalririaid_chr = ? order by node_int", out dtNode, p_strCpId, p_strHjalririaID);
        }

        /// <summary>
        /// 路径各阶段应做的: 医嘱分类(ordernodeno_int, classname_chr)、诊疗(treatnodeno_int, treatments_vchr)、护理(nursenodeno_int, nurse_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpExecuteOrderAll(string p_strRegisterId, string p_strCpId, out DataTable dtResult, out DataTable dtExeCuteCure, out DataTable dtExeCuteNurse, string p_strHjalririaID)
        {
            dtExeCuteCure = dtExeCuteNurse = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct o.ordernodeno_int, nvl(c.classname_chr, o.name_vchr) classname_chr
  from t_cp_order o
  left join t_cp_orderclass c on c.cnid_chr = o.cnid_chr and c.hjalririaid_chr = o.hjalririaid_chr
 where o.cpid_vchr = ? and o.hjalririaid_chr = ?
 order by o.ordernodeno_int", out dtResult, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select treatnodeno_int, treatments_vchr from t_cp_treat where cpid_vchr = ? and hjalririaid_chr = ? order by treatnodeno_int, seq_int",
                out dtExeCuteCure, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select nursenodeno_int, nurse_vchr from t_cp_nurse where cpid_vchr = ? and hjalririaid_chr = ? order by nursenodeno_int, seq_int",
                out dtExeCuteNurse, p_strCpId, p_strHjalririaID);
        }

        /// <summary>
        /// 病人已执行的: 医嘱(classname_chr 模板医嘱的分类, ordernodeno_int, retroactive_int: 0 由阶段生成的病人医嘱, 1 补签的)、签入的诊疗(curenodeno_int, cure_vchr)、
        /// 签入的护理(nursenodeno_int, nurse_vchr)、变异(cpnode_int, variationresult, variatype_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpExecuteOrder(string p_strRegisterId, string p_strCpId, out DataTable dtResult, out DataTable dtExeCuteCure, out DataTable dtExeCuteNurse, out DataTable dtVariant, string p_strHjalririaID)
        {
            dtExeCuteCure = dtExeCuteNurse = dtVariant = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct nvl(c.classname_chr, o.name_vchr) classname_chr, g.cpnodeno_int ordernodeno_int, 0 retroactive_int
  from t_opr_cp_nodeordergene g
  join t_opr_bih_order o on o.orderid_chr = g.orderid_chr
  left join t_cp_order t on t.cpid_vchr = g.cpid_vchr and t.ordernodeno_int = g.cpnodeno_int and t.orderdicid_chr = o.orderdicid_chr and t.hjalririaid_chr = g.hjalririaid_chr
  left join t_cp_orderclass c on c.cnid_chr = t.cnid_chr and c.hjalririaid_chr = t.hjalririaid_chr
 where g.registerid_chr = ? and g.cpid_vchr = ? and g.hjalririaid_chr = ?
union all
select nvl(c.classname_chr, t.name_vchr) classname_chr, m.node_int ordernodeno_int, 1 retroactive_int
  from t_opr_cp_workmark m
  join t_cp_order t on t.orderseq_vchr = m.work_vchr and t.hjalririaid_chr = m.hjalririaid_chr
  left join t_cp_orderclass c on c.cnid_chr = t.cnid_chr and c.hjalririaid_chr = t.hjalririaid_chr
 where m.registerid_chr = ? and m.cpid_vchr = ? and m.worktype_int = 3 and m.hjalririaid_chr = ?", out dtResult, p_strRegisterId, p_strCpId, p_strHjalririaID, p_strRegisterId, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            string strWork = @"select node_int {0}, work_vchr {1} from t_opr_cp_workmark
 where registerid_chr = ? and cpid_vchr = ? and worktype_int = ? and hjalririaid_chr = ? order by node_int";
            lngRes = clsParameterSqlTool.s_lngQuery(string.Format(strWork, "curenodeno_int", "cure_vchr"), out dtExeCuteCure, p_strRegisterId, p_strCpId, 1, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(string.Format(strWork, "nursenodeno_int", "nurse_vchr"), out dtExeCuteNurse, p_strRegisterId, p_strCpId, 2, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select cpnode_int, variaeffect_vchr variationresult, variatype_vchr from t_opr_cp_variation
 where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ? order by cpnode_int, seq_int", out dtVariant, p_strRegisterId, p_strCpId, p_strHjalririaID);
        }
        #endregion
    }
}
