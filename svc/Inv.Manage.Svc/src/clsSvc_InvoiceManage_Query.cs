using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Inv.Manage.Svc
{
    /// <summary>
    /// 发票领发查询(203 Inf_clsSvc_InvoiceManage_Query): 发给收费员的门诊发票号段(t_opr_opinvoiceman)、员工、号段内已开或作废的门诊发票(t_opr_outpatientrecipeinv)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_InvoiceManage_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsSvc_InvoiceManage_Query()
        {
        }

        /// <summary>
        /// 查询发票领发表数据(领用日期 yyyy-mm-dd 区间、领用人, 空为不限)
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, string p_strHjalririaID, out clsT_opr_opinvoiceman_VO[] p_objResultArr)
        {
            return m_lngGetApplyInvoice(p_strStartapply_dat, p_strEndapply_dat, p_strAppuserid_chr, null, p_strHjalririaID, out p_objResultArr);
        }

        /// <summary>
        /// 同上, 只取一种发票类型(type_int)
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, int p_intInvType, string p_strHjalririaID, out clsT_opr_opinvoiceman_VO[] p_objResultArr)
        {
            return m_lngGetApplyInvoice(p_strStartapply_dat, p_strEndapply_dat, p_strAppuserid_chr, p_intInvType, p_strHjalririaID, out p_objResultArr);
        }

        private long m_lngGetApplyInvoice(string p_strStart, string p_strEnd, string p_strAppuserid, int? p_intInvType, string p_strHjalririaID, out clsT_opr_opinvoiceman_VO[] p_objResultArr)
        {
            p_objResultArr = new clsT_opr_opinvoiceman_VO[0];
            string strSql = @"select t.appid_chr, t.invoicenofrom_vchr, t.invoicenoto_vchr, to_char(t.apply_dat, 'yyyy-mm-dd hh24:mi:ss') as apply_dat,
                                     t.appuserid_chr, a.lastname_vchr as appusername_chr, t.operatorid_chr, b.lastname_vchr as operatorname_chr,
                                     t.canceluserid_chr, c.lastname_vchr as cancelusername_chr, t.status_int,
                                     to_char(t.cancel_dat, 'yyyy-mm-dd hh24:mi:ss') as cancel_dat, t.type_int
                                from t_opr_opinvoiceman t
                                left join t_bse_employee a on a.empid_chr = t.appuserid_chr and a.hjalririaid_chr = t.hjalririaid_chr
                                left join t_bse_employee b on b.empid_chr = t.operatorid_chr and b.hjalririaid_chr = t.hjalririaid_chr
                                left join t_bse_employee c on c.empid_chr = t.canceluserid_chr and c.hjalririaid_chr = t.hjalririaid_chr
                               where t.hjalririaid_chr = ?";
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            if (p_intInvType.HasValue)
            {
                strSql += " and t.type_int = ?";
                lstValue.Add(p_intInvType.Value);
            }
            if (!string.IsNullOrEmpty(p_strStart))
            {
                strSql += " and t.apply_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                lstValue.Add(p_strStart + " 00:00:00");
            }
            if (!string.IsNullOrEmpty(p_strEnd))
            {
                strSql += " and t.apply_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                lstValue.Add(p_strEnd + " 23:59:59");
            }
            if (!string.IsNullOrEmpty(p_strAppuserid))
            {
                strSql += " and t.appuserid_chr = ?";
                lstValue.Add(p_strAppuserid);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by t.apply_dat, t.appid_chr", out dtbResult, lstValue.ToArray());
            if (lngRes < 0)
            {
                return -1;
            }
            p_objResultArr = new clsT_opr_opinvoiceman_VO[dtbResult.Rows.Count];
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                DataRow dr = dtbResult.Rows[i];
                clsT_opr_opinvoiceman_VO objVO = new clsT_opr_opinvoiceman_VO();
                objVO.m_strAPPID_CHR = dr["appid_chr"].ToString();
                objVO.m_strINVOICENOFROM_VCHR = dr["invoicenofrom_vchr"].ToString();
                objVO.m_strINVOICENOTO_VCHR = dr["invoicenoto_vchr"].ToString();
                objVO.m_strAPPLY_DAT = dr["apply_dat"].ToString();
                objVO.m_strAPPUSERID_CHR = dr["appuserid_chr"].ToString();
                objVO.m_strAPPUSERNAME_CHR = dr["appusername_chr"].ToString();
                objVO.m_strOPERATORID_CHR = dr["operatorid_chr"].ToString();
                objVO.m_strOPERATORNAME_CHR = dr["operatorname_chr"].ToString();
                objVO.m_strCANCELUSERID_CHR = dr["canceluserid_chr"].ToString();
                objVO.m_strCANCELUSERNAME_CHR = dr["cancelusername_chr"].ToString();
                objVO.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"] == DBNull.Value ? 0 : dr["status_int"]);
                objVO.m_strCANCEL_DAT = dr["cancel_dat"].ToString();
                objVO.m_intType = Convert.ToInt32(dr["type_int"] == DBNull.Value ? 0 : dr["type_int"]);
                p_objResultArr[i] = objVO;
            }
            return 1;
        }

        /// <summary>
        /// 按员工号查询员工ID与姓名, 查无此人时两者为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeByNO(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName)
        {
            return s_lngGetEmployeeByNO(p_strEmpNo, p_strHjalririaID, out p_strEmpId, out p_strEmpName);
        }

        internal static long s_lngGetEmployeeByNO(string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName)
        {
            p_strEmpId = string.Empty;
            p_strEmpName = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select empid_chr, lastname_vchr from t_bse_employee where empno_chr = ? and hjalririaid_chr = ?",
                                                         out dtbResult, (p_strEmpNo ?? string.Empty).Trim(), p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strEmpId = dtbResult.Rows[0]["empid_chr"].ToString();
                p_strEmpName = dtbResult.Rows[0]["lastname_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 按员工ID查询员工姓名
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeByID(IPrincipal p_objPrincipal, string p_strEmpId, string p_strHjalririaID, out string p_strEmpName)
        {
            p_strEmpName = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lastname_vchr from t_bse_employee where empid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strEmpId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strEmpName = dtbResult.Rows[0][0].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 号段内(同长度的号码按字符比较)有门诊发票已开出时为已使用
        /// </summary>
        [AutoComplete]
        public long m_lngCheckInvoiceNOIsUsed(IPrincipal p_objPrincipal, string p_strMinInvoiceNo, string p_strMaxInvoiceNo, string p_strHjalririaID, out bool p_blnIsUsed)
        {
            return s_lngCountInvoice("t_opr_outpatientrecipeinv", p_strMinInvoiceNo, p_strMaxInvoiceNo, null, p_strHjalririaID, out p_blnIsUsed);
        }

        /// <summary>
        /// 领用记录的号段内有作废(status_int 0)的门诊发票时为有作废
        /// </summary>
        [AutoComplete]
        public long m_lngCheckInvoiceNOIsCancel(IPrincipal p_objPrincipal, string p_strAppid_chr, string p_strHjalririaID, out bool p_blnIsUsed)
        {
            p_blnIsUsed = true;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select invoicenofrom_vchr, invoicenoto_vchr from t_opr_opinvoiceman where appid_chr = ? and hjalririaid_chr = ?",
                                                         out dtbResult, p_strAppid_chr, p_strHjalririaID);
            if (lngRes < 0 || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            return s_lngCountInvoice("t_opr_outpatientrecipeinv", dtbResult.Rows[0][0].ToString(), dtbResult.Rows[0][1].ToString(), 0, p_strHjalririaID, out p_blnIsUsed);
        }

        /// <summary>
        /// 发票表 p_strTable 中号段内(状态为 p_intStatus, 空为任意)的发票是否存在
        /// </summary>
        internal static long s_lngCountInvoice(string p_strTable, string p_strMinNo, string p_strMaxNo, int? p_intStatus, string p_strHjalririaID, out bool p_blnExists)
        {
            p_blnExists = true;
            string strSql = "select count(*) from " + p_strTable + @" where length(invoiceno_vchr) = length(?) and invoiceno_vchr >= ? and invoiceno_vchr <= ?
                                 and hjalririaid_chr = ?";
            List<object> lstValue = new List<object>(new object[] { p_strMinNo, p_strMinNo, p_strMaxNo, p_strHjalririaID });
            if (p_intStatus.HasValue)
            {
                strSql += " and status_int = ?";
                lstValue.Add(p_intStatus.Value);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbResult, lstValue.ToArray());
            if (lngRes < 0)
            {
                return -1;
            }
            p_blnExists = Convert.ToInt32(dtbResult.Rows[0][0]) > 0;
            return 1;
        }
    }
}
