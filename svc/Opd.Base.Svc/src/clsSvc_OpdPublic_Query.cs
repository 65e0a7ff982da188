using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 业务层：门诊公用查询
    /// 调用者: Opd.Base.Gui (clsOpdBase: 门诊科室), Opd.Charge.Gui (开单科室名), Opd.Call.Led_3y_New (叫号屏科室设置)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_OpdPublic_Query : clsMiddleTierBase
    {
        public clsSvc_OpdPublic_Query()
            : base()
        {
            this.strObjectName = "clsSvc_OpdPublic_Query";
        }

        /// <summary>
        /// 门诊科室 (在用, 门诊或门诊住院共用): ID、名称、代码、拼音码、五笔码
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpDept(string p_strHjalririaId, out DataTable p_dtbDept)
        {
            string strSQL = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr, a.wbcode_chr
                                from t_bse_deptdesc a
                               where a.hjalririaid_chr = ?
                                 and a.status_int = 1
                                 and (a.inpatientoroutpatient_int is null or a.inpatientoroutpatient_int <> 1)
                               order by a.code_vchr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbDept, p_strHjalririaId);
        }
    }
}
