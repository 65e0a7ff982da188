using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 医生叫号屏（两医生一屏，轮换显示当天出诊医生的候诊名单）。
    /// 数据与布局由 clsCtl_DoctorCallNumberScreen 写入，设置见 frmDoctorCallNumberCustomSet。
    /// </summary>
    public class frmDoctorCallNumberScreen : Form, infScreenInterface
    {
        #region 控件
        internal TextBox m_txtDeptName1;
        internal TextBox m_txtDeptName2;
        internal TextBox m_txtDoctorName1;
        internal TextBox m_txtDoctorName2;
        internal Label m_lblFinishedCount1;
        internal Label m_lblFinishedCount2;
        internal Label m_lbWaitCount1;
        internal Label m_lbWaitCount2;
        internal Label m_txtReceive1;
        internal Label m_txtReceive2;
        internal Label m_txtReceiveCount1;
        internal Label m_txtReceiveCount2;
        internal Label m_txtWait1;
        internal Label m_txtWait2;
        internal Label m_txtWaitCount1;
        internal Label m_txtWaitCount2;
        internal Label m_txtOrder1;
        internal Label m_txtOrder2;
        internal Label m_txtName1;
        internal Label m_txtName2;
        internal Label m_txtState1;
        internal Label m_txtState2;
        internal Label m_txtCustomInfo;
        internal Panel m_pnlOrder1;
        internal Panel m_pnlOrder2;
        internal Panel m_pnlName1;
        internal Panel m_pnlName2;
        internal Panel m_pnlState1;
        internal Panel m_pnlState2;
        internal Panel m_pnlMiddleLine;
        internal ListView m_lsvDocPlan;
        internal Timer objTimer;
        internal Timer objTimerGetData;
        private Panel m_pnlTop;
        private Panel m_pnlHeader;
        private Panel m_pnlBottom;
        #endregion

        /// <summary>
        /// 科室ID（医生计划按科室取）
        /// </summary>
        internal string m_strDeptID = "0";

        /// <summary>
        /// 各医生当前呼叫信息（键：医生ID）
        /// </summary>
        internal Dictionary<string, clsVO_CallInfo> dictDotSee = new Dictionary<string, clsVO_CallInfo>();

        private clsCtl_DoctorCallNumberScreen m_objController;

        public frmDoctorCallNumberScreen()
        {
            InitializeComponent();
            m_objController = new clsCtl_DoctorCallNumberScreen(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.Text = "医生叫号屏";
            this.Name = "frmDoctorCallNumberScreen";
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(1024, 768);

            //顶部：科室、医生、已诊/候诊
            m_pnlTop = new Panel { Dock = DockStyle.Top, Height = 110 };
            m_txtDeptName1 = m_txtNew(new Point(5, 5));
            m_txtDoctorName1 = m_txtNew(new Point(5, 55));
            m_txtDeptName2 = m_txtNew(new Point(517, 5));
            m_txtDoctorName2 = m_txtNew(new Point(517, 55));
            m_txtReceive1 = m_lblNew("已诊", new Point(260, 10), 60);
            m_lblFinishedCount1 = m_lblNew("0", new Point(320, 10), 60);
            m_txtReceiveCount1 = m_lblNew("人", new Point(380, 10), 30);
            m_txtWait1 = m_lblNew("候诊", new Point(260, 60), 60);
            m_lbWaitCount1 = m_lblNew("0", new Point(320, 60), 60);
            m_txtWaitCount1 = m_lblNew("人", new Point(380, 60), 30);
            m_txtReceive2 = m_lblNew("已诊", new Point(772, 10), 60);
            m_lblFinishedCount2 = m_lblNew("0", new Point(832, 10), 60);
            m_txtReceiveCount2 = m_lblNew("人", new Point(892, 10), 30);
            m_txtWait2 = m_lblNew("候诊", new Point(772, 60), 60);
            m_lbWaitCount2 = m_lblNew("0", new Point(832, 60), 60);
            m_txtWaitCount2 = m_lblNew("人", new Point(892, 60), 30);
            m_pnlTop.Controls.AddRange(new Control[] { m_txtDeptName1, m_txtDoctorName1, m_txtDeptName2, m_txtDoctorName2,
                m_txtReceive1, m_lblFinishedCount1, m_txtReceiveCount1, m_txtWait1, m_lbWaitCount1, m_txtWaitCount1,
                m_txtReceive2, m_lblFinishedCount2, m_txtReceiveCount2, m_txtWait2, m_lbWaitCount2, m_txtWaitCount2 });

            //列头：排号、姓名、状态（左右各一组）
            m_pnlHeader = new Panel { Dock = DockStyle.Top, Height = 40 };
            m_pnlOrder1 = m_pnlNew(100, out m_txtOrder1, "排号");
            m_pnlName1 = m_pnlNew(200, out m_txtName1, "姓名");
            m_pnlState1 = m_pnlNew(150, out m_txtState1, "状态");
            m_pnlOrder2 = m_pnlNew(100, out m_txtOrder2, "排号");
            m_pnlName2 = m_pnlNew(200, out m_txtName2, "姓名");
            m_pnlState2 = m_pnlNew(150, out m_txtState2, "状态");
            // 右侧先加入，Dock=Left 依次排列
            m_pnlHeader.Controls.AddRange(new Control[] { m_pnlState2, m_pnlName2, m_pnlOrder2, m_pnlState1, m_pnlName1, m_pnlOrder1 });

            m_pnlMiddleLine = new Panel { BackColor = Color.White, Size = new Size(5, 600), Location = new Point(512, 0) };

            m_lsvDocPlan = new ListView();
            m_lsvDocPlan.Dock = DockStyle.Fill;
            m_lsvDocPlan.BackColor = Color.Black;
            m_lsvDocPlan.ForeColor = Color.White;
            m_lsvDocPlan.HeaderStyle = ColumnHeaderStyle.None;
            m_lsvDocPlan.FullRowSelect = true;
            m_lsvDocPlan.Name = "m_lsvDocPlan";
            for (int i = 0; i < 6; i++)
            {
                m_lsvDocPlan.Columns.Add(string.Empty, 100);
            }
            m_lsvDocPlan.Controls.Add(m_pnlMiddleLine);

            //底部：自定义提示
            m_pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            m_txtCustomInfo = new Label { Dock = DockStyle.Fill, ForeColor = Color.Red, TextAlign = ContentAlignment.MiddleCenter, Name = "m_txtCustomInfo" };
            m_pnlBottom.Controls.Add(m_txtCustomInfo);

            this.Controls.Add(m_lsvDocPlan);
            this.Controls.Add(m_pnlBottom);
            this.Controls.Add(m_pnlHeader);
            this.Controls.Add(m_pnlTop);

            objTimer = new Timer();
            objTimer.Interval = 5000;
            objTimer.Tick += new EventHandler(objTimer_Tick);
            objTimerGetData = new Timer();
            objTimerGetData.Interval = 60000;
            objTimerGetData.Tick += new EventHandler(objTimerGetData_Tick);

            this.Load += new EventHandler(frmDoctorCallNumberScreen_Load);
            this.ResumeLayout(false);
        }

        private static TextBox m_txtNew(Point p_pntLocation)
        {
            return new TextBox { Location = p_pntLocation, Width = 250, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = Color.Black, ForeColor = Color.Yellow };
        }

        private static Label m_lblNew(string p_strText, Point p_pntLocation, int p_intWidth)
        {
            return new Label { Text = p_strText, Location = p_pntLocation, Width = p_intWidth, Height = 40, ForeColor = Color.White };
        }

        private static Panel m_pnlNew(int p_intWidth, out Label p_lblCaption, string p_strText)
        {
            Panel objPanel = new Panel { Dock = DockStyle.Left, Width = p_intWidth };
            p_lblCaption = new Label { Text = p_strText, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White };
            objPanel.Controls.Add(p_lblCaption);
            return objPanel;
        }

        private void frmDoctorCallNumberScreen_Load(object sender, EventArgs e)
        {
            frmDoctorCallNumberCustomSet.m_mthReadXML();
            m_strDeptID = frmDoctorCallNumberCustomSet.m_strDeptID;
            m_txtCustomInfo.Text = frmDoctorCallNumberCustomSet.m_strCustomInfo;
            this.Location = new Point(frmDoctorCallNumberCustomSet.m_intPosX, frmDoctorCallNumberCustomSet.m_intPosY);
            // 未设置宽高时取当前窗体大小；列表初始高度按列表控件实际高度
            if (frmDoctorCallNumberCustomSet.m_intWidth <= 0 || frmDoctorCallNumberCustomSet.m_intHeight <= 0)
            {
                frmDoctorCallNumberCustomSet.m_intWidth = this.Width;
                frmDoctorCallNumberCustomSet.m_intHeight = this.Height;
            }
            if (frmDoctorCallNumberCustomSet.m_intInitHeght <= 0)
            {
                frmDoctorCallNumberCustomSet.m_intInitHeght = m_lsvDocPlan.Height;
            }

            m_objController.m_mthIntiListView();
            m_objController.m_lngGetTodayPlanForYX();
            objTimer.Interval = 1000;
            objTimer.Start();
            objTimerGetData.Start();
        }

        private void objTimer_Tick(object sender, EventArgs e)
        {
            m_objController.m_mthSetListViewLine();
        }

        private void objTimerGetData_Tick(object sender, EventArgs e)
        {
            m_objController.m_lngGetTodayPlanForYX();
        }

        #region infScreenInterface 成员
        /// <summary>
        /// 呼号：记下该医生当前呼叫的病人，下次刷新时置顶显示
        /// </summary>
        public void Call(clsVO_CallInfo p_objCallInfo)
        {
            if (p_objCallInfo == null || string.IsNullOrEmpty(p_objCallInfo.m_strDoctorId))
            {
                return;
            }
            lock (dictDotSee)
            {
                dictDotSee[p_objCallInfo.m_strDoctorId] = p_objCallInfo;
            }
        }

        public void Clean()
        {
            lock (dictDotSee)
            {
                dictDotSee.Clear();
            }
        }
        #endregion
    }
}
