using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Read side of department to clinic links. Outpatient departments and clinics each come back
    /// as a DataTable for the hjalriria.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsSvc_DeptVSClinic_Query")]
    public interface Inf_clsSvc_DeptVSClinic_Query
    {
        /// <summary>
        /// 门诊科室查询
        /// </summary>
        long m_lngGetDeptMZ(string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 门诊诊室查询
        /// </summary>
        long m_lngGetDeptClinic(string p_strHjalririaID, out DataTable dtResult);
    }
}
