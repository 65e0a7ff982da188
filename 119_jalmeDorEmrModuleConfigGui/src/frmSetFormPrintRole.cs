using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 设置表单打印权限：勾选可打印的角色，结果格式为 权限,权限,...,权限 (见 clsEmrFormInfo_VO.m_StrPrintRoles)
    /// </summary>
    public class frmSetFormPrintRole : Form
    {
        private CheckedListBox m_clbRoles;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        private string m_strRoles;

        public frmSetFormPrintRole(string p_strRoles)
        {
            m_strRoles = p_strRoles;
            InitializeComponent();
            m_mthLoadRoles();
        }

        /// <summary>
        /// 选中的角色
        /// </summary>
        public string m_StrGetRoles
        {
            get { return m_strRoles; }
        }

        private void InitializeComponent()
        {
            this.m_clbRoles = new CheckedListBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_clbRoles.CheckOnClick = true;
            this.m_clbRoles.Location = new System.Drawing.Point(8, 8);
            this.m_clbRoles.Size = new System.Drawing.Size(260, 300);
            this.m_clbRoles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_clbRoles.Name = "m_clbRoles";
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Location = new System.Drawing.Point(112, 318);
            this.m_cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Location = new System.Drawing.Point(193, 318);
            this.m_cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new System.Drawing.Size(276, 350);
            this.Controls.Add(this.m_clbRoles);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印权限";
            this.Name = "frmSetFormPrintRole";
            this.ResumeLayout(false);
        }

        private void m_mthLoadRoles()
        {
            List<string> l_lstOld = new List<string>();
            if (!string.IsNullOrEmpty(m_strRoles))
                l_lstOld.AddRange(m_strRoles.Split(','));
            Base.BaseInfo.Gui.Inf_clsRoleManageSvc roleProxy = Base.ObjectGenerator.clsServiceProxyFactory.Create<Base.BaseInfo.Gui.Inf_clsRoleManageSvc>();
            Base.ValueObject.clsRole_VO[] arrRoles = null;
            long result = roleProxy.m_lngGetAllRole(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrRoles);
            roleProxy = null;
            if (result > 0 && arrRoles != null)
            {
                for (int i = 0; i < arrRoles.Length; i++)
                {
                    string l_strName = arrRoles[i].m_strRoleName;
                    if (m_clbRoles.Items.Contains(l_strName)) continue;
                    m_clbRoles.Items.Add(l_strName, l_lstOld.Contains(l_strName));
                }
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            List<string> l_lstRoles = new List<string>();
            foreach (object item in m_clbRoles.CheckedItems)
                l_lstRoles.Add(item.ToString());
            m_strRoles = string.Join(",", l_lstRoles.ToArray());
            this.DialogResult = DialogResult.OK;
        }
    }
}
