/*
 * Declares the service contracts that the charge GUI uses for market-tool data such as charged
 * cards, deposits, discounts, points tasks, coupons, refunds and passwords. Query methods hand
 * back their results through out parameters, either as DataTables or as value objects. Update
 * methods take value objects or IDs and return only a long. Each interface is tagged with the
 * assembly name and the service class that the attribute pairs it with.
 */
using System.Collections.Generic;
using jalmeDor;
using Mkt.Tool.ValueObject;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// The attribute names the assembly and the query service class behind this contract.
    /// </summary>
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsMktToolQuerySvc")]
    public interface Inf_clsMktToolQuerySvc
    {
        long m_lngGetChargedCardType(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetCanRetChargedCard(string p_strHjalririaID , string p_strUserID, out DataTable p_dtResult);
        long m_lngGetDeposit(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult);
        /// <summary>
        /// Only this query returns a typed list rather than a DataTable or a single value object.
        /// </summary>
        long m_lngGetDiscountWay(string p_strHjalririaID, out List<clsDiscountWayVO> m_lstResult);
        long m_lngGetBaseTask(string p_strHjalririaID, out clsWebBaseTaskVO p_BaseTaskVO);
        long m_lngGetTasks(string p_strHjalririaID, out clsPointTaskVO p_ObjTask);
        long m_lngGetCouponRel(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult);
        long m_lngGetCardAndDeposit(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult);
        long m_lngGetDepositDet(string p_strHjalririaID, out clsBaseSetVO p_objBaseSet);
        long m_lngGetCanUsePoints(string p_strHjalririaID, string p_strUserID, out clsUserAccountVO p_ObjResult);
        /// <summary>
        /// This query takes two user identifiers besides the hjalriria ID and returns one money
        /// value object.
        /// </summary>
        long m_lngGeUserMoneyStatus(string p_strHjalririaID, string p_strUid, string p_strID, out clsUserMoneyVO p_ObjResult);
        long m_lngGetRefund(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPsword(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult);
        /// <summary>
        /// Unlike the other queries, this one takes no hjalriria ID: the pay types are shared.
        /// </summary>
        long m_lngGetPayType(out DataTable p_dtResult);
        long m_lngGetFirstComput(string p_strHjalririaID, string p_strUserID, out DataTable p_dtResult); 
        
    }

    /// <summary>
    /// The update contract is bound to a separate service class in the same assembly.
    /// </summary>
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsMktToolUpdateSvc")]
    public interface Inf_clsMktToolUpdateSvc
    {
        /// <summary>
        /// An overload of m_lngSaveUserMnyRecord, chosen by argument type: this one takes a decimal
        /// point amount, the other takes a clsWebMoneyVO.
        /// </summary>
        long m_lngSaveUserMnyRecord(clsUserMoneyVO p_UserVO, decimal p_decPoints);
        long m_lngModifyUserMnyRecord(clsUserMoneyVO p_UserVO);
        long m_lngSaveRetChargeRecord(clsRefoundVO p_objRefundVO);
        long m_lngSaveCardDeleted(clsCashCardDeleteVO p_VO);
        /// <summary>
        /// Takes the user money object together with the refund object in one call, while
        /// m_lngSaveRetChargeRecord takes the refund object alone.
        /// </summary>
        long m_lngReturnCardCharge(clsUserMoneyVO p_UserVO , clsRefoundVO p_objRefundVO);
        long m_lngInvalidCard(clsUserMoneyVO p_UserVO ,clsCashCardDeleteVO p_VO);
        long m_lngSaveUserMnyRecord(clsUserMoneyVO p_UserVO , clsWebMoneyVO p_MoneyVO);
        long m_lngModifyAccount(clsUserAccountVO p_ObjUserAccount);
        long m_lngMOdifyApprove(clsUserMoneyVO p_ObjVO);
        long m_lngSaveUserMnyPassword(string p_strHjalririaID, string p_strUserID, string p_strPassword);
    }
}
