/*
 * Runs the move-out of a household record. After the user confirms, it sends the family code to
 * the data layer, and for m_mthMoveInNew also the current community code. On success it sets the
 * form's DialogResult to Yes and closes the form. On failure it sets No and leaves the form open.
 * m_objFamily must be set before either move method is called, and m_objView must be attached
 * through Set_GUI_Apperance.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Data;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_FamilyMoveOut : clsController_Base
    {
        public frmFamilyMoveOut m_objView;
        public clsDcl_FamilyMoveOut m_objDomain;
        

        #region--加入基本服务

        /// <summary>
        /// 加载必要
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast expects a frmFamilyMoveOut; the move methods set its DialogResult and close
            // it through this field.
            this.m_objView = (frmFamilyMoveOut)frmMDI_Child_Base_in;
        }
        #endregion 

        #region--变量
        /// <summary>
        /// 待迁出的家庭基本信息
        /// </summary>
        internal clsFamilyRecord_VO m_objFamily;

        /// <summary>
        /// 取得迁入社区
        /// </summary>
        internal DataTable m_dtbCommunityTable;
        /// <summary>
        /// Target community code for m_mthMoveInNew; a null or empty value stops that method before
        /// any database call.
        /// </summary>
        internal string m_strCurrentCSCode;
        #endregion

        public clsCtl_FamilyMoveOut()
        {
             m_objDomain = new clsDcl_FamilyMoveOut();
        }

        public void m_mthMoveOut()
        {
            DialogResult dlg = MessageBox.Show("确认迁出?", "迁出确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlg == DialogResult.OK)
            {
                //执行迁出的操作
                long lngRecordCount = 0;
                // Without a family code no update is sent, the count stays 0, and the failure
                // message below follows the missing-information message.
                if (!string.IsNullOrEmpty(this.m_objFamily.m_strFamilyCord_chr))
                {
                    lngRecordCount = m_objDomain.m_lngUpdateMoveOut(this.m_objFamily.m_strFamilyCord_chr);
                }
                else
                {
                    MessageBox.Show("缺乏必要的家庭信息", "缺乏信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (lngRecordCount > 0)
                {
                    MessageBox.Show("家庭成功迁出", "迁出成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // DialogResult is set before Close so the code that opened the form can read
                    // whether the move succeeded.
                    this.m_objView.DialogResult = DialogResult.Yes;
                    if (m_objView._m_objListMember != null && m_objView._m_objListMember.Count > 0)
                    {
                        clsInhabitantRecord_VO[] arrVO = new clsInhabitantRecord_VO[m_objView._m_objListMember.Count];
                        for (int i = 0; i < arrVO.Length; i++)
                        {
                            arrVO[i] = m_objView._m_objListMember[i];
                        }
                    }
                    m_mthExit();
                }
                else
                {
                    MessageBox.Show("家庭迁出失败", "迁出失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.m_objView.DialogResult = DialogResult.No;
                }
            }
        }
         public void m_mthMoveInNew()
        {
            DialogResult dlg = MessageBox.Show("确认迁出?", "迁出确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlg == DialogResult.OK)
            {
                //执行迁出的操作
                string strfCode = this.m_objFamily.m_strcommunityCode_chr;
                long lngRecordCount = 0;
                // Both the family code and the community code must be non-empty; if either is
                // missing, the count stays 0 and the failure branch runs as well.
                if (!string.IsNullOrEmpty(this.m_objFamily.m_strFamilyCord_chr)
                    && !string.IsNullOrEmpty(this.m_strCurrentCSCode))
                {
                    lngRecordCount = m_objDomain.m_lngUpdateMoveInNew(this.m_objFamily.m_strFamilyCord_chr, this.m_strCurrentCSCode);

                }
                else
                {
                    MessageBox.Show("缺乏必要的家庭信息", "缺乏信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (lngRecordCount > 0)
                {
                    MessageBox.Show("家庭成功迁出", "迁出成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.m_objView.DialogResult = DialogResult.Yes;
                    if (m_objView._m_objListMember != null && m_objView._m_objListMember.Count > 0)
                    {
                        clsInhabitantRecord_VO[] arrVO = new clsInhabitantRecord_VO[m_objView._m_objListMember.Count];
                        for (int i = 0; i < arrVO.Length; i++)
                        {
                            arrVO[i] = m_objView._m_objListMember[i];
                        }
                    }
                    m_mthExit();
                }
                else
                {
                    MessageBox.Show("家庭迁出失败", "迁出失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // On failure the form stays open with DialogResult No, so the user can try
                    // again or close it.
                    this.m_objView.DialogResult = DialogResult.No;
                }
            }


        }
        /// <summary>
        /// Closes the attached form; the move methods call it only after a successful update.
        /// </summary>
        public void m_mthExit()
        {
            m_objView.Close();
        }
    }
}
