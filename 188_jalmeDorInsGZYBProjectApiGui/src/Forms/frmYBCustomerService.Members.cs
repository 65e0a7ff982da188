// frmYBCustomerService 的控件: 左侧为客服功能列表, 选中后右侧显示该功能的控件(UCYBCustomer4861 电子票据查询与上传).
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBCustomerService
    {
        internal TreeView tvFunctions = new TreeView();
        internal Panel plContent = new Panel();

        private void m_mthAddControls()
        {
            tvFunctions.Dock = DockStyle.Left;
            tvFunctions.Width = 200;
            plContent.Dock = DockStyle.Fill;
            TreeNode node = new TreeNode("医保客服");
            node.Nodes.Add(new TreeNode("4861 电子票据上传") { Tag = typeof(UCYBCustomer4861) });
            tvFunctions.Nodes.Add(node);
            tvFunctions.ExpandAll();
            tvFunctions.AfterSelect += (s, e) =>
            {
                Type t = e.Node.Tag as Type;
                if (t == null)
                    return;
                plContent.Controls.Clear();
                UserControl uc = (UserControl)Activator.CreateInstance(t);
                uc.Dock = DockStyle.Fill;
                plContent.Controls.Add(uc);
            };
            this.Controls.Add(plContent);
            this.Controls.Add(tvFunctions);
        }
    }
}
