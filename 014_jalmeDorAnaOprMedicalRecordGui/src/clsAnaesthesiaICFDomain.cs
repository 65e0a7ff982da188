/*
 * Gives the anaesthesia consent screens their data access through nine calls. Five reads go to the
 * consent query service, three writes go to the consent modify service, and one employee lookup
 * goes to the anaesthesia plan query service. The class holds no fields, so the methods can be
 * called in any order and each call stands alone. The print tool in this program builds one
 * instance when it loads a saved consent record. It reads that record either by anaesthesia ID or
 * by patient ID and open date, and passes its form's name and its anaesthetist list's name as the
 * signature form and tag IDs.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;
using nc.Base.Enum;
using nc.Base.ValueObject.Common;
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Thin client wrapper over the consent and anaesthesia-plan back-end services. Each method
    /// makes a fresh proxy for one call and passes the current hjalriria ID from global state. It
    /// returns the service's result code, or -1 if creating the proxy or the call threw. Exceptions
    /// are logged here and never rethrown, so callers must check the return value rather than
    /// catch.
    /// </summary>
    class clsAnaesthesiaICFDomain
    {
        /// <summary>
        /// 获取术前准备建议
        /// </summary>
        /// <param name="p_dtValue"></param>
        /// <returns></returns>
        public long m_lngGetSelectionContent(out DataTable p_dtValue)
        {
            // The out table is cleared before the try so that, whenever creating the proxy or the
            // call fails and -1 comes back, the caller sees null rather than an earlier value.
            p_dtValue = null;
            long lngRes = -1;
            Inf_clsICFQuerySvc objICFInfo = null;
            try
            {
                // The proxy is a local made fresh on each call, so no proxy object is shared
                // between methods or between overlapping calls on one instance.
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFQuerySvc>();
                // Every call here adds the hjalriria ID from global state. If the global hjalriria
                // object is missing, the exception is caught below and the method returns -1.
                lngRes = objICFInfo.m_lngGetSelectionContent(out p_dtValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Only the exception message goes to the log. lngRes is still -1 at this point, so
                // the method reports failure.
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFQuerySvc）的方法（m_lngGetAnaPlanInfo）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                // This only drops the local reference. The result code and the out value were
                // already settled inside the try.
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            // The service's code is handed back unchanged. The wrapper itself gives no meaning to
            // positive, zero or negative values other than its own -1.
            return lngRes;
 
        }
        /// <summary>
        /// 取麻醉方案信息
        /// </summary>
        /// <param name="p_objQueryVO"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAnaPlanInfo(clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult)
        {
            // If the call fails, p_dtResult stays null. Callers should check the returned code
            // before reading rows from it.
            p_dtResult = null;
            long lngRes = -1;
            Inf_clsICFQuerySvc objICFInfo = null;
            try
            {
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFQuerySvc>();
                // p_objQueryVO is forwarded as given. Nothing here checks it for null or fills any
                // of its fields.
                lngRes = objICFInfo.m_lngGetAnaPlanInfo(p_objQueryVO, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFQuerySvc）的方法（m_lngGetAnaPlanInfo）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据麻醉标识查询麻醉知情同意书信息
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_objRecordContent"></param>
        /// <param name="p_strSignFormId"></param>
        /// <param name="p_strSignTagId"></param>
        /// <returns></returns>
        public long m_lngQueryICFInfoByAnaID(int p_intAnaID, out clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId)
        {
            // The record stays null unless the service assigns it. The print tool treats a
            // positive code with a null record as "no saved consent yet" and starts a blank one.
            p_objRecordContent = null;
            long lngRes = -1;
            Inf_clsICFQuerySvc objICFInfo = null;
            try
            {
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFQuerySvc>();
                // The two sign IDs pass straight through. The print tool fills them with its
                // viewer form's Name and the anaesthetist list view's Name, taken once in its
                // constructor.
                lngRes = objICFInfo.m_lngQueryICFInfoByAnaID(p_intAnaID, out p_objRecordContent, p_strSignFormId, p_strSignTagId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFQuerySvc）的方法（m_lngQueryICFInfoByAnaID）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 麻醉文书基本信息和签名
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_objSignArr"></param>
        /// <returns></returns>
        public long m_lngAnaMZDoc(int p_intAnaID, out clsEmrEmployeeBase_VO[] p_objSignArr)
        {
            // p_objSignArr stays null on failure, so any loop over the signers must check the
            // return code first.
            p_objSignArr = null;
            long lngRes = -1;
            Inf_clsICFQuerySvc objICFInfo = null;
            try
            {
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFQuerySvc>();
                // The service returns the signers for this anaesthesia ID as employee value
                // objects. The hjalriria ID is again read from global state at call time.
                lngRes = objICFInfo.m_lngAnaMZDoc(p_intAnaID, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFQuerySvc）的方法（m_lngAnaMZDoc）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据病人流水号和建档日期得到记录内容
        /// </summary>
        /// <param name="p_strPatientID">病人流水号</param>
        /// <param name="p_dtmOpenDate">建档日期</param>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId)
        {
            // The record starts as null, so a failed lookup never leaves behind a record from an
            // earlier call.
            p_objRecordContent = null;
            long lngRes = -1;
            Inf_clsICFQuerySvc objICFInfo = null;
            try
            {
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFQuerySvc>();
                // The record is found by patient ID and open date together. The print tool takes
                // this path when it has no viewer, and it never sends DateTime.MinValue because it
                // skips loading for that date.
                lngRes = objICFInfo.m_lngGetRecordContentByPatientID(p_strPatientID, p_dtmOpenDate, out p_objRecordContent, p_strSignFormId, p_strSignTagId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFQuerySvc）的方法（m_lngGetRecordContentByPatientID）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 保存记录内容
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // This write has no out parameter, so the returned code is the only sign of success or
            // failure.
            long lngRes = -1;
            Inf_clsICFModifySvc objICFInfo = null;
            try
            {
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFModifySvc>();
                // The record object is sent as is. Any fields the service needs must already be
                // filled by the caller.
                lngRes = objICFInfo.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFModifySvc）的方法（m_lngAddNewRecord）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = -1;
            Inf_clsICFModifySvc objICFInfo = null;
            try
            {
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFModifySvc>();
                // This uses the same modify service and calling pattern as the add method; only
                // the service method differs.
                lngRes = objICFInfo.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFModifySvc）的方法（m_lngModifyRecord）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public long m_lngDeleteICF(int p_intAnaID, DateTime p_dtmOpenDate)
        {
            long lngRes = -1;
            Inf_clsICFModifySvc objICFInfo = null;
            try
            {
                objICFInfo = clsServiceProxyFactory.Create<Inf_clsICFModifySvc>();
                // The anaesthesia ID and the open date are both forwarded, and the wrapper adds
                // only the hjalriria ID.
                lngRes = objICFInfo.m_lngDeleteICF(p_intAnaID, p_dtmOpenDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsICFModifySvc）的方法（m_lngDeleteICF）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objICFInfo != null)
                {
                    objICFInfo = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取所有的医护人员信息
        /// </summary>
        /// <returns></returns>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            // The staff table comes from the anaesthesia plan query service, not the consent
            // services, so its proxy type and log text differ from the other methods.
            p_dtResult = null;
            long lngRes = -1;
            Inf_clsAnaesthesiaPlanQuerySvc objAnaesthesiaPlanInfo = null;
            try
            {
                objAnaesthesiaPlanInfo = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanQuerySvc>();
                // The out table is filled by the service; on any exception it stays null and -1 is
                // returned.
                lngRes = objAnaesthesiaPlanInfo.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件（Inf_clsAnaesthesiaPlanQuerySvc）的方法（m_lngGetAllEmployeeInfo）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objAnaesthesiaPlanInfo != null)
                {
                    objAnaesthesiaPlanInfo = null;
                }
            }
            return lngRes;
        }
    }
}
