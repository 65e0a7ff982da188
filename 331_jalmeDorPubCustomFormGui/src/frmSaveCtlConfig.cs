/*
 * Collects a name for saving a custom form and keeps the dialog open until the name is accepted.
 * The OK handler trims and checks the text. Unless the name equals the one given to the
 * constructor, it then asks the custom-form service whether the name already exists for the
 * current global m_OblGlobalHjalriria. The outcome is stored in m_blnCancelClose, and the Closing
 * handler copies that flag into e.Cancel, so a rejected name leaves the dialog open. The cancel
 * button clears the flag before closing, and callers read the accepted name through
 * m_mthGetNewFormName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.CustomForm.Gui
{
	/// <summary>
	/// frmSaveCtlConfig 的摘要说明。
	/// </summary>
	public class frmSaveCtlConfig : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		#region "控件"

		private System.Windows.Forms.Label lblNewFormName;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button m_cmdExit;
		protected System.Windows.Forms.TextBox m_txtNewFormName;
		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region "公用变量"

		/// <summary>
		/// Name supplied by the caller. When it is non-null, it prefills the text box on load, and
		/// if the user leaves it unchanged the duplicate check is skipped.
		/// </summary>
		string m_strFormName;

		bool m_blnCancelClose = false;//取消关闭窗体标识（以防连续弹出保存成功信息框）
		bool m_blnNotCheckName = false;//当现有报表名与正在保存的相同时，不作检查

		#endregion

		public frmSaveCtlConfig()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		#region  "新增函数"

		public frmSaveCtlConfig(string p_strFormName):this()
		{
			m_strFormName = p_strFormName;
		}

		#endregion

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveCtlConfig));
			this.lblNewFormName = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.m_cmdExit = new System.Windows.Forms.Button();
			this.m_txtNewFormName = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblNewFormName
			// 
			this.lblNewFormName.AutoSize = true;
			this.lblNewFormName.Font = new System.Drawing.Font("宋体", 10.5F);
			this.lblNewFormName.ForeColor = System.Drawing.Color.Black;
			this.lblNewFormName.Location = new System.Drawing.Point(8, 16);
			this.lblNewFormName.Name = "lblNewFormName";
			this.lblNewFormName.Size = new System.Drawing.Size(133, 14);
			this.lblNewFormName.TabIndex = 0;
			this.lblNewFormName.Text = "请输入表单的名称：";
			// 
			// cmdOK
			// 
			this.cmdOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.ForeColor = System.Drawing.Color.Black;
			this.cmdOK.Location = new System.Drawing.Point(152, 48);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(72, 28);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "确  定";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// m_cmdExit
			// 
			this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cmdExit.ForeColor = System.Drawing.Color.Black;
			this.m_cmdExit.Location = new System.Drawing.Point(240, 48);
			this.m_cmdExit.Name = "m_cmdExit";
			this.m_cmdExit.Size = new System.Drawing.Size(72, 28);
			this.m_cmdExit.TabIndex = 3;
			this.m_cmdExit.Text = "取  消";
			this.m_cmdExit.UseVisualStyleBackColor = false;
			this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
			// 
			// m_txtNewFormName
			// 
			this.m_txtNewFormName.AccessibleName = "NoDefault";
			this.m_txtNewFormName.BackColor = System.Drawing.Color.White;
			this.m_txtNewFormName.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_txtNewFormName.ForeColor = System.Drawing.Color.Black;
			this.m_txtNewFormName.Location = new System.Drawing.Point(152, 15);
			this.m_txtNewFormName.Name = "m_txtNewFormName";
			this.m_txtNewFormName.Size = new System.Drawing.Size(160, 23);
			this.m_txtNewFormName.TabIndex = 1;
			// 
			// frmSaveCtlConfig
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.m_cmdExit;
			this.ClientSize = new System.Drawing.Size(336, 93);
			this.Controls.Add(this.m_txtNewFormName);
			this.Controls.Add(this.m_cmdExit);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.lblNewFormName);
			this.Font = new System.Drawing.Font("宋体", 10.5F);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.Name = "frmSaveCtlConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "保存自定义表单";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSaveCtlConfig_Closing);
			this.Load += new System.EventHandler(this.frmSaveCtlConfig_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			if(m_txtNewFormName.Text.Trim() == "")
			{
				MessageBox.Show("请输入表单名称");
				m_blnCancelClose = true;
				return;
			}
			else if (m_txtNewFormName.Text.Length > 25)
			{
				// Length is counted on the untrimmed text, while emptiness uses the trimmed text,
				// so 24 letters plus two trailing spaces (26 characters) are rejected.
				MessageBox.Show("表单名称过长，只能输入25个字符");
				m_blnCancelClose = true;
				return;
			}
			else
			{
				if (m_strFormName != null)
				{
					// An unchanged name is not compared with stored names, and nothing in this
					// class clears the flag once it has been set.
					if (m_strFormName == m_mthGetNewFormName())
					{
						m_blnNotCheckName = true;
					}
				}
				if (m_blnNotCheckName)
				{
					m_blnCancelClose = false;
				}
				else
				{
					// Both unsubmitted and submitted names of this hjalriria are checked; the
					// second service call runs only when the first finds nothing.
					if (m_blnHaveExist() || m_blnHaveExistSubmit())
					{
						MessageBox.Show("该表单名已经存在，请重新输入");
						m_txtNewFormName.Focus();
						m_txtNewFormName.SelectAll();
						m_blnCancelClose = true;
					}
					else
						m_blnCancelClose = false;
				}
				this.Close();
			}
		}

		private bool m_blnHaveExist()
		{
			var proxy = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
			
			var isExist = proxy.m_blnCheckUnSubmitName(m_txtNewFormName.Text.Trim(), Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			return isExist;
		}

		private bool m_blnHaveExistSubmit()
		{
			var proxy = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();

			var isExist = proxy.m_blnCheckSubmitName(m_txtNewFormName.Text.Trim(), Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			return isExist;
		}

		//获取新表单名
		public string m_mthGetNewFormName()
		{
			// Returns the trimmed text, the same value that was passed to both existence checks.
			return m_txtNewFormName.Text.Trim();
		}

		private void frmSaveCtlConfig_Load(object sender, System.EventArgs e)
		{
			if(m_strFormName != null)
			m_txtNewFormName.Text = m_strFormName;
		}

		private void m_cmdExit_Click(object sender, System.EventArgs e)
		{
			m_blnCancelClose = false;
		}

		private void frmSaveCtlConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = m_blnCancelClose;
		}
	}
}
