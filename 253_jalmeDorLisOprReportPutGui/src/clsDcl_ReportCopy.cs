using System.Data;
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 报告复制控制类
    /// </summary>
    class clsDcl_ReportCopy : clsDomainController_Base
    {

        /// <summary>
        /// 根据检验类别查询设备
        /// </summary>
        /// <param name="p_strCheckCategory"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngQueryDevice(string p_strCheckCategory, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            // The query is scoped to the current hjalriria, so the global hjalriria must be loaded
            // before this is called.
            Inf_clsQueryReportCopy_Serv objService = clsServiceProxyFactory.Create<Inf_clsQueryReportCopy_Serv>();
            // Both string arguments go as test category, then hjalriria ID; a swap would still
            // compile.
            lngRes = objService.m_lngQueryDevice(objPrincipal, p_strCheckCategory, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }
        /// <summary>
        /// 查询患者信息
        /// </summary>
        /// <param name="p_objQueryVO"></param>
        /// <param name="p_objIniSampleInfoArr"></param>
        /// <param name="p_objAimSampleInfoArr"></param>
        /// <returns></returns>
        public long m_lngQueryPatientInfo(clsLisReportCopyQueryVO p_objQueryVO, out clsLISSampleInfo_VO[] p_objIniSampleInfoArr, out clsLISSampleInfo_VO[] p_objAimSampleInfoArr)
        {
            long lngRes = 0;
            p_objAimSampleInfoArr = null;
            p_objIniSampleInfoArr = null;
            Inf_clsQueryReportCopy_Serv objService = clsServiceProxyFactory.Create<Inf_clsQueryReportCopy_Serv>();
            // Source and target samples come back as two separate arrays; here the hjalriria ID
            // goes before the query object.
            lngRes = objService.m_lngQueryPatientInfo(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objQueryVO, out p_objIniSampleInfoArr, out p_objAimSampleInfoArr);
            return lngRes;
        }
        /// <summary>
        /// 批量插入申请单
        /// </summary>
        /// <param name="p_objSampleInfo"></param>
        /// <returns></returns>
        public long m_lngInsertAppliciation(clsLISSampleInfo_VO[] p_objSampleInfo)
        {
            long lngRes = 0;

            // Inserts go through the write service, not the query service used by the lookups
            // above.
            Inf_clsReportCopy_Serv objService = clsServiceProxyFactory.Create<Inf_clsReportCopy_Serv>();
            // The whole array goes in one call, and the service's result code is returned
            // unchanged.
            lngRes = objService.m_lngInsertAppliciation(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objSampleInfo);

            return lngRes;
        }
    }
}
