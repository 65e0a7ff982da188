using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 访问服务端的接口
    /// </summary>
    class clsDcl_CommunityIcon : clsDomainController_Base
    {
        /// <summary>
        /// 获取数据库中COMMUNITY用户的文件名和图片列
        /// </summary>
        /// <param name="objSysModuleArr">返回结果为file_name(文件名)和picture(图片)</param>
        /// <returns></returns>
        internal long m_lngGetCommunityModuleName(out jalmeDor.Base.ValueObject.clsModule[] objSysModuleArr)
        {
            long lngRes = 0;
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC;
            // Unlike the _H variant, no hjalriria ID is sent, so this call does not narrow the
            // result to the current hjalriria.
            lngRes = objServ.m_lngGetCommunityModuleName(this.objPrincipal, out objSysModuleArr);
            return lngRes;
        }

        /// <summary>
        /// 获取COMMUNITY用户的模块图片和名字
        /// </summary>
        /// <param name="objSysModuleArr">返回结果为文件名和图片</param>
        /// <returns></returns>
        internal long m_lngGetCommunityModuleName_H(out jalmeDor.Base.ValueObject.clsModule[] objSysModuleArr)
        {
            long lngRes = 0;
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC;
            // This is the hjalriria-scoped variant. It reads the global hjalriria ID, which must be
            // set first.
            lngRes = objServ.m_lngGetCommunityModuleName_H(this.objPrincipal, out objSysModuleArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 保存单个图片
        /// </summary>
        /// <param name="p_strModuleID_Chr">保存图片及信息所需要的参数（模块ID、图片所在位置）</param>
        /// <returns></returns>
        internal long m_lngSaveModuleIDAndPic(string p_strModuleID_Chr, int p_intIndex)
        {
            long lngRes = 0;
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityIconSVC;
            // The service method has a different name from this wrapper. p_intIndex, the picture
            // position per the summary, is passed unchecked.
            lngRes= objServ.m_lngSaveToTableCommunityFormImage(this.objPrincipal, p_strModuleID_Chr, p_intIndex);
            return lngRes;

        }

    }
}
