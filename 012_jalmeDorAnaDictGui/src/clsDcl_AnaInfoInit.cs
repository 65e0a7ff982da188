/*
 * Wraps anaesthesia mode and material dictionary maintenance for the GUI. Adds, deletes and
 * updates go to Inf_clsAnaInfoInitSvc through a proxy made for each call, scoped to the current
 * hjalriria ID from clsGlobalValueTool, and return the service's long result as it is. Reading
 * modes takes a different route, through the clsAnaModeDomain singleton, and reading materials
 * uses Inf_clsBaseInfoSvc. No method catches exceptions, so proxy or service failures reach the
 * caller.
 */
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Dict.Gui
{
   class clsDcl_AnaInfoInit
   {

       /// <summary>
       /// 添加麻醉方式
       /// </summary>
       /// <param name="p_objAnaMode">麻醉方式</param>
       /// <returns></returns>
       public long m_lngAddAnaModeService(clsAnaModeValue p_objAnaMode)
       {
           Inf_clsAnaInfoInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaInfoInitSvc>();

           long lngRes = 0;
           lngRes = serviceComponent.m_lngAddAnaModeService(p_objAnaMode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

           return lngRes;
       }

       /// <summary>
       /// 添加用物
       /// </summary>
       /// <param name="p_objAnaMedicine"></param>
       /// <returns></returns>
       public long m_lngAddMedicineService(clsUnredeemableMaterialValue p_objAnaMedicine)
       {
           Inf_clsAnaInfoInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaInfoInitSvc>();
          
           long lngRes = 0;
           lngRes = serviceComponent.m_lngAddMedicineService(p_objAnaMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

           // The initial 0 is always overwritten before this return, because a failure in the call
           // throws instead of leaving lngRes untouched.
           return lngRes;
       }

       /// <summary>
       /// 删除麻醉方式
       /// </summary>
       /// <param name="p_objAnaMode">麻醉方式</param>
       /// <returns></returns>
       public long m_lngDelAnaModeService(clsAnaModeValue p_objAnaMode)
       {
           Inf_clsAnaInfoInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaInfoInitSvc>();

           long lngRes = 0;
           // Modes travel as clsAnaModeValue and materials as clsUnredeemableMaterialValue. Each
           // add, delete and modify pair differs only in which of these it passes and which
           // service method it calls.
           lngRes = serviceComponent.m_lngDelAnaModeService(p_objAnaMode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

           return lngRes;
       }

       /// <summary>
       /// 删除用物
       /// </summary>
       /// <param name="p_objMedicial">用物实体</param>
       /// <returns></returns>
       public long m_lngDelMedicineService(clsUnredeemableMaterialValue p_objMedicial)
       {
           Inf_clsAnaInfoInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaInfoInitSvc>();
           long lngRes = 0;
           // Delete sends the whole material entity rather than an ID, so the caller must hold a
           // loaded clsUnredeemableMaterialValue. The same holds for modes in
           // m_lngDelAnaModeService.
           lngRes = serviceComponent.m_lngDelMedicineService(p_objMedicial, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

           return lngRes;
       }

       /// <summary>
       /// 更新麻醉方式
       /// </summary>
       /// <param name="p_objAnaMode">麻醉方式实体</param>
       /// <returns></returns>
       public long m_lngModifyAnaModeService(clsAnaModeValue p_objAnaMode)
       {
           Inf_clsAnaInfoInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaInfoInitSvc>();

           long lngRes = 0;
           lngRes = serviceComponent.m_lngModifyAnaModeService(p_objAnaMode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

           return lngRes;
       }

       /// <summary>
       /// 更新用物
       /// </summary>
       /// <param name="p_objMedicial">用物实体</param>
       /// <returns></returns>
       public long m_lngModifyMedicineService(clsUnredeemableMaterialValue p_objMedicial)
       {
           Inf_clsAnaInfoInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaInfoInitSvc>();
           
           long lngRes = 0;
           lngRes = serviceComponent.m_lngModifyMedicineService(p_objMedicial, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

           return lngRes;
       }

       /// <summary>
       /// 检索麻醉方式
       /// </summary>
       /// <param name="p_objResult">麻醉方式实体</param>
       /// <returns></returns>
       public long m_lngGetAnaModeService(out clsAnaModeValue[] p_objResult)
       {
           p_objResult = null;
           long lngRes = 0;
           // No service is called here; the modes come from the clsAnaModeDomain singleton. lngRes
           // is never changed, so the method returns 0 whatever the domain gives back, including
           // null or an empty array. Callers have to inspect p_objResult itself to learn whether
           // anything was found.
           p_objResult = jalmeDor.Ana.Base.CommonInfo.clsAnaModeDomain.GetInstance().m_lstGetAnaMode();

           return lngRes;
       }

       /// <summary>
       /// 检索用物
       /// </summary>
       /// <param name="p_objResult"></param>
       /// <returns></returns>
       public long m_lngGetMaterialService(out clsUnredeemableMaterialValue[] p_objResult)
       {
           p_objResult =null;
           long lngRes = 0;

           Inf_clsBaseInfoSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>();
           // Unlike every other call in this file, this one passes no hjalriria ID. The material
           // list also comes from Inf_clsBaseInfoSvc, not from the service that the writes use.
           lngRes = serviceComponent.m_lngGetMaterialService( out p_objResult);

           return lngRes;
       }
   }
}
