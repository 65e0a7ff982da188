using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房(239): 问题医嘱(药师给医生的留言, t_bih_problemsdoctor), 集中摆药查询的个人保存条件(t_bih_putmedquerycond)
    /// </summary>
    public partial class clsTalleRioedStoreManageSvc
    {
        /// <summary>
        /// 药师就一条摆药明细给医生留言
        /// </summary>
        [AutoComplete]
        public long m_lngProblemsDoctor(IPrincipal p_objPrincipal, string m_strPutmeddetailid, string m_strMessage, string m_strPharmacistID, string m_strPharmacistName, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bih_problemsdoctor (putmeddetailid_chr, hjalririaid_chr, message_vchr, pharmacistid_chr, pharmacistname_vchr, create_dat)
values (?, ?, ?, ?, ?, sysdate)", m_strPutmeddetailid, p_strHjalririaID, m_strMessage, m_strPharmacistID, m_strPharmacistName);
        }

        /// <summary>
        /// 保存员工的集中摆药查询条件: 界面(列表)名、列名、条件、条件名
        /// </summary>
        public long m_lngSaveData(string KJName, string ComName, string TJName, string ZDName, string strHJALRIRIAID_CHR, string m_strEmpID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bih_putmedquerycond (empid_chr, hjalririaid_chr, kjname_vchr, comname_vchr, tjname_vchr, zdname_vchr, create_dat)
values (?, ?, ?, ?, ?, ?, sysdate)", m_strEmpID, strHJALRIRIAID_CHR, KJName, ComName, TJName, ZDName);
        }

        /// <summary>
        /// 员工保存的集中摆药查询条件
        /// </summary>
        public long m_lngSelectData(string HJALRIRIAID_CHR, string EmpID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select kjname_vchr, comname_vchr, tjname_vchr, zdname_vchr, create_dat
  from t_bih_putmedquerycond
 where hjalririaid_chr = ?
   and empid_chr = ?
 order by create_dat", out dtResult, HJALRIRIAID_CHR, EmpID);
        }

        /// <summary>
        /// 删除员工保存的一条查询条件(按条件)
        /// </summary>
        public long m_lngDeleteData(string HJALRIRIAID_CHR, string EmpID, string strDelete)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bih_putmedquerycond where hjalririaid_chr = ? and empid_chr = ? and tjname_vchr = ?", HJALRIRIAID_CHR, EmpID, strDelete);
        }
    }
}
