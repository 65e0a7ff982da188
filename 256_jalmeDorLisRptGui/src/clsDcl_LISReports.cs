using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// DDA_Dcl.CS层的UAC的操作实现类clsDcl_LISReports
    /// 
    /// 系统功能：LIS统计查询服务的客户端代理
    /// </summary>
    internal class clsDcl_LISReports:clsDomainController_Base
    {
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

        /// <summary>
        /// 按送检医生统计检验工作量
        /// </summary>
        /// <param name="p_strCatory">科室类别</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_strHjalririaID">医院主键</param>
        /// <param name="p_dtResult">送检医生,检验人数,样本数量,检验项目数量,结果数量</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngQueryWorkLoadByAppDoctor(string p_strCatory, string p_strStartDat, string p_strEndDat,string p_strHjalririaID, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期、医院主键 查询结果（送检医生,检验人数,样本数量,检验项目数量,结果数量）
            return objService.m_lngQueryWorkLoadByAppDoctor(this.objPrincipal, p_strCatory, p_strStartDat, p_strEndDat,p_strHjalririaID ,out p_dtResult);

        }

        /// <summary>
        /// 按检验设备统计
        /// </summary>
        /// <param name="p_strCatory">科室类别</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_strHjalririaID">医院主键</param>
        /// <param name="p_dtResult">设备名称,检验人数,样本数量,检验项目数量,结果数量</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngQueryWorkLoadByDevice(string p_strCatory, string p_strStartDat, string p_strEndDat,string p_strHjalririaID, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期、医院主键 查询结果（设备名称,检验人数,样本数量,检验项目数量,结果数量）
            return objService.m_lngQueryWorkLoadByDevice (this.objPrincipal,p_strCatory,p_strStartDat,p_strEndDat,p_strHjalririaID, out p_dtResult);

        }

        /// <summary>
        /// 按检验人统计检验工作量
        /// </summary>
        /// <param name="p_strCatory">科室类别</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_strHjalririaID">医院主键</param>
        /// <param name="p_dtResult">检验人,检验人数,样本数量,检验项目数量,结果数量</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngQueryWorkLoadByCheckResult(string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期、医院主键 查询结果（检验人,检验人数,样本数量,检验项目数量,结果数量）
            return objService.m_lngQueryWorkLoadByCheckResult(this.objPrincipal, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID, out p_dtResult);
        }

       /// <summary>
       /// 按检验项目统计
       /// </summary>
       /// <param name="p_strCatory">科室类别</param>
       /// <param name="p_strStartDat">开始日期</param>
       /// <param name="p_strEndDat">结束日期</param>
       /// <param name="p_strHjalririaID">医院主键</param>
       /// <param name="p_dtResult">检验项目主键,检验人数,样本数量,检验项目数量,结果数量</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngQueryWorkLoadByCheckItem(string p_strCatoryID, string p_strStartDat, string p_strEndDat,string p_strHjalririaID ,out DataTable p_dtResult)
        {
            
            //代理（功能）数据访问
            Inf_clsLISReport_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期、医院主键 查询结果（检验项目主键,检验人数,样本数量,检验项目数量,结果数量））
            return objService.m_lngQueryWorkLoadByCheckItem(this.objPrincipal, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID,out p_dtResult);

        }

        /// <summary>
        /// 按检验医生统计
        /// </summary>
        /// <param name="p_strCatory">科室类别</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_strHjalririaID">医院主键</param>
        /// <param name="p_dtResult">检验医生主键 检验人数 样本数量 检验项目数量 结果数量 </param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngQueryWorkLoadByCommitorID(string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期、医院主键 查询结果（检验医生主键 检验人数 样本数量 检验项目数量 结果数量 ）
            return objService.m_lngQueryWorkLoadByCommitorID(this.objPrincipal, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID,out p_dtResult);
            
        }

        /// <summary>
        /// 按申请科室统计检验工作量
        /// </summary>
        /// <param name="p_strCatory">科室类别</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_strHjalririaID">医院主键</param>
        /// <param name="p_dtResult">申请科室主键 检验人数 样本数量 检验项目数量 结果数量 </param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngQueryWorkLoadByAppDept(string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期、医院主键 查询结果（申请科室主键 检验人数 样本数量 检验项目数量 结果数量 ）
            return objService.m_lngQueryWorkLoadByAppDept(this.objPrincipal, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID,out p_dtResult);
        }


        /// <summary>
        /// 初始化医院名称
        /// </summary>
        /// <param name="p_dtResult">医院名称</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngGetHjalririaName(out DataTable p_dtResult)
        {
            //DDA层客户端代理
            Inf_clsReportQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            // The name is always looked up with the logged-in hjalriria's key from
            // clsGlobalValueTool. The workload queries in this class instead use the
            // p_strHjalririaID the caller supplies. If a caller passes another hjalriria's key to a
            // query, the result rows and the hjalriria name shown with them can belong to different
            // hjalririas. Unlike m_lngGetLISCheck_Category and the workload queries, this call
            // sends no operator principal.
            long lngRes = objService.m_lngGetHjalririaName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtResult);
            // The service's code is returned unchanged: 0 on success, greater than 0 on failure.
            // Nothing is checked here, so callers must test the code before using p_dtResult.
            // Unlike some proxies, p_dtResult is not cleared beforehand; after a failure it holds
            // whatever the service assigned.
            return lngRes;
        }

        /// <summary>
        /// 按检验医生、标本数统计检验工作量
        /// </summary>
        /// <param name="p_strCatory">科室类别</param>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_strHjalririaID">医院主键值</param>
        /// <param name="p_dtResult">检验医生主键 检验人数 样本数量 </param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngQueryWorkLoadBySampleInfo(string p_strCatory, string p_strStartDat, string p_strEndDat,string p_strHjalririaID, out DataTable p_dtResult)
        {
            //代理（功能）数据访问
            Inf_clsLISReport_Serv objService = clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>();
            //参数：操作人、科室类别、开始日期、结束日期，医院主键 查询结果（申请科室主键 检验人数 样本数量 检验项目数量 结果数量 ）
            return objService.m_lngQueryWorkLoadBySampleInfo(this.objPrincipal, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID , out p_dtResult);

        }
    }
}
