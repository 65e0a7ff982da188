/*
 * Client-side controller, derived from clsDomainController_Base, that forwards DICOM storage and
 * archive requests to the Inf_clsDicomCstoreService_Svc service obtained from
 * clsServiceProxyFactory. Outbound data is a clsDicomVO, file names, instance UIDs or status
 * numbers, each paired with the hjalriria ID taken from clsGlobalValueTool. Results come back as a
 * long code and, for the query methods, a DataTable through an out parameter. The instance keeps
 * no fields, so calls need no set-up and can be made in any order. Exceptions raised inside each
 * call's try block are logged through clsLogText rather than passed on.
 */
using System;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using CStoreMonitor.ValueObject;
using CStoreMonitor_wcf.Svc;

namespace CStoreMonitor_wcf.Gui
{
    /// <summary>
    /// 功能：实现类（中间服务层的接口经由Interface操作Service）
    /// </summary>
    public class clsDcl_CStoreMonitor : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Nothing to initialise: the class has no fields, and every method creates what it needs
        /// on each call.
        /// </summary>
        public clsDcl_CStoreMonitor()
        {
        }

        #region 接口实现

        /// <summary>
        /// 保存数据到数据库
        /// </summary>
        /// <param name="p_objDicomPatientVO"></param>
        /// <returns></returns>
        public long m_lngSaveToDB(clsDicomVO p_objDicomPatientVO)
        {
            // Every method here follows one pattern. It makes a new proxy per call, adds the
            // current hjalriria's ID to the arguments, and returns -1 when anything inside the try
            // throws. A -1 returned by the service itself looks the same to the caller.
            long lngRes = -1;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // The hjalriria ID is read inside the try, so a missing global hjalriria is logged
                // and yields -1.
                lngRes = obj_Proxy.m_lngSaveToDB(p_objDicomPatientVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                // Only the exception message is logged, not the stack trace or inner exceptions,
                // and the caller learns of the failure solely through the return value.
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作异常，" + objEx.Message);

            }
            finally
            {
                // Setting the local to null only drops this method's reference; no close or
                // dispose is called on the proxy here.
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存数据到数据库(先存在更新，不存在插入)
        /// </summary>
        /// <param name="p_objDicomPatientVO"></param>
        /// <returns></returns>
        public long m_lngSaveToDBUseMerge(clsDicomVO p_objDicomPatientVO)
        {
            long lngRes = -1;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                string strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // The service makes the choice between update and insert. On this side the only
                // differences from m_lngSaveToDB are the service method called and the method name
                // in the log text.
                lngRes = obj_Proxy.m_lngSaveToDBUseMerge(p_objDicomPatientVO, strHjalririaId);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作 m_lngSaveToDBUseMerge 异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 取Series集合对象
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSet(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            // An out parameter must be assigned before the try. So when proxy creation or the call
            // throws, the caller receives a null table together with -1, and should check the
            // return code before using the table.
            p_dtbResult = null;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // Here the hjalriria ID comes first, and the service fills the table through the
                // out argument.
                lngRes = obj_Proxy.m_lngGetSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                // This message is the same generic text used by m_lngSaveToDB and
                // m_lngUpdateWorkItemStatus, so log entries from these three cannot be told apart
                // by method name.
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 更新病人影像状态
        /// </summary>
        /// <param name="p_strPacsID"></param>
        /// <returns></returns>
        public long m_lngUpdateWorkItemStatus(string p_strPacsID)
        {
            long lngRes = -1;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // The PACS ID is passed straight to the service's UpdateStatus together with the
                // hjalriria ID; no check is made here that it is non-empty.
                lngRes = obj_Proxy.UpdateStatus(p_strPacsID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 记录写入数据库
        /// </summary>
        /// <param name="p_strFileName"></param>
        /// <param name="p_strInstanceUID"></param>
        /// <returns></returns>
        public long m_lngRecordImagesArchive(string p_strFileName, string p_strInstanceUID)
        {
            long lngRes = -1;
            // Unlike m_lngSaveToDB, this reads the ID before the try, so if the global hjalriria
            // is missing the exception reaches the caller instead of being logged and turned into
            // -1. The same holds for every later method that reads it at this point.
            string p_strHJALRIRIAID_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // The service takes UID, hjalriria ID, then file name, which is not this method's
                // parameter order. Keep the positions aligned when editing.
                lngRes = obj_Proxy.m_lngRecordImagesArchive(p_strInstanceUID, p_strHJALRIRIAID_CHR, p_strFileName);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作 m_lngRecordImagesArchive 异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 记录写入数据库
        /// </summary>
        /// <param name="p_strFileName"></param>
        /// <param name="p_objDcmVO"></param>
        /// <returns></returns>
        public long m_lngRecordImagesArchive(string p_strFileName, clsDicomVO p_objDcmVO)
        {
            long lngRes = -1;
            // Same pre-try read as the UID overload, so exceptions from it are not caught by this
            // method.
            string p_strHJALRIRIAID_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // This overload sends the whole value object where the other sends the instance
                // UID, with the same position order: object, hjalriria ID, file name.
                lngRes = obj_Proxy.m_lngRecordImagesArchive(p_objDcmVO, p_strHJALRIRIAID_CHR, p_strFileName);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作 m_lngRecordImagesArchive 异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;
        }

        /// <summary>
        ///确认上传
        /// </summary>
        /// <param name="p_intUploadStatus"></param>
        /// <param name="p_strInstanceUID"></param>
        /// <returns></returns>
        public long m_lngConfirmImagesArchive(int p_intUploadStatus, string p_strInstanceUID)
        {
            // The upload status integer is forwarded without any range check here, so which values
            // it may take is left to the service.
            long lngRes = -1;
            string p_strHJALRIRIAID_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // The service expects status, UID, then hjalriria ID.
                lngRes = obj_Proxy.m_lngConfirmImagesArchive(p_intUploadStatus, p_strInstanceUID, p_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作 m_lngConfirmImagesArchive 异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;

        }

        /// <summary>
        /// 查询未归档的图像
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngQueryNoArchivedImages(out DataTable p_dtResult)
        {
            // As in m_lngGetSet, the table stays null whenever -1 results from a caught exception.
            p_dtResult = null;
            long lngRes = -1;
            string p_strHJALRIRIAID_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // No filter is sent beyond the hjalriria ID.
                lngRes = obj_Proxy.m_lngQueryNoArchivedImages(p_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作 m_lngQueryNoArchivedImages 异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 按状态，查询未归档的图像
        /// </summary>
        /// <param name="p_intStauts"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngQueryNoArchivedImagesByStatus(int p_intStauts, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = -1;
            string p_strHJALRIRIAID_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsDicomCstoreService_Svc obj_Proxy = null;
            try
            {
                //动态代理生成操作对象
                obj_Proxy = clsServiceProxyFactory.Create<Inf_clsDicomCstoreService_Svc>();
                // Status goes first, then the hjalriria ID, then the out table. The status value
                // is passed through unchecked, so its meaning is set by the service.
                lngRes = obj_Proxy.m_lngQueryNoArchivedImagesByStatus(p_intStauts, p_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                //显示错误信息
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsDicomCstoreService_Svc)操作 m_lngQueryNoArchivedImagesByStatus 异常，" + objEx.Message);

            }
            finally
            {
                if (obj_Proxy != null) { obj_Proxy = null; }
            }
            // Returns the service's code, or -1 after a logged exception, in which case p_dtResult
            // is still null.
            return lngRes;
        }
        #endregion
    }
}
