/*
 * A user control that shows a DataWindow report in print-preview mode, with a toolbar for content
 * zoom, page zoom, rulers, printer choice, printing and Excel export. The constructor points the
 * DataWindow at default library and object settings. Callers then call ResetContol with the two
 * percentages. It sorts, regroups, turns on preview and applies both zooms. Every toolbar handler
 * changes the same DataWindow through Modify expressions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;

namespace jalmeDor.Base.CustomReport.Gui
{
	public class UCtlDwPrtPreview : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		#region
		private Sybase.DataWindow.DataWindowControl m_dwPrint;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button m_cmcPrint;
		private System.Windows.Forms.Button m_cmdPinter; 
		internal System.Windows.Forms.NumericUpDown m_FontNumUpDown;
		internal System.Windows.Forms.ComboBox m_combPre;
		internal System.Windows.Forms.CheckBox m_ckbRulers;
		#endregion

		/// <summary>
		/// 返回来源数据窗口
		/// </summary>
		public Sybase.DataWindow.DataWindowControl SouceDatewindow
		{
			get{return this.m_dwPrint;}
		}


		/// <summary>
		/// 打印预览内容字体比例
		/// </summary>
		public int FontPre
		{
			get{return (int)this.m_FontNumUpDown.Value;}
			set
			{
				// NumericUpDown throws ArgumentOutOfRangeException for values outside 50–300.
				// Setting a different value also raises ValueChanged, which reapplies the zoom.
				this.m_FontNumUpDown.Value = value;
			}
		}


		/// <summary>
		/// 打印内容预览比例
		/// </summary>
		public int ShowPre
		{
			// Parses the combo text with its trailing '%' removed, so "125%" gives 125. Text that
			// is not a number makes int.Parse throw.
			get{return int.Parse(this.m_combPre.Text.TrimEnd('%'));}
			set{this.m_combPre.Text = string.Format("{0}%", value);}
		}


		public void ResetContol( int p_intFontPre, int p_intShowPre )
		{
			// Without a library list and a DataWindow object there is nothing to preview, so the
			// method reports an error and stops.
			if( this.m_dwPrint.LibraryList == String.Empty||
				this.m_dwPrint.DataWindowObject == String.Empty)
			{
				MessageBox.Show("没有指定源数据窗口。", "错误");
				return;
			}
			
			try
			{
				FontPre = p_intFontPre;
				ShowPre = p_intShowPre;
				m_dwPrint.Sort();
				m_dwPrint.CalculateGroups();
				this.m_dwPrint.Modify("datawindow.print.preview=yes datawindow.print.preview.rulers=yes");
				this.Text = this.m_dwPrint.Describe("datawindow.print.documentname") + "预览";
				// The handlers are called directly so both zooms are applied even when the new
				// values match the current ones and no change event fires.
				this.m_FontNumUpDown_ValueChanged( null, null );
				this.m_combPre_SelectedIndexChanged( null, null );
			}
			catch ( Exception err )
			{
				DWErrorHandler.HandleDWException( err ); 
			}
		}




		public UCtlDwPrtPreview()
		{
			InitializeComponent();

			this.m_dwPrint.LibraryList = ReportProperty.DWPBLPATH_DEFAULT;
			this.m_dwPrint.DataWindowObject = ReportProperty.DWSRD_DEFAULT;
		}
		#region 释放资源
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion



		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.m_dwPrint = new Sybase.DataWindow.DataWindowControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.m_FontNumUpDown = new System.Windows.Forms.NumericUpDown();
			this.m_combPre = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_cmcPrint = new System.Windows.Forms.Button();
			this.m_cmdPinter = new System.Windows.Forms.Button();
			this.m_ckbRulers = new System.Windows.Forms.CheckBox();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_FontNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// m_dwPrint
			// 
			this.m_dwPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dwPrint.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.Fixed3D;
			this.m_dwPrint.DataWindowObject = "";
			this.m_dwPrint.LibraryList = "";
			this.m_dwPrint.Location = new System.Drawing.Point(3, 36);
			this.m_dwPrint.Name = "m_dwPrint";
			this.m_dwPrint.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
			this.m_dwPrint.Size = new System.Drawing.Size(983, 579);
			this.m_dwPrint.TabIndex = 1;
			this.m_dwPrint.Text = "dataWindowControl1";
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this.m_FontNumUpDown);
			this.panel2.Controls.Add(this.m_combPre);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.m_cmcPrint);
			this.panel2.Controls.Add(this.m_cmdPinter);
			this.panel2.Controls.Add(this.m_ckbRulers);
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(983, 33);
			this.panel2.TabIndex = 3;
			// 
			// m_FontNumUpDown
			// 
			this.m_FontNumUpDown.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.m_FontNumUpDown.Location = new System.Drawing.Point(65, 5);
			this.m_FontNumUpDown.Maximum = new decimal(new int[] {
			300,
			0,
			0,
			0});
			this.m_FontNumUpDown.Minimum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.m_FontNumUpDown.Name = "m_FontNumUpDown";
			this.m_FontNumUpDown.Size = new System.Drawing.Size(59, 23);
			this.m_FontNumUpDown.TabIndex = 10000;
			this.m_FontNumUpDown.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.m_FontNumUpDown.ValueChanged += new System.EventHandler(this.m_FontNumUpDown_ValueChanged);
			// 
			// m_combPre
			// 
			this.m_combPre.FormattingEnabled = true;
			this.m_combPre.Items.AddRange(new object[] {
			"500%",
			"200%",
			"150%",
			"125%",
			"100%",
			"75%",
			"50%",
			"25%",
			"10%"});
			this.m_combPre.Location = new System.Drawing.Point(192, 5);
			this.m_combPre.Name = "m_combPre";
			this.m_combPre.Size = new System.Drawing.Size(66, 22);
			this.m_combPre.TabIndex = 10010;
			this.m_combPre.Text = "100%";
			this.m_combPre.SelectedIndexChanged += new System.EventHandler(this.m_combPre_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 14);
			this.label2.TabIndex = 17;
			this.label2.Text = "字体比例";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(130, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 14);
			this.label1.TabIndex = 16;
			this.label1.Text = "页面比例";
			// 
			// m_cmcPrint
			// 
			this.m_cmcPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.m_cmcPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmcPrint.Location = new System.Drawing.Point(898, 1);
			this.m_cmcPrint.Name = "m_cmcPrint";
			this.m_cmcPrint.Size = new System.Drawing.Size(86, 31);
			this.m_cmcPrint.TabIndex = 10040;
			this.m_cmcPrint.Text = "打 印(&P)";
			this.m_cmcPrint.UseVisualStyleBackColor = false;
			this.m_cmcPrint.Click += new System.EventHandler(this.m_cmcPrint_Click);
			// 
			// m_cmdPinter
			// 
			this.m_cmdPinter.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.m_cmdPinter.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdPinter.Location = new System.Drawing.Point(803, 1);
			this.m_cmdPinter.Name = "m_cmdPinter";
			this.m_cmdPinter.Size = new System.Drawing.Size(86, 31);
			this.m_cmdPinter.TabIndex = 10030;
			this.m_cmdPinter.Text = "打印机(&T)";
			this.m_cmdPinter.UseVisualStyleBackColor = false;
			this.m_cmdPinter.Click += new System.EventHandler(this.m_cmdPinter_Click);
			// 
			// m_ckbRulers
			// 
			this.m_ckbRulers.AutoSize = true;
			this.m_ckbRulers.BackColor = System.Drawing.SystemColors.Control;
			this.m_ckbRulers.Checked = true;
			this.m_ckbRulers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_ckbRulers.Location = new System.Drawing.Point(262, 7);
			this.m_ckbRulers.Name = "m_ckbRulers";
			this.m_ckbRulers.Size = new System.Drawing.Size(82, 18);
			this.m_ckbRulers.TabIndex = 10020;
			this.m_ckbRulers.Text = "显示标尺";
			this.m_ckbRulers.UseVisualStyleBackColor = false;
			this.m_ckbRulers.CheckedChanged += new System.EventHandler(this.m_ckbRulers_CheckedChanged);
			// 
			// UCtlDwPrtPreview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_dwPrint);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "UCtlDwPrtPreview";
			this.Size = new System.Drawing.Size(996, 619);
			this.Load += new System.EventHandler(this.UCtlDwPrtPreview_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_FontNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		private void UCtlDwPrtPreview_Load( object sender, EventArgs e )
		{ 
		}

		private void m_cmdPinter_Click( object sender, EventArgs e )
		{
			this.m_dwPrint.PrintProperties.Prompt = true;

			// The prompt flag set above makes the printer dialog appear. Preview mode is then
			// switched back on.
			this.m_dwPrint.PrintDialog(true); //设置当前的打印纸和打印机
			this.m_dwPrint.Modify("datawindow.print.preview=yes datawindow.print.preview.rulers=yes");
		}


		private void m_FontNumUpDown_ValueChanged( object sender, EventArgs e )
		{ 
			try
			{
				string str = this.m_dwPrint.Describe("DataWindow.Processing");
				if ( str != "3" ) 
				{ 
					// The spinner value, from 50 to 300 in steps of 5, becomes the DataWindow
					// zoom. Sorting and group calculation are then rerun. Any exception is
					// swallowed.
					this.m_dwPrint.Modify("DataWindow.Zoom =" + this.m_FontNumUpDown.Value.ToString() );
					this.m_dwPrint.Sort();
					this.m_dwPrint.CalculateGroups();
				} 
			}
			catch{}
		}
 
		private void m_combPre_SelectedIndexChanged( object sender, EventArgs e )
		{
			string txt = this.m_combPre.Text;
			// "75%" gives i = 2 and the zoom "75". Text without '%' gives -1, so Substring throws
			// and the catch leaves the zoom unchanged.
			int i = txt.IndexOf('%');
			try
			{
				string ss = txt.Substring(0,i);
				this.m_dwPrint.Modify("datawindow.print.preview.Zoom =" + ss );
			}
			catch{}
		} 
 
		private void m_cmdReturn_Click( object sender, EventArgs e )
		{
		}
 
		private void m_cmcPrint_Click( object sender, EventArgs e )
		{
			this.m_dwPrint.Print( true );
		}

		private void m_ckbRulers_CheckedChanged( object sender, EventArgs e )
		{
			if( this.m_ckbRulers.Checked )
			{
				this.m_dwPrint.Modify("datawindow.print.preview.rulers=yes"); 
			}
			else
			{
				this.m_dwPrint.Modify("datawindow.print.preview.rulers=no"); 
			}
		}

		public void m_mthExport()
		{
			SaveFileDialog aSaveFileDialog = new SaveFileDialog();
			aSaveFileDialog.Filter = "Excel files (*.xls)|*.xls";
			aSaveFileDialog.FilterIndex =0 ;
			aSaveFileDialog.RestoreDirectory =true;
			aSaveFileDialog.CreatePrompt = true;
			aSaveFileDialog.Title ="导出Excel文件到";
			// Cancelling the dialog returns without writing a file.
			if (aSaveFileDialog.ShowDialog()!=DialogResult.OK)
				return;

			this.m_dwPrint.SaveAs(aSaveFileDialog.FileName,FileSaveAsType.Excel,true,FileSaveAsEncoding.ANSI);
		}

		#endregion
	}
}
