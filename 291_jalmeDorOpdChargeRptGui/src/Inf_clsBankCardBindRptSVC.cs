/*
 * Declares the service contract for bank card binding report queries, which the ComImport
 * attribute maps to a class in Opd.Charge.Rpt.Svc.dll. Each query takes begin and end strings plus
 * a hjalriria ID and returns a DataTable through an out parameter.
 */
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.Svc.clsBankCardBindRptSVC")]
    public interface Inf_clsBankCardBindRptSVC
    {
        #region 银行卡绑定报表
        long m_lngGetBankCardBind(string dtBegin, string dtEnd, string flag, string p_strHjalririaID, out System.Data.DataTable dtResult);
        long m_lngGetPayBillTrade(string dtBegin, string dtEnd, string p_strHjalririaID, out System.Data.DataTable dtResult);
        long m_lngGetpayregtrade(string dtBegin, string dtEnd, string p_strHjalririaID, out System.Data.DataTable dtResult);
        #endregion
    }
}
