/*
 * A WinForms user control that shows one doctor's panel: department, room, name, title, specialty,
 * waiting count, the patient being seen, up to eight queued entries and a photo, all read from a
 * clsScreenData_VO. Load, SizeChanged and m_mthResetData all pass data through m_mthSetDataToView,
 * which fills the labels or, for null data, clears them through m_mthSetTopView. DataVO is the
 * state read on load and resize. The right-click menu opens frmSetScreenType and, on OK, recolors
 * three labels that the designer keeps hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    public partial class ucDoctorDiagnosis : UserControl
    {
        #region 变量及属性
        /// <summary>
        /// 小屏数据处理类
        /// </summary>
        public clsScreenData_VO DataVO { get; set; }
        #endregion

        #region 初始化
        public ucDoctorDiagnosis()
        {
            InitializeComponent();

            // Turns on user painting with double buffering, so redraws happen off-screen before
            // they reach the display.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }
        #endregion

        #region 控件事件

        private void ucDoctorDiagnosis_SizeChanged(object sender, EventArgs e)
        {
            // Every resize re-applies DataVO, so a null DataVO blanks all fields each time the
            // control is resized.
            m_mthSetDataToView(DataVO);
        }

        private void ucDoctorDiagnosis_Load(object sender, EventArgs e)
        {
            m_mthSetDataToView(DataVO);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // ORs an extra extended window style into the base parameters only when the OS
                // major version is 6 or higher; otherwise the base parameters are returned
                // unchanged.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    CreateParams paras = base.CreateParams;
                    paras.ExStyle = paras.ExStyle | 0x02000000;
                    return paras;
                }
                else
                {
                    return base.CreateParams;
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置数据到界面
        /// </summary>
        /// <param name="objValue"></param>
        private void m_mthSetDataToView(clsScreenData_VO objValue)
        {
            // Null data clears every field by calling m_mthSetTopView with an empty department
            // name.
            if (objValue != null)
            {
                labelkeshi.Text = objValue.strDeptName; 
                labelzhenshi.Text = objValue.strRoomname_vchr; ;
                labelname.Text = objValue.strDoctorName;
                labelzhicheng.Text = objValue.strDoctorType;
                int ll = objValue.strDoctoradvantage.Length;
                // A non-empty specialty gets the "特长：" prefix; an empty one leaves the label blank
                // rather than showing the prefix alone.
                if(objValue.strDoctoradvantage.Length>0)
                {
                    labeltechang.Text = "特长：" +objValue.strDoctoradvantage;
                }
                else
                {
                    labeltechang.Text = "";
                }
                labeljiuzhenrenshu.Text =objValue.intWaitNum.ToString();
                labeljiuzhenzhong.Text = objValue.strCurePersonNo;
                // Slots in fill order; by their designer positions they run left to right, row by
                // row (01 and 02 on the first row, 07 and 08 on the last).
                Label[] lbl = new Label[] { label_01, label_02, label_03, label_04, label_05, label_06, label_07, label_08 };
                if (objValue.strWaitQueueArr != null)
                {
                    int len = objValue.strWaitQueueArr.Length;
                    for (int i = 0; i < len && i < lbl.Length; i++)
                    {
                        lbl[i].Text = objValue.strWaitQueueArr[i];
                        // For slot i this also clears the mirrored slot 8−i when it comes later.
                        // With 3 entries, i=1 clears slot 7 and i=2 clears slot 6. A later
                        // iteration can still refill such a slot, because i only grows.
                        int j = lbl.Length - i;
                        if (j > i && j < lbl.Length)
                        {
                            lbl[j].Text = null;
                        }
                    }
                    // Blanks every slot from the entry count upward, so a shorter queue leaves no
                    // names from an earlier update. With 3 entries, slots 3 to 7 are cleared. With
                    // 8 or more entries, nothing is cleared.
                    for (int i = len; i < lbl.Length; i++)
                    {
                        lbl[i].Text = null;
                    }
                }
                else
                {
                    lbl[0].Text = null; lbl[1].Text = null; lbl[2].Text = null; lbl[3].Text = null;
                    lbl[4].Text = null; lbl[5].Text = null; lbl[6].Text = null; lbl[7].Text = null;
                }
                picturefaceimge.Image = objValue.strFaceimage;
               
            }
            else
            {
                m_mthSetTopView("","","",0);
            }
            // Runs on every update, including the null-data path.
            timerRefresh.Start();
        }
        /// <summary>
        /// 设置整个界面的分布及布局
        /// </summary>
        private void m_mthSetSrceenStyle()
        {
            int wid = Width;
            int hei = Size.Height;
            // No layout changes happen between suspend and resume; Refresh then forces a
            // synchronous repaint.
            this.SuspendLayout();
            this.ResumeLayout(false);
            this.Refresh();
        }

        /// <summary>
        /// 设置Top界面的数据
        /// </summary>
        /// <param name="strDeptName"></param>
        /// <param name="strDoctorName"></param>
        /// <param name="strDocType"></param>
        /// <param name="strNumber"></param>
        private void m_mthSetTopView(string strDeptName, string strDoctorName, string strDocType, int strNumber)
        {
            // A null or empty department clears all visible fields and the photo, and the other
            // arguments are ignored. The only call in this file passes "", so this branch is the
            // one it reaches.
            if (string.IsNullOrEmpty(strDeptName))
            {
                labelkeshi.Text = "";
                labelzhenshi.Text = "";
                labelname.Text ="";
                labelzhicheng.Text = "";
                labeltechang.Text = "";
                labeljiuzhenrenshu.Text = "";
                labeljiuzhenzhong.Text = "";
                Label[] lbl = new Label[] { label_01, label_02, label_03, label_04, label_05, label_06, label_07, label_08 };
                lbl[0].Text = null; lbl[1].Text = null; lbl[2].Text = null; lbl[3].Text = null;
                lbl[4].Text = null; lbl[5].Text = null; lbl[6].Text = null; lbl[7].Text = null;
                picturefaceimge.Image = null;
            }
            else
            {
                Point pt = new Point(0, 0);

                lblDoctorName.Text = strDoctorName;
                lblDoctorName.Location = pt;

                lblDoctorType.Text = strDocType;
                // The next line resets the position to pt, so all three hidden labels end at
                // (0,0).
                lblDoctorType.Location = new Point(0, lblDoctorName.Bottom+3);
                lblDoctorType.Location = pt;

                // For example, strNumber 10 gives "候诊人数：10人".
                lblWaitInfo.Text = string.Format("候诊人数：{0}人", strNumber);
                lblWaitInfo.Location = pt;
            }
        }
        #endregion

        public void m_mthResetData(clsScreenData_VO objData)
        {
            // The argument is shown but not stored in DataVO, so a later resize or Load redraws
            // DataVO instead.
            m_mthSetDataToView(objData);
        }

        public void m_mthSetTopBG(Color col)
        {

        }

        #region 右键菜单
        private void tsmtConfiguration_Click(object sender, EventArgs e)
        {
            clsSmallScreenType objValue = m_mthGetViewTypeToObjValue();

            // The dialog gets a fresh clsSmallScreenType and this control's Name; colors change
            // only if it returns OK.
            frmSetScreenType frmset = new frmSetScreenType(objValue, Name);
            if (DialogResult.OK == frmset.ShowDialog())
            {
                m_mthSetUIColor(frmset.SmallScreenType);
            }
        }
        /// <summary>
        /// 获取显示界面的类型值对象
        /// </summary>
        /// <returns></returns>
        private clsSmallScreenType m_mthGetViewTypeToObjValue()
        {
            // Always returns a new default instance; no current colors are read from the control.
            return new clsSmallScreenType();
        }

        /// <summary>
        /// 设置界面颜色
        /// </summary>
        /// <param name="objValue"></param>
        public void m_mthSetUIColor(clsSmallScreenType objValue)
        {
            // Null is ignored. Only the three hidden labels change color; the visible labels keep
            // their designer colors.
            if (objValue == null) return;
            lblDoctorName.ForeColor = objValue.m_colDocFont;
            lblDoctorType.ForeColor = objValue.m_colTop_BotFont;
            lblWaitInfo.ForeColor = objValue.m_colTop_BotFont;
        }

        #endregion

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void panTop_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void labelzhicheng_Click(object sender, EventArgs e)
        {

        }

        private void labelkeshi_Click(object sender, EventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
