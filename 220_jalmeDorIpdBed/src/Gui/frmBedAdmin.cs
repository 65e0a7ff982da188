using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 床位安排(导航图的“床位安排”“预出院”, 菜单 住院基础 / 床位安排): 选病区, 列出它的床位与床上的病人、在病区待床的病人;
    /// 给待床的病人安排空床, 床上的病人转到另一空床, 床上的病人预出院. 导航图 (044 frmNavegate) 按名字打开它, 它不在树的任何文件中;
    /// 按 238 的床位中间件 (Inf_clsBIHTransferSvc.m_lngArrangeBed / m_lngTurnBed, Inf_clsBihLeaHosSvc.PreLeaveHjalriria) 写成, 控件平铺.
    /// </summary>
    public class frmBedAdmin : frmMDI_Child_Base
    {
        internal ComboBox m_cboArea;
        internal ListView m_lsvBed;
        internal ListView m_lsvWait;
        internal ComboBox m_cboEmptyBed;
        internal Button m_btnRefresh;
        internal Button m_btnArrange;
        internal Button m_btnTurn;
        internal Button m_btnPreLeave;
        internal Label m_lblResult;

        public frmBedAdmin()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_BedAdmin();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_BedAdmin Controller
        {
            get { return (clsCtl_BedAdmin)objController; }
        }

        private static ListView s_lsvNew(Point p_pnt, Size p_size, string[] p_strColumns)
        {
            ListView lsv = new ListView { Location = p_pnt, Size = p_size, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            foreach (string strColumn in p_strColumns)
            {
                lsv.Columns.Add(strColumn, 100);
            }
            return lsv;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "病区:", Location = new Point(20, 23), Size = new Size(50, 20) });
            this.m_cboArea = new ComboBox { Location = new Point(75, 20), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_btnRefresh = new Button { Text = "刷新(&R)", Location = new Point(290, 17), Size = new Size(90, 28) };
            this.Controls.Add(new Label { Text = "床位:", Location = new Point(20, 55), Size = new Size(200, 20) });
            this.m_lsvBed = s_lsvNew(new Point(20, 78), new Size(420, 300), new string[] { "床号", "状态", "住院号", "姓名" });
            this.Controls.Add(new Label { Text = "待床的病人:", Location = new Point(460, 55), Size = new Size(200, 20) });
            this.m_lsvWait = s_lsvNew(new Point(460, 78), new Size(520, 300), new string[] { "住院号", "姓名", "性别", "科室", "入院时间" });
            this.Controls.Add(new Label { Text = "空床:", Location = new Point(20, 398), Size = new Size(50, 20) });
            this.m_cboEmptyBed = new ComboBox { Location = new Point(75, 395), Size = new Size(120, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_btnArrange = new Button { Text = "安排(&A)", Location = new Point(210, 392), Size = new Size(90, 28) };
            this.m_btnTurn = new Button { Text = "转床(&T)", Location = new Point(310, 392), Size = new Size(90, 28) };
            this.m_btnPreLeave = new Button { Text = "预出院(&P)", Location = new Point(410, 392), Size = new Size(90, 28) };
            this.m_lblResult = new Label { Location = new Point(20, 435), Size = new Size(600, 20) };
            this.m_cboArea.SelectedIndexChanged += new EventHandler(this.m_btnRefresh_Click);
            this.m_btnRefresh.Click += new EventHandler(this.m_btnRefresh_Click);
            this.m_btnArrange.Click += new EventHandler(this.m_btnArrange_Click);
            this.m_btnTurn.Click += new EventHandler(this.m_btnTurn_Click);
            this.m_btnPreLeave.Click += new EventHandler(this.m_btnPreLeave_Click);
            this.Controls.AddRange(new Control[] { this.m_cboArea, this.m_btnRefresh, this.m_lsvBed, this.m_lsvWait, this.m_cboEmptyBed,
                this.m_btnArrange, this.m_btnTurn, this.m_btnPreLeave, this.m_lblResult });
            this.ClientSize = new Size(1000, 470);
            this.Text = "床位安排";
            this.Load += new EventHandler(this.frmBedAdmin_Load);
            this.ResumeLayout(false);
        }

        private void frmBedAdmin_Load(object sender, EventArgs e)
        {
            Controller.m_mthInit();
            Controller.m_mthLoad();
        }

        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            Controller.m_mthLoad();
        }

        private void m_btnArrange_Click(object sender, EventArgs e)
        {
            Controller.m_mthArrange();
        }

        private void m_btnTurn_Click(object sender, EventArgs e)
        {
            Controller.m_mthTurn();
        }

        private void m_btnPreLeave_Click(object sender, EventArgs e)
        {
            Controller.m_mthPreLeave();
        }
    }
}
