// 电子病历明细: 控件按 clsCtl_MedicalRecordUpload 所用的成员写出(原控件文件缺失): 每张明细表一页.
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class UCEmrRecordDetail : UserControl
    {
        private TabControl m_tabDetail = new TabControl();

        public UCEmrRecordDetail()
        {
            m_tabDetail.Dock = DockStyle.Fill;
            this.Controls.Add(m_tabDetail);
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 显示明细
        /// </summary>
        public void DisplayDetail(DataTable p_dtAdmInfo, DataTable p_dtDiseInfo, DataTable p_dtCoursrInfo, DataTable p_dtOprnInfo, DataTable p_dtRescInfo, DataTable p_dtDieInfo, DataTable p_dtDscgInfo)
        {
            m_tabDetail.TabPages.Clear();
            m_mthAddPage("入院记录", p_dtAdmInfo);
            m_mthAddPage("诊断信息", p_dtDiseInfo);
            m_mthAddPage("病程记录", p_dtCoursrInfo);
            m_mthAddPage("手术记录", p_dtOprnInfo);
            m_mthAddPage("抢救记录", p_dtRescInfo);
            m_mthAddPage("死亡记录", p_dtDieInfo);
            m_mthAddPage("出院小结", p_dtDscgInfo);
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
