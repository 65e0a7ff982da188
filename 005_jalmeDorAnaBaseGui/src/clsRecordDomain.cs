/*
 * Base for operations on records keyed by patient ID and open date. Reads, adds and modifications
 * go through requisition service proxies created per call by clsServiceProxyFactory. Delete and
 * commit instead call m_lngUpdateStatus, with status 2 and 1, on the modify service a subclass
 * returns from m_objGetModifySvc. Every public method passes the current hjalriria ID to the
 * service and writes the current hjalriria enum onto the record objects it handles. A null record
 * or empty patient ID returns -1 without contacting a service; otherwise the service's result code
 * is returned unchanged.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Interface;


namespace jalmeDor.Ana.Base.Gui
{
    /// <summary>
    /// 病历接口，目高境麻醉，早期术后哪里都有使用
    /// </summary>
    public abstract class clsRecordDomain
    {
        /// <summary>
        /// 病历查询接口，目高境麻醉使用
        /// </summary>
        protected abstract clsRecordQuerySvc m_objGetQuerySvc();
        /// <summary>
        /// 病历增改接口，目高境麻醉使用
        /// </summary>
        protected abstract clsRecordModifySvc m_objGetModifySvc();
        /// <summary>
        /// 根据PatientID查找含病历的手术通知列表
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_dtmOpenDate">病历打开的时间</param>
        /// <param name="p_objRecordContent">手术记录d</param>
        /// <returns></returns>
        public virtual long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent)
        {
            // The out value is cleared first, so an empty ID returns -1 with it null.
            p_objRecordContent = null;
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return -1;
            }
            // Reads go through the requisition service for the current hjalriria, not through
            // m_objGetQuerySvc.
            long lngRes = clsServiceProxyFactory.Create<Inf_clsRequisitionSvcforBase>().m_lngGetRecordContentByPatientID(p_strPatientID, p_dtmOpenDate, out p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // When the service finds no record, nothing is stamped and the lngRes code is still
            // returned.
            if (p_objRecordContent != null)
            {
                // The logged-in hjalriria is stamped on the returned record for later code.
                p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据病历ID获取含病历的申请HIS列表
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_lstRecordContent"></param>
        /// <returns></returns>
        public virtual long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent)
        {
            // Cleared first so the early return leaves the list null.
            p_lstRecordContent = null;
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return -1;
            }
            long lngRes = 0;
            Inf_clsRequisitionSvcforBase objSrv = clsServiceProxyFactory.Create<Inf_clsRequisitionSvcforBase>();
            try
            {
                lngRes=objSrv.m_lngGetRecordTimeListByPatientID(p_strPatientID,out p_lstRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            finally
            {
            }
            // Null or empty lists are returned as they are; null entries inside a list are
            // skipped.
            if (p_lstRecordContent != null && p_lstRecordContent.Count > 0)
            {
                foreach (clsRecordContentBase objRecordContent in p_lstRecordContent)
                {
                    if (objRecordContent != null)
                    {
                        objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
                    }
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 新增病历
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public virtual long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // A null record returns -1 and nothing is sent.
            if (p_objRecordContent == null)
            {
                return -1;
            }
            // The hjalriria is set on the caller's object before sending, so it stays changed even
            // if the service call fails.
            p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            // Adds use the requisition modify service from the factory rather than
            // m_objGetModifySvc.
            return clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvcforBase>().m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// 删除病历
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public virtual long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent)
        {
            if (p_objRecordContent == null)
            {
                return -1;
            }
            // Set on the caller's object before the service call, so it stays changed even if the
            // call fails.
            p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            // Deleting updates the record's status to 2 under the logged-in employee's ID rather
            // than sending the record itself; only the patient ID and open date identify it.
            return m_objGetModifySvc().m_lngUpdateStatus(p_objRecordContent.m_strPatientID, p_objRecordContent.m_dtmOpenDate, 2
                , clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 提交病历
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public virtual long m_lngCommit(clsRecordContentBase p_objRecordContent)
        {
            if (p_objRecordContent == null)
            {
                return -1;
            }
            p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            // Commit is the same status update with 1 instead of 2.
            return m_objGetModifySvc().m_lngUpdateStatus(p_objRecordContent.m_strPatientID, p_objRecordContent.m_dtmOpenDate,
                1, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        /// <summary>
        /// 修改病历
        /// </summary>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public virtual long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            if (p_objRecordContent == null)
            {
                return -1;
            }
            p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            // A new proxy is created per call, like the read methods.
            Inf_clsRequisitionModifySvcforBase objSrv = clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvcforBase>();
            long lngRes = 0;
            try
            {
                // The whole object is sent together with the current hjalriria ID, unlike delete
                // and commit, which send only its key.
                lngRes = objSrv.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            finally
            {
                objSrv = null;
            }
            return lngRes;
        }

    }
}
