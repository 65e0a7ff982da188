using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Thin wrapper over two remote services: writes go through Inf_clsAnaDrugSvc, while the
    /// category, drug-list, new-ID and unit lookups go through Inf_clsMedicineService. Each method
    /// builds a fresh proxy per call, and any proxy or service exception reaches the caller.
    /// </summary>
    class clsDcl_AnaDrug
    {
        /// <summary>
        /// 删除药理毒理服务
        /// </summary>
        /// <param name="p_objAnaDrugArr">栏目数组</param>
        /// <returns></returns>
        public long m_lngDelAnaDrugService(clsAnaDrugDesc[] p_objAnaDrugArr)
        {
            long lngRes = 0;

            Inf_clsAnaDrugSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaDrugSvc>();

            // Every call in this file adds the current hjalriria ID.
            // clsGlobalValueTool.m_OblGlobalHjalriria must be set before any method runs; if it is
            // null, the member access throws before the service is reached.
            lngRes = serviceComponent.m_lngDelAnaDrugService(p_objAnaDrugArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 添加药物分类
        /// </summary>
        /// <param name="p_objAnaDrug">药物实体</param>
        /// <returns></returns>
        public long m_lngAddDrugCategoryService(clsAnaDrugDesc p_objAnaDrug)
        {
            long lngRes = 0;

            Inf_clsAnaDrugSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaDrugSvc>();

            lngRes = serviceComponent.m_lngAddDrugCategoryService(p_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 添加药理毒理服务
        /// </summary>
        /// <param name="p_objAnaDrug">药物实体</param>
        /// <returns></returns>
        public long m_lngAddAnaDrugService(clsAnaDrugDesc p_objAnaDrug)
        {
            long lngRes = 0;

            Inf_clsAnaDrugSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaDrugSvc>();

            lngRes = serviceComponent.m_lngAddAnaDrugService(p_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 添加药物分类
        /// </summary>
        /// <param name="p_strCategory_Name"></param>
        /// <param name="p_strCategory_Type"></param>
        /// <returns></returns>
        public long m_lngAddDrugCategory(string p_strCategory_Name, string p_strCategory_Type)
        {
            long lngRes = 0;

            Inf_clsAnaDrugSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaDrugSvc>();

            lngRes = serviceComponent.m_lngAddDrugCategory(p_strCategory_Name, p_strCategory_Type, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 删除药物分类
        /// </summary>
        /// <param name="p_strCategory_ID"></param>
        /// <returns></returns>
        public long m_lngDeleteDrugCategory(string p_strCategory_ID)
        {
            long lngRes = 0;

            Inf_clsAnaDrugSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaDrugSvc>();

            lngRes = serviceComponent.m_lngDeleteDrugCategory(p_strCategory_ID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 编辑药物分类
        /// </summary>
        /// <param name="p_strCategory_ID"></param>
        /// <param name="p_strCategory_Name"></param>
        /// <param name="p_strCategory_Type"></param>
        /// <returns></returns>
        public long m_lngEditDrugCategory(string p_strCategory_ID, string p_strCategory_Name, string p_strCategory_Type)
        {
            long lngRes = 0;

            Inf_clsAnaDrugSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaDrugSvc>();

            lngRes = serviceComponent.m_lngEditDrugCategory(p_strCategory_ID, p_strCategory_Name, p_strCategory_Type, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 初始化麻醉药物分类
        /// </summary>
        /// <param name="p_objAnaCategory">麻醉药物分类实体</param>
        /// <returns></returns>
        public long m_lngInitDrugCategoryService(out clsAnaCategory[] p_objAnaCategory)
        {
            Inf_clsMedicineService serviceComponent
                = clsServiceProxyFactory.Create<Inf_clsMedicineService>();
            // Here the hjalriria ID comes before the out array, the reverse of
            // m_lngInitUnitBaseService below. Keep each argument order matching its own service
            // signature.
            return serviceComponent.m_lstGetCategory(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objAnaCategory);
        }

        /// <summary>
        ///根据药物分类查询药物     
        /// </summary>
        ///<param name="p_strstrCategoryID">药物分类ID</param>
        /// <param name="p_objAnaDrugArr">药物实体</param>
        /// <returns></returns>
        public long m_lngGetDruyOnCategory(string p_strstrCategoryID, out clsAnaDrugDesc[] p_objAnaDrugArr)
        {
            Inf_clsMedicineService serviceComponent
                    = clsServiceProxyFactory.Create<Inf_clsMedicineService>();
            // Drugs are filtered by both the given category ID and the current hjalriria.
            long lngRes = serviceComponent.m_lstGetAllDrug(p_strstrCategoryID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objAnaDrugArr);

            return lngRes;
        }

        /// <summary>
        /// 自动生成药物ID
        /// </summary>
        /// <returns></returns>
        public long m_lngGetDrugIdService()
        {
            long lngRes = 0;

            Inf_clsMedicineService serviceComponent = clsServiceProxyFactory.Create<Inf_clsMedicineService>();

            // There is no out parameter, so whatever the service yields comes back only through
            // the return value.
            lngRes = serviceComponent.m_lngGetDrugIdService(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 初始化单位字典	
        /// </summary>
        /// <param name="p_objAnaUnit">单位字典实体</param>
        /// <returns></returns>
        public long m_lngInitUnitBaseService(out clsAnaUnitBase[] p_objAnaUnit)
        {
            long lngRes = 0;

            Inf_clsMedicineService serviceComponent = clsServiceProxyFactory.Create<Inf_clsMedicineService>();

            // Here the out array comes before the hjalriria ID.
            lngRes = serviceComponent.m_lngInitUnitBaseService(out p_objAnaUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 修改药物对码
        /// </summary>
        /// <param name="p_objAnaDrug"></param>
        /// <returns></returns>
        public long m_lngUpdateDrugDesc(clsAnaDrugDesc p_objAnaDrug)
        {
            Inf_clsAnaDrugSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaDrugSvc>();

            // The service result is returned directly, with no local variable.
            return serviceComponent.m_lngUpdateDrugDesc(p_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

    }
}
