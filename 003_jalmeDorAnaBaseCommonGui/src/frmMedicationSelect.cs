/*
 * Shows a dialog where the user ticks medicines grouped by category and returns the ticked names
 * as one comma-separated string. The category data is fetched when the form object is built. On
 * Load, m_mthSedMed stacks one GroupBox per category down a scrolling panel and fills each with a
 * four-column grid of check boxes. On OK, m_mthGetText walks the panel's control tree and collects
 * the checked names, which the caller reads through M_strSelectMedic after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Common.Gui
{
    /// <summary>
    /// 创建药品选择界面
    /// </summary>
    public class frmMedicationSelect : Form
    {
        /// <summary>
        /// 获取药品选择的结果
        /// </summary>
        public string M_strSelectMedic
        {
            // Stays null unless OK is clicked with at least one box checked; otherwise it holds
            // the names in panel order, such as "A,B", without a trailing comma.
            get { return _strSelectName; }
        }
        /// <summary>
        /// 药品选择 文字
        /// </summary>
        private string _strSelectName = null;
        /// <summary>
        /// 读取药品选择列表
        /// </summary>
        private Dictionary<string, clsMedicineCategory> lstMedicine = clsMedicineDomain.GetInstance().m_lstGetMedicine();

        private IContainer components = null;
        private Panel m_plnMedic;
        private Panel panel2;
        private Button m_btnSure;

        /// <summary>
        /// 创建界面
        /// </summary>
        public frmMedicationSelect()
        {
            InitializeComponent();
        }
        private void frmMedicationSelect_Load(object sender, EventArgs e)
        {
            _strSelectName = null;
            m_mthSedMed();
        }
        /// <summary>
        /// 赋值药品信息
        /// </summary>
        private void m_mthSedMed()
        {
            // With no categories the panel stays empty, and OK leaves the result null.
            if (lstMedicine == null || lstMedicine.Count <= 0)
            {
                return;
            }
            int intCount = lstMedicine.Values.Count;
            int j = 0;
            foreach (clsMedicineCategory objMedicine in lstMedicine.Values)
            {
                GroupBox objGbx = new GroupBox();
                objGbx.Text = objMedicine.m_strName;
                if (j == 0)
                {
                    //第1个控件,
                    objGbx.Location = m_plnMedic.Location;
                    objGbx.Width = m_plnMedic.Width - 20;
                    // Allows 20 pixels per full row of four plus 40 for the caption and margins,
                    // using integer division: 6 medicines give 6 / 4 * 20 + 40 = 60.
                    objGbx.Height = objMedicine.m_lstMedicines.Length / 4 * 20 + 40;
                    m_plnMedic.Controls.Add(objGbx);
                    for (int k = 0; k < objMedicine.m_lstMedicines.Length; k++)
                    {
                        CheckBox checkBox = new CheckBox();
                        Point point = objGbx.Location;
                        // In the first group, check boxes start from the group box's own location
                        // plus 10 pixels down, and these coordinates are relative to the group
                        // box.
                        point.Y += 10;
                        if (k == 0)
                        {
                            checkBox.Height = 20;
                            checkBox.Width = objGbx.Width / 4;
                            checkBox.Location = point;
                            checkBox.Text = objMedicine.m_lstMedicines[k].strDrugName;
                        }
                        else
                        {
                            // The column is k % 4 and the row is k / 4, with rows 20 pixels tall:
                            // for k = 5, X moves one quarter of the box width and Y becomes 10 +
                            // 20 = 30.
                            point.X += objGbx.Width / 4 * (k % 4);
                            int y = k / 4;
                            point.Y += y * 20;
                            checkBox.Height = 20;
                            checkBox.Width = objGbx.Width / 4;
                            checkBox.Location = point;
                            checkBox.Text = objMedicine.m_lstMedicines[k].strDrugName;
                        }
                        objGbx.Controls.Add(checkBox);
                    }
                }
                else
                {
                    //开始生成控件
                    Point tempPoint = m_plnMedic.Controls[m_plnMedic.Controls.Count - 1].Location;
                    tempPoint.Y += m_plnMedic.Controls[m_plnMedic.Controls.Count - 1].Height;
                    objGbx.Location = tempPoint;
                    objGbx.Width = m_plnMedic.Width - 20;
                    objGbx.Height = objMedicine.m_lstMedicines.Length / 4 * 20 + 40;
                    m_plnMedic.Controls.Add(objGbx);
                    for (int k = 0; k < objMedicine.m_lstMedicines.Length; k++)
                    {
                        CheckBox checkBox = new CheckBox();
                        Point tempPoint1 = new Point(0, 0);
                        tempPoint1.Y += 10;
                        if (k == 0)
                        {
                            checkBox.Height = 20;
                            checkBox.Width = objGbx.Width / 4;
                            checkBox.Location = tempPoint1;
                            checkBox.Text = objMedicine.m_lstMedicines[k].strDrugName;
                        }
                        else
                        {
                            tempPoint1.X += objGbx.Width / 4 * (k % 4);
                            int y = k / 4;
                            tempPoint1.Y += y * 20;
                            checkBox.Height = 20;
                            checkBox.Width = objGbx.Width / 4;
                            checkBox.Location = tempPoint1;
                            checkBox.Text = objMedicine.m_lstMedicines[k].strDrugName;
                        }
                        objGbx.Controls.Add(checkBox);
                    }
                }
                j++;

            }
        }

        //点击确定按钮
        private void m_btnSure_Click(object sender, EventArgs e)
        {
            //获取选中的药品并关闭窗口
            m_mthGetText(m_plnMedic);
            // If nothing was checked the value stays null; otherwise Trim removes the comma
            // appended after the last name.
            if (_strSelectName != null)
            {
                _strSelectName = _strSelectName.Trim(',');
            }
            this.Close();
        }
        /// <summary>
        /// 获取药品信息
        /// </summary>
        /// <param name="p_objControl"></param>
        private void m_mthGetText(System.Windows.Forms.Control p_objControl)
        {
            // Depth-first recursive walk: a CheckBox is a leaf whose text is appended with a comma
            // when it is checked, while any other control, such as the panel or a group box, is
            // searched through its children.
            if (p_objControl is CheckBox)
            {
                if ((p_objControl as CheckBox).Checked)
                {
                    _strSelectName += p_objControl.Text + ",";
                }
            }
            else
            {
                foreach (System.Windows.Forms.Control objControl in p_objControl.Controls)
                {
                    m_mthGetText(objControl);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Builds a bordered panel that fills the form, with AutoScroll on so long category lists
        /// can scroll, and a 29-pixel strip docked at the bottom that holds the OK button, which
        /// also carries DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_plnMedic = new Panel();
            this.panel2 = new Panel();
            this.m_btnSure = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_plnMedic
            // 
            this.m_plnMedic.AutoScroll = true;
            this.m_plnMedic.BorderStyle = BorderStyle.Fixed3D;
            this.m_plnMedic.Dock = DockStyle.Fill;
            this.m_plnMedic.Location = new Point(0, 0);
            this.m_plnMedic.Name = "m_plnMedic";
            this.m_plnMedic.Size = new Size(669, 545);
            this.m_plnMedic.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.m_btnSure);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 516);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(669, 29);
            this.panel2.TabIndex = 1;
            // 
            // m_btnSure
            // 
            this.m_btnSure.DialogResult = DialogResult.OK;
            this.m_btnSure.Location = new Point(339, 1);
            this.m_btnSure.Name = "m_btnSure";
            this.m_btnSure.Size = new Size(75, 23);
            this.m_btnSure.TabIndex = 0;
            this.m_btnSure.Text = "确定";
            this.m_btnSure.UseVisualStyleBackColor = true;
            this.m_btnSure.Click += new EventHandler(this.m_btnSure_Click);
            // 
            // frmMedicationSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(669, 545);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_plnMedic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMedicationSelect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "药品选择界面";
            this.Load += new EventHandler(this.frmMedicationSelect_Load);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
