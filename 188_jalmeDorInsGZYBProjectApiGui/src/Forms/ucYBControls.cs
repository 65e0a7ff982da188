// 188 各窗体所用的三个控件(原控件文件缺失), 按控制器所用的成员写出:
// ucYBSelectItem: 医保字典项选择(编码 SelectItemCode / 名称 SelectItemName);
// ucYBPatientInfo: 住院病人信息 = 177 的 ucIpdPatientInfo (住院登记号回车载入; BihPatient_VO, RegisterID, 日结明细 dtDayAccountDetial);
// ucDiseinfo: 诊断列表(BindData / DiseInfos).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class ucYBSelectItem : UserControl
    {
        private TextBox m_txtCode = new TextBox();
        private TextBox m_txtName = new TextBox();

        public ucYBSelectItem()
        {
            m_txtCode.Width = 80;
            m_txtName.Left = 84;
            m_txtName.Width = 140;
            this.Controls.Add(m_txtCode);
            this.Controls.Add(m_txtName);
            this.Size = new System.Drawing.Size(228, 24);
        }

        /// <summary>选中项编码</summary>
        public string SelectItemCode
        {
            get { return m_txtCode.Text.Trim(); }
            set { m_txtCode.Text = value; }
        }

        /// <summary>选中项名称</summary>
        public string SelectItemName
        {
            get { return m_txtName.Text.Trim(); }
            set { m_txtName.Text = value; }
        }
    }

    /// <summary>
    /// 住院病人信息栏: 177 的 ucIpdPatientInfo (住院登记号 + 回车载入病人及其费用, BihPatient_VO, RegisterID, dtDayAccountDetial,
    /// PatientChanged), 加上控制器另用的 m_mthReflash.
    /// </summary>
    public class ucYBPatientInfo : jalmeDor.Ins.CPPJ3YB.Gui.ucIpdPatientInfo
    {
        /// <summary>刷新病人信息显示(载入时已显示; 此处无须另做)</summary>
        public void m_mthReflash()
        {
            this.Refresh();
        }
    }

    public class ucDiseinfo : UserControl
    {
        private DataGridView m_dgvDise = new DataGridView();
        private List<DiseInfo> m_lstDiseInfos = new List<DiseInfo>();

        public ucDiseinfo()
        {
            m_dgvDise.Dock = DockStyle.Fill;
            m_dgvDise.AllowUserToAddRows = false;
            this.Controls.Add(m_dgvDise);
            this.Size = new System.Drawing.Size(600, 120);
        }

        /// <summary>诊断列表</summary>
        public List<DiseInfo> DiseInfos
        {
            get { return m_lstDiseInfos; }
        }

        /// <summary>绑定诊断列表</summary>
        public void BindData(List<DiseInfo> p_lstDiseInfos)
        {
            m_lstDiseInfos = p_lstDiseInfos ?? new List<DiseInfo>();
            m_dgvDise.DataSource = null;
            m_dgvDise.DataSource = m_lstDiseInfos;
        }
    }
}
