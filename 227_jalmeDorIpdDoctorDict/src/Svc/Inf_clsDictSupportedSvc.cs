/*
 * Declares two Shiying queries for the service class named in ComImport. m_lngGetShiying takes a
 * query string, m_lngGetShiyingInfo takes none, and both return rows in a DataTable along with a
 * long result code.
 */
using System.Data;
using System.Security.Principal;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    ///<summary>
    ///医师终端维护的服务接口
    ///</summary>
    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.Ins_clsDictSupportedSvc")]
    public interface Inf_clsDictSupportedSvc
    {

         #region 适应症库 测试通过

        long m_lngGetShiying(IPrincipal p_objPrincipal, string strQuery, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetShiyingInfo(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        #endregion

    }
}
