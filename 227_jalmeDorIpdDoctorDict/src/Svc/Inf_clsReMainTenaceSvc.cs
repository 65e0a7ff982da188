/*
 * Declares a service call that runs a caller-supplied SQL statement and returns a long.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;


namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// Names the assembly and implementing class behind this interface.
    /// </summary>
    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsReMainTenaceSvc")]
    public interface Inf_clsReMainTenaceSvc
    {
        //执行指定的SQL语句
        long m_lngDoExcute(IPrincipal p_objPrincipal, string strSQL, string p_strHjalririaID);
    }

}
