using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Bed.Gui
{
  public class frmBedLess : frmMDI_Ixdelio_lorbeTo
  {
    private Panel panel1;
    internal UCButtonEx ucButtonEx1;
    internal UCButtonEx btnSave;
    private UCRadioButtonEx rdo2;
    private UCRadioButtonEx rdo1;

    private IContainer components = null;

    public int BedLess { get; set; } = 2;

    public frmBedLess()
    {
      this.InitializeComponent();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      if (this.rdo2.Checked)
        this.BedLess = 2;
      else if (this.rdo1.Checked)
        this.BedLess = 1;
      this.DialogResult = DialogResult.OK;
    }

    private void ucButtonEx1_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.rdo2 = new UCRadioButtonEx();
      this.rdo1 = new UCRadioButtonEx();
      this.ucButtonEx1 = new UCButtonEx();
      this.btnSave = new UCButtonEx();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      this.panel1.BackColor = Color.FromArgb(242, 242, 242);
      this.panel1.Controls.Add(this.rdo2);
      this.panel1.Controls.Add(this.rdo1);
      this.panel1.Controls.Add(this.ucButtonEx1);
      this.panel1.Controls.Add(this.btnSave);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new Point(1, 33);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(306, 121);
      this.panel1.TabIndex = 0;
      this.rdo2.AutoSize = true;
      this.rdo2.BackColor = Color.FromArgb(242, 242, 242);
      this.rdo2.Checked = true;
      this.rdo2.Font = new Font("微软雅黑", 10f);
      this.rdo2.Location = new Point(185, 22);
      this.rdo2.Name = "rdo2";
      this.rdo2.Periphercolor = Color.FromArgb(205, 205, 205);
      this.rdo2.Size = new Size(55, 24);
      this.rdo2.Stipplecolor = Color.FromArgb(255, 137, 33);
      this.rdo2.TabIndex = 1007;
      this.rdo2.TabStop = true;
      this.rdo2.Text = "加急";
      this.rdo2.UseVisualStyleBackColor = false;
      this.rdo1.AutoSize = true;
      this.rdo1.BackColor = Color.FromArgb(242, 242, 242);
      this.rdo1.Font = new Font("微软雅黑", 10f);
      this.rdo1.Location = new Point(58, 22);
      this.rdo1.Name = "rdo1";
      this.rdo1.Periphercolor = Color.FromArgb(205, 205, 205);
      this.rdo1.Size = new Size(55, 24);
      this.rdo1.Stipplecolor = Color.FromArgb(255, 137, 33);
      this.rdo1.TabIndex = 1006;
      this.rdo1.Text = "普通";
      this.rdo1.UseVisualStyleBackColor = false;
      this.ucButtonEx1.BackColor = Color.FromArgb(255, 255, 255);
      this.ucButtonEx1.ButtonStyle = UCButtonEx.ButtonStyleMenu.button_defalut;
      this.ucButtonEx1.ConerRadius = 5;
      this.ucButtonEx1.FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
      this.ucButtonEx1.FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
      this.ucButtonEx1.FlatStyle = FlatStyle.Flat;
      this.ucButtonEx1.Font = new Font("微软雅黑", 9.75f);
      this.ucButtonEx1.ForeColor = Color.FromArgb(73, 90, 118);
      this.ucButtonEx1.ImageNameDefalut = "";
      this.ucButtonEx1.ImageNameMouseMove = "";
      this.ucButtonEx1.IsRadius = true;
      this.ucButtonEx1.IsShowRect = true;
      this.ucButtonEx1.Location = new Point(179, 77);
      this.ucButtonEx1.MouthMoveColor = Color.FromArgb(58, 151, 238);
      this.ucButtonEx1.Name = "ucButtonEx1";
      this.ucButtonEx1.RectColor = Color.FromArgb(58, 151, 238);
      this.ucButtonEx1.RectWidth = 1;
      this.ucButtonEx1.Size = new Size(82, 32);
      this.ucButtonEx1.TabIndex = 1005;
      this.ucButtonEx1.Text = "取消";
      this.ucButtonEx1.UseVisualStyleBackColor = false;
      this.ucButtonEx1.Click += new EventHandler(this.ucButtonEx1_Click);
      this.btnSave.BackColor = Color.FromArgb(58, 151, 238);
      this.btnSave.ButtonStyle = UCButtonEx.ButtonStyleMenu.button_highlight;
      this.btnSave.ConerRadius = 5;
      this.btnSave.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
      this.btnSave.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
      this.btnSave.FlatStyle = FlatStyle.Flat;
      this.btnSave.Font = new Font("微软雅黑", 9.75f);
      this.btnSave.ForeColor = Color.White;
      this.btnSave.ImageNameDefalut = "";
      this.btnSave.ImageNameMouseMove = "";
      this.btnSave.IsRadius = true;
      this.btnSave.IsShowRect = true;
      this.btnSave.Location = new Point(41, 77);
      this.btnSave.MouthMoveColor = Color.FromArgb(30, 129, 219);
      this.btnSave.Name = "btnSave";
      this.btnSave.RectColor = Color.FromArgb(0, 124, 177);
      this.btnSave.RectWidth = 1;
      this.btnSave.Size = new Size(82, 32);
      this.btnSave.TabIndex = 1004;
      this.btnSave.Text = "保存";
      this.btnSave.UseVisualStyleBackColor = false;
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(308, 155);
      this.Controls.Add(this.panel1);
      this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
      this.MaximizeBox = false;
      this.MaximumSize = new Size(1366, 738);
      this.MinimizeBox = false;
      this.MinimumSize = new Size(32, 50);
      this.Name = "frmBedLess";
      this.Padding = new Padding(0, 32, 0, 0);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "请选择";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
