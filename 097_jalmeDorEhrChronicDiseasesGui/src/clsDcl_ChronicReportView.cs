/*
 * Read-only lookups for the card query view: single cards by seqid, resident base info by patient
 * ID or by name, and card lists for one doctor or for a date range. Results come back through out
 * parameters, and each service's long code is returned unchanged.
 */
using System;
using System.Data;

using jalmeDor.Ehr.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    /// <summary>
    /// Domain layer for the card query view. Each call creates a new proxy and passes the login
    /// principal and the current hjalriria's ID.
    /// </summary>
    class clsDcl_ChronicReportView : clsDomainController_Base
    {

        //获取单个报卡
        internal long m_lngGetChronicReportBySeqid(long p_lngSeqId, out clsChronicDiseasescard_VO p_objRecord)
        {
            // Fetches one full card; the controller treats a null record as not found.
            return clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>().m_lngGetChronicReportBySeqid(this.objPrincipal,
                p_lngSeqId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecord);
        }
        //挂靠慢病基本信息
        internal long m_lngGetInhBaseInfoById(string p_strPatientID, out clsChrInBasInfo p_objRecord)
        {
            // Returns one record per patient ID; the controller reads a success code with a null
            // record as meaning no archive exists.
            return clsServiceProxyFactory.Create<Inf_clsChrInBasServ>().m_lngGetInhBaseInfoByID(this.objPrincipal, p_strPatientID,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecord);
        }
        //根据姓名挂介慢病基本信息
        internal long m_lngGetInhBaseInfoArr(string p_strName, out clsChrInBasInfo[] p_objRecordArr)
        {
            // A name lookup yields an array, so several residents can match one name.
            return clsServiceProxyFactory.Create<Inf_clsChrInBasServ>().m_lngGetInhBaseInfoArr(this.objPrincipal, p_strName,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecordArr);
        }
        //获取报卡数据
        internal long m_lngGetChronicReport(string p_strDoctorID, out DataTable p_dataTable)
        {
            // Doctor-scoped list, used by the controller for users without view rights.
            return clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>().m_lngGetChronicReport(this.objPrincipal,
                p_strDoctorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dataTable);
        }
        /// <summary>
        /// Date-range overload, used for users with view rights; both bounds are passed to the
        /// service exactly as given.
        /// </summary>
        internal long m_lngGetChronicReport(DateTime p_dtStart, DateTime p_dtEnd, out DataTable p_dataTable)
        {
            return clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>().m_lngGetChronicReport(this.objPrincipal,
                p_dtStart, p_dtEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dataTable);
        }
    }
}
