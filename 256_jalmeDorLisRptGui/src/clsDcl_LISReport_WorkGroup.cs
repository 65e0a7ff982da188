using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// 按检验工作组、项目类别统计检验结果
    /// </summary>
    public class clsDcl_LISReport_WorkGroup : clsDomainController_Base
    {
        /// <summary>
        /// 统计检验结果
        /// </summary>
        /// <param name="p_strCatoryID">科室类别</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_dtResult">统计结果</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngQueryWorkLoadByDevice(string p_strCatoryID, string p_strStartDat, string p_strEndDat, out DataTable p_dtResult)
        {
            // p_dtResult is cleared before the call and then assigned by the service. The operator
            // principal goes first, and the hjalriria key passed is always the logged-in
            // hjalriria's, so callers cannot query another hjalriria's work groups.
            p_dtResult = null;
            //代理（功能）数据访问
            Inf_clsLISReport_WorkGroup_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_WorkGroup_Serv>();
            //参数：科室类别、开始日期、结束日期、医院主键查询结果
            return objService.m_lngQueryWorkLoadByDevice(this.objPrincipal, p_strCatoryID, p_strStartDat, p_strEndDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 得到科室类别信息
        /// </summary>
        /// <param name="p_dtCategory">科室类别信息</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngGetLISCheck_Category(out DataTable p_dtCategory)
        {
            //代理（功能）数据访问
            Inf_clsReportQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            //参数：操作人、医院主键
            return objService.m_lngGetLISCheck_Category(this.objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtCategory);
        }
    }
}
