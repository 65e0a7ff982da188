using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;
using Pe.Dict.Project.Item.Svc;

namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    /// <summary>
    /// 体检项目与 LIS 检验项目对照的数据层 (clsCtl_DefLisItem)。
    /// 每个调用新建代理并带当前医院ID; 异常写日志, 返回 0。
    /// </summary>
    public class clsDcl_DefListItem : clsDomainController_Base
    {
        private static string HjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private static void m_mthLog(Exception ex)
        {
            new clsLogText().LogError("连接中间件(Pe.Dict.Project.Item.Svc)操作异常，" + ex.Message);
        }

        /// <summary>
        /// 体检项目列表; p_strSysparm 为参数 7017 的值
        /// </summary>
        public long m_lngGetTableItemlist(string p_strSysparm, ref DataTable p_dtItemList)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_lngGetTableItemlist(p_strSysparm, ref p_dtItemList, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// LIS 检验项目列表
        /// </summary>
        public long m_lngGetTableCheckList(ref DataTable p_dtCheckList)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_lngGetTableCheckList(ref p_dtCheckList, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// 已定义的对照
        /// </summary>
        public long m_lngGetTableDefLisItem(ref DataTable p_dtDefLisItem)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_lngGetTableDefLisItem(ref p_dtDefLisItem, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        public long m_lngAddDefLisItem(clsPEDeflisitem_VO p_objDefLisItem)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsDefLisItem_Svc>().m_lngAddDefLisItem(p_objDefLisItem, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        public long m_lngDelDefLisItem(clsPEDeflisitem_VO p_objDefLisItem)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsDefLisItem_Svc>().m_lngDelDefLisItem(p_objDefLisItem, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }
    }
}
