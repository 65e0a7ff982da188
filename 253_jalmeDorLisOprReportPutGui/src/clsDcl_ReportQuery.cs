using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 报告复制查询控制类
    /// </summary>
    public class clsDcl_ReportQuery : clsDomainController_Base
    {
        /// <summary>
        /// 根据查询条件，获取申请单信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objSchVO"></param>
        /// <param name="p_objAppVOArr"></param>
        public long m_lngGetAppInfoByCondition(string p_strHjalririaID, clsLISApplicationSchVO p_objSchVO, out clsLisApplicationInfo[] p_objAppVOArr)
        {
            p_objAppVOArr = null;
            long lngRes = 0;
            Inf_clsReportQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            // Results follow the search object and are limited to the current hjalriria from global
            // settings.
            lngRes = objService.m_lngGetAppInfoByCondition(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objSchVO, out p_objAppVOArr);
            return lngRes;
        }
        /// <summary>
        /// 根据申请ID，查询申请单单位信息
        /// </summary>
        /// <param name="p_strApplicationID"></param>
        /// <param name="p_dtResult"></param>
        public long m_lngQueryAppUnit(string p_strApplicationID, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsReportQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            // Application ID comes before hjalriria ID; both are strings, so a swap would still
            // compile.
            lngRes = objService.m_lngQueryAppUnit(objPrincipal, p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtResult);
            return lngRes;
        }
        /// <summary>
        /// 获取所有检验类别
        /// </summary>
        /// <param name="p_dtResult">检验类别</param>
        /// <returns></returns>
        public long m_lngGetAllCheckCategory(out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // Categories come from the dictionary service rather than the report query service.
            Inf_clsQueryLisDictServ objServe = clsServiceProxyFactory.Create<Inf_clsQueryLisDictServ>();
            // This call returns only the enabled categories of the current hjalriria.
            lngRes = objServe.m_lngGetAllEnableCheckCategory(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }
    }
}
