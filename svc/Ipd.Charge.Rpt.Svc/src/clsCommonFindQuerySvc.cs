using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院费用查询的查找病人(225 Inf_clsCommonFindQuerySvc): 病区床位与按住院号的病人, 及首个提交的中间层类里已有的方法, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCommonFindQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsDataOptimizingSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngDataOptimizing(string p_strSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsDataOptimizingSvc().m_lngDataOptimizing(p_strSql, p_lstTableName, p_strStartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISZYNoTransation_Svc (Ipd.Base.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngQuertPatientByNameAndSex(p_objPrincipal, p_strName, p_strSex, p_blnIsMatch, p_strStartBirth, p_strEndBirth, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 病区的床位与床上病人(217 clsCommonQuery 的病区床位)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedinfo(IPrincipal p_objPrincipal, string AreaID, int status, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetBedinfoByNurseUnit(p_objPrincipal, AreaID, status, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记(217 clsCommonQuery.m_lngGetPatientinfoByNO): type 1 按身份证号, 3 按登记号或住院号, 其他按住院号
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, string no, out DataTable dt, int type, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetPatientinfoByNO(p_objPrincipal, no, out dt, 0, type, p_strHjalririaID);
        }

        /// <summary>
        /// 住院号的住院登记
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, string Zyh, out DataTable dt, string p_strHjalririaID)
        {
            return m_lngGetPatientinfoByZyh(p_objPrincipal, Zyh, out dt, 2, p_strHjalririaID);
        }
    }
}
