using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 医嘱用药相关管理
    /// </summary>
    public class clsMedicationManager
    {
        /// <summary>
        /// 修改给药途径
        /// </summary>
        /// <param name="p_objRoute"></param>
        /// <returns></returns>
        public long m_lngModifyGiveDrugRoute(clsPublicIDAndName p_objRoute)
        {
            long m_lngRes = 0;
            // A new proxy is created on every call and nothing is caught here, so service or
            // connection failures reach the caller as exceptions.
            Inf_clsMedicationSvc svc = clsServiceProxyFactory.Create<Inf_clsMedicationSvc>();
            // The service result is passed back unchanged; this class only adds the current
            // hjalriria ID.
            m_lngRes = svc.m_lngModifyGiveDrugRoute(p_objRoute, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }

        /// <summary>
        /// 新增给药途径
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_strID"></param>
        /// <returns></returns>
        public long m_lngAddGiveDrugRoute(string p_strName, out string p_strID)
        {
            long m_lngRes = 0;
            Inf_clsMedicationSvc svc = clsServiceProxyFactory.Create<Inf_clsMedicationSvc>();
            // The new route's ID comes back through p_strID from the service; if the call throws,
            // the exception reaches the caller before p_strID can be used.
            m_lngRes = svc.m_lngAddGiveDrugRoute(p_strName, out p_strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }

        /// <summary>
        /// 删除给药途径
        /// </summary>
        /// <param name="p_strID"></param>
        /// <returns></returns>
        public long m_lngDeleteGiveDrugRoute(string p_strID)
        {
            long m_lngRes = 0;
            Inf_clsMedicationSvc svc = clsServiceProxyFactory.Create<Inf_clsMedicationSvc>();
            // Deletion is by ID alone and scoped to the current hjalriria.
            m_lngRes = svc.m_lngDeleteGiveDrugRoute(p_strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }

        /// <summary>
        /// 新增计量单位
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_strID"></param>
        /// <returns></returns>
        public long m_lngAddUnit(string p_strName, out string p_strID)
        {
            long m_lngRes = 0;
            Inf_clsMedicationSvc svc = clsServiceProxyFactory.Create<Inf_clsMedicationSvc>();
            // Same contract as adding a route: the new unit's ID is assigned by the service.
            m_lngRes = svc.m_lngAddUnit(p_strName, out p_strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }

        /// <summary>
        /// 修改计量单位
        /// </summary>
        /// <param name="p_objUnit"></param>
        /// <returns></returns>
        public long m_lngModifyUnit(clsPublicIDAndName p_objUnit)
        {
            long m_lngRes = 0;
            Inf_clsMedicationSvc svc = clsServiceProxyFactory.Create<Inf_clsMedicationSvc>();
            m_lngRes = svc.m_lngModifyUnit(p_objUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }

        /// <summary>
        /// 删除计量单位
        /// </summary>
        /// <param name="p_strID"></param>
        /// <returns></returns>
        public long m_lngDeleteUnit(string p_strID)
        {
            long m_lngRes = 0;
            Inf_clsMedicationSvc svc = clsServiceProxyFactory.Create<Inf_clsMedicationSvc>();
            // Result is returned as is; callers decide how to treat a non-success value.
            m_lngRes = svc.m_lngDeleteUnit(p_strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }
    }
}
