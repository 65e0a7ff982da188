using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 业务层：网上处方发药窗口的队列与处方（与门诊药房发药窗口同一张发药表，查询相同）
    /// 调用者: Opd.Pharmacy.Gui(clsDcl_OPMedStoreWin, 接口 Inf_clsSvc_OPMedStoreWinOnline_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_OPMedStoreWinOnline_Query : clsMiddleTierBase
    {
        public clsSvc_OPMedStoreWinOnline_Query()
            : base()
        {
            this.strObjectName = "clsSvc_OPMedStoreWinOnline_Query";
        }

        [AutoComplete]
        public long m_lngGetPatientListByWinID(IPrincipal p_objPrincipal, clsStatusWindows_VO windStatus, string strDate, int p_intPatientGreen, out DataTable p_dtbResult,
            DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string p_strHjalririaID)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetPatientListByWinID(p_objPrincipal, windStatus, strDate, p_intPatientGreen, out p_dtbResult, dtDuty, strDiagDeptID, p_blnOther,
                p_strNoDiagDeptID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetRecipeDetailByid(IPrincipal p_objPrincipal, int m_intsid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetRecipeDetailByid(p_objPrincipal, m_intsid, m_strMedStoreid, p_strHjalririaID, out p_dtItemDe);
        }

        [AutoComplete]
        public long m_lngGetRepiceListBySid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out clsOutpatientRecipe_VO[] p_objResultArr)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetRepiceListBySid(p_objPrincipal, m_strSid_int, p_strHjalririaID, out p_objResultArr);
        }

        [AutoComplete]
        public long m_lngGetPatientList(IPrincipal p_objPrincipal, int p_intStatus, string p_strStorageID, string p_strWinID, string p_strCardID, string p_strPatient, string p_strRegNo,
            string p_strRegDate, string p_endDate, bool isShowReturn, int p_intPatientGreen, out DataTable p_dtbResult, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID,
            string strDoctor, string p_strHjalririaID)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetPatientList(p_objPrincipal, p_intStatus, p_strStorageID, p_strWinID, p_strCardID, p_strPatient, p_strRegNo, p_strRegDate, p_endDate,
                isShowReturn, p_intPatientGreen, out p_dtbResult, strDiagDeptID, p_blnOther, p_strNoDiagDeptID, strDoctor, p_strHjalririaID);
        }
    }
}
