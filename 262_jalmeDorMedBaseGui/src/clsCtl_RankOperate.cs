/*
 * Decides whether the current operator may prescribe a medicine based on its grade. One shared
 * instance, created on first use, reads system settings 9104 (grade control on when it equals 1)
 * and 9105 (prompt type) once in its constructor. m_hasGetGradeMedByEmpID must be called for the
 * operator before m_mthCheckPrompTypeMessage. Until then the list of allowed item ids is null, and
 * any medicine that has a grade code fails the check. m_mthCheckPrompTypeMessage returns true when
 * the caller should stop prescribing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;//MessageBox
using jalmeDor.Med.ValueObject;//药品等级

namespace jalmeDor.Med.Base.Gui
{
    public class clsCtl_RankOperate
    {
        #region 静态

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        static clsCtl_RankOperate s_objOperate = null;
        /// <summary>
        /// Lazy creation without locking. Because the settings are read only in the constructor,
        /// later changes to 9104 and 9105 are not seen by the shared instance.
        /// </summary>
        public static clsCtl_RankOperate m_objGetInstance()
        {
            if (s_objOperate == null)
                s_objOperate = new clsCtl_RankOperate();
            return s_objOperate;
        }
        #endregion

        #region 字段

        /// <summary>
        /// 领域
        /// </summary>
        private clsDcl_RankOperate m_objDomain = null;

        /// <summary>
        /// 是否使用药品级权
        /// </summary>
        private bool m_blnUseMedGrade = false;
        /// <summary>
        /// 提示类型:0--提示；1--禁止；2--允许
        /// </summary>
        private int m_intPromptType = (int)jalmeDor.Med.ValueObject.enmCfgParmMedGradeMsgType.Allow;


        /// <summary>
        /// 当前操作员药品级权
        /// </summary>
        private List<string> m_arryGradeMed = null;
        /// <summary>
        /// 当前操作员药品等级代码
        /// </summary>
        private List<string> m_arryMgrdcode = null;

        #endregion

        #region 构造函数

        public clsCtl_RankOperate()
        {
            m_objDomain = new clsDcl_RankOperate();
            //获取系统参数
            m_blnUseMedGrade = m_objDomain.m_intGetSysSetting("9104") == 1;
            // The raw setting value is compared against enmCfgParmMedGradeMsgType. Any value other
            // than Remind or Forbid never blocks in m_mthCheckPrompTypeMessage.
            m_intPromptType = m_objDomain.m_intGetSysSetting("9105");
        }

        #endregion

        public List<string> ArryGradeMed
        {
            get { return m_arryGradeMed; }
        }
        /// <summary>
        ///  当前操作员药品等级代码
        /// </summary>
        public List<string> ArryMgrdcode
        {
            get { return m_arryMgrdcode; }
        }

        /// <summary>
        /// 根据操作员编码获取药品级权
        /// </summary>
        /// <returns></returns>
        public long m_hasGetGradeMedByEmpID(string p_empID)
        {
            // Both lists are replaced on every call, so the previous operator's entries are
            // dropped. Item ids are de-duplicated; grade codes are added as they come.
            m_arryGradeMed = new List<string>();
            System.Data.DataTable dtbGradeInfo = new System.Data.DataTable();
            long lngRes = m_objDomain.m_lngGetRoleGradeMedicineInfo(p_empID, out dtbGradeInfo);
            if (lngRes > 0)
            {
                for (int i = 0; i < dtbGradeInfo.Rows.Count; i++)
                {
                    if (!m_arryGradeMed.Contains(dtbGradeInfo.Rows[i]["itemid_chr"].ToString().Trim()))
                        m_arryGradeMed.Add(dtbGradeInfo.Rows[i]["itemid_chr"].ToString().Trim());
                }
            }

            //当前操作人药品等级
            m_arryMgrdcode = new List<string>();
            // The returned value comes from this second query only. If the first query fails, the
            // caller is not told; the item list is just left empty.
            lngRes = m_objDomain.m_lngGetRoleMgrdcode(p_empID, out dtbGradeInfo);
            if (lngRes > 0)
            {
                for (int i = 0; i < dtbGradeInfo.Rows.Count; i++)
                {
                    m_arryMgrdcode.Add(dtbGradeInfo.Rows[i]["mgrdcode_vchr"].ToString().Trim());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 检查操作员是否有启用的药品等级
        /// </summary>
        /// <param name="p_arryGradeMed"></param>
        /// <param name="p_strMedGradeCode"></param>
        /// <param name="p_strItemID"></param>
        /// <returns></returns>
        bool m_blnCheckEmpGradeMed(List<string> p_arryGradeMed, string p_strMedGradeCode, string p_strItemID)
        {
            // Returns true when grade control is off or the medicine has a blank grade code.
            // Otherwise it returns true only if the item id is in the list. For example, with
            // control on, grade "A" and item "X" absent from the list, it returns false.
            bool blnRes = true;
            if (m_blnUseMedGrade && p_strMedGradeCode.Trim() != string.Empty)//如果启用药品级权，药品如果设置级权则进行控制
            {
                if (p_arryGradeMed == null || !p_arryGradeMed.Contains(p_strItemID))
                {
                    blnRes = false;
                }
            }
            return blnRes;
        }
        /// <summary>
        /// 根据系统参数值进行是否允许操作
        /// </summary>
        /// <param name="p_strMedName">药品名称</param>
        /// <param name="p_strMedCode">药品等级代码</param>
        /// <param name="p_strItemId">药品ID</param>
        /// <returns></returns>
        public bool m_mthCheckPrompTypeMessage(string p_strMedName, string p_strMedCode, string p_strItemId)
        {
            // With Allow, the result is always false. With Remind, the user is asked, No being the
            // default, and answering No returns true. With Forbid, a message is shown and the
            // result is true.
            if (m_intPromptType != (int)jalmeDor.Med.ValueObject.enmCfgParmMedGradeMsgType.Allow && !m_blnCheckEmpGradeMed(m_arryGradeMed, p_strMedCode.Trim(), p_strItemId.Trim()))
            {
                if (m_intPromptType == (int)jalmeDor.Med.ValueObject.enmCfgParmMedGradeMsgType.Remind)
                {
                    if (MessageBox.Show("很抱歉，您暂时没有开具[" + p_strMedName + "]的权限，是否继续开具该药品？？？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return true;
                    }
                }
                else if (m_intPromptType == (int)jalmeDor.Med.ValueObject.enmCfgParmMedGradeMsgType.Forbid)
                {
                    MessageBox.Show("很抱歉，您无权限开具[" + p_strMedName + "]药品。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return true;
                }
            }
            // Also reached when the check passes, or when the user answers Yes to the Remind
            // prompt.
            return false;
        }
    }
}
