/*
 * Implements infApplyHandler by creating a fresh clsRequisition_ModifySvc or
 * clsRequisition_QuerySvc for each call and returning that service's result unchanged.
 * Register-type checks always return true, the register-type setter ignores its input, and delete
 * throws. Most members are virtual so a subclass can replace single operations.
 */
using System;
using System.Collections.Generic;

using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Utility
{
    public class clsCommonApplyHandler : infApplyHandler
    {
        public clsCommonApplyHandler()
        {
        }

        #region infApplyHandler Members
        /// <summary>
        /// Adds through the shared requisition service, with no extra tables written here.
        /// </summary>
        public virtual long m_lngAdd(clsApplyRecord p_objApply)
        {
            clsRequisition_ModifySvc lobjModifySvc = new clsRequisition_ModifySvc();
            return lobjModifySvc.m_lngAdd(p_objApply);
        }

        public virtual long m_lngUpdateStatus(string p_strApplyID, int p_intStatus)
        {
            clsRequisition_ModifySvc lobjModifySvc = new clsRequisition_ModifySvc();
            return lobjModifySvc.m_lngUpdateRequisitionStatus(p_strApplyID, p_intStatus);
        }

        /// <summary>
        /// Always throws, so callers must not route deletes through this handler.
        /// </summary>
        public virtual long m_lngDelete(string p_strEmployeeID, string p_strApplyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual long m_lngGetStatus(string p_strSourceItemID, int p_intType,
            out int[] p_intStatus)
        {
            clsRequisition_QuerySvc lobjQuerySvc = new clsRequisition_QuerySvc();
            return lobjQuerySvc.m_lngGetStatus(p_strSourceItemID, p_intType, out p_intStatus);
        }

        public virtual long m_lngGetStatus(string p_strApplyID, out int[] p_intStatus)
        {
            clsRequisition_QuerySvc lobjQuerySvc = new clsRequisition_QuerySvc();
            return lobjQuerySvc.m_lngGetStatus(p_strApplyID, out p_intStatus);
        }

        public virtual long m_lngGetStatus(string p_strApplyID,
            string p_strChargeItemID, string p_strSerialID, out int p_intStatus)
        {

            clsRequisition_QuerySvc lobjQuerySvc = new clsRequisition_QuerySvc();
            return lobjQuerySvc.m_lngGetStatus(p_strApplyID, p_strChargeItemID, p_strSerialID, out p_intStatus);
        }

        public virtual long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus)
        {
            clsRequisition_ModifySvc lobjModifySvc = new clsRequisition_ModifySvc();
            return lobjModifySvc.m_lngUpdateAttachStatus(p_strAttachID, p_intStatus);
        }

        /// <summary>
        /// Every type counts as a register type, whatever value is passed.
        /// </summary>
        public virtual bool m_blnIsRegisterType(int p_intType)
        {
            return true;
        }

        /// <summary>
        /// Does nothing; register types have no effect on this handler.
        /// </summary>
        public virtual void m_mthSetRegisterType(string p_strRegisterType)
        {
        }

        /// <summary>
        /// Passes the order list by reference to the shared service, so any change that service
        /// makes to it is visible to the caller.
        /// </summary>
        public virtual long m_lngCancel(string p_strApplyID, string p_strSourceItemID, int p_intSourceType,
         ref List<clsAppUnitOrderdicID_VO> p_lstOrderDic)
        {
            long functionReturnValue = 0;
            clsRequisition_ModifySvc objModify = new clsRequisition_ModifySvc();

            functionReturnValue = objModify.m_lngCancel(p_strApplyID, p_strSourceItemID, p_intSourceType, ref p_lstOrderDic);

            return functionReturnValue;
        }
        #endregion

        #region 扩展用
        /// <summary>
        /// The string overload also accepts every type, and unlike the other members it is not
        /// virtual.
        /// </summary>
        public bool m_blnIsRegisterType(string p_strType)
        {
            return true;
        }
        #endregion
    }
}
