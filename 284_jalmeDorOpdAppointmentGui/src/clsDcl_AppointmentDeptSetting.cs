using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    public class clsDcl_AppointmentDeptSetting : clsDomainController_Base
    {
        /// <summary>
        /// Loads departments for the current hjalriria, split into those not yet taking reservations
        /// and those already taking them. Returns -1 if the call throws.
        /// </summary>
        public long m_lngGetReserveDept(out DataTable p_dtbNotSet, out DataTable p_dtbSet)
        {
            long lngRes = -1;

            // C# requires out parameters to be assigned on every path, including the catch path.
            // So callers must treat null tables as no data.
            p_dtbNotSet = null;
            p_dtbSet = null;
            Inf_clsSvc_AppointmentDeptSetting_Query clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsSvc_AppointmentDeptSetting_Query>();
                // The hjalriria id always comes from the global hjalriria object, never from the
                // caller.
                lngRes = clsSvc.m_lngGetReserveDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out p_dtbNotSet, out p_dtbSet);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Marks the listed department ids as taking reservations for the current hjalriria. Returns
        /// -1 if the call throws, otherwise the service's result.
        /// </summary>
        public long m_lngAddReserveDept(List<string> p_lstDeptId)
        {
            long l = -1;

            Inf_clsSvc_AppointmentDeptSetting_Update clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsSvc_AppointmentDeptSetting_Update>();
                l = clsSvc.m_lngAddReserveDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                p_lstDeptId);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return l;
        }

        /// <summary>
        /// Removes the listed department ids from reservation for the current hjalriria. Failure is
        /// handled as in the add method.
        /// </summary>
        public long m_lngDeleteReserveDept(List<string> p_lstDeptId)
        {
            long l = -1;

            Inf_clsSvc_AppointmentDeptSetting_Update clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsSvc_AppointmentDeptSetting_Update>();
                l = clsSvc.m_lngDeleteReserveDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                p_lstDeptId);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return l;
        } 
    }
}
