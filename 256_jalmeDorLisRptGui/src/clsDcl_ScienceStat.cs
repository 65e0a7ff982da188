using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// DDA_Dcl.CS层的类clsDcl_ScienceStat
    /// 
    /// 系统功能：科研统计服务的客户端代理
    /// </summary>
    internal class clsDcl_ScienceStat : clsDomainController_Base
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
            // Both methods of this class call Inf_clsScienceStat_Serv. The not-real-time class
            // sends its condition query to Inf_clsScienceStat_NotRealTime instead. The hjalriria
            // key is always the logged-in hjalriria's.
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
            // Set first so the out table has a value on every path; the call below overwrites it.
            p_dtResult = null;

            // The hjalriria key goes after the sex filter and before the condition array. The
            // arguments are positional, so this order must match the service signature exactly.
            Inf_clsScienceStat_Serv objService = clsServiceProxyFactory.Create<Inf_clsScienceStat_Serv>();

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
