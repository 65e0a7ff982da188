/*
 * Passes calls for ward messages and store-type lookups through to clsDcl_AreaMessage. Each method
 * creates a new service object, makes one call, clears the field and hands back the result. The
 * two lookups turn a failing result code into null, while the send and cancel methods return the
 * code unchanged.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public class clsCtl_AreaMessage : jalmeDor.Base.Gui.clsController_Base 
    {
        #region 属性
        /// <summary>
        /// Assigned and cleared inside each method, so it is null between calls.
        /// </summary>
        private clsDcl_AreaMessage m_objSvc = null; 
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_AreaMessage()
            : base()
        {

        }
        /// <summary>
        /// 根据药房ID查询药剂科药品类型
        /// </summary>
        /// <param name="p_glstMedStoreID"></param>
        /// <returns></returns>
        public System.Data.DataTable m_dtGetMedStorageInfoByArea(List<string> p_glstMedStoreID)
        {
            System.Data.DataTable dtMedStore = null;
            m_objSvc = new clsDcl_AreaMessage();
            long lngRes = m_objSvc.m_lngGetMedStorageInfoByArea(p_glstMedStoreID,out dtMedStore);
            m_objSvc = null;
            // Only a negative code gives null; a code of 0 still returns the table.
            if (lngRes < 0)
            {
                return null;
            }
            return dtMedStore;
        }
        /// <summary>
        /// 获取消息
        /// </summary>
        /// <param name="p_strAreaID"></param>
        /// <returns></returns>
        public List<jalmeDor.Med.ValueObject.clsAreaMessage_VO> m_glstGetAreaMessage(string p_strAreaID,DateTime dtmSendDat)
        {
            List<jalmeDor.Med.ValueObject.clsAreaMessage_VO> lstAreaMsg = null;
            m_objSvc = new clsDcl_AreaMessage();
            long lngRes = m_objSvc.m_lngGetAreaMessageByArea(p_strAreaID,dtmSendDat, out lstAreaMsg);
            m_objSvc = null;
            // Here a code of 0 also gives null, unlike m_dtGetMedStorageInfoByArea, so callers
            // must handle null for any code below 1.
            if (lngRes < 1)
            {
                return null;
            }
            return lstAreaMsg;
        }
        /// <summary>
        /// 发送科内消息
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        public long m_lngSendAreaMessage(jalmeDor.Med.ValueObject.clsAreaMessage_VO p_objValue)
        {
            m_objSvc = new clsDcl_AreaMessage();
            long lngRes = m_objSvc.lngSendAreaMessage(p_objValue);
            m_objSvc = null;
            return lngRes;
        }
        /// <summary>
        /// 撤消消息
        /// </summary>
        /// <param name="p_strSEQID"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strEmpName"></param>
        /// <param name="blnSeccess"></param>
        /// <returns></returns>
        public long m_lngCancelAreaMessage(string p_strSEQID,string p_strEmpID,string p_strEmpName,out bool blnSeccess)
        {
            m_objSvc = new clsDcl_AreaMessage();
            // blnSeccess is passed straight through from the service, and the result code is
            // returned as is.
            long lngRes = m_objSvc.m_lngCancelAreaMessage(p_strSEQID,p_strEmpID,p_strEmpName,out blnSeccess);
            m_objSvc = null;
            return lngRes;
        }
    }
}
