/*
 * Looks up the records tied to a code typed into the text box and shows them in a grid. The
 * provider is created when the control loads. A click on the button clears the grid and builds a
 * query_mzdbqy_vo request from the trimmed text. WaittingUI.WaittingForWork runs that request, and
 * the reply is passed back through SendSync before any control is touched.
 */
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.SDJNYB.Gui;
using System;

namespace jalmeDor.Ins.QUADERO.Gui {

    public class UCYBCustomerCBRQY : UserControlBase
    {
        /// <summary>
        /// Set only in the Load handler, so the click handler relies on Load having already run.
        /// </summary>
        private YBProvider provider;
        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private jalmeDor.Base.Control.UCButtonEx btnDownload;
        private jalmeDor.Base.Control.UCDataGridViewEx dgvReturnData;
        internal jalmeDor.Base.Control.UCTextBoxEx ucTextBoxEx3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cojbbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cojbmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coyybm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coyymc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobz;
        private System.ComponentModel.IContainer components = null;

        public UCYBCustomerCBRQY()
        {
            InitializeComponent();
            Load += (s, e) =>
            {
                provider = YBProvider.Build(ybEnum);
            };
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Clearing the grid first means a failed call leaves it empty instead of showing the
            // previous result.
            dgvReturnData.DataSource = null;
            var req = new query_mzdbqy_vo()
            {
                p_grbh = ucTextBoxEx3.Text.Trim()
            };

            //业务处理 
            WaittingUI.WaittingForWork(o =>
            {
                var res = provider.Excute<query_mzdbqy_vo, query_mzdbqy_res>(req);

                //更新界面或提示错误   
                o.Context.SendSync(t =>
                {
                    //公共接口处理
                    if (res.resultcode != 0)
                    {
                        // Any nonzero resultcode counts as a failure. The warning joins the
                        // request's infno with the response's resulttext.
                        UtilHelper.ShowWarn(req.infno + "接口失败：" + res.resulttext);
                        return;
                    }

                    // The grid columns bind by DataPropertyName (jbbm, jbmc, yybm, yymc, bz), so
                    // the DataTable needs those column names for the columns to fill.
                    dgvReturnData.DataSource = res.jbds.ToDataTable();
                });
            }, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            var cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            var rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            var rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UCYBCustomerCBRQY));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvReturnData = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.Cojbbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cojbmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coyybm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coyymc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.ucTextBoxEx3 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDownload = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnData)).BeginInit();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dgvReturnData);
            this.panel1.Controls.Add(this.ucPanelEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(807, 405);
            this.panel1.TabIndex = 0;
            // 
            // dgvReturnData
            // 
            this.dgvReturnData.AllowUserToAddRows = false;
            this.dgvReturnData.AllowUserToDeleteRows = false;
            this.dgvReturnData.AllowUserToResizeRows = false;
            this.dgvReturnData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReturnData.BackgroundColor = System.Drawing.Color.White;
            this.dgvReturnData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReturnData.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvReturnData.ColumnHeadersHeight = 30;
            this.dgvReturnData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReturnData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cojbbm,
            this.Cojbmc,
            this.Coyybm,
            this.Coyymc,
            this.Cobz});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReturnData.DefaultCellStyle = cellStyle;
            this.dgvReturnData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReturnData.EnableHeadersVisualStyles = false;
            this.dgvReturnData.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvReturnData.Location = new System.Drawing.Point(0, 54);
            this.dgvReturnData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvReturnData.Name = "dgvReturnData";
            this.dgvReturnData.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvReturnData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReturnData.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvReturnData.RowHeadersVisible = false;
            this.dgvReturnData.RowHeadersWidth = 46;
            rowsStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            rowsStyle.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvReturnData.RowsDefaultCellStyle = rowsStyle;
            this.dgvReturnData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dgvReturnData.RowTemplate.Height = 27;
            this.dgvReturnData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReturnData.Size = new System.Drawing.Size(807, 351);
            this.dgvReturnData.TabIndex = 254;
            // 
            // Cojbbm
            // 
            this.Cojbbm.DataPropertyName = "jbbm";
            this.Cojbbm.HeaderText = "备案疾病编码";
            this.Cojbbm.Name = "Cojbbm";
            // 
            // Cojbmc
            // 
            this.Cojbmc.DataPropertyName = "jbmc";
            this.Cojbmc.HeaderText = "备案疾病名称";
            this.Cojbmc.Name = "Cojbmc";
            // 
            // Coyybm
            // 
            this.Coyybm.DataPropertyName = "yybm";
            this.Coyybm.HeaderText = "备案医院编码";
            this.Coyybm.Name = "Coyybm";
            // 
            // Coyymc
            // 
            this.Coyymc.DataPropertyName = "yymc";
            this.Coyymc.HeaderText = "备案医院名称";
            this.Coyymc.Name = "Coyymc";
            // 
            // Cobz
            // 
            this.Cobz.DataPropertyName = "bz";
            this.Cobz.HeaderText = "备案备注";
            this.Cobz.Name = "Cobz";
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.ucTextBoxEx3);
            this.ucPanelEx1.Controls.Add(this.label2);
            this.ucPanelEx1.Controls.Add(this.btnDownload);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Margin = new System.Windows.Forms.Padding(2);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(807, 54);
            this.ucPanelEx1.TabIndex = 255;
            // 
            // ucTextBoxEx3
            // 
            this.ucTextBoxEx3.BackColor = System.Drawing.Color.White;
            this.ucTextBoxEx3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucTextBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTextBoxEx3.BorderWidth = 1;
            this.ucTextBoxEx3.EmptyTextTip = null;
            this.ucTextBoxEx3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucTextBoxEx3.Location = new System.Drawing.Point(87, 16);
            this.ucTextBoxEx3.Margin = new System.Windows.Forms.Padding(2);
            this.ucTextBoxEx3.Name = "ucTextBoxEx3";
            this.ucTextBoxEx3.Size = new System.Drawing.Size(141, 23);
            this.ucTextBoxEx3.TabIndex = 70;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 19);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 17);
            this.label2.TabIndex = 69;
            this.label2.Text = "个人编号:";
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDownload.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnDownload.ConerRadius = 5;
            this.btnDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnDownload.ForeColor = System.Drawing.Color.White;
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.ImageNameDefalut = "查询_白色";
            this.btnDownload.ImageNameMouseMove = "查询_白色";
            this.btnDownload.IsRadius = true;
            this.btnDownload.IsShowRect = true;
            this.btnDownload.Location = new System.Drawing.Point(243, 11);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(2);
            this.btnDownload.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnDownload.RectWidth = 1;
            this.btnDownload.Size = new System.Drawing.Size(81, 32);
            this.btnDownload.TabIndex = 7;
            this.btnDownload.Text = "查询";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // UCYBCustomerCBRQY
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCYBCustomerCBRQY";
            this.Size = new System.Drawing.Size(807, 405);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnData)).EndInit();
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
