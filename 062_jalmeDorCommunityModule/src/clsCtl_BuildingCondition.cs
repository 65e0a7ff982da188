/*
 * Takes the first query condition from the view, asks the domain object for matching residents,
 * and binds the result to the member grid. Before binding, it adds a status column set to 0 and a
 * hascheck flag set to false on every row. Set_GUI_Apperance must run before m_mthQuery, because
 * the query reads the view that it stores.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    class clsCtl_BuildingCondition:clsController_Base
    {
        frmBuildingCondition m_objView;
        clsDcl_BuildingCondition m_objDomain;
        internal DataTable m_dtQueryResult;
        internal DataTable m_dtSelect;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmBuildingCondition)frmMDI_Child_Base_in;
        }

        public clsCtl_BuildingCondition()
        {
            this.m_objDomain = new clsDcl_BuildingCondition();
        }

        internal void m_mthQuery()
        {
            // Only element 0 of the condition array is checked and passed on; a null array or an
            // empty first entry shows a warning and stops before any domain call.
            if (this.m_objView.m_strCondition == null || string.IsNullOrEmpty(this.m_objView.m_strCondition[0]))
            {
                MessageBox.Show("查询条件不能为空！", "提示", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
            // A positive return is treated as success; zero or below leaves the grid unbound and
            // shows an error.
            if (this.m_objDomain.m_lngQuerySchemeMember(this.m_objView.m_strCondition[0], out this.m_dtQueryResult) > 0)
            {
                this.m_dtQueryResult.Columns.Add("status", typeof(System.Int64));
                this.m_dtQueryResult.Columns.Add("hascheck", typeof(bool));
                // Setting this key throws if the returned rows already hold a duplicate or null
                // inhabitantcode_chr.
                this.m_dtQueryResult.PrimaryKey = new DataColumn[1] 
                {
                    this.m_dtQueryResult.Columns["inhabitantcode_chr"]
                };
                for (int i = 0; i < this.m_dtQueryResult.Rows.Count; i++)
                {
                    this.m_dtQueryResult.Rows[i]["status"] = 0;
                    this.m_dtQueryResult.Rows[i]["hascheck"] = false;
                }
                this.m_objView.m_dgvCheckMember.DataSource = this.m_dtQueryResult;
            }
            else
            {
                MessageBox.Show("查询符合体检计划条件的居民失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
