/*
 * Declares the order-group save and delete calls of the doctor advice service. The save call sends
 * one group record together with its detail records as an array. The four delete calls each take a
 * single ID string, and every member also takes the principal and the hjalriria ID and returns a
 * long code.
 */
using System.Security.Principal;
using System.Xml.Serialization;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    ///<summary>
    ///医师终端维护的服务接口
    ///</summary>
     [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsDoctorAdviceSvc")]
    public interface Inf_clsDoctorAdviceSvc
    {
         #region 组套

        long m_lngSaveOrderGroupDetailNew(IPrincipal p_objPrincipal, clsT_aid_bih_ordergroup_VO p_objRecord,
            clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList, string p_strHjalririaID);
        long m_lngDeleteOrderGroup(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID);
        long m_lngDeleteOrderGroupByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID);
        long m_lngDeleteOrderGroupDetailByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID);
        long m_lngDeleteOrderGroupGroupID(IPrincipal p_objPrincipal, string p_strGroupID, string p_strHjalririaID);


        #endregion

    }
}
