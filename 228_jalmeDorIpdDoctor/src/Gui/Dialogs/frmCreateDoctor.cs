using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 指定开嘱者: 按工号/拼音查医生(m_lngDclFindDoctor), 选中后写回医嘱录入界面的 m_strEmpID / m_strEmpName, 返回 DialogResult.OK.
    /// </summary>
    public class frmCreateDoctor : Form
    {
        private frmBIHOrderInput m_frmParent;
        private TextBox m_txtFind;
        private ListView m_lsvDoctor;

        public frmCreateDoctor(frmBIHOrderInput p_frmParent)
        {
            m_frmParent = p_frmParent;
            this.Text = "指定开嘱者";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(320, 300);
            Label lbl = new Label(); lbl.Text = "查找"; lbl.AutoSize = true; lbl.Location = new Point(8, 12);
            m_txtFind = new TextBox(); m_txtFind.Location = new Point(48, 8); m_txtFind.Width = 260;
            m_txtFind.KeyDown += new KeyEventHandler(m_txtFind_KeyDown);
            m_lsvDoctor = new ListView(); m_lsvDoctor.View = View.Details; m_lsvDoctor.FullRowSelect = true; m_lsvDoctor.MultiSelect = false;
            m_lsvDoctor.Location = new Point(8, 36); m_lsvDoctor.Size = new Size(304, 220);
            m_lsvDoctor.Columns.Add("工号", 80); m_lsvDoctor.Columns.Add("姓名", 120);
            m_lsvDoctor.DoubleClick += new EventHandler(m_cmdOK_Click);
            Button cmdOK = new Button(); cmdOK.Text = "确定(&O)"; cmdOK.Location = new Point(148, 266); cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(236, 266); cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_txtFind, m_lsvDoctor, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;
        }

        private void m_txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            m_lsvDoctor.Items.Clear();
            clsBIHDoctor[] arrDoctor = null;
            clsDcl_CommitOrder objDcl = new clsDcl_CommitOrder();
            if (objDcl.m_lngDclFindDoctor(m_txtFind.Text.Trim(), out arrDoctor) > 0 && arrDoctor != null)
            {
                foreach (clsBIHDoctor objDoctor in arrDoctor)
                {
                    ListViewItem lvi = new ListViewItem(objDoctor.m_strDoctorNo);
                    lvi.SubItems.Add(objDoctor.m_strDoctorName);
                    lvi.Tag = objDoctor;
                    m_lsvDoctor.Items.Add(lvi);
                }
                if (m_lsvDoctor.Items.Count > 0) m_lsvDoctor.Items[0].Selected = true;
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_lsvDoctor.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择开嘱者!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsBIHDoctor objDoctor = (clsBIHDoctor)m_lsvDoctor.SelectedItems[0].Tag;
            if (m_frmParent != null)
            {
                m_frmParent.m_strEmpID = objDoctor.m_strDoctorID;
                m_frmParent.m_strEmpName = objDoctor.m_strDoctorName;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
