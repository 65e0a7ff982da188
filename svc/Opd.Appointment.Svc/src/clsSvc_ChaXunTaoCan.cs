using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 业务层：套餐处方的项目执行 (t_opr_taocanexec: 套餐处方 outpatrecipeid_chr 的每个项目每次的计划与实际执行时间; isexecuted_chr "1" 已执行,
    /// completestatus_chr 完成状态) — 项目录入、套餐进程 (284 clsDcl_ChaXunTaoCan, clsDcl_Appointment 的套餐处方与套餐项目)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_ChaXunTaoCan : clsMiddleTierBase
    {
        public clsSvc_ChaXunTaoCan()
            : base()
        {
            this.strObjectName = "clsSvc_ChaXunTaoCan";
        }

        internal const string c_strExecSelect = @"select t.seqid_chr, t.outpatrecipeid_chr, t.outpatrecipedeid_chr, t.itemid_chr, t.itemname_vchr, t.patientid_chr,
                                                        to_char(t.plan_dat, 'yyyy-mm-dd hh24:mi:ss') as plan_dat, to_char(t.exec_dat, 'yyyy-mm-dd hh24:mi:ss') as exec_dat,
                                                        t.isexecuted_chr, t.completestatus_chr, to_char(t.valid_dat, 'yyyy-mm-dd') as valid_dat,
                                                        b.patientcardid_chr, p.lastname_vchr, p.sex_chr, r.diagdept_chr, d.deptname_vchr, e.lastname_vchr as doctorname
                                                   from t_opr_taocanexec t
                                                   left join t_bse_patient p on p.patientid_chr = t.patientid_chr
                                                   left join t_bse_patientcard b on b.patientid_chr = t.patientid_chr
                                                   left join t_opr_outpatientrecipe r on r.outpatrecipeid_chr = t.outpatrecipeid_chr and r.hjalririaid_chr = t.hjalririaid_chr
                                                   left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                                   left join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = t.hjalririaid_chr
                                                  where t.hjalririaid_chr = ?";

        /// <summary>
        /// 项目录入: 计划在时段内执行的项目, 套餐处方号、诊疗卡号给定时只取它们的
        /// </summary>
        [AutoComplete]
        public long m_lngGetLuRuQingKuang(string p_strStart, string p_strEnd, string p_strChuFangHao, string p_strZhengLiaoKa, out List<clsXiangMuLuRu_VO> p_lstXiangMu, string p_strHjalririaID)
        {
            p_lstXiangMu = new List<clsXiangMuLuRu_VO>();
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strStart, p_strEnd };
            string strWhere = " and t.plan_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            if (!string.IsNullOrEmpty(p_strChuFangHao))
            {
                strWhere += " and t.outpatrecipeid_chr = ?";
                lstParam.Add(p_strChuFangHao);
            }
            if (!string.IsNullOrEmpty(p_strZhengLiaoKa))
            {
                strWhere += " and b.patientcardid_chr = ?";
                lstParam.Add(p_strZhengLiaoKa);
            }
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strExecSelect + strWhere + " order by t.plan_dat, t.seqid_chr", out dt, lstParam.ToArray());
            if (lngRes <= 0)
                return lngRes;
            foreach (DataRow dr in dt.Rows)
            {
                clsXiangMuLuRu_VO vo = new clsXiangMuLuRu_VO();
                vo.strZhengLiaoKa = dr["patientcardid_chr"].ToString().Trim();
                vo.strName = dr["lastname_vchr"].ToString().Trim();
                vo.strTaoCanChuFangHao = dr["outpatrecipeid_chr"].ToString().Trim();
                vo.strProjectName = dr["itemname_vchr"].ToString().Trim();
                vo.strTime_FenvelioXingJiHua = dr["plan_dat"].ToString();
                vo.strTime_ShiJiFenvelioXing = dr["exec_dat"].ToString();
                vo.strMingXiId = dr["outpatrecipedeid_chr"].ToString().Trim();
                vo.strSeqId = dr["seqid_chr"].ToString().Trim();
                vo.strItemId = dr["itemid_chr"].ToString().Trim();
                vo.strIsExecuted = dr["isexecuted_chr"].ToString().Trim();
                vo.strCompleteStatus = dr["completestatus_chr"].ToString().Trim() == "" ? "0" : dr["completestatus_chr"].ToString().Trim();
                p_lstXiangMu.Add(vo);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存录入: 录入的项目记下实际执行时间、已执行与完成状态; 全部录完的套餐 (p_lstZhubiao) 的各项目记下其完成状态
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLuRuQingKuang(List<clsXiangMuLuRu_VO> p_lstXiangMu, List<clsXiangMuLuRu_VO> p_lstZhubiao, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsXiangMuLuRu_VO vo in p_lstXiangMu ?? new List<clsXiangMuLuRu_VO>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_taocanexec set exec_dat = nvl(to_date(?, 'yyyy-mm-dd hh24:mi:ss'), sysdate), isexecuted_chr = '1', completestatus_chr = ?
                                                             where seqid_chr = ? and hjalririaid_chr = ?", string.IsNullOrEmpty(vo.strTime_ShiJiFenvelioXing) ? null : vo.strTime_ShiJiFenvelioXing,
                    vo.strCompleteStatus, vo.strSeqId, p_strHjalririaID);
                if (lngRes <= 0)
                    return -1;
            }
            foreach (clsXiangMuLuRu_VO vo in p_lstZhubiao ?? new List<clsXiangMuLuRu_VO>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_taocanexec set completestatus_chr = ? where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                    vo.strCompleteStatus, vo.strTaoCanChuFangHao, p_strHjalririaID);
                if (lngRes <= 0)
                    return -1;
            }
            return lngRes;
        }

        /// <summary>
        /// 套餐进程: 时段内计划执行的项目, 按病人姓名、诊疗卡号 (给定时) 过滤
        /// </summary>
        [AutoComplete]
        public long m_lngGetTaoCanJinCheng(string p_strStart, string p_strEnd, string p_strMyName, string p_strZhengLiao, out List<clsChaXunTaoCan_VO> p_lstChaXun, string p_strHjalririaID)
        {
            p_lstChaXun = new List<clsChaXunTaoCan_VO>();
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strStart, p_strEnd };
            string strWhere = " and t.plan_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            if (!string.IsNullOrEmpty(p_strMyName))
            {
                strWhere += " and p.lastname_vchr like ?";
                lstParam.Add(p_strMyName + "%");
            }
            if (!string.IsNullOrEmpty(p_strZhengLiao))
            {
                strWhere += " and b.patientcardid_chr = ?";
                lstParam.Add(p_strZhengLiao);
            }
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strExecSelect + strWhere + " order by t.outpatrecipeid_chr, t.plan_dat", out dt, lstParam.ToArray());
            if (lngRes <= 0)
                return lngRes;
            foreach (DataRow dr in dt.Rows)
            {
                clsChaXunTaoCan_VO vo = new clsChaXunTaoCan_VO();
                vo.m_strName = dr["lastname_vchr"].ToString().Trim();
                vo.m_strPatientId = dr["patientid_chr"].ToString().Trim();
                vo.m_strSex = dr["sex_chr"].ToString().Trim();
                vo.m_strRecipeId = dr["outpatrecipeid_chr"].ToString().Trim();
                vo.m_strProjectName = dr["itemname_vchr"].ToString().Trim();
                vo.strTime_FenvelioXingJiHua = dr["plan_dat"].ToString();
                vo.strTime_ShiJiFenvelioXing = dr["exec_dat"].ToString();
                vo.m_strZhuangTai = dr["completestatus_chr"].ToString().Trim();
                vo.m_strDeptName = dr["deptname_vchr"].ToString().Trim();
                vo.m_strDoctorName = dr["doctorname"].ToString().Trim();
                vo.m_strZhengLiaoKahao = dr["patientcardid_chr"].ToString().Trim();
                vo.m_strYouXiaoTime = dr["valid_dat"].ToString();
                p_lstChaXun.Add(vo);
            }
            return lngRes;
        }
    }

    public partial class clsAppointPlatSvc
    {
        /// <summary>
        /// 诊疗卡病人的套餐处方: 处方号、项目数、已执行数
        /// </summary>
        [AutoComplete]
        public long m_lngGetComboPrescription(string p_strCardNo, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.outpatrecipeid_chr, count(1) as itemcount, sum(decode(t.isexecuted_chr, '1', 1, 0)) as executedcount,
                                                           to_char(min(t.plan_dat), 'yyyy-mm-dd') as firstplan, to_char(max(t.valid_dat), 'yyyy-mm-dd') as valid_dat
                                                      from t_opr_taocanexec t
                                                     where t.hjalririaid_chr = ?
                                                       and t.patientid_chr in (select c.patientid_chr from t_bse_patientcard c where c.patientcardid_chr = ?)
                                                     group by t.outpatrecipeid_chr
                                                     order by t.outpatrecipeid_chr", out p_dtResult, p_strHjalririaID, p_strCardNo);
        }

        /// <summary>
        /// 套餐处方的项目与各次执行
        /// </summary>
        [AutoComplete]
        public long m_lngGetPackagedItems(string p_strPrescriptionID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(clsSvc_ChaXunTaoCan.c_strExecSelect + " and t.outpatrecipeid_chr = ? order by t.plan_dat, t.seqid_chr",
                out p_dtResult, p_strHjalririaID, p_strPrescriptionID);
        }
    }
}
