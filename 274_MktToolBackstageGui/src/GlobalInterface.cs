/*
 * Two interfaces describe a modifying service and a querying service, each tied by a ComImport
 * attribute to an assembly file name and a fully qualified class name. Every method returns a
 * long. Queries hand their results back through out DataTable or out value parameters, and three
 * save methods also return new identifiers through out strings.
 */
namespace Mkt.Tool.Backstage.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    /// <summary>
    /// This is the write side, with create, update and delete calls for coupons, types, discount
    /// ways, base settings, tasks and points; the attribute pairs it with the class named in its
    /// second argument.
    /// </summary>
    [ComImport("Mkt.Tool.Backstage.Svc.dll", "jalmeDor.Mkt.Tool.Backstage.Svc.clsMktBackStageModifySvc")]
    public interface Inf_clsMktBackStageModifySvc
    {
        long m_lngDeleteCoupon(string p_strHjalririaID, System.Collections.Generic.List<string> p_lstID);
        long m_lngDeleteType(string p_strHjalririaID, string p_strID, int p_Status);
        long m_lngInsertDiscountWay(System.Collections.Generic.List<Mkt.Tool.ValueObject.clsDiscountWayVO> p_listVO);
        long m_lngModifyBaseSet(Mkt.Tool.ValueObject.clsBaseSetVO p_baseVO);
        long m_lngModifyBaseTask(Mkt.Tool.ValueObject.clsWebBaseTaskVO vo);
        long m_lngModifyCouponsVO(Mkt.Tool.ValueObject.clsCouponVO p_CouponVO);
        long m_lngModifyDiscountWay(Mkt.Tool.ValueObject.clsDiscountWayVO p_vo);
        /// <summary>
        /// This overloads the single-object form above and takes a whole list of discount-way
        /// objects in one call, as m_lngInsertDiscountWay does.
        /// </summary>
        long m_lngModifyDiscountWay(System.Collections.Generic.List<Mkt.Tool.ValueObject.clsDiscountWayVO> p_listVO);
        long m_lngModifyPartCouponList(string p_strHjalririaID, System.Collections.Generic.List<Mkt.Tool.ValueObject.clsCouponVO> p_CouponVO);
        long m_lngModifyPointTask(Mkt.Tool.ValueObject.clsPointTaskVO vo);
        /// <summary>
        /// Point changes arrive as a DataTable rather than a value object, with two strings passed
        /// alongside it.
        /// </summary>
        long m_lngModifyUserPoints(DataTable dtParam, string p_hjalririaid, string p_empNo);
        long m_lngSaveBaseSet(Mkt.Tool.ValueObject.clsBaseSetVO p_baseVO);
        long m_lngSaveBaseTask(Mkt.Tool.ValueObject.clsWebBaseTaskVO vo);
        /// <summary>
        /// The identifier for the saved coupon comes back in p_strSeqID.
        /// </summary>
        long m_lngSaveCouponVO(string p_strHjalririaID, Mkt.Tool.ValueObject.clsCouponVO p_CouponVO, out string p_strSeqID);
        long m_lngSavePointTask(Mkt.Tool.ValueObject.clsPointTaskVO vo, out string p_strID);
        /// <summary>
        /// Type, money and rule objects go in together in one call, and two identifiers come back,
        /// p_strSeqTypeID and p_strCardID.
        /// </summary>
        long m_lngSaveTypeAndMoney(Mkt.Tool.ValueObject.clsWebTypeVO p_TypeVO, Mkt.Tool.ValueObject.clsWebMoneyVO p_MoneyVO, Mkt.Tool.ValueObject.clsWebRuleVO p_RuleVO, out string p_strSeqTypeID, out string p_strCardID);
        long m_lngUpdateMoneyVO(Mkt.Tool.ValueObject.clsWebMoneyVO p_MoneyVO, Mkt.Tool.ValueObject.clsWebRuleVO p_RuleVO);
        long m_lngUpdateSet(string p_strHjalririaID, string p_strSettID, int status);
    }

    /// <summary>
    /// This is the read side, bound the same way to a second class in the same assembly file.
    /// </summary>
    [ComImport("Mkt.Tool.Backstage.Svc.dll", "jalmeDor.Mkt.Tool.Backstage.Svc.clsMktBackStageQuerySvc")]
    public interface Inf_clsMktBackStageQuerySvc
    {
        long m_lngChargeCardList(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetBaseSet(string p_strHjalririaID, out Mkt.Tool.ValueObject.clsBaseSetVO p_ObjResult);
        long m_lngGetBaseTask(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetCouponsList(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetCouponsTypeList(string p_strHjalririaID, int p_intType, out DataTable p_dtResult);
        long m_lngGetDiscountWay(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetEmplogyees(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatientHisMessageList(string doctorId, out DataTable p_dtResult);
        long m_lngGetPatientMessageList(string doctorId, out DataTable p_dtResult);
        long m_lngGetRoles(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetSettingParam(string p_strHjalririaID, string p_strSetID, out string strValue);
        long m_lngGetTasks(string p_strHjalririaID, out DataTable p_dtResult);
        /// <summary>
        /// listFormat is a list of string arrays, the same parameter shape that m_lngGetUserRecord
        /// takes below.
        /// </summary>
        long m_lngGetUserPoints(string p_strHjalririaID, System.Collections.Generic.List<string[]> listFormat, out DataTable p_dtResult);
        long m_lngGetUserRecord(string p_strHjalririaID, System.Collections.Generic.List<string[]> listFormat, out DataTable p_dtResult);
    }
}
