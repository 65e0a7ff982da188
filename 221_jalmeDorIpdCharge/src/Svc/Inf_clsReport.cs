using System;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// The type and assembly names are unchecked strings. Several daily-bill entry methods share
    /// one parameter list, so only the method name selects the variant. Their inline notes give the
    /// codes: Type 0 shows charges up to BillDate, 1 all charges, 2 unpaid charges only.
    /// ItemCodeType 0 shows hjalriria codes and 1 shows centre codes.
    /// </summary>
    [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsReport")]
    public interface Inf_clsReport
    {

        /// <summary>
        /// 通过报表ID取得类型ID，并得到类型下有多少报表项
        /// </summary>
        /// <param name="RptID">报表ID</param>
        /// <param name="Flag">是否是差异化报表 0：非差异化 1：差异化</param>
        /// <param name="p_strHjalririaID"></param>
        long m_lngGetCatIDByRptID(IPrincipal p_objPrincipal,
                                           string RptID, int Flag, out DataTable dt,
                                           string p_strHjalririaID);

        /// <summary>
        /// 取预交金还能使用的预交金
        /// </summary>
        /// <param name="RegisterId"></param>
        /// <param name="p_dtbVirtualPrepay"></param>
        /// <returns></returns>
        long m_lngGetCanUseVirtualPrepay(IPrincipal p_objPrincipal,
                                            string RegisterId,
                                            string BillDate,
                                            out DataTable p_dtbVirtualPrepay,
                                            string p_strHjalririaID);

        /// <summary>
        /// 取得某病人截止到某天所有费用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="RegID"></param>
        /// <param name="BillDate"></param>
        /// <param name="objEveryDayBill"></param>
        /// <returns></returns>
        long m_lngRptEveryDayBill(IPrincipal p_objPrincipal,
                                            string RegID,
                                            string BillDate,
                                            out ValueObject.clsBihEveryDayBill_VO objEveryDayBill,
                                            string p_strHjalririaID);

        /// <summary>
        /// This signature is identical to m_lngRptEveryDayBillEntryByRptID below. Calling the wrong
        /// variant by name compiles without any error.
        /// </summary>
        long m_lngRptEveryDayBillEntryByRptID_cp(IPrincipal p_objPrincipal,
                                          string ID, /*病人挂号ID或医保收费获取的医嘱执行类型ID*/
                                          string BillDate,/*费用截止时间*/
                                          int Type, /*费用显示标记，0：根据截止时间显示，1：显示所有费用 2:所有未交费的费用*/
                                          int ItemCodeType, /*0：显示医院自定义编码 1：显示中心编码*/
                                          string p_strRptID,/*报表ID*/
                                          int p_intInpatientCount,
                                          out DataTable dt,
                                          string p_strHjalririaID);

        /// <summary>
        /// This signature is also identical to the other entry variants, so the method name alone
        /// decides which one runs.
        /// </summary>
        long m_lngRptEveryDayBillEntryByRptID_gy(IPrincipal p_objPrincipal,
                                          string ID, /*病人挂号ID或医保收费获取的医嘱执行类型ID*/
                                          string BillDate,/*费用截止时间*/
                                          int Type, /*费用显示标记，0：根据截止时间显示，1：显示所有费用 2:所有未交费的费用*/
                                          int ItemCodeType, /*0：显示医院自定义编码 1：显示中心编码*/
                                          string p_strRptID,/*报表ID*/
                                          int p_intInpatientCount,
                                          out DataTable dt,
                                          string p_strHjalririaID);

        /// <summary>
        /// 通用的输出病人每日明细清单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="BillDate"></param>
        /// <param name="Type"></param>
        /// <param name="ItemCodeType"></param>
        /// <param name="p_strRptID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngRptEveryDayBillEntryByRptID(IPrincipal p_objPrincipal,
                                          string ID, /*病人挂号ID或医保收费获取的医嘱执行类型ID*/
                                          string BillDate,/*费用截止时间*/
                                          int Type, /*费用显示标记，0：根据截止时间显示，1：显示所有费用 2:所有未交费的费用*/
                                          int ItemCodeType, /*0：显示医院自定义编码 1：显示中心编码*/
                                          string p_strRptID,/*报表ID*/
                                          int p_intInpatientCount,
                                          out DataTable dt,
                                          string p_strHjalririaID);

        /// <summary>
        /// 医保打印详细清单单独取数,用于医保结算收费之后费用清单打印
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="ID">挂号ID</param>
        /// <param name="StartDate">开始时间</param>
        /// <param name="EndDate">结算时间</param>
        /// <param name="Type"></param>
        /// <param name="ItemCodeType"></param>
        /// <param name="p_strRptID"></param>
        /// <param name="p_intInpatientCount">第几次住院</param>
        /// <param name="dt"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_mthRptDetailBillEntry2_sollavio(IPrincipal p_objPrincipal,
                                     string ID,
                                     string StartDate,
                                     string EndDate,
                                     int Type,
                                     int ItemCodeType,
                                     string p_strRptID,
                                     int p_intInpatientCount,
                                     out DataTable dt,
                                     string p_strHjalririaID);

        /// <summary>
        /// This method is like the entry methods but has no ItemCodeType or p_strRptID, so the int
        /// after Type is the inpatient count. If a call is adapted from an entry method and an
        /// ItemCodeType value is left in that slot, it still compiles and is read as the count.
        /// </summary>
        long m_lngRptEveryDayBillFee(IPrincipal p_objPrincipal,
                                      string ID, /*病人挂号ID或医保收费获取的医嘱执行类型ID*/
                                      string BillDate,/*费用截止时间*/
                                      int Type, /*费用显示标记，0：根据截止时间显示，1：显示所有费用 2:所有未交费的费用*/
                                      int p_intInPatientCount,
                                      out DataTable dt,
                                      string p_strHjalririaID);

        /// <summary>
        /// 判断病人住院次数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInPatientId"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngRptEveryDayBillPatientInHjalririaCount(IPrincipal p_objPrincipal,
                                   string p_strInPatientId,
                                   out DataTable p_dtbResult,
                                   string p_strHjalririaID);


        /// <summary>
        /// InvoiceNO is the only key. Unlike m_lngRptInvoiceClassify below, this method also takes
        /// an enmHjalriria value alongside the hjalriria ID string.
        /// </summary>
        long m_lngRptInvoiceEntry2(IPrincipal p_objPrincipal,
                                     string InvoiceNO,
                                     out DataTable dt,
                                     enmHjalriria p_enmHjalriria,
                                     string p_strHjalririaID);

        /// <summary>
        /// 取出发票分类后明细
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="InvoiceNO"></param>
        /// <param name="p_dtbInoiveclassify"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngRptInvoiceClassify(IPrincipal p_objPrincipal,
                                     string InvoiceNO,
                                     out DataTable p_dtbInoiveclassify,
                                     string p_strHjalririaID);

        /// <summary>
        /// This method has the same signature as the other entry variants but no inline notes. ID,
        /// Type and ItemCodeType share names and positions with the documented variants.
        /// </summary>
        long m_lngRptEveryDayBillEntryByRptID_obdatix(IPrincipal p_objPrincipal,
                                          string ID,
                                          string BillDate,
                                          int Type,
                                          int ItemCodeType,
                                          string p_strRptID,
                                          int p_intInpatientCount,
                                          out DataTable dt,
                                          string p_strHjalririaID);
    }
}
