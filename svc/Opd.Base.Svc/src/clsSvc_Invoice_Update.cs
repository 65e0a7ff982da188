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

        /// <summary>
        /// 收费员当前使用的发票段 (每人每种发票一行)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveEmpCurrInvoNoScope(string p_strHjalririaId, string p_strEmpID, string p_strMinNo, string p_strMaxNo, int p_intTypeId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_empcurrinvoscope set minno_vchr = ?, maxno_vchr = ?, modifydate_dat = sysdate where empid_chr = ? and type_int = ? and hjalririaid_chr = ?",
                out lngAffected, p_strMinNo, p_strMaxNo, p_strEmpID, p_intTypeId, p_strHjalririaId);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_empcurrinvoscope (empid_chr, type_int, minno_vchr, maxno_vchr, modifydate_dat, hjalririaid_chr) values (?, ?, ?, ?, sysdate, ?)",
                    p_strEmpID, p_intTypeId, p_strMinNo, p_strMaxNo, p_strHjalririaId);
            }
            return lngRes;
        }

        /// <summary>
        /// 发票重打: 记下收费流水 p_strSeqId 由旧号 p_strOldInvoiceNo 重打为新号 p_strNewInvoiceNo (t_opr_invoicerepeatprint)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRepeatPrintInoviceNo(string p_strHjalririaId, int p_intType, string p_strSeqId, string p_strOldInvoiceNo, string p_strNewInvoiceNo, string p_strOpEmpId)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_invoicerepeatprint (seqid_chr, type_chr, repprninvono_vchr, printemp_chr, printdate_dat, sourceinvono_vchr, hjalririaid_chr)
                                                      values (?, ?, ?, ?, sysdate, ?, ?)", p_strSeqId, p_intType.ToString(), p_strNewInvoiceNo, p_strOpEmpId, p_strOldInvoiceNo, p_strHjalririaId);
        }
    }
}
