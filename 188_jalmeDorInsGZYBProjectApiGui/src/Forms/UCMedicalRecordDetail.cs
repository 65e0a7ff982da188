// 病案首页明细: 控件按 clsCtl_MedicalRecordUpload 所用的成员写出(原控件文件缺失): 每张明细表一页.
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class UCMedicalRecordDetail : UserControl
    {
        private TabControl m_tabDetail = new TabControl();

        public UCMedicalRecordDetail()
        {
            m_tabDetail.Dock = DockStyle.Fill;
            this.Controls.Add(m_tabDetail);
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 显示明细
        /// </summary>
        public void DisplayDetail(DataTable p_dtBasicInfo, DataTable p_dtDiseInfo, DataTable p_dtOperInfo, DataTable p_dtIcuInfo)
        {
            m_tabDetail.TabPages.Clear();
            m_mthAddPage("基本信息", p_dtBasicInfo);
            m_mthAddPage("诊断信息", p_dtDiseInfo);
            m_mthAddPage("手术信息", p_dtOperInfo);
            m_mthAddPage("重症监护信息", p_dtIcuInfo);
        }

        private void m_mthAddPage(string p_strTitle, DataTable p_dtbData)
        {
            TabPage page = new TabPage(p_strTitle);
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.DataSource = p_dtbData;
            page.Controls.Add(dgv);
            m_tabDetail.TabPages.Add(page);
        }
    }
}
