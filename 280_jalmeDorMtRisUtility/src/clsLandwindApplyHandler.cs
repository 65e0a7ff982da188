/*
 * Applies requests for the clsLandwind route: m_lngAdd forwards to clsLandwind_ModifySvc, and
 * delete, status, attach-status and cancel members return 1 (or null/0 outputs) without touching
 * the database. Register-type checks test a type against the comma-split list stored by
 * m_mthSetRegisterType, which must be called before either check.
 */
using System;
using System.Collections.Generic;

using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Utility
{
    public class clsLandwindApplyHandler : infApplyHandler
    {
        /// <summary>
        /// Stays null until m_mthSetRegisterType runs; both register-type overloads iterate it.
        /// </summary>
        private string[] m_lstRegisterType;
        public long m_lngAdd(clsApplyRecord p_objApply)
        {
            clsLandwind_ModifySvc laobjModify = new clsLandwind_ModifySvc();
            return laobjModify.m_lngAdd(p_objApply);
        }

        public long m_lngDelete(string p_strEmployeeID, string p_strApplyID)
        {
            return 1;
        }

        public long m_lngGetStatus(string p_strSourceItemID, int p_intType,
            out int[] p_intStatus)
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

        public long m_lngGetStatus(string p_strApplyID, 
            string p_strChargeItemID, string p_strSerialID, out int p_intStatus)
        {
            p_intStatus = 0;
            return 1;
        }

        public long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus)
        {
            return 1;
        }

        /// <summary>
        /// Trims each entry before comparing, so "3, 4" matches 4 despite the space.
        /// </summary>
        public bool m_blnIsRegisterType(int p_intType)
        {
            string strType = p_intType.ToString();
            foreach (string str in m_lstRegisterType)
            {
                if (str.Trim() == strType.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        private string m_strRegisterType = string.Empty;
        /// <summary>
        /// Splits without trimming; the integer check trims later, but the string check does not.
        /// </summary>
        public virtual void m_mthSetRegisterType(string p_strRegisterType)
        {
            m_strRegisterType = p_strRegisterType;
            m_lstRegisterType = m_strRegisterType.Split(',');
        }

        public long m_lngCancel(string p_strApplyID, string p_strSourceID, int p_intSourceType,
            ref List<clsAppUnitOrderdicID_VO> p_lstOrderDic)
        {
            // Reports success without cancelling anything.
            return 1;
        }

        #region 扩展
        /// <summary>
        /// Exact comparison: with the list "3, 4", "4" does not match the stored " 4".
        /// </summary>
        public bool m_blnIsRegisterType(string p_strType)
        {
            string strType = p_strType;
            foreach (string str in m_lstRegisterType)
            {
                if (str == strType)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
