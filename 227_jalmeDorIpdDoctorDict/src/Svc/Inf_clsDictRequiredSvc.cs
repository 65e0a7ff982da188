using System.Data;
using System.Security.Principal;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    //医师终端维护的服务接口

    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsDictRequiredSvc")]
    public interface Inf_clsDictRequiredSvc
    {

        
        #region 适应症库 测试通过
        /// <summary>
        /// Save and delete each take one clsShiyingVO. Like every member here, they take the
        /// hjalriria ID as the last parameter.
        /// </summary>
        long m_lngSaveShiying(IPrincipal p_objPrincipal, clsShiyingVO objVO, string p_strHjalririaID);
        long m_lngDelShiying(IPrincipal p_objPrincipal, clsShiyingVO objVO, string p_strHjalririaID);
        /// <summary>
        /// Takes a whole DataTable together with an int flag that is passed through as given.
        /// </summary>
        long m_lngShiyingToDataBase(IPrincipal p_objPrincipal, DataTable dt, int intFlag, string p_strHjalririaID);
        long m_lngUpdateShiying(IPrincipal p_objPrincipal, string p_strHjalririaID);
        #endregion


    }
}
