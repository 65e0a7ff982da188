using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using Pe.Dict.Project.Item.Svc;

namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    /// <summary>
    /// 体检项目数据层 (clsCtl_Item.clsDomain): 项目列表、最大编码、新的诊断公式编号、收费项目。
    /// 每个调用新建代理; 异常写日志, 返回 0 或空串。
    /// </summary>
    public class clsDcl_Item : clsDomainController_Base
    {
        private static string HjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private static void m_mthLog(Exception ex)
        {
            new clsLogText().LogError("连接中间件(Pe.Dict.Project.Item.Svc.clsPeTransSupported_Svc)操作异常，" + ex.Message);
        }

        /// <summary>
        /// 科室下的所有体检项目; 科室编码为空时取全部科室的项目
        /// </summary>
        public long m_lngGetAllPeItemsByDeptID(string p_strDeptID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_lngGetAllPeItemsByDeptID(p_strDeptID, out p_dtbResult, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        public string m_strGetMaxItemcode()
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_strGetMaxItemcode();
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return string.Empty;
            }
        }

        public string m_strGetMaxDeaCode()
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_strGetMaxDeaCode();
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 最新的诊断公式编号, 形如 "f_12"
        /// </summary>
        public long m_lngGetNewFormulaNO(out string p_strNewFormulaID)
        {
            p_strNewFormulaID = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_lngGetNewFormulaNO(out p_strNewFormulaID, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// 收费项目 (frmItem 按名称、编码、拼音码、五笔码过滤后选择)
        /// </summary>
        public long m_lngGetChargeitem(ref DataTable p_dtbResult)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_GetChargeitem(ref p_dtbResult, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }
    }
}
