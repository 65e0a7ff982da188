using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 分专业申请 Domain
    /// </summary>
    public class clsDcl_AppUnitSelect : clsDomainController_Base
    {
        /// <summary>
        /// 获取所有检验类别信息
        /// </summary>
        /// <param name="p_dtbCheckCategory">返回检验类别信息</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngGetAllCheckCategory(out System.Data.DataTable p_dtbCheckCategory)
        {
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryLisDictServ objService =
                clsServiceProxyFactory.Create<Inf_clsQueryLisDictServ>();

            //获取所有有效检验类别信息
            lngRes = objService.m_lngGetAllEnableCheckCategory(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbCheckCategory);

            //返回结果
            return lngRes;
        }

        /// <summary>
        /// 获取所有申请单信息
        /// </summary>
        /// <param name="p_dtAppUnit">控件数据来源 返回结果</param>
        /// <returns>大于0成功 小于等于0失败</returns>
        public long m_lngGetAllAppUnit(out System.Data.DataTable p_dtAppUnit)
        {
            //返回 Flag
            long lngRes = 0;

            //初始化服务
            Inf_clsQueryLisDictServ objService =
                clsServiceProxyFactory.Create<Inf_clsQueryLisDictServ>();

            //获取所有有效申请单信息
            lngRes = objService.m_lngGetAllEnableLisApp(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtAppUnit);

            //返回结果
            return lngRes;
        }
    }
}
