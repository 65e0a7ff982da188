/*
 * A topmost notice window that slides up from the bottom-right of the primary screen's working
 * area, pauses, slides back down and hides, so one instance can be reused. m_mthShowInfo sizes the
 * window, fills the rich text box and calls m_mthShow. m_mthShow resets the timers and the
 * position, then starts the upward timer. Three timers run in a chain: the up timer moves the
 * window until it is fully shown and, if auto-close is on, starts the waiting timer. The waiting
 * timer fires once and starts the down timer, whose final Close is turned into a hide by
 * FormClosing unless M_blnRealClose is true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Lis.Base.Gui
{
	/// <summary>
	/// 在界面右下角显示信息提示框 显示操作结果 下方向上方弹出窗体 只显示一个窗体 
	/// 每次显示结果只修改widows显示信息即可
	/// </summary>
	public class frmShowMsg : System.Windows.Forms.Form
	{
		/// <summary>
		/// When false, FormClosing cancels the close and only hides the window. m_mthShow sets it
		/// back to false on every show.
		/// </summary>
		private bool _blnRealClose;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox m_picIcon;
		private System.Windows.Forms.Timer m_MoveUpTimer;
		private System.Windows.Forms.Timer m_MoveDownTimer;
		private System.Windows.Forms.Timer m_WaitingTimer;
		private System.Windows.Forms.ImageList m_imgIcon;
		private System.Windows.Forms.Label m_lblMsg;
		private System.Windows.Forms.RichTextBox m_rtxtMsg;
		/// <summary>
		/// Timer intervals in milliseconds: 10 per sliding step up or down, 1500 for the pause.
		/// </summary>
		private int m_intMoveUpTimes=10;
		private int m_intMoveDownTimes=10;
		private int m_intWaitingTimes=1500;
		/// <summary>
		/// 每次窗体移动的像素数
		/// </summary>
		private int m_intMovePoints=10;
		private int _intShowStatus=1;
		private bool _blnAutoClose =true;
		#region  属性
		/// <summary>
		/// 信息显示状态 1指示成功显示 0 指示不成功显示
		/// </summary>
		public int M_intShowStatus
		{
			get{ return _intShowStatus;}
			set{_intShowStatus=value;}
		}

		/// <summary>
		/// 是否需要窗体在xx秒后自动关闭
		/// </summary>
		public bool M_blnAutoClose
		{
			get { return _blnAutoClose; }
			set { _blnAutoClose = value; }
		}

	/// <summary>
	/// 是否在窗体关闭的时候真正关闭窗体 true真正关闭窗体
	/// </summary>
		public bool M_blnRealClose
		{
			get { return _blnRealClose; }
			set { _blnRealClose = value; }
		}


		#endregion

		public frmShowMsg()
		{
			InitializeComponent();
		}

		private void frmShowMsg_Load(object sender, System.EventArgs e)
		{
			//防止在设计显示时出现的问题
			System.Drawing.Point lpt=new Point();
			System.Drawing.Rectangle fm=System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			// X is the working width minus the form width, and Y is the working height, so the
			// form's top edge starts at the bottom of the working area, out of view.
			lpt=new System.Drawing.Point(fm.Width-this.Width,System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);
			Location = lpt;  
		}


		/// <summary>
		/// 设置窗体的初始化位置
		/// </summary>
		internal void m_mthSetInitLocation()
		{
			m_MoveUpTimer.Interval=m_intMoveUpTimes;
			m_MoveUpTimer.Enabled=false; 
			m_MoveDownTimer.Interval=m_intMoveDownTimes;
			m_MoveDownTimer.Enabled=false;
			m_WaitingTimer.Interval=m_intWaitingTimes;
			m_WaitingTimer.Enabled=false;  
			//重置窗体的位置
			System.Drawing.Point lpt=new Point();
			System.Drawing.Rectangle fm=System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			lpt=new System.Drawing.Point(fm.Width-this.Width,System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);
			Location = lpt;  
		}
	 
		/// <summary>
		/// 窗体向上弹出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_MoveUpTimer_Tick(object sender, System.EventArgs e)
		{
			//窗体上弹
			System.Drawing.Point lpt=new Point();
			System.Drawing.Point b=Location; 
			lpt=new System.Drawing.Point(b.X,Location.Y-m_intMovePoints);//Y是向上弹出
			Location=lpt;  
			// Each tick raises the window 10 pixels. The visible height plus a 5-pixel margin is
			// compared with Height. With Height 160, after n ticks intRow is 10n+5, so it stops at
			// n=16 with the window fully shown.
			int intRow = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height -lpt.Y ;
			intRow=intRow+5;
			if(intRow>=this.Height)
			{
				m_MoveUpTimer.Stop();
				//可设置停止时间
				m_MoveUpTimer.Enabled=false;
				//设置窗体是否自动关闭
				if(M_blnAutoClose)
				{
					m_WaitingTimer.Enabled=true;
					m_WaitingTimer.Start();  
                   
				}  
			} 
			// Pumping messages lets the window repaint at each new position during the slide.
			System.Windows.Forms.Application.DoEvents(); 
		}
	 
		/// <summary>
		/// 窗体下落消失 窗体下落隐藏不结束 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_MoveDownTimer_Tick(object sender, System.EventArgs e)
		{
			System.Drawing.Point lpt=new Point();
			System.Drawing.Point a=Location; 
			lpt=new System.Drawing.Point(a.X,Location.Y+m_intMovePoints);//Y下落
			Location=lpt;
			int intRow= System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - lpt.Y ;
			// The slide stops once the top edge reaches the working area's bottom, with the window
			// out of view.
			if(intRow<=0 )
			{
				m_MoveDownTimer.Stop();
				//可设置
				m_MoveDownTimer.Enabled=false;
				 
				//关闭时直接隐藏窗体不结束.可重启 
				Close();
			}
			System.Windows.Forms.Application.DoEvents(); 
		}
	 
		/// <summary>
		/// 窗体停留和暂停
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_WaitingTimer_Tick(object sender, System.EventArgs e)
		{
			// Stopping here makes the pause fire only once before the downward slide begins.
			m_WaitingTimer.Stop();
			m_WaitingTimer.Enabled=false;

			m_MoveDownTimer.Enabled=true;
			m_MoveDownTimer.Start();
			System.Windows.Forms.Application.DoEvents(); 
		}

		private void frmShowMsg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this._blnRealClose)
			{
				// On a real close the timer fields are cleared and the close is allowed to
				// proceed.
				this.m_MoveUpTimer=null;
				this.m_WaitingTimer =null;
				this.m_MoveDownTimer =null;
				return;
			}
			this.Visible = false;
			e.Cancel = true;
		}

		/// <summary>
		/// 显示窗体信息
		/// </summary>
		internal void m_mthShow()
		{
			//设置窗体初始化位置
			m_mthSetInitLocation();
			M_blnRealClose = false;  
			this.Visible = true;
			//上升
			m_MoveUpTimer.Enabled=true;
			m_MoveUpTimer.Start(); 
			base.Show();
		}

		/// <summary>
		/// 设置显示信息
		/// </summary>
		/// <param name="p_strMsgArr"></param>
		public void m_mthShowInfo(string[] p_strMsgArr,bool p_blnAutoClose)
		{
			//设置窗体大小
			this.Size=new Size(260,160);
			//设置窗体风格--普通窗体边框
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			//放大窗体字体
			this.m_rtxtMsg.Dock=DockStyle.Fill;
			this.m_rtxtMsg.BringToFront();
			this.m_rtxtMsg.ZoomFactor=1.5F;
            //设置信息是否显示自动关闭
            this.M_blnAutoClose = p_blnAutoClose;
			this.m_rtxtMsg.Clear();
			// A null or empty array leaves the box empty. Each message otherwise gets its own
			// line.
			if(p_strMsgArr!=null &&  p_strMsgArr.Length>0 )
			{
				for(int i=0;i<p_strMsgArr.Length;i++)
				{
					this.m_rtxtMsg.AppendText(p_strMsgArr[i]);
					this.m_rtxtMsg.AppendText("\r\n");
				}
			}
			//显示此窗体
			this.m_mthShow();
		}

		/// <summary>
		/// 设置指示图片的位置区域
		/// </summary>
		/// <param name="p_enuOperaStatus"></param>
		public void m_mthShowStatus(enuOperationaStatus p_enuOperaStatus)
		{
			 
		}

		protected override void Dispose( bool disposing ) 
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowMsg));
			this.m_picIcon = new System.Windows.Forms.PictureBox();
			this.m_MoveUpTimer = new System.Windows.Forms.Timer(this.components);
			this.m_MoveDownTimer = new System.Windows.Forms.Timer(this.components);
			this.m_WaitingTimer = new System.Windows.Forms.Timer(this.components);
			this.m_imgIcon = new System.Windows.Forms.ImageList(this.components);
			this.m_lblMsg = new System.Windows.Forms.Label();
			this.m_rtxtMsg = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_picIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// m_picIcon
			// 
			this.m_picIcon.Location = new System.Drawing.Point(8, 37);
			this.m_picIcon.Name = "m_picIcon";
			this.m_picIcon.Size = new System.Drawing.Size(45, 43);
			this.m_picIcon.TabIndex = 0;
			this.m_picIcon.TabStop = false;
			// 
			// m_MoveUpTimer
			// 
			this.m_MoveUpTimer.Tick += new System.EventHandler(this.m_MoveUpTimer_Tick);
			// 
			// m_MoveDownTimer
			// 
			this.m_MoveDownTimer.Tick += new System.EventHandler(this.m_MoveDownTimer_Tick);
			// 
			// m_WaitingTimer
			// 
			this.m_WaitingTimer.Tick += new System.EventHandler(this.m_WaitingTimer_Tick);
			// 
			// m_imgIcon
			// 
			this.m_imgIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgIcon.ImageStream")));
			this.m_imgIcon.TransparentColor = System.Drawing.Color.Transparent;
			this.m_imgIcon.Images.SetKeyName(0, "CheckGrammarHS.png");
			this.m_imgIcon.Images.SetKeyName(1, "CheckSpellingHS.png");
			this.m_imgIcon.Images.SetKeyName(2, "saveHS.png");
			// 
			// m_lblMsg
			// 
			this.m_lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblMsg.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_lblMsg.Location = new System.Drawing.Point(67, 12);
			this.m_lblMsg.Name = "m_lblMsg";
			this.m_lblMsg.Size = new System.Drawing.Size(144, 46);
			this.m_lblMsg.TabIndex = 1;
			this.m_lblMsg.Text = "label1";
			this.m_lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_rtxtMsg
			// 
			this.m_rtxtMsg.BackColor = System.Drawing.SystemColors.Info;
			this.m_rtxtMsg.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_rtxtMsg.Location = new System.Drawing.Point(-22, 0);
			this.m_rtxtMsg.Name = "m_rtxtMsg";
			this.m_rtxtMsg.ReadOnly = true;
			this.m_rtxtMsg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.m_rtxtMsg.Size = new System.Drawing.Size(241, 135);
			this.m_rtxtMsg.TabIndex = 2;
			this.m_rtxtMsg.Text = "";
			this.m_rtxtMsg.ZoomFactor = 2F;
			// 
			// frmShowMsg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(219, 135);
			this.Controls.Add(this.m_rtxtMsg);
			this.Controls.Add(this.m_lblMsg);
			this.Controls.Add(this.m_picIcon);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmShowMsg";
			this.ShowInTaskbar = false;
			this.Text = "系统提示";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowMsg_FormClosing);
			this.Load += new System.EventHandler(this.frmShowMsg_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_picIcon)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
