/*
 * Thin client-side wrappers that forward unit, preparation-type, medicine-type and medicine-sort
 * queries, inserts, updates and deletes to remote services. Each public method builds a new
 * service proxy through clsServiceProxyFactory.Create, makes exactly one call, and returns the
 * service's long result code unchanged. Every call passes a null IPrincipal as the operator and
 * the hjalriria ID read from clsGlobalValueTool.m_OblGlobalHjalriria at the moment of the call.
 * The class keeps no fields, so methods share no state and can be called in any order. All methods
 * except m_lngGetPrepType go to the unit-and-type service interface.
 */
using System.Windows.Forms;

using PinkieControls;

using jalmeDor;
using com.obsania.Utility;


using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Base.Gui.WcfInterface;

namespace jalmeDor.Med.Base.Gui
{
    /// <summary>
    /// Wraps the remote unit and type service for the master-data screens. Each method makes one
    /// remote call, always scoped to the hjalriria ID read from the global hjalriria object at call
    /// time, and returns the service's code.
    /// </summary>
    public class clsDomainConrol_UnitAndType : clsDomainController_Base
    {
        /// <summary>
        /// Nothing is initialised here; each method creates its own proxy when it runs.
        /// </summary>
        public clsDomainConrol_UnitAndType() { }
        
