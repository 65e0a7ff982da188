/*
 * Forwards event dictionary edits from the GUI to the Inf_clsAnaEventInitSvc middleware service:
 * adding event records, adding, editing, reclassifying and deleting event types, deleting event
 * images and marking an event type as commonly used. Each method creates a fresh proxy through
 * clsServiceProxyFactory and passes the current hjalriria ID from clsGlobalValueTool as the last
 * argument. The class holds no state, so this code imposes no order on its calls. Only
 * m_lngSetCommonUseAnaEnentType catches exceptions. Every other method returns the service's long
 * result unchanged and lets a factory or service exception reach its caller.
 */
using System;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Gui
{
    class clsDcl_AnaEventInit
    {
        /// <summary>
        /// 添加事件记录
        /// </summary>
        /// <param name="p_objAnaEvent">事件记录</param>
        /// <returns></returns>
        public long m_lngAddEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent)
        {
            long lngRes = 0;

            Inf_clsAnaEventInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();

            lngRes = serviceComponent.m_lngAddEventRecord(p_objAnaEvent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 添加事件类型
        /// </summary>
        /// <param name="p_strPEnentTypeID">事件上级ID</param>
        /// <param name="p_strEnentTypeName">事件名称</param>
        /// <returns></returns>
        public long m_lngAddAnaEnentType(string p_strPEnentTypeID, string p_strEnentTypeName, ref string p_strEnentTypeID)
        {
            long lngRes = 0;

            Inf_clsAnaEventInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();

            // p_strEnentTypeID is passed by ref. Whatever the service leaves in it is written back
            // to the caller's variable once the call returns.
            lngRes = serviceComponent.m_lngAddAnaEnentType(p_strPEnentTypeID, p_strEnentTypeName, ref p_strEnentTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        ///  删除事件图片
        /// </summary>
        /// <param name="strEventID">事件ID</param>
        /// <returns></returns>
        public long m_lngDeleteAnaEventImage(string strEventID)
        {
            long lngRes = 0;

            Inf_clsAnaEventInitSvc serviceComponent
                  = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();
            // Only the event ID and the hjalriria ID are sent; no image data goes with the delete.
            lngRes = serviceComponent.m_lngDeleteAnaEventImage(strEventID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


            return lngRes;

        }
        /// <summary>
        /// 编辑事件类型
        /// </summary>
        /// <param name="p_strEnentTypeID"></param>
        /// <param name="p_strEnentTypeName"></param>
        /// <param name="p_strPEnentTypeID"></param>
        /// <returns></returns>
        public long m_lngEditAnaEnentType(string p_strEnentTypeID, string p_strEnentTypeName, string p_strPEnentTypeID)
        {
            long lngRes = 0;

            Inf_clsAnaEventInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();

            // The argument order here is type ID, name, then parent ID, while m_lngAddAnaEnentType
            // takes the parent ID first. All three are plain strings, so a swap would still
            // compile and would send the wrong values; keep each call matching its own service
            // signature.
            lngRes = serviceComponent.m_lngEditAnaEnentType(p_strEnentTypeID, p_strEnentTypeName, p_strPEnentTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 相应事件重新归类
        /// </summary>
        /// <param name="p_strEvenID">事件ID</param>
        /// <param name="p_strEvenTypeID">事件类型ID</param>
        /// <returns></returns>
        public long m_lngUpdateAfterClassify(string p_strEvenID, string p_strEvenTypeID)
        {
            long lngRes = 0;

            Inf_clsAnaEventInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();

            // Moves the given event under the given event type, for the current hjalriria.
            lngRes = serviceComponent.m_lngUpdateAfterClassify(p_strEvenID, p_strEvenTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 删除后更新事件
        /// </summary>
        /// <param name="p_strEventTypeID">事件ID</param>
        /// <returns></returns>
        public long m_lngUpdateDBAfterDelServ(string p_strEventTypeID)
        {
            long lngRes = 0;

            Inf_clsAnaEventInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();

            // m_lngUpdateDBAfterDelServ and m_lngDelAnaEnentType are separate service calls that
            // take the same type ID. Nothing in this class runs them together, so the caller
            // decides whether both are used and in which order.
            lngRes = serviceComponent.m_lngUpdateDBAfterDelServ(p_strEventTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 删除事件类型
        /// </summary>
        /// <param name="p_strEnentTypeID">事件ID</param>
        /// <returns></returns>
        public long m_lngDelAnaEnentType(string p_strEnentTypeID)
        {
            long lngRes = 0;

            Inf_clsAnaEventInitSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();

            lngRes = serviceComponent.m_lngDelAnaEnentType(p_strEnentTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 设置常用的事件
        /// </summary>
        /// <param name="p_strEnentTypeID">事件ID</param>
        /// <returns></returns>
        public long m_lngSetCommonUseAnaEnentType(string p_strEnentTypeID)
        {
            // This starts at -1, so the method returns -1 after a caught exception. On success it
            // returns whatever the service returns.
            long lngRes = -1;
            Inf_clsAnaEventInitSvc serviceComponent = null;
            try
            {
                serviceComponent = clsServiceProxyFactory.Create<Inf_clsAnaEventInitSvc>();
                lngRes = serviceComponent.m_lngSetCommonUseAnaEnentType(p_strEnentTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // A failure in creating the proxy or in the call is written to the text log with
                // the exception message and is not rethrown. The caller sees only the -1 result.
                objLogText.LogError("访问中间件（Inf_clsAnaEventInitSvc）的方法（m_lngSetCommonUseAnaEnentType）失败。\r\n\r\n" + objEx.Message);
                objLogText = null;
            }
            finally
            {
                if (serviceComponent != null)
                {
                    serviceComponent = null;
                }
            }

            return lngRes;
        }
    }
}
