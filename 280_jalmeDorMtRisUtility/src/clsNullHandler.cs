/*
 * Implements infApplyHandler with operations that do no work: add, delete, update and cancel
 * return 1, and status queries return 1 with a null array or a 0 status. Only type registration
 * has logic, matching a requested type against the comma-separated list given to
 * m_mthSetRegisterType.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Utility
{
    public class clsNullHandler : infApplyHandler
    {
        private string m_strRegisterType = string.Empty;
        public long m_lngAdd(clsApplyRecord p_objApply)
        {
            return 1;
        }

        public long m_lngDelete(string p_strEmployeeID, string p_strApplyID)
        {
            return 1;
        }

        public long m_lngGetStatus(string p_strSourceItemID, int p_intType, out int[] p_intStatus)
        {
            p_intStatus = null;
            return 1;
        }


        public long m_lngGetStatus(string p_strApplyID, out int[] p_intStatus)
        {
            p_intStatus = null;
            return 1;
        }

        public long m_lngUpdateStatus(string p_strApplyID, int p_intStatus)
        {
            return 1;
        }

        public long m_lngGetStatus(string p_strApplyID, string p_strChargeItemID, string p_strSerialID, out int p_intStatus)
        {
            p_intStatus = 0;
            return 1;
        }

        public long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus)
        {
            return 1;
        }
        /// <summary>
        /// Compares the integer's decimal text, so 5 matches a registered "5".
        /// </summary>
        public bool m_blnIsRegisterType(int p_intType)
        {
            string strValue = p_intType.ToString();
            foreach (var itr in m_lstRegisterType)
            {
                if (itr == strValue)
                    return true;
            }
            return false;
        }
        //第三方模块注册编号 数组
        private string[] m_lstRegisterType;
        public virtual void m_mthSetRegisterType(string p_strRegisterType)
        {
            m_strRegisterType = p_strRegisterType;
            // Example: "3,5" registers "3" and "5". Matching is exact, so " 5" or "05" does not
            // match. m_mthSetRegisterType must run before either m_blnIsRegisterType, because both
            // iterate this array.
            m_lstRegisterType = m_strRegisterType.Split(new char[] { ',' });
        }
        #region 停单方法
        public long m_lngCancel(string p_strApplyID, string p_strSourceID, int p_intSourceType, ref List<clsAppUnitOrderdicID_VO> p_lstOrderDic)
        {
            return 1;
        }
        #endregion
        public bool m_blnIsRegisterType(string p_strType)
        {
            string strValue = p_strType;
            foreach (var itr in m_lstRegisterType)
            {
                if (itr == strValue)
                    return true;
            }
            return false;
        }
    }
}
