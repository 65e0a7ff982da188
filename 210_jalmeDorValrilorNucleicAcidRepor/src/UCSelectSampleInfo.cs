using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valrilor.NucleicAcidReport.Vo;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui
{
    /// <summary>
    /// 选择采样人员信息: 平台按条码返回多条时列出, 双击或"确定"选中一条(DialogResult.OK, sampleInfoVO 为所选)
    /// </summary>
    public class UCSelectSampleInfo : Form
    {
        /// <summary>
        /// 所选采样信息
        /// </summary>
        public SampleGetResponse_Vo sampleInfoVO;

        private readonly List<SampleGetResponse_Vo> m_lstSampleInfo;
        private readonly DataGridView dgvSample;
        private readonly Button btnOK;
        private readonly Button btnCancel;

        public UCSelectSampleInfo(List<SampleGetResponse_Vo> p_lstSampleInfo)
        {
            m_lstSampleInfo = p_lstSampleInfo;

            this.Text = "选择采样人员信息";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(760, 400);
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            dgvSample = new DataGridView();
            dgvSample.Dock = DockStyle.Fill;
            dgvSample.ReadOnly = true;
            dgvSample.AllowUserToAddRows = false;
            dgvSample.AllowUserToDeleteRows = false;
            dgvSample.MultiSelect = false;
            dgvSample.RowHeadersVisible = false;
            dgvSample.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSample.AutoGenerateColumns = false;
            m_mthAddColumn("sampleBarcode", "样本号", 110);
            m_mthAddColumn("personName", "姓名", 80);
            m_mthAddColumn("gender", "性别", 50);
            m_mthAddColumn("age", "年龄", 50);
            m_mthAddColumn("identityNumber", "证件号码", 150);
            m_mthAddColumn("phoneNumber", "电话", 100);
            m_mthAddColumn("sampleDate", "采样时间", 140);
            m_mthAddColumn("sampleLocationUnit", "采样地点", 150);
            dgvSample.DataSource = m_lstSampleInfo;
            dgvSample.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0) m_mthSelect();
            };

            Panel pnlBottom = new Panel();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 42;
            btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Size = new System.Drawing.Size(80, 28);
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(pnlBottom.Width - 180, 7);
            btnOK.Click += delegate { m_mthSelect(); };
            btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Size = new System.Drawing.Size(80, 28);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(pnlBottom.Width - 90, 7);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.Add(btnOK);
            pnlBottom.Controls.Add(btnCancel);

            this.Controls.Add(dgvSample);
            this.Controls.Add(pnlBottom);
            this.CancelButton = btnCancel;
        }

        private void m_mthAddColumn(string p_strProperty, string p_strHeader, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = p_strProperty;
            col.HeaderText = p_strHeader;
            col.Width = p_intWidth;
            dgvSample.Columns.Add(col);
        }

        private void m_mthSelect()
        {
            if (dgvSample.CurrentRow == null || dgvSample.CurrentRow.Index < 0 || dgvSample.CurrentRow.Index >= m_lstSampleInfo.Count)
            {
                return;
            }
            sampleInfoVO = m_lstSampleInfo[dgvSample.CurrentRow.Index];
            this.DialogResult = DialogResult.OK;
        }
    }
}
