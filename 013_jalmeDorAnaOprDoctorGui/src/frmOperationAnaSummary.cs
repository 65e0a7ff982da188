/*
 * A dialog for building an intra-operative summary from up to seven preset paragraphs: each
 * paragraph sits in its own panel, holding fixed label text, blanks for typed values and radio
 * options. The panels start disabled, and ticking a paragraph's checkbox enables its panel. On OK,
 * m_strGetOutPutString joins the ticked paragraphs into one string in a fixed order. That string
 * is written into the control passed to m_mthSetParentForm: a ctlRichTextBox gets it appended,
 * then m_mthFormat restyles each "cmH2O", while a plain TextBox has its text replaced. Cancel and
 * Escape close the dialog without writing anything.
 */
#region using

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using PinkieControls;
using jalmeDor;
using jalmeDor.Base.Control;

#endregion using

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public class frmOperationAnaSummary : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private PinkieControls.ButtonXP m_cmdOK;
        private PinkieControls.ButtonXP m_cmdCancel;
        /// <summary>
        /// Each m_palSumN panel holds the inputs of paragraph N. The checkbox m_chkSumN with the
        /// same N enables the panel, and m_strGetOutPutString reads the panel only while that
        /// checkbox is ticked.
        /// </summary>
        private System.Windows.Forms.Panel m_palSum6;
        private System.Windows.Forms.Panel m_palSum7;
        private System.Windows.Forms.Panel m_palSum1;
        private System.Windows.Forms.Panel m_palSum2;
        private System.Windows.Forms.Panel m_palSum3;
        private System.Windows.Forms.Panel m_palSum4;
        private System.Windows.Forms.Panel m_palSum5;
        private System.Windows.Forms.Label m_lblF1;
        private System.Windows.Forms.Label m_lblG1;
        private System.Windows.Forms.Label m_lblA8;
        private System.Windows.Forms.RadioButton m_rdbA6;
        private System.Windows.Forms.RadioButton m_rdbA5;
        private System.Windows.Forms.Label m_lblA7;
        private System.Windows.Forms.Label m_lblA5;
        protected internal System.Windows.Forms.TextBox m_txtA3;
        private System.Windows.Forms.Label m_lblA4;
        protected internal System.Windows.Forms.TextBox m_txtA4;
        private System.Windows.Forms.Label m_lblA6;
        private System.Windows.Forms.RadioButton m_rdbA4;
        private System.Windows.Forms.RadioButton m_rdbA3;
        protected internal System.Windows.Forms.TextBox m_txtA2;
        protected internal System.Windows.Forms.TextBox m_txtA1;
        private System.Windows.Forms.Label m_lblA3;
        private System.Windows.Forms.Label m_lblA2;
        private System.Windows.Forms.Label m_lblA1;
        private System.Windows.Forms.RadioButton m_rdbA2;
        private System.Windows.Forms.RadioButton m_rdbA1;
        private System.Windows.Forms.Label m_lblB9;
        private System.Windows.Forms.Label m_lblB5;
        protected internal System.Windows.Forms.TextBox m_txtB3;
        private System.Windows.Forms.Label m_lblB4;
        private System.Windows.Forms.RadioButton m_rdbB6;
        private System.Windows.Forms.RadioButton m_rdbB5;
        protected internal System.Windows.Forms.TextBox m_txtB4;
        private System.Windows.Forms.Label m_lblB6;
        private System.Windows.Forms.RadioButton m_rdbB4;
        private System.Windows.Forms.RadioButton m_rdbB3;
        protected internal System.Windows.Forms.TextBox m_txtB5;
        private System.Windows.Forms.Label m_lblB7;
        protected internal System.Windows.Forms.TextBox m_txtB2;
        protected internal System.Windows.Forms.TextBox m_txtB1;
        private System.Windows.Forms.Label m_lblB3;
        private System.Windows.Forms.Label m_lblB2;
        private System.Windows.Forms.Label m_lblB1;
        private System.Windows.Forms.RadioButton m_rdbB2;
        private System.Windows.Forms.RadioButton m_rdbB1;
        private System.Windows.Forms.Label m_lblB8;
        protected internal System.Windows.Forms.TextBox m_txtC4;
        private System.Windows.Forms.Label m_lblC5;
        private System.Windows.Forms.Label m_lblC6;
        private System.Windows.Forms.Label m_lblC2;
        protected internal System.Windows.Forms.TextBox m_txtC3;
        private System.Windows.Forms.Label m_lblC4;
        protected internal System.Windows.Forms.TextBox m_txtC2;
        protected internal System.Windows.Forms.TextBox m_txtC1;
        private System.Windows.Forms.Label m_lblC3;
        private System.Windows.Forms.Label m_lblC1;
        private System.Windows.Forms.Label m_lblD5;
        protected internal System.Windows.Forms.TextBox m_txtD3;
        private System.Windows.Forms.Label m_lblD4;
        private System.Windows.Forms.RadioButton m_rdbD4;
        private System.Windows.Forms.RadioButton m_rdbD3;
        protected internal System.Windows.Forms.TextBox m_txtD4;
        private System.Windows.Forms.Label m_lblD6;
        protected internal System.Windows.Forms.TextBox m_txtD2;
        protected internal System.Windows.Forms.TextBox m_txtD1;
        private System.Windows.Forms.Label m_lblD3;
        private System.Windows.Forms.Label m_lblD2;
        private System.Windows.Forms.Label m_lblD1;
        private System.Windows.Forms.RadioButton m_rdbD2;
        private System.Windows.Forms.RadioButton m_rdbD1;
        private System.Windows.Forms.Label m_lblD7;
        protected internal System.Windows.Forms.TextBox m_txtE1;
        private System.Windows.Forms.Label m_lblE4;
        private System.Windows.Forms.RadioButton m_rdbE2;
        private System.Windows.Forms.RadioButton m_rdbE1;
        private System.Windows.Forms.RadioButton m_rdbE8;
        private System.Windows.Forms.RadioButton m_rdbE7;
        protected internal System.Windows.Forms.TextBox m_txtE4;
        private System.Windows.Forms.Label m_lblE8;
        protected internal System.Windows.Forms.TextBox m_txtE3;
        protected internal System.Windows.Forms.TextBox m_txtE2;
        private System.Windows.Forms.Label m_lblE5;
        private System.Windows.Forms.Label m_lblE6;
        private System.Windows.Forms.Label m_lblE7;
        private System.Windows.Forms.RadioButton m_rdbE6;
        private System.Windows.Forms.RadioButton m_rdbE5;
        private System.Windows.Forms.RadioButton m_rdbE4;
        private System.Windows.Forms.RadioButton m_rdbE3;
        private System.Windows.Forms.Label m_lblE3;
        private System.Windows.Forms.Label m_lblE2;
        private System.Windows.Forms.Label m_lblE1;
        private System.Windows.Forms.Label m_lblE9;
        private System.Windows.Forms.Label m_lblE10;
        /// <summary>
        /// These seven checkboxes share the handler m_rdbPublicSum_CheckedChanged. Each one decides
        /// whether its paragraph is editable and whether it is included in the output.
        /// </summary>
        private System.Windows.Forms.CheckBox m_chkSum1;
        private System.Windows.Forms.CheckBox m_chkSum2;
        private System.Windows.Forms.CheckBox m_chkSum3;
        private System.Windows.Forms.CheckBox m_chkSum4;
        private System.Windows.Forms.CheckBox m_chkSum5;
        private System.Windows.Forms.CheckBox m_chkSum6;
        private System.Windows.Forms.CheckBox m_chkSum7;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Small "2" placed beside m_lblB8's "cmH O" so that the form shows the unit with a small
        /// digit. Neither this label nor m_lblB8 is copied into the output string.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Form m_objParentForm;
        /// <summary>
        /// Target control for the generated text, set by m_mthSetParentForm. m_cmdOK_Click picks
        /// the write method by this control's runtime type name.
        /// </summary>
        private System.Windows.Forms.Control m_objSelectedControl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Disabling the panels happens later, in the Load handler.
        /// </summary>
        public frmOperationAnaSummary()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.m_palSum6 = new System.Windows.Forms.Panel();
            this.m_lblF1 = new System.Windows.Forms.Label();
            this.m_palSum7 = new System.Windows.Forms.Panel();
            this.m_lblG1 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.m_palSum1 = new System.Windows.Forms.Panel();
            this.m_lblA8 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.m_rdbA6 = new System.Windows.Forms.RadioButton();
            this.m_rdbA5 = new System.Windows.Forms.RadioButton();
            this.m_lblA7 = new System.Windows.Forms.Label();
            this.m_lblA5 = new System.Windows.Forms.Label();
            this.m_txtA3 = new System.Windows.Forms.TextBox();
            this.m_lblA4 = new System.Windows.Forms.Label();
            this.m_txtA4 = new System.Windows.Forms.TextBox();
            this.m_lblA6 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.m_rdbA4 = new System.Windows.Forms.RadioButton();
            this.m_rdbA3 = new System.Windows.Forms.RadioButton();
            this.m_txtA2 = new System.Windows.Forms.TextBox();
            this.m_txtA1 = new System.Windows.Forms.TextBox();
            this.m_lblA3 = new System.Windows.Forms.Label();
            this.m_lblA2 = new System.Windows.Forms.Label();
            this.m_lblA1 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.m_rdbA2 = new System.Windows.Forms.RadioButton();
            this.m_rdbA1 = new System.Windows.Forms.RadioButton();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.m_palSum2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblB9 = new System.Windows.Forms.Label();
            this.m_lblB5 = new System.Windows.Forms.Label();
            this.m_txtB3 = new System.Windows.Forms.TextBox();
            this.m_lblB4 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.m_rdbB6 = new System.Windows.Forms.RadioButton();
            this.m_rdbB5 = new System.Windows.Forms.RadioButton();
            this.m_txtB4 = new System.Windows.Forms.TextBox();
            this.m_lblB6 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.m_rdbB4 = new System.Windows.Forms.RadioButton();
            this.m_rdbB3 = new System.Windows.Forms.RadioButton();
            this.m_txtB5 = new System.Windows.Forms.TextBox();
            this.m_lblB7 = new System.Windows.Forms.Label();
            this.m_txtB2 = new System.Windows.Forms.TextBox();
            this.m_txtB1 = new System.Windows.Forms.TextBox();
            this.m_lblB3 = new System.Windows.Forms.Label();
            this.m_lblB2 = new System.Windows.Forms.Label();
            this.m_lblB1 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.m_rdbB2 = new System.Windows.Forms.RadioButton();
            this.m_rdbB1 = new System.Windows.Forms.RadioButton();
            this.m_lblB8 = new System.Windows.Forms.Label();
            this.m_palSum3 = new System.Windows.Forms.Panel();
            this.m_txtC4 = new System.Windows.Forms.TextBox();
            this.m_lblC5 = new System.Windows.Forms.Label();
            this.m_lblC6 = new System.Windows.Forms.Label();
            this.m_lblC2 = new System.Windows.Forms.Label();
            this.m_txtC3 = new System.Windows.Forms.TextBox();
            this.m_lblC4 = new System.Windows.Forms.Label();
            this.m_txtC2 = new System.Windows.Forms.TextBox();
            this.m_txtC1 = new System.Windows.Forms.TextBox();
            this.m_lblC3 = new System.Windows.Forms.Label();
            this.m_lblC1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_palSum4 = new System.Windows.Forms.Panel();
            this.m_lblD5 = new System.Windows.Forms.Label();
            this.m_txtD3 = new System.Windows.Forms.TextBox();
            this.m_lblD4 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.m_rdbD4 = new System.Windows.Forms.RadioButton();
            this.m_rdbD3 = new System.Windows.Forms.RadioButton();
            this.m_txtD4 = new System.Windows.Forms.TextBox();
            this.m_lblD6 = new System.Windows.Forms.Label();
            this.m_txtD2 = new System.Windows.Forms.TextBox();
            this.m_txtD1 = new System.Windows.Forms.TextBox();
            this.m_lblD3 = new System.Windows.Forms.Label();
            this.m_lblD2 = new System.Windows.Forms.Label();
            this.m_lblD1 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.m_rdbD2 = new System.Windows.Forms.RadioButton();
            this.m_rdbD1 = new System.Windows.Forms.RadioButton();
            this.m_lblD7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_palSum5 = new System.Windows.Forms.Panel();
            this.m_txtE1 = new System.Windows.Forms.TextBox();
            this.m_lblE4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_rdbE2 = new System.Windows.Forms.RadioButton();
            this.m_rdbE1 = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.m_rdbE8 = new System.Windows.Forms.RadioButton();
            this.m_rdbE7 = new System.Windows.Forms.RadioButton();
            this.m_txtE4 = new System.Windows.Forms.TextBox();
            this.m_lblE8 = new System.Windows.Forms.Label();
            this.m_txtE3 = new System.Windows.Forms.TextBox();
            this.m_txtE2 = new System.Windows.Forms.TextBox();
            this.m_lblE5 = new System.Windows.Forms.Label();
            this.m_lblE6 = new System.Windows.Forms.Label();
            this.m_lblE7 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_rdbE6 = new System.Windows.Forms.RadioButton();
            this.m_rdbE5 = new System.Windows.Forms.RadioButton();
            this.m_rdbE4 = new System.Windows.Forms.RadioButton();
            this.m_rdbE3 = new System.Windows.Forms.RadioButton();
            this.m_lblE3 = new System.Windows.Forms.Label();
            this.m_lblE2 = new System.Windows.Forms.Label();
            this.m_lblE1 = new System.Windows.Forms.Label();
            this.m_lblE9 = new System.Windows.Forms.Label();
            this.m_lblE10 = new System.Windows.Forms.Label();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_chkSum1 = new System.Windows.Forms.CheckBox();
            this.m_chkSum2 = new System.Windows.Forms.CheckBox();
            this.m_chkSum3 = new System.Windows.Forms.CheckBox();
            this.m_chkSum4 = new System.Windows.Forms.CheckBox();
            this.m_chkSum5 = new System.Windows.Forms.CheckBox();
            this.m_chkSum6 = new System.Windows.Forms.CheckBox();
            this.m_chkSum7 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_palSum6.SuspendLayout();
            this.m_palSum7.SuspendLayout();
            this.m_palSum1.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.m_palSum2.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.m_palSum3.SuspendLayout();
            this.m_palSum4.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.m_palSum5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(4, 516);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(888, 8);
            this.groupBox8.TabIndex = 29240;
            this.groupBox8.TabStop = false;
            // 
            // m_palSum6
            // 
            this.m_palSum6.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum6.Controls.Add(this.m_lblF1);
            this.m_palSum6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum6.Location = new System.Drawing.Point(28, 486);
            this.m_palSum6.Name = "m_palSum6";
            this.m_palSum6.Size = new System.Drawing.Size(720, 28);
            this.m_palSum6.TabIndex = 29238;
            // 
            // m_lblF1
            // 
            this.m_lblF1.AutoSize = true;
            this.m_lblF1.Location = new System.Drawing.Point(0, 4);
            this.m_lblF1.Name = "m_lblF1";
            this.m_lblF1.Size = new System.Drawing.Size(539, 14);
            this.m_lblF1.TabIndex = 1;
            this.m_lblF1.Text = "神经阻滞定位准确，阻滞完全，术中病人安静合作无明显体动，各项生命征基本平稳。" +
                "";
            // 
            // m_palSum7
            // 
            this.m_palSum7.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum7.Controls.Add(this.m_lblG1);
            this.m_palSum7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum7.Location = new System.Drawing.Point(26, 530);
            this.m_palSum7.Name = "m_palSum7";
            this.m_palSum7.Size = new System.Drawing.Size(796, 28);
            this.m_palSum7.TabIndex = 29236;
            // 
            // m_lblG1
            // 
            this.m_lblG1.AutoSize = true;
            this.m_lblG1.Location = new System.Drawing.Point(0, 4);
            this.m_lblG1.Name = "m_lblG1";
            this.m_lblG1.Size = new System.Drawing.Size(623, 14);
            this.m_lblG1.TabIndex = 1;
            this.m_lblG1.Text = "神经阻滞定位准确，但阻滞不充分，遂以静脉药物辅助，术中病人安静合作，各项生命" +
                "征基本平稳。";
            // 
            // groupBox18
            // 
            this.groupBox18.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox18.Location = new System.Drawing.Point(4, 72);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(884, 8);
            this.groupBox18.TabIndex = 29248;
            this.groupBox18.TabStop = false;
            // 
            // m_palSum1
            // 
            this.m_palSum1.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum1.Controls.Add(this.m_lblA8);
            this.m_palSum1.Controls.Add(this.groupBox15);
            this.m_palSum1.Controls.Add(this.m_lblA7);
            this.m_palSum1.Controls.Add(this.m_lblA5);
            this.m_palSum1.Controls.Add(this.m_txtA3);
            this.m_palSum1.Controls.Add(this.m_lblA4);
            this.m_palSum1.Controls.Add(this.m_txtA4);
            this.m_palSum1.Controls.Add(this.m_lblA6);
            this.m_palSum1.Controls.Add(this.groupBox16);
            this.m_palSum1.Controls.Add(this.m_txtA2);
            this.m_palSum1.Controls.Add(this.m_txtA1);
            this.m_palSum1.Controls.Add(this.m_lblA3);
            this.m_palSum1.Controls.Add(this.m_lblA2);
            this.m_palSum1.Controls.Add(this.m_lblA1);
            this.m_palSum1.Controls.Add(this.groupBox17);
            this.m_palSum1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum1.Location = new System.Drawing.Point(28, 4);
            this.m_palSum1.Name = "m_palSum1";
            this.m_palSum1.Size = new System.Drawing.Size(872, 64);
            this.m_palSum1.TabIndex = 29247;
            // 
            // m_lblA8
            // 
            this.m_lblA8.Location = new System.Drawing.Point(844, 36);
            this.m_lblA8.Name = "m_lblA8";
            this.m_lblA8.Size = new System.Drawing.Size(16, 19);
            this.m_lblA8.TabIndex = 29238;
            this.m_lblA8.Text = "。";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.m_rdbA6);
            this.groupBox15.Controls.Add(this.m_rdbA5);
            this.groupBox15.Location = new System.Drawing.Point(720, 20);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(124, 40);
            this.groupBox15.TabIndex = 29237;
            this.groupBox15.TabStop = false;
            // 
            // m_rdbA6
            // 
            this.m_rdbA6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA6.Location = new System.Drawing.Point(64, 12);
            this.m_rdbA6.Name = "m_rdbA6";
            this.m_rdbA6.Size = new System.Drawing.Size(56, 24);
            this.m_rdbA6.TabIndex = 10;
            this.m_rdbA6.Text = "不佳";
            // 
            // m_rdbA5
            // 
            this.m_rdbA5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA5.Location = new System.Drawing.Point(4, 12);
            this.m_rdbA5.Name = "m_rdbA5";
            this.m_rdbA5.Size = new System.Drawing.Size(64, 24);
            this.m_rdbA5.TabIndex = 9;
            this.m_rdbA5.Text = "良好";
            // 
            // m_lblA7
            // 
            this.m_lblA7.AutoSize = true;
            this.m_lblA7.Location = new System.Drawing.Point(588, 36);
            this.m_lblA7.Name = "m_lblA7";
            this.m_lblA7.Size = new System.Drawing.Size(119, 14);
            this.m_lblA7.TabIndex = 29232;
            this.m_lblA7.Text = "术毕自主呼吸恢复";
            // 
            // m_lblA5
            // 
            this.m_lblA5.AutoSize = true;
            this.m_lblA5.Location = new System.Drawing.Point(436, 36);
            this.m_lblA5.Name = "m_lblA5";
            this.m_lblA5.Size = new System.Drawing.Size(63, 14);
            this.m_lblA5.TabIndex = 29234;
            this.m_lblA5.Text = "ml，尿量";
            // 
            // m_txtA3
            // 
            this.m_txtA3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtA3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA3.Location = new System.Drawing.Point(392, 32);
            this.m_txtA3.Name = "m_txtA3";
            this.m_txtA3.Size = new System.Drawing.Size(44, 26);
            this.m_txtA3.TabIndex = 7;
            // 
            // m_lblA4
            // 
            this.m_lblA4.AutoSize = true;
            this.m_lblA4.Location = new System.Drawing.Point(324, 36);
            this.m_lblA4.Name = "m_lblA4";
            this.m_lblA4.Size = new System.Drawing.Size(77, 14);
            this.m_lblA4.TabIndex = 29223;
            this.m_lblA4.Text = "ml，输液  ";
            // 
            // m_txtA4
            // 
            this.m_txtA4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtA4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA4.Location = new System.Drawing.Point(508, 32);
            this.m_txtA4.Name = "m_txtA4";
            this.m_txtA4.Size = new System.Drawing.Size(52, 26);
            this.m_txtA4.TabIndex = 8;
            // 
            // m_lblA6
            // 
            this.m_lblA6.Location = new System.Drawing.Point(564, 36);
            this.m_lblA6.Name = "m_lblA6";
            this.m_lblA6.Size = new System.Drawing.Size(39, 19);
            this.m_lblA6.TabIndex = 29236;
            this.m_lblA6.Text = "ml，";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.m_rdbA4);
            this.groupBox16.Controls.Add(this.m_rdbA3);
            this.groupBox16.Location = new System.Drawing.Point(356, -8);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(124, 40);
            this.groupBox16.TabIndex = 29233;
            this.groupBox16.TabStop = false;
            // 
            // m_rdbA4
            // 
            this.m_rdbA4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA4.Location = new System.Drawing.Point(64, 12);
            this.m_rdbA4.Name = "m_rdbA4";
            this.m_rdbA4.Size = new System.Drawing.Size(56, 24);
            this.m_rdbA4.TabIndex = 4;
            this.m_rdbA4.Text = "盲探";
            // 
            // m_rdbA3
            // 
            this.m_rdbA3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA3.Location = new System.Drawing.Point(4, 12);
            this.m_rdbA3.Name = "m_rdbA3";
            this.m_rdbA3.Size = new System.Drawing.Size(64, 24);
            this.m_rdbA3.TabIndex = 3;
            this.m_rdbA3.Text = "明视";
            // 
            // m_txtA2
            // 
            this.m_txtA2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtA2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA2.Location = new System.Drawing.Point(280, 32);
            this.m_txtA2.Name = "m_txtA2";
            this.m_txtA2.Size = new System.Drawing.Size(44, 26);
            this.m_txtA2.TabIndex = 6;
            // 
            // m_txtA1
            // 
            this.m_txtA1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtA1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA1.Location = new System.Drawing.Point(168, 32);
            this.m_txtA1.Name = "m_txtA1";
            this.m_txtA1.Size = new System.Drawing.Size(44, 26);
            this.m_txtA1.TabIndex = 5;
            // 
            // m_lblA3
            // 
            this.m_lblA3.AutoSize = true;
            this.m_lblA3.Location = new System.Drawing.Point(212, 36);
            this.m_lblA3.Name = "m_lblA3";
            this.m_lblA3.Size = new System.Drawing.Size(63, 14);
            this.m_lblA3.TabIndex = 29225;
            this.m_lblA3.Text = "ml，输血";
            // 
            // m_lblA2
            // 
            this.m_lblA2.AutoSize = true;
            this.m_lblA2.Location = new System.Drawing.Point(4, 36);
            this.m_lblA2.Name = "m_lblA2";
            this.m_lblA2.Size = new System.Drawing.Size(147, 14);
            this.m_lblA2.TabIndex = 29222;
            this.m_lblA2.Text = "维持良好，估计出血量";
            // 
            // m_lblA1
            // 
            this.m_lblA1.AutoSize = true;
            this.m_lblA1.Location = new System.Drawing.Point(480, 8);
            this.m_lblA1.Name = "m_lblA1";
            this.m_lblA1.Size = new System.Drawing.Size(301, 14);
            this.m_lblA1.TabIndex = 29218;
            this.m_lblA1.Text = "气管插管，诱导插管过程顺利，术中循环状况维";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.m_rdbA2);
            this.groupBox17.Controls.Add(this.m_rdbA1);
            this.groupBox17.Location = new System.Drawing.Point(4, -8);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(352, 40);
            this.groupBox17.TabIndex = 29221;
            this.groupBox17.TabStop = false;
            // 
            // m_rdbA2
            // 
            this.m_rdbA2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA2.Location = new System.Drawing.Point(144, 12);
            this.m_rdbA2.Name = "m_rdbA2";
            this.m_rdbA2.Size = new System.Drawing.Size(204, 24);
            this.m_rdbA2.TabIndex = 2;
            this.m_rdbA2.Text = "慢诱导纤支镜引导下经鼻";
            // 
            // m_rdbA1
            // 
            this.m_rdbA1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbA1.Name = "m_rdbA1";
            this.m_rdbA1.Size = new System.Drawing.Size(148, 24);
            this.m_rdbA1.TabIndex = 1;
            this.m_rdbA1.Text = "静脉快诱导经口";
            // 
            // groupBox19
            // 
            this.groupBox19.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox19.Location = new System.Drawing.Point(0, 184);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(884, 8);
            this.groupBox19.TabIndex = 29251;
            this.groupBox19.TabStop = false;
            // 
            // m_palSum2
            // 
            this.m_palSum2.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum2.Controls.Add(this.label1);
            this.m_palSum2.Controls.Add(this.m_lblB9);
            this.m_palSum2.Controls.Add(this.m_lblB5);
            this.m_palSum2.Controls.Add(this.m_txtB3);
            this.m_palSum2.Controls.Add(this.m_lblB4);
            this.m_palSum2.Controls.Add(this.groupBox14);
            this.m_palSum2.Controls.Add(this.m_txtB4);
            this.m_palSum2.Controls.Add(this.m_lblB6);
            this.m_palSum2.Controls.Add(this.groupBox12);
            this.m_palSum2.Controls.Add(this.m_txtB5);
            this.m_palSum2.Controls.Add(this.m_lblB7);
            this.m_palSum2.Controls.Add(this.m_txtB2);
            this.m_palSum2.Controls.Add(this.m_txtB1);
            this.m_palSum2.Controls.Add(this.m_lblB3);
            this.m_palSum2.Controls.Add(this.m_lblB2);
            this.m_palSum2.Controls.Add(this.m_lblB1);
            this.m_palSum2.Controls.Add(this.groupBox13);
            this.m_palSum2.Controls.Add(this.m_lblB8);
            this.m_palSum2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum2.Location = new System.Drawing.Point(28, 88);
            this.m_palSum2.Name = "m_palSum2";
            this.m_palSum2.Size = new System.Drawing.Size(848, 92);
            this.m_palSum2.TabIndex = 29250;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(139, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 10);
            this.label1.TabIndex = 29239;
            this.label1.Text = "2";
            // 
            // m_lblB9
            // 
            this.m_lblB9.AutoSize = true;
            this.m_lblB9.Location = new System.Drawing.Point(396, 64);
            this.m_lblB9.Name = "m_lblB9";
            this.m_lblB9.Size = new System.Drawing.Size(21, 14);
            this.m_lblB9.TabIndex = 29238;
            this.m_lblB9.Text = "。";
            // 
            // m_lblB5
            // 
            this.m_lblB5.AutoSize = true;
            this.m_lblB5.Location = new System.Drawing.Point(356, 36);
            this.m_lblB5.Name = "m_lblB5";
            this.m_lblB5.Size = new System.Drawing.Size(63, 14);
            this.m_lblB5.TabIndex = 29234;
            this.m_lblB5.Text = "ml，尿量";
            // 
            // m_txtB3
            // 
            this.m_txtB3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtB3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB3.Location = new System.Drawing.Point(312, 32);
            this.m_txtB3.Name = "m_txtB3";
            this.m_txtB3.Size = new System.Drawing.Size(44, 26);
            this.m_txtB3.TabIndex = 37;
            // 
            // m_lblB4
            // 
            this.m_lblB4.AutoSize = true;
            this.m_lblB4.Location = new System.Drawing.Point(244, 36);
            this.m_lblB4.Name = "m_lblB4";
            this.m_lblB4.Size = new System.Drawing.Size(63, 14);
            this.m_lblB4.TabIndex = 29223;
            this.m_lblB4.Text = "ml，输液";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.m_rdbB6);
            this.groupBox14.Controls.Add(this.m_rdbB5);
            this.groupBox14.Location = new System.Drawing.Point(272, 48);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(124, 40);
            this.groupBox14.TabIndex = 29237;
            this.groupBox14.TabStop = false;
            // 
            // m_rdbB6
            // 
            this.m_rdbB6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB6.Location = new System.Drawing.Point(64, 12);
            this.m_rdbB6.Name = "m_rdbB6";
            this.m_rdbB6.Size = new System.Drawing.Size(56, 24);
            this.m_rdbB6.TabIndex = 41;
            this.m_rdbB6.Text = "不佳";
            // 
            // m_rdbB5
            // 
            this.m_rdbB5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB5.Location = new System.Drawing.Point(4, 12);
            this.m_rdbB5.Name = "m_rdbB5";
            this.m_rdbB5.Size = new System.Drawing.Size(64, 24);
            this.m_rdbB5.TabIndex = 40;
            this.m_rdbB5.Text = "良好";
            // 
            // m_txtB4
            // 
            this.m_txtB4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtB4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB4.Location = new System.Drawing.Point(428, 32);
            this.m_txtB4.Name = "m_txtB4";
            this.m_txtB4.Size = new System.Drawing.Size(80, 26);
            this.m_txtB4.TabIndex = 38;
            // 
            // m_lblB6
            // 
            this.m_lblB6.Location = new System.Drawing.Point(512, 36);
            this.m_lblB6.Name = "m_lblB6";
            this.m_lblB6.Size = new System.Drawing.Size(336, 19);
            this.m_lblB6.TabIndex = 29236;
            this.m_lblB6.Text = "ml，积极输血输液扩容的同时间断使用升压药，";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.m_rdbB4);
            this.groupBox12.Controls.Add(this.m_rdbB3);
            this.groupBox12.Location = new System.Drawing.Point(356, -8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(124, 40);
            this.groupBox12.TabIndex = 29233;
            this.groupBox12.TabStop = false;
            // 
            // m_rdbB4
            // 
            this.m_rdbB4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB4.Location = new System.Drawing.Point(64, 12);
            this.m_rdbB4.Name = "m_rdbB4";
            this.m_rdbB4.Size = new System.Drawing.Size(56, 24);
            this.m_rdbB4.TabIndex = 34;
            this.m_rdbB4.Text = "盲探";
            // 
            // m_rdbB3
            // 
            this.m_rdbB3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB3.Location = new System.Drawing.Point(4, 12);
            this.m_rdbB3.Name = "m_rdbB3";
            this.m_rdbB3.Size = new System.Drawing.Size(64, 24);
            this.m_rdbB3.TabIndex = 33;
            this.m_rdbB3.Text = "明视";
            // 
            // m_txtB5
            // 
            this.m_txtB5.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtB5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB5.Location = new System.Drawing.Point(68, 60);
            this.m_txtB5.Name = "m_txtB5";
            this.m_txtB5.Size = new System.Drawing.Size(44, 26);
            this.m_txtB5.TabIndex = 39;
            // 
            // m_lblB7
            // 
            this.m_lblB7.AutoSize = true;
            this.m_lblB7.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblB7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_lblB7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblB7.Location = new System.Drawing.Point(4, 64);
            this.m_lblB7.Name = "m_lblB7";
            this.m_lblB7.Size = new System.Drawing.Size(56, 14);
            this.m_lblB7.TabIndex = 29229;
            this.m_lblB7.Text = "术毕CVP";
            // 
            // m_txtB2
            // 
            this.m_txtB2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtB2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB2.Location = new System.Drawing.Point(200, 32);
            this.m_txtB2.Name = "m_txtB2";
            this.m_txtB2.Size = new System.Drawing.Size(44, 26);
            this.m_txtB2.TabIndex = 36;
            // 
            // m_txtB1
            // 
            this.m_txtB1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtB1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB1.Location = new System.Drawing.Point(88, 32);
            this.m_txtB1.Name = "m_txtB1";
            this.m_txtB1.Size = new System.Drawing.Size(44, 26);
            this.m_txtB1.TabIndex = 35;
            // 
            // m_lblB3
            // 
            this.m_lblB3.AutoSize = true;
            this.m_lblB3.Location = new System.Drawing.Point(132, 36);
            this.m_lblB3.Name = "m_lblB3";
            this.m_lblB3.Size = new System.Drawing.Size(63, 14);
            this.m_lblB3.TabIndex = 29225;
            this.m_lblB3.Text = "ml，输血";
            // 
            // m_lblB2
            // 
            this.m_lblB2.AutoSize = true;
            this.m_lblB2.Location = new System.Drawing.Point(4, 36);
            this.m_lblB2.Name = "m_lblB2";
            this.m_lblB2.Size = new System.Drawing.Size(77, 14);
            this.m_lblB2.TabIndex = 29222;
            this.m_lblB2.Text = "估计出血量";
            // 
            // m_lblB1
            // 
            this.m_lblB1.AutoSize = true;
            this.m_lblB1.Location = new System.Drawing.Point(480, 8);
            this.m_lblB1.Name = "m_lblB1";
            this.m_lblB1.Size = new System.Drawing.Size(315, 14);
            this.m_lblB1.TabIndex = 29218;
            this.m_lblB1.Text = "气管插管，诱导插管过程顺利，术中出血量较大，";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.m_rdbB2);
            this.groupBox13.Controls.Add(this.m_rdbB1);
            this.groupBox13.Location = new System.Drawing.Point(4, -8);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(352, 40);
            this.groupBox13.TabIndex = 29221;
            this.groupBox13.TabStop = false;
            // 
            // m_rdbB2
            // 
            this.m_rdbB2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB2.Location = new System.Drawing.Point(144, 12);
            this.m_rdbB2.Name = "m_rdbB2";
            this.m_rdbB2.Size = new System.Drawing.Size(204, 24);
            this.m_rdbB2.TabIndex = 32;
            this.m_rdbB2.Text = "慢诱导纤支镜引导下经鼻";
            // 
            // m_rdbB1
            // 
            this.m_rdbB1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbB1.Name = "m_rdbB1";
            this.m_rdbB1.Size = new System.Drawing.Size(148, 24);
            this.m_rdbB1.TabIndex = 31;
            this.m_rdbB1.Text = "静脉快诱导经口";
            // 
            // m_lblB8
            // 
            this.m_lblB8.AutoSize = true;
            this.m_lblB8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_lblB8.Location = new System.Drawing.Point(112, 64);
            this.m_lblB8.Name = "m_lblB8";
            this.m_lblB8.Size = new System.Drawing.Size(140, 14);
            this.m_lblB8.TabIndex = 29232;
            this.m_lblB8.Text = "cmH O，自主呼吸恢复";
            // 
            // m_palSum3
            // 
            this.m_palSum3.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum3.Controls.Add(this.m_txtC4);
            this.m_palSum3.Controls.Add(this.m_lblC5);
            this.m_palSum3.Controls.Add(this.m_lblC6);
            this.m_palSum3.Controls.Add(this.m_lblC2);
            this.m_palSum3.Controls.Add(this.m_txtC3);
            this.m_palSum3.Controls.Add(this.m_lblC4);
            this.m_palSum3.Controls.Add(this.m_txtC2);
            this.m_palSum3.Controls.Add(this.m_txtC1);
            this.m_palSum3.Controls.Add(this.m_lblC3);
            this.m_palSum3.Controls.Add(this.m_lblC1);
            this.m_palSum3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum3.Location = new System.Drawing.Point(28, 200);
            this.m_palSum3.Name = "m_palSum3";
            this.m_palSum3.Size = new System.Drawing.Size(824, 60);
            this.m_palSum3.TabIndex = 29253;
            // 
            // m_txtC4
            // 
            this.m_txtC4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtC4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtC4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtC4.Location = new System.Drawing.Point(268, 28);
            this.m_txtC4.Name = "m_txtC4";
            this.m_txtC4.Size = new System.Drawing.Size(88, 26);
            this.m_txtC4.TabIndex = 64;
            // 
            // m_lblC5
            // 
            this.m_lblC5.AutoSize = true;
            this.m_lblC5.Location = new System.Drawing.Point(196, 32);
            this.m_lblC5.Name = "m_lblC5";
            this.m_lblC5.Size = new System.Drawing.Size(63, 14);
            this.m_lblC5.TabIndex = 29235;
            this.m_lblC5.Text = "ml，尿量";
            // 
            // m_lblC6
            // 
            this.m_lblC6.AutoSize = true;
            this.m_lblC6.Location = new System.Drawing.Point(360, 32);
            this.m_lblC6.Name = "m_lblC6";
            this.m_lblC6.Size = new System.Drawing.Size(119, 14);
            this.m_lblC6.TabIndex = 29237;
            this.m_lblC6.Text = "ml，术毕送PACU。";
            // 
            // m_lblC2
            // 
            this.m_lblC2.AutoSize = true;
            this.m_lblC2.Location = new System.Drawing.Point(744, 8);
            this.m_lblC2.Name = "m_lblC2";
            this.m_lblC2.Size = new System.Drawing.Size(35, 14);
            this.m_lblC2.TabIndex = 29234;
            this.m_lblC2.Text = "ml，";
            // 
            // m_txtC3
            // 
            this.m_txtC3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtC3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtC3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtC3.Location = new System.Drawing.Point(152, 28);
            this.m_txtC3.Name = "m_txtC3";
            this.m_txtC3.Size = new System.Drawing.Size(44, 26);
            this.m_txtC3.TabIndex = 63;
            // 
            // m_lblC4
            // 
            this.m_lblC4.AutoSize = true;
            this.m_lblC4.Location = new System.Drawing.Point(84, 32);
            this.m_lblC4.Name = "m_lblC4";
            this.m_lblC4.Size = new System.Drawing.Size(63, 14);
            this.m_lblC4.TabIndex = 29223;
            this.m_lblC4.Text = "ml，输液";
            // 
            // m_txtC2
            // 
            this.m_txtC2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtC2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtC2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtC2.Location = new System.Drawing.Point(40, 28);
            this.m_txtC2.Name = "m_txtC2";
            this.m_txtC2.Size = new System.Drawing.Size(44, 26);
            this.m_txtC2.TabIndex = 62;
            // 
            // m_txtC1
            // 
            this.m_txtC1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtC1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtC1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtC1.Location = new System.Drawing.Point(700, 4);
            this.m_txtC1.Name = "m_txtC1";
            this.m_txtC1.Size = new System.Drawing.Size(44, 26);
            this.m_txtC1.TabIndex = 61;
            // 
            // m_lblC3
            // 
            this.m_lblC3.AutoSize = true;
            this.m_lblC3.Location = new System.Drawing.Point(4, 32);
            this.m_lblC3.Name = "m_lblC3";
            this.m_lblC3.Size = new System.Drawing.Size(35, 14);
            this.m_lblC3.TabIndex = 29225;
            this.m_lblC3.Text = "输血";
            // 
            // m_lblC1
            // 
            this.m_lblC1.AutoSize = true;
            this.m_lblC1.Location = new System.Drawing.Point(4, 8);
            this.m_lblC1.Name = "m_lblC1";
            this.m_lblC1.Size = new System.Drawing.Size(609, 14);
            this.m_lblC1.TabIndex = 29222;
            this.m_lblC1.Text = "诱导平稳，静脉麻醉效果良好，术中无明显体动，呼吸基本平稳，循环状况维持良好，" +
                "估计出血量";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox1.Location = new System.Drawing.Point(4, 260);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(884, 8);
            this.groupBox1.TabIndex = 29256;
            this.groupBox1.TabStop = false;
            // 
            // m_palSum4
            // 
            this.m_palSum4.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum4.Controls.Add(this.m_lblD5);
            this.m_palSum4.Controls.Add(this.m_txtD3);
            this.m_palSum4.Controls.Add(this.m_lblD4);
            this.m_palSum4.Controls.Add(this.groupBox11);
            this.m_palSum4.Controls.Add(this.m_txtD4);
            this.m_palSum4.Controls.Add(this.m_lblD6);
            this.m_palSum4.Controls.Add(this.m_txtD2);
            this.m_palSum4.Controls.Add(this.m_txtD1);
            this.m_palSum4.Controls.Add(this.m_lblD3);
            this.m_palSum4.Controls.Add(this.m_lblD2);
            this.m_palSum4.Controls.Add(this.m_lblD1);
            this.m_palSum4.Controls.Add(this.groupBox10);
            this.m_palSum4.Controls.Add(this.m_lblD7);
            this.m_palSum4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum4.Location = new System.Drawing.Point(28, 276);
            this.m_palSum4.Name = "m_palSum4";
            this.m_palSum4.Size = new System.Drawing.Size(824, 84);
            this.m_palSum4.TabIndex = 29257;
            // 
            // m_lblD5
            // 
            this.m_lblD5.AutoSize = true;
            this.m_lblD5.Location = new System.Drawing.Point(744, 36);
            this.m_lblD5.Name = "m_lblD5";
            this.m_lblD5.Size = new System.Drawing.Size(35, 14);
            this.m_lblD5.TabIndex = 29234;
            this.m_lblD5.Text = "ml，";
            // 
            // m_txtD3
            // 
            this.m_txtD3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtD3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtD3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtD3.Location = new System.Drawing.Point(700, 32);
            this.m_txtD3.Name = "m_txtD3";
            this.m_txtD3.Size = new System.Drawing.Size(44, 26);
            this.m_txtD3.TabIndex = 97;
            // 
            // m_lblD4
            // 
            this.m_lblD4.AutoSize = true;
            this.m_lblD4.Location = new System.Drawing.Point(632, 36);
            this.m_lblD4.Name = "m_lblD4";
            this.m_lblD4.Size = new System.Drawing.Size(63, 14);
            this.m_lblD4.TabIndex = 29223;
            this.m_lblD4.Text = "ml，输液";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.m_rdbD4);
            this.groupBox11.Controls.Add(this.m_rdbD3);
            this.groupBox11.Location = new System.Drawing.Point(356, -8);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(124, 40);
            this.groupBox11.TabIndex = 29233;
            this.groupBox11.TabStop = false;
            // 
            // m_rdbD4
            // 
            this.m_rdbD4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbD4.Location = new System.Drawing.Point(64, 12);
            this.m_rdbD4.Name = "m_rdbD4";
            this.m_rdbD4.Size = new System.Drawing.Size(56, 24);
            this.m_rdbD4.TabIndex = 94;
            this.m_rdbD4.Text = "盲探";
            // 
            // m_rdbD3
            // 
            this.m_rdbD3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbD3.Location = new System.Drawing.Point(4, 12);
            this.m_rdbD3.Name = "m_rdbD3";
            this.m_rdbD3.Size = new System.Drawing.Size(64, 24);
            this.m_rdbD3.TabIndex = 93;
            this.m_rdbD3.Text = "明视";
            // 
            // m_txtD4
            // 
            this.m_txtD4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtD4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtD4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtD4.Location = new System.Drawing.Point(40, 56);
            this.m_txtD4.Name = "m_txtD4";
            this.m_txtD4.Size = new System.Drawing.Size(88, 26);
            this.m_txtD4.TabIndex = 98;
            // 
            // m_lblD6
            // 
            this.m_lblD6.AutoSize = true;
            this.m_lblD6.Location = new System.Drawing.Point(4, 60);
            this.m_lblD6.Name = "m_lblD6";
            this.m_lblD6.Size = new System.Drawing.Size(35, 14);
            this.m_lblD6.TabIndex = 29229;
            this.m_lblD6.Text = "尿量";
            // 
            // m_txtD2
            // 
            this.m_txtD2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtD2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtD2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtD2.Location = new System.Drawing.Point(588, 32);
            this.m_txtD2.Name = "m_txtD2";
            this.m_txtD2.Size = new System.Drawing.Size(44, 26);
            this.m_txtD2.TabIndex = 96;
            // 
            // m_txtD1
            // 
            this.m_txtD1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtD1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtD1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtD1.Location = new System.Drawing.Point(476, 32);
            this.m_txtD1.Name = "m_txtD1";
            this.m_txtD1.Size = new System.Drawing.Size(44, 26);
            this.m_txtD1.TabIndex = 95;
            // 
            // m_lblD3
            // 
            this.m_lblD3.AutoSize = true;
            this.m_lblD3.Location = new System.Drawing.Point(520, 36);
            this.m_lblD3.Name = "m_lblD3";
            this.m_lblD3.Size = new System.Drawing.Size(63, 14);
            this.m_lblD3.TabIndex = 29225;
            this.m_lblD3.Text = "ml，输血";
            // 
            // m_lblD2
            // 
            this.m_lblD2.AutoSize = true;
            this.m_lblD2.Location = new System.Drawing.Point(4, 36);
            this.m_lblD2.Name = "m_lblD2";
            this.m_lblD2.Size = new System.Drawing.Size(413, 14);
            this.m_lblD2.TabIndex = 29222;
            this.m_lblD2.Text = "术中根据手术需要间断单肺通气，循环状况维持良好，估计出血量";
            // 
            // m_lblD1
            // 
            this.m_lblD1.AutoSize = true;
            this.m_lblD1.Location = new System.Drawing.Point(480, 8);
            this.m_lblD1.Name = "m_lblD1";
            this.m_lblD1.Size = new System.Drawing.Size(301, 14);
            this.m_lblD1.TabIndex = 29218;
            this.m_lblD1.Text = "气管插管，诱导插管过程顺利，导管位置正确，";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.m_rdbD2);
            this.groupBox10.Controls.Add(this.m_rdbD1);
            this.groupBox10.Location = new System.Drawing.Point(4, -8);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(352, 40);
            this.groupBox10.TabIndex = 29221;
            this.groupBox10.TabStop = false;
            // 
            // m_rdbD2
            // 
            this.m_rdbD2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbD2.Location = new System.Drawing.Point(144, 12);
            this.m_rdbD2.Name = "m_rdbD2";
            this.m_rdbD2.Size = new System.Drawing.Size(204, 24);
            this.m_rdbD2.TabIndex = 92;
            this.m_rdbD2.Text = "慢诱导纤支镜引导下经鼻";
            // 
            // m_rdbD1
            // 
            this.m_rdbD1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbD1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbD1.Name = "m_rdbD1";
            this.m_rdbD1.Size = new System.Drawing.Size(148, 24);
            this.m_rdbD1.TabIndex = 91;
            this.m_rdbD1.Text = "静脉快诱导经口";
            // 
            // m_lblD7
            // 
            this.m_lblD7.AutoSize = true;
            this.m_lblD7.Location = new System.Drawing.Point(132, 60);
            this.m_lblD7.Name = "m_lblD7";
            this.m_lblD7.Size = new System.Drawing.Size(161, 14);
            this.m_lblD7.TabIndex = 29232;
            this.m_lblD7.Text = "ml，术毕自主呼吸恢复。";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox2.Location = new System.Drawing.Point(4, 360);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(884, 8);
            this.groupBox2.TabIndex = 29259;
            this.groupBox2.TabStop = false;
            // 
            // m_palSum5
            // 
            this.m_palSum5.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum5.Controls.Add(this.m_txtE1);
            this.m_palSum5.Controls.Add(this.m_lblE4);
            this.m_palSum5.Controls.Add(this.groupBox5);
            this.m_palSum5.Controls.Add(this.groupBox7);
            this.m_palSum5.Controls.Add(this.m_txtE4);
            this.m_palSum5.Controls.Add(this.m_lblE8);
            this.m_palSum5.Controls.Add(this.m_txtE3);
            this.m_palSum5.Controls.Add(this.m_txtE2);
            this.m_palSum5.Controls.Add(this.m_lblE5);
            this.m_palSum5.Controls.Add(this.m_lblE6);
            this.m_palSum5.Controls.Add(this.m_lblE7);
            this.m_palSum5.Controls.Add(this.groupBox6);
            this.m_palSum5.Controls.Add(this.m_lblE3);
            this.m_palSum5.Controls.Add(this.m_lblE2);
            this.m_palSum5.Controls.Add(this.m_lblE1);
            this.m_palSum5.Controls.Add(this.m_lblE9);
            this.m_palSum5.Controls.Add(this.m_lblE10);
            this.m_palSum5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum5.Location = new System.Drawing.Point(28, 372);
            this.m_palSum5.Name = "m_palSum5";
            this.m_palSum5.Size = new System.Drawing.Size(824, 100);
            this.m_palSum5.TabIndex = 29260;
            // 
            // m_txtE1
            // 
            this.m_txtE1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtE1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtE1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtE1.Location = new System.Drawing.Point(604, 36);
            this.m_txtE1.Name = "m_txtE1";
            this.m_txtE1.Size = new System.Drawing.Size(44, 26);
            this.m_txtE1.TabIndex = 127;
            // 
            // m_lblE4
            // 
            this.m_lblE4.AutoSize = true;
            this.m_lblE4.Location = new System.Drawing.Point(196, 40);
            this.m_lblE4.Name = "m_lblE4";
            this.m_lblE4.Size = new System.Drawing.Size(357, 14);
            this.m_lblE4.TabIndex = 29226;
            this.m_lblE4.Text = "，术中病人安静合作，各项生命征基本平稳，估计出血量";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_rdbE2);
            this.groupBox5.Controls.Add(this.m_rdbE1);
            this.groupBox5.Location = new System.Drawing.Point(136, -8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(324, 40);
            this.groupBox5.TabIndex = 29221;
            this.groupBox5.TabStop = false;
            // 
            // m_rdbE2
            // 
            this.m_rdbE2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE2.Location = new System.Drawing.Point(64, 12);
            this.m_rdbE2.Name = "m_rdbE2";
            this.m_rdbE2.Size = new System.Drawing.Size(256, 24);
            this.m_rdbE2.TabIndex = 122;
            this.m_rdbE2.Text = "不顺利，改行第二个穿刺点穿刺";
            // 
            // m_rdbE1
            // 
            this.m_rdbE1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbE1.Name = "m_rdbE1";
            this.m_rdbE1.Size = new System.Drawing.Size(64, 24);
            this.m_rdbE1.TabIndex = 121;
            this.m_rdbE1.Text = "顺利";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.m_rdbE8);
            this.groupBox7.Controls.Add(this.m_rdbE7);
            this.groupBox7.Location = new System.Drawing.Point(296, 56);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(404, 40);
            this.groupBox7.TabIndex = 29232;
            this.groupBox7.TabStop = false;
            // 
            // m_rdbE8
            // 
            this.m_rdbE8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE8.Location = new System.Drawing.Point(244, 12);
            this.m_rdbE8.Name = "m_rdbE8";
            this.m_rdbE8.Size = new System.Drawing.Size(156, 24);
            this.m_rdbE8.TabIndex = 132;
            this.m_rdbE8.Text = "拔除硬膜外腔导管";
            // 
            // m_rdbE7
            // 
            this.m_rdbE7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE7.Location = new System.Drawing.Point(4, 12);
            this.m_rdbE7.Name = "m_rdbE7";
            this.m_rdbE7.Size = new System.Drawing.Size(248, 24);
            this.m_rdbE7.TabIndex = 131;
            this.m_rdbE7.Text = "术毕保留硬膜外腔导管行PCEA";
            // 
            // m_txtE4
            // 
            this.m_txtE4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtE4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtE4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtE4.Location = new System.Drawing.Point(160, 68);
            this.m_txtE4.Name = "m_txtE4";
            this.m_txtE4.Size = new System.Drawing.Size(88, 26);
            this.m_txtE4.TabIndex = 130;
            // 
            // m_lblE8
            // 
            this.m_lblE8.AutoSize = true;
            this.m_lblE8.Location = new System.Drawing.Point(88, 72);
            this.m_lblE8.Name = "m_lblE8";
            this.m_lblE8.Size = new System.Drawing.Size(63, 14);
            this.m_lblE8.TabIndex = 29229;
            this.m_lblE8.Text = "ml，尿量";
            // 
            // m_txtE3
            // 
            this.m_txtE3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtE3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtE3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtE3.Location = new System.Drawing.Point(40, 68);
            this.m_txtE3.Name = "m_txtE3";
            this.m_txtE3.Size = new System.Drawing.Size(44, 26);
            this.m_txtE3.TabIndex = 129;
            // 
            // m_txtE2
            // 
            this.m_txtE2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtE2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtE2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtE2.Location = new System.Drawing.Point(716, 36);
            this.m_txtE2.Name = "m_txtE2";
            this.m_txtE2.Size = new System.Drawing.Size(44, 26);
            this.m_txtE2.TabIndex = 128;
            // 
            // m_lblE5
            // 
            this.m_lblE5.AutoSize = true;
            this.m_lblE5.Location = new System.Drawing.Point(648, 40);
            this.m_lblE5.Name = "m_lblE5";
            this.m_lblE5.Size = new System.Drawing.Size(63, 14);
            this.m_lblE5.TabIndex = 29225;
            this.m_lblE5.Text = "ml，输血";
            // 
            // m_lblE6
            // 
            this.m_lblE6.AutoSize = true;
            this.m_lblE6.Location = new System.Drawing.Point(764, 40);
            this.m_lblE6.Name = "m_lblE6";
            this.m_lblE6.Size = new System.Drawing.Size(35, 14);
            this.m_lblE6.TabIndex = 29224;
            this.m_lblE6.Text = "ml，";
            // 
            // m_lblE7
            // 
            this.m_lblE7.AutoSize = true;
            this.m_lblE7.Location = new System.Drawing.Point(4, 72);
            this.m_lblE7.Name = "m_lblE7";
            this.m_lblE7.Size = new System.Drawing.Size(49, 14);
            this.m_lblE7.TabIndex = 29223;
            this.m_lblE7.Text = "输液  ";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.m_rdbE6);
            this.groupBox6.Controls.Add(this.m_rdbE5);
            this.groupBox6.Controls.Add(this.m_rdbE4);
            this.groupBox6.Controls.Add(this.m_rdbE3);
            this.groupBox6.Location = new System.Drawing.Point(40, 24);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(156, 40);
            this.groupBox6.TabIndex = 29221;
            this.groupBox6.TabStop = false;
            // 
            // m_rdbE6
            // 
            this.m_rdbE6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE6.Location = new System.Drawing.Point(112, 12);
            this.m_rdbE6.Name = "m_rdbE6";
            this.m_rdbE6.Size = new System.Drawing.Size(40, 24);
            this.m_rdbE6.TabIndex = 126;
            this.m_rdbE6.Text = "差";
            // 
            // m_rdbE5
            // 
            this.m_rdbE5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE5.Location = new System.Drawing.Point(76, 12);
            this.m_rdbE5.Name = "m_rdbE5";
            this.m_rdbE5.Size = new System.Drawing.Size(40, 24);
            this.m_rdbE5.TabIndex = 125;
            this.m_rdbE5.Text = "中";
            // 
            // m_rdbE4
            // 
            this.m_rdbE4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE4.Location = new System.Drawing.Point(40, 12);
            this.m_rdbE4.Name = "m_rdbE4";
            this.m_rdbE4.Size = new System.Drawing.Size(40, 24);
            this.m_rdbE4.TabIndex = 124;
            this.m_rdbE4.Text = "良";
            // 
            // m_rdbE3
            // 
            this.m_rdbE3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE3.Location = new System.Drawing.Point(4, 12);
            this.m_rdbE3.Name = "m_rdbE3";
            this.m_rdbE3.Size = new System.Drawing.Size(40, 24);
            this.m_rdbE3.TabIndex = 123;
            this.m_rdbE3.Text = "优";
            // 
            // m_lblE3
            // 
            this.m_lblE3.AutoSize = true;
            this.m_lblE3.Location = new System.Drawing.Point(4, 40);
            this.m_lblE3.Name = "m_lblE3";
            this.m_lblE3.Size = new System.Drawing.Size(35, 14);
            this.m_lblE3.TabIndex = 29222;
            this.m_lblE3.Text = "效果";
            // 
            // m_lblE2
            // 
            this.m_lblE2.AutoSize = true;
            this.m_lblE2.Location = new System.Drawing.Point(464, 8);
            this.m_lblE2.Name = "m_lblE2";
            this.m_lblE2.Size = new System.Drawing.Size(301, 14);
            this.m_lblE2.TabIndex = 29218;
            this.m_lblE2.Text = "置入腰麻针后脑脊液回流顺利，麻醉平面充分，";
            // 
            // m_lblE1
            // 
            this.m_lblE1.AutoSize = true;
            this.m_lblE1.Location = new System.Drawing.Point(4, 8);
            this.m_lblE1.Name = "m_lblE1";
            this.m_lblE1.Size = new System.Drawing.Size(119, 14);
            this.m_lblE1.TabIndex = 1;
            this.m_lblE1.Text = "硬膜外腔穿刺置管";
            // 
            // m_lblE9
            // 
            this.m_lblE9.AutoSize = true;
            this.m_lblE9.Location = new System.Drawing.Point(252, 72);
            this.m_lblE9.Name = "m_lblE9";
            this.m_lblE9.Size = new System.Drawing.Size(35, 14);
            this.m_lblE9.TabIndex = 29232;
            this.m_lblE9.Text = "ml，";
            // 
            // m_lblE10
            // 
            this.m_lblE10.AutoSize = true;
            this.m_lblE10.Location = new System.Drawing.Point(704, 72);
            this.m_lblE10.Name = "m_lblE10";
            this.m_lblE10.Size = new System.Drawing.Size(21, 14);
            this.m_lblE10.TabIndex = 29231;
            this.m_lblE10.Text = "。";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(644, 578);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(84, 28);
            this.m_cmdOK.TabIndex = 190;
            this.m_cmdOK.Text = "确  定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(738, 578);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(84, 28);
            this.m_cmdCancel.TabIndex = 191;
            this.m_cmdCancel.Text = "取  消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_chkSum1
            // 
            this.m_chkSum1.Location = new System.Drawing.Point(6, 24);
            this.m_chkSum1.Name = "m_chkSum1";
            this.m_chkSum1.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum1.TabIndex = 0;
            this.m_chkSum1.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_chkSum2
            // 
            this.m_chkSum2.Location = new System.Drawing.Point(6, 122);
            this.m_chkSum2.Name = "m_chkSum2";
            this.m_chkSum2.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum2.TabIndex = 30;
            this.m_chkSum2.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_chkSum3
            // 
            this.m_chkSum3.Location = new System.Drawing.Point(6, 214);
            this.m_chkSum3.Name = "m_chkSum3";
            this.m_chkSum3.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum3.TabIndex = 60;
            this.m_chkSum3.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_chkSum4
            // 
            this.m_chkSum4.Location = new System.Drawing.Point(6, 298);
            this.m_chkSum4.Name = "m_chkSum4";
            this.m_chkSum4.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum4.TabIndex = 90;
            this.m_chkSum4.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_chkSum5
            // 
            this.m_chkSum5.Location = new System.Drawing.Point(6, 408);
            this.m_chkSum5.Name = "m_chkSum5";
            this.m_chkSum5.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum5.TabIndex = 120;
            this.m_chkSum5.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_chkSum6
            // 
            this.m_chkSum6.Location = new System.Drawing.Point(5, 486);
            this.m_chkSum6.Name = "m_chkSum6";
            this.m_chkSum6.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum6.TabIndex = 150;
            this.m_chkSum6.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_chkSum7
            // 
            this.m_chkSum7.Location = new System.Drawing.Point(5, 530);
            this.m_chkSum7.Name = "m_chkSum7";
            this.m_chkSum7.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum7.TabIndex = 180;
            this.m_chkSum7.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox3.Location = new System.Drawing.Point(6, 469);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(884, 8);
            this.groupBox3.TabIndex = 29260;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            // 
            // frmOperationAnaSummary
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(892, 631);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.m_chkSum7);
            this.Controls.Add(this.m_chkSum6);
            this.Controls.Add(this.m_chkSum5);
            this.Controls.Add(this.m_chkSum4);
            this.Controls.Add(this.m_chkSum3);
            this.Controls.Add(this.m_chkSum2);
            this.Controls.Add(this.m_chkSum1);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_palSum5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_palSum4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_palSum3);
            this.Controls.Add(this.groupBox19);
            this.Controls.Add(this.m_palSum2);
            this.Controls.Add(this.groupBox18);
            this.Controls.Add(this.m_palSum1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.m_palSum6);
            this.Controls.Add(this.m_palSum7);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOperationAnaSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "术中小结";
            this.Load += new System.EventHandler(this.frmOperationAnaSummary_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOperationAnaSummary_KeyDown);
            this.m_palSum6.ResumeLayout(false);
            this.m_palSum6.PerformLayout();
            this.m_palSum7.ResumeLayout(false);
            this.m_palSum7.PerformLayout();
            this.m_palSum1.ResumeLayout(false);
            this.m_palSum1.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.m_palSum2.ResumeLayout(false);
            this.m_palSum2.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.m_palSum3.ResumeLayout(false);
            this.m_palSum3.PerformLayout();
            this.m_palSum4.ResumeLayout(false);
            this.m_palSum4.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.m_palSum5.ResumeLayout(false);
            this.m_palSum5.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Every panel starts disabled because no checkbox is ticked when the form opens, so no
        /// blank can be edited before its paragraph is selected.
        /// </summary>
        private void frmOperationAnaSummary_Load(object sender, System.EventArgs e)
        {
            this.m_palSum1.Enabled = false;
            this.m_palSum2.Enabled = false;
            this.m_palSum3.Enabled = false;
            this.m_palSum4.Enabled = false;
            this.m_palSum5.Enabled = false;
            this.m_palSum6.Enabled = false;
            this.m_palSum7.Enabled = false;
        }

        /// <summary> Set the parent form and the control on it that receives the summary text.</summary>
        public void m_mthSetParentForm(System.Windows.Forms.Form p_objParentForm, System.Windows.Forms.Control p_objSelectedControl)
        {
            // Must run before OK is clicked, because m_cmdOK_Click dereferences
            // m_objSelectedControl.
            this.m_objParentForm = p_objParentForm;
            this.m_objSelectedControl = p_objSelectedControl;
        }

        /// <summary>
        /// Closes without reading any input, so the target control keeps its current text.
        /// </summary>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();			
        }

        /// <summary>
        /// Scans the whole rich text box, including text that was already there before the insert,
        /// and runs m_mthSetSelectionScript(1) on the "2" of every "cmH2O" found.
        /// </summary>
        private void m_mthFormat(ctlRichTextBox p_txtFocusTextBox)
        {
            int iIndexof = 0;
            while (true)
            {

                // The count Length - iIndexof makes each search run from the current position to
                // the end of the text. When no further match exists, IndexOf returns -1 and the
                // method exits.
                iIndexof = p_txtFocusTextBox.Text.IndexOf("cmH2O", iIndexof, p_txtFocusTextBox.Text.Length - iIndexof);

                if (iIndexof < 0)
                    return;

                // Offset 3 within "cmH2O" is the "2", so only that one character is selected.
                p_txtFocusTextBox.Select(iIndexof + 3, 1);
                p_txtFocusTextBox.m_mthSetSelectionScript(1);
                // Moving past the 5-character match means the next search starts after it. For
                // example, a match at 40 moves the start to 45, so the same occurrence is never
                // found twice and the loop ends.
                iIndexof = iIndexof + 5;
            }
        }

        /// <summary>
        /// Builds the summary text, writes it into the target control according to that control's
        /// type, then closes the dialog.
        /// </summary>
        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            string strOutPutString;
            ctlRichTextBox txtFocusTextBox;
            TextBox comTextBox;

            // If no paragraph is ticked this is an empty string. The write below still happens, so
            // a plain TextBox would be cleared.
            strOutPutString = this.m_strGetOutPutString();

            // The comparison is on the exact runtime type name. A subclass of TextBox or of
            // ctlRichTextBox with any other name matches neither branch: nothing is written, but
            // the dialog still closes.
            if (this.m_objSelectedControl.GetType().Name == "ctlRichTextBox")
            {
                txtFocusTextBox = (ctlRichTextBox)(object)this.m_objSelectedControl;
                // Inserting at Text.Length appends after the existing content rather than at the
                // caret.
                txtFocusTextBox.m_mthInsertText(strOutPutString, txtFocusTextBox.Text.Length);
                
                // Formatting has to run after the insert so that the newly added "cmH2O"
                // occurrence is present in the text when the scan runs.
                this.m_mthFormat(txtFocusTextBox);
            }
            else if (this.m_objSelectedControl.GetType().Name == "TextBox")
            {
                comTextBox = (TextBox)this.m_objSelectedControl;
                // A plain TextBox has its entire content replaced, unlike the rich text branch,
                // which appends.
                comTextBox.Text = strOutPutString;
            }

            // The dialog closes in every branch, including when the target type is not recognised.
            this.Close();
		}

        /// <summary>
        /// Keeps each panel's Enabled state equal to the Checked state of its checkbox. Un-ticking
        /// a checkbox disables the panel but does not clear the values typed into it.
        /// </summary>
        private void m_rdbPublicSum_CheckedChanged(object sender, System.EventArgs e)
        {
            // Dispatch is by the control's Name string. A checkbox whose Name is not one of these
            // seven cases falls through the switch and changes no panel.
            switch(((CheckBox)sender).Name)
            {
                case "m_chkSum1":
                    if(((CheckBox)sender).Checked)
                        this.m_palSum1.Enabled = true;
                    else
                        this.m_palSum1.Enabled = false;
                    break;
                case "m_chkSum2":
                    if(((CheckBox)sender).Checked)
                        this.m_palSum2.Enabled = true;
                    else
                        this.m_palSum2.Enabled = false;
                    break;
                case "m_chkSum3":
                    if(((CheckBox)sender).Checked)
                        this.m_palSum3.Enabled = true;
                    else
                        this.m_palSum3.Enabled = false;
                    break;
                case "m_chkSum4":
                    if(((CheckBox)sender).Checked)
                        this.m_palSum4.Enabled = true;
                    else
                        this.m_palSum4.Enabled = false;
                    break;
                case "m_chkSum5":
                    if(((CheckBox)sender).Checked)
                        this.m_palSum5.Enabled = true;
                    else
                        this.m_palSum5.Enabled = false;
                    break;
                case "m_chkSum6":
                    if(((CheckBox)sender).Checked)
                        this.m_palSum6.Enabled = true;
                    else
                        this.m_palSum6.Enabled = false;
                    break;
                case "m_chkSum7":
                    if(((CheckBox)sender).Checked)
                        this.m_palSum7.Enabled = true;
                    else
                        this.m_palSum7.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Concatenates the ticked paragraphs in order 1 to 7. Each paragraph interleaves label
        /// texts, text box contents exactly as typed (untrimmed, and empty if left blank) and the
        /// text of whichever radio buttons are checked, reproducing the on-screen sentence.
        /// </summary>
        private string m_strGetOutPutString()
        {
            // Starts empty. This lets the Length check before each paragraph tell whether an
            // earlier paragraph has already been written.
            StringBuilder strBuilder = new StringBuilder("");

            if(this.m_chkSum1.Checked)
            {
                // A separator goes only between paragraphs, never before the first one chosen.
                // Paragraphs 2 to 4 and 6 to 7 use five spaces, paragraph 5 uses six, and
                // paragraph 1 uses four.
                if(strBuilder.Length > 0)
                    strBuilder.Append("    ");

                // Radio buttons inside one group box are mutually exclusive, so at most one text
                // from each pair is appended. None starts checked, so if the user picks nothing
                // the option text is simply missing from the sentence.
                if(this.m_rdbA1.Checked)
                    strBuilder.Append(this.m_rdbA1.Text);
                if(this.m_rdbA2.Checked)
                    strBuilder.Append(this.m_rdbA2.Text);

                if(this.m_rdbA3.Checked)
                    strBuilder.Append(this.m_rdbA3.Text);
                if(this.m_rdbA4.Checked)
                    strBuilder.Append(this.m_rdbA4.Text);
                // The order of appends follows the reading order of the labels and blanks on the
                // panel. Reordering these lines changes the sentence: for example, m_txtA1 must
                // fall between m_lblA2 ("…估计出血量") and m_lblA3 ("ml，输血").
                strBuilder.Append(this.m_lblA1.Text);
                strBuilder.Append(this.m_lblA2.Text);
                strBuilder.Append(this.m_txtA1.Text);
                strBuilder.Append(this.m_lblA3.Text);
                strBuilder.Append(this.m_txtA2.Text);
                strBuilder.Append(this.m_lblA4.Text);
                strBuilder.Append(this.m_txtA3.Text);
                strBuilder.Append(this.m_lblA5.Text);
                strBuilder.Append(this.m_txtA4.Text);
                strBuilder.Append(this.m_lblA6.Text);
                strBuilder.Append(this.m_lblA7.Text);

                if(this.m_rdbA5.Checked)
                    strBuilder.Append(this.m_rdbA5.Text);
                if(this.m_rdbA6.Checked)
                    strBuilder.Append(this.m_rdbA6.Text);
                strBuilder.Append(this.m_lblA8.Text);
            }

            // Paragraph 2 follows the same pattern as paragraph 1, but adds a CVP value taken from
            // m_txtB5.
            if(this.m_chkSum2.Checked)
            {
                if(strBuilder.Length > 0)
                    strBuilder.Append("     ");

                if(this.m_rdbB1.Checked)
                    strBuilder.Append(this.m_rdbB1.Text);
                if(this.m_rdbB2.Checked)
                    strBuilder.Append(this.m_rdbB2.Text);

                if(this.m_rdbB3.Checked)
                    strBuilder.Append(this.m_rdbB3.Text);
                if(this.m_rdbB4.Checked)
                    strBuilder.Append(this.m_rdbB4.Text);
                strBuilder.Append(this.m_lblB1.Text);
                strBuilder.Append(this.m_lblB2.Text);
                strBuilder.Append(this.m_txtB1.Text);
                strBuilder.Append(this.m_lblB3.Text);
                strBuilder.Append(this.m_txtB2.Text);
                strBuilder.Append(this.m_lblB4.Text);
                strBuilder.Append(this.m_txtB3.Text);
                strBuilder.Append(this.m_lblB5.Text);
                strBuilder.Append(this.m_txtB4.Text);
                strBuilder.Append(this.m_lblB6.Text);
                strBuilder.Append(this.m_lblB7.Text);
                strBuilder.Append(this.m_txtB5.Text);
                // A literal is appended here instead of m_lblB8.Text because the label reads "cmH
                // O" with a space. The literal puts the contiguous "cmH2O" into the output, which
                // m_mthFormat searches for.
                strBuilder.Append("cmH2O，自主呼吸恢复");
                if(this.m_rdbB5.Checked)
                    strBuilder.Append(this.m_rdbB5.Text);
                if(this.m_rdbB6.Checked)
                    strBuilder.Append(this.m_rdbB6.Text);
                strBuilder.Append(this.m_lblB9.Text);
            }

            // Paragraph 3 has no options. With blanks 200, 0, 500 and 300 it yields
            // "…估计出血量200ml，输血0ml，输液500ml，尿量300ml，术毕送PACU。".
            if(this.m_chkSum3.Checked)
            {
                if(strBuilder.Length > 0)
                    strBuilder.Append("     ");

                strBuilder.Append(this.m_lblC1.Text);
                strBuilder.Append(this.m_txtC1.Text);
                strBuilder.Append(this.m_lblC2.Text);
                strBuilder.Append(this.m_lblC3.Text);
                strBuilder.Append(this.m_txtC2.Text);
                strBuilder.Append(this.m_lblC4.Text);
                strBuilder.Append(this.m_txtC3.Text);
                strBuilder.Append(this.m_lblC5.Text);
                strBuilder.Append(this.m_txtC4.Text);
                strBuilder.Append(this.m_lblC6.Text);
            }

            // Paragraph 4 takes its two radio pairs first, then the labels and blanks. The urine
            // volume from m_txtD4 comes last, between m_lblD6 and m_lblD7.
            if(this.m_chkSum4.Checked)
            {
                if(strBuilder.Length > 0)
                    strBuilder.Append("     ");

                if(this.m_rdbD1.Checked)
                    strBuilder.Append(this.m_rdbD1.Text);
                if(this.m_rdbD2.Checked)
                    strBuilder.Append(this.m_rdbD2.Text);

                if(this.m_rdbD3.Checked)
                    strBuilder.Append(this.m_rdbD3.Text);
                if(this.m_rdbD4.Checked)
                    strBuilder.Append(this.m_rdbD4.Text);

                strBuilder.Append(this.m_lblD1.Text);
                strBuilder.Append(this.m_lblD2.Text);
                strBuilder.Append(this.m_txtD1.Text);
                strBuilder.Append(this.m_lblD3.Text);
                strBuilder.Append(this.m_txtD2.Text);
                strBuilder.Append(this.m_lblD4.Text);
                strBuilder.Append(this.m_txtD3.Text);
                strBuilder.Append(this.m_lblD5.Text);
                strBuilder.Append(this.m_lblD6.Text);
                strBuilder.Append(this.m_txtD4.Text);
                strBuilder.Append(this.m_lblD7.Text);
            }

            // Paragraph 5 places its options mid-sentence rather than only at the start: the
            // puncture result comes after m_lblE1, a four-way rating after m_lblE3, and the
            // catheter choice before the closing "。".
            if(this.m_chkSum5.Checked)
            {
                if(strBuilder.Length > 0)
                    strBuilder.Append("      ");

                strBuilder.Append(this.m_lblE1.Text);

                if(this.m_rdbE1.Checked)
                    strBuilder.Append(this.m_rdbE1.Text);
                if(this.m_rdbE2.Checked)
                    strBuilder.Append(this.m_rdbE2.Text);

                strBuilder.Append(this.m_lblE2.Text);
                strBuilder.Append(this.m_lblE3.Text);

                // These four radio buttons share groupBox6, so at most one rating text is
                // appended.
                if(this.m_rdbE3.Checked)
                    strBuilder.Append(this.m_rdbE3.Text);
                if(this.m_rdbE4.Checked)
                    strBuilder.Append(this.m_rdbE4.Text);
                if(this.m_rdbE5.Checked)
                    strBuilder.Append(this.m_rdbE5.Text);
                if(this.m_rdbE6.Checked)
                    strBuilder.Append(this.m_rdbE6.Text);

                strBuilder.Append(this.m_lblE4.Text);
                strBuilder.Append(this.m_txtE1.Text);
                strBuilder.Append(this.m_lblE5.Text);
                strBuilder.Append(this.m_txtE2.Text);
                strBuilder.Append(this.m_lblE6.Text);
                strBuilder.Append(this.m_lblE7.Text);
                strBuilder.Append(this.m_txtE3.Text);
                strBuilder.Append(this.m_lblE8.Text);
                strBuilder.Append(this.m_txtE4.Text);
                strBuilder.Append(this.m_lblE9.Text);

                if(this.m_rdbE7.Checked)
                    strBuilder.Append(this.m_rdbE7.Text);
                if(this.m_rdbE8.Checked)
                    strBuilder.Append(this.m_rdbE8.Text);

                strBuilder.Append(this.m_lblE10.Text);
            }

            // Paragraphs 6 and 7 have no inputs, and each contributes only its fixed label
            // sentence.
            if(this.m_chkSum6.Checked)
            {
                if(strBuilder.Length > 0)
                    strBuilder.Append("     ");

                strBuilder.Append(this.m_lblF1.Text);
            }

            if(this.m_chkSum7.Checked)
            {
                if(strBuilder.Length > 0)
                    strBuilder.Append("     ");

                strBuilder.Append(this.m_lblG1.Text);
            }
            
            // Returns an empty string when no checkbox is ticked.
            return strBuilder.ToString();
        }
        #endregion Event Handling

        /// <summary>
        /// The form sets KeyPreview, so this handler sees Escape even while a text box has focus.
        /// Escape closes the dialog like Cancel, writing nothing, and other keys are ignored.
        /// </summary>
        private void frmOperationAnaSummary_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            switch (keyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }
    }
}
