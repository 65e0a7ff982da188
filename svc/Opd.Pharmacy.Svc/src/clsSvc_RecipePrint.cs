using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 业务层：处方集中打印的查询（处方列表与它们的发药状态、病人身份、发票的处方）
    /// 调用者: Opd.Pharmacy.Gui(frmRecipeBatchPrint, 接口 Inf_clsSvc_RecipePrint_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_RecipePrint_Query : clsMiddleTierBase
    {
        public clsSvc_RecipePrint_Query()
            : base()
        {
            this.strObjectName = "clsSvc_RecipePrint_Query";
        }

        /// <summary>
        /// 处方列表（dt）与处方的发药记录（dtMed）
        /// m_intPrinted: 0 全部 1 未打印 2 已打印；m_intRecipeType: 处方类型下拉的序号（0 普通 … 5 精二，6 全部，类型号为序号加一）；
        /// RecipeStatus: 0 全部 1 已提交（4） 2 已收费（2、3） 3 已发药（发药记录状态 3，可限药房 p_strMedstoreID）；
        /// 日期为处方日期（含首尾两天）；医生、科室、病人身份为空时不限；收费员、结帐员按处方的发票（录入人、结帐人）；
        /// 金额上下限（-1 不限）按处方明细金额合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeList(int m_intPrinted, int m_intRecipeType, string p_strDocId, string p_strDeptID, int RecipeStatus, string BeginDate, string EndDate,
            string p_strMedstoreID, string strHjalririaId, out DataTable dt, out DataTable dtMed, decimal p_decMinMedMoney, decimal p_decMaxMedMoney,
            string p_strPayTypeId, string p_strChargeEmpId, string p_strRecEmpId)
        {
            dtMed = null;
            List<object> lstPara = new List<object>();
            StringBuilder sbWhere = new StringBuilder();
            lstPara.Add(strHjalririaId);
            DateTime datBegin, datEnd;
            if (!DateTime.TryParse(BeginDate, out datBegin)) datBegin = DateTime.Today;
            if (!DateTime.TryParse(EndDate, out datEnd)) datEnd = DateTime.Today;
            sbWhere.Append(" and r.recorddate_dat >= ? and r.recorddate_dat < ?");
            lstPara.Add(datBegin.Date);
            lstPara.Add(datEnd.Date.AddDays(1));
            if (m_intPrinted == 1)
                sbWhere.Append(" and coalesce(r.centerprinted_int, 0) = 0");
            else if (m_intPrinted == 2)
                sbWhere.Append(" and r.centerprinted_int = 1");
            if (m_intRecipeType >= 0 && m_intRecipeType < 6)
            {
                sbWhere.Append(" and r.type_int = ?");
                lstPara.Add((decimal)(m_intRecipeType + 1));
            }
            if (RecipeStatus == 1)
                sbWhere.Append(" and r.pstauts_int = 4");
            else if (RecipeStatus == 2)
                sbWhere.Append(" and r.pstauts_int in (2, 3)");
            else if (RecipeStatus == 3)
            {
                sbWhere.Append(@" and exists (select 1 from t_opr_recipesendentry e join t_opr_recipesend s on s.sid_int = e.sid_int and s.hjalririaid_chr = e.hjalririaid_chr
                                               where e.outpatrecipeid_chr = r.outpatrecipeid_chr and e.hjalririaid_chr = r.hjalririaid_chr and s.pstatus_int = 3");
                if (!string.IsNullOrEmpty(p_strMedstoreID))
                {
                    sbWhere.Append(" and s.medstoreid_chr = ?");
                    lstPara.Add(p_strMedstoreID);
                }
                sbWhere.Append(")");
            }
            if (!string.IsNullOrEmpty(p_strDocId))
            {
                sbWhere.Append(" and r.diagdr_chr = ?");
                lstPara.Add(p_strDocId);
            }
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                sbWhere.Append(" and r.diagdept_chr = ?");
                lstPara.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strPayTypeId))
            {
                sbWhere.Append(" and r.paytypeid_chr = ?");
                lstPara.Add(p_strPayTypeId);
            }
            if (!string.IsNullOrEmpty(p_strChargeEmpId))
            {
                sbWhere.Append(" and exists (select 1 from t_opr_outpatientrecipeinv v where v.outpatrecipeid_chr = r.outpatrecipeid_chr and v.hjalririaid_chr = r.hjalririaid_chr and v.recordemp_chr = ?)");
                lstPara.Add(p_strChargeEmpId);
            }
            if (!string.IsNullOrEmpty(p_strRecEmpId))
            {
                sbWhere.Append(" and exists (select 1 from t_opr_outpatientrecipeinv v where v.outpatrecipeid_chr = r.outpatrecipeid_chr and v.hjalririaid_chr = r.hjalririaid_chr and v.balanceemp_chr = ?)");
                lstPara.Add(p_strRecEmpId);
            }
            string strMoney = "(select coalesce(sum(d.tolprice_mny), 0) from t_opr_outpatientpwmrecipede d where d.outpatrecipeid_chr = r.outpatrecipeid_chr and d.hjalririaid_chr = r.hjalririaid_chr)";
            if (p_decMinMedMoney >= 0)
            {
                sbWhere.Append(" and " + strMoney + " >= ?");
                lstPara.Add(p_decMinMedMoney);
            }
            if (p_decMaxMedMoney >= 0)
            {
                sbWhere.Append(" and " + strMoney + " <= ?");
                lstPara.Add(p_decMaxMedMoney);
            }

            string strSql = @"select r.outpatrecipeid_chr, r.patientid_chr, r.diagdr_chr, r.diagdept_chr, r.recorddate_dat, r.pstauts_int, r.type_int, r.paytypeid_chr,
                                     coalesce(r.centerprinted_int, 0) as centerprinted_int,
                                     e.lastname_vchr as diagempname, d.deptname_vchr as diagdeptname,
                                     (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr) as patientcardid_chr,
                                     p.lastname_vchr as name_vchr, p.sex_chr, p.birth_dat, h.diag_vchr,
                                     (select max(s.pstatus_int) from t_opr_recipesendentry se join t_opr_recipesend s on s.sid_int = se.sid_int and s.hjalririaid_chr = se.hjalririaid_chr
                                       where se.outpatrecipeid_chr = r.outpatrecipeid_chr and se.hjalririaid_chr = r.hjalririaid_chr) as medpstatus_int,
                                     (select max(te.lastname_vchr) from t_opr_recipesendentry se join t_opr_recipesend s on s.sid_int = se.sid_int and s.hjalririaid_chr = se.hjalririaid_chr
                                        join t_bse_employee te on te.empid_chr = s.treatemp_chr
                                       where se.outpatrecipeid_chr = r.outpatrecipeid_chr and se.hjalririaid_chr = r.hjalririaid_chr) as treatempname,
                                     (select max(sn.lastname_vchr) from t_opr_recipesendentry se join t_opr_recipesend s on s.sid_int = se.sid_int and s.hjalririaid_chr = se.hjalririaid_chr
                                        join t_bse_employee sn on sn.empid_chr = s.sendemp_chr
                                       where se.outpatrecipeid_chr = r.outpatrecipeid_chr and se.hjalririaid_chr = r.hjalririaid_chr) as sendempname
                                from t_opr_outpatientrecipe r
                                left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                left join t_bse_employee e on e.empid_chr = r.diagdr_chr
                                left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr
                                left join t_opr_outpatientcasehis h on h.casehisid_chr = r.casehisid_chr and h.hjalririaid_chr = r.hjalririaid_chr
                               where r.hjalririaid_chr = ?" + sbWhere.ToString() + @"
                               order by r.recorddate_dat, r.outpatrecipeid_chr";
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dt, lstPara.ToArray());
            if (lngRes <= 0)
                return lngRes;

            List<object> lstMedPara = new List<object>(lstPara);
            lstMedPara.Insert(0, strHjalririaId);
            return clsParameterSqlTool.s_lngQuery(@"select se.outpatrecipeid_chr, s.sid_int, s.medstoreid_chr, s.pstatus_int, coalesce(s.partreturnflag_int, 0) as partreturnflag_int,
                                                           te.lastname_vchr as treatempname, sn.lastname_vchr as sendempname
                                                      from t_opr_recipesendentry se
                                                      join t_opr_recipesend s on s.sid_int = se.sid_int and s.hjalririaid_chr = se.hjalririaid_chr
                                                      left join t_bse_employee te on te.empid_chr = s.treatemp_chr
                                                      left join t_bse_employee sn on sn.empid_chr = s.sendemp_chr
                                                     where se.hjalririaid_chr = ?
                                                       and se.outpatrecipeid_chr in (select r.outpatrecipeid_chr from t_opr_outpatientrecipe r where r.hjalririaid_chr = ?" + sbWhere.ToString() + @")
                                                     order by se.outpatrecipeid_chr, s.sid_int", out dtMed, lstMedPara.ToArray());
        }

        /// <summary>
        /// 病人身份（在用的）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientPayType(string p_strHjalririaID, out DataTable p_dtbPayType)
        {
            return clsParameterSqlTool.s_lngQuery(@"select paytypeid_chr, paytypeno_vchr, paytypename_vchr
                                                      from t_bse_patientpaytype
                                                     where hjalririaid_chr = ? and coalesce(isusing_num, 1) = 1
                                                     order by paytypeno_vchr, paytypeid_chr", out p_dtbPayType, p_strHjalririaID);
        }

        /// <summary>
        /// 发票号所收的处方
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeIdByInvo(string p_strInvo, string p_strHjalririaID, out List<string> p_lstRecipeId)
        {
            p_lstRecipeId = new List<string>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct outpatrecipeid_chr from t_opr_outpatientrecipeinv
                                                            where invoiceno_vchr = ? and hjalririaid_chr = ?", out dt, p_strInvo, p_strHjalririaID);
            foreach (DataRow dr in dt.Rows)
                p_lstRecipeId.Add(dr["outpatrecipeid_chr"].ToString());
            return lngRes;
        }

        /// <summary>
        /// 门诊科室（Opd.Base.Svc 的门诊科室）
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpDept(string p_strHjalririaID, out DataTable p_dtbDept)
        {
            return new jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Query().m_lngGetOpDept(p_strHjalririaID, out p_dtbDept);
        }

        /// <summary>
        /// 有处方权的医生（科室为空时全部）：工号、姓名、拼音码、五笔码、ID、科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPDoctor(string p_strDeptId, string p_strHjalririaID, out DataTable dtbTemp)
        {
            jalmeDor.Opd.ValueObject.clsEmployeeVO[] arrEmp;
            long lngRes = new jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Query().m_lngGetOPDoctor(p_strHjalririaID, p_strDeptId, out arrEmp);
            dtbTemp = new DataTable();
            foreach (string strColumn in new[] { "empno_chr", "lastname_vchr", "pycode_chr", "wbcode_vchr", "empid_chr", "deptid_chr" })
                dtbTemp.Columns.Add(strColumn);
            foreach (jalmeDor.Opd.ValueObject.clsEmployeeVO objEmp in arrEmp ?? new jalmeDor.Opd.ValueObject.clsEmployeeVO[0])
                dtbTemp.Rows.Add(objEmp.strEmpNO, objEmp.strName, objEmp.strPYCode, objEmp.strWBCode, objEmp.strEmpID, objEmp.strDEPTID_CHR);
            return lngRes;
        }
    }

    /// <summary>
    /// 业务层：处方集中打印的更新（打过的处方记下已打印）
    /// 调用者: Opd.Pharmacy.Gui(frmRecipeBatchPrint, 接口 Inf_clsSvc_RecipePrint_Update)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_RecipePrint_Update : clsMiddleTierBase
    {
        public clsSvc_RecipePrint_Update()
            : base()
        {
            this.strObjectName = "clsSvc_RecipePrint_Update";
        }

        /// <summary>
        /// 把处方记为已集中打印（centerprinted_int = 1）；空列表返回 1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipePrnFlagByArr(string p_strHjalririaID, List<string> RecipeIDArr)
        {
            long lngRes = 1;
            if (RecipeIDArr == null)
                return lngRes;
            foreach (string strRecipeID in RecipeIDArr)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set centerprinted_int = 1 where outpatrecipeid_chr = ? and hjalririaid_chr = ?", strRecipeID, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }
    }
}
