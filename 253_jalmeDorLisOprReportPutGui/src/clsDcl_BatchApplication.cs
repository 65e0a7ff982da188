using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.Dict.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 批量申请 Domain
    /// </summary>
    internal class clsDcl_BatchApplication : clsDomainController_Base
    {
        /// <summary>
        /// 获取申请单组初始化信息
        /// </summary>
        /// <param name="p_strCheckCategory">检验类别</param>
        /// <param name="p_dtSample">样本类型</param>
        /// <param name="p_dtm_dtDevice">设备信息</param>
        /// <param name="p_dtLisApp">申请单功能</param>
        /// <param name="p_dtCheckCategory">检验类别</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        internal long m_lngQueryAppGroupInitInfo(string p_strCheckCategory, out System.Data.DataTable p_dtSample, out System.Data.DataTable p_dtm_dtDevice, out System.Data.DataTable p_dtLisApp, out System.Data.DataTable p_dtCheckCategory)
        {
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            //获取申请单组初始化信息
            lngRes = objService.m_lngQueryAppGroupInitInfo(this.objPrincipal, p_strCheckCategory, out p_dtSample, out p_dtm_dtDevice, out p_dtLisApp, out p_dtCheckCategory);

            //返回结果
            return lngRes;

        }

        /// <summary>
        /// 根据检验明细ID获取检验项目信息
        /// 及该项目使用的样本类型和标本量信息
        /// </summary>
        /// <param name="p_strAppUnitID">检验明细ID</param>
        /// <param name="p_dtAppItemDetial">检验项目信息</param>
        /// <returns>大于0则成功 否则失败</returns>
        internal long m_lngGetAppUnitInfoAndPropertyByUnitID(string p_strAppUnitID, out System.Data.DataTable p_dtAppItemDetial)
        {
            // Each method here builds its own service proxy per call, and no state is kept between
            // calls. Results follow the same convention: greater than 0 means success.
            p_dtAppItemDetial = null;

            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            // Returns the items under one application unit together with their sample type and
            // sample amount, scoped to the current hjalriria.
            lngRes = objService.m_lngGetAppUnitInfoAndPropertyByUnitID(this.objPrincipal, p_strAppUnitID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtAppItemDetial);

            //返回结果
            return lngRes;
        }

        /// <summary>
        /// 新增病人无样本编码合并
        /// </summary>
        /// <param name="p_objAppMain">申请单</param>
        /// <param name="p_objAppUnitArr">申请单明细</param>
        /// <param name="p_objAppDevRelationArr">设备关系</param>
        /// <param name="p_enmHjalriria">医院</param>
        /// <param name="p_objLisAppLightVO">保存数据</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngAppAddNewWithoutMerge(clsLisInfAppMain_VO p_objAppMain, clsLisInfAppUnit_VO[] p_objAppUnitArr, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, enmHjalriria p_enmHjalriria, out clsLisApplLight_VO p_objLisAppLightVO)
        {
            // On return, holds the saved application as a light VO.
            p_objLisAppLightVO = null;
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsBatchApplication_Serv>();

            // Two hjalriria values are passed: the ID string from the global hjalriria info and the
            // enum given by the caller.
            lngRes = objService.m_lngAppAddNewWithoutMerge(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objAppMain, p_objAppUnitArr,
                p_objAppDevRelationArr, p_enmHjalriria, out p_objLisAppLightVO);

            //返回结果
            return lngRes;
        }

        /// <summary>
        /// 查询申请单ID所对应的报告ID
        /// </summary>
        /// <param name="p_strAppId">申请单ID</param>
        /// <param name="p_strRepotId">报告ID</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngQueryReportId(string p_strAppId, out string p_strRepotId)
        {
            // Looks up the report ID that belongs to one application ID within the current
            // hjalriria.
            p_strRepotId = null;
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            lngRes = objService.m_lngQueryReportId(this.objPrincipal, p_strAppId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strRepotId);

            //返回结果
            return lngRes;
        }

        /// <summary>
        /// 查询申请单ID的样本主组信息
        /// </summary>
        /// <param name="p_strAppId">申请单ID</param>
        /// <param name="p_strSampleGroupID">样本主组ID</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngQuerySampleGroupID(string p_strAppId, out string p_strSampleGroupID)
        {
            // Looks up the main sample group ID of one application within the current hjalriria.
            p_strSampleGroupID = null;
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            lngRes = objService.m_lngQuerySampleGroupID(this.objPrincipal, p_strAppId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strSampleGroupID);

            //返回结果
            return lngRes;
        }

        /// <summary>
        /// 获取所有检验明细关联信息
        /// </summary>
        /// <param name="p_dtResult">检验明细关联信息</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngGetAllCheckItemInfo(string p_strCheckCategory, out System.Data.DataTable p_dtResult)
        {
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            // Loads the check item link data for the current hjalriria. The category argument is
            // not passed to the service.
            lngRes = objService.m_lngGetAllCheckItemInfo(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

            //返回结果
            return lngRes;

        }

        /// <summary>
        /// 获取所有检验明细关联信息
        /// </summary>
        /// <param name="p_dtResult">检验明细关联信息</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngQueryAppUnitCheckItem(out System.Data.DataTable p_dtResult)
        {
            // Loads, for the current hjalriria, which check items belong to each application unit.
            p_dtResult = null;
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            lngRes = objService.m_lngQueryAppUnitCheckItem(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

            //返回结果
            return lngRes;
        }

        /// <summary>
        /// 根据分组查询分组所包含的检验类别
        /// </summary>
        /// <param name="p_strCustomGroupID">分组唯一标识码</param>
        /// <param name="p_strCheckCategoryIDArr">分组所包含的检验类别ID</param>
        /// <param name="p_dtResult">检验类别信息</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngGetCheckCategory(string p_strCustomGroupID,
            out string[] p_strCheckCategoryIDArr, out System.Data.DataTable p_dtResult)
        {
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            // Returns the category IDs that make up a custom group and a table describing those
            // categories.
            lngRes = objService.m_lngGetCheckCategory(this.objPrincipal, p_strCustomGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strCheckCategoryIDArr, out p_dtResult);

            //返回结果
            return lngRes;
        }


        /// <summary>
        /// 初始化明细
        /// </summary>
        /// <param name="p_strCategoryArr"></param>
        /// <param name="p_dtApply"></param>
        /// <param name="p_dtDevice"></param>
        /// <returns></returns>
        public long m_lngInitInfomation(string[] p_strCategoryArr, out System.Data.DataTable p_dtApply, out System.Data.DataTable p_dtDevice)
        {
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryBatchApplication_Serv objService =
                clsServiceProxyFactory.Create<Inf_clsQueryBatchApplication_Serv>();

            // Loads the application and device tables for the given categories within the current
            // hjalriria.
            lngRes = objService.m_lngInitInfomation(this.objPrincipal, p_strCategoryArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtApply, out p_dtDevice);

            //返回结果
            return lngRes;
        }
    }
}
