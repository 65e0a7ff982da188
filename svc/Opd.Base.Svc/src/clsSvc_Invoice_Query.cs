using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 业务层：门诊发票号查询
    /// 调用者: Opd.Base.Gui (clsOpdInvoice: 收费员当前发票号、发票号是否已用)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_Invoice_Query : clsMiddleTierBase
    {
        public clsSvc_Invoice_Query()
            : base()
        {
            this.strObjectName = "clsSvc_Invoice_Query";
        }

        /// <summary>
        /// 收费员上次用到的发票号 (按发票类型); 没有记录时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperInvoNO(string p_strOpEmpId, int p_intType, string p_strHjalririaID, out string p_strInvoNo)
        {
            p_strInvoNo = "";
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select a.invono_vchr from t_opr_bih_operinvonorecord a where a.operid_chr = ? and a.type_int = ? and a.hjalririaid_chr = ?",
                out dtResult, p_strOpEmpId, p_intType, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                p_strInvoNo = dtResult.Rows[0]["invono_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 发票号已开过 (门诊发票表有此号) 时返回 true
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckInvoice(string strInvoiceNo, string p_strHjalririaID)
        {
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select a.invoiceno_vchr from t_opr_outpatientrecipeinv a where a.invoiceno_vchr = ? and a.hjalririaid_chr = ?",
                out dtResult, strInvoiceNo, p_strHjalririaID);
            return lngRes > 0 && dtResult.Rows.Count > 0;
        }

        /// <summary>
        /// 收费员当前使用的发票段 (minno_vchr, maxno_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpCurrInvoNoScope(string p_strHjalririaId, string p_strEmpId, out DataTable p_dtRecord, int p_intTypeId)
        {
            return clsParameterSqlTool.s_lngQuery("select a.empid_chr, a.type_int, a.minno_vchr, a.maxno_vchr from t_opr_empcurrinvoscope a where a.empid_chr = ? and a.type_int = ? and a.hjalririaid_chr = ?",
                out p_dtRecord, p_strEmpId, p_intTypeId, p_strHjalririaId);
        }

        /// <summary>
        /// 领给收费员的在用发票段 (t_opr_opinvoiceman: invoicenofrom_vchr, invoicenoto_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAssignToEmpInvoRange(string p_strEmpId, string p_strHjalririaID, out DataTable p_dtbRecord)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.appid_chr, a.invoicenofrom_vchr, a.invoicenoto_vchr, a.type_int, a.apply_dat from t_opr_opinvoiceman a
                                                     where a.appuserid_chr = ? and a.hjalririaid_chr = ? and nvl(a.status_int, 1) = 1 order by a.invoicenofrom_vchr",
                out p_dtbRecord, p_strEmpId, p_strHjalririaID);
        }
    }
}
