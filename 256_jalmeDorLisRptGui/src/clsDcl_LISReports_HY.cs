using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// DDA_Dcl.CS层的UAC的操作实现类clsDcl_LISReports_HY
    /// 
    /// 系统功能：LIS统计查询服务的客户端代理
    /// </summary>
    internal class clsDcl_LISReports_HY : clsDomainController_Base
    {

        /// <summary>
        /// 按检验设备统计
        /// </summary>
        /// <param name="p_strCatory">科室类别</param>
        /// <param name="p_strStarDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_dtResult">设备名称,检验人数,样本数量,检验项目数量,结果数量</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngQueryWorkLoadByDevice(string p_strCatory, string p_strStarDat, string p_strEndDat, out DataTable p_dtResult)
        {
            // p_dtResult is cleared before the call; the service assigns it. There is no hjalriria
            // parameter, unlike clsDcl_LISReports: the logged-in hjalriria's key is always passed,
            // between the end date and the result table.
            p_dtResult = null;

            //代理（功能）数据访问
            Inf_clsLISReports_HY_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReports_HY_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期、医院主键 查询结果（设备名称,检验人数,样本数量,检验项目数量,结果数量）
            return objService.m_lngQueryWorkLoadByDevice(this.objPrincipal, p_strCatory, p_strStarDat, p_strEndDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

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
