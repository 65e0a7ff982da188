using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ana.Control.Svc
{
    /// <summary>
    /// 科室与病区查询(010 Inf_clsHjalririaManagerService: clsPatientSelectedBaseInfoDomain, clsDcl_txtListView): 263 的同名类,
    /// 另加本接口多出的全部科室、住院科室、按属性取科室与按所给查询取数
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHjalririaManagerService : jalmeDor.Med.Base.Svc.clsHjalririaManagerService
    {
        /// <summary>
        /// 全部在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return m_lngGetAllAttributeDeptInfo(p_objPrincipal, out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 住院科室(属性 0000002, 住院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllInDept(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngGetAllDeptInfo(p_objPrincipal, "0000002", 1, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 某属性的在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptInfoByAttributeid(IPrincipal p_objPrincipal, string p_strAttributeid, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return m_lngGetAllDeptInfo(p_objPrincipal, p_strAttributeid, 0, out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 执行调用方给出的查询(010 txtListView 的取数语句)
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(p_strSQL, out p_dtbRecord);
        }
    }
}
