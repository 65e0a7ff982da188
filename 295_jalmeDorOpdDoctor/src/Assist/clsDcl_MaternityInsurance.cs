using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Global.Item;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Doctor.Gui;

namespace jalmeDor.Opd.Doctor.Assist
{
    /// <summary>
    /// 生育医疗补助实现类,完成调用中间件的操作
    /// </summary>
    public class clsDcl_MaternityInsurance : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 查询生育医疗补助
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="dt">信息</param>
        /// <returns>O:Error. else:Success</returns>
        public long m_lngGetMaternityInsurance(string ID, out DataTable dt)
        {
            // dt is set before the try so it is null on every failure path, including when
            // creating the proxy throws.
            dt = null;
            long lngRes = 0;
            Inf_clsMaternityInsuranceSvc dt_AssistServive = null;    //创建服务代理
            try
            {
                //调用服务
                dt_AssistServive = clsServiceProxyFactory.Create<Inf_clsMaternityInsuranceSvc>();
                lngRes = dt_AssistServive.m_lngGetMaternityInsurance(ID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Any exception, including a null global hjalriria object, is logged and reported
                // as 0, the same value a failed service call returns.
                objLog.LogError("连接中间件(Inf_clsMaternityInsuranceSvc.m_lngGetMaternityInsurance)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (dt_AssistServive != null)
                {
                    dt_AssistServive = null;
                }
            }
            return lngRes;
        }
    }
}
