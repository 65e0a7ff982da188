using System;
using System.Data;
using System.Security.Principal;
using ValueObject = jalmeDor.Ipd.ValueObject;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// The type and assembly names are unchecked strings. m_lngSaveRepeatPrintRecord declares both
    /// p_strHjalririaId and p_strHjalririaID. C# names are case-sensitive, so these are two separate
    /// arguments. m_lngGetPrepayID takes no principal and no hjalriria ID.
    /// </summary>
    [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsPrePay")]
    public interface Inf_clsPrePay
    {
        /// <summary>
        /// 根据挂号ID取得预交金记录
        /// </summary>
        /// <param name="RegID">挂号ID</param>
        /// <param name="dt"></param>
        /// <param name="Type">0：查询没有退费的预交金记录 1：查询所有预交金记录</param>
        /// <returns></returns>
        long m_lngGetPrepayByRegID(IPrincipal p_objPrincipal,
                                           string RegID, int Type, out System.Data.DataTable dt,
                                           enmHjalriria p_enmHjalriria,
                                           string p_strHjalririaID);

        /// <summary>
        /// 根据预交金ID得到预交金记录
        /// </summary>
        /// <param name="PrePayID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetPrepayByPrePayID(IPrincipal p_objPrincipal,
                                              string PrePayID,
                                              out System.Data.DataTable dt,
                                              string p_strHjalririaID);

        /// <summary>
        /// 增加预交金记录
        /// </summary>
        /// <param name="PrePay_VO"></param>
        /// <param name="PrePayID">返回预交金ID</param>
        /// <returns></returns>
        long m_lngAddPrePay(IPrincipal p_objPrincipal,
                                    jalmeDor.Ipd.ValueObject.clsBihPrePay_VO PrePay_VO,
                                    out string PrePayID,
                                    enmHjalriria p_enmHjalriria,
                                    string p_strHjalririaID);

        /// <summary>
        /// 退费，继费，冲销
        /// </summary>
        /// <param name="PrePayID">预交金ID</param>
        /// <param name="NewBillNO">新单据</param>
        /// <param name="EmpID">操作人</param>
        /// <param name="ConfirmID">领取人</param>
        /// <param name="type">0：退费 1：继费 2：冲销</param>
        /// <param name="NewPrePayID">返回信息</param>
        /// <returns></returns>
        long m_lngRefundAndResumeAndStrikePrePay(IPrincipal p_objPrincipal,
                                                    string PrePayID,
                                                    string NewBillNO,
                                                    string EmpID,
                                                    string ConfirmID,
                                                    int type,
                                                    string CuyCate,
                                                    out string NewPrePayID,
                                                    string p_strHjalririaID);

        /// <summary>
        /// This method has the same argument list as m_lngRefundAndResumeAndStrikePrePay, with
        /// blnYhkTuifei inserted before p_strHjalririaID. A call copied from that method fails to
        /// compile here instead of silently shifting arguments.
        /// </summary>
        long m_lngRefundAndResumeAndStrikePrePayCP(IPrincipal p_objPrincipal,
                                                     string PrePayID,
                                                     string NewBillNO,
                                                     string EmpID,
                                                     string ConfirmID,
                                                     int type,
                                                     string CuyCate,
                                                     out string NewPrePayID,
                                                     bool blnYhkTuifei,
                                                     string p_strHjalririaID);

        /// <summary>
        /// 取得 员工基本信息
        /// </summary>
        /// <param name="empno">员工工号</param>
        /// <param name="dt">检索员工信息</param>
        long m_lngGetempinfo(IPrincipal p_objPrincipal,
                                     out DataTable dt,
                                     string empno,
                                     string p_strHjalririaID);

        /// <summary>
        /// 第一次录入单据重打需要的相关数据到新的历史表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="BillID">重打前数据单据序列号</param>
        /// <param name="OldBillNo">重打前单据号</param>
        /// <param name="NewBillNo">重打后单据号</param>
        /// <param name="Empid">操作员</param>
        /// <param name="BillType">1费用单据 2预交金 3自费打印单</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngSaveRepeatPrn(IPrincipal p_objPrincipal,
                                       string BillID,
                                       string OldBillNo,
                                       string NewBillNo,
                                       string Empid,
                                       string BillType,
                                       string p_strHjalririaID);

        /// <summary>
        /// 根据挂号ID取得坏账预交金记录
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="PrepayTotalSum"></param>
        /// <returns></returns>
        long m_lngGetBadChargePrepayByRegID(IPrincipal p_objPrincipal,
                                                string RegID,
                                                out decimal PrepayTotalSum,
                                                string p_strHjalririaID);

        /// <summary>
        /// 打印预交金相关操作
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPrepayId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngUpdatePrepayPrintNum(IPrincipal p_objPrincipal,
                                              string p_strPrepayId,
                                              string p_strHjalririaID);

        /// <summary>
        /// 保存一条记录打印单据的日志，返回false表示不能重打或已经重打过那么多次
        /// </summary>
        /// <param name="p_strHjalririaId">医院号</param>
        /// <param name="p_intType">0 发生费用明细单 1 记帐清单 2 发票重打  3 预交金单据</param>
        /// <param name="p_strSeqId">费用ID或预交金ID</param>
        /// <param name="p_strOldInvoiceNo">旧发票号</param>
        /// <param name="p_strNewInvoiceNo">新发票号(系统自动生成的发票号或人工输入的发票号)</param>
        /// <param name="p_strOpEmpId">操作员ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngSaveRepeatPrintRecord(string p_strHjalririaId,
                                     int p_intType,
                                     string p_strSeqId,
                                     string p_strOldInvoiceNo,
                                     string p_strNewInvoiceNo,
                                     string p_strOpEmpId,
                                     string p_strHjalririaID);

        /// <summary>
        /// 获取预交金的ID，该ID用在预交金收款界面
        /// </summary>
        /// <param name="PrePayID"></param>
        /// <returns></returns>
        long m_lngGetPrepayID(out string PrePayID);
    }
}
