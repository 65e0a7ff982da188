/*
 * Rates a child's height or weight from a birth date, a sex choice and one measured value. The
 * click handler turns the birth date into an age in months. It passes age, gender code and
 * measurement type to the controller through m_mthGetAppraiseData, then calls
 * m_intGetAppraiseResult with the parsed value. It maps the integer it gets back to a category
 * label. The two checkbox handlers keep at most one measurement type active, and its text box is
 * the only one enabled.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    public class frmAppraise : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmAppraise()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigned in CreateController; the click handler calls it without a null check, so it
        /// must exist before the rate button is used.
        /// </summary>
        clsCtl_Appraise m_objController;

        public override void CreateController()
        {
            m_objController = new clsCtl_Appraise();
            m_objController.Set_GUI_Apperance(this);
        }

        #region 定义的组件

        private System.Windows.Forms.DateTimePicker m_dtpBirthday;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox m_gpbSex;
        private System.Windows.Forms.GroupBox m_gpbAppraiseType;
        private System.Windows.Forms.Button m_cmdAppraise;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_lblAppraiseResult;
        private System.Windows.Forms.Label m_lblDescription;
        private System.Windows.Forms.GroupBox m_gpbDescription;
        private System.Windows.Forms.RadioButton m_rdbFemale;
        private System.Windows.Forms.RadioButton m_rdbMale;
        private System.Windows.Forms.CheckBox m_chkWeight;
        private System.Windows.Forms.CheckBox m_chkHeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox m_txtWeight;
        private System.Windows.Forms.TextBox m_txtHeight;
        private System.Windows.Forms.Button m_cmdExit;


        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// 评价按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAppraise_Click(object sender, EventArgs e)
        {
            // Both labels are cleared first, so a failed check or an unmapped result code leaves
            // them blank.
            m_lblAppraiseResult.Text = "";
            m_lblDescription.Text = "";
            // Codes sent to the controller: gender 0 is male and 1 is female; data type 0 is
            // weight and 1 is height.
            int intAge = 0; int intGender = 0; int intDataType = 0; float fltValue = 0.0f;

            DateTime dtmBirthday = m_dtpBirthday.Value;
            //计算年龄
            intAge = m_intBirthday2Age(dtmBirthday);
            // A negative age means a birth date later than the current month, and rating stops
            // here.
            if (intAge < 0)
            {
                MessageBox.Show("出生日期有误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            //获取性别
            if (m_rdbFemale.Checked) intGender = 1;

            //获取测量值类型和输测量值的值
            if (m_chkWeight.Checked)
            {
                intDataType = 0;
                if (!float.TryParse(m_txtWeight.Text.Trim(), out fltValue))
                {
                    MessageBox.Show("请输入体重数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (m_chkHeight.Checked)
            {
                 intDataType = 1;
                 if (!float.TryParse(m_txtHeight.Text.Trim(), out fltValue))
                 {
                     MessageBox.Show("请输入身高数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     return;
                 }
            }
           else
            {
                MessageBox.Show("请选择类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

           // The order matters: the controller gets age, gender and type here before it is asked
           // to rate the value.
           m_objController.m_mthGetAppraiseData(intAge, intGender, intDataType);
           string strDescription = "";
           int tmpResult= m_objController.m_intGetAppraiseResult(fltValue, ref strDescription);
           m_lblAppraiseResult.Text = strDescription;
           
           // Codes -1 to 1 share the middle band, and ±2 and ±3 step outward. Any code outside
           // -3..3 leaves the description empty.
           if (m_chkHeight.Checked)
           {
               if (tmpResult == -3) m_lblDescription.Text = "下";
               else if (tmpResult == -2) m_lblDescription.Text = "中下";
               else if (tmpResult >= -1 && tmpResult <= 1) m_lblDescription.Text = "中";
               else if (tmpResult == 2) m_lblDescription.Text = "中上";
               else if (tmpResult == 3) m_lblDescription.Text = "上";
           }
           else if (m_chkWeight.Checked)
           {
               if (tmpResult == -3) m_lblDescription.Text = "偏瘦";
               else if (tmpResult == -2) m_lblDescription.Text = "瘦";
               else if (tmpResult >= -1 && tmpResult <= 1) m_lblDescription.Text = "正常";
               else if (tmpResult == 2) m_lblDescription.Text = "胖";
               else if (tmpResult == 3) m_lblDescription.Text = "肥胖";
           }
        }

        /// <summary>
        /// 计算年龄    从0开始计算
        /// </summary>
        /// <returns></returns>
        private int m_intBirthday2Age(DateTime p_dtmBirthday)
        {
            // The age is counted in whole months and the day of the month is ignored. For example,
            // a year difference of 3 with birth month 8 and current month 3 gives intMonth -5.
            // That borrows a year to become 2 years and 7 months, and the method returns 31.
            int intAge = DateTime.Now.Year - p_dtmBirthday.Year;
                int intMonth = DateTime.Now.Month - p_dtmBirthday.Month;
                // Only a later birth year is caught here. A later month in the current year
                // returns a small negative value, which the caller rejects.
                if (intAge < 0)
                {
                    //结果是年龄为负数，则返回
                    MessageBox.Show("出生日期错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                else
                {
                    if (intMonth < 0)
                    {
                        intAge--;
                        intMonth += 12;
                    }
                    return intAge* 12 + intMonth;
                }
        }

        /// <summary>
        /// 身高 选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkHeight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkHeight.Checked)
            {
                m_txtHeight.Enabled = true;
                // Unchecking the other box raises its CheckedChanged, and that handler disables
                // its text box. The text is cleared so a stale value cannot be read later.
                m_chkWeight.Checked = false;
                m_txtWeight.Text = "";
                m_txtWeight.Enabled = false;
                m_txtHeight.Focus();
            }
            else m_txtHeight.Enabled = false;
        }

        /// <summary>
        /// 体重选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkWeight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkWeight.Checked)
            {
                m_txtWeight.Enabled = true;
                // Mirrors the height handler: checking weight turns height off and clears its
                // text, so only one value is ever parsed.
                m_chkHeight.Checked = false;
                m_txtHeight.Text = "";
                m_txtHeight.Enabled = false;
                m_txtWeight.Focus();
            }
            else m_txtWeight.Enabled = false;
        }

        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 组件代码
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch only runs if it
            // is set elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the controls and wires the click and checked-changed handlers. Male starts
        /// checked, so the gender code is 0 unless female is chosen. Both value boxes start
        /// disabled until a type is checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAppraise));
            this.m_dtpBirthday = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_gpbSex = new System.Windows.Forms.GroupBox();
            this.m_rdbFemale = new System.Windows.Forms.RadioButton();
            this.m_rdbMale = new System.Windows.Forms.RadioButton();
            this.m_gpbAppraiseType = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtWeight = new System.Windows.Forms.TextBox();
            this.m_txtHeight = new System.Windows.Forms.TextBox();
            this.m_chkWeight = new System.Windows.Forms.CheckBox();
            this.m_chkHeight = new System.Windows.Forms.CheckBox();
            this.m_cmdAppraise = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lblAppraiseResult = new System.Windows.Forms.Label();
            this.m_lblDescription = new System.Windows.Forms.Label();
            this.m_gpbDescription = new System.Windows.Forms.GroupBox();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_gpbSex.SuspendLayout();
            this.m_gpbAppraiseType.SuspendLayout();
            this.m_gpbDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dtpBirthday
            // 
            this.m_dtpBirthday.Location = new System.Drawing.Point(83, 14);
            this.m_dtpBirthday.Name = "m_dtpBirthday";
            this.m_dtpBirthday.Size = new System.Drawing.Size(132, 23);
            this.m_dtpBirthday.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "出生日期";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_gpbSex
            // 
            this.m_gpbSex.Controls.Add(this.m_rdbFemale);
            this.m_gpbSex.Controls.Add(this.m_rdbMale);
            this.m_gpbSex.Location = new System.Drawing.Point(114, 45);
            this.m_gpbSex.Name = "m_gpbSex";
            this.m_gpbSex.Size = new System.Drawing.Size(101, 58);
            this.m_gpbSex.TabIndex = 2;
            this.m_gpbSex.TabStop = false;
            this.m_gpbSex.Text = "性别";
            // 
            // m_rdbFemale
            // 
            this.m_rdbFemale.AutoSize = true;
            this.m_rdbFemale.Location = new System.Drawing.Point(33, 35);
            this.m_rdbFemale.Name = "m_rdbFemale";
            this.m_rdbFemale.Size = new System.Drawing.Size(39, 18);
            this.m_rdbFemale.TabIndex = 1;
            this.m_rdbFemale.Text = "女";
            this.m_rdbFemale.UseVisualStyleBackColor = true;
            // 
            // m_rdbMale
            // 
            this.m_rdbMale.AutoSize = true;
            this.m_rdbMale.Checked = true;
            this.m_rdbMale.Location = new System.Drawing.Point(33, 12);
            this.m_rdbMale.Name = "m_rdbMale";
            this.m_rdbMale.Size = new System.Drawing.Size(39, 18);
            this.m_rdbMale.TabIndex = 0;
            this.m_rdbMale.TabStop = true;
            this.m_rdbMale.Text = "男";
            this.m_rdbMale.UseVisualStyleBackColor = true;
            // 
            // m_gpbAppraiseType
            // 
            this.m_gpbAppraiseType.Controls.Add(this.label6);
            this.m_gpbAppraiseType.Controls.Add(this.label5);
            this.m_gpbAppraiseType.Controls.Add(this.m_txtWeight);
            this.m_gpbAppraiseType.Controls.Add(this.m_txtHeight);
            this.m_gpbAppraiseType.Controls.Add(this.m_chkWeight);
            this.m_gpbAppraiseType.Controls.Add(this.m_chkHeight);
            this.m_gpbAppraiseType.Location = new System.Drawing.Point(223, 14);
            this.m_gpbAppraiseType.Name = "m_gpbAppraiseType";
            this.m_gpbAppraiseType.Size = new System.Drawing.Size(264, 89);
            this.m_gpbAppraiseType.TabIndex = 3;
            this.m_gpbAppraiseType.TabStop = false;
            this.m_gpbAppraiseType.Text = "评价类型";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(181, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 23);
            this.label6.TabIndex = 5;
            this.label6.Text = "千克";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(181, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 23);
            this.label5.TabIndex = 4;
            this.label5.Text = "厘米";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtWeight
            // 
            this.m_txtWeight.Enabled = false;
            this.m_txtWeight.Location = new System.Drawing.Point(70, 52);
            this.m_txtWeight.Name = "m_txtWeight";
            this.m_txtWeight.Size = new System.Drawing.Size(105, 23);
            this.m_txtWeight.TabIndex = 3;
            // 
            // m_txtHeight
            // 
            this.m_txtHeight.Enabled = false;
            this.m_txtHeight.Location = new System.Drawing.Point(69, 19);
            this.m_txtHeight.Name = "m_txtHeight";
            this.m_txtHeight.Size = new System.Drawing.Size(106, 23);
            this.m_txtHeight.TabIndex = 2;
            // 
            // m_chkWeight
            // 
            this.m_chkWeight.AutoSize = true;
            this.m_chkWeight.Location = new System.Drawing.Point(14, 54);
            this.m_chkWeight.Name = "m_chkWeight";
            this.m_chkWeight.Size = new System.Drawing.Size(54, 18);
            this.m_chkWeight.TabIndex = 1;
            this.m_chkWeight.Text = "体重";
            this.m_chkWeight.UseVisualStyleBackColor = true;
            this.m_chkWeight.CheckedChanged += new System.EventHandler(this.m_chkWeight_CheckedChanged);
            // 
            // m_chkHeight
            // 
            this.m_chkHeight.AutoSize = true;
            this.m_chkHeight.Location = new System.Drawing.Point(14, 21);
            this.m_chkHeight.Name = "m_chkHeight";
            this.m_chkHeight.Size = new System.Drawing.Size(54, 18);
            this.m_chkHeight.TabIndex = 0;
            this.m_chkHeight.Text = "身高";
            this.m_chkHeight.UseVisualStyleBackColor = true;
            this.m_chkHeight.CheckedChanged += new System.EventHandler(this.m_chkHeight_CheckedChanged);
            // 
            // m_cmdAppraise
            // 
            this.m_cmdAppraise.Location = new System.Drawing.Point(12, 49);
            this.m_cmdAppraise.Name = "m_cmdAppraise";
            this.m_cmdAppraise.Size = new System.Drawing.Size(96, 54);
            this.m_cmdAppraise.TabIndex = 4;
            this.m_cmdAppraise.Text = "评 价";
            this.m_cmdAppraise.UseVisualStyleBackColor = true;
            this.m_cmdAppraise.Click += new System.EventHandler(this.m_cmdAppraise_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 26);
            this.label2.TabIndex = 5;
            this.label2.Text = "评价结果:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblAppraiseResult
            // 
            this.m_lblAppraiseResult.Location = new System.Drawing.Point(80, 115);
            this.m_lblAppraiseResult.Name = "m_lblAppraiseResult";
            this.m_lblAppraiseResult.Size = new System.Drawing.Size(407, 26);
            this.m_lblAppraiseResult.TabIndex = 6;
            this.m_lblAppraiseResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblDescription.Location = new System.Drawing.Point(3, 19);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(367, 62);
            this.m_lblDescription.TabIndex = 7;
            // 
            // m_gpbDescription
            // 
            this.m_gpbDescription.Controls.Add(this.m_lblDescription);
            this.m_gpbDescription.Location = new System.Drawing.Point(12, 151);
            this.m_gpbDescription.Name = "m_gpbDescription";
            this.m_gpbDescription.Size = new System.Drawing.Size(373, 84);
            this.m_gpbDescription.TabIndex = 8;
            this.m_gpbDescription.TabStop = false;
            this.m_gpbDescription.Text = "说明:";
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Location = new System.Drawing.Point(391, 181);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(96, 54);
            this.m_cmdExit.TabIndex = 9;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // frmAppraise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(503, 251);
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_gpbDescription);
            this.Controls.Add(this.m_lblAppraiseResult);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_cmdAppraise);
            this.Controls.Add(this.m_gpbAppraiseType);
            this.Controls.Add(this.m_gpbSex);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_dtpBirthday);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAppraise";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "儿童身高体重评价";
            this.m_gpbSex.ResumeLayout(false);
            this.m_gpbSex.PerformLayout();
            this.m_gpbAppraiseType.ResumeLayout(false);
            this.m_gpbAppraiseType.PerformLayout();
            this.m_gpbDescription.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
