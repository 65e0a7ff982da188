/*
 * Shows templates of one type as a two-level tree and returns the chosen child template row. On
 * load it fetches all templates for the type given to the constructor. Each row whose PARENTTEMPID
 * is 0 becomes a root node, and rows pointing at that root's TEMPID become its children. Every
 * node keeps its DataRow in Tag. The confirm button accepts only a child node: it copies that row
 * into SelectRow and sets DialogResult to OK, which closes the form when it is shown modally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public class frmTemplateList : Form
    {
        /// <summary>
        /// Assigned only when a child template is confirmed, so it stays null otherwise.
        /// </summary>
        public System.Data.DataRow SelectRow;

        clsDcl_Common m_objDomain;
        private UCPanelEx panel1;
        private Panel panel2;
        private UCButtonEx ucButtonEx1;
        internal System.Windows.Forms.TreeView tvTemplate;
        string tempType="";
        private IContainer components = null;
        public frmTemplateList(string _tempType)
        {
            InitializeComponent();
            tempType = _tempType;
            m_objDomain = new clsDcl_Common();
        }


        private void frmTemplateList_Load(object sender, EventArgs e)
        {
            DataTable tb;
            m_objDomain.m_lngGetTemplate("",tempType,out tb);

            if(tb.IsNullOrEmpty())
            {
                return;
            }

            // Only two levels are built. A row with PARENTTEMPID 5 appears only under the root
            // whose TEMPID is 5, and rows under a child are never shown.
            DataRow [] temps = tb.Select("PARENTTEMPID = 0");
            for(int i=0;i<temps.Length;i++)
            {
                TreeNode parentNode = new TreeNode(temps[i]["TEMPNAME"].ToString());
                parentNode.Tag = temps[i];

                DataRow [] lowerTemps = tb.Select("PARENTTEMPID = "+temps[i]["TEMPID"].ToString());
                for(int j=0;j<lowerTemps.Length;j++)
                {
                    TreeNode lowerNode = new TreeNode(lowerTemps[j]["TEMPNAME"].ToString());
                    lowerNode.Tag = lowerTemps[j];

                    parentNode.Nodes.Add(lowerNode);
                }

                tvTemplate.Nodes.Add(parentNode);

                // Runs once per root, so it expands everything added so far.
                tvTemplate.ExpandAll();
            }
        }

        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
            m_mthSelectTemplate();
        }

        private void m_mthSelectTemplate()
        {
                if(tvTemplate.SelectedNode == null || tvTemplate.SelectedNode.Tag == null)
                {

                    return;
                }

                DataRow row = tvTemplate.SelectedNode.Tag as DataRow;
                if(row == null)
                {

                    return;
                }

                // Root rows act as headings. Confirming one leaves the dialog open and SelectRow
                // unchanged.
                if(row["PARENTTEMPID"].ToString() == "0")
                {

                    return;
                }
                this.SelectRow = row;
                this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new UCPanelEx();
            this.ucButtonEx1 = new UCButtonEx();
            this.panel2 = new Panel();
            this.tvTemplate = new System.Windows.Forms.TreeView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(242, 242, 242);
            this.panel1.BorderColor = Color.FromArgb(205, 205, 205);
            this.panel1.BorderSide = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.panel1.Controls.Add(this.ucButtonEx1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 293);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(323, 44);
            this.panel1.TabIndex = 0;
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ucButtonEx1.BackColor = Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.ButtonStyle = UCButtonEx.ButtonStyleMenu.Blue;
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.BorderColor = Color.White;
            this.ucButtonEx1.FlatAppearance.BorderSize = 0;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
            this.ucButtonEx1.FlatStyle = FlatStyle.Flat;
            this.ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucButtonEx1.ForeColor = Color.White;
            this.ucButtonEx1.ImageNameDefalut = "";
            this.ucButtonEx1.ImageNameMouseMove = "";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = true;
            this.ucButtonEx1.Location = new System.Drawing.Point(242, 6);
            this.ucButtonEx1.MouthMoveColor = Color.FromArgb(30, 129, 219);
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = Color.FromArgb(0, 124, 177);
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new System.Drawing.Size(75, 32);
            this.ucButtonEx1.TabIndex = 0;
            this.ucButtonEx1.Text = "确  定";
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Click += new EventHandler(this.ucButtonEx1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvTemplate);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1);
            this.panel2.Size = new System.Drawing.Size(323, 290);
            this.panel2.TabIndex = 1;
            // 
            // tvTemplate
            // 
            this.tvTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvTemplate.Dock = DockStyle.Fill;
            this.tvTemplate.FullRowSelect = true;
            this.tvTemplate.HideSelection = false;
            this.tvTemplate.Location = new System.Drawing.Point(1, 1);
            this.tvTemplate.Name = "tvTemplate";
            this.tvTemplate.Size = new System.Drawing.Size(321, 288);
            this.tvTemplate.TabIndex = 4;
            // 
            // frmTemplateList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(329, 340);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTemplateList";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "表单列表";
            this.Load += new EventHandler(this.frmTemplateList_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
