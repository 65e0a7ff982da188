/*
 * A modal picker that lets the user choose one custom group from a drop-down list and hands the
 * choice back through m_objLISCustomGroup. The caller fills m_objLISCustomGroupArr before the form
 * loads. Load places a fixed placeholder entry first and the caller's groups after it. OK stores
 * the selected object and returns DialogResult.OK; Cancel clears the field and returns
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
namespace jalmeDor.Lis.Base.Gui
{
	/// <summary>
	/// 设置专业组窗体
	/// </summary>
	public class frmCustomGroupLogin : System.Windows.Forms.Form
	{
		/// <summary>
		/// 专业组集合
		/// </summary>
		internal jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO[] m_objLISCustomGroupArr=null;
		/// <summary>
		/// 专业组对象
		/// </summary>
		internal jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO m_objLISCustomGroup=null;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox m_cboCustomGroup;
		private System.Windows.Forms.Label label1;
		private PinkieControls.ButtonXP m_cmdOK;
		private PinkieControls.ButtonXP m_cmdCancel;

		public frmCustomGroupLogin()
		{
			InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomGroupLogin));
			this.m_cboCustomGroup = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_cmdOK = new PinkieControls.ButtonXP();
			this.m_cmdCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// m_cboCustomGroup
			// 
			this.m_cboCustomGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboCustomGroup.FormattingEnabled = true;
			this.m_cboCustomGroup.Location = new System.Drawing.Point(83, 47);
			this.m_cboCustomGroup.Name = "m_cboCustomGroup";
			this.m_cboCustomGroup.Size = new System.Drawing.Size(202, 22);
			this.m_cboCustomGroup.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "专业组:";
			// 
			// m_cmdOK
			// 
			this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdOK.DefaultScheme = true;
			this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdOK.Hint = "";
			this.m_cmdOK.Location = new System.Drawing.Point(83, 107);
			this.m_cmdOK.Name = "m_cmdOK";
			this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdOK.Size = new System.Drawing.Size(62, 28);
			this.m_cmdOK.TabIndex = 2;
			this.m_cmdOK.Text = "确定";
			this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
			// 
			// m_cmdCancel
			// 
			this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdCancel.DefaultScheme = true;
			this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cmdCancel.Hint = "";
			this.m_cmdCancel.Location = new System.Drawing.Point(176, 107);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdCancel.Size = new System.Drawing.Size(62, 28);
			this.m_cmdCancel.TabIndex = 2;
			this.m_cmdCancel.Text = "取消";
			this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
			// 
			// frmCustomGroupLogin
			// 
			this.AcceptButton = this.m_cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_cmdCancel;
			this.ClientSize = new System.Drawing.Size(311, 172);
			this.ControlBox = false;
			this.Controls.Add(this.m_cmdCancel);
			this.Controls.Add(this.m_cmdOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_cboCustomGroup);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmCustomGroupLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "专业组";
			this.Load += new System.EventHandler(this.frmCustomGroupLogin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void frmCustomGroupLogin_Load(object sender, System.EventArgs e)
		{
			// The placeholder is added first and selected, so pressing OK without touching the
			// list returns this object rather than null.
			jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO objVO=new jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO();
			objVO.m_strCUSTOM_GROUP_ID_CHR=""; 
			objVO.m_strCUTOM_GROUP_NAME_CHR="全部" ;
			objVO.m_intStatus_int=1; 
			objVO.m_strCategoryArr=null;
			this.m_cboCustomGroup.Items.Add(objVO);
			this.m_cboCustomGroup.SelectedIndex=0;
			
			// A null or empty array leaves the placeholder as the only choice.
			if( this.m_objLISCustomGroupArr != null &&  this.m_objLISCustomGroupArr.Length > 0 )
			{
				this.m_cboCustomGroup.Items.AddRange( this.m_objLISCustomGroupArr );
			}
		}

		private void m_cmdOK_Click(object sender, System.EventArgs e)
		{
			jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO objCustomGroup=this.m_cboCustomGroup.SelectedItem as jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO;
			if(objCustomGroup==null)
			{
				this.m_objLISCustomGroup=null;
			}
			else
			{
				this.m_objLISCustomGroup=objCustomGroup;
			}
			// The OK button's own DialogResult is None, so this assignment is what makes
			// ShowDialog report OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.m_objLISCustomGroup=null;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
