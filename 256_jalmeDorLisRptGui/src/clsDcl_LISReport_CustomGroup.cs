using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// 自定义工作组统计(前处理)
    /// </summary> 
    public class clsDcl_LISReport_CustomGroup : clsDomainController_Base
    {
        /// <summary>
        /// 得到所有自定义工作组信息
        /// </summary>
        /// <param name="p_dtResult">自定义工作组信息</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngGetAllCustomGroup(out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsReportQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            //参数：操作人、医院主键
            return objService.m_lngGetAllCustomGroup(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 自定义工作组统计(按检验申请单位)
        /// </summary>
        /// <param name="p_strCustomGroupID">工作组编码</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_dtResult">统计结果</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngAppUnitWorkLoad_CustomGroup(string p_strCustomGroupID, string p_strStartDat, string p_strEndDat, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_CustomGroup_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_CustomGroup_Serv>();
            //参数：科室类别、开始日期、结束日期、医院主键查询结果
            return objService.m_lngAppUnitWorkLoad_CustomGroup(p_strCustomGroupID,p_strStartDat,p_strEndDat,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 自定义工作组统计(按检测地点)
        /// </summary>
        /// <param name="p_strCustomGroupID">工作组编码</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_dtResult">统计结果</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngWorkGoupTotal(string p_strCustomGroupID, string p_strStartDat, string p_strEndDat, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_CustomGroup_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_CustomGroup_Serv>();
            //参数：科室类别、开始日期、结束日期、医院主键查询结果
            return objService.m_lngWorkGoupTotal(p_strCustomGroupID, p_strStartDat, p_strEndDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }
    }
}
