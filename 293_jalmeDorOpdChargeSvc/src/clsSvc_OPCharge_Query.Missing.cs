using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// Queries of the charge service that its callers name and no file held: the outpatient doctors (charge screen,
    /// pharmacy window, appointments) and an employee's login row by work number (settlement screen).
    /// </summary>
    public partial class clsSvc_OPCharge_Query
    {
        /// <summary>
        /// 医生 (有职称的在职员工): 工号、姓名、默认科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctor(string p_strHjalririaID, out DataTable dtResult)
        {
            string strSQL = @"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr, a.technicalrank_chr, c.deptid_chr, c.deptname_vchr
                                from t_bse_employee a
                                left join t_bse_deptemp b on a.empid_chr = b.empid_chr and b.hjalririaid_chr = a.hjalririaid_chr and b.default_dept_int = 1
                                left join t_bse_deptdesc c on b.deptid_chr = c.deptid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                               where a.hjalririaid_chr = ?
                                 and a.status_int = 1
                               order by a.empno_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 按工号取员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetLoginAffirm(string p_strHjalririaId, string empNO, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select a.empid_chr, a.empno_chr, a.lastname_vchr from t_bse_employee a where a.empno_chr = ? and a.hjalririaid_chr = ?",
                out dtResult, empNO, p_strHjalririaId);
        }

        /// <summary>
        /// 中药处方明细 (合并处方 frmOPUnionRecipe): 项目名 itemname、规格 dec、付数 times、每付量 min_qty_dec、单价 price、金额 summoney;
        /// flag (收费员开的处方) 读 t_opr_outpatientcmrecipede, 否则医生的临时明细 t_tmp_outpatientcmrecipede
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail2(System.Security.Principal.IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore)
        {
            string strSQL = @"select a.outpatrecipedeid_chr, a.itemid_chr, nvl(a.itemname_vchr, d.itemname_vchr) as itemname, nvl(a.itemspec_vchr, d.itemspec_vchr) as dec,
                                     a.times_int as times, a.min_qty_dec, a.unitprice_mny as price, a.tolprice_mny as summoney, a.unitid_chr, a.usageid_chr,
                                     a.execdeptid_chr, a.execdeptname_vchr, a.rowno_chr
                                from " + (flag ? "t_opr_outpatientcmrecipede" : "t_tmp_outpatientcmrecipede") + @" a
                                left join t_bse_chargeitem d on d.itemid_chr = a.itemid_chr and d.hjalririaid_chr = a.hjalririaid_chr
                               where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?
                               order by a.rowno_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dt, ID, p_strHjalririaID);
        }
    }
}
