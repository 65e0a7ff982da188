using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// 医保(GYYB_YH)中间件调用类: 医保代码表与进销存上传状态 (clsCtl_Common, clsCtl_YBMedStoreDataUpdate 所用).
    /// 调用方式同 clsDcl_Common: 每次新建代理, 异常记日志后返回 0.
    /// </summary>
    public class clsDcl_DomainControler : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 查询医保代码表 (aaa100 类型, aaa102 代码, aaa103 文本)
        /// </summary>
        public long m_mthGetYiBaoCodeInfo(out DataTable dtResult)
        {
            dtResult = null;
            long l = 0;
            Inf_clsInsGYYB_YHQuery objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsGYYB_YHQuery>();
                l = objSvc.m_mthGetYiBaoCodeInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsInsGYYB_YHQuery.m_mthGetYiBaoCodeInfo操作异常，" + e.Message);
            }
            finally
            {
                objSvc = null;
            }
            return l;
        }

        /// <summary>
        /// 更新医保上传状态
        /// </summary>
        /// <param name="intIndexType">类别(页签序号)</param>
        /// <param name="strListID">记录ID</param>
        /// <param name="p_strState">状态</param>
        public long m_lngUpdateYBStatus(int intIndexType, List<string> strListID, string p_strState)
        {
            long l = 0;
            Inf_clsInsGYYB_YHUpdate objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsGYYB_YHUpdate>();
                l = objSvc.m_lngUpdateYBStatus(intIndexType, strListID, p_strState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsInsGYYB_YHUpdate.m_lngUpdateYBStatus操作异常，" + e.Message);
            }
            finally
            {
                objSvc = null;
            }
            return l;
        }
    }
}
