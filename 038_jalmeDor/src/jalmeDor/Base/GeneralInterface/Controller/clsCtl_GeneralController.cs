using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.GeneralInterface.Controller
{
    /// <summary>
    /// 通用接口: 按功能ID、组ID 取本院的接口数据结构 (经 Inf_clsGeneralInterface_svc)。
    /// 出错时记日志并返回 -1。
    /// </summary>
    public class clsCtl_GeneralController
    {
        /// <summary>
        /// 接口结构 (表: DATATYPE_INT, REQUESTMETHOD_CHR, SERVICEADRESS_CHR, CONTENTTYPE_CHR ...)
        /// </summary>
        public long m_lngSelectDataStructs(string p_strFunctionID, string p_strGroupID, out DataTable p_dtbStruct)
        {
            long lngRes = -1;
            p_dtbStruct = null;
            try
            {
                Inf_clsGeneralInterface_svc objSvc = clsServiceProxyFactory.Create<Inf_clsGeneralInterface_svc>();
                lngRes = objSvc.m_lngSelectDataStructs(p_strFunctionID, p_strGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbStruct);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件Base.GeneralInterface.Svc.GeneralQuery)操作异常，" + ex.Message);
            }
            return lngRes;
        }

        /// <summary>
        /// 接口结构 (值对象)
        /// </summary>
        public long m_lngSelectDataStructs(string p_strFunctionID, string p_strGroupID, out clsInsGeneralVO p_objGeneralVO)
        {
            long lngRes = -1;
            p_objGeneralVO = null;
            try
            {
                Inf_clsGeneralInterface_svc objSvc = clsServiceProxyFactory.Create<Inf_clsGeneralInterface_svc>();
                lngRes = objSvc.m_lngSelectDataStructs(p_strFunctionID, p_strGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objGeneralVO);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件Base.GeneralInterface.Svc.GeneralQuery)操作异常，" + ex.Message);
            }
            return lngRes;
        }
    }
}
