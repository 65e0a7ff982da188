/*
 * Lets the GUI read and maintain links between nurse units and departments through
 * Inf_clsNurseunitDeptRelSvc. It covers listing departments and existing links, looking up
 * department codes, reading one record's timestamp, adding and removing links, and changing a
 * unit's workstation type. The class has no fields of its own. All context comes from objPrincipal
 * of clsDomainController_Base and the global m_strHJALRIRIAID_CHR setting, read again on every
 * call. Data returns through out parameters, and the long return value is passed back from the
 * service unchanged.
 */
using System;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    /// <summary>
    /// Class clsDcl_NurseunitDeptRel
    /// </summary>
    internal class clsDcl_NurseunitDeptRel : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Every method in this class follows one pattern. It creates a new proxy per call and
        /// passes the current principal plus the hjalriria ID from global settings. Any exception is
        /// logged under the service name and the method returns 0, the value lngRes starts with.
        /// </summary>
        public long m_lngGetAllDept(out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new System.Data.DataTable();
            // This replaces the table created just above, so p_dtResult is null before the call.
            // If creating the proxy throws, the caller gets null, unlike
            // m_lngGetAllNurseunitDeptMaping, which leaves an empty table.
            p_dtResult = null;



            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                // On success p_dtResult is whatever table the service produced; this method does
                // not check or reshape it.
                lngRes = dclService.m_lngGetAllDept(this.objPrincipal, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                // Every method in this class logs the same text, so the entry names the service
                // but not which call failed.
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Clearing the local reference runs on both paths; the proxy is not otherwise
                // released here.
                if (dclService != null)
                {
                    dclService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// m_lngGetDeptCode
        /// </summary>
        /// <param name="p_sysCode"></param>
        /// <param name="p_parmCode"></param>
        /// <param name="strRst"></param>
        /// <returns></returns>
        public long m_lngGetDeptCode(string p_sysCode, string p_parmCode, out string[] strRst)
        {
            long lngRes = 0;
            // Null until the service assigns it, so a failed proxy creation leaves the caller with
            // a null array.
            strRst = null;


            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                // p_sysCode and p_parmCode are forwarded in that order, before the out array.
                lngRes = dclService.m_lngGetDeptCode(this.objPrincipal, p_sysCode, p_parmCode, out strRst, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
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
        public long m_lngGetAllNurseunitDeptMaping(out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            // Starts as an empty DataTable with no columns, so if the proxy cannot be created the
            // caller receives that empty table instead of null.
            p_dtResult = new System.Data.DataTable();


            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                lngRes = dclService.m_lngGetAllNurseunitDeptMaping(this.objPrincipal, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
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

        public long m_lngAddNurseunitDeptMaping(string p_strNurseunitId, string p_strDeptId, string p_strMachine, out string p_strSeq, string p_strOperatorId)
        {
            // Receives the sequence string the service assigns; it stays null if the proxy cannot
            // be created.
            p_strSeq = null;
            long lngRes = 0;


            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                // The wrapper takes the machine before the out sequence and the operator ID last.
                // The service expects the out sequence first and the operator ID before the
                // machine, so the arguments are reordered here. A change to either signature must
                // keep this mapping.
                lngRes = dclService.m_lngAddNurseunitDeptMaping(this.objPrincipal, out p_strSeq, p_strNurseunitId, p_strDeptId, p_strOperatorId, p_strMachine, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);                
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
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
        public long m_lngGetOneRecordTimestampByX(string p_tableName, string p_fieldName, string p_findId, out System.Data.DataTable p_dtResult)
        {
            // Null until the service fills it, so a failure to create the proxy leaves the caller
            // with null.
            p_dtResult = null;
            long lngRes = 0;

            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                // The table name, field name and search value are passed straight through with no
                // checking here; the service decides which record's timestamp is returned.
                lngRes = dclService.m_lngGetOneRecordTimestampByX(this.objPrincipal, p_tableName, p_fieldName, p_findId, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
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
        /// Removes a link identified only by its sequence value; there is no output besides the
        /// return code.
        /// </summary>
        public long m_lngRemoveNurseunitDeptMaping(string p_strSeq)
        {            
            long lngRes = 0;            


            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                lngRes = dclService.m_lngRemoveNurseunitDeptMaping(this.objPrincipal, p_strSeq, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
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
        /// This overload also sends the department and nurse unit IDs, in the order sequence,
        /// department, unit, matching both this signature and the service's.
        /// </summary>
        public long m_lngRemoveNurseunitDeptMaping(string p_strSeq,string p_strDeptId,string p_strNurseunitId)
        {
            long lngRes = 0;


            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                lngRes = dclService.m_lngRemoveNurseunitDeptMaping(this.objPrincipal, p_strSeq, p_strDeptId, p_strNurseunitId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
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
        /// 修改病区工作流的工作站类型
        /// </summary>
        /// <param name="p_strUnitID">病区</param>
        /// <param name="p_strMachine">病区工作流程</param>
        public long m_lngUpdateMachine(string p_strUnitID, string p_strMachine)
        {
            long lngRes = 0;

            Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc dclService = null;
            try
            {
                //获得服务端代理
                dclService = (Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseunitDeptRelSvc>();

                // p_strUnitID and p_strMachine pass through unchanged; the result code is the only
                // output.
                lngRes = dclService.m_lngUpdateMachine(this.objPrincipal, p_strUnitID, p_strMachine, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // 写入系统日志
                Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsNurseunitDeptRelSvc)操作异常，" + objEx.Message);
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
