/*
 * Records a resident's move from one community to another. Save first checks that the change date
 * is a valid date and that a reason is given, moving focus to the offending control if not. It
 * then builds a clsFamilyChange_VO from the form and the resident record held in the member-name
 * box's Tag. The record goes to clsDcl_ChangeCommunity, and the outcome is reported to the user.
 */
using System;
using System.Windows.Forms;
using jalmeDor.CommunityModule.Properties;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
     public class clsCtl_ChangeCommunity:jalmeDor.Base.Gui.clsController_Base 
     { 
        #region 定义对像

        private frmChangeCommunity m_objView;

        private clsDcl_ChangeCommunity m_objDomain;

        /// <summary>
        /// Holds the change record only while a save is running; it is reset to null once the
        /// domain call returns.
        /// </summary>
        private clsFamilyChange_VO m_objFamilyChangeVO;
        #endregion

        #region 构造函数
        /// <summary>
         /// 构造函数
        /// </summary>
        public clsCtl_ChangeCommunity(frmChangeCommunity p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_ChangeCommunity();
        }
        #endregion

        #region 内部函数

        #region 保存

        /// <summary>
        /// 保存
        /// </summary>
        internal bool m_blnSave()
        {
            // Text that is not a valid date (blank placeholder or partly filled) sends the user
            // back to the date box.
            DateTime dtmModifyDate;
            // Text that does not parse as a date stops the save and returns focus to the date box.
            if (!DateTime.TryParse(this.m_objView.m_dtpModifyDate.Text.Trim(), out dtmModifyDate))
            {
                MessageBox.Show("请修改时间！", "居民信息变动", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objView.m_dtpModifyDate.Focus();
                return false;
            }
            // A blank or whitespace-only reason also stops the save, returning focus to the reason
            // box.
            if (string.IsNullOrEmpty(m_objView.m_cboChangeReason.Text.Trim()))
            {
                MessageBox.Show("请输入变动原因！", "居民信息变动", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objView.m_cboChangeReason.Focus();
                return false;
            }

            m_objFamilyChangeVO = new clsFamilyChange_VO();
            //拼装家庭变动数据
            m_mthGetInhabitantChangeCommunityInfo(ref m_objFamilyChangeVO);
            if (m_objFamilyChangeVO == null) return false;

            long lngRes = m_objDomain.m_lngAddInhabitantChangeCommunity(m_objFamilyChangeVO);
            // The field is cleared before the result is checked, so no change record survives
            // between saves.
            m_objFamilyChangeVO = null;
            // A positive result from the domain means the change was registered.
            if (lngRes > 0)
            {
                MessageBox.Show("     登记成功！", "居民社区变动登记", MessageBoxButtons.OK);

                return true;
            }
            else
            {
                MessageBox.Show("     登记失败！", "居民社区变动登记", MessageBoxButtons.OK);

                return false;


            }

        }
        #endregion
     
        #region 获取居民变动值到VO
        /// <summary>
        /// 获取家庭变动值到VO
        /// </summary>
        internal void m_mthGetInhabitantChangeCommunityInfo(ref clsFamilyChange_VO p_objFamilyChange_VO)
        {
            p_objFamilyChange_VO.m_strInhabitantCode_chr = m_objView.m_txtMemberId.Text.Trim();//居民编码
            p_objFamilyChange_VO.m_strInhabitantName = m_objView.m_txtMemberName.Text.Trim();//居民姓名
            // The member-name box's Tag must hold a clsInhabitantRecord_VO; a null family code on
            // it is sent as an empty string.
            p_objFamilyChange_VO.m_strOldFamilyCord_chr = ((clsInhabitantRecord_VO)(m_objView.m_txtMemberName.Tag)).m_strFAMILYCODE_CHR == null ? "" : ((clsInhabitantRecord_VO)(m_objView.m_txtMemberName.Tag)).m_strFAMILYCODE_CHR;//旧家庭编码
            // The new family code, change type and new householder are always sent as empty
            // strings, because a community move does not set them.
            p_objFamilyChange_VO.m_strNewFamilyCode_chr = ""; //新家庭编码
            p_objFamilyChange_VO.m_strOldCSCode_vchr = m_objView.m_txtOldCommunityId.Text.Trim();//旧社区
            p_objFamilyChange_VO.m_strNewCSCode_vchr = m_objView.m_txtNewCommunityId.Text.Trim();//新社区
            // This parses the same trimmed text that m_blnSave already checked with TryParse, so
            // the conversion succeeds when called from there.
            p_objFamilyChange_VO.m_dtmChangeDate_dat = Convert.ToDateTime(this.m_objView.m_dtpModifyDate.Text.Trim());//变动日期
            p_objFamilyChange_VO.m_strCausation_vchr = m_objView.m_cboChangeReason.Text.Trim();//变动原因
            p_objFamilyChange_VO.m_strChangeType_vchr = "";//变动类型
            p_objFamilyChange_VO.m_strReNewHouseHolder = ""; //新户长
            // The old householder comes from the same Tag record, with null mapped to an empty
            // string.
            p_objFamilyChange_VO.m_strReOldHouseHolder = ((clsInhabitantRecord_VO)(m_objView.m_txtMemberName.Tag)).m_strREHOUSEHOLDER_VCHR == null ? "" : ((clsInhabitantRecord_VO)(m_objView.m_txtMemberName.Tag)).m_strREHOUSEHOLDER_VCHR; //旧户长
        }

        #endregion
        #endregion
    }

}
