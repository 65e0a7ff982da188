/*
 * A small dialog for entering the blood loss of one anesthesia record. On load it shows the
 * current value from the record control. OK or Enter parses the text, saves it through the
 * service, copies it to the control on success, and closes only after a successful save. Cancel or
 * Esc closes without saving. The hidden ButtonXP buttons share the same handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using jalmeDor.Ana.Control.Trend;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
	public class frmAnaBloodOutSet : System.Windows.Forms.Form
	{
        #region 窗体内部变量

        /// <summary>
        /// May be null. The box then starts at 0, and a save does not update any control.
        /// </summary>
        ctlAnaesthesiaRecord m_ctlRecord = null;
        int m_intAnaesthesiaID = 0;

        #endregion

        private System.ComponentModel.Container components = null;

		public frmAnaBloodOutSet(int p_intAnaesthesiaID,ctlAnaesthesiaRecord ctlRecord)
		{
            InitializeComponent();

            m_ctlRecord = ctlRecord;
            m_intAnaesthesiaID = p_intAnaesthesiaID;
		}

        #region 方法

        /// <summary>
        /// 限制textbox只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtBloodOut_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace (char 8) get through. Several dots or pasted text can
            // still reach the box, and m_blnReturnData rejects those with TryParse.
            if (e.KeyChar >= '0' && e.KeyChar <= '9') // 数字
            {
                return;
            }

            if (e.KeyChar == '.' || e.KeyChar == Convert.ToChar(8))
            {
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// 限制回车与Esc键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtBloodOut_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The handlers are called directly with null arguments, which they do not read.
                m_cmdOk_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_cmdCancel_Click(null, null);
            }
        }

        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_cmdOk_Click(object sender, System.EventArgs e)
        {
            // The form stays open when the text could not be parsed or nothing was saved.
            if (!m_blnReturnData())
                return;
            this.Close();
        }

        /// <summary>
        /// 界面数据显示
        /// </summary>
        private void m_mthLoadData()
        {
            decimal dmlValue = 0;
            if (m_ctlRecord != null)
                dmlValue = m_ctlRecord.m_dmlBloodOut;

            // The "##" format shows 0 as an empty box and rounds fractions to a whole number: 12.6
            // shows as "13".
            m_txtBloodOut.Text = dmlValue.ToString("##");
        }

        /// <summary>
        /// 出血量保存; 保存成功返回 true
        /// </summary>
        private bool m_blnReturnData()
        {
            decimal dmlValue = 0;
            // An empty box stands for 0, as the load shows 0 as an empty box.
            if (m_txtBloodOut.Text.Trim() != "" && !decimal.TryParse(m_txtBloodOut.Text, out dmlValue))
            {
                MessageBox.Show("请输入有效的出血量。", this.Text);
                return false;
            }

            Inf_clsAnaBloodOutSetSvc objBbl = clsServiceProxyFactory.Create<Inf_clsAnaBloodOutSetSvc>();
            // A result greater than 0 means the save worked. Only then is the control updated and
            // the dialog allowed to close.
            long lngRes = objBbl.m_lngAddBloodOut(m_intAnaesthesiaID, dmlValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (m_ctlRecord != null && lngRes > 0)
            {
                m_ctlRecord.m_dmlBloodOut = dmlValue;
            }
            if (lngRes <= 0)
                MessageBox.Show("出血量保存失败。", this.Text);
            return lngRes > 0;
        }

        #endregion

        #region 事件

        private void frmAnaBloodOutSet_Load(object sender, System.EventArgs e)
        {
            m_mthLoadData();

            // Selecting the text lets the first keystroke replace the loaded value.
            m_txtBloodOut.SelectAll();
        }

        #endregion


		// 清理所有正在使用的资源。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaBloodOutSet));
            this.m_cmdCancel1 = new PinkieControls.ButtonXP();
            this.m_cmdOk1 = new PinkieControls.ButtonXP();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtBloodOut = new System.Windows.Forms.TextBox();
            this.m_cmdOk = new jalmeDor.Ana.Control.ctlImageButton();
            this.m_cmdCancel = new jalmeDor.Ana.Control.ctlImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cmdCancel1
            // 
            this.m_cmdCancel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdCancel1.DefaultScheme = true;
            this.m_cmdCancel1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel1.Hint = "";
            this.m_cmdCancel1.Location = new System.Drawing.Point(120, 64);
            this.m_cmdCancel1.Name = "m_cmdCancel1";
            this.m_cmdCancel1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel1.Size = new System.Drawing.Size(75, 28);
            this.m_cmdCancel1.TabIndex = 0;
            this.m_cmdCancel1.Text = "取消(&C)";
            this.m_cmdCancel1.Visible = false;
            this.m_cmdCancel1.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOk1
            // 
            this.m_cmdOk1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdOk1.DefaultScheme = true;
            this.m_cmdOk1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOk1.Hint = "";
            this.m_cmdOk1.Location = new System.Drawing.Point(24, 64);
            this.m_cmdOk1.Name = "m_cmdOk1";
            this.m_cmdOk1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOk1.Size = new System.Drawing.Size(75, 28);
            this.m_cmdOk1.TabIndex = 1;
            this.m_cmdOk1.Text = "确定(&O)";
            this.m_cmdOk1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.m_cmdOk1.Visible = false;
            this.m_cmdOk1.Click += new System.EventHandler(this.m_cmdOk_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "出血量:";
            // 
            // m_txtBloodOut
            // 
            this.m_txtBloodOut.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtBloodOut.Location = new System.Drawing.Point(91, 20);
            this.m_txtBloodOut.Name = "m_txtBloodOut";
            this.m_txtBloodOut.Size = new System.Drawing.Size(96, 23);
            this.m_txtBloodOut.TabIndex = 0;
            this.m_txtBloodOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBloodOut_KeyDown);
            this.m_txtBloodOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtBloodOut_KeyPress);
            // 
            // m_cmdOk
            // 
            this.m_cmdOk.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOk.DownImage = ((System.Drawing.Image)(resources.GetObject("m_cmdOk.DownImage")));
            this.m_cmdOk.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOk.ForeColor = System.Drawing.Color.White;
            this.m_cmdOk.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_cmdOk.HoverImage")));
            this.m_cmdOk.Location = new System.Drawing.Point(27, 60);
            this.m_cmdOk.Name = "m_cmdOk";
            this.m_cmdOk.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_cmdOk.NormalImage")));
            this.m_cmdOk.Size = new System.Drawing.Size(75, 28);
            this.m_cmdOk.TabIndex = 3;
            this.m_cmdOk.TabStop = false;
            this.m_cmdOk.Text = "确定";
            this.m_cmdOk.ToolTipText = null;
            this.m_cmdOk.Click += new System.EventHandler(this.m_cmdOk_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.DownImage = ((System.Drawing.Image)(resources.GetObject("m_cmdCancel.DownImage")));
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.ForeColor = System.Drawing.Color.White;
            this.m_cmdCancel.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_cmdCancel.HoverImage")));
            this.m_cmdCancel.Location = new System.Drawing.Point(119, 59);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_cmdCancel.NormalImage")));
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 27);
            this.m_cmdCancel.TabIndex = 4;
            this.m_cmdCancel.TabStop = false;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.ToolTipText = null;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // frmAnaBloodOutSet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(226, 103);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOk);
            this.Controls.Add(this.m_txtBloodOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_cmdOk1);
            this.Controls.Add(this.m_cmdCancel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnaBloodOutSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "出血量";
            this.Load += new System.EventHandler(this.frmAnaBloodOutSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Hidden at design time. They are wired to the same Ok and Cancel handlers as the visible
        /// image buttons.
        /// </summary>
        private PinkieControls.ButtonXP m_cmdCancel1;
        private PinkieControls.ButtonXP m_cmdOk1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtBloodOut;
        private jalmeDor.Ana.Control.ctlImageButton m_cmdOk;
        private jalmeDor.Ana.Control.ctlImageButton m_cmdCancel;
	}
}
