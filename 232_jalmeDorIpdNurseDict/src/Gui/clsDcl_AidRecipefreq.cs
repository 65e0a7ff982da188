/*
 * Wraps each create, read, update and delete call for aid recipe frequency records in a
 * client-side method. Each method gets an Inf_clsAidRecipefreqSvc proxy from
 * clsServiceProxyFactory and forwards the caller's arguments, together with the inherited
 * objPrincipal and the global m_strHJALRIRIAID_CHR value. It then hands the service's long result
 * back. No proxy or other state is kept between calls, so the methods can be called in any order.
 * A failure inside the try block goes to the error log instead of the caller, who sees 0 because
 * lngRes is only overwritten by a service call that returns normally.
 */
using System;
using System.Data;
using System.IO;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Dict.Svc;
namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    /// <summary>
    /// Class clsDcl_AidRecipefreq
    /// </summary>
    internal class clsDcl_AidRecipefreq : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public long m_lngGetAidRecipefreqByFindString(string p_strText, out clsT_aid_recipefreq_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            // Starting with a zero-length array means that when creating the proxy throws, the
            // caller gets an empty array rather than null; after a service call the array is
            // whatever the service assigned.
            p_objResultArr = new clsT_aid_recipefreq_VO[0];
            long lngRes = 0;



            // Declared outside the try so the finally block can reach it; it stays null if Create
            // throws.
            Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc>();

                // lngRes takes the service's return value only when this call returns normally, so
                // an exception thrown here leaves it at 0.
                lngRes = dclService.m_lngGetAidRecipefreqByFindString(this.objPrincipal, p_strText, out p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                // Only the exception message is logged, prefixed with the service name; the
                // exception itself is not rethrown or passed on.
                objLogText.LogError("连接中间件Inf_clsAidRecipefreqSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Drops the local reference on both the success and the exception path; nothing is
                // closed or disposed here.
                if (dclService != null)
                {
                    dclService = null;
                }
            }
            // 0 when an exception was caught, otherwise exactly what the service returned.
            return lngRes;
        }

        /// <summary>
        /// Same text search as the overload above, but the matches come back as a DataTable. The
        /// out table starts as null, so a failed proxy creation leaves the caller with null rather
        /// than an empty table.
        /// </summary>
        public long m_lngGetAidRecipefreqByFindString(string p_strText, out System.Data.DataTable dtbResult)
        {
            dtbResult = null;
            long lngRes = 0;


            Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc>();

                lngRes = dclService.m_lngGetAidRecipefreqByFindString(this.objPrincipal, p_strText, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText =new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsAidRecipefreqSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (dclService != null)
                {
                    dclService = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetAidRecipefreqByID(string p_strID, out clsT_aid_recipefreq_VO p_objResult)
        {
            long lngRes = 0;
            // Null until the service assigns it, so a failure to create the proxy leaves the
            // caller with no record.
            p_objResult = null;


            Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc>();

                lngRes = dclService.m_lngGetAidRecipefreqByID(this.objPrincipal, p_strID, out p_objResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsAidRecipefreqSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (dclService != null)
                {
                    dclService = null;
                }
            }
            return lngRes;
        }

        public long m_lngAddNewAidRecipefreq(out string p_strRecordID, clsT_aid_recipefreq_VO p_objRecord)
        {
            long lngRes = 0;
            // Starts as an empty string and keeps that value if the proxy cannot be created;
            // otherwise it holds the ID the service reports for the new record.
            p_strRecordID = "";


            Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc>();

                lngRes = dclService.m_lngAddNewAidRecipefreq(this.objPrincipal, out p_strRecordID, p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsAidRecipefreqSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (dclService != null)
                {
                    dclService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Updates the record identified by p_strID with the values in p_objRecord; the service's
        /// return code is the only output.
        /// </summary>
        public long m_lngModifyAidRecipefreq(string p_strID, clsT_aid_recipefreq_VO p_objRecord)
        {
            long lngRes = 0;
            Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc>();

                lngRes = dclService.m_lngModifyAidRecipefreq(this.objPrincipal, p_strID, p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText =new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsAidRecipefreqSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (dclService != null)
                {
                    dclService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Deletes by ID. As with the other writes, a failure shows up only as a log entry and a
        /// return of 0.
        /// </summary>
        public long m_lngDeleteAidRecipefreq(string p_strID)
        {
            long lngRes = 0;


            Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsAidRecipefreqSvc>();

                lngRes = dclService.m_lngDeleteAidRecipefreq(this.objPrincipal, p_strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsAidRecipefreqSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (dclService != null)
                {
                    dclService = null;
                }
            }
            return lngRes;
        }
    }
}
