/*
 * Loads two lists for family list screens, the family records and the main health problems, each
 * through a fresh Inf_clsFamilyRecordServ proxy. The long result of each call is returned
 * unchanged. Only the family list is scoped by the logged-in hjalriria id; the health problem list
 * passes just the principal.
 */
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    public class clsDcl_FamilyHealthRecordsList : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 获取家庭记录列表
        /// <summary>
        /// Lists families for the logged-in hjalriria. The hjalriria id is the last argument, after
        /// the out array.
        /// </summary>
        internal long m_lngGetFamilyRecordsArr(out clsFamilyRecordsList_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyRecordsList(
                objPrincipal, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strHjalririaId);
        }
        #endregion
        #region 获取主要健康问题
        internal long m_lngGetFamilysMainHealthArr(out clsFamilyMainHealthList_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Unlike the family list above, no hjalriria id is passed here.
            return objService.m_lngGetFamilysMainHealthList(objPrincipal, out p_objRecordArr);
        }
        #endregion
    }
}
