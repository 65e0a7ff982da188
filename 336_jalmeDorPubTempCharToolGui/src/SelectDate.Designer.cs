using System;
using System.Windows.Forms;
namespace jalmeDor.Pub.TempCharTool.Gui
{
    public class SelectDate : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Used Form;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        int Number = 0;
        public SelectDate(int number, Used form)
        {
            InitializeComponent();
            Number = number;
            Form = form;
        }
        public ctlCustomDateTimePickDatePanel ctlCustomDateTimePickDatePanel1;
        private void ctlCustomDateTimePickDatePanel1_TimeLstChange(object sender, EventArgs e)
        {
            if (Number == 0)
                return;
            if (ctlCustomDateTimePickDatePanel1.TimeLst.Count > Number)
            {
                MessageBox.Show("已达表单可显示日期上限！");

            }

        }
        public SelectDate()
        {
            InitializeComponent();
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDate));
            this.ctlCustomButton1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.ctlCustomDateTimePickDatePanel1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickDatePanel();
            this.SuspendLayout();
            // 
            // ctlCustomButton1
            // 
            this.ctlCustomButton1.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomButton1.BorderWidth = 2;
            this.ctlCustomButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton1.ButtonCornerRadius = 3;
            this.ctlCustomButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton1.IsMouseDown = false;
            this.ctlCustomButton1.IsMouseIn = false;
            this.ctlCustomButton1.Location = new System.Drawing.Point(66, 188);
            this.ctlCustomButton1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton1.Name = "ctlCustomButton1";
            this.ctlCustomButton1.Size = new System.Drawing.Size(75, 23);
            this.ctlCustomButton1.TabIndex = 1;
            this.ctlCustomButton1.Text = "确定";
            this.ctlCustomButton1.UseVisualStyleBackColor = true;
            this.ctlCustomButton1.Click += new System.EventHandler(this.ctlCustomButton1_Click);
            // 
            // ctlCustomDateTimePickDatePanel1
            // 
            this.ctlCustomDateTimePickDatePanel1.BackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickDatePanel1.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomDateTimePickDatePanel1.BorderWidth = 1;
            this.ctlCustomDateTimePickDatePanel1.DataDayColor = System.Drawing.Color.LightGray;
            this.ctlCustomDateTimePickDatePanel1.Location = new System.Drawing.Point(-4, 2);
            this.ctlCustomDateTimePickDatePanel1.Name = "ctlCustomDateTimePickDatePanel1";
            this.ctlCustomDateTimePickDatePanel1.PanelChangeColor = System.Drawing.Color.Black;
            this.ctlCustomDateTimePickDatePanel1.Size = new System.Drawing.Size(220, 180);
            this.ctlCustomDateTimePickDatePanel1.TabIndex = 0;
            this.ctlCustomDateTimePickDatePanel1.TimeLst = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("ctlCustomDateTimePickDatePanel1.TimeLst")));
            this.ctlCustomDateTimePickDatePanel1.TimeLstChange += new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickDatePanel.TimeLstChangeHandler(this.ctlCustomDateTimePickDatePanel1_TimeLstChange);
            // 
            // SelectDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(216, 218);
            this.Controls.Add(this.ctlCustomButton1);
            this.Controls.Add(this.ctlCustomDateTimePickDatePanel1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SelectDate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择日期";
            this.Load += new System.EventHandler(this.SelectDate_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ctlCustomButton ctlCustomButton1;
        private void ctlCustomButton1_Click(object sender, EventArgs e)
        {
            if (ctlCustomDateTimePickDatePanel1.TimeLst.Count > 0)
            {
                for (int i = 0; i < ctlCustomDateTimePickDatePanel1.TimeLst.Count; i++)
                {
                    for (int j = i + 1; j < ctlCustomDateTimePickDatePanel1.TimeLst.Count; j++)
                    {
                        if (ctlCustomDateTimePickDatePanel1.TimeLst[i] > ctlCustomDateTimePickDatePanel1.TimeLst[j])
                        {
                            DateTime Temp = ctlCustomDateTimePickDatePanel1.TimeLst[i];
                            ctlCustomDateTimePickDatePanel1.TimeLst[i] = ctlCustomDateTimePickDatePanel1.TimeLst[j];
                            ctlCustomDateTimePickDatePanel1.TimeLst[j] = Temp;
                        }
                    }


                }
                if(Form!=null)
                Form.DateLst = ctlCustomDateTimePickDatePanel1.TimeLst;
            }
            Dispose();
        }


        private void SelectDate_Load(object sender, EventArgs e)
        {
            ctlCustomDateTimePickDatePanel1.canSelect = Number;
        }
    }
}
