/*
 * Saves edited household relations for one family from the form's member grid. m_blnUpdateRelation
 * checks that exactly one row is marked as head of household and gathers every row's id and
 * relation. It then sends them, with the family code and any new head, to clsDcl_ModifyRelation in
 * a single call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_ModifyRelation : clsController_Base
    {
        private frmModifyRelation m_objView;
        private clsDcl_ModifyRelation m_objDomain;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmModifyRelation)frmMDI_Child_Base_in;
        }

        public clsCtl_ModifyRelation()
        {
            this.m_objDomain = new clsDcl_ModifyRelation();
        }
        /// <summary>
        /// 更新和户主的关系
        /// </summary>
        /// <returns></returns>
        internal int m_blnUpdateRelation()
        {
            try
            {
                // Commits the edit in progress, so a relation typed into a grid cell that has not
                // been left yet reaches the bound table before counting.
                this.m_objView.m_dgvMember.EndEdit();
                DataTable l_dtbMemberTable = this.m_objView.m_dtbMemberTable;

                int ldtb = 0;

                // Counts rows whose relation is exactly "户主". With none, or with two or more, the
                // save stops with a notice.
                foreach (DataRow dr in l_dtbMemberTable.Rows)
                    if (dr["rehouseholder_vchr"].ToString() == "户主")
                        ldtb++;
                if (ldtb == 0)
                {
                    MessageBox.Show("不能没有户主！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return 0;
                }
                else if (ldtb > 1)
                {
                    MessageBox.Show("不能有多个户主！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return 0;
                }
                if (l_dtbMemberTable != null && l_dtbMemberTable.Rows.Count > 0)
                {
                    clsFamilyRelation_VO[] m_objVaule = new clsFamilyRelation_VO[l_dtbMemberTable.Rows.Count];  
                    string l_strInhabitantCode = string.Empty;
                    string l_strInhabitantName = string.Empty;
                    int i = 0;
                    foreach( DataRow dr in l_dtbMemberTable.Rows)
                    {
                        // A DBNull or non-numeric seqid_int makes Convert.ToInt32 throw, and the
                        // catch turns that into -1.
                        m_objVaule[i] = new clsFamilyRelation_VO();
                        //更新的ID
                        m_objVaule[i].m_intSeqID = Convert.ToInt32( dr["seqid_int"]);
                        //　和户主的关系　
                        m_objVaule[i].m_strReHouseholder = dr["rehouseholder_vchr"].ToString();

                        if(dr["rehouseholder_vchr"].ToString() == "户主")
                        {
                            l_strInhabitantCode = dr["inhabitantcode_chr"].ToString();
                            l_strInhabitantName = dr["inhabitantname_vchr"].ToString();
                        }

                        i++;

                    }
                    // When the head is the same resident as when the form loaded, an empty code is
                    // sent. The domain is therefore given a head code only when the head changed.
                    if (this.m_objView._m_strHouseHolderCodeOrigin == l_strInhabitantCode)
                        l_strInhabitantCode = string.Empty;
                    long l_lngRes = this.m_objDomain.m_lngUpdateComplete(this.m_objView.m_strFamilyCode, l_strInhabitantCode,l_strInhabitantName, m_objVaule);
                    if (l_lngRes <= 0)
                        return -1;
                }
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                // Runs on every exit, including the validation returns, and marks all rows
                // unchanged even when nothing was saved.
                this.m_objView.m_dtbMemberTable.AcceptChanges();
            }
        }
    }

}
