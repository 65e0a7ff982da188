namespace jalmeDor.Ipd.Print.Invoice.Svc
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.ObjectGenerator;
    using System;
    using System.Data;
    using System.Security.Principal;

    /// <summary>
    /// Binds this interface to the named assembly and the full type name inside it. Both strings
    /// must be kept in step if that class or assembly is renamed.
    /// </summary>
    [ComImport("Ipd.Print.Invoice.Svc.dll", "jalmeDor.Ipd.Print.Invoice.Svc.clsInviocePrintNoTransation_Svc")]
    public interface Inf_clsInviocePrintNoTransation_Svc
    {
        /// <summary>
        /// Out parameters are definitely assigned on any normal return, so all five tables exist
        /// once the call returns without an exception.
        /// </summary>
        long m_lngGetInvoiceByChargeNo(IPrincipal p_objPrincipal, enmHjalriria p_enmHjalriria, string ChargeNo, out DataTable dtMain, out DataTable dtDet, out DataTable dtPrepay, out DataTable dtPayMode, out DataTable dtItemDate, string p_strHjalririaID);
        /// <summary>
        /// Unlike the other lookups, the hjalriria enum comes after the out table, so positional
        /// callers must follow this order exactly.
        /// </summary>
        long m_lngGetPrepayByPrePayID(IPrincipal p_objPrincipal, string PrePayID, out DataTable dt, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngGetDefChargeCat(IPrincipal p_objPrincipal, string Scope, string Status, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// This overload of the charge-number lookup has no enum and one out table. The compiler
        /// picks it by argument count and types, so adding or removing a parameter can silently
        /// retarget callers.
        /// </summary>
        long m_lngGetInvoiceByChargeNo(IPrincipal p_objPrincipal, string p_strChargeNo, out DataTable p_dtbInvoiceDate, string p_strHjalririaID);
        long m_lngGetInvoiceByChargeNo_tornevel(IPrincipal p_objPrincipal, string p_strChargeNo, out DataTable p_dtbInvoiceDate, string p_strHjalririaID);
        long m_lngGetYBFloorLevel_tornevel(IPrincipal p_objPrincipal, string p_strChargeNo, out DataTable p_dtbFloor, string p_strHjalririaID);
        long m_lngGetPayTypeByChargeNo(IPrincipal p_objPrincipal, string p_strChargeNo, out string p_strPayType, string p_strHjalririaID);
        long m_lngGetInvoiceByRegID(IPrincipal p_objPrincipal, string RegID, int Type, out DataTable dt, string p_strHjalririaID);
        long m_lngGetYBChargeInfo(IPrincipal p_objPrincipal, string strInvo, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetJMZGInvoiceInfo_gy(IPrincipal p_objPrincipal, string strInvoiceNO, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetICBCDealmoney(IPrincipal p_objPrincipal, string strChargeNO, out decimal dealmoney, string p_strHjalririaID);
        /// <summary>
        /// Takes the same inputs as the five-table lookup but adds a sixth out table, dtbYb, just
        /// before the hjalriria ID.
        /// </summary>
        long m_lngGetInvoiceByChargeNo_Obdatix(IPrincipal p_objPrincipal, string ChargeNo, out DataTable dtMain, out DataTable dtDet, out DataTable dtPrepay, out DataTable dtPayMode, out DataTable dtItemDate, out DataTable dtbYb, string p_strHjalririaID);
        /// <summary>
        /// From here on the methods take no IPrincipal, and the hjalriria ID comes before the out
        /// parameter rather than last.
        /// </summary>
        long m_lngGetPlatformRelation(string p_strPlatformCode, string p_strHjalririaID, out string p_strResult);

        /// <summary>
        /// 获取病人类型信息
        /// </summary>
        /// <param name="p_strPatientPaytypeID">病人类型ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strResult">传出参数：查询结果</param>
        /// <returns>是否成功查询结果</returns>
        long m_lngGetPatientPaytypeInfo(string p_strPatientPaytypeID, string p_strHjalririaID, out string p_strResult);

        /// <summary>
        /// 获取医保需要的基本信息和挂号信息
        /// </summary>
        /// <param name="p_strRegisterID">挂号单ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">传出参数：查询结果</param>
        /// <returns>是否成功查询结果</returns>
        long m_lngGetBihRegisterResultForYB(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 获得医保交易需要的入院挂号信息
        /// </summary>
        /// <param name="p_strbillno">交易编码</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">传出参数：查询结果</param>
        /// <returns>是否成功查询结果</returns>
        long m_lngGetBihChargeResultForYB(string p_strbillno, string p_strPatientid, string p_strHjalririaID, string p_strDate, out DataTable p_dtbResult);

        /// <summary>
        /// 获取病人信息
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">传出参数：查询结果</param>
        /// <returns>是否成功查询结果</returns>
        long m_lngGetPatientData(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetPayType(string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetMzInfo(string p_strRegisterID, string p_strBusinisstype, string p_strHjalririaID, out DataTable p_dtbResult);
                
        /// <summary>
        /// 获得医保交易需要的明细
        /// </summary>
        /// <param name="CurrChargeNo">交易编码</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">传出参数：查询结果</param>
        /// <returns>查询结果</returns>
        long m_lngGetChargeResultForYBZF(string CurrChargeNo, string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// 收费类别对应医保
        /// </summary>
        /// <param name="CurrChargeNo">交易编码</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">传出参数：查询结果</param>
        /// <returns>查询结果</returns>
        long m_lngGetChargToPayType(string CurrChargeNo, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 获得预留款费用信息
        /// </summary>
        /// <param name="strChargeNo">收费编号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">费用信息</param>
        long m_lngGetWELDALINCharge(string strChargeNo, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 获取发票打印对应的费用信息
        /// </summary>
        /// <param name="invoiceno">发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">发票信息</param>
        long m_lngGetGALRIRACharge(string invoiceno, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 获取发票pos打印实际明细
        /// </summary>
        /// <param name="strChargeNo">账户流水号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">发票信息</param>
        long m_lngGetGALRIRAPosCharge(string strChargeNo, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 获取发票打印对应的费用信息_s
        /// </summary>
        /// <param name="p_strInvoiceno">发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">发票信息</param>
        long m_lngGetGALRIRACharge_s(string p_strInvoiceno, string p_strHjalririaID, out DataTable p_dtbResult);
    }

    /// <summary>
    /// This contract is bound to a different class in the same assembly and holds the calls that
    /// record data rather than only read it.
    /// </summary>
    [ComImport("Ipd.Print.Invoice.Svc.dll", "jalmeDor.Ipd.Print.Invoice.Svc.clsInvioceTransation_Svc")]
    public interface Inf_clsInvioceTransation_Svc
    {
        long m_lngSaveRepeatPrn(IPrincipal p_objPrincipal, string BillID, string OldBillNo, string NewBillNo, string Empid, string BillType, string p_strHjalririaID);
        /// <summary>
        /// Type is a plain int, so nothing here limits which values are accepted.
        /// </summary>
        long m_lngRegOperInvoNO(IPrincipal p_objPrincipal, string OperID, string InvoNo, int Type, string p_strHjalririaID);
        /// <summary>
        /// The in and out dates are passed as strings, so this signature does no date or format
        /// checking.
        /// </summary>
        long m_lngSaveInvoice(IPrincipal p_objPrincipal, string strInvoiceno, string strInDate, string strOutDate, string p_strHjalririaID);
        /// <summary>
        /// Returns a long like every other member, with the rows passed back through dt.
        /// </summary>
        long m_strGetInvoice(IPrincipal p_objPrincipal, string strInvoiceno, string p_strHjalririaID, out DataTable dt);
    }
}
