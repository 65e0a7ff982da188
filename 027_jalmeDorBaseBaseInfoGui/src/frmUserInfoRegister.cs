/*
 * Registers a new user in a borderless, balloon-shaped WinForms dialog that checks each field when
 * it loses focus and checks all of them again before saving. The phone box drives a text-message
 * code flow: once it holds eleven digits and the number is not already registered, SendYanZhengMa
 * posts a random six-digit code to a web service and keeps it in i_random, with the number in
 * s_phone. blCtlCheck later compares the typed code with i_random. Combo filling, the duplicate
 * check and the save all go through objController cast to clsCtl_UserInfoReg. The Paint handler
 * resets the window Region on every repaint, and WndProc lets the client area drag the window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using System.Net;
using System.IO;
using System.Security.Cryptography;

namespace jalmeDor.Base.BaseInfo.Gui
{
	/// <summary>
	/// 权限人员注册界面
	/// </summary>
	public class frmUserInfoRegister : frmMDI_Child_Base
	{
		#region 构造初始化
		public frmUserInfoRegister()
		{
			InitializeComponent();

			// The Region is rebuilt from the current size and shape settings on each Paint, so the
			// outline follows resizes and property changes at the next repaint.
			this.Paint += new PaintEventHandler(frmUserReg_Paint);
		}

		public override void CreateController()
		{
			// Load, save and the phone Leave handler cast objController to clsCtl_UserInfoReg, so
			// a controller of another type makes those casts throw InvalidCastException.
			this.objController = new clsCtl_UserInfoReg();

			this.objController.Set_GUI_Apperance(this);
		}

		#endregion

		#region "窗体区域化"
		/// <summary>
		/// Chooses the outline frmUserReg_Paint builds. Top leaves a 10-pixel band above a rounded
		/// rectangle. Bottom adds a small pointer triangle along the bottom edge.
		/// </summary>
		public enum enumBallonQuadrant
		{
			Top,
			Bottom
		}
		#region 变量定义

		/// <summary>
		/// Corner radius; each corner arc is drawn inside a square whose side is 2 * intRadius.
		/// </summary>
		private int intRadius = 10;

		/// <summary>
		/// Horizontal position of the Bottom-mode pointer, measured from just past the left corner.
		/// </summary>
		private int intOffSet = 20;

		private int intPenWidth = 4;

		private enumBallonQuadrant emBallonQuadrant = enumBallonQuadrant.Top;

		/// <summary>
		/// When true, Paint also strokes the outline in SkyBlue with intPenWidth.
		/// </summary>
		private bool blnGrawPath = false;

		#endregion

		/// <summary>
		/// Builds one closed figure of arcs and lines, kept 2 pixels inside the form edges, and
		/// makes it the form Region so everything outside is cut off. GraphicsPath.AddArc joins
		/// each arc to the previous end point with a straight segment, which is why some sides have
		/// no AddLine of their own.
		/// </summary>
		private void frmUserReg_Paint(object sender, PaintEventArgs e)
		{
			GraphicsPath objPath = new GraphicsPath(FillMode.Alternate);

			objPath.StartFigure();

			if (this.emBallonQuadrant == enumBallonQuadrant.Top)
			{
				// Top mode places the top corners at y = 10, so the top 10 pixels of the form fall
				// outside the region.
				objPath.AddArc(2, 10, (this.intRadius * 2), (this.intRadius * 2), 180, 90);

				objPath.AddArc(base.Width - 2 - (this.intRadius * 2), 10, (this.intRadius * 2), (this.intRadius * 2), 270, 90);

				objPath.AddLine(base.Width - 2, 10 + this.intRadius, base.Width - 2, (base.Height - 2) - this.intRadius);

				objPath.AddArc(base.Width - 2 - (this.intRadius * 2), (base.Height - 2) - (this.intRadius * 2), (this.intRadius * 2), (this.intRadius * 2), 0, 90);

				objPath.AddLine(base.Width - 2 - this.intRadius, base.Height - 2, 2 + this.intRadius, base.Height - 2);

				objPath.AddArc(2, (base.Height - 2) - (this.intRadius * 2), (this.intRadius * 2), (this.intRadius * 2), 90, 90);
			}
			else if (this.emBallonQuadrant == enumBallonQuadrant.Bottom)
			{
				// Bottom mode ends the body at Height - 10, which leaves a 10-pixel strip for the
				// pointer.
				objPath.AddArc(2, 2, this.intRadius * 2, this.intRadius * 2, 180, 90);

				objPath.AddLine(2 + this.intRadius, 2, base.Width - 2 - this.intRadius, 2);

				objPath.AddArc(base.Width - 2 - this.intRadius * 2, 2, this.intRadius * 2, this.intRadius * 2, 270, 90);

				objPath.AddLine(base.Width - 2, 2 + this.intRadius, base.Width - 2, (base.Height - 10) - this.intRadius);

				objPath.AddArc(base.Width - 2 - (this.intRadius * 2), (base.Height - 10) - (this.intRadius * 2), (this.intRadius * 2), (this.intRadius * 2), 0, 90);

				// Traces the pointer in the bottom strip. With the defaults intRadius = 10 and
				// intOffSet = 20, the points run from x = 42 at Height - 10 down to the tip at x =
				// 35, Height, then back up to x = 32. That makes a triangle 10 pixels wide and 10
				// tall.
				objPath.AddLines(new Point[] { new Point(base.Width - 2 - this.intRadius, base.Height - 10), 
                                               new Point(this.intRadius + this.intOffSet + 2 + 10, base.Height - 10),
                                               new Point(this.intRadius + this.intOffSet + 2 + 3, base.Height), 
                                               new Point(this.intRadius + this.intOffSet + 2, base.Height - 10), 
                                               new Point(base.Width - 2 - this.intRadius, base.Height - 10),
                                             });

				objPath.AddArc(2, (base.Height - 10) - (this.intRadius * 2), (this.intRadius * 2), (this.intRadius * 2), 90, 90);
			}

			objPath.CloseFigure();

			// Setting Region clips both painting and mouse input to the path.
			base.Region = new Region(objPath);

			// The pen is centred on the path, so the outer half of intPenWidth lies outside the
			// region and is clipped.
			if (this.blnGrawPath)
			{
				Pen pen = new Pen(Color.SkyBlue, this.intPenWidth);

				e.Graphics.DrawPath(pen, objPath);
			}
		}

		/// <summary>
		/// 弧度大小
		/// </summary>
		public int Radius
		{
			get
			{
				return this.intRadius;
			}
			// The setters only store the value and don't invalidate, so a new shape appears only
			// at the next repaint.
			set
			{
				this.intRadius = value;
			}
		}

		/// <summary>
		/// 偏差大小
		/// </summary>
		public int OffSet
		{
			get
			{
				return this.intOffSet;
			}
			set
			{
				this.intOffSet = value;
			}
		}

		/// <summary>
		/// 笔宽
		/// </summary>
		public int PenWidth
		{
			get
			{
				return this.intPenWidth;
			}
			set
			{
				this.intPenWidth = value;
			}
		}

		/// <summary>
		/// 气球象限
		/// </summary>
		public enumBallonQuadrant BallonQuadrant
		{
			get
			{
				return this.emBallonQuadrant;
			}
			set
			{
				this.emBallonQuadrant = value;
			}
		}

		/// <summary>
		/// 是否绘制路径
		/// </summary>
		public bool GrawPath
		{
			get
			{
				return this.blnGrawPath;
			}
			set
			{
				this.blnGrawPath = value;
			}
		}
		#endregion

		#region "拖动窗体"
		internal static int WM_NCHITTEST = 0x0084;

		internal static IntPtr HTCLIENT = new IntPtr(1);

		internal static IntPtr HTCAPTION = new IntPtr(2);

		/// <summary>
		/// Windows sends WM_NCHITTEST to ask which part of the window is under the cursor. The
		/// default handler answers first, and an HTCLIENT answer is then turned into HTCAPTION. A
		/// press on bare client area therefore acts like a press on a title bar, so the borderless
		/// form can be dragged. Child controls are separate windows and receive their own hit
		/// tests.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_NCHITTEST)
			{
				base.WndProc(ref m);

				if (m.Result == HTCLIENT)
				{
					m.Result = HTCAPTION;
				}
			}
			else
			{
				base.WndProc(ref m);
			}
		}
		#endregion

		#region "窗体加载"

		private void frmUserInfoRegister_Load(object sender, EventArgs e)
		{
			((clsCtl_UserInfoReg)this.objController).m_FillComboBox();
		}
		#endregion

		#region "保存信息"

		private void btn_saveItem_Click(object sender, EventArgs e)
		{
			if (blCtlCheck())
			{
				// The form closes only when addItem returns a positive value. Zero or less leaves
				// it open with the entered data intact.
				if (((clsCtl_UserInfoReg)this.objController).addItem() > 0)
				{
					this.Close();
				}
			}
		}
		#endregion

		#region "关闭注册窗口"

		private void pic_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region  "CheckCtl"
		/// <summary>
		/// 控件是否为空验证
		/// </summary>
		/// <returns></returns>
		private bool blCtlCheck()
		{
			// Checks the fields in tab order and stops at the first failure: it shows that field's
			// red prompt, puts the cursor there and returns false. Each check that passes hides
			// its own prompt. The controller's duplicate-number check runs last, so only otherwise
			// valid input reaches it.
			if (string.IsNullOrWhiteSpace(this.txt_empno.Text))
			{
				this.lblphoneprompt.Text = "手机号码不能为空！";
				this.lblphoneprompt.Visible = true;
				this.txt_empno.Select();
				return false;
			}
			else
			{
				// Only the length is checked here; typed input is limited to digits by
				// txt_empno_KeyPress.
				if (this.txt_empno.Text.Length != 11)
				{
					this.lblphoneprompt.Text = "请输入11位有效的手机号码！";
					this.lblphoneprompt.Visible = true;
					this.txt_empno.Select();
					return false;
				}
				else
				{
					this.lblphoneprompt.Visible = false;

					if (string.IsNullOrWhiteSpace(this.txt_lastname.Text))
					{
						this.lblnameprompt.Text = "姓名不能为空！";
						this.lblnameprompt.Visible = true;
						this.txt_lastname.Select();
						return false;
					}
					else
					{
						this.lblnameprompt.Visible = false;

						if (string.IsNullOrWhiteSpace(this.txt_emplyeePaspasswordword.Text))
						{
							this.lblpwdprompt.Text = "密码不能为空！";
							this.lblpwdprompt.Visible = true;
							this.txt_emplyeePaspasswordword.Select();
							return false;
						}
						else
						{
							this.lblpwdprompt.Visible = false;
							// The confirmation must be non-blank and must equal the first password
							// exactly, compared ordinally and case-sensitively.
							if (string.IsNullOrWhiteSpace(this.txt_emplyeePaspasswordword2.Text))
							{
								this.lblpwdprompt2.Text = "密码不能为空！";
								this.lblpwdprompt2.Visible = true;
								this.txt_emplyeePaspasswordword2.Select();
								return false;
							}
							else if (!this.txt_emplyeePaspasswordword2.Text.Equals(this.txt_emplyeePaspasswordword.Text))
							{
								this.lblpwdprompt2.Text = "两次输入的密码不一致！";
								this.lblpwdprompt2.Visible = true;
								this.txt_emplyeePaspasswordword2.Select();
								return false;
							}
							else
							{
								this.lblpwdprompt2.Visible = false; if (string.IsNullOrWhiteSpace(this.cbo_technicalrank.Text))
								{
									this.lbltechnicalrankprompt.Text = "请选择职称！";
									this.lbltechnicalrankprompt.Visible = true;
									this.cbo_technicalrank.Select();
									return false;
								}
								else
								{
									this.lbltechnicalrankprompt.Visible = false;

									if (string.IsNullOrWhiteSpace(this.cbo_hjalririaname.Text))
									{
										this.lblhopitalprompt.Text = "请选择所属医院！";
										this.lblhopitalprompt.Visible = true;
										this.cbo_hjalririaname.Select();
										return false;
									}
									else
									{
										this.lblhopitalprompt.Visible = false;

										if (string.IsNullOrWhiteSpace(this.txt_vcode.Text))
										{
											this.lblvcodeprompt.Text = "请输入验证码！";
											this.lblvcodeprompt.Visible = true;
											this.txt_vcode.Select();

											return false;
										}
										else
										{
											if (this.txt_vcode.Text.Length != 6)
											{
												this.lblvcodeprompt.Text = "请输入有效的6位验证码！";
												this.lblvcodeprompt.Visible = true;
												this.txt_vcode.Select();
												return false;
											}
											else
											{
												// Until SendYanZhengMa has run, i_random is 0 and
												// its string "0" matches no six-digit entry, so
												// registration can't pass before a code has been
												// generated.
												if (!this.txt_vcode.Text.Trim().Equals(this.i_random.ToString()))
												{
													this.lblvcodeprompt.Text = "输入的验证码不正确！";
													this.lblvcodeprompt.Visible = true;
													this.txt_vcode.Select();
													return false;
												}
												else
												{
													this.lblvcodeprompt.Visible = false;

													//是否存在帐号

													if (((clsCtl_UserInfoReg)this.objController).isExistEmpNo() == true)
													{
														MessageBox.Show("此手机号已存在,请重新输入!");
														// On a duplicate, the phone text is replaced with
														// the value held in the box's Tag.
														this.txt_empno.Text = this.txt_empno.Tag.ToString().Trim();
														this.txt_empno.Focus();
														return false;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 发送随机验证码号
		/// </summary>
		protected void SendYanZhengMa()
		{
			try
			{
				// Any exception from the random generator or the HTTP exchange is caught below, so
				// a failed send never reaches the caller.
				byte[] randomBytes = new byte[4];
				using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				{
					rng.GetBytes(randomBytes);
				}
				// ToUInt32 of four random bytes gives 0 to 4294967295. Taking % 900000 gives 0 to
				// 899999, and adding 100000 gives 100000 to 999999, always six digits. For
				// example, 1234567 % 900000 = 334567, which gives the code 434567. i_random is
				// replaced before the send, so the old code stops matching even if sending then
				// fails.
				this.i_random = 100000 + (int)(BitConverter.ToUInt32(randomBytes, 0) % 900000);
				string account = "YOUR_SMS_ACCOUNT";
				string password = "YOUR_SMS_PASSWORD";
				string phone = this.txt_empno.Text.Trim();
				// The number is stored with the code so txt_empno_Leave can tell whether this
				// phone already has a code.
				this.s_phone = phone;
				string sendContent = "您的验证码是：【" + this.i_random.ToString() + "，来自示例平台注册】。如需帮助请联系客服。";
				string param = "account={0}&password={1}&mobile={2}&content={3}";
				Encoding encoding = new UTF8Encoding();
				// The fields go into the POST body as account, password, mobile and content pairs,
				// UTF-8 encoded. ContentLength is set from this byte count.
				byte[] bytes = encoding.GetBytes(string.Format(param, account, password, phone, sendContent));

				HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create("http://sms.106jiekou.com/utf8/sms.aspx");
				webrequest.Method = "POST";
				webrequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
				webrequest.ContentLength = bytes.Length;
				Stream stream = webrequest.GetRequestStream();
				stream.Write(bytes, 0, bytes.Length);
				stream.Flush();
				stream.Close();

				// GetResponse throws WebException for HTTP error statuses, which ends in the
				// catch. The else branch below covers only non-OK statuses that don't throw.
				HttpWebResponse webresponse = (HttpWebResponse)webrequest.GetResponse();
				if (webresponse.StatusCode == HttpStatusCode.OK)
				{
					StreamReader streamreader = new StreamReader(webresponse.GetResponseStream(), Encoding.UTF8);
					string result = streamreader.ReadToEnd();
					// Only a response body of exactly "100" counts as success; any other body
					// shows the failure prompt.
					if (result == "100")
					{
						this.lblphoneprompt.Text = "验证码发送成功！";
						this.lblvcodeprompt.Text = "请输入验证码！";
						this.lblphoneprompt.Visible = true;
						this.lblvcodeprompt.Visible = true;
					}
					else
					{
						this.lblvcodeprompt.Text = "验证码发送失败！";
						this.lblvcodeprompt.Visible = true;
					}
				}
				else
				{
					this.lblvcodeprompt.Text = "验证码发送失败！请在最底下验证框旁点击重试！";
					this.lblvcodeprompt.Visible = false;
				}
			}
			catch (Exception)
			{
				this.lblvcodeprompt.Text = "验证码发送失败！请在最底下验证框旁点击重试！";
				this.lblvcodeprompt.Visible = false;
			}
		}
		#endregion

		#region 焦点离开事件
	 
		/// <summary>
		/// 手机号码 【是否存在帐号】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_empno_Leave(object sender, EventArgs e)
		{
			// Runs each time the phone box loses focus. A blank or wrong-length number shows a
			// prompt, and a registered number shows one and takes focus back. Otherwise a code is
			// sent only when none exists yet or the number differs from s_phone, so leaving the
			// box again with the same number does not resend.
			if (string.IsNullOrWhiteSpace(this.txt_empno.Text))
			{
				this.lblphoneprompt.Text = "手机号码不能为空！";
				this.lblphoneprompt.Visible = true;
			}
			else if (!string.IsNullOrWhiteSpace(this.txt_empno.Text) && this.txt_empno.Text.Length != 11)
			{
				this.lblphoneprompt.Text = "请输入11位有效的手机号码！";
				this.lblphoneprompt.Visible = true;
			}
            else if (((clsCtl_UserInfoReg)this.objController).isExistEmpNo() == true)
            {
                this.lblphoneprompt.Text = "此手机号已存在,请重新输入!";
                this.lblphoneprompt.Visible = true;
                this.txt_empno.Focus();
            }

            else if (!string.IsNullOrWhiteSpace(this.txt_empno.Text) && this.txt_empno.Text.Length == 11)
			{
                // Keeps a "sending" prompt on screen instead of hiding it.
                if (!this.lblphoneprompt.Text.Equals("正在发送验证码..."))
                {
                    this.lblphoneprompt.Visible = false;
                }
                //发送验证码
                if (this.i_random == 0 || !this.txt_empno.Text.Trim().Equals(this.s_phone))
                {
                    this.lblphoneprompt.Text = "正在发送验证码...";
                    this.lblphoneprompt.Visible = true;
                    SendYanZhengMa();
                }
			}

		}

        private void txt_empno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, Enter and Backspace (char 8). Setting Handled drops any other key
            // before it reaches the text.
            if (!(char.IsNumber(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
        }

        private void txt_vcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
        }
		/// <summary>
		/// 姓名
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_lastname_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.txt_lastname.Text))
			{
				this.lblnameprompt.Text = "姓名不能为空！";
				this.lblnameprompt.Visible = true;
			}
			else
			{
				this.lblnameprompt.Visible = false;

			}
		}

		private void txt_emplyeePaspasswordword_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.txt_emplyeePaspasswordword.Text))
			{
				this.lblpwdprompt.Text = "密码不能为空！";
				this.lblpwdprompt.Visible = true;
			}
			else
			{
				this.lblpwdprompt.Visible = false;
			}

		}

		private void txt_emplyeePaspasswordword2_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.txt_emplyeePaspasswordword2.Text))
			{
				this.lblpwdprompt2.Text = "密码不能为空！";
				this.lblpwdprompt2.Visible = true;
			}
			else if (!this.txt_emplyeePaspasswordword2.Text.Equals(this.txt_emplyeePaspasswordword.Text))
			{
				this.lblpwdprompt2.Text = "两次输入的密码不一致！";
				this.lblpwdprompt2.Visible = true;
			}
			else
			{
				this.lblpwdprompt2.Visible = false;
			}
		}

		private void cbo_technicalrank_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.cbo_technicalrank.Text))
			{
				this.lbltechnicalrankprompt.Text = "请选择职称！";
				this.lbltechnicalrankprompt.Visible = true;
			}
			else
			{
				this.lbltechnicalrankprompt.Visible = false;
			}
		}

		private void cbo_hjalririaname_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.cbo_hjalririaname.Text))
			{
				this.lblhopitalprompt.Text = "请选择所属医院！";
				this.lblhopitalprompt.Visible = true;
			}

			else
			{
				this.lblhopitalprompt.Visible = false;
			}
		}

		//验证码
		private void txtvcode_Leave(object sender, EventArgs e)
		{
			// Repeats the code checks from blCtlCheck without the duplicate lookup, then always
			// shows the resend link.
			if (string.IsNullOrWhiteSpace(this.txt_vcode.Text))
			{
				this.lblvcodeprompt.Text = "请输入验证码！";
				this.lblvcodeprompt.Visible = true;
			}
			else if (!string.IsNullOrWhiteSpace(this.txt_vcode.Text) && this.txt_vcode.Text.Length != 6)
			{
				this.lblvcodeprompt.Text = "请输入有效的6位验证码！";
				this.lblvcodeprompt.Visible = true;
			}
			else if (!string.IsNullOrWhiteSpace(this.txt_vcode.Text) && this.txt_vcode.Text.Length == 6)
			{
				if (!this.txt_vcode.Text.Trim().Equals(this.i_random.ToString()))
				{
					this.lblvcodeprompt.Text = "输入的验证码不正确！";
					this.lblvcodeprompt.Visible = true;
				}
				else
				{
					this.lblvcodeprompt.Visible = false;
				}
			}

			this.lblSendYZM.Text = "没有收到验证码？";
			this.lblSendYZM.Visible = true;

		}

		//点击获取验证码
		private void lblSendYZM_Click(object sender, EventArgs e)
		{
			// Unlike the Leave path, this sends without checking s_phone, so each click makes a
			// new code and the previous one stops matching.
			if (string.IsNullOrWhiteSpace(this.txt_empno.Text))
			{
				this.lblphoneprompt.Text = "手机号码不能为空！";
				this.lblphoneprompt.Visible = true;
			}
			else if (!string.IsNullOrWhiteSpace(this.txt_empno.Text) && this.txt_empno.Text.Length != 11)
			{
				this.lblphoneprompt.Text = "请输入11位有效的手机号码！";
				this.lblphoneprompt.Visible = true;
			}
			else if (!string.IsNullOrWhiteSpace(this.txt_empno.Text) && this.txt_empno.Text.Length == 11)
			{
				this.lblphoneprompt.Text = "正在发送验证码...";
				this.lblphoneprompt.Visible = true;
				SendYanZhengMa();
			}
		}

		#endregion

		#region 回车 让光标达到下一个指定的位置
		private void txt_empno_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter moves focus on only when the field holds a complete value; otherwise focus
			// stays where it is.
			if (!string.IsNullOrWhiteSpace(this.txt_empno.Text) && this.txt_empno.Text.Length == 11)
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.txt_lastname.Focus();
				}
			}
		}

		private void txt_lastname_KeyDown(object sender, KeyEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(this.txt_lastname.Text))
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.txt_emplyeePaspasswordword.Focus();
				}
			}
		}

		private void txt_emplyeePaspasswordword_KeyDown(object sender, KeyEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(this.txt_emplyeePaspasswordword.Text))
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.txt_emplyeePaspasswordword2.Focus();
				}
			}
		}

		private void cbo_technicalrank_KeyDown(object sender, KeyEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(this.cbo_technicalrank.Text))
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.cbo_hjalririaname.Focus();
				}
			}
		}

		private void cbo_hjalririaname_KeyDown(object sender, KeyEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(this.cbo_hjalririaname.Text))
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.txt_vcode.Focus();
				}
			}
		}

		private void txt_vcode_KeyDown(object sender, KeyEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(this.txt_vcode.Text))
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.btn_saveItem.Focus();
				}
				// Any key pressed in a non-empty code box shows the resend link.
				this.lblSendYZM.Text = "没有收到验证码？";
				this.lblSendYZM.Visible = true;
			}
		}

		private void lblSendYZM_MouseHover(object sender, EventArgs e)
		{
			// Hovering underlines the link and leaving makes it bold; a new Font object is created
			// each time.
			System.Drawing.Font font = new Font("宋体", 9, FontStyle.Underline);
			this.lblSendYZM.Font = font;
		}

		private void lblSendYZM_MouseLeave(object sender, EventArgs e)
		{
			System.Drawing.Font font = new Font("宋体", 9, FontStyle.Bold);
			this.lblSendYZM.Font = font;
		}
		#endregion

		#region "私有变量"
		/// <summary>
		/// Zero means no code has been generated yet, and txt_empno_Leave tests for that.
		/// </summary>
		private int i_random = 0;  //保存随机验证码
		private string s_phone = "";  //验证码对应的手机号码
		#endregion

		#region 控件声明

		internal TextBox txt_vcode;
		private Label lblvcode;
		private PictureBox pic_Close;
		internal Button btn_saveItem;
		private Label lblempno;
		private Label lblpwd;
		internal jalmeDor.Base.Control.ctlTextBoxPassword txt_emplyeePaspasswordword;
		/// <summary>
		/// With DropDownList style, Text stays empty until an item is picked, which is what
		/// blCtlCheck and the Leave handler test.
		/// </summary>
		internal ComboBox cbo_technicalrank;
		private Label lbltechnicalrank;
		internal TextBox txt_lastname;
		private Label lblname;
		internal TextBox txt_empno;
		private PictureBox pictureBox1;
		private Label lblhjalririaname;
		internal ComboBox cbo_hjalririaname;
		private Label lblphoneprompt;
		private Label lbltechnicalrankprompt;
		private Label lblpwdprompt;
		private Label lblnameprompt;
		private Label lblhopitalprompt;
		private Label lblpwdprompt2;
		private Label label2;
		internal jalmeDor.Base.Control.ctlTextBoxPassword txt_emplyeePaspasswordword2;
		private Label lblSendYZM;
		private Label lblvcodeprompt; 
		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer's component container only when disposing is true and the
		/// container exists, then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserInfoRegister));
            this.txt_vcode = new System.Windows.Forms.TextBox();
            this.lblvcode = new System.Windows.Forms.Label();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.btn_saveItem = new System.Windows.Forms.Button();
            this.lblempno = new System.Windows.Forms.Label();
            this.lblpwd = new System.Windows.Forms.Label();
            this.txt_emplyeePaspasswordword = new jalmeDor.Base.Control.ctlTextBoxPassword();
            this.cbo_technicalrank = new System.Windows.Forms.ComboBox();
            this.lbltechnicalrank = new System.Windows.Forms.Label();
            this.txt_lastname = new System.Windows.Forms.TextBox();
            this.lblname = new System.Windows.Forms.Label();
            this.txt_empno = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblhjalririaname = new System.Windows.Forms.Label();
            this.cbo_hjalririaname = new System.Windows.Forms.ComboBox();
            this.lblphoneprompt = new System.Windows.Forms.Label();
            this.lbltechnicalrankprompt = new System.Windows.Forms.Label();
            this.lblpwdprompt = new System.Windows.Forms.Label();
            this.lblnameprompt = new System.Windows.Forms.Label();
            this.lblhopitalprompt = new System.Windows.Forms.Label();
            this.lblpwdprompt2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_emplyeePaspasswordword2 = new jalmeDor.Base.Control.ctlTextBoxPassword();
            this.lblSendYZM = new System.Windows.Forms.Label();
            this.lblvcodeprompt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_vcode
            // 
            this.txt_vcode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_vcode.Location = new System.Drawing.Point(172, 370);
            this.txt_vcode.MaxLength = 6;
            this.txt_vcode.Name = "txt_vcode";
            this.txt_vcode.Size = new System.Drawing.Size(116, 23);
            this.txt_vcode.TabIndex = 10;
            this.txt_vcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_vcode_KeyDown);
            this.txt_vcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_vcode_KeyPress);
            this.txt_vcode.Leave += new System.EventHandler(this.txtvcode_Leave);
            // 
            // lblvcode
            // 
            this.lblvcode.AutoSize = true;
            this.lblvcode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblvcode.Location = new System.Drawing.Point(106, 374);
            this.lblvcode.Name = "lblvcode";
            this.lblvcode.Size = new System.Drawing.Size(56, 14);
            this.lblvcode.TabIndex = 256;
            this.lblvcode.Text = "验证码:";
            // 
            // pic_Close
            // 
            this.pic_Close.Image = ((System.Drawing.Image)(resources.GetObject("pic_Close.Image")));
            this.pic_Close.Location = new System.Drawing.Point(425, 26);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(15, 16);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Close.TabIndex = 255;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // btn_saveItem
            // 
            this.btn_saveItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_saveItem.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_saveItem.Location = new System.Drawing.Point(160, 426);
            this.btn_saveItem.Name = "btn_saveItem";
            this.btn_saveItem.Size = new System.Drawing.Size(128, 32);
            this.btn_saveItem.TabIndex = 254;
            this.btn_saveItem.Text = "立即注册";
            this.btn_saveItem.UseVisualStyleBackColor = false;
            this.btn_saveItem.Click += new System.EventHandler(this.btn_saveItem_Click);
            // 
            // lblempno
            // 
            this.lblempno.AutoSize = true;
            this.lblempno.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblempno.Location = new System.Drawing.Point(92, 83);
            this.lblempno.Name = "lblempno";
            this.lblempno.Size = new System.Drawing.Size(70, 14);
            this.lblempno.TabIndex = 253;
            this.lblempno.Text = "手机帐号:";
            // 
            // lblpwd
            // 
            this.lblpwd.AutoSize = true;
            this.lblpwd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpwd.Location = new System.Drawing.Point(92, 181);
            this.lblpwd.Name = "lblpwd";
            this.lblpwd.Size = new System.Drawing.Size(70, 14);
            this.lblpwd.TabIndex = 252;
            this.lblpwd.Text = "密    码:";
            this.lblpwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_emplyeePaspasswordword
            // 
            this.txt_emplyeePaspasswordword.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_emplyeePaspasswordword.Location = new System.Drawing.Point(172, 177);
            this.txt_emplyeePaspasswordword.MaxLength = 11;
            this.txt_emplyeePaspasswordword.Name = "txt_emplyeePaspasswordword";
            this.txt_emplyeePaspasswordword.PasswordChar = '*';
            this.txt_emplyeePaspasswordword.PasswordValue = "";
            this.txt_emplyeePaspasswordword.Size = new System.Drawing.Size(185, 23);
            this.txt_emplyeePaspasswordword.TabIndex = 3;
            this.txt_emplyeePaspasswordword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_emplyeePaspasswordword_KeyDown);
            this.txt_emplyeePaspasswordword.Leave += new System.EventHandler(this.txt_emplyeePaspasswordword_Leave);
            // 
            // cbo_technicalrank
            // 
            this.cbo_technicalrank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_technicalrank.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_technicalrank.Location = new System.Drawing.Point(172, 274);
            this.cbo_technicalrank.Name = "cbo_technicalrank";
            this.cbo_technicalrank.Size = new System.Drawing.Size(185, 22);
            this.cbo_technicalrank.TabIndex = 8;
            this.cbo_technicalrank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_technicalrank_KeyDown);
            this.cbo_technicalrank.Leave += new System.EventHandler(this.cbo_technicalrank_Leave);
            // 
            // lbltechnicalrank
            // 
            this.lbltechnicalrank.AutoSize = true;
            this.lbltechnicalrank.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltechnicalrank.Location = new System.Drawing.Point(92, 278);
            this.lbltechnicalrank.Name = "lbltechnicalrank";
            this.lbltechnicalrank.Size = new System.Drawing.Size(70, 14);
            this.lbltechnicalrank.TabIndex = 249;
            this.lbltechnicalrank.Text = "岗    位:";
            // 
            // txt_lastname
            // 
            this.txt_lastname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_lastname.Location = new System.Drawing.Point(172, 128);
            this.txt_lastname.MaxLength = 20;
            this.txt_lastname.Name = "txt_lastname";
            this.txt_lastname.Size = new System.Drawing.Size(185, 23);
            this.txt_lastname.TabIndex = 2;
            this.txt_lastname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_lastname_KeyDown);
            this.txt_lastname.Leave += new System.EventHandler(this.txt_lastname_Leave);
            // 
            // lblname
            // 
            this.lblname.AutoSize = true;
            this.lblname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblname.Location = new System.Drawing.Point(92, 132);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(70, 14);
            this.lblname.TabIndex = 241;
            this.lblname.Text = "姓    名:";
            // 
            // txt_empno
            // 
            this.txt_empno.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_empno.Location = new System.Drawing.Point(172, 79);
            this.txt_empno.MaxLength = 11;
            this.txt_empno.Name = "txt_empno";
            this.txt_empno.Size = new System.Drawing.Size(185, 23);
            this.txt_empno.TabIndex = 1;
            this.txt_empno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_empno_KeyDown);
            this.txt_empno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_empno_KeyPress);
            this.txt_empno.Leave += new System.EventHandler(this.txt_empno_Leave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(214)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(458, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 258;
            this.pictureBox1.TabStop = false;
            // 
            // lblhjalririaname
            // 
            this.lblhjalririaname.AutoSize = true;
            this.lblhjalririaname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblhjalririaname.Location = new System.Drawing.Point(92, 326);
            this.lblhjalririaname.Name = "lblhjalririaname";
            this.lblhjalririaname.Size = new System.Drawing.Size(70, 14);
            this.lblhjalririaname.TabIndex = 259;
            this.lblhjalririaname.Text = "所属医院:";
            // 
            // cbo_hjalririaname
            // 
            this.cbo_hjalririaname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_hjalririaname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_hjalririaname.Location = new System.Drawing.Point(172, 322);
            this.cbo_hjalririaname.Name = "cbo_hjalririaname";
            this.cbo_hjalririaname.Size = new System.Drawing.Size(185, 22);
            this.cbo_hjalririaname.TabIndex = 9;
            this.cbo_hjalririaname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_hjalririaname_KeyDown);
            this.cbo_hjalririaname.Leave += new System.EventHandler(this.cbo_hjalririaname_Leave);
            // 
            // lblphoneprompt
            // 
            this.lblphoneprompt.AutoSize = true;
            this.lblphoneprompt.ForeColor = System.Drawing.Color.Red;
            this.lblphoneprompt.Location = new System.Drawing.Point(175, 109);
            this.lblphoneprompt.Name = "lblphoneprompt";
            this.lblphoneprompt.Size = new System.Drawing.Size(113, 12);
            this.lblphoneprompt.TabIndex = 261;
            this.lblphoneprompt.Text = "手机号码不能为空！";
            this.lblphoneprompt.Visible = false;
            // 
            // lbltechnicalrankprompt
            // 
            this.lbltechnicalrankprompt.AutoSize = true;
            this.lbltechnicalrankprompt.ForeColor = System.Drawing.Color.Red;
            this.lbltechnicalrankprompt.Location = new System.Drawing.Point(175, 303);
            this.lbltechnicalrankprompt.Name = "lbltechnicalrankprompt";
            this.lbltechnicalrankprompt.Size = new System.Drawing.Size(77, 12);
            this.lbltechnicalrankprompt.TabIndex = 262;
            this.lbltechnicalrankprompt.Text = "请选择岗位！";
            this.lbltechnicalrankprompt.Visible = false;
            // 
            // lblpwdprompt
            // 
            this.lblpwdprompt.AutoSize = true;
            this.lblpwdprompt.ForeColor = System.Drawing.Color.Red;
            this.lblpwdprompt.Location = new System.Drawing.Point(175, 207);
            this.lblpwdprompt.Name = "lblpwdprompt";
            this.lblpwdprompt.Size = new System.Drawing.Size(89, 12);
            this.lblpwdprompt.TabIndex = 266;
            this.lblpwdprompt.Text = "密码不能为空！";
            this.lblpwdprompt.Visible = false;
            // 
            // lblnameprompt
            // 
            this.lblnameprompt.AutoSize = true;
            this.lblnameprompt.ForeColor = System.Drawing.Color.Red;
            this.lblnameprompt.Location = new System.Drawing.Point(175, 158);
            this.lblnameprompt.Name = "lblnameprompt";
            this.lblnameprompt.Size = new System.Drawing.Size(89, 12);
            this.lblnameprompt.TabIndex = 267;
            this.lblnameprompt.Text = "姓名不能为空！";
            this.lblnameprompt.Visible = false;
            // 
            // lblhopitalprompt
            // 
            this.lblhopitalprompt.AutoSize = true;
            this.lblhopitalprompt.ForeColor = System.Drawing.Color.Red;
            this.lblhopitalprompt.Location = new System.Drawing.Point(175, 351);
            this.lblhopitalprompt.Name = "lblhopitalprompt";
            this.lblhopitalprompt.Size = new System.Drawing.Size(89, 12);
            this.lblhopitalprompt.TabIndex = 268;
            this.lblhopitalprompt.Text = "请选择所属医院";
            this.lblhopitalprompt.Visible = false;
            // 
            // lblpwdprompt2
            // 
            this.lblpwdprompt2.AutoSize = true;
            this.lblpwdprompt2.ForeColor = System.Drawing.Color.Red;
            this.lblpwdprompt2.Location = new System.Drawing.Point(175, 256);
            this.lblpwdprompt2.Name = "lblpwdprompt2";
            this.lblpwdprompt2.Size = new System.Drawing.Size(89, 12);
            this.lblpwdprompt2.TabIndex = 272;
            this.lblpwdprompt2.Text = "密码不能为空！";
            this.lblpwdprompt2.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(92, 230);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 271;
            this.label2.Text = "确认密码:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_emplyeePaspasswordword2
            // 
            this.txt_emplyeePaspasswordword2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_emplyeePaspasswordword2.Location = new System.Drawing.Point(172, 226);
            this.txt_emplyeePaspasswordword2.MaxLength = 11;
            this.txt_emplyeePaspasswordword2.Name = "txt_emplyeePaspasswordword2";
            this.txt_emplyeePaspasswordword2.PasswordChar = '*';
            this.txt_emplyeePaspasswordword2.PasswordValue = "";
            this.txt_emplyeePaspasswordword2.Size = new System.Drawing.Size(185, 23);
            this.txt_emplyeePaspasswordword2.TabIndex = 4;
            this.txt_emplyeePaspasswordword2.Leave += new System.EventHandler(this.txt_emplyeePaspasswordword2_Leave);
            // 
            // lblSendYZM
            // 
            this.lblSendYZM.AutoSize = true;
            this.lblSendYZM.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblSendYZM.Location = new System.Drawing.Point(295, 376);
            this.lblSendYZM.Name = "lblSendYZM";
            this.lblSendYZM.Size = new System.Drawing.Size(89, 12);
            this.lblSendYZM.TabIndex = 273;
            this.lblSendYZM.Text = "没有收到验证码";
            this.lblSendYZM.Visible = false;
            this.lblSendYZM.Click += new System.EventHandler(this.lblSendYZM_Click);
            this.lblSendYZM.MouseLeave += new System.EventHandler(this.lblSendYZM_MouseLeave);
            this.lblSendYZM.MouseHover += new System.EventHandler(this.lblSendYZM_MouseHover);
            // 
            // lblvcodeprompt
            // 
            this.lblvcodeprompt.AutoSize = true;
            this.lblvcodeprompt.ForeColor = System.Drawing.Color.Red;
            this.lblvcodeprompt.Location = new System.Drawing.Point(175, 404);
            this.lblvcodeprompt.Name = "lblvcodeprompt";
            this.lblvcodeprompt.Size = new System.Drawing.Size(89, 12);
            this.lblvcodeprompt.TabIndex = 269;
            this.lblvcodeprompt.Text = "请输入验证码！";
            this.lblvcodeprompt.Visible = false;
            // 
            // frmUserInfoRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(458, 460);
            this.Controls.Add(this.lblSendYZM);
            this.Controls.Add(this.lblpwdprompt2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_emplyeePaspasswordword2);
            this.Controls.Add(this.lblvcodeprompt);
            this.Controls.Add(this.lblhopitalprompt);
            this.Controls.Add(this.lblnameprompt);
            this.Controls.Add(this.lblpwdprompt);
            this.Controls.Add(this.lbltechnicalrankprompt);
            this.Controls.Add(this.lblphoneprompt);
            this.Controls.Add(this.cbo_hjalririaname);
            this.Controls.Add(this.lblhjalririaname);
            this.Controls.Add(this.txt_vcode);
            this.Controls.Add(this.lblvcode);
            this.Controls.Add(this.pic_Close);
            this.Controls.Add(this.btn_saveItem);
            this.Controls.Add(this.lblempno);
            this.Controls.Add(this.lblpwd);
            this.Controls.Add(this.txt_emplyeePaspasswordword);
            this.Controls.Add(this.cbo_technicalrank);
            this.Controls.Add(this.lbltechnicalrank);
            this.Controls.Add(this.txt_lastname);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.txt_empno);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmUserInfoRegister";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户注册";
            this.Load += new System.EventHandler(this.frmUserInfoRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
