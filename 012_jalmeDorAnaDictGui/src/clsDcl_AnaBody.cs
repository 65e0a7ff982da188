/*
 * Forwards surgical position requests to two services: add, delete, use and modify go to
 * Inf_clsOprBodyInfoSvc, and the four reads go to Inf_clsOprBodyInfoQuerySvc. Positions are
 * addressed by a long ID, except in the name search, which takes a string. Reads come in four
 * scopes: one position by ID, positions by name, all positions, and those currently in use, each
 * returned through an out DataTable. Every method stores the service result in a local variable
 * and returns it without checking or changing it.
 */
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Data access for surgical positions. The documented result is 0 for success and below 0 for
    /// failure. Each method creates a new proxy and passes the current hjalriria ID, and exceptions
    /// reach the caller.
    /// </summary>
    public class clsDcl_AnaBody
    {
        /// <summary>
        /// 添加手术体位信息功能函数
        /// </summary>
        /// <param name="p_objAnaBody">手术体位值对象</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_lngAddAnaBodyService(jalmeDor.Ana.ValueObject.clsAnaBodyValue p_objAnaBody)
        {
            
            Inf_clsOprBodyInfoSvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOprBodyInfoSvc>();
            // The 0 start value is never returned, because the call below always overwrites it or
            // throws.
            long lngRes = 0;

            lngRes=objAnaBodySvc.m_lngAddAnaBodyService(p_objAnaBody,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;

        }

        /// <summary>
        /// 删除手术体位信息功能函数
        /// </summary>
        /// <param name="m_lngBodyID">体位ID</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_lngDelAnaBodyService(long m_lngBodyID)
        {
            Inf_clsOprBodyInfoSvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOprBodyInfoSvc>();
            long lngRes = 0;
            // Only the ID is sent; this method does not check that the position exists.
            lngRes=objAnaBodySvc.m_lngDelAnaBodyService(m_lngBodyID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 启动手术体位信息功能函数
        /// </summary>
        /// <param name="m_lngBodyID">体位ID</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_lngUseAnaBodyService(long m_lngBodyID)
        {
            Inf_clsOprBodyInfoSvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<    Inf_clsOprBodyInfoSvc>();
            long lngRes = 0;
            // Like delete, this sends only the ID; the result code alone tells the caller whether
            // it took effect.
            lngRes=objAnaBodySvc.m_lngUseAnaBodyService(m_lngBodyID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 修改手术体位信息功能函数
        /// </summary>
        /// <param name="p_objAnaBody">手术体位值对象</param>
        /// <param name="m_lngBodyID">体位ID</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_lngModifyAnaBodyService(jalmeDor.Ana.ValueObject.clsAnaBodyValue p_objAnaBody, long m_lngBodyID)
        {
           
             Inf_clsOprBodyInfoSvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOprBodyInfoSvc>();
            long lngRes = 0;
            // The ID is a separate argument next to the value object, and both go to the service
            // unchanged.
            lngRes=objAnaBodySvc.m_lngModifyAnaBodyService(p_objAnaBody,m_lngBodyID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 条件检索某一条手术体位功能函数
        /// </summary>
        /// <param name="p_objTable">手术体位表</param>
        /// <param name="p_lngBodyID">搜索条件手术体位ID</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_longGetAnaBodySingleService(out DataTable p_objTable, long p_lngBodyID)
        {
           
            // Reads use the query proxy, never the write proxy.
            Inf_clsOprBodyInfoQuerySvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOprBodyInfoQuerySvc>();
            long lngRes = 0;
            // Even a single lookup comes back as a DataTable; an unknown ID is left to the service
            // to report.
            lngRes = objAnaBodySvc.m_longGetAnaBodySingle(out p_objTable, p_lngBodyID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 条件检索多条手术体位功能函数
        /// </summary>
        /// <param name="p_objTable">手术体位表</param>
        /// <param name="p_strBodyName">搜索条件手术体位名称</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_longGetAnaBodyQueryService(out DataTable p_objTable, string p_strBodyName)
        {
            
           Inf_clsOprBodyInfoQuerySvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOprBodyInfoQuerySvc>();
            long lngRes = 0;
            // The name is passed as given; the service decides whether the match is exact or
            // partial.
            lngRes=objAnaBodySvc.m_longGetAnaBodyQuery(out p_objTable,p_strBodyName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 检索所有手术体位信息
        /// </summary>
        /// <param name="p_objTable">手术体位表</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_longGetAnaBodyInfoService(out DataTable p_objTable)
        {
            Inf_clsOprBodyInfoQuerySvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOprBodyInfoQuerySvc>();
            long lngRes = 0;
            // No filter except the hjalriria ID, unlike m_lngGetAnaUseBodyInfoService below.
            lngRes = objAnaBodySvc.m_longGetAnaBodyInfo(out p_objTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 取得正在使用的手术体位
        /// </summary>
        /// <param name="p_objTable">手术体位表</param>
        /// <returns>0--成功；小于0--失败</returns>
        public long m_lngGetAnaUseBodyInfoService(out DataTable p_objTable)
        {
            Inf_clsOprBodyInfoQuerySvc objAnaBodySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOprBodyInfoQuerySvc>();
            long lngRes = 0;
            // Asks for in-use positions only; the service decides what counts as in use.
            lngRes = objAnaBodySvc.m_lngGetAnaUseBodyInfo(out p_objTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
