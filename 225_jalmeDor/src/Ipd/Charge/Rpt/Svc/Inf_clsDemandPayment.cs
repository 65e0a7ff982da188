#region
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Collections;
using jalmeDor.Ipd.ValueObject;
#endregion

namespace Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// clsDemandPayment.cs : Inf_clsDemandPayment
    /// </summary>	
    [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsDemandPayment")]
    public interface Inf_clsDemandPayment
    {
        ///<summary>
        ///查询病区
        /// GetFeeByAreaId
        ///</summary>
        long GetFeeByAreaId(IPrincipal p_objPrincipal, string areaId, out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///当前科室
        /// GetDeptNameByInpatientId
        ///</summary>
        long GetDeptNameByInpatientId(IPrincipal p_objPrincipal, string InpatientId, out string deptname, string p_strHjalririaID);

        ///<summary>
        ///判断出院结算细节病人
        /// GetPatientByAreaId
        ///</summary>
        long GetPatientByAreaId(IPrincipal p_objPrincipal, string areaId, out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///统计出院结算病人
        /// GetPatientByAreaId
        ///</summary>
        long GetPatientByAreaId(IPrincipal p_objPrincipal, string areaId, string BeginDate, string EndDate, string p_strCondition, bool InHjalririaFlag,out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///判断出院结算余额明细预交病人
        /// GetPrepayByAreaId
        ///</summary>
        long GetPrepayByAreaId(IPrincipal p_objPrincipal, string areaId, out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///统计出院结算余额预交病人
        /// GetPrepayByAreaId
        ///</summary>
        long GetPrepayByAreaId(IPrincipal p_objPrincipal, string areaId, string BeginDate, string EndDate, bool InHjalririaFlag, out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///判断出院结算余额明细总费用
        /// GetFeeByAreaIdSum
        ///</summary>
        long GetFeeByAreaIdSum(IPrincipal p_objPrincipal, ArrayList m_arrRegisterid_chr, out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///判断出院结算余额明细总费用
        /// GetFeeByAreaIdSum
        ///</summary>
        long GetFeeByAreaIdSum(IPrincipal p_objPrincipal, string areaId, out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///统计出院结算余额明细总费用
        /// GetFeeByAreaIdSum
        ///</summary>
        long GetFeeByAreaIdSum(IPrincipal p_objPrincipal, string areaId, string BeginDate, string EndDate, string p_strCondition, bool InHjalririaFlag, out DataTable dt, string p_strHjalririaID);

        ///<summary>
        ///判断出院结算病人
        /// m_lngGetFreeByAreaId
        ///</summary>
        long m_lngGetFreeByAreaId(IPrincipal p_objPrincipal, string p_strAreaID, List<string> p_lstPatientRegisterID, bool p_blIsInHjalririaFlag, out clsBihPatient_VO[] p_objBihPatientArr, string p_strHjalririaID);

        ///<summary>
        /// 统计出院结算病人
        /// m_mthCountPatientFee
        ///</summary>
        void m_mthCountPatientFee(List<string> p_lstPatientRegisterID, DataTable p_dtbPrepayMoney, DataTable p_dtbPatientFeeInfo, out clsBihPatient_VO[] p_objBihPatientArr, string p_strHjalririaID);

        ///<summary>
        ///修改病人列表里的欠费颜色
        /// m_lngYBColor
        ///</summary>
        long m_lngYBColor(IPrincipal p_objPrincipal, string strRegisterID, decimal PrePay, out bool p_blnDueFlag, string p_strHjalririaID);

        ///<summary>
        ///判断出院结算病床费
        /// m_lngGetNotConfirmCharge
        ///</summary>
        long m_lngGetNotConfirmCharge(IPrincipal p_objPrincipal, string strReisterID, out DataSet p_dsCharge, string p_strHjalririaID);
        ///<summary>
        ///医疗组UD床位病人统计表---获取医嘱信息列表表名
        /// m_lngGetOrderListTable
        ///</summary>
        long m_lngGetOrderListTable(IPrincipal p_objPrincipal, out DataTable dtListName, string p_strHjalririaID);

        ///<summary>
        ///查询当前统计表的类型
        /// m_lngGetSetingByID
        ///</summary>
        long m_lngGetSetingByID(IPrincipal p_objPrincipal, string p_strSetingID, out int p_intSetstatus, string p_strHjalririaID);
        ///<summary>
        /// m_lngGetArea
        ///</summary>
        long m_lngGetArea(IPrincipal p_objPrincipal, string p_strLoginID, bool p_blnAllArea, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
