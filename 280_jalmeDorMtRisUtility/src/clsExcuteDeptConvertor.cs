/*
 * Rewrites a record's check type to its executing department when dispatch by department is on.
 * The constructor reads setting "0203" and, only when it is 1, the semicolon-separated department
 * list "0110". m_mthConvert then copies a listed department ID into m_strTypeID, and m_intConvert
 * reports the same match as -1. With the switch off or an empty list, nothing is rewritten.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Mt.Ris.Utility
{
    /// <summary>
    /// 按照执行科室分发的检查的院区转换
    /// 存储在设置表中
    /// 0203 是否启用转换
    ///0110 检查执行科室id集合，分号分隔
    /// </summary>
    public class clsExcuteDeptConvertor : IConvertor
    {
        /// <summary>
        /// 是否需要转换
        /// </summary>
        private bool m_blnIsNeedConvert;

        private List<string> m_lstExcuteDeptID = new List<string>();

        public clsExcuteDeptConvertor()
        {
            clsSystemConfigSvc svcSys = new clsSystemConfigSvc();
            int intNeedConvert = 0;
            string strExcuteDept = string.Empty;
            if (svcSys != null)
            {
                try
                {
                    svcSys.m_lngGetSetting("0203", out intNeedConvert);
                }
                catch (Exception ex)
                {
                    clsLogText objlog = new clsLogText();
                    objlog.LogError(ex.Message);
                }
                
                // Only exactly 1 enables conversion; any other value returns early and leaves the
                // department list empty.
                if (intNeedConvert == 1)
                {
                    m_blnIsNeedConvert = true;
                }
                else
                {
                    return;
                }
                try
                {
                    svcSys.m_lngGetSystemParam("0110", out strExcuteDept);
                }
                catch (Exception ex)
                {
                    clsLogText objlog = new clsLogText();
                    objlog.LogError(ex.Message);
                }

                if (!string.IsNullOrEmpty(strExcuteDept))
                {
                    // Example: "D1;D2;" gives "D1", "D2" and an empty entry. The empty entry never
                    // matches, because empty department IDs return early in both methods.
                    m_lstExcuteDeptID.AddRange(strExcuteDept.Split(new char[]{';'}));
                }
            }
        }

        public void m_mthConvert(clsApplyRecord p_objApply)
        {
            //如果无需转换就跳出
            if (!m_blnIsNeedConvert)
            {
                return;
            }
            //如果没有执行科室，也跳出
            if (p_objApply == null || string.IsNullOrEmpty(p_objApply.m_strExcuteDeptID))
            {
                return;
            }
            //存在于执行科室集合中的记录需要转换
            if (m_lstExcuteDeptID.Contains(p_objApply.m_strExcuteDeptID))
            {
                //将执行科室ID复制给检查大项ID
                p_objApply.m_strTypeID = p_objApply.m_strExcuteDeptID;
            }

        }

        /// <summary>
        /// Returns -1 for a department in the list and 0 for all other cases, including when
        /// conversion is off.
        /// </summary>
        public int m_intConvert(string p_strExcuteDeptID)
        {
            //如果无需转换就跳出
            if (!m_blnIsNeedConvert)
            {
                return 0;
            }
            //如果没有执行科室，也跳出
            if (string.IsNullOrEmpty(p_strExcuteDeptID))
            {
                return 0;
            }
            //存在于执行科室集合中的记录需要转换
            if (m_lstExcuteDeptID.Contains(p_strExcuteDeptID))
            {
                return -1;
            }
            return 0;
        }
    }
}
