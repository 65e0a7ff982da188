// 护理病历录入 (clsCtl_InputTemplate 的界面): 上方查询病人(科室、住院号、姓名、在院/出院、入院/出院时间),
// 左侧病人列表与护理记录树, 右侧 ucRecord 录入表单. No file of the part held it; written from the controller's uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public class frmInputTemplate : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtSelectDept;
        internal TextBox txtInPatNo;
        internal TextBox txtName;
        internal RadioButton rdoInPat;
        internal RadioButton rdoOutPat;
        internal CheckBox chkInPat;
        internal DateTimePicker dtpInPatBeginTime;
        internal DateTimePicker dtpInPatEndTime;
        internal CheckBox chkOutPat;
        internal DateTimePicker dtpOutPatBeginTime;
        internal DateTimePicker dtpOutPatEndTime;
        internal DataGridView dgvPatientList;
        internal Label labelRemark;
        internal UCRecord ucRecord;
        internal Label lblTips;
        internal TreeView tvRecord;
        private Button btnQuery;
        private Panel pnlQuery;
        private SplitContainer splMain;
        private SplitContainer splLeft;
        private Panel pnlRecordTitle;

        public frmInputTemplate()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_InputTemplate();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_InputTemplate Controller
        {
            get { return (clsCtl_InputTemplate)objController; }
        }

        private static Label NewLabel(string p_strText, int x, int y)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.AutoSize = true;
            lbl.Location = new Point(x, y);
            return lbl;
        }

        private void InitializeComponent()
        {
            this.txtSelectDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtInPatNo = new TextBox();
            this.txtName = new TextBox();
            this.rdoInPat = new RadioButton();
            this.rdoOutPat = new RadioButton();
            this.chkInPat = new CheckBox();
            this.dtpInPatBeginTime = new DateTimePicker();
            this.dtpInPatEndTime = new DateTimePicker();
            this.chkOutPat = new CheckBox();
            this.dtpOutPatBeginTime = new DateTimePicker();
            this.dtpOutPatEndTime = new DateTimePicker();
            this.dgvPatientList = new DataGridView();
            this.labelRemark = new Label();
            this.ucRecord = new UCRecord("1");
            this.lblTips = new Label();
            this.tvRecord = new TreeView();
            this.btnQuery = new Button();
            this.pnlQuery = new Panel();
            this.splMain = new SplitContainer();
            this.splLeft = new SplitContainer();
            this.pnlRecordTitle = new Panel();
            // 查询条件
            this.txtSelectDept.SetBounds(46, 8, 140, 24);
            this.txtInPatNo.SetBounds(246, 8, 110, 24);
            this.txtName.SetBounds(402, 8, 90, 24);
            this.rdoInPat.Text = "在院";
            this.rdoInPat.Checked = true;
            this.rdoInPat.SetBounds(504, 8, 56, 24);
            this.rdoOutPat.Text = "出院";
            this.rdoOutPat.SetBounds(562, 8, 56, 24);
            this.chkInPat.Text = "入院时间";
            this.chkInPat.SetBounds(8, 40, 84, 24);
            this.dtpInPatBeginTime.Format = DateTimePickerFormat.Custom;
            this.dtpInPatBeginTime.CustomFormat = "yyyy-MM-dd";
            this.dtpInPatBeginTime.SetBounds(94, 40, 110, 24);
            this.dtpInPatBeginTime.Value = DateTime.Today.AddDays(-7);
            this.dtpInPatEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpInPatEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpInPatEndTime.SetBounds(212, 40, 110, 24);
            this.dtpInPatEndTime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            this.chkOutPat.Text = "出院时间";
            this.chkOutPat.SetBounds(336, 40, 84, 24);
            this.dtpOutPatBeginTime.Format = DateTimePickerFormat.Custom;
            this.dtpOutPatBeginTime.CustomFormat = "yyyy-MM-dd";
            this.dtpOutPatBeginTime.SetBounds(422, 40, 110, 24);
            this.dtpOutPatBeginTime.Value = DateTime.Today.AddDays(-7);
            this.dtpOutPatEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpOutPatEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpOutPatEndTime.SetBounds(540, 40, 110, 24);
            this.dtpOutPatEndTime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            this.btnQuery.Text = "查询";
            this.btnQuery.SetBounds(664, 38, 70, 28);
            this.btnQuery.Click += (s, e) => Controller.m_mthQueryData();
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Height = 72;
            this.pnlQuery.Controls.AddRange(new Control[] {
                NewLabel("科室", 8, 11), this.txtSelectDept, NewLabel("住院号", 196, 11), this.txtInPatNo, NewLabel("姓名", 366, 11), this.txtName,
                this.rdoInPat, this.rdoOutPat, this.chkInPat, this.dtpInPatBeginTime, this.dtpInPatEndTime,
                this.chkOutPat, this.dtpOutPatBeginTime, this.dtpOutPatEndTime, this.btnQuery });
            // 病人列表
            this.dgvPatientList.Dock = DockStyle.Fill;
            this.dgvPatientList.ReadOnly = true;
            this.dgvPatientList.AllowUserToAddRows = false;
            this.dgvPatientList.RowHeadersVisible = false;
            this.dgvPatientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatientList.MultiSelect = false;
            this.dgvPatientList.BackgroundColor = Color.White;
            this.dgvPatientList.DataBindingComplete += (s, e) =>
            {
                string[] arrHeader = { "registerid_chr", "登记号", "inpatientid_chr", "住院号", "lastname_vchr", "姓名", "deptname_vchr", "科室", "inpatient_dat", "入院时间", "outhjalriria_dat", "出院时间" };
                for (int i = 0; i < arrHeader.Length; i += 2)
                {
                    if (this.dgvPatientList.Columns.Contains(arrHeader[i])) this.dgvPatientList.Columns[arrHeader[i]].HeaderText = arrHeader[i + 1];
                }
                if (this.dgvPatientList.Columns.Contains("deptid_chr")) this.dgvPatientList.Columns["deptid_chr"].Visible = false;
            };
            this.dgvPatientList.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Controller.m_mthSelectPatient(); };
            // 护理记录树
            this.labelRemark.Dock = DockStyle.Fill;
            this.labelRemark.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlRecordTitle.Dock = DockStyle.Top;
            this.pnlRecordTitle.Height = 26;
            this.pnlRecordTitle.Controls.Add(this.labelRemark);
            this.lblTips.Text = "该病人暂无护理记录";
            this.lblTips.ForeColor = Color.Gray;
            this.lblTips.Dock = DockStyle.Top;
            this.lblTips.Height = 24;
            this.lblTips.Visible = false;
            this.tvRecord.Dock = DockStyle.Fill;
            this.tvRecord.HideSelection = false;
            this.tvRecord.AfterSelect += (s, e) => Controller.m_mthSelectTemplateRecord();
            this.splLeft.Dock = DockStyle.Fill;
            this.splLeft.Orientation = Orientation.Horizontal;
            this.splLeft.Panel1.Controls.Add(this.dgvPatientList);
            this.splLeft.Panel2.Controls.Add(this.tvRecord);
            this.splLeft.Panel2.Controls.Add(this.lblTips);
            this.splLeft.Panel2.Controls.Add(this.pnlRecordTitle);
            // 录入表单
            this.ucRecord.Dock = DockStyle.Fill;
            this.ucRecord.TemplateRecordSaved += (seqid, recorddat) => Controller.m_mthLoadTemplateRecord();
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Panel1.Controls.Add(this.splLeft);
            this.splMain.Panel2.Controls.Add(this.ucRecord);
            this.ClientSize = new Size(1100, 700);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.pnlQuery);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "frmInputTemplate";
            this.Text = "护理病历录入";
            this.Load += (s, e) =>
            {
                this.splMain.SplitterDistance = 420;
                Controller.m_mthLoadDept();
            };
        }
    }
}
