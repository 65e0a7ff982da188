using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 门诊公用查询 (续): 收费大类、核算分类对照、费别比例与项目折扣 (由 Opd.Charge.Svc 的同名查询回答), 用法、员工科室、药房、处方类型
    /// 调用者: Opd.Base.Gui clsOpdBase / clsCalcPatientCharge (门诊收费结算、药房换药对话框)
    /// </summary>
    public partial class clsSvc_OpdPublic_Query
    {
        /// <summary>
        /// 按接收大科类型取收费大类 (t_bse_chargeitemextype)
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeItemEXTypeListByFlag(System.Security.Principal.IPrincipal p_objPrincipal, string intFlag, string p_strHjalririaID, out clsChargeItemEXType_VO[] objResult)
        {
            return new jalmeDor.Opd.Charge.Svc.clsOPChargeQuerySvc().m_lngFindChargeItemEXTypeListByFlag(intFlag, out objResult);
        }

        /// <summary>
        /// 核算分类与收费类别的对照 (t_bse_chargecatmap): CATID_CHR, GROUPID_CHR
        /// </summary>
        [AutoComplete]
        public long m_lngRelationInfo(string p_strHjalririaID, out DataTable dt)
        {
            return new jalmeDor.Opd.Charge.Svc.clsOPChargeQuerySvc().m_mthRelationInfo(out dt);
        }

        /// <summary>
        /// 病人身份的自付比例 (t_bse_patientpaytype.chargepercent_dec, 无时 100)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeScale(string ID, string p_strHjalririaID, out decimal decScale)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_lngGetPayTypeScale(ID, p_strHjalririaID, out decScale);
        }

        /// <summary>
        /// 项目在该身份下的折扣 (t_aid_inschargeitem.precent_dec, 无时 100)
        /// </summary>
        [AutoComplete]
        public decimal m_mthGetDiscountByID(string ID, string PatientTypeID, string p_strHjalririaID)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_mthGetDiscountByID(ID, PatientTypeID, p_strHjalririaID);
        }

        /// <summary>
        /// 药品用法 (t_bse_usagetype)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllUsageType(string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.usageid_chr, a.usagename_vchr, a.usercode_chr, a.pycode_vchr, a.wbcode_vchr
                                                      from t_bse_usagetype a where a.hjalririaid_chr = ? order by a.usercode_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 员工所在的在用科室 (t_bse_deptemp), 默认科室在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetOwnOpDeptByEmpId(string p_strEmpId, string p_strHjalririaID, out clsDepartmentVO[] p_objDeptArr)
        {
            p_objDeptArr = new clsDepartmentVO[0];
            DataTable dtbDept;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr, a.inpatientoroutpatient_int
                                                             from t_bse_deptdesc a, t_bse_deptemp b
                                                            where a.deptid_chr = b.deptid_chr and a.hjalririaid_chr = b.hjalririaid_chr
                                                              and b.empid_chr = ? and b.hjalririaid_chr = ? and a.status_int = 1
                                                            order by b.default_dept_int desc, a.code_vchr", out dtbDept, p_strEmpId, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            p_objDeptArr = new clsDepartmentVO[dtbDept.Rows.Count];
            for (int i = 0; i < p_objDeptArr.Length; i++)
            {
                DataRow dr = dtbDept.Rows[i];
                p_objDeptArr[i] = new clsDepartmentVO();
                p_objDeptArr[i].strDeptID = dr["deptid_chr"].ToString().Trim();
                p_objDeptArr[i].strDeptName = dr["deptname_vchr"].ToString().Trim();
                p_objDeptArr[i].strShortNo = dr["code_vchr"].ToString().Trim();
                p_objDeptArr[i].strPYCode = dr["pycode_chr"].ToString().Trim();
                p_objDeptArr[i].intInPatientOrOutPatient = dr["inpatientoroutpatient_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["inpatientoroutpatient_int"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 药房 (t_bse_medstore); strExpen 为调用方给的附加条件 (如 "and a.medstoreid_chr in (...)")
        /// </summary>
        [AutoComplete]
        public long m_mthMedstoreInfo(string p_strHjalririaId, out DataTable dt, string strExpen)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.medstoreid_chr, a.medstorename_vchr, a.deptid_chr from t_bse_medstore a
                                                     where a.hjalririaid_chr = ? " + (strExpen ?? "") + " order by a.medstoreid_chr", out dt, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_mthMedstoreInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable dt, string strExpen)
        {
            return m_mthMedstoreInfo(p_strHjalririaId, out dt, strExpen);
        }

        /// <summary>
        /// 处方的类型与其颜色 (t_opr_outpatientrecipe.type_int → t_bse_recipetype); 处方不存在时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeTypeInfo(string m_strRecipeID, string p_strHjalririaID, out clsRecipeType_VO m_objRTVO)
        {
            m_objRTVO = null;
            DataTable dtbType;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.type_int, b.typename_vchr, b.r_int, b.g_int, b.b_int, b.remark_vchr
                                                             from t_opr_outpatientrecipe a
                                                             left join t_bse_recipetype b on b.type_int = a.type_int and b.hjalririaid_chr = a.hjalririaid_chr
                                                            where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?", out dtbType, m_strRecipeID, p_strHjalririaID);
            if (lngRes <= 0 || dtbType.Rows.Count == 0)
                return lngRes;
            DataRow dr = dtbType.Rows[0];
            m_objRTVO = new clsRecipeType_VO();
            m_objRTVO.TYPE_INT = dr["type_int"] == DBNull.Value ? "1" : Convert.ToDecimal(dr["type_int"]).ToString("0");
            m_objRTVO.TYPENAME_VCHR = dr["typename_vchr"].ToString().Trim();
            m_objRTVO.R_INT = dr["r_int"] == DBNull.Value ? 255 : Convert.ToInt32(dr["r_int"]);
            m_objRTVO.G_INT = dr["g_int"] == DBNull.Value ? 255 : Convert.ToInt32(dr["g_int"]);
            m_objRTVO.B_INT = dr["b_int"] == DBNull.Value ? 255 : Convert.ToInt32(dr["b_int"]);
            m_objRTVO.REMARK_VCHR = dr["remark_vchr"].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 限额 (t_aid_prochargesquota): p_intType 1 为病人所属区域的限额 (t_bse_patient.district_vchr, flag 1), 2 为费别的限额 (flag 2);
        /// 按职称限额 (t_aid_prochargesquota_tech) 有该职称的一行时取它; 没有限额时返回 0 条
        /// </summary>
        [AutoComplete]
        public long m_lngGetQuota(int Type, string ID, string p_strTechnicalRank, string p_strHjalririaID, out decimal decQuota)
        {
            decQuota = 0;
            DataTable dtbQuota;
            string strCode = Type == 1 ? "(select p.district_vchr from t_bse_patient p where p.patientid_chr = ?)" : "?";
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl((select t.quotamoney_dec from t_aid_prochargesquota_tech t
                                                                       where t.pcqcode_vchr = a.pcqcode_vchr and t.flag_int = a.flag_int
                                                                         and t.technicalrank_chr = ? and t.hjalririaid_chr = ?), a.quotamoney_dec) as quota
                                                             from t_aid_prochargesquota a
                                                            where a.pcqcode_vchr = " + strCode + " and a.flag_int = ? and a.status_int = 1",
                out dtbQuota, p_strTechnicalRank ?? "", p_strHjalririaID, ID, (decimal)Type);
            if (lngRes <= 0 || dtbQuota.Rows.Count == 0)
                return 0;
            decQuota = dtbQuota.Rows[0]["quota"] == DBNull.Value ? 0 : Convert.ToDecimal(dtbQuota.Rows[0]["quota"]);
            return lngRes;
        }

        /// <summary>
        /// 传染病诊断别名 (t_cs_infectalias): ALIASNAME_VCHR
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfectAliasInfo(string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select t.infectionid, t.aliasname as aliasname_vchr, t.diseasetype from t_cs_infectalias t where t.hjalririaid_chr = ? order by t.aliasname",
                out dt, p_strHjalririaID);
        }
    }
}
