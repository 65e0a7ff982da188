// 优惠人员登记: 按 clsCtl_YHRegisterQuery 的调用写出(原窗体文件缺失).
// 录入人员信息, 保存(clsDcl_YH.m_lngAddYHPerson)成功后以 DialogResult.Yes 关闭; 带身份证号打开时先取出已登记信息.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public partial class frmAddYHRegister : Form
    {
        private TableLayoutPanel tlpInfo = new TableLayoutPanel();
        private TextBox txtIDCard = new TextBox();
        private TextBox txtName = new TextBox();
        private ComboBox cboSex = new ComboBox();
        private TextBox txtDWMC = new TextBox();
        private TextBox txtDH = new TextBox();
        private CheckBox chkIsBY = new CheckBox();
        private NumericUpDown nudYBCB = new NumericUpDown();
        private NumericUpDown nudDBCB = new NumericUpDown();
        private NumericUpDown nudLXCB = new NumericUpDown();
        private NumericUpDown nudZGLB = new NumericUpDown();
        private Button btnSave = new Button();
        private Button btnCancel = new Button();
        private clsDcl_YH objDomain = new clsDcl_YH();

        public frmAddYHRegister()
        {
            this.Text = "优惠人员登记";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(420, 420);
            tlpInfo.Dock = DockStyle.Fill;
            tlpInfo.ColumnCount = 2;
            cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSex.Items.AddRange(new object[] { "男", "女" });
            chkIsBY.Text = "本院职工";
            foreach (NumericUpDown nud in new NumericUpDown[] { nudYBCB, nudDBCB, nudLXCB, nudZGLB })
            {
                nud.Minimum = -1;
                nud.Maximum = 99;
                nud.Value = -1;
            }
            m_mthAddField("身份证号", txtIDCard);
            m_mthAddField("姓名", txtName);
            m_mthAddField("性别", cboSex);
            m_mthAddField("参保单位", txtDWMC);
            m_mthAddField("联系电话", txtDH);
            m_mthAddField("", chkIsBY);
            m_mthAddField("医保类别", nudYBCB);
            m_mthAddField("大病类别", nudDBCB);
            m_mthAddField("离休证类别", nudLXCB);
            m_mthAddField("在岗类别", nudZGLB);
            btnSave.Text = "保存";
            btnCancel.Text = "取消";
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Bottom;
            flp.AutoSize = true;
            flp.Controls.Add(btnSave);
            flp.Controls.Add(btnCancel);
            this.Controls.Add(tlpInfo);
            this.Controls.Add(flp);
            btnSave.Click += btnSave_Click;
            btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; };
        }

        public frmAddYHRegister(string p_strIDCard) : this()
        {
            txtIDCard.Text = p_strIDCard;
            DataTable dtResult = null;
            objDomain.m_lngGetYHPersonInfo(p_strIDCard, out dtResult);
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                DataRow dr = dtResult.Rows[0];
                txtName.Text = m_strGet(dr, "NAME_VCHR");
                cboSex.Text = m_strGet(dr, "SEX_CHR");
                txtDWMC.Text = m_strGet(dr, "DWMC_VCHR");
                txtDH.Text = m_strGet(dr, "DH_VCHR");
                chkIsBY.Checked = m_strGet(dr, "ISBY") == "0";
                nudYBCB.Value = m_intGet(dr, "YBCB");
                nudDBCB.Value = m_intGet(dr, "DBCB");
                nudLXCB.Value = m_intGet(dr, "LXCB");
                nudZGLB.Value = m_intGet(dr, "ZGLB");
            }
        }

        private static string m_strGet(DataRow p_dr, string p_strCol)
        {
            return p_dr.Table.Columns.Contains(p_strCol) ? p_dr[p_strCol].ToString() : string.Empty;
        }

        private static int m_intGet(DataRow p_dr, string p_strCol)
        {
            int intValue;
            return int.TryParse(m_strGet(p_dr, p_strCol), out intValue) && intValue >= -1 && intValue <= 99 ? intValue : -1;
        }

        private void m_mthAddField(string p_strTitle, System.Windows.Forms.Control p_ctl)
        {
            Label lbl = new Label();
            lbl.Text = p_strTitle;
            lbl.AutoSize = true;
            p_ctl.Width = 220;
            tlpInfo.Controls.Add(lbl);
            tlpInfo.Controls.Add(p_ctl);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtIDCard.Text.Trim() == string.Empty || txtName.Text.Trim() == string.Empty)
            {
                UtilTools.ShowWarn("身份证号与姓名不能为空");
                return;
            }
            clsInsZJSYPerson_VO person = new clsInsZJSYPerson_VO();
            person.IDCARD_CHR = txtIDCard.Text.Trim();
            person.NAME_VCHR = txtName.Text.Trim();
            person.SEX_CHR = cboSex.Text;
            person.DWMC_VCHR = txtDWMC.Text.Trim();
            person.DH_VCHR = txtDH.Text.Trim();
            person.IsBY = chkIsBY.Checked ? 0 : 1;
            person.YBCB = (int)nudYBCB.Value;
            person.DBCB = (int)nudDBCB.Value;
            person.LXCB = (int)nudLXCB.Value;
            person.ZGLB = (int)nudZGLB.Value;
            if (objDomain.m_lngAddYHPerson(person) > 0)
                this.DialogResult = DialogResult.Yes;
            else
                UtilTools.ShowWarn("保存失败");
        }
    }
}
