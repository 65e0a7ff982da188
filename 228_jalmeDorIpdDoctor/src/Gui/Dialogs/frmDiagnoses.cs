using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 出院诊断录入: 读出该次住院已有的出院诊断(clsDclBihLeaHos.m_lngGetDiagnosesList), 逐条编辑(编码, 诊断名称).
    /// 确定返回 DialogResult.OK, 结果在 m_lstDiagnoses / m_BlnIsSpecial / m_objOutHosCertificateVO, 由调用者保存.
    /// </summary>
    public class frmDiagnoses : Form
    {
        /// <summary>诊断(编码, 名称)</summary>
        public List<KeyValuePair<string, string>> m_lstDiagnoses = new List<KeyValuePair<string, string>>();
        /// <summary>是否特殊病种</summary>
        public bool m_BlnIsSpecial = false;
        /// <summary>出院证明书信息</summary>
        public clsOutHosCertificateVO m_objOutHosCertificateVO = null;

        private string m_strRegisterID;
        private int m_intType;
        private DataGridView m_dgvDiag;
        private CheckBox m_chkSpecial;

        public frmDiagnoses(string p_strRegisterID, int p_intType)
        {
            m_strRegisterID = p_strRegisterID;
            m_intType = p_intType;
            m_mthInit();
            m_mthLoad();
        }

        private void m_mthInit()
        {
            this.Text = m_intType == (int)EnmOutHjalririaCertificateOperType.ModifyDiagnoses ? "修改出院诊断" : "出院诊断";
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(520, 320);
            m_dgvDiag = new DataGridView();
            m_dgvDiag.Location = new Point(8, 8);
            m_dgvDiag.Size = new Size(504, 260);
            m_dgvDiag.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_dgvDiag.RowHeadersWidth = 24;
            m_dgvDiag.Columns.Add("colCode", "ICD编码");
            m_dgvDiag.Columns.Add("colName", "诊断名称");
            m_dgvDiag.Columns[0].Width = 120;
            m_dgvDiag.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_chkSpecial = new CheckBox();
            m_chkSpecial.Text = "特殊病种";
            m_chkSpecial.Location = new Point(8, 282);
            m_chkSpecial.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Button cmdOK = new Button();
            cmdOK.Text = "确定(&O)";
            cmdOK.Location = new Point(340, 280);
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消(&C)";
            cmdCancel.Location = new Point(428, 280);
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_dgvDiag, m_chkSpecial, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;
        }

        private void m_mthLoad()
        {
            if (string.IsNullOrEmpty(m_strRegisterID)) return;
            List<KeyValuePair<string, string>> lstDiag = null;
            clsDclBihLeaHos objDcl = new clsDclBihLeaHos();
            long lngRes = objDcl.m_lngGetDiagnosesList(m_strRegisterID, m_intType, out lstDiag, out m_objOutHosCertificateVO);
            if (lngRes > 0 && lstDiag != null)
            {
                foreach (KeyValuePair<string, string> kvp in lstDiag)
                {
                    m_dgvDiag.Rows.Add(kvp.Key, kvp.Value);
                }
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_lstDiagnoses = new List<KeyValuePair<string, string>>();
            foreach (DataGridViewRow row in m_dgvDiag.Rows)
            {
                if (row.IsNewRow) continue;
                string strCode = Convert.ToString(row.Cells[0].Value).Trim();
                string strName = Convert.ToString(row.Cells[1].Value).Trim();
                if (strName == "") continue;
                m_lstDiagnoses.Add(new KeyValuePair<string, string>(strCode, strName));
            }
            if (m_lstDiagnoses.Count == 0)
            {
                MessageBox.Show("请录入出院诊断!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_BlnIsSpecial = m_chkSpecial.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 出院诊断录入(文本方式): 读出已有诊断文本(clsDclBihLeaHos.m_lngGetDiagnoses)供修改.
    /// m_intOperType 0 出院, 1 修改. 确定返回 DialogResult.OK, 结果在 m_StrDiagnoses / m_BlnIsSpecial / m_objOutHosCertificateVO.
    /// </summary>
    public class frmDiagnoses_gy : Form
    {
        /// <summary>诊断文本</summary>
        public string m_StrDiagnoses = "";
        /// <summary>是否特殊病种</summary>
        public bool m_BlnIsSpecial = false;
        /// <summary>出院证明书信息</summary>
        public clsOutHosCertificateVO m_objOutHosCertificateVO = null;
        /// <summary>操作类型: 0 出院, 1 修改诊断</summary>
        public int m_intOperType = 0;

        private string m_strRegisterID;
        private TextBox m_txtDiag;
        private CheckBox m_chkSpecial;

        public frmDiagnoses_gy(string p_strDiagnoses, string p_strRegisterID, int p_intType)
        {
            m_strRegisterID = p_strRegisterID;
            this.Text = p_intType == (int)EnmOutHjalririaCertificateOperType.ModifyDiagnoses ? "修改出院诊断" : "出院诊断";
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(460, 220);
            m_txtDiag = new TextBox();
            m_txtDiag.Multiline = true;
            m_txtDiag.ScrollBars = ScrollBars.Vertical;
            m_txtDiag.Location = new Point(8, 8);
            m_txtDiag.Size = new Size(444, 160);
            m_chkSpecial = new CheckBox();
            m_chkSpecial.Text = "特殊病种";
            m_chkSpecial.Location = new Point(8, 182);
            Button cmdOK = new Button();
            cmdOK.Text = "确定(&O)";
            cmdOK.Location = new Point(280, 180);
            cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消(&C)";
            cmdCancel.Location = new Point(368, 180);
            cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_txtDiag, m_chkSpecial, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;

            m_txtDiag.Text = p_strDiagnoses;
            if (string.IsNullOrEmpty(p_strDiagnoses) && !string.IsNullOrEmpty(m_strRegisterID))
            {
                string strDiag = null;
                clsDclBihLeaHos objDcl = new clsDclBihLeaHos();
                if (objDcl.m_lngGetDiagnoses(m_strRegisterID, out strDiag, out m_objOutHosCertificateVO) > 0 && strDiag != null)
                {
                    m_txtDiag.Text = strDiag;
                }
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_txtDiag.Text.Trim() == "")
            {
                MessageBox.Show("请录入出院诊断!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_StrDiagnoses = m_txtDiag.Text.Trim();
            m_BlnIsSpecial = m_chkSpecial.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
