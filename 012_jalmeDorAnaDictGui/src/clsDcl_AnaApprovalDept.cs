/*
 * Passes approval-department requests for anaesthesia doctors to two services: reads go through
 * Inf_clsAnaApprovalDeptQuerySvc and writes through Inf_clsAnaApprovalDeptSvc. Each method creates
 * a new proxy, appends the current hjalriria ID and returns the service's long result unchanged.
 * No method catches exceptions, so a failed proxy or call reaches the caller. The class holds no
 * state, so calls need no particular order.
 */
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 麻醉医生审批科室权限数据访问层
    /// </summary>
    class clsDcl_AnaApprovalDept
    {
        /// <summary>
        /// 功能:查询麻醉医生信息
        /// </summary>
        /// <param name="p_dtResult">传出科室参数</param>
        /// <returns></returns>
        public long m_lngQueryApprovalDoctorInfo( out DataTable p_dtResult )
        {
            // The result table comes straight from the service; nothing is filtered or checked
            // here.
            Inf_clsAnaApprovalDeptQuerySvc p_objApprovalDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaApprovalDeptQuerySvc>();
            return p_objApprovalDeptWebService.m_lngQueryApprovalDoctorInfo( out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR  );
        }

        /// <summary>
        /// 功能:查询医生审批科室权限信息
        /// </summary>
        /// <param name="p_strEmpID">医生ID</param>
        /// <param name="p_dtReslult">审批科室信息</param>
        /// <returns></returns>
        public long m_lngQueryApprovalDeptInfo(string p_strEmpID, out DataTable p_dtReslult)
        {
            // Preset to null; the service call below assigns it again.
            p_dtReslult = null;

            Inf_clsAnaApprovalDeptQuerySvc p_objApprovalDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaApprovalDeptQuerySvc>();
            // Returns the departments the given doctor may approve, scoped to the current
            // hjalriria.
            return p_objApprovalDeptWebService.m_lngQueryApprovalDeptInfo(p_strEmpID, out p_dtReslult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
        }

        /// <summary>
        /// 功能:获取科室信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllDeptInfo( out DataTable p_dtResult )
        {
            // Takes no employee ID; the hjalriria ID is the only filter sent.
            Inf_clsAnaApprovalDeptQuerySvc p_objApprovalDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaApprovalDeptQuerySvc>();
            return p_objApprovalDeptWebService.m_lngGetAllDeptInfo( out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
        }

        /// <summary>
        /// 功能:获取员工信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            // Same shape as m_lngGetAllDeptInfo, but for employees; the hjalriria ID is again the
            // only filter sent.
            Inf_clsAnaApprovalDeptQuerySvc p_objApprovalDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaApprovalDeptQuerySvc>();
            return p_objApprovalDeptWebService.m_lngGetAllEmployeeInfo(out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 功能:新增医生审批科室信息
        /// </summary>
        /// <param name="p_strEmpID">医生ID</param>
        /// <param name="p_strDeptIdArr">医生的审批科室ID信息</param>
        /// <returns></returns>
        public long m_lngAddApprovalDeptInfo(string p_strEmpID, string []  p_strDeptIdArr)
        {
            // Write calls use the update service rather than the query service.
            Inf_clsAnaApprovalDeptSvc p_objApprovalDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaApprovalDeptSvc>();
            // The ID array goes to the service as given; this method does not check it for null,
            // empty or duplicate entries.
            return p_objApprovalDeptWebService.m_lngAddApprovalDeptInfo( p_strEmpID , p_strDeptIdArr , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
        }

        #region 停用和启用
        /// <summary>
        /// 功能:启用审批科室权限
        /// </summary>
        /// <param name="p_strEmpID">医生ID</param>
        /// <returns></returns>
        public long m_lngEnableEmp(string p_strEmpID)
        {
            // Takes only the employee ID; m_lngDisableEmpApproval below is the matching call that
            // turns approval off.
            Inf_clsAnaApprovalDeptSvc p_objAnaApprovalDeptSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaApprovalDeptSvc>();
            return p_objAnaApprovalDeptSvc.m_lngEnableEmp( p_strEmpID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
        }

        /// <summary>
        /// 功能: 停用麻醉科审批医生
        /// </summary>
        /// <param name="p_strEmpID">医生ID</param>
        /// <returns></returns>
        public long m_lngDisableEmpApproval(string p_strEmpID)
        {
            Inf_clsAnaApprovalDeptSvc p_objAnaApprovalDeptSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaApprovalDeptSvc>();
            // The result is returned unchanged, and the caller must interpret it.
            return p_objAnaApprovalDeptSvc.m_lngDisableEmpApproval(p_strEmpID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

    }
}