        //06-08-1-022
        #region 药剂单位维护(ACO_061)
        /// <summary>
        /// 获取药剂单位
        /// </summary>
        /// <param name="objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetUnit(out clsUnit_VO[] objResultArr)
        {
            // The empty array is only a starting value. The service call's out argument must
            // assign objResultArr, so it replaces this array whenever the call returns.
            objResultArr = new clsUnit_VO[0];
            long lngRes = 0;
            // The operator is never assigned in this class, so the service always receives null
            // for it.
            IPrincipal objOperator = null;

            // A fresh proxy is created on every call and is not cached or reused, so nothing
            // carries over between calls.
            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngFindAllUnit(objOperator, out objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // The code is returned without inspection. Callers must interpret it and decide
            // whether objResultArr is usable.
            return lngRes;
        }

        #endregion
        //06-08-1-024
        #region 药剂类型维护(ACO_062)
        /// <summary>
        /// 获取药剂类型
        /// </summary>
        /// <param name="objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetPrepType(out clsMedicinePrepType_VO[] objResultArr)
        {
            objResultArr = new clsMedicinePrepType_VO[0];
            long lngRes = 0;
            IPrincipal objOperator = null;

            // Unlike every other method here, this query goes through the medicine service
            // interface rather than the unit-and-type one.
            Inf_Med_Base_Svc.Inf_clsMedicineSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsMedicineSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngFindAllMeicinePrep(objOperator, out objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        #endregion
        //06-08-1-026
        #region 药品类型维护(ACO_063)
        /// <summary>
        /// 获取药品类型
        /// </summary>
        /// <param name="objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetMedType(out clsMedicineType_VO[] objResultArr)
        {
            // The result is replaced by the service's out argument when the call returns, as in
            // m_lngGetUnit.
            objResultArr = new clsMedicineType_VO[0];
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngFindAllMedicineType(objOperator, out objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        #endregion

        #region 药剂单位维护(ACO_061)
        /// <summary>
        /// The unit value object is sent as given, with no checks here. Because getItemMaxID exists
        /// alongside this method, callers may fetch an ID first, but nothing in this method
        /// requires it.
        /// </summary>
        public long m_lngNewUnit(clsUnit_VO p_objResultArr)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoAddNewUnit(objOperator, p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// OldID is passed to the service as a separate argument next to the value object, so a
        /// caller may supply both an existing identifier and the updated record.
        /// </summary>
        public long m_lngUpDoUnit(clsUnit_VO p_objResultArr, string OldID)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoUpdUnit(objOperator, p_objResultArr, OldID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        #endregion
        //06-08-1-026
        #region 药品类型维护(ACO_063)
        public long m_lngNewMedType(clsMedicineType_VO p_objResultArr)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoAddNewMedicineType(objOperator, p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// As with m_lngUpDoUnit, OldID travels separately from the value object to the
        /// medicine-type update call.
        /// </summary>
        public long m_lngUpDoMedType(clsMedicineType_VO p_objResultArr, string OldID)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoUpdMedicineTypeByID(objOperator, p_objResultArr, OldID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        #endregion
        //06-08-1-027
        public long m_lngGetItemByID(string strID, byte sType, out string strName)
        {
            // strName starts empty. The service's out argument replaces it when the call returns.
            strName = "";
            long lngRes = 0;
            IPrincipal objOperator = null;
            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();
            // The arguments are reordered here: sType comes before strID in the service signature.
            lngRes = m_RemotingClass.m_lngGetItemByID(objOperator, sType, strID, out   strName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 删除药品的单位类型
        /// </summary>
        /// <param name="strUnitID"></param>
        /// <returns></returns>
        public long m_lngDelUnit(string strUnitID)
        {
            // Units are deleted by ID string alone. Medicine types, by contrast, are deleted by
            // passing the whole value object.
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDeleteUnit(objOperator,strUnitID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        
        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <param name="sType">1-药剂,2-药品,3-药品类型,4-单位</param>
        /// <param name="strID"></param>
        /// <returns></returns>
        public long getItemMaxID(byte sType, out string strID)
        {
            // "1" is only the starting value. The service's out argument replaces strID when
            // m_lngMaxID returns, so the caller sees the service's value.
            strID = "1";
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngMaxID(objOperator, sType, out strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// This insert uses the unit-and-type service, while the matching query m_lngGetPrepType
        /// reads preparation types through the medicine service.
        /// </summary>
        public long m_lngNewPrepType(clsMedicinePrepType_VO p_objResultArr)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoAddNewPrepType(objOperator, p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// OldID accompanies the preparation-type value object, following the same pattern as the
        /// unit and medicine-type updates.
        /// </summary>
        public long m_lngUpDoPrepType(clsMedicinePrepType_VO p_objResultArr, string OldID)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoUpdPrepType(objOperator, p_objResultArr, OldID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        //06-08-1-027
        /// <summary>
        /// 删除药品类型
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngDelMedType(clsMedicineType_VO p_objResultArr)
        {
            // This delete takes the full value object, whereas m_lngDelUnit and m_lngDelPrepType
            // take only an ID string. Callers must hold the object to use it.
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDeleteMedicineTypeByID(objOperator, p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 删除药剂类型
        /// </summary>
        /// <param name="strID">ID</param>
        /// <returns></returns>
        public long m_lngDelPrepType(string strID)
        {
            // Preparation types are deleted by ID string alone, through the unit-and-type service.
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDeletePrepType(objOperator, strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        //06-08-1-027
        /// <summary>
        /// 获取药品分类
        /// </summary>
        /// <param name="objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetMedSort(out clsMedicineType_VO[] objResultArr)
        {
            // Sorts reuse clsMedicineType_VO but come from a separate service call,
            // m_lngFindAllMedicineSort. The same class therefore carries both medicine types and
            // sorts.
            objResultArr = new clsMedicineType_VO[0];
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngFindAllMedicineSort(objOperator, out objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// The insert goes to m_lngDoAddNewMedicineSort, not the medicine-type insert, even though
        /// the parameter type is the same as in m_lngNewMedType.
        /// </summary>
        public long m_lngNewMedSort(clsMedicineType_VO p_objResultArr)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoAddNewMedicineSort(objOperator, p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// This mirrors m_lngUpDoMedType but calls the sort-specific update. Passing a type object
        /// here, or a sort object there, compiles without error because both use
        /// clsMedicineType_VO.
        /// </summary>
        public long m_lngUpDoMedSort(clsMedicineType_VO p_objResultArr, string OldID)
        {
            long lngRes = 0;
            IPrincipal objOperator = null;

            Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc m_RemotingClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Base_Svc.Inf_clsUnitAndTypeSvc>();

            //Do the call
            lngRes = m_RemotingClass.m_lngDoUpdMedicineSortByID(objOperator, p_objResultArr, OldID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
    }
}
