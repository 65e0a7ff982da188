using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// 医嘱描述(嘱托)的新增/修改窗口，由 frmOrderDesc 打开：
    /// p_strFlag "1" 新增，"2" 修改 p_objVO；保存成功后 DialogResult 为 OK，frmOrderDesc 随后刷新列表。
    /// </summary>
    public class frmOrderDescInf : Form
    {
        private string m_strFlag;
        private clsOrderdescVO m_objVO;
        private clsDclOrderDesc m_objDomain = new clsDclOrderDesc();

        private Label m_lblDesc;
        private TextBox m_txtDesc;
        private Label m_lblUserCode;
        private TextBox m_txtUserCode;
        private Label m_lblPyCode;
        private TextBox m_txtPyCode;
        private Label m_lblWbCode;
        private TextBox m_txtWbCode;
        private Button m_cmdSave;
        private Button m_cmdCancel;

        public frmOrderDescInf(string p_strFlag, clsOrderdescVO p_objVO)
        {
            InitializeComponent();
            m_strFlag = p_strFlag;
            m_objVO = p_objVO;
            this.Text = m_strFlag == "1" ? "新增嘱托" : "修改嘱托";
            if (m_strFlag == "2" && m_objVO != null)
            {
                m_txtDesc.Text = m_objVO.strDesc;
                m_txtUserCode.Text = m_objVO.strUserCode;
                m_txtPyCode.Text = m_objVO.strPyCode;
                m_txtWbCode.Text = m_objVO.strWbCode;
            }
        }

        // 嘱托内容改变时生成拼音码、五笔码
        private void m_txtDesc_Leave(object sender, EventArgs e)
        {
            clsCreateChinaCode objCode = new clsCreateChinaCode();
            m_txtPyCode.Text = objCode.m_strCreateChinaPinyinCode(m_txtDesc.Text.Trim());
            m_txtWbCode.Text = objCode.m_strCreateChinaWubiCode(m_txtDesc.Text.Trim());
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_txtDesc.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入嘱托内容！", "提示");
                m_txtDesc.Focus();
                return;
            }
            m_objVO.strDesc = m_txtDesc.Text.Trim();
            m_objVO.strUserCode = m_txtUserCode.Text.Trim();
            m_objVO.strPyCode = m_txtPyCode.Text.Trim();
            m_objVO.strWbCode = m_txtWbCode.Text.Trim();

            long lngRes;
            if (m_strFlag == "1")
            {
                m_objVO.strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                lngRes = m_objDomain.InsertOrderdesc(m_objVO);
            }
            else
            {
                lngRes = m_objDomain.UpdateOrderdesc(m_objVO);
            }
            if (lngRes > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("保存失败！", "失败");
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.m_lblDesc = new Label();
            this.m_txtDesc = new TextBox();
            this.m_lblUserCode = new Label();
            this.m_txtUserCode = new TextBox();
            this.m_lblPyCode = new Label();
            this.m_txtPyCode = new TextBox();
            this.m_lblWbCode = new Label();
            this.m_txtWbCode = new TextBox();
            this.m_cmdSave = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();

            this.m_lblDesc.AutoSize = true;
            this.m_lblDesc.Location = new System.Drawing.Point(12, 15);
            this.m_lblDesc.Text = "嘱托内容";
            this.m_txtDesc.Location = new System.Drawing.Point(80, 12);
            this.m_txtDesc.Size = new System.Drawing.Size(260, 21);
            this.m_txtDesc.Leave += new EventHandler(this.m_txtDesc_Leave);

            this.m_lblUserCode.AutoSize = true;
            this.m_lblUserCode.Location = new System.Drawing.Point(12, 45);
            this.m_lblUserCode.Text = "助记码";
            this.m_txtUserCode.Location = new System.Drawing.Point(80, 42);
            this.m_txtUserCode.Size = new System.Drawing.Size(260, 21);

            this.m_lblPyCode.AutoSize = true;
            this.m_lblPyCode.Location = new System.Drawing.Point(12, 75);
            this.m_lblPyCode.Text = "拼音码";
            this.m_txtPyCode.Location = new System.Drawing.Point(80, 72);
            this.m_txtPyCode.Size = new System.Drawing.Size(260, 21);

            this.m_lblWbCode.AutoSize = true;
            this.m_lblWbCode.Location = new System.Drawing.Point(12, 105);
            this.m_lblWbCode.Text = "五笔码";
            this.m_txtWbCode.Location = new System.Drawing.Point(80, 102);
            this.m_txtWbCode.Size = new System.Drawing.Size(260, 21);

            this.m_cmdSave.Location = new System.Drawing.Point(180, 138);
            this.m_cmdSave.Size = new System.Drawing.Size(75, 26);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new EventHandler(this.m_cmdSave_Click);

            this.m_cmdCancel.Location = new System.Drawing.Point(265, 138);
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 26);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Click += new EventHandler(this.m_cmdCancel_Click);

            this.ClientSize = new System.Drawing.Size(356, 176);
            this.Controls.AddRange(new Control[] { m_lblDesc, m_txtDesc, m_lblUserCode, m_txtUserCode, m_lblPyCode, m_txtPyCode, m_lblWbCode, m_txtWbCode, m_cmdSave, m_cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmOrderDescInf";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
