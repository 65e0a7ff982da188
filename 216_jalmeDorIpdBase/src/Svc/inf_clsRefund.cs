/*
 * Declares the refund contract bound by the ComImport attribute to a named type in
 * Ipd.Base.Svc.dll. Every member takes the caller's IPrincipal first and p_strHjalririaID last and
 * returns a long. One member takes a list of clsBihRefCharge_VO, one takes a string array of
 * charge IDs, and two names each have a long and a short overload that take an ArrayList of charge
 * IDs and report IDs back through out lists.
 */
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using System.Collections;
using System.Data;
namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// <para>文件名：clsRefund.cs </para>
    /// <para>功能说明：执行操作-退药接口 </para>
    /// </summary>   
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsRefund")]
    public interface Inf_clsRefund
    {

        /// <summary>
        /// The employee is passed both as an ID and as a name, so the caller supplies both, and
        /// blnStopOrderFlag is a plain input.
        /// </summary>
        long m_lngRefundmentMed(IPrincipal p_objPrincipal, List<clsBihRefCharge_VO> p_glsRefCharge, string m_strEmpID, string strEmpName, bool blnStopOrderFlag, string p_strHjalririaID);

        /// <summary>
        /// This member takes charge IDs as a string array, where the batch members take an untyped
        /// ArrayList.
        /// </summary>
        long m_lngRepealRefundMed(IPrincipal p_objPrincipal, string p_strEmpID, string[] strPchargeArr, string p_strReturnmedbillno2, string p_strHjalririaID);

        //每次传入一组收费单项目给住院处
        long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal, ArrayList ChargeIDArr, string p_strRegisterId, string p_strexecDeptId, string p_strCurrentDeptId, string p_strAreaId, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnStopOrder, out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2, bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm, string p_strHjalririaID);
        //每次传入一组收费单项目给住院处
        long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal, ArrayList ChargeIDArr,  string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnStopOrder, out List<string> p_glstRefPChargeID, string p_strHjalririaID);

        //每次传入一组收费单项目给住院处(创建退药单)
        long m_lngPatchRefundment(IPrincipal p_objPrincipal, ArrayList ChargeIDArr, string p_strRegisterId, string p_strexecDeptId, string p_strCurrentDeptId, string p_strAreaId, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnStopOrder, out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2, bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm, string p_strHjalririaID);
        //每次传入一组收费单项目给住院处(创建退药单)
        long m_lngPatchRefundment(IPrincipal p_objPrincipal, ArrayList ChargeIDArr, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnStopOrder, out List<string> p_glstRefPChargeID, string p_strHjalririaID);

    }
}
