using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 重性精神疾病患者管理: 个人信息补充表、病情随访、特别情况和应急处置、随访社会功能状况(四个标签页)
    /// </summary>
    public partial class ctlMentalIllnessInfoComplement_lj : ctlCSBaseControl, IWorkItem
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 控制器
        /// </summary>
        internal clsCtl_MentalIllnessInfoComplement_lj m_objController;
        /// <summary>
        /// 药物治疗(应急处置记录的用药)控制器
        /// </summary>
        internal clsCtl_EditDrugUsage_lj m_objEditDrugCure;
        /// <summary>
        /// 各标签页是否已初始化(回车跳转顺序只注册一次)
        /// </summary>
        private bool[] m_blnIsInitTabPage = new bool[] { false, false, false, false };
        /// <summary>
        /// 机构医生列表(随访医生、处置人、评估人、建档人)
        /// </summary>
        internal DataTable m_dtbEmployee;

        /// <summary>
        /// 当前居民
        /// </summary>
        public clsInhabitantBaseInfo_VO M_objInhabitantBase
        {
            get { return m_objController.m_objInhabitantBase; }
            set
            {
                m_objController.m_objInhabitantBase = value;
                if (value != null)
                {
                    base.m_strCurrentInhabitantID = value.m_strInhabitantID;
                }
                m_objController.m_mthShowInhabitant();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlMentalIllnessInfoComplement_lj()
        {
            InitializeComponent();
            m_objController = new clsCtl_MentalIllnessInfoComplement_lj(this);
            m_objEditDrugCure = new clsCtl_EditDrugUsage_lj();
        }

        #region IWorkItem 成员
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 激活: 当前居民(社区系统共用的居民编号)变更时重新加载
        /// </summary>
        public void Activate()
        {
            string strID = base.m_strCurrentInhabitantID;
            if (string.IsNullOrEmpty(strID))
                return;
            if (M_objInhabitantBase == null || M_objInhabitantBase.m_strInhabitantID != strID)
            {
                m_objController.m_mthGetInhabitantInfo(strID);
            }
        }

        /// <summary>
        /// 保存当前标签页的记录
        /// </summary>
        public void Save()
        {
            if (M_objInhabitantBase == null)
            {
                MessageBox.Show("请选择居民（快捷键F1）！", "重性精神疾病患者管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int intIndex = this.tabControl1.SelectedIndex;
            if (intIndex == 0)
            {
                m_objController.m_mthGetPerAddInfo();
            }
            m_objController.m_mthSaveRecord(intIndex);
        }

        /// <summary>
        /// 清空当前标签页, 新增一条记录
        /// </summary>
        public void Clear()
        {
            switch (this.tabControl1.SelectedIndex)
            {
                case 0: m_objController.m_mthClearAddInfo(); break;
                case 1: m_objController.m_mthClearVisitRecord(1); break;
                case 2: m_objController.m_mthClearEmergencyTreatmentRecord(1); break;
                case 3: m_objController.m_mthClearVisSocFun(1); break;
            }
        }

        public void Delete()
        {
            m_objController.m_mthDeleteRecord();
        }

        public void Exit()
        {
            Form parentForm = this.FindForm();
            if (parentForm != null)
            {
                parentForm.Controls.Remove(this);
            }
            base.Dispose();
        }

        /// <summary>
        /// 本界面没有打印格式
        /// </summary>
        public void Print()
        {
        }
        #endregion

        #region 按钮及加载
        private void ctlMentalIllnessInfoComplement_lj_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetEmployee();
            Activate();
            this.cmdAdd.Enabled = false;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void cmdSelect_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQuery();
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void cmdQuit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        //选择居民
        private void lblName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_objController.m_mthQuery();
        }
        #endregion

        #region 选项联动: 选"有"时才可填写其说明
        private void m_mthEnable(bool p_blnEnable, params Control[] p_ctlArr)
        {
            foreach (Control ctl in p_ctlArr)
            {
                ctl.Enabled = p_blnEnable;
                if (!p_blnEnable)
                {
                    if (ctl is RadioButton)
                        ((RadioButton)ctl).Checked = false;
                    else if (ctl is CheckBox)
                        ((CheckBox)ctl).Checked = false;
                    else
                        ctl.Text = "";
                }
            }
        }

        private void rdb_YWZL_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_YWZL_Y.Checked, rdb_YWZL_ZY, rdb_YWZL_JTBC, rdb_YWZL_MZ, rdb_YWZL_SQ, cbo_YWZL_YWMC, cbo_YWZL_ZLXG);
        }

        private void rdb_SFJD_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_SFJD_Y.Checked, cbo_SFJD_JL);
        }

        private void rdb_SCJD_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_SCJD_Y.Checked, cbo_SCJD_JL);
        }

        private void rdb_QTJB_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_QTJB_Y.Checked, cbo_QTJB_CH, cbo_QTJB_XH);
        }

        private void rdb_LDNL_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_LDNL_Y.Checked, cbo_LDNL_JL);
        }

        private void rdb_JZS_Positive_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_JZS_Positive.Checked, cbo_JZS_JBMC, cbo_JZS_YHZGX);
        }

        private void rdb_FBYX_YES_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_FBYX_YES.Checked, cbo_FBYX_BL, cbo_FBYX_ZShi, cbo_FBYX_ZHuo, cbo_FBYX_ZSha, cbo_FBYX_ZShang);
        }

        private void rdb_BLFY_Y_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(rdb_BLFY_Y.Checked, cbo_BLFY);
        }

        private void chk_ZDFL_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(chk_ZDFL_QT.Checked, cbo_ZDFL_QT);
        }

        private void chk_YWZZ_QT_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(chk_YWZZ_QT.Checked, cbo_YWZZ_QT);
        }

        private void chkYWZZ_CC_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnable(chkYWZZ_CC.Checked, cboYWZZ_CC);
        }
        #endregion

        #region 医生列表
        private DataTable txtList_Creator_GetListDataSource()
        {
            return m_dtbEmployee;
        }

        private DataTable txtLV_VisitDoctor_GetListDataSource()
        {
            return m_dtbEmployee;
        }

        private DataTable txtLV_CZHPDDoctor_GetListDataSource()
        {
            return m_dtbEmployee;
        }

        private DataTable txtLV_SFSHGN_Doctor_GetListDataSource()
        {
            return m_dtbEmployee;
        }

        private DataTable txtLV_SFSHGN_NDKFPGR_GetListDataSource()
        {
            return m_dtbEmployee;
        }
        #endregion
    }
}
