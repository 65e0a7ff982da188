using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    public class clsDcl_FamilyIntegrateSelect : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 获取家庭列表
        /// <summary>
        /// The condition and its parameter list are passed to the service unchanged, along with the
        /// hjalriria id.
        /// </summary>
        internal long m_lngSelectFamilyHealthRecords(string p_strCondition, System.Collections.ArrayList p_arlParamList, out clsFamilyRecord_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngFamilyIntegrateSelect(objPrincipal,
                        p_strCondition, p_arlParamList, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 获取家庭信息
        /// <summary>
        /// Takes only a condition. No parameter list or hjalriria id is passed.
        /// </summary>
        internal long m_lngGetFamilyInfo(string p_strCondition, out clsFamilyRecord_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyInfo(objPrincipal, p_strCondition, out p_objRecordArr);
        }
        #endregion
    }
}
