/*
 * Backs the form that moves a resident out of a family, into another family, or into a newly
 * created one. It caches the current community, dictionary and employee tables and the selected
 * member. m_blnSave picks the action from a numeric change type, sending moves to
 * clsDcl_MemberMoveOut and new families through the frmCreateFamily dialog. The new-family path
 * reads the cached tables and m_objMember directly, so they need loading before m_blnSave.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_MemberMovoOut : clsController_Base
    {
        private frmMemberMoveOut m_objView;
        private clsDcl_MemberMoveOut m_objDomain;
        internal DataTable m_dtCurrentCS;
        internal string m_strCurrentCSCode;
        internal int m_intCurrentCSLevel;
        internal string m_strChooseCS;
        internal DataTable m_dtDictSet;
        internal DataTable m_dtMinFamilyInfo;
        internal DataTable m_dtEmployee;
        internal clsFamilyRecord_VO m_objFamily;
        internal clsInhabitantRecord_VO m_objMember;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmMemberMoveOut)frmMDI_Child_Base_in;
        }

        public clsCtl_MemberMovoOut()
        {
            this.m_objDomain = new clsDcl_MemberMoveOut();
            this.m_dtCurrentCS = null;
            this.m_strCurrentCSCode = null;
            this.m_intCurrentCSLevel = 0;
            this.m_strChooseCS = null;
            this.m_dtDictSet = null;
            this.m_dtMinFamilyInfo = null;
            this.m_dtEmployee = null;
            this.m_objFamily = null;
            this.m_objMember = null;
        }

        #region 数据库操作方法
        internal long m_lngGetCurrentCS()
        {
            // Success needs a positive domain result, a non-empty community code and at least one
            // community row; any other outcome gives -1.
            if (this.m_objDomain.m_lngGetCurrentCummunity(out this.m_intCurrentCSLevel, out this.m_strCurrentCSCode, out this.m_dtCurrentCS) > 0L)
            {
                if (!string.IsNullOrEmpty(this.m_strCurrentCSCode) && this.m_dtCurrentCS != null && this.m_dtCurrentCS.Rows.Count >= 1)
                    return 1L;
            }
            return -1L;
        }
        /// <summary>
        /// 获取社区字典设置
        /// </summary>
        internal void m_mthGetCSDictSet()
        {
            if (this.m_objDomain.m_lngGetCSDictSet(2, out this.m_dtDictSet) <= 0L)
                MessageBox.Show("获取字典设置失败", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Variant that returns the table for the other dictionary kind through its out argument
        /// instead of storing it on the controller.
        /// </summary>
        internal void m_mthGetCSDictSet(out DataTable dtResult)
        {
            if (this.m_objDomain.m_lngGetCSDictSet(13, out dtResult) <= 0L)
                MessageBox.Show("获取字典设置失败", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// 获取相关的家庭信息
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetMinFamilyInfo()
        {
            return this.m_objDomain.m_lngGetMinFamilyInfo(this.m_strChooseCS, out this.m_dtMinFamilyInfo);
        }
        /// <summary>
        /// 获取员工信息
        /// </summary>
        internal void m_lngGetEmployee()
        {
            // Fills m_dtEmployee, which the new-family dialog in m_blnSave receives. Failure is
            // reported here and is not returned to the caller.
            if (this.m_objDomain.m_lngGetEmployee(out this.m_dtEmployee) <= 0L)
                MessageBox.Show("获取员工信息失败", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// 获取社区信息
        /// </summary>
        internal long m_lngGetCommunityInfo(out clsCommunityCode_VO[] p_objResultArr)
        {
            return this.m_objDomain.m_lngGetCommunityInfo(out p_objResultArr);
        }

        /// <summary>
        /// Change type 3 creates a new family through a dialog, 2 calls m_lngMemberMoveNewFamily
        /// and 1 calls m_lngMemberMoveOut. Any other value returns false with no message.
        /// </summary>
        internal bool m_blnSave(clsFamilyChange_VO p_objRecord, int p_intChangeType)
        {
            if (p_intChangeType == 3)
            {
                // Pre-fills the new family from the change record and from m_objMember, which must
                // be set by this point. The fixed phone and the mobile phone both take the
                // member's m_strPHONENUMBER_VCHR.
                clsFamilyRecord_VO l_objFamily = new clsFamilyRecord_VO();
                l_objFamily.m_strcommunityCode_chr = p_objRecord.m_strNewCSCode_vchr;
                l_objFamily.m_strInhabitantName = p_objRecord.m_strInhabitantName;
                l_objFamily.m_strInhabitantCode_chr = p_objRecord.m_strInhabitantCode_chr;
                l_objFamily.m_strFixPhone_vchr = this.m_objMember.m_strPHONENUMBER_VCHR;
                l_objFamily.m_strPostalCode_chr = this.m_objMember.m_strPOSTALCODE_VCHR;
                l_objFamily.m_strMobilePhone_vchr = this.m_objMember.m_strPHONENUMBER_VCHR;
                // The tables are passed as they stand, so any not yet loaded reach the dialog as
                // null. The family object goes by reference, and only a Yes result counts as
                // success.
                frmCreateFamily l_frm = new frmCreateFamily(this.m_dtCurrentCS, this.m_dtDictSet, this.m_dtEmployee, ref l_objFamily,p_objRecord);
                if (l_frm.ShowDialog() == DialogResult.Yes)
                {
                    //更新成员信息
                    this.m_objMember.m_strCOMMUNITYCODE_CHR = l_objFamily.m_strcommunityCode_chr;
                    // Copies community, family code and postal code back from l_objFamily, so the
                    // in-memory member matches the family the dialog produced.
                    this.m_objMember.m_strFAMILYCODE_CHR = l_objFamily.m_strFamilyCord_chr;
                    this.m_objMember.m_strPOSTALCODE_VCHR = l_objFamily.m_strPostalCode_chr;
                    MessageBox.Show("建立新家庭成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    // Any dialog result other than Yes, including simply closing it, is reported
                    // as a failure.
                    MessageBox.Show("建立新家庭失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else if (p_intChangeType == 2)//迁入
            {
                long l_lngRes = 0L;
                // A domain result above zero counts as success. Each path shows its own message
                // and returns the outcome as a bool.
                if (this.m_objDomain.m_lngMemberMoveNewFamily(p_objRecord) > 0)
                {
                    MessageBox.Show("迁入新家庭成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    MessageBox.Show("迁入新家庭失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else if (p_intChangeType == 1)
            {
                long l_lngRes = 0L;
                if (this.m_objDomain.m_lngMemberMoveOut(p_objRecord) > 0)
                {
                    MessageBox.Show("迁出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    MessageBox.Show("迁出失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return false;
        }
        #endregion
    }
}
