// View of frmInsItemImport: the designer file of this screen is not in the tree. Written from the members that
// the screen's code and its controller (clsInsItemImport) use: each control by the name and type they use,
// laid out plainly in rows.
namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmInsItemImport : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        internal System.Windows.Forms.ComboBox cmbStatus;
        internal System.Windows.Forms.DataGridView dgvInsData;
        internal System.Data.DataTable dtPaytypeid;
        internal System.Windows.Forms.Label label1;
        internal System.Data.DataTable m_dtbOriginalSource;

        public frmInsItemImport()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsInsItemImport();
            objController.Set_GUI_ApperanceEx(this);
        }

        private void InitializeComponent()
        {
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.dgvInsData = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Location = new System.Drawing.Point(12, 12);
            this.cmbStatus.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.cmbStatus);
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(252, 12);
            this.label1.Size = new System.Drawing.Size(220, 24);
            this.label1.Text = "label1";
            this.Controls.Add(this.label1);
            this.dgvInsData.Name = "dgvInsData";
            this.dgvInsData.Location = new System.Drawing.Point(12, 42);
            this.dgvInsData.Size = new System.Drawing.Size(940, 180);
            this.Controls.Add(this.dgvInsData);
            this.ClientSize = new System.Drawing.Size(980, 252);
            this.AutoScroll = true;
            this.Name = "frmInsItemImport";
            this.Text = "医保项目导入";
            this.ResumeLayout(false);
        }
    }
}
