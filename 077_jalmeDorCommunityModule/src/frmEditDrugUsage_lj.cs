using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 编辑用药: 特别情况和应急处置记录(一张表单)的药物治疗明细, 视图类, 控制器为 clsCtl_EditDrugUsage_lj
    /// </summary>
    public partial class frmEditDrugUsage_lj : Form
    {
        private clsCtl_EditDrugUsage_lj m_objController;
        /// <summary>
        /// 当前居民
        /// </summary>
        internal clsInhabitantBaseInfo_VO m_objBaseInfoVO;
        /// <summary>
        /// 表单序列(应急处置记录的 seqid)
        /// </summary>
        internal long m_lngSeqID;

        public frmEditDrugUsage_lj()
        {
            InitializeComponent();
            m_objController = new clsCtl_EditDrugUsage_lj(this);
        }

        /// <summary>
        /// 编辑某居民某张表单的用药
        /// </summary>
        /// <param name="p_objBaseInfoVO">居民</param>
        /// <param name="p_intSeqID">表单序列</param>
        /// <param name="p_lstDrug">用药集合(界面上的增删改都落在这个集合上)</param>
        public frmEditDrugUsage_lj(clsInhabitantBaseInfo_VO p_objBaseInfoVO, int p_intSeqID, ref List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_lstDrug)
            : this()
        {
            m_objBaseInfoVO = p_objBaseInfoVO;
            m_lngSeqID = p_intSeqID;
            if (p_lstDrug == null)
            {
                p_lstDrug = new List<clsMentalIllEmeTreRecordLJ_Drug_VO>();
            }
            m_objController.m_ListEmeTreDrug = p_lstDrug;
            m_objController.m_mthShowToListView(p_lstDrug, lsv_drugcure, m_lngSeqID);
        }

        private void frmEditDrugUsage_lj_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetUsage();
            txtUsage.m_dtbDataSourse = m_objController.m_dtbUsage;
        }

        //药品名称: 按输入的拼音码/编码查药品
        private DataTable m_txtDrugName_GetListDataSource()
        {
            m_objController.m_mthGetMedicine(0, 0, m_txtDrugName.Text.Trim());
            return m_objController.m_dtbMedicne;
        }

        //选中药品后带出剂量单位和用法
        private void m_txtDrugName_ItemSelectedOK(object s, EventArgs e)
        {
            DataRowView drv = m_txtDrugName.SelectedItem;
            if (drv == null) return;
            if (drv.Row.Table.Columns.Contains("dosageunit_chr"))
                m_txtUnit.Text = drv["dosageunit_chr"].ToString();
            if (drv.Row.Table.Columns.Contains("nmldosage_dec") && string.IsNullOrEmpty(txtDose.Text))
                txtDose.Text = drv["nmldosage_dec"].ToString();
            if (drv.Row.Table.Columns.Contains("usagename_vchr") && string.IsNullOrEmpty(txtUsage.Text))
                txtUsage.Text = drv["usagename_vchr"].ToString();
        }

        private void lsv_drugcure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsv_drugcure.SelectedItems.Count > 0 && lsv_drugcure.SelectedItems[0].Tag is clsMentalIllEmeTreRecordLJ_Drug_VO)
            {
                m_objController.m_mthSetUI((clsMentalIllEmeTreRecordLJ_Drug_VO)lsv_drugcure.SelectedItems[0].Tag);
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            m_objController.m_mthClear();
            m_txtDrugName.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (m_txtDrugName.Text.Trim() == "")
            {
                MessageBox.Show("请输入药品名称！", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtDrugName.Focus();
                return;
            }
            m_objController.m_mthSave();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            clsMentalIllEmeTreRecordLJ_Drug_VO objVO = m_txtDrugName.Tag as clsMentalIllEmeTreRecordLJ_Drug_VO;
            if (objVO == null && lsv_drugcure.SelectedItems.Count > 0)
            {
                objVO = lsv_drugcure.SelectedItems[0].Tag as clsMentalIllEmeTreRecordLJ_Drug_VO;
            }
            if (objVO == null)
            {
                MessageBox.Show("请选择要删除的记录内容！", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_objController.m_mthDelDrugCure(objVO.m_lngseqdrugid_int);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
