extern alias WcfBiz;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    // The contracts of these four Opd.Register.Svc classes stand in 363_WcfBiz (clsCenter.cs, namespace
    // jalmeDor.Opd.Register.Gui). Opd.Register.Gui takes them from there (extern alias WcfBiz, so that the other
    // types WcfBiz repeats stay out of sight) under the names its code uses.

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsHealthCardSvc")]
    public interface Inf_clsHealthCardSvc : WcfBiz::jalmeDor.Opd.Register.Gui.Inf_clsHealthCardSvc
    {
    }

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsGetPatientType")]
    public interface Inf_clsGetPatientType : WcfBiz::jalmeDor.Opd.Register.Gui.Inf_clsGetPatientType
    {
        long m_lngGetDiscountPayType(string p_strHjalririaID, out System.Data.DataTable p_dtbPayType);
    }

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPatRegFeeSvc")]
    public interface Inf_clsPatRegFeeSvc : WcfBiz::jalmeDor.Opd.Register.Gui.Inf_clsPatRegFeeSvc
    {
    }

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsConcertreCipeSvc")]
    public interface Inf_clsConcertreCipeSvc : WcfBiz::jalmeDor.Opd.Register.Gui.Inf_clsConcertreCipeSvc
    {
        long m_lngGetDeptList(System.Security.Principal.IPrincipal p_objPrincipal, int p_intType, string p_strDeptID, string p_strHjalririaID, out System.Data.DataTable dtbResult);

        long m_lngGetDeptListByEmpId(string p_strEmpId, string p_strHjalririaID, out System.Data.DataTable dtbResult);
    }

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsChargeCheckSvc")]
    public interface Inf_clsChargeCheckSvc
    {
        long m_lngModifiyType(System.Security.Principal.IPrincipal p_objPrincipal, string strType, string strINVOICENO, string strSEQID, string modifiyMan, string p_strHjalririaID);
    }
}

namespace jalmeDor.BLL.Interfaces.Operation.OpdBase
{
    // clsController_Patient asks the proxy factory for the patient contracts under this namespace; they are the
    // part's own Inf_clsPatientSvc / Inf_clsPatient_Supported_Svc.
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPatientSvc")]
    public interface Inf_clsPatientSvc : jalmeDor.Opd.Register.Gui.Inf_clsPatientSvc
    {
    }

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPatient_Supported_Svc")]
    public interface Inf_clsPatient_Supported_Svc : jalmeDor.Opd.Register.Gui.Inf_clsPatient_Supported_Svc
    {
    }
}
