using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 常用药房设置：与服务端交互 (clsCtl_StorageSetting 使用)
    /// </summary>
    public class clsDcl_StorageSetting : clsDomainController_Base
    {
        /// <summary>
        /// 获取系统药房配置
        /// </summary>
        public long m_lngGetSysStorageConfig(out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetSysStorageConfig(objPrincipal, out p_dtnConfig, out p_dtnStorageName, out p_dtnStorageDefTypes, out p_dtnStorageDefDept);
        }

        /// <summary>
        /// 获取系统药房配置(按登录病区)
        /// </summary>
        public long m_lngGetSysStorageConfig(out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept, string p_strAreaId)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetSysStorageConfig(objPrincipal, out p_dtnConfig, out p_dtnStorageName, out p_dtnStorageDefTypes, out p_dtnStorageDefDept, p_strAreaId);
        }

        /// <summary>
        /// 获取用户药房设置
        /// </summary>
        public long m_lngGetUserSetting(string p_strEmpID, out clsStorageUserSettingVO p_objUserSetting)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetUserSetting(objPrincipal, p_strEmpID, out p_objUserSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 保存用户药房设置
        /// </summary>
        public long m_lngSaveUserSetting(clsStorageUserSettingVO p_objUserSetting, bool p_blnUpdate)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngSaveUserSetting(objPrincipal, p_objUserSetting, p_blnUpdate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
