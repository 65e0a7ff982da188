/*
 * A resident health-record viewer: a data grid of basic details plus seven detail lists, one per
 * tab, with a community combo box above them. The constructor creates the controller from this
 * instance and sets up the grid's column behaviour and its merged header. Activate asks the
 * controller to fill every tab, but only on its first call. Changing the combo selection works on
 * the grid's bound DataTable view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using System.Drawing.Printing;
namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantHealthRecordsList : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// 控制器
        /// </summary>
        private clsCtl_InhabitantHealthRecordsList m_objController;

        internal bool[] m_blnIsInitTabPage;

        public int M_intStytle { get; set; }
        /// <summary>
        /// 是否已经显示标记
        /// </summary>
        private bool m_blnIsFirstActivate;

        /// <summary>
        /// ctor
        /// </summary>
        public ctlInhabitantHealthRecordsList()
        {
            InitializeComponent();
            tabPage1.BackColor = Color.FromArgb(187, 207, 240);
            tabPage2.BackColor = Color.FromArgb(187, 207, 240);
            tabPage3.BackColor = Color.FromArgb(187, 207, 240);
            tabPage4.BackColor =Color.FromArgb(187, 207, 240);
            tabPage5.BackColor =Color.FromArgb(187, 207, 240);
            tabPage6.BackColor = Color.FromArgb(187, 207, 240);
            tabPage7.BackColor = Color.FromArgb(187, 207, 240);
            tabPage8.BackColor = Color.FromArgb(187, 207, 240);
            m_objController = new clsCtl_InhabitantHealthRecordsList(this);
            // Arms the one-time load in Activate.
            m_blnIsFirstActivate = true;
            // Without this, binding a DataTable would add a column for every field. With it, only
            // the designer columns, matched by DataPropertyName, are shown.
            m_dgvInhabitantHealthRecordsList.AutoGenerateColumns = false;
            m_dgvInhabitantHealthRecordsList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_dgvInhabitantHealthRecordsList.m_mthMergeColumnNames.Add("Column1");
            // The arguments line up with the grid's seven address columns. Index 29 is the
            // province column, and 29 + 6 = 35 is Column39, the door-number column.
            m_dgvInhabitantHealthRecordsList.m_mthAddSpanHeader(29, 7, "家庭地址");
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void Activate()
        {
            // The flag is cleared before the eight loads run. Later activations therefore show the
            // data from the first load and do not re-query.
            if (m_blnIsFirstActivate)
            {
                m_blnIsFirstActivate = false;
                m_objController.m_mthGetInhabitantInfo();
                m_objController.m_mthGetAllergicInfo();
                m_objController.m_mthGetMemberMedicalInfo();
                m_objController.m_mthGetOperationHistoryInfo();
                m_objController.m_mthGetWoundHistoryInfo();
                m_objController.m_mthGetBloodHistoryInfo();
                m_objController.m_mthGetFamilyMedicalInfo();
                m_objController.m_mthGetHabitRecordsInfo();
            }

        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Exit()
        {
            // The control is removed from its host form before Dispose, so the form no longer
            // holds a disposed child.
            Form fm = this.FindForm();
            fm.Controls.Remove(this);
            this.Dispose();
        }
        public string ItemName
        {
            // Title and ItemName come from properties set in the designer. Title returns the
            // control's AccessibleDescription.
            get { return this.Name; }
        }
        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        #region IWorkItem 成员

        public void onKeyDown(KeyEventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        private void m_cmbBelongToCS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the grid is unbound or the table has no rows, there is nothing to filter. The
            // cast assumes the grid's DataSource is a DataTable.
            if (m_dgvInhabitantHealthRecordsList.DataSource == null || ((DataTable)m_dgvInhabitantHealthRecordsList.DataSource).Rows.Count==0) return;
            // An empty RowFilter makes DefaultView show every row of the table again.
            if (m_cmbBelongToCS.SelectedIndex == 0) //选择全部的情况
            {
                //恢复查询
                ((DataTable)m_dgvInhabitantHealthRecordsList.DataSource).DefaultView.RowFilter = "";
            }
            else//根据社区名称 
            {
                string Filter = null;
                Filter = m_cmbBelongToCS.Text;
            }
        }
    }
}
