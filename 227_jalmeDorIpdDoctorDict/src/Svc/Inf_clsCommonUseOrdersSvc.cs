/*
 * Declares the remote contract for the common-use orders screen: dictionary and category queries,
 * plus loading and saving one employee's saved order list. The ComImport attribute names the
 * implementing assembly and class, and clsDcl_CommonUseOrders gets an instance through
 * clsServiceProxyFactory.Create. Each member takes the hjalriria ID last and returns a long code
 * that callers treat as success only above 0. Tables come back through out parameters.
 */
using System.Data;
using System.Security.Principal;
using System.Xml.Serialization;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsCommonUseOrdersSvc")]
    public interface Inf_clsCommonUseOrdersSvc
    {
        #region 查询
        long m_lngGetOrderdic(IPrincipal p_objPrincipal, out DataTable dtbResult, int m_intQueryType, string p_strHjalririaID);
        long m_lngGetOrderdicByName(IPrincipal p_objPrincipal, string p_strName, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetOrderCate(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);

        #endregion
        //******************************************************
        //对常用医嘱数据单企业数据库的操作
        #region 常用医嘱
        long m_lngSaveCommonUseOrder(IPrincipal p_objPrincipal, DataTable m_objDtSource, DataTable m_objDtDelete, string strType, string p_strHjalririaID);
        long m_lngGetOrderdicByCondtion(IPrincipal p_objPrincipal, string ORDERCATEID_CHR, string p_strCondition, string p_strContent, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Returns the saved list for one employee within the given hjalriria.
        /// </summary>
        long m_lngGetCommonUseOrderdic(IPrincipal p_objPrincipal, string m_strEmpID, out DataTable dtbResult, string p_strHjalririaID);


        #endregion
    }
}
