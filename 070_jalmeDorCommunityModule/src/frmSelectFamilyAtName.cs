/*
 * Lists the family records found for a name and passes a chosen one to the caller's family record
 * control. Callers set M_strName and M_objFamilyRecord before the form loads, because Load fills
 * the grid and dt from m_strName. A double-click hands the grid, dt and the record control to a
 * helper form. The create button opens the inhabitant form with the same name and control. Both
 * paths close this form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public partial class frmSelectFamilyAtName : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_SelectFamilyRecordsByDouble objSelectFamilyRecordsByDouble;
        private string m_strName;
        public string M_strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        private ctlFamilyHealthRecordsEdit objFamilyRecord = null;
        public ctlFamilyHealthRecordsEdit M_objFamilyRecord
        {
            get { return objFamilyRecord; }
            set { objFamilyRecord = value; }
        }
        private DataTable dt;     //存放从数据库中找到的家庭记录
        public frmSelectFamilyAtName()
        {
            InitializeComponent();
            // Only the designer's columns are shown, matched to the data by their
            // DataPropertyName.
            m_dgvFamily.AutoGenerateColumns = false;
        }

        private void m_btnCreateInhabitant_Click(object sender, EventArgs e)
        {
            frmCreateInhabitant frmCreateInhabitant = new frmCreateInhabitant();
            frmCreateInhabitant.m_txtName.Text = m_strName;
            frmCreateInhabitant.M_objFamilyRecord = M_objFamilyRecord;
            frmCreateInhabitant.Show();
            this.Close();
        }

        private void frmSelectFamilyAtName_Load(object sender, EventArgs e)
        {
            objSelectFamilyRecordsByDouble = new clsCtl_SelectFamilyRecordsByDouble();
            // Fills the grid and also returns its rows in dt, which the double-click handler reads
            // later.
            objSelectFamilyRecordsByDouble.m_mthBinderToGrid(m_strName, m_dgvFamily,out dt);
        }

        private void m_dgvFamily_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // With no rows found, a double-click does nothing.
            if (dt != null && dt.Rows.Count != 0)
            {
                frmSelectFamilyRecordsByDouble f = new frmSelectFamilyRecordsByDouble();
                //把选中的行的数据附显示在该页面中
                f.m_mthFillDataToText(objFamilyRecord, m_dgvFamily, dt);
                f.m_mthFillDataToMemberGrid(objFamilyRecord,objSelectFamilyRecordsByDouble);
                this.Close();
            }
        }
    }
}
