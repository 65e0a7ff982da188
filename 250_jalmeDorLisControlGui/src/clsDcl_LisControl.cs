using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Lis.Control.Gui
{
    /// <summary>
    /// LISWebService相关操作领域控制类
    /// </summary>
    class clsDcl_LisControl : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Every call builds a fresh service proxy and returns the service's long status unchanged.
        /// The hjalriria ID is read from the global hjalriria object at call time, so that object
        /// must be set before any call or the call throws before reaching the service.
        /// </summary>
        internal long m_lngGetDeviceList(out DataTable p_dtbDeviceList)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetDeviceList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDeviceList);
        }

        internal long m_lngGetAllDeviceModel(out DataTable dtbDeviceModel)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetAllDeviceModel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDeviceModel);
        }

        internal long m_lngFindPatientInfoByInpatientID(string p_strInpatientID, enmHjalriria p_enmHjalriria, out clsPatient_VO[] objPatientVO)
        {
            // An out parameter writes straight to the caller's variable, so clearing it first
            // leaves null there, not a stale value, if proxy creation or the call throws.
            objPatientVO = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngFindPatientInfoByInpatientID(p_strInpatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_enmHjalriria, out objPatientVO);
        }

        internal long m_lngGetPatientInfoByCondition(string p_strPatientInHjalririaNO, out clsPatient_VO[] p_objPatientInfoArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetPatientInfoByCondition(p_strPatientInHjalririaNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objPatientInfoArr);
        }

        public long m_lngGetDictListFor(string p_strDictKind, out DataTable p_dtbDictList)
        {
            return clsServiceProxyFactory.Create<Inf_clsPublicSvc>().m_lngGetDictListFor(p_strDictKind, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDictList);
        }

        public long m_lngGetSampleGroupList(string p_strCategory, string p_strSampleType, out DataTable p_dtpResult)
        {
            // Cleared early for the same reason: on an exception the caller sees null.
            p_dtpResult = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetSampleGroupList(p_strCategory, p_strSampleType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtpResult);
        }

        public long m_lngGetSampleStateList(out DataTable p_dtbSampleState)
        {
            p_dtbSampleState = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetSampleState(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSampleState);
        }

        public long m_lngGetStateBySampleType(string p_strSampleTypeID, out DataTable p_dtbSampleState)
        {
            p_dtbSampleState = null;
            // Unlike the sample state list above, this m_lngGetSampleState overload sends only the
            // sample type ID and no hjalriria ID.
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetSampleState(p_strSampleTypeID, out p_dtbSampleState);
        }

        public long m_lngGetSampleTypeList(out DataTable p_dtbSampleTypeList)
        {
            p_dtbSampleTypeList = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetSampleTypeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSampleTypeList);
        }

        /// <summary>
        /// Static, so it can be called without an instance; the parameter is looked up together
        /// with the hjalriria ID.
        /// </summary>
        public static long m_lngGetSysParam(string p_strParam, out string p_strParamValue)
        {
            return clsServiceProxyFactory.Create<Inf_clsPublicSvc>().m_lngGetSysParam(p_strParam, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strParamValue);
        }

        /// <summary>
        /// Sends no hjalriria ID, unlike m_lngGetSysParam; the setting is read by key alone.
        /// </summary>
        public static long m_lngGetSysConfig(string p_strParam, out string p_strParamValue)
        {
            return clsServiceProxyFactory.Create<Inf_clsPublicSvc>().m_lngGetSysConfig(p_strParam, out p_strParamValue);
        }

        public long m_lngGetAppUnitDataTable(out DataTable p_dtResult)
        {
            p_dtResult = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetAppUnitDataTable(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngGetAllCheckItem(out DataTable p_dtResult)
        {
            p_dtResult = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetAllCheckItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }
    }
}
