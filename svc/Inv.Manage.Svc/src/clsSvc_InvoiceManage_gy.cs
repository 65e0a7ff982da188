using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Inv.Manage.Svc
{
    /// <summary>
    /// 发票领用(gy, 203 Inf_clsSvc_InvoiceManage_Query_gy): 按类别 mz 门诊(t_opr_opinvoiceman, 类型 1 收费 2 挂号)、zy 住院(t_opr_bih_invoiceman,
    /// 类型 0 收费 1 预交金)的领用号段, 列为 领用人ID、工号、姓名、起始号、终止号、类型
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_InvoiceManage_Query_gy : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsSvc_InvoiceManage_Query_gy()
        {
        }

        internal static string s_strTable(string p_strClass)
        {
            return p_strClass == "zy" ? "t_opr_bih_invoiceman" : "t_opr_opinvoiceman";
        }

        /// <summary>
        /// 查询员工(ID, 空为全部)领用的该类别号段
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strClass, string p_strEmpId, string p_strHjalririaID, out DataTable p_dtRecord)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.appuserid_chr, e.empno_chr, e.lastname_vchr, t.invoicenofrom_vchr, t.invoicenoto_vchr, t.type_int
                                                      from " + s_strTable(p_strClass) + @" t
                                                      left join t_bse_employee e on e.empid_chr = t.appuserid_chr and e.hjalririaid_chr = t.hjalririaid_chr
                                                     where t.hjalririaid_chr = ? and t.status_int = 1 and (coalesce(?, '') = '' or t.appuserid_chr = ?)
                                                     order by t.apply_dat, t.appid_chr", out p_dtRecord, p_strHjalririaID, p_strEmpId ?? string.Empty, p_strEmpId ?? string.Empty);
        }

        /// <summary>
        /// 按员工号查询员工ID与姓名
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeByNO(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName)
        {
            return clsSvc_InvoiceManage_Query.s_lngGetEmployeeByNO(p_strEmpNo, p_strHjalririaID, out p_strEmpId, out p_strEmpName);
        }

        /// <summary>
        /// 按员工号查询员工(外部人事系统不在此, 查本院员工表): p_strEmpId 返回工号
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeNameByNO(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName)
        {
            p_strEmpId = string.Empty;
            p_strEmpName = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select empno_chr, lastname_vchr from t_bse_employee where (empno_chr = ? or empid_chr = ?) and hjalririaid_chr = ?",
                                                         out dtbResult, p_strEmpNo, p_strEmpNo, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strEmpId = dtbResult.Rows[0][0].ToString();
                p_strEmpName = dtbResult.Rows[0][1].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 号段是否已被使用: 该类别已开出的发票(门诊 t_opr_outpatientrecipeinv, 住院 t_opr_bih_invoice2)落在号段内,
        /// 或其他员工领用的正常号段与之相交
        /// </summary>
        [AutoComplete]
        public long m_lngCheckInvoiceNOIsUsed(IPrincipal p_objPrincipal, string p_strEmpID, string strType, string p_strMinInvoiceNo, string p_strMaxInvoiceNo, string p_strHjalririaID, out bool p_blnIsUsed)
        {
            long lngRes = clsSvc_InvoiceManage_Query.s_lngCountInvoice(strType == "zy" ? "t_opr_bih_invoice2" : "t_opr_outpatientrecipeinv",
                                                                        p_strMinInvoiceNo, p_strMaxInvoiceNo, null, p_strHjalririaID, out p_blnIsUsed);
            if (lngRes < 0 || p_blnIsUsed)
            {
                return lngRes;
            }
            DataTable dtbResult;
            lngRes = clsParameterSqlTool.s_lngQuery("select count(*) from " + s_strTable(strType) + @" where hjalririaid_chr = ? and status_int = 1 and appuserid_chr <> coalesce(?, ' ')
                                                        and length(invoicenofrom_vchr) = length(?) and invoicenofrom_vchr <= ? and invoicenoto_vchr >= ?",
                                                    out dtbResult, p_strHjalririaID, p_strEmpID ?? string.Empty, p_strMinInvoiceNo, p_strMaxInvoiceNo, p_strMinInvoiceNo);
            if (lngRes < 0)
            {
                p_blnIsUsed = true;
                return -1;
            }
            p_blnIsUsed = Convert.ToInt32(dtbResult.Rows[0][0]) > 0;
            return 1;
        }
    }

    /// <summary>
    /// 发票领用存入(gy, 203 Inf_clsSvc_InvoiceManage_Update_gy)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsSvc_InvoiceManage_Update_gy : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsSvc_InvoiceManage_Update_gy()
        {
        }

        /// <summary>
        /// 存入领用号段; p_intTypeId 为界面的操作内容序号: 0 门诊挂号, 1 门诊收费, 2 住院预交金, 3 住院收费
        /// </summary>
        [AutoComplete]
        public long m_lngDoAddNewT_opr_opinvoiceman(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strEmpID, string p_strEmpName, string p_strMinNo, string p_strMaxNo, int p_intTypeId, string p_strHjalririaid)
        {
            int[] intTypes = new int[] { 2, 1, 1, 0 };
            if (p_intTypeId < 0 || p_intTypeId > 3 || string.IsNullOrEmpty(p_strEmpID))
            {
                return -1;
            }
            string strAppId;
            return clsSvc_InvoiceManage_Update.s_lngAddRange(clsSvc_InvoiceManage_Query_gy.s_strTable(p_intTypeId < 2 ? "mz" : "zy"), p_strMinNo, p_strMaxNo, null,
                                                             p_strEmpID, p_strEmpID, intTypes[p_intTypeId], p_strHjalririaid, out strAppId);
        }
    }
}
