/*
 * Declares a settlement log query by OperatorNo, date range and DeptIDArr, and an employee lookup
 * that returns a clsEmployee array.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptLogSettleAccountSvc")]
        public interface Inf_clsRptLogSettleAccountSvc
        {
			/// <summary>
			/// The output is named dtCharge, as in the item detail query, but the filter is
			/// OperatorNo instead of CodeNo.
			/// </summary>
			long m_lngRptLogSettleAccount(IPrincipal p_objPrincipal, string OperatorNo, string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr, out DataTable dtCharge, string p_strHjalririaID);
			/// <summary>
			/// This takes both strHjalririaId and p_strHjalririaID.
			/// </summary>
			long m_lngGetAllEmp(IPrincipal p_objPrincipal, string strHjalririaId, out jalmeDor.Base.ValueObject.clsEmployee[] p_objEmpArr, string p_strHjalririaID);
        }
}
