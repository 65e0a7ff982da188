using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 业务层：退药明细报表（换药、退药记录 t_opr_changemedicine）与它的医生、操作员、药品选择列表
    /// 调用者: Opd.Pharmacy.Gui (frmRecedeDrugDetail 的 clsDcl_RecedeDrugDetail，接口 Inf_clsSvc_RecedeDrugDetail_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_RecedeDrugDetail_Query : clsMiddleTierBase
    {
        public clsSvc_RecedeDrugDetail_Query()
            : base()
        {
            this.strObjectName = "clsSvc_RecedeDrugDetail_Query";
        }

        /// <summary>
        /// 退药明细：执行报表控制器按界面条件拼好的查询（clsCtl_Report_RecedeDrugDetail.m_mthFindRecedeDrugDetail）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecedeDrugDetail(string p_strSql, out DataTable p_dtDetail)
        {
            return clsParameterSqlTool.s_lngQuery(p_strSql, out p_dtDetail);
        }

        /// <summary>
        /// 在用员工（操作员）：ID、工号、姓名、拼音码
        /// </summary>
        [AutoComplete]
        public long m_lngGetEMP(string p_strHjalririaID, out DataTable p_dtDetail)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr
                                                      from t_bse_employee a
                                                     where a.hjalririaid_chr = ? and a.status_int = 1
                                                     order by a.empno_chr", out p_dtDetail, p_strHjalririaID);
        }

        /// <summary>
        /// 医生：有处方权的在用员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorEMP(string p_strHjalririaID, out DataTable p_dtDetail)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr
                                                      from t_bse_employee a
                                                     where a.hjalririaid_chr = ? and a.status_int = 1 and a.hasprescriptionright_chr = '1'
                                                     order by a.empno_chr", out p_dtDetail, p_strHjalririaID);
        }

        /// <summary>
        /// 药品（来源为药品的在用收费项目）：项目ID、名称、规格、拼音码
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicine(string p_strHjalririaID, out DataTable p_dtDetail)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itempycode_chr
                                                      from t_bse_chargeitem a
                                                     where a.hjalririaid_chr = ? and a.itemsrctype_int = 1 and nvl(a.ifstop_int, 0) = 0 and nvl(a.deleted_int, 0) = 0
                                                     order by a.itemname_vchr", out p_dtDetail, p_strHjalririaID);
        }
    }
}
