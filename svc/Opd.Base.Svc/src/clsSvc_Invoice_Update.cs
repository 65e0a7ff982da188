using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 业务层：门诊发票号保存
    /// 调用者: Opd.Base.Gui (clsOpdInvoice.m_blnSaveCurrInvoiceNo, 收费结账后记下收费员用到的发票号)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_Invoice_Update : clsMiddleTierBase
    {
        public clsSvc_Invoice_Update()
            : base()
        {
            this.strObjectName = "clsSvc_Invoice_Update";
        }

        /// <summary>
        /// 记下收费员当前发票号 (每人每种发票一行)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCurrInvoiceNo(string p_strOpEmpId, string p_strInvoiceNo, int p_intType, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_operinvonorecord set invono_vchr = ?, usedate_dat = sysdate where operid_chr = ? and type_int = ? and hjalririaid_chr = ?",
                out lngAffected, p_strInvoiceNo, p_strOpEmpId, p_intType, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_operinvonorecord (operid_chr, invono_vchr, usedate_dat, type_int, hjalririaid_chr) values (?, ?, sysdate, ?, ?)",
                    p_strOpEmpId, p_strInvoiceNo, p_intType, p_strHjalririaID);
            }
            return lngRes;
        }
    }
}
