using System;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.Control.Share
{
    /// <summary>
    /// 共享控件取数 (Emr.Control.Share's own copy; WpfControlLib (130) holds a version of
    /// m_lngGetPatientVitalSigns for its WPF controls). Each call creates its own service proxy;
    /// exceptions are logged and 0 is returned.
    /// </summary>
    internal class clsGetEMRShareDataDomain
    {
        /// <summary>
        /// 从共享平台获取患者生命体征
        /// </summary>
        /// <param name="p_strRegisterID">病案号</param>
        /// <param name="p_strDataXML">返回数据</param>
        public long m_lngGetPatientVitalSigns(string p_strRegisterID, out string p_strDataXML)
        {
            long lngRes = 0;
            p_strDataXML = "";
            try
            {
                Inf_clsEMR_ShareControlService objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEMR_ShareControlService>();
                lngRes = objSer.m_lngGetPatientVitalSigns(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, ref p_strDataXML);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEMR_ShareControlService)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过登记号查找住院患者信息
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        /// <param name="p_objPatient">找到的病人,找不到为null</param>
        public long m_lngGetPatinetByRegisterID(string p_strRegisterID, out clsEmrInBedPatient_VO p_objPatient)
        {
            long lngRes = 0;
            p_objPatient = null;
            try
            {
                Inf_clsHjalririaManagerSvc objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSer.m_lngGetPatinetByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out p_objPatient);
                if (lngRes <= 0) p_objPatient = null;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHjalririaManagerSvc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            return lngRes;
        }
    }
}
