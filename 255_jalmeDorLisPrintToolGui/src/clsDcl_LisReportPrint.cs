using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 检验报告打印数据访问: 经中间件(Lis.Print.Tool.Svc)查询报告类型、报告及结果、条码申请信息, 记录打印状态
    /// </summary>
    public class clsDcl_LisReportPrint : clsDomainController_Base
    {
        private static string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        #region 报告类型
        /// <summary>
        /// 获取所有的报告类型
        /// </summary>
        public long m_lngGetReportGroupList(out clsLisReportGroupInfo_VO[] p_objReportGroupArr)
        {
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            return objService.m_lngGetReportGroupList(m_strHjalririaID, out p_objReportGroupArr);
        }
        #endregion

        #region 报告打印信息
        /// <summary>
        /// 获取报告打印信息(基本信息+检验结果)
        /// </summary>
        public long m_lngGetReportPrintInfo(string p_strApplicationID, bool p_blnConfirmed, string p_strHjalririaID, out clsPrintValuePara p_objPrintInfo)
        {
            p_objPrintInfo = null;
            DataTable dtbBaseInfo = null;
            DataTable dtbResult = null;
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            long lngRes = objService.m_lngGetLisReportPrintInfo(p_strApplicationID, p_blnConfirmed, p_strHjalririaID, out dtbBaseInfo);
            if (lngRes > 0)
            {
                lngRes = objService.m_lngGetLisResultPrintInfo(p_strApplicationID, p_blnConfirmed, p_strHjalririaID, out dtbResult);
            }
            if (lngRes > 0)
            {
                p_objPrintInfo = m_objNewPrintInfo(dtbBaseInfo, dtbResult);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取一个标本(申请单元)的报告打印信息
        /// </summary>
        public long m_lngGetReportPrintInfoByAppUnitID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed, out clsPrintValuePara p_objPrintInfo)
        {
            p_objPrintInfo = null;
            DataTable dtbBaseInfo = null;
            DataTable dtbResult = null;
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            long lngRes = objService.m_lngGetLisReportPrintInfo(p_strApplicationID, p_blnConfirmed, m_strHjalririaID, out dtbBaseInfo);
            if (lngRes > 0)
            {
                lngRes = objService.m_lngGetLisResultPrintInfoByAppUnitID(p_strApplicationID, p_strAppUnitID, p_blnConfirmed, m_strHjalririaID, out dtbResult);
            }
            if (lngRes > 0)
            {
                p_objPrintInfo = m_objNewPrintInfo(dtbBaseInfo, dtbResult);
            }
            return lngRes;
        }

        /// <summary>
        /// 从 LIS_MID 表获取报告打印信息
        /// </summary>
        public long m_lngGetMidLisReportPrintInfo(string p_strApplicationID, bool p_blnConfirmed, out clsPrintValuePara p_objPrintInfo)
        {
            p_objPrintInfo = null;
            DataTable dtbBaseInfo = null;
            DataTable dtbResult = null;
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            long lngRes = objService.m_lngGetMidLisReportPrintInfo(p_strApplicationID, p_blnConfirmed, m_strHjalririaID, out dtbBaseInfo);
            if (lngRes > 0)
            {
                lngRes = objService.m_lngGetMidLisResultPrintInfo(p_strApplicationID, m_strHjalririaID, out dtbResult);
            }
            if (lngRes > 0)
            {
                p_objPrintInfo = m_objNewPrintInfo(dtbBaseInfo, dtbResult);
            }
            return lngRes;
        }

        private static clsPrintValuePara m_objNewPrintInfo(DataTable p_dtbBaseInfo, DataTable p_dtbResult)
        {
            if (p_dtbBaseInfo == null || p_dtbBaseInfo.Rows.Count == 0)
            {
                return null;
            }
            clsPrintValuePara objPrintInfo = new clsPrintValuePara();
            objPrintInfo.m_dtbBaseInfo = p_dtbBaseInfo;
            objPrintInfo.m_dtbResult = p_dtbResult;
            return objPrintInfo;
        }
        #endregion

        #region 检验结果
        /// <summary>
        /// 按报告类型的结果查询获取检验结果; 标本ID为空时取整张申请单的结果
        /// </summary>
        public long m_lngGetLisResultPrintInfo(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed, string p_strSQLCheckResult, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                return objService.m_lngGetLisResultPrintInfo(p_strApplicationID, p_blnConfirmed, p_strSQLCheckResult, p_strHjalririaID, out p_dtbResult);
            }
            return objService.m_lngGetLisResultPrintInfoByAppUnitID(p_strApplicationID, p_strAppUnitID, p_blnConfirmed, p_strSQLCheckResult, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 从 LIS_MID 表获取检验结果
        /// </summary>
        public long m_lngGetMidLisResultPrintInfo(string p_strApplicationID, out DataTable p_dtbResult)
        {
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            return objService.m_lngGetMidLisResultPrintInfo(p_strApplicationID, m_strHjalririaID, out p_dtbResult);
        }
        #endregion

        #region 条码申请信息
        public long m_lngGetApplicationReportInfoBySampleID(string p_strSampleID, out clsLisApplyReportInfo_VO p_objResult)
        {
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            return objService.m_lngGetApplicationReportInfoBySampleID(p_strSampleID, m_strHjalririaID, out p_objResult);
        }

        public long m_lngGetApplicationReportInfoByApplicationID(string p_strApplicationID, out clsLisApplyReportInfo_VO p_objResult)
        {
            Inf_clsLisReportPrintQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrintQuery_Serv>();
            return objService.m_lngGetApplicationReportInfoByApplicationID(p_strApplicationID, m_strHjalririaID, out p_objResult);
        }
        #endregion

        #region 系统参数
        /// <summary>
        /// 查询系统参数值(如条码格式 6006), 无此参数时返回0
        /// </summary>
        public long m_lngQueryParm(string p_strParmCode, out string p_strParmValue)
        {
            p_strParmValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue(p_strParmCode, m_strHjalririaID);
            return string.IsNullOrEmpty(p_strParmValue) ? 0 : 1;
        }
        #endregion

        #region 打印状态
        /// <summary>
        /// 记录报告已打印
        /// </summary>
        public long m_lngWriteReportPrintState(string p_strApplicationID)
        {
            Inf_clsLisReportPrint_Serv objService = clsServiceProxyFactory.Create<Inf_clsLisReportPrint_Serv>();
            return objService.m_lngWriteReportPrintState(p_strApplicationID, m_strHjalririaID);
        }
        #endregion
    }
}
