using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 体检项目一览: 科室及其项目的树 (lsvDepartName, 节点 Tag 为 {编码, 根|部门|项目}) (clsCtl_Item)。
    /// </summary>
    public class frmItem : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal TreeView lsvDepartName;

        public frmItem()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Item();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmItem_Load(object sender, EventArgs e)
        {
            ((clsCtl_Item)this.objController).m_GetDataDepartName();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lsvDepartName = new TreeView();
            this.SuspendLayout();
            // 
            // lsvDepartName
            // 
            this.lsvDepartName.Dock = DockStyle.Fill;
            this.lsvDepartName.HideSelection = false;
            this.lsvDepartName.Name = "lsvDepartName";
            // 
            // frmItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 561);
            this.Controls.Add(this.lsvDepartName);
            this.Name = "frmItem";
            this.Text = "体检项目一览";
            this.Load += new EventHandler(this.frmItem_Load);
            this.ResumeLayout(false);
        }
    }
}
