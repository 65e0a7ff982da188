/*
 * Declares the maintenance service: five lookup queries that each return a whole DataTable with no
 * filter argument, two calls that each return one integer, and charge item searches by find string
 * or by ID. Every call except m_lngGetSpChargeItemIDType takes the caller's principal. All of them
 * take the hjalriria ID last and return a long result code.
 */
using System.Data;
using System.Security.Principal;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    ///<summary>
    ///医师终端维护的服务接口
    ///</summary>
    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsMainTenaceSvc")]
    public interface Inf_clsMainTenaceSvc
    {


        #region 查询
        //床位类型
        long GetBEDCHARGECATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        //频率类型
        long GetFREQID_CHR(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long longGetOrderCateID(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        //餐餐类型
        long GetEATDICCATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        //用法
        long GetUsageType(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);


        #endregion



        /// <summary>
        /// This call and m_lngCheckExist return their answer through an int out parameter, separate
        /// from the long result code.
        /// </summary>
        long m_lngGetISHOSNUMATUO(IPrincipal p_objPrincipal, out int intResult, string p_strHjalririaID);

        long m_lngCheckExist(IPrincipal p_objPrincipal, out int p_intExist, string p_strHjalririaID);

        #region 总定价方式收费项目
        long m_lngFindChargeItem(IPrincipal p_objPrincipal, string p_strFind, out DataTable dt, string p_strHjalririaID);
        long m_lngFindChargeItemByID(IPrincipal p_objPrincipal, string p_strID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// The only member here that takes no principal.
        /// </summary>
        long m_lngGetSpChargeItemIDType(out DataTable dtbResult, string p_strHjalririaID);
        #endregion

    }
}
