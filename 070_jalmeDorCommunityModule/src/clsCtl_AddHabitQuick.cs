/*
 * Adds several habits for one resident in a single step. It reads the chosen habit records from
 * frmAddHabitQuick, stamps each with status 1 and the resident code, and inserts them one by one
 * through clsDcl_AddHabit. Each inserted record is appended to m_ListRecord, which the caller must
 * assign beforehand. The form closes only when every insert succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunityModule.Properties;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Takes its form through the constructor, and Set_GUI_Apperance can replace it with the same
    /// cast.
    /// </summary>
    internal  class clsCtl_AddHabitQuick:jalmeDor.Base.Gui.clsController_Base
    { 
        #region 定义对像
        /// <summary>
        /// 界面
        /// </summary>
        private frmAddHabitQuick m_objFrmAddHabitQuick;
        /// <summary>
        ///  业务逻辑层
        /// </summary>
        private clsDcl_AddHabit m_objDomain;
       
        #endregion

        #region 定义变量
      
        /// <summary>
        /// 居民生活习惯列表
        /// </summary>
        internal List<clsHabitRecord_VO> m_ListRecord;

        /// <summary>
        /// 居民基本信息
        /// </summary>
        internal clsInhabitantRecord_VO m_objInhabitantRecord;
        #endregion
        #region  Apperance,获取过界面对像
        /// <param name="frmMDI_Child_Base_in"> a Form Base</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objFrmAddHabitQuick = (frmAddHabitQuick)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_AddHabitQuick(frmAddHabitQuick m_objFrmAddHabitQuick)
        {
            //初始化对像
            m_objDomain = new clsDcl_AddHabit();
            // The constructor parameter shadows the field, so "this." is what stores it.
            this.m_objFrmAddHabitQuick = m_objFrmAddHabitQuick;
        }
        #endregion

        #region 业务逻辑
        /// <summary>
        ///  保存家庭习惯信息
        /// </summary>
        internal void m_mthSave()
        {
            List<clsHabitRecord_VO> lstHabitRecord_VO = new List<clsHabitRecord_VO>();
            m_objFrmAddHabitQuick.m_mthGetVoFromView(ref lstHabitRecord_VO);
            // When nothing is chosen, only a notice is shown and the form stays open.
            if (lstHabitRecord_VO.Count < 1)
            {
                MessageBox.Show("您没有选择任何习惯。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {   
                foreach (clsHabitRecord_VO objValue in lstHabitRecord_VO)
                {
                    objValue.m_intStatus_int = 1; //状态默认为1(正常)
                    // Every record belongs to m_objInhabitantRecord, which must be set before
                    // saving.
                    objValue.m_strInhabitantCode_chr = m_objInhabitantRecord.m_strINHABITANTCODE_CHR; //居民编码
                    int intID = 0;
                    // The loop stops at the first failed insert. Records saved before it remain
                    // stored and remain in m_ListRecord, and the form stays open.
                    if (m_objDomain.m_lngAddHabit(objValue, out intID) <= 0)
                    {
                        MessageBox.Show("保存失败！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    objValue.m_lngSeqId_int = intID;
                    // The list is not created here, so the caller must supply it; the id from the
                    // service is set first so later edits can find the record.
                    m_ListRecord.Add(objValue);
                }

                MessageBox.Show("保存成功！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The form is closed only after every record has been inserted.
                m_objFrmAddHabitQuick.Close();
            }
        }
        #endregion
    }
}
