using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// DDA_Dcl.CS层的UAC的操作实现类clDcl_ScienceStat_NotRealTime
    /// 
    /// 系统功能：非实时审判的数据源服务的客户端代理
    /// </summary>
    public class clDcl_ScienceStat_NotRealTime : clsDomainController_Base
    {
        /// <summary>
        /// 从LIS中取得科研统计常用标本和检验条件
        /// </summary>
        /// <param name="p_dtCheckCategory">检验项目</param>
        /// <param name="p_dtSample">标本</param>
        /// <param name="p_dtCheckItem">项目</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngGetLISCataraySampleItem(out DataTable p_dtCheckCategory, out DataTable p_dtSample, out DataTable p_dtCheckItem)
        {
            // The sample, category and item lists come from Inf_clsScienceStat_Serv, the same
            // service the real-time science statistics class uses. Only the condition query below
            // goes to the not-real-time service. The hjalriria key is always the logged-in
            // hjalriria's, so a caller cannot list another hjalriria's data.
            Inf_clsScienceStat_Serv objService = clsServiceProxyFactory.Create<Inf_clsScienceStat_Serv>();

            //参数拆分： 操作人；“医院”表主键值
            return objService.m_lngGetLISCataraySampleItem(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtCheckCategory, out p_dtSample, out p_dtCheckItem);
        }

        /// <summary>
        /// 统计常用标本 根据条件查询
        /// </summary>
        /// <param name="p_strSampleTypeID">统计的标本类型</param>
        /// <param name="p_strDatFrom">开始日期</param>
        /// <param name="p_strDatTo">结束日期</param>
        /// <param name="p_strAgeFrom">开始年龄</param>
        /// <param name="p_strAgeTo">结束年龄</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_objRecordArr">统计条件 检验项目和检验项目</param>
        /// <param name="p_dtResult">查询后的统计结果</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        internal long m_lngGetScienceStatByCondition(string p_strSampleTypeID,
                                                     string p_strDatFrom,
                                                     string p_strDatTo,
                                                     string p_strAgeFrom,
                                                     string p_strAgeTo,
                                                     string p_strSex,
                                                     clsLisScienceStatItemQueryCondition[] p_objRecordArr,
                                                     out DataTable p_dtResult)
        {
            // The out table is set first so it has a value on every path. The service call below
            // assigns it again.
            p_dtResult = null;

            // The statistics query goes to Inf_clsScienceStat_NotRealTime. The hjalriria key sits
            // between the sex filter and the condition array, and the arguments are positional, so
            // this order must match the service signature.
            Inf_clsScienceStat_NotRealTime objService = clsServiceProxyFactory.Create<Inf_clsScienceStat_NotRealTime>();

            //参数拆分： 操作人；统计对象的数据；“医院”表主键值
            return objService.m_lngGetScienceStatByCondition(this.objPrincipal,
                                                             p_strSampleTypeID,
                                                             p_strDatFrom,
                                                             p_strDatTo,
                                                             p_strAgeFrom,
                                                             p_strAgeTo,
                                                             p_strSex,
                                                             clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                             p_objRecordArr,
                                                             out p_dtResult);
        }
    }
}
