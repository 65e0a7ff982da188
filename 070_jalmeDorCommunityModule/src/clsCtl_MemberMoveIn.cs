/*
 * Backs the form that moves a resident into another family. It holds the current community, the
 * chosen community code and the lookup tables, and it passes each query or save through to
 * clsDcl_MemberMoveIn, returning the domain's long result where there is one. m_strChooseCS must
 * be set before m_lngGetMinFamilyInfo or m_lngGetMinInhabitantList runs, since both query with it.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    internal class clsCtl_MemberMoveIn : clsController_Base
    {
        private frmMemberMoveIn m_objView;
        private clsDcl_MemberMoveIn m_objDomain;
        internal DataTable m_dtCurrentCS;
        internal string m_strCurrentCSCode;
        internal int m_intCurrentCSLevel;
        internal string m_strChooseCS;
        internal DataTable m_dtDictSet;
        internal DataTable m_dtMinFamilyInfo;
        internal clsFamilyRecord_VO m_objFamily;
        internal clsInhabitantRecord_VO m_objMember;
        internal DataTable m_dtMinInhabitantInfo;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmMemberMoveIn)frmMDI_Child_Base_in;
        }

        public clsCtl_MemberMoveIn()
        {
            this.m_objDomain = new clsDcl_MemberMoveIn();
            this.m_dtCurrentCS = null;
            this.m_strCurrentCSCode = null;
            this.m_intCurrentCSLevel = 0;
            this.m_strChooseCS = null;
            this.m_dtDictSet = null;
            this.m_dtMinFamilyInfo = null;
            this.m_objFamily = null;
            this.m_objMember = null;
        }
        #region 数据库操作方法
        internal long m_lngGetCurrentCS()
        {
            // Returns 1 only when three things hold: the domain call succeeds, it yields a
            // non-empty community code, and it yields a table with at least one row. Any other
            // outcome gives -1, even though the out arguments have already replaced the three
            // fields.
            if (this.m_objDomain.m_lngGetCurrentCummunity(out this.m_intCurrentCSLevel, out this.m_strCurrentCSCode, out this.m_dtCurrentCS) > 0L)
            {
                if (!string.IsNullOrEmpty(this.m_strCurrentCSCode) && this.m_dtCurrentCS != null && this.m_dtCurrentCS.Rows.Count >= 1)
                    return 1L;
            }
            return -1L;
        }

        internal void m_mthGetCSDictSet()
        {
            // The two overloads differ only in the dictionary kind passed to the domain and in
            // where the table ends up. This one stores it in m_dtDictSet; the other returns it to
            // the caller.
            if (this.m_objDomain.m_lngGetCSDictSet(2, out this.m_dtDictSet) <= 0L)
                MessageBox.Show("获取字典设置失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        internal void m_mthGetCSDictSet(out DataTable dtResult)
        {
            if (this.m_objDomain.m_lngGetCSDictSet(13, out dtResult) <= 0L)
                MessageBox.Show("获取字典设置失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        internal long m_lngGetMinFamilyInfo()
        {
            return this.m_objDomain.m_lngGetMinFamilyInfo(this.m_strChooseCS, out this.m_dtMinFamilyInfo);
        }

        internal long m_lngGetMinInhabitantList()
        {
            return this.m_objDomain.m_lngGetMinInhabitantList(this.m_strChooseCS, out this.m_dtMinInhabitantInfo);
        }

        internal long m_lngGetMinInhabitantInfo(string p_strInhabitantCode, out clsInhabitantRecord_VO p_objVO)
        {
            return this.m_objDomain.m_lngGetMinInhabitantInfo(p_strInhabitantCode, out p_objVO);
        }

        /// <summary>
        /// Passes the change record to m_lngMemberMoveNewFamily unchanged. A result above zero
        /// means success, and no message is shown here.
        /// </summary>
        internal long m_lngSave(clsFamilyChange_VO p_objVO)
        {
            return this.m_objDomain.m_lngMemberMoveNewFamily(p_objVO);
        }
        #endregion
    }
}
