/*
 * Lets the logged-in employee change their password. The user name box is filled from the global
 * employee record and ignores typing, and Enter moves focus through the boxes. Saving checks that
 * the two new entries match, are not empty and pass a strength check. It then verifies the old
 * password against the employee number before writing the new one by employee ID. The borderless
 * window is clipped by a Paint handler, added on Load, to a rounded outline, optionally with a
 * pointer along the bottom; the public properties shape that outline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using System.Data.SqlClient;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Login
{
    public partial class frmChangePassWord : Form
    {
        int intRadius = 10;//圆角半径
        /// <summary>
        /// Read only by the Bottom shape, where it moves the pointer right from the left edge.
        /// </summary>
        int intOffSet = 20;//小尖的起始点(向左偏移的距离)
        int intPenWidth = 4;//绘制轮廓笔的宽度
        enumBallonQuadrant emBallonQuadrant = enumBallonQuadrant.Top;//小尖所在的象限,小尖的位置共有两个象限可选,第一象限在上,第二象限在下,默认为上.
        bool blnGrawPath = false;//是否绘制轮廓

        public frmChangePassWord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in a fixed order and each failure returns early with the form left open:
        /// match, non-empty, strength, old password, then the update.
        /// </summary>
        private void btn_changePassword_Click(object sender, EventArgs e)
        {
            // Trimming means surrounding spaces are ignored in all three entries, so " abc " and
            // "abc" count as the same password.
            string l_strPassWord = m_txOldPassWord.PasswordValue.Trim();
            string l_strNewPassWord = m_txNewPassWord.PasswordValue.Trim();
            string l_strNewPassWord2 = m_txNewPassWord2.PasswordValue.Trim();

            // Two empty entries pass this equality test and are rejected by the empty check that
            // follows.
            if (l_strNewPassWord != l_strNewPassWord2)
            {
                MessageBox.Show(this, "您所输入的新密码不一致,请重新输入!", "修改密码",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txNewPassWord.Focus();
                return;
            }

            if (l_strNewPassWord == "")
            {
                MessageBox.Show(this, "新密码不能为空,请重新输入!", "修改密码",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txNewPassWord.Focus();
                return;
            }

            // A non-empty returned string means the password was rejected, and that string is
            // shown as the reason.
            string strValidateStrength = jalmeDor.Pub.Utility.clsCommon.m_strValidateStrongPassword(l_strNewPassWord);
            if (!string.IsNullOrEmpty(strValidateStrength))
            {
                MessageBox.Show(strValidateStrength, "新密码强度不符合要求", 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            clsGlobalValueTool l_GlobalValue = new clsGlobalValueTool();
            // The old password is checked against the employee number, while the update below is
            // keyed by the employee ID field.
            bool l_bInitLogin = l_GlobalValue.m_blnCheckEmployeePassword
                           (clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR, l_strPassWord);

            if (l_bInitLogin == false)
            {
                MessageBox.Show(this, "您所输入的密码不正确,请重新输入!", "修改密码",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txOldPassWord.Focus();
                return;
            }

            clsLoginSetValueTool l_SetPassWord = new clsLoginSetValueTool();
            long l_lngResult = l_SetPassWord.m_lngChangePassword
                (clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, l_strNewPassWord);
            // Only a result above zero counts as success; zero or a negative value keeps the form
            // open.
            if (l_lngResult > 0)
            {
                MessageBox.Show(this, "密码修改完毕!", "修改密码", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, "密码修改失败,请重试!", "修改密码", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                m_txOldPassWord.Focus();
                return;
            }

            this.Close();
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_txUserName_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by the user name box and all three password boxes. Enter moves focus from
            // name to old, new, confirm, then the save button without clicking it.
            if ((int)e.KeyCode == (int)Keys.Enter)
            {
                if (sender == m_txUserName)
                {
                    m_txOldPassWord.Focus();
                    return;
                }

                if (sender == m_txOldPassWord)
                {
                    m_txNewPassWord.Focus();
                    return;
                }

                if (sender == m_txNewPassWord)
                {
                    m_txNewPassWord2.Focus();
                    return;
                }

                if (sender == m_txNewPassWord2)
                {
                    btn_changePassword.Focus();
                    return;
                }
            }
        }

        private void m_txUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled stops typed characters from entering the user
            // name box, whose text comes only from Load.
            e.Handled = true;
        }

        private void frmChangePassWord_Load(object sender, EventArgs e)
        {
            // For example, employee number 1001 shows as "1001 ( " followed by the last name and "
            // )".
            m_txUserName.Text = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + " ( " +
                                clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + " )";
            this.Paint += new PaintEventHandler(this.frmChangePassWord_Paint);
        }

        private void frmChangePassWord_Activated(object sender, EventArgs e)
        {
            // Runs on every activation: pending window messages are processed, then the cursor
            // goes to the old password box.
            Application.DoEvents();
            m_txOldPassWord.Focus();
        }

        #region 自绘窗体
        /// <summary>
        /// 自绘窗体的实现代码.
        /// </summary>
        private void frmChangePassWord_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath gpCenter
                = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);

            gpCenter.StartFigure();
            // Top leaves a 10-pixel strip above the outline; on the 450x284 form with radius 10,
            // the right edge runs from (448,20) to (448,272). Bottom ends the body 10 pixels above
            // the bottom edge and adds a pointer. With radius 10 and offset 20, the pointer's base
            // spans x=32 to 42 and its tip touches the bottom edge at x=35.
            if (emBallonQuadrant == enumBallonQuadrant.Top)
            {
                //左上角的圆角
                gpCenter.AddArc(2, 10, intRadius * 2, intRadius * 2, 180, 90);
                //右上角的圆角
                gpCenter.AddArc(Width - 2 - intRadius * 2, 10, intRadius * 2, intRadius * 2, 270, 90);
                //右侧边
                gpCenter.AddLine(Width - 2, 10 + intRadius, Width - 2, Height - 2 - intRadius);
                //右下角的圆角
                gpCenter.AddArc(Width - 2 - intRadius * 2, Height - 2 - intRadius * 2, intRadius * 2, intRadius * 2, 0, 90);
                //底边
                gpCenter.AddLine(Width - 2 - intRadius, Height - 2, 2 + intRadius, Height - 2);
                //左下角的圆角
                gpCenter.AddArc(2, Height - 2 - intRadius * 2, intRadius * 2, intRadius * 2, 90, 90);
            }
            else if (emBallonQuadrant == enumBallonQuadrant.Bottom)
            {
                //左上角的圆角
                gpCenter.AddArc(2, 2, intRadius * 2, intRadius * 2, 180, 90);
                //顶边
                gpCenter.AddLine(2 + intRadius, 2, Width - 2 - intRadius, 2);
                //右上角的圆角
                gpCenter.AddArc(Width - 2 - intRadius * 2, 2, intRadius * 2, intRadius * 2, 270, 90);
                //右侧边
                gpCenter.AddLine(Width - 2, 2 + intRadius, Width - 2, Height - 10 - intRadius);
                //右下角的圆角
                gpCenter.AddArc(Width - 2 - intRadius * 2, Height - 10 - intRadius * 2, intRadius * 2, intRadius * 2, 0, 90);
                //下面的小箭头
                gpCenter.AddLines(new Point[] {
										new Point(Width - 2 - intRadius,Height - 10),
										new Point(intRadius + intOffSet + 2 + 10,Height - 10),
										new Point(intRadius + intOffSet + 2 + 3,Height),
										new Point(intRadius + intOffSet + 2,Height - 10),
										new Point(Width - 2 - intRadius,Height - 10)
									});
                //左下角的圆角
                gpCenter.AddArc(2, Height - 10 - intRadius * 2, intRadius * 2, intRadius * 2, 90, 90);
            }
            // CloseFigure joins the last arc back to the first, linking the bottom-left corner to
            // the top-left one.
            gpCenter.CloseFigure();

            //为整个窗口设置为一个新的区域,所有区域以外的皆为透明区域
            Region = new Region(gpCenter);
            //通过GrawPath属性控制是否用一直线画出透明区域的轮廓
            if (blnGrawPath)
            {
                // The Region is rebuilt on every paint; the outline itself is drawn only when
                // GrawPath is set, in sky blue at PenWidth.
                Pen pen = new Pen(Color.SkyBlue, intPenWidth);
                e.Graphics.DrawPath(pen, gpCenter);
            }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        public int Radius
        {
            get { return intRadius; }
            // Setters only store the value; the shape changes the next time the form repaints.
            set { intRadius = value; }
        }

        /// <summary>
        /// 右偏移量
        /// </summary>
        public int OffSet
        {
            get { return intOffSet; }
            set { intOffSet = value; }
        }

        /// <summary>
        /// 绘制轮廓笔的宽度
        /// </summary>
        public int PenWidth
        {
            get { return intPenWidth; }
            set { intPenWidth = value; }
        }

        /// <summary>
        /// 小尖位置
        /// </summary>
        public enumBallonQuadrant BallonQuadrant
        {
            get { return emBallonQuadrant; }
            set { emBallonQuadrant = value; }
        }

        /// <summary>
        /// 是否绘制轮廓
        /// </summary>
        public bool GrawPath
        {
            get { return blnGrawPath; }
            set { blnGrawPath = value; }
        }

        /// <summary>
        /// 小尖所在的象限
        /// </summary>
        public enum enumBallonQuadrant
        {
            /// <summary>
            /// Top draws no pointer and only moves the outline down; Bottom is the value that draws
            /// one.
            /// </summary>
            Top = 0,
            Bottom = 1
        }
        #endregion

        private void pic_Close_Click(object sender, EventArgs e)
        {
            // With no border or control box, this image and the cancel button both just close the
            // form without saving.
            this.Close();
        }
    }
}
