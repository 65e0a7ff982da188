using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Dict.Gui.DomainController
{
    /// <summary>
    /// 业务设备(检查设备类型)与申请单类型对照的领域控制类：经诊疗项目查询/更新服务读写设备类型和申请单类型
    /// </summary>
    public class clsDcl_ApplyTypeConfig : clsDomainController_Base
    {
        /// <summary>
        /// 查询业务设备(设备类型)数据
        /// </summary>
        public long m_lngGetModalityData(out DataTable p_dtbResult)
        {
            long s64Rtn = 0;
            p_dtbResult = null;
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetModalityData(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                objSv = null;
            }
            return s64Rtn;
        }

        /// <summary>
        /// 查询申请单类型列表
        /// </summary>
        public long m_lngGetApplyList(out DataTable p_dtbResult)
        {
            long s64Rtn = 0;
            p_dtbResult = null;
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetApplyList(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                objSv = null;
            }
            return s64Rtn;
        }

        /// <summary>
        /// 保存设备类型对应的申请单类型(以逗号分隔的类型ID)
        /// </summary>
        public long m_lngEditModalityData(string p_strModality, string p_strApplyList)
        {
            long s64Rtn = 0;
            Inf_clsSvc_Orderdic_Update objSv = null;
            try
            {
                objSv = clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Update>();
                s64Rtn = objSv.m_lngEditModalityData(p_strModality, p_strApplyList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Update)操作异常，" + exp.Message);
            }
            finally
            {
                objSv = null;
            }
            return s64Rtn;
        }
    }
}
