using System;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.AssistantTool.Gui
{
    /// <summary>
    /// 作废记录查询业务域 (clsCtl_InactiveView 的 m_objDomain): 可查询作废记录的窗体定义
    /// </summary>
    public class clsDcl_InactiveView : clsDomainController_Base
    {
        /// <summary>
        /// 取一个窗体的作废查询定义
        /// </summary>
        /// <param name="p_strFormNamespace">窗体类型的命名空间</param>
        /// <param name="p_strFormTypeName">窗体类型名</param>
        public long m_lngGetOneView(string p_strFormNamespace, string p_strFormTypeName, out clsInactiveFormInfo_VO p_objView)
        {
            p_objView = null;
            long lngRes = 0;
            try
            {
                Inf_clsInactiveViewService objServ = clsServiceProxyFactory.Create<Inf_clsInactiveViewService>();
                lngRes = objServ.m_lngGetOneView(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strFormNamespace, p_strFormTypeName, out p_objView);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 取全部窗体的作废查询定义
        /// </summary>
        public long m_lngGetAllView(out clsInactiveFormInfo_VO[] p_objViewArr)
        {
            p_objViewArr = null;
            long lngRes = 0;
            try
            {
                Inf_clsInactiveViewService objServ = clsServiceProxyFactory.Create<Inf_clsInactiveViewService>();
                lngRes = objServ.m_lngGetAllView(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objViewArr);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }
    }
}
