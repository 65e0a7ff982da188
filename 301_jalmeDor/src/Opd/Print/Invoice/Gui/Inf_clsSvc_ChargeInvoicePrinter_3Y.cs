using System.Runtime.InteropServices;
using System.Data;

namespace Opd.Print.Invoice.Gui
{
    /// <summary>
    /// Interface of WCF Service
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Print.Invoice.Svc.dll", "jalmeDor.Opd.Print.Invoice.Svc.clsSvc_ChargeInvoicePrinter_3Y")]
    public interface Inf_clsSvc_ChargeInvoicePrinter_3Y
    {
        /// <summary>
        /// 根据收费号查询发票信息
        /// </summary>
        /// <param name="p_strChargeNo">收费号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbInvoMain">发票信息[OUT]</param>
        /// <param name="p_dtbInvoDetail">发票明细[OUT]</param>
        /// <param name="p_dtbPayMode">付款方式明细[OUT]</param>
        /// <returns>>=0：成功, otherwise : failure and exception as out partma </returns>
        long m_lngGetOPInvoiceByChargeNo(string p_strChargeNo, string p_strHjalririaID,
            out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtChargeItems);

        /// <summary>
        /// 根据发票号查询发票信息
        /// </summary>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbInvoMain">发票信息[OUT]</param>
        /// <param name="p_dtbInvoDetail">发票明细[OUT]</param>
        /// <param name="p_dtbPayMode">付款方式明细[OUT]</param>
        /// <returns>>=0：成功, otherwise : failure and exception as out partma </returns>
        long m_lngGetOPInvoiceByInvoNo(string p_strInvoNo, string p_strHjalririaID,
            out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtChargeItems);

        /// <summary>
        /// 根据发票号查询
        /// </summary>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_strCharegeNo">发票收费号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="p_dtbPayMode">补金额付款</param>
        /// <returns></returns>
        long m_lngGetPayArrearage(string p_strInvoNo, string p_strCharegeNo, string p_strHjalririaID, out DataTable p_dtbPayMode);
        /// <summary>
        /// Like the other queries here, this returns its result only through the out table. The
        /// documented convention is that 0 or more means success.
        /// </summary>
        long m_lngGetT_INS_OPRPAY_GALRIRA(string p_strInvoNo, string outpatrecipeid_chr, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// 根据发票信息查询出所开立的医嘱
        /// </summary>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">查询结果</param>
        /// <returns>>=0：成功, otherwise : failure and exception as out partma </returns>
        long m_lngGetOrderdic(string p_strInvoNo, string p_strHjalririaID, int type, out DataTable dtResult);

        #region 自定义单据，获取参数区域
        /// <summary>
        /// type is passed through unchanged, and a string result comes back in strYH beside the
        /// table.
        /// </summary>
        long m_lngGetChargeInfo_ZJ(string p_strInvoNo, string p_strHjalririaID, int type, out DataTable dtResult, out string strYH);//医院个性化单据
        #endregion
        /// <summary>
        /// This has the same shape as m_lngGetChargeInfo_ZJ: invoice number, hjalriria, type, one
        /// result table and one string out.
        /// </summary>
        long m_lngGetGZYBProvinceCharge(string p_strInvoiceno, string p_strHjalririaID, int type, out DataTable p_dtbResult, out string strYH);//广州医保省平台发票增加医院优惠
        /// <summary>
        /// This returns two tables, with p_dtYJJZ filled alongside the main result.
        /// </summary>
        long m_lngGetJYYLYBCharge(string p_strInvoiceno, string p_strHjalririaID, int type, out DataTable p_dtbResult, out DataTable p_dtYJJZ);//集约医疗医保发票查询
        /// <summary>
        /// This is keyed by register ID instead of invoice number and returns the same two tables
        /// as the query above.
        /// </summary>
        long m_lngGetJYYLYBRegister(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtbResult, out DataTable p_dtYJJZ); //集约医疗挂号医保发票查询
        /// <summary>
        /// This takes both a register ID and an invoice number. It returns only a total, as a
        /// string in p_strRegTotal, with no table.
        /// </summary>
        long m_lngGetRegisterInfoHGNC(string p_strRegisterID, string p_strInvoiceNo, string p_strHjalririaID, out string p_strRegTotal);
    }
}
