/*
 * Forwards requests to add, delete, modify and read "things" records from the GUI to a temp char
 * service. Each method gets a new service proxy from the factory, sends global IDs along with the
 * caller's arguments, and returns the service's long result. Nothing is kept between calls, so
 * they can be made in any order. The three write methods also send the logged-in employee ID,
 * while the query does not.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using Pub.TempCharTool.Svc;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// Every call passes the current hjalriria ID from global state to the service, and no call lets
    /// an exception reach the caller.
    /// </summary>
    public class ThingsDomain : clsController_Base
    {
        public ThingsDomain()
        { }

        /// <summary>
        /// lngres starts at 0, so 0 is returned both when the service returns 0 and when anything
        /// in the try throws.
        /// </summary>
        public long m_lngAddNewThings(string p_strformid, string p_strRecord, DateTime dtStart, DateTime dtEnd, string p_strType, string p_strContent)
        {
            long lngres = 0;
            try
            {
                Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                // The globals are read inside the try, so missing hjalriria or login info is logged
                // and yields 0 rather than throwing.
                lngres = svc.m_lngAddNewThings(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strformid, p_strRecord, dtStart, dtEnd, p_strType, p_strContent, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                svc = null;
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                // The error is logged and the method goes on to return whatever lngres held, which
                // is 0 unless the service call had already returned.
                Utility.clsLogText objLogTxt = new Utility.clsLogText();
                bool isSucceed = objLogTxt.LogError(ex);
            }
            return lngres;
        }
        public long m_lngDelThings(string p_strId)
        {
            long lngres = 0;
            try
            {
                Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                // The service takes the hjalriria ID first and the employee ID last, with the
                // record ID between them.
                lngres = svc.m_lngDelThings(
               clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
               p_strId,
                             clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                svc = null;
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                Utility.clsLogText objLogTxt = new Utility.clsLogText();
                bool isSucceed = objLogTxt.LogError(ex);
            }
            return lngres;
        }
        public long m_lngModifyThings(string p_strId, string p_strRecord, DateTime dtStart, DateTime dtEnd, string p_strType, string p_strContent, string p_strformid)
        {
            long lngres = 0;
            try
            {
                Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                // The service's argument order is not this method's: the employee ID goes third
                // and p_strformid moves from first to last, so a reordering must be made on both
                // sides together.
                lngres = svc.m_lngModifyThings(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                p_strId
                , clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, p_strRecord, dtStart, dtEnd, p_strType, p_strContent, p_strformid);
                svc = null;
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                Utility.clsLogText objLogTxt = new Utility.clsLogText();
                bool isSucceed = objLogTxt.LogError(ex);
            }
            return lngres;
        }
        public long m_lngGetPatientThings(string p_strformid, string p_strRecord, out DataTable dt)
        {
            // dt is set before the try because an out parameter must be assigned on every path,
            // including the catch, so a failed call can hand back null.
            dt = null;
            long lngRes = 0;
            try
            {
                Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                // Unlike the write methods, the read sends no employee ID.
                lngRes = svc.m_lngGetPatientThings(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strformid, p_strRecord,out dt);
                svc = null;
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                Utility.clsLogText objLogTxt = new Utility.clsLogText();
                bool isSucceed = objLogTxt.LogError(ex);
            }
            return lngRes;
        }
    }
}
