namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmOperationAnaMode : System.Windows.Forms.Form
    {
        private PinkieControls.ButtonXP m_cmdCancel;
        private PinkieControls.ButtonXP m_cmdOK;
        internal System.Windows.Forms.TreeView m_trvList;
        private System.ComponentModel.IContainer components = null;

        public frmOperationAnaMode()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing ) 
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("麻醉方式");
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_trvList = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Location = new System.Drawing.Point(324, 268);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(76, 28);
            this.m_cmdCancel.TabIndex = 29273;
            this.m_cmdCancel.Text = "取  消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Location = new System.Drawing.Point(248, 268);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(72, 28);
            this.m_cmdOK.TabIndex = 29272;
            this.m_cmdOK.Text = "确  定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_trvList
            // 
            this.m_trvList.BackColor = System.Drawing.SystemColors.Info;
            this.m_trvList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_trvList.HideSelection = false;
            this.m_trvList.ItemHeight = 18;
            this.m_trvList.Location = new System.Drawing.Point(12, 12);
            this.m_trvList.Name = "m_trvList";
            treeNode20.Name = "";
            treeNode20.Text = "麻醉方式";
            this.m_trvList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode20});
            this.m_trvList.Size = new System.Drawing.Size(388, 248);
            this.m_trvList.TabIndex = 29270;
            this.m_trvList.DoubleClick += new System.EventHandler(this.m_trvList_DoubleClick);
            // 
            // frmOperationAnaMode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(408, 305);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_trvList);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOperationAnaMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "麻醉方式";
            this.Load += new System.EventHandler(this.frmOperationAnaMode_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOperationAnaMode_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
