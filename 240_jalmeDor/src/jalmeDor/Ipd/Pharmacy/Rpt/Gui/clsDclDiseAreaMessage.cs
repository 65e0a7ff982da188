namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    /// <summary>
    /// 各病区病人藏嫉信息查询(SCC-*-MED-WARD-004)
    /// </summary>
    public class clsDclDiseAreaMessage : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDclDiseAreaMessage()
        {
        }

        /// <summary>
        /// 查询病区信息
        /// </summary>
        /// <param name="dtBeginTimes">开始时间</param>
        /// <param name="dtEndTimes">结束时间</param>
        /// <param name="strDiseaceArea">病区</param>
        /// <param name="m_strMedStoreId">药房ID</param>
        /// <param name="dtValue">返回数据信息</param>
        /// <returns>服务返回值</returns>
        public long m_lngQueryDaMessage(System.DateTime dtBeginTimes, System.DateTime dtEndTimes, string strDiseaceArea, string m_strMedStoreId, out System.Data.DataTable dtValue)
        {
            long lngRes = 0;
            // A new proxy is requested on every call and held only in this local.
            global::Ipd.Pharmacy.Rpt.Svc.Inf_clsTalleRioedStoreManageSupportedSvc objSvc
               = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
            // The hjalriria ID is read from the global settings on each call, so the query uses
            // whichever hjalriria is current at that moment. The service's result code is returned
            // unchanged, and dtValue is whatever the service assigns.
            lngRes = objSvc.m_lngQueryDaMessage(this.objPrincipal, dtBeginTimes, dtEndTimes, strDiseaceArea, m_strMedStoreId, out dtValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 得到当前时间
        /// </summary>
        /// <returns></returns>
        public System.DateTime m_dtmGetCurrentDateTimeFromServer()
        {
            // The time comes from clsGetCurrentTime, not from the local DateTime.Now.
            jalmeDor.Base.Global.Info.clsGetCurrentTime objCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            return objCurrentTime.m_dtmDateTimeNow();
        }

        /// <summary>
        /// 获取科室信息
        /// </summary>
        /// <param name="m_dtResult">返回数据信息</param>
        /// <returns>服务返回值</returns>
        public long m_lngGetDeptInfomation(out System.Data.DataTable m_dtResult)
        {
            long lngRes = 0;

            global::Ipd.Pharmacy.Rpt.Svc.Inf_clsMedReturnStatisticsSVC objSvc
               = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsMedReturnStatisticsSVC>();
            // If the service call throws, the exception reaches the caller and no result code is
            // returned.
            lngRes = objSvc.m_lngGetDeptInfomation(this.objPrincipal, out m_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 得到修改瓶签信息
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strModifyBegin">修改开始时间</param>
        /// <param name="p_strModifyEnd">修改结束时间</param>
        /// <param name="p_strAreaID">病区编码ID</param>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_strSEQNO">医嘱号</param>
        /// <param name="p_strINPatientID">医嘱住院号</param>
        /// <param name="p_dtbResult">返回数据信息</param>
        /// <returns>服务返回值</returns>
        public long m_lngGetModifyBottleMarkInfo(string p_strBeginDate,
                                                 string p_strEndDate,
                                                 string p_strModifyBegin,
                                                 string p_strModifyEnd,
                                                 string p_strAreaID,
                                                 string p_strEmpID,
                                                 string p_strSEQNO,
                                                 string p_strINPatientID,
                                                 out  System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;            
            global::Ipd.Pharmacy.Rpt.Svc.Inf_clsTalleRioedStoreManageSupportedSvc objSvc
               = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
            // All eight filters are strings and are passed through exactly as given, with no
            // parsing, trimming or range check here. Their format and empty values are left to the
            // service. Keep the argument order in step with the service signature, because
            // swapping two strings would still compile.
            lngRes = objSvc.m_lngGetModifyBottleMarkInfo(this.objPrincipal, p_strBeginDate, p_strEndDate, p_strModifyBegin, p_strModifyEnd, p_strAreaID, p_strEmpID, p_strSEQNO, p_strINPatientID, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
	}
}
