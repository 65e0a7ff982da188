using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Base.MainForm
{
    /// <summary>
    /// 导航图上的"门诊药房"按钮: 点击时在右侧滑出抽屉, 选择西药房或中药房.
    /// 抽屉的两个按钮由导航图按模块(frmOPMedStoreWin)设置Tag并处理Click.
    /// </summary>
    public class selectPharmacy : UserControl
    {
        /// <summary>
        /// 门诊药房按钮
        /// </summary>
        public MaterialFlatButton metaBtnMzyf;
        /// <summary>
        /// 滑出的抽屉(西药房/中药房)
        /// </summary>
        public selectPharmacyDrawer m_drawer;

        public selectPharmacy()
        {
            this.metaBtnMzyf = new MaterialFlatButton();
            this.m_drawer = new selectPharmacyDrawer();
            this.SuspendLayout();
            // 
            // metaBtnMzyf
            // 
            this.metaBtnMzyf.BackColor = Color.FromArgb(183, 183, 183);
            this.metaBtnMzyf.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.metaBtnMzyf.ForeColor = Color.White;
            this.metaBtnMzyf.Location = new Point(0, 0);
            this.metaBtnMzyf.Name = "metaBtnMzyf";
            this.metaBtnMzyf.Size = new Size(90, 42);
            this.metaBtnMzyf.TabIndex = 0;
            this.metaBtnMzyf.Text = "门诊药房";
            this.metaBtnMzyf.UseVisualStyleBackColor = false;
            this.metaBtnMzyf.Click += new EventHandler(this.metaBtnMzyf_Click);
            // 
            // m_drawer
            // 
            this.m_drawer.Location = new Point(90, 0);
            this.m_drawer.Name = "m_drawer";
            this.m_drawer.Visible = false;
            this.m_drawer.btnXyf.Click += new EventHandler(this.m_drawer_Click);
            this.m_drawer.btZyf.Click += new EventHandler(this.m_drawer_Click);
            // 
            // selectPharmacy
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.m_drawer);
            this.Controls.Add(this.metaBtnMzyf);
            this.Name = "selectPharmacy";
            this.Size = new Size(90, 42);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 收起抽屉
        /// </summary>
        public void CloseSlideOut()
        {
            if (this.m_drawer.Visible)
            {
                this.m_drawer.Visible = false;
                // 向左滑出的抽屉收起时, 按钮回到原处
                this.Left += this.metaBtnMzyf.Left;
                this.metaBtnMzyf.Left = 0;
                this.Width = this.metaBtnMzyf.Width;
            }
        }

        /// <summary>
        /// 滑出或收起抽屉. 滑出时控件加宽到能放下抽屉, 并置于最前; 右侧放不下时抽屉向左滑出.
        /// </summary>
        private void metaBtnMzyf_Click(object sender, EventArgs e)
        {
            if (this.m_drawer.Visible)
            {
                this.CloseSlideOut();
                return;
            }
            this.m_drawer.Location = new Point(this.metaBtnMzyf.Width, 0);
            if (this.Parent != null && this.Right + this.m_drawer.Width > this.Parent.ClientSize.Width)
            {
                this.Left -= this.m_drawer.Width;
                this.metaBtnMzyf.Left = this.m_drawer.Width;
                this.m_drawer.Location = new Point(0, 0);
            }
            this.Width = this.metaBtnMzyf.Width + this.m_drawer.Width;
            this.m_drawer.Visible = true;
            this.BringToFront();
        }

        /// <summary>
        /// 选中一个药房后收起抽屉.
        /// </summary>
        private void m_drawer_Click(object sender, EventArgs e)
        {
            this.CloseSlideOut();
        }
    }

    /// <summary>
    /// 门诊药房的抽屉: 西药房和中药房两个按钮
    /// </summary>
    public class selectPharmacyDrawer : UserControl
    {
        /// <summary>
        /// 西药房
        /// </summary>
        public MaterialFlatButton btnXyf;
        /// <summary>
        /// 中药房
        /// </summary>
        public MaterialFlatButton btZyf;

        public selectPharmacyDrawer()
        {
            this.btnXyf = new MaterialFlatButton();
            this.btZyf = new MaterialFlatButton();
            this.SuspendLayout();
            // 
            // btnXyf
            // 
            this.btnXyf.BackColor = Color.FromArgb(83, 166, 236);
            this.btnXyf.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnXyf.ForeColor = Color.White;
            this.btnXyf.Location = new Point(0, 0);
            this.btnXyf.Name = "btnXyf";
            this.btnXyf.Size = new Size(90, 42);
            this.btnXyf.TabIndex = 0;
            this.btnXyf.Text = "西药房";
            this.btnXyf.UseVisualStyleBackColor = false;
            // 
            // btZyf
            // 
            this.btZyf.BackColor = Color.FromArgb(83, 166, 236);
            this.btZyf.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btZyf.ForeColor = Color.White;
            this.btZyf.Location = new Point(90, 0);
            this.btZyf.Name = "btZyf";
            this.btZyf.Size = new Size(90, 42);
            this.btZyf.TabIndex = 1;
            this.btZyf.Text = "中药房";
            this.btZyf.UseVisualStyleBackColor = false;
            // 
            // selectPharmacyDrawer
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.btZyf);
            this.Controls.Add(this.btnXyf);
            this.Name = "selectPharmacyDrawer";
            this.Size = new Size(180, 42);
            this.ResumeLayout(false);
        }
    }
}
