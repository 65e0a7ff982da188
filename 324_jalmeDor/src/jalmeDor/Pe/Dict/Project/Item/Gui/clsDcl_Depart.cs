using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;
using Pe.Dict.Project.Item.Svc;

namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    /// <summary>
    /// 科室与体检项目的访问对象 (clsCtl_Item.objDepart): 科室架构、科室下的项目、单个项目的读取与增删改。
    /// 每个调用新建代理并带当前医院ID; 异常写日志, 返回 0 (或 false / null)。
    /// </summary>
    public class clsDcl_Depart : clsDomainController_Base
    {
        private static string HjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private static void m_mthLog(Exception ex)
        {
            new clsLogText().LogError("连接中间件(Pe.Dict.Project.Item.Svc)操作异常，" + ex.Message);
        }

        #region 初始化科室信息
        public long m_lngInitDeptInfo(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_lngInitDeptInfo(HjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }
        #endregion

        #region 科室下所有项目的序号
        public long m_GetItemIDandDisporder(string p_strDeptID, out clsItem_VO[] p_objItemArr)
        {
            p_objItemArr = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_GetItemIDandDisporder(p_strDeptID, out p_objItemArr, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }
        #endregion

        #region 取项目全部信息
        public long m_GetAllInfosbyItmeName(string p_strItemID, out clsItem_VO p_objItem)
        {
            p_objItem = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_GetAllInfosbyItmeName(p_strItemID, out p_objItem, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }
        #endregion

        #region 项目编码校验
        /// <summary>
        /// 与服务一致: 代码已存在时返回 true, 并由 p_objExistsItem 带回已有项目
        /// </summary>
        public bool m_bolValidateItemID(string p_strItemID, out clsItem_VO p_objExistsItem)
        {
            p_objExistsItem = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>().m_bolValidateItemID(p_strItemID, out p_objExistsItem, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return false;
            }
        }
        #endregion

        #region 增删改
        public long m_InsertItemInfos(clsItem_VO p_objItem, clsPEDiseaseAudittion_VO[] p_objDeaArr, clsPEFormula_VO[] p_objFormulaArr, clsPEFormula_entry_VO[] p_objFormulaEntryArr)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsItem_Svc>().m_InsertItemInfos(p_objItem, p_objDeaArr, p_objFormulaArr, p_objFormulaEntryArr, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        public long m_lngUpdateItem(string p_strItemID, clsItem_VO p_objItem)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsItem_Svc>().m_lngUpdateItem(p_strItemID, p_objItem, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }

        public long m_DeleteItem(string p_strItemID)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsItem_Svc>().m_DeleteItem(p_strItemID, HjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog(ex);
                return 0;
            }
        }
        #endregion
    }
}
