using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Valrilor.ElectronicInvoice.Svc
{
    /// <summary>
    /// 电子票据写入(206 Inf_ElectronicInvoice_Update_Svc)：平台开出的电子票据(t_opr_eleinvoice)、冲红，门诊发票改记电子票据号
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class ElectronicInvoiceRequired : clsMiddleTierBase
    {
        [AutoComplete]
        public long AddEInvoiceDetail(string batchCode, string invoiceNO, string randomCode, DateTime createTime, int status, string url, string url2, byte[] qrcode, string hjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_eleinvoice (invoiceno_vchr, hjalririaid_chr, invoicebatchcode_chr, random_chr, createtime_dat, status_int, url_vchr, url2_vchr, qrcode_blob)
                                                      values (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                invoiceNO, hjalririaId, batchCode, randomCode, createTime, status, url, url2, qrcode);
        }

        /// <summary>
        /// 电子票据冲红（status_int 1 已冲红）
        /// </summary>
        [AutoComplete]
        public long RefundEInvoiceDetail(string invoiceNO, int invoiceStatus, string hjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_eleinvoice set status_int = ? where invoiceno_vchr = ? and hjalririaid_chr = ?",
                invoiceStatus, invoiceNO, hjalririaId);
        }

        /// <summary>
        /// 门诊收费（fapiaoType 1）的纸质发票号改为开出的电子票据号
        /// </summary>
        [AutoComplete]
        public long UpdateFapiaoNO(int fapiaoType, string oldFapiaoNO, clsInvoice_VO newFapiao, string hjalririaId)
        {
            if (fapiaoType != 1)
            {
                return -1;
            }
            return clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipeinv set invoiceno_vchr = ? where invoiceno_vchr = ? and hjalririaid_chr = ?",
                newFapiao.m_strINVOICENO_VCHR, oldFapiaoNO, hjalririaId);
        }
    }
}
